/*
 * Adds read-only string accessors to the Resources class. Each getter calls
 * ResourceManager.GetString with a key spelled exactly like the property and with resourceCulture,
 * so the text is looked up again on every read and follows whatever culture that field holds at
 * the time. When that field is null, the current UI culture is used. A key missing from an
 * existing resource set yields null.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Properties {
    // Resource entries the command analyzers and ChSettingModel read, in the form of Resources.Designer.cs. The .resx
    // holding their texts is not in the tree.
    internal partial class Resources {
        /// <summary>
        /// The property name and the quoted key are separate strings, so renaming one without the
        /// other makes the getter return null.
        /// </summary>
        internal static string AbnormalCode_Occurrence {
            get {
                // The lookup falls back along the culture chain, so a culture that has no
                // translation of this key gets the neutral text.
                return ResourceManager.GetString("AbnormalCode_Occurrence", resourceCulture);
            }
        }

        internal static string ArgumentException {
            get {
                return ResourceManager.GetString("ArgumentException", resourceCulture);
            }
        }

        internal static string AsciiToHexString {
            get {
                return ResourceManager.GetString("AsciiToHexString", resourceCulture);
            }
        }

        /// <summary>
        /// The three COSTime keys differ only in their suffix; each is a separate entry and must
        /// exist on its own.
        /// </summary>
        internal static string COSTime_Abnormal {
            get {
                return ResourceManager.GetString("COSTime_Abnormal", resourceCulture);
            }
        }

        internal static string COSTime_Standard {
            get {
                return ResourceManager.GetString("COSTime_Standard", resourceCulture);
            }
        }

        internal static string COSTime_Test {
            get {
                return ResourceManager.GetString("COSTime_Test", resourceCulture);
            }
        }

        internal static string CommonAssign_Unit_String {
            get {
                return ResourceManager.GetString("CommonAssign_Unit_String", resourceCulture);
            }
        }

        internal static string CommandWrong {
            get {
                return ResourceManager.GetString("CommandWrong", resourceCulture);
            }
        }

        /// <summary>
        /// Numbered entries are distinct keys and nothing builds the suffix, so adding a third one
        /// needs its own accessor.
        /// </summary>
        internal static string ContactState_Abnormal1 {
            get {
                return ResourceManager.GetString("ContactState_Abnormal1", resourceCulture);
            }
        }

        internal static string ContactState_Abnormal2 {
            get {
                return ResourceManager.GetString("ContactState_Abnormal2", resourceCulture);
            }
        }

        /// <summary>
        /// Like every getter here, this returns the raw text; any placeholders in it are filled by
        /// the caller, not here.
        /// </summary>
        internal static string DbNoFormat {
            get {
                return ResourceManager.GetString("DbNoFormat", resourceCulture);
            }
        }

        internal static string IPAddessElementFormat {
            get {
                return ResourceManager.GetString("IPAddessElementFormat", resourceCulture);
            }
        }

        internal static string IPAddessFormat {
            get {
                return ResourceManager.GetString("IPAddessFormat", resourceCulture);
            }
        }

        internal static string JouiAttributeFormat {
            get {
                return ResourceManager.GetString("JouiAttributeFormat", resourceCulture);
            }
        }

        internal static string JouiAttributeInitalizeValue {
            get {
                return ResourceManager.GetString("JouiAttributeInitalizeValue", resourceCulture);
            }
        }

        internal static string NullRcvCommand {
            get {
                return ResourceManager.GetString("NullRcvCommand", resourceCulture);
            }
        }

        internal static string OperationCode_Abnomal {
            get {
                return ResourceManager.GetString("OperationCode_Abnomal", resourceCulture);
            }
        }

        internal static string OperationCode_MonNormal {
            get {
                return ResourceManager.GetString("OperationCode_MonNormal", resourceCulture);
            }
        }

        internal static string OperationCode_Normal {
            get {
                return ResourceManager.GetString("OperationCode_Normal", resourceCulture);
            }
        }

        internal static string Pt100Code_Normal {
            get {
                return ResourceManager.GetString("Pt100Code_Normal", resourceCulture);
            }
        }

        internal static string StringFormatArgument {
            get {
                return ResourceManager.GetString("StringFormatArgument", resourceCulture);
            }
        }

        /// <summary>
        /// SwVersionFormat_1 and _2 are looked up independently, so a culture may translate one and
        /// fall back to the neutral text for the other.
        /// </summary>
        internal static string SwVersionFormat_1 {
            get {
                return ResourceManager.GetString("SwVersionFormat_1", resourceCulture);
            }
        }

        internal static string SwVersionFormat_2 {
            get {
                return ResourceManager.GetString("SwVersionFormat_2", resourceCulture);
            }
        }

        /// <summary>
        /// None of these getters caches its result, so reading one in a loop repeats the resource
        /// lookup each time.
        /// </summary>
        internal static string Temperature_ConvertValue {
            get {
                return ResourceManager.GetString("Temperature_ConvertValue", resourceCulture);
            }
        }

        internal static string Temperature_Identification {
            get {
                return ResourceManager.GetString("Temperature_Identification", resourceCulture);
            }
        }
    }
}
