/*
 * Adds message accessors to Resources. Each one looks up the resource named exactly like the
 * property, for resourceCulture, on every read.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Properties
{
    // Library messages the connection code reads that the generated class lacks; same form as the
    // generated accessors.
    internal partial class Resources
    {
        internal static string Lib_InvalidG50Model {
            get {
                // Renaming the property does not rename its key; the quoted string must still
                // match the resource entry.
                return ResourceManager.GetString("Lib_InvalidG50Model", resourceCulture);
            }
        }

        internal static string Lib_MsgCannotUseMnet {
            get {
                return ResourceManager.GetString("Lib_MsgCannotUseMnet", resourceCulture);
            }
        }

        internal static string Lib_MsgReqG50FamilyFirmware {
            get {
                return ResourceManager.GetString("Lib_MsgReqG50FamilyFirmware", resourceCulture);
            }
        }

        internal static string Lib_MsgUpdateG50Firmware {
            get {
                return ResourceManager.GetString("Lib_MsgUpdateG50Firmware", resourceCulture);
            }
        }
    }
}
