namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties {
    /// <summary>
    ///   リソースのローカライズなどに使用する、型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    internal partial class Resources {
        
        internal static string ThresholdSettingCtrl_NumberCompare {
            get {
                return ResourceManager.GetString("ThresholdSettingCtrl_NumberCompare", ink);
            }
        }
        
        internal static string ThresholdSettingForm_HighlightError_Message_Are {
            get {
                return ResourceManager.GetString("ThresholdSettingForm_HighlightError_Message_Are", ink);
            }
        }
        
        internal static string ThresholdSettingForm_HighlightError_Message_Is {
            get {
                return ResourceManager.GetString("ThresholdSettingForm_HighlightError_Message_Is", ink);
            }
        }
        
        internal static System.Drawing.Bitmap TR {
            get {
                object obj = ResourceManager.GetObject("TR", ink);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TR_light {
            get {
                object obj = ResourceManager.GetObject("TR_light", ink);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string TroubleshootingFileNotFound_Message {
            get {
                return ResourceManager.GetString("TroubleshootingFileNotFound_Message", ink);
            }
        }
        
        internal static string UnitReboot_AddressList_Title {
            get {
                return ResourceManager.GetString("UnitReboot_AddressList_Title", ink);
            }
        }
        
        internal static string UnitReboot_GetError_Message {
            get {
                return ResourceManager.GetString("UnitReboot_GetError_Message", ink);
            }
        }
        
        internal static string UnitReboot_GetMessage_Title {
            get {
                return ResourceManager.GetString("UnitReboot_GetMessage_Title", ink);
            }
        }
        
        internal static string UnitReboot_GetNotTarget_Message {
            get {
                return ResourceManager.GetString("UnitReboot_GetNotTarget_Message", ink);
            }
        }
        
        internal static string UnitReboot_GetTarget_Message {
            get {
                return ResourceManager.GetString("UnitReboot_GetTarget_Message", ink);
            }
        }
        
        internal static string UnitReboot_NotExistTarget_Message {
            get {
                return ResourceManager.GetString("UnitReboot_NotExistTarget_Message", ink);
            }
        }
        
        internal static string UnitReboot_RebootError_Message {
            get {
                return ResourceManager.GetString("UnitReboot_RebootError_Message", ink);
            }
        }
        
        internal static string UnitReboot_RebootMessage_Title {
            get {
                return ResourceManager.GetString("UnitReboot_RebootMessage_Title", ink);
            }
        }
        
        internal static string UnitReboot_RebootNotTarget_Message {
            get {
                return ResourceManager.GetString("UnitReboot_RebootNotTarget_Message", ink);
            }
        }
        
        internal static string UnitReboot_RebootTarget_Message {
            get {
                return ResourceManager.GetString("UnitReboot_RebootTarget_Message", ink);
            }
        }
        
        internal static string UnitSelection_LabelCaution_Text {
            get {
                return ResourceManager.GetString("UnitSelection_LabelCaution_Text", ink);
            }
        }
        
        internal static string UnitSelectionForm_LabelExplan_Output {
            get {
                return ResourceManager.GetString("UnitSelectionForm_LabelExplan_Output", ink);
            }
        }
        
        internal static string UnitSelectionForm_Run_Output {
            get {
                return ResourceManager.GetString("UnitSelectionForm_Run_Output", ink);
            }
        }
        
        internal static string UnitSelectionForm_Message_VersionError {
            get {
                return ResourceManager.GetString("UnitSelectionForm_Message_VersionError", ink);
            }
        }
        
        internal static string UpperCancellation {
            get {
                return ResourceManager.GetString("UpperCancellation", ink);
            }
        }
        
        internal static string UpperDetection {
            get {
                return ResourceManager.GetString("UpperDetection", ink);
            }
        }
        
        internal static string VirtualAddress {
            get {
                return ResourceManager.GetString("VirtualAddress", ink);
            }
        }

        internal static string WaitMonitorForm_Message_Connecting_G50Dialup {
            get {
                return ResourceManager.GetString("WaitMonitorForm_Message_Connecting_G50Dialup", ink);
            }
        }
        
        internal static string WaitMonitorForm_Message_CsvExporting {
            get {
                return ResourceManager.GetString("WaitMonitorForm_Message_CsvExporting", ink);
            }
        }
        
        internal static string WaitMonitorForm_Message_Exporting {
            get {
                return ResourceManager.GetString("WaitMonitorForm_Message_Exporting", ink);
            }
        }
        
        internal static string WaitMonitorForm_Message_FX_Monitoring {
            get {
                return ResourceManager.GetString("WaitMonitorForm_Message_FX_Monitoring", ink);
            }
        }
        
        internal static string WaitMonitorForm_Message_FX_Setting {
            get {
                return ResourceManager.GetString("WaitMonitorForm_Message_FX_Setting", ink);
            }
        }
        
        internal static string WaitMonitorForm_Message_Monitoring {
            get {
                return ResourceManager.GetString("WaitMonitorForm_Message_Monitoring", ink);
            }
        }
        
        internal static string WaitMonitorForm_Message_OpenDB_Converting {
            get {
                return ResourceManager.GetString("WaitMonitorForm_Message_OpenDB_Converting", ink);
            }
        }
        
        internal static string WaitMonitorForm_Message_OutMainteData {
            get {
                return ResourceManager.GetString("WaitMonitorForm_Message_OutMainteData", ink);
            }
        }
        
        internal static string WaitMonitorForm_Message_Setting {
            get {
                return ResourceManager.GetString("WaitMonitorForm_Message_Setting", ink);
            }
        }
        
        internal static string WaitMonitorForm_Message_Writing {
            get {
                return ResourceManager.GetString("WaitMonitorForm_Message_Writing", ink);
            }
        }
    }
}
