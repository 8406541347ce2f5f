namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties {
    internal partial class Resources {
        
        internal static string InterlockHistoryForm_MonitorFailed {
            get {
                return ResourceManager.GetString("InterlockHistoryForm_MonitorFailed", ink);
            }
        }
        
        internal static string InterlockOperation {
            get {
                return ResourceManager.GetString("InterlockOperation", ink);
            }
        }
        
        internal static string InterlockOperationSetting_Message_ErrMsgInputCondition {
            get {
                return ResourceManager.GetString("InterlockOperationSetting_Message_ErrMsgInputCondition", ink);
            }
        }
        
        internal static string InterlockOperationSetting_Message_ErrMsgNotExistTarget {
            get {
                return ResourceManager.GetString("InterlockOperationSetting_Message_ErrMsgNotExistTarget", ink);
            }
        }
        
        internal static string InterlockOperationSetting_Message_ErrMsgSelectCh {
            get {
                return ResourceManager.GetString("InterlockOperationSetting_Message_ErrMsgSelectCh", ink);
            }
        }
        
        internal static string InterlockOperationSetting_Message_ErrMsgSelectContents {
            get {
                return ResourceManager.GetString("InterlockOperationSetting_Message_ErrMsgSelectContents", ink);
            }
        }
        
        internal static string InterlockOperationSetting_Message_ErrMsgSelectDcOutputAndCh {
            get {
                return ResourceManager.GetString("InterlockOperationSetting_Message_ErrMsgSelectDcOutputAndCh", ink);
            }
        }
        
        internal static string InterlockOperationSetting_Message_ErrMsgSelectOnOffAndLossnay {
            get {
                return ResourceManager.GetString("InterlockOperationSetting_Message_ErrMsgSelectOnOffAndLossnay", ink);
            }
        }
        
        internal static string InterlockOperationSetting_Message_ErrMsgSelectRunMode {
            get {
                return ResourceManager.GetString("InterlockOperationSetting_Message_ErrMsgSelectRunMode", ink);
            }
        }
        
        internal static string InterlockOperationSetting_Message_ErrMsgSetCapacitySave {
            get {
                return ResourceManager.GetString("InterlockOperationSetting_Message_ErrMsgSetCapacitySave", ink);
            }
        }
        
        internal static string InterlockOperationSetting_Message_ErrMsgSetDifferential {
            get {
                return ResourceManager.GetString("InterlockOperationSetting_Message_ErrMsgSetDifferential", ink);
            }
        }
        
        internal static string InterlockOperationSetting_Message_ErrMsgSetFanSpeed {
            get {
                return ResourceManager.GetString("InterlockOperationSetting_Message_ErrMsgSetFanSpeed", ink);
            }
        }
        
        internal static string InterlockOperationSetting_Message_ErrMsgSetInterlockAddress {
            get {
                return ResourceManager.GetString("InterlockOperationSetting_Message_ErrMsgSetInterlockAddress", ink);
            }
        }
        
        internal static string InterlockOperationSetting_Message_ErrMsgSetInterval {
            get {
                return ResourceManager.GetString("InterlockOperationSetting_Message_ErrMsgSetInterval", ink);
            }
        }
        
        internal static string InterlockOperationSetting_Message_ErrMsgSetLowerThreshold {
            get {
                return ResourceManager.GetString("InterlockOperationSetting_Message_ErrMsgSetLowerThreshold", ink);
            }
        }
        
        internal static string InterlockOperationSetting_Message_ErrMsgSetTemperature {
            get {
                return ResourceManager.GetString("InterlockOperationSetting_Message_ErrMsgSetTemperature", ink);
            }
        }
        
        internal static string InterlockOperationSetting_Message_ErrMsgSetUpperThreshold {
            get {
                return ResourceManager.GetString("InterlockOperationSetting_Message_ErrMsgSetUpperThreshold", ink);
            }
        }
        
        internal static string InterlockOperationSetting_Message_ErrMsgTargetIsDc {
            get {
                return ResourceManager.GetString("InterlockOperationSetting_Message_ErrMsgTargetIsDc", ink);
            }
        }
        
        internal static string InterlockOperationSetting_Message_ErrMsgTargetIsMc {
            get {
                return ResourceManager.GetString("InterlockOperationSetting_Message_ErrMsgTargetIsMc", ink);
            }
        }
        
        internal static string InterlockOperationSetting_Message_ErrMsgTargetIsNotDc {
            get {
                return ResourceManager.GetString("InterlockOperationSetting_Message_ErrMsgTargetIsNotDc", ink);
            }
        }
        
        internal static string InterlockOperationSetting_Message_ErrMsgUpperGtLower {
            get {
                return ResourceManager.GetString("InterlockOperationSetting_Message_ErrMsgUpperGtLower", ink);
            }
        }
        
        internal static string InterlockOptionForm_ChkBoxSetTempText1 {
            get {
                return ResourceManager.GetString("InterlockOptionForm_ChkBoxSetTempText1", ink);
            }
        }
        
        internal static string InterlockOptionForm_ChkBoxSetTempText2 {
            get {
                return ResourceManager.GetString("InterlockOptionForm_ChkBoxSetTempText2", ink);
            }
        }
        
        internal static string InterlockOptionForm_SetOptionConfirm {
            get {
                return ResourceManager.GetString("InterlockOptionForm_SetOptionConfirm", ink);
            }
        }
        
        internal static string InterlockOptionForm_SetOptionFinish {
            get {
                return ResourceManager.GetString("InterlockOptionForm_SetOptionFinish", ink);
            }
        }
        
        internal static string InterlockTarget {
            get {
                return ResourceManager.GetString("InterlockTarget", ink);
            }
        }
        
        internal static string InterlockTemporaryProhibitionForm_MonitorFailed {
            get {
                return ResourceManager.GetString("InterlockTemporaryProhibitionForm_MonitorFailed", ink);
            }
        }
        
        internal static string InterlockTemporaryProhibitionForm_Msg_01 {
            get {
                return ResourceManager.GetString("InterlockTemporaryProhibitionForm_Msg_01", ink);
            }
        }
        
        internal static string InterlockTemporaryProhibitionForm_Msg_02 {
            get {
                return ResourceManager.GetString("InterlockTemporaryProhibitionForm_Msg_02", ink);
            }
        }
        
        internal static string InterlockTemporaryProhibitionForm_Msg_03 {
            get {
                return ResourceManager.GetString("InterlockTemporaryProhibitionForm_Msg_03", ink);
            }
        }
        
        internal static string InterlockTemporaryProhibitionForm_Msg_04 {
            get {
                return ResourceManager.GetString("InterlockTemporaryProhibitionForm_Msg_04", ink);
            }
        }
        
        internal static string InterlockTemporaryProhibitionForm_Msg_05 {
            get {
                return ResourceManager.GetString("InterlockTemporaryProhibitionForm_Msg_05", ink);
            }
        }
        
        internal static string InterlockTemporaryProhibitionForm_SendSettingConfirm {
            get {
                return ResourceManager.GetString("InterlockTemporaryProhibitionForm_SendSettingConfirm", ink);
            }
        }
        
        internal static string InterlockTemporaryProhibitionForm_SendSettingFailed {
            get {
                return ResourceManager.GetString("InterlockTemporaryProhibitionForm_SendSettingFailed", ink);
            }
        }
        
        internal static string InterlockTemporaryProhibitionForm_SendSettingSuccess {
            get {
                return ResourceManager.GetString("InterlockTemporaryProhibitionForm_SendSettingSuccess", ink);
            }
        }
        
        internal static string InTime {
            get {
                return ResourceManager.GetString("InTime", ink);
            }
        }
        
        internal static string Invalid_Function_Activation_Code_Screen {
            get {
                return ResourceManager.GetString("Invalid_Function_Activation_Code_Screen", ink);
            }
        }
        
        internal static string LanConnectionMessageForm_Massage_ReguestIdError {
            get {
                return ResourceManager.GetString("LanConnectionMessageForm_Massage_ReguestIdError", ink);
            }
        }
        
        internal static System.Drawing.Bitmap LanMsg_EA_01 {
            get {
                object obj = ResourceManager.GetObject("LanMsg_EA_01", ink);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LanMsg_EA_02 {
            get {
                object obj = ResourceManager.GetObject("LanMsg_EA_02", ink);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LanMsg_EA_03 {
            get {
                object obj = ResourceManager.GetObject("LanMsg_EA_03", ink);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LanMsg_EA_04 {
            get {
                object obj = ResourceManager.GetObject("LanMsg_EA_04", ink);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LanMsg_ED_01 {
            get {
                object obj = ResourceManager.GetObject("LanMsg_ED_01", ink);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LanMsg_ED_02 {
            get {
                object obj = ResourceManager.GetObject("LanMsg_ED_02", ink);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LanMsg_ED_03 {
            get {
                object obj = ResourceManager.GetObject("LanMsg_ED_03", ink);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LanMsg_ED_04 {
            get {
                object obj = ResourceManager.GetObject("LanMsg_ED_04", ink);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LanMsg_JM_01 {
            get {
                object obj = ResourceManager.GetObject("LanMsg_JM_01", ink);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LanMsg_JM_02 {
            get {
                object obj = ResourceManager.GetObject("LanMsg_JM_02", ink);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LanMsg_JM_03 {
            get {
                object obj = ResourceManager.GetObject("LanMsg_JM_03", ink);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LanMsg_JM_04 {
            get {
                object obj = ResourceManager.GetObject("LanMsg_JM_04", ink);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LanMsg_BRINOBEX_01 {
            get {
                object obj = ResourceManager.GetObject("LanMsg_BRINOBEX_01", ink);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LanMsg_BRINOBEX_02 {
            get {
                object obj = ResourceManager.GetObject("LanMsg_BRINOBEX_02", ink);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LanMsg_BRINOBEX_03 {
            get {
                object obj = ResourceManager.GetObject("LanMsg_BRINOBEX_03", ink);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LanMsg_BRINOBEX_04 {
            get {
                object obj = ResourceManager.GetObject("LanMsg_BRINOBEX_04", ink);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LC {
            get {
                object obj = ResourceManager.GetObject("LC", ink);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LC_light {
            get {
                object obj = ResourceManager.GetObject("LC_light", ink);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string LcFunctionItemSettingForm_Monitor_FuncNo_NG {
            get {
                return ResourceManager.GetString("LcFunctionItemSettingForm_Monitor_FuncNo_NG", ink);
            }
        }
        
        internal static System.Drawing.Bitmap LED_OFF {
            get {
                object obj = ResourceManager.GetObject("LED_OFF", ink);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LED_ON_Red {
            get {
                object obj = ResourceManager.GetObject("LED_ON_Red", ink);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string LowerCancellation {
            get {
                return ResourceManager.GetString("LowerCancellation", ink);
            }
        }
        
        internal static string LowerDetection {
            get {
                return ResourceManager.GetString("LowerDetection", ink);
            }
        }
        
        internal static string MainDbBackup_Default {
            get {
                return ResourceManager.GetString("MainDbBackup_Default", ink);
            }
        }
        
        internal static string MainForm_001 {
            get {
                return ResourceManager.GetString("MainForm_001", ink);
            }
        }
        
        internal static string MainForm_002 {
            get {
                return ResourceManager.GetString("MainForm_002", ink);
            }
        }
        
        internal static string MainForm_003 {
            get {
                return ResourceManager.GetString("MainForm_003", ink);
            }
        }
        
        internal static string MainForm_004 {
            get {
                return ResourceManager.GetString("MainForm_004", ink);
            }
        }
        
        internal static string MainForm_005 {
            get {
                return ResourceManager.GetString("MainForm_005", ink);
            }
        }
        
        internal static string MainForm_006 {
            get {
                return ResourceManager.GetString("MainForm_006", ink);
            }
        }
        
        internal static string MainForm_007 {
            get {
                return ResourceManager.GetString("MainForm_007", ink);
            }
        }
        
        internal static string MainForm_008 {
            get {
                return ResourceManager.GetString("MainForm_008", ink);
            }
        }
        
        internal static string MainForm_009 {
            get {
                return ResourceManager.GetString("MainForm_009", ink);
            }
        }
        
        internal static string MainForm_010 {
            get {
                return ResourceManager.GetString("MainForm_010", ink);
            }
        }
        
        internal static string MainForm_011 {
            get {
                return ResourceManager.GetString("MainForm_011", ink);
            }
        }
        
        internal static string MainForm_011_ULM {
            get {
                return ResourceManager.GetString("MainForm_011_ULM", ink);
            }
        }
        
        internal static string MainForm_012 {
            get {
                return ResourceManager.GetString("MainForm_012", ink);
            }
        }
        
        internal static string MainForm_013 {
            get {
                return ResourceManager.GetString("MainForm_013", ink);
            }
        }
        
        internal static string MainForm_014 {
            get {
                return ResourceManager.GetString("MainForm_014", ink);
            }
        }
        
        internal static string MainForm_015 {
            get {
                return ResourceManager.GetString("MainForm_015", ink);
            }
        }
        
        internal static string MainForm_016 {
            get {
                return ResourceManager.GetString("MainForm_016", ink);
            }
        }
        
        internal static string MainForm_017 {
            get {
                return ResourceManager.GetString("MainForm_017", ink);
            }
        }
        
        internal static string MainForm_018 {
            get {
                return ResourceManager.GetString("MainForm_018", ink);
            }
        }
        
        internal static string MainForm_019 {
            get {
                return ResourceManager.GetString("MainForm_019", ink);
            }
        }
        
        internal static string MainForm_020 {
            get {
                return ResourceManager.GetString("MainForm_020", ink);
            }
        }
        
        internal static string MainForm_021 {
            get {
                return ResourceManager.GetString("MainForm_021", ink);
            }
        }
        
        internal static string MainForm_022 {
            get {
                return ResourceManager.GetString("MainForm_022", ink);
            }
        }
        
        internal static string MainForm_023 {
            get {
                return ResourceManager.GetString("MainForm_023", ink);
            }
        }
        
        internal static string MainForm_024 {
            get {
                return ResourceManager.GetString("MainForm_024", ink);
            }
        }
        
        internal static string MainForm_025 {
            get {
                return ResourceManager.GetString("MainForm_025", ink);
            }
        }
        
        internal static string MainForm_026 {
            get {
                return ResourceManager.GetString("MainForm_026", ink);
            }
        }
        
        internal static string MainForm_027 {
            get {
                return ResourceManager.GetString("MainForm_027", ink);
            }
        }
        
        internal static string MainForm_028 {
            get {
                return ResourceManager.GetString("MainForm_028", ink);
            }
        }
        
        internal static string MainForm_029 {
            get {
                return ResourceManager.GetString("MainForm_029", ink);
            }
        }
        
        internal static string MainForm_030 {
            get {
                return ResourceManager.GetString("MainForm_030", ink);
            }
        }
        
        internal static string MainForm_ConfirmationMessage_DtrMonitor {
            get {
                return ResourceManager.GetString("MainForm_ConfirmationMessage_DtrMonitor", ink);
            }
        }
        
        internal static string MainForm_DateFormat {
            get {
                return ResourceManager.GetString("MainForm_DateFormat", ink);
            }
        }
        
        internal static string MainForm_McDc_001 {
            get {
                return ResourceManager.GetString("MainForm_McDc_001", ink);
            }
        }
        
        internal static string MainForm_McDc_002 {
            get {
                return ResourceManager.GetString("MainForm_McDc_002", ink);
            }
        }
        
        internal static string MainForm_McDc_003 {
            get {
                return ResourceManager.GetString("MainForm_McDc_003", ink);
            }
        }
        
        internal static string MainForm_OptionCompTimeMonStarting_Message {
            get {
                return ResourceManager.GetString("MainForm_OptionCompTimeMonStarting_Message", ink);
            }
        }
        
        internal static string MainForm_Place_Name_DRALETEC {
            get {
                return ResourceManager.GetString("MainForm_Place_Name_DRALETEC", ink);
            }
        }
        
        internal static string MainForm_SerialNumber {
            get {
                return ResourceManager.GetString("MainForm_SerialNumber", ink);
            }
        }
        
        internal static string MainForm_StopOpeMon_001 {
            get {
                return ResourceManager.GetString("MainForm_StopOpeMon_001", ink);
            }
        }
        
        internal static string MainForm_StopOpeMon_002 {
            get {
                return ResourceManager.GetString("MainForm_StopOpeMon_002", ink);
            }
        }
        
        internal static string MainForm_StopOpeMon_003 {
            get {
                return ResourceManager.GetString("MainForm_StopOpeMon_003", ink);
            }
        }
        
        internal static System.Drawing.Bitmap MainMenu_exit {
            get {
                object obj = ResourceManager.GetObject("MainMenu_exit", ink);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MainMenu_help {
            get {
                object obj = ResourceManager.GetObject("MainMenu_help", ink);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MainMenu_modeChange {
            get {
                object obj = ResourceManager.GetObject("MainMenu_modeChange", ink);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MainMenu_print {
            get {
                object obj = ResourceManager.GetObject("MainMenu_print", ink);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MainMenu_save {
            get {
                object obj = ResourceManager.GetObject("MainMenu_save", ink);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string MainProcess_ConnectMode_G50 {
            get {
                return ResourceManager.GetString("MainProcess_ConnectMode_G50", ink);
            }
        }
        
        internal static string MainProcess_DataStorage_Base {
            get {
                return ResourceManager.GetString("MainProcess_DataStorage_Base", ink);
            }
        }
        
        internal static string MainProcess_Dialog_Title {
            get {
                return ResourceManager.GetString("MainProcess_Dialog_Title", ink);
            }
        }
        
        internal static string MainProcess_G50Err_Base {
            get {
                return ResourceManager.GetString("MainProcess_G50Err_Base", ink);
            }
        }
        
        internal static string MainProcess_G50Err_DialUp {
            get {
                return ResourceManager.GetString("MainProcess_G50Err_DialUp", ink);
            }
        }
        
        internal static string MainProcess_G50Err_LAN {
            get {
                return ResourceManager.GetString("MainProcess_G50Err_LAN", ink);
            }
        }
        
        internal static string MainProcess_G50Err_VPN {
            get {
                return ResourceManager.GetString("MainProcess_G50Err_VPN", ink);
            }
        }
        
        internal static string MainProcess_G50Err_XMLbyMail {
            get {
                return ResourceManager.GetString("MainProcess_G50Err_XMLbyMail", ink);
            }
        }
        
        internal static string MainProcess_G50Ver_Err_001 {
            get {
                return ResourceManager.GetString("MainProcess_G50Ver_Err_001", ink);
            }
        }
        
        internal static string MainProcess_G50Ver_Err_002 {
            get {
                return ResourceManager.GetString("MainProcess_G50Ver_Err_002", ink);
            }
        }
        
        internal static string MainProcess_License_Err_001 {
            get {
                return ResourceManager.GetString("MainProcess_License_Err_001", ink);
            }
        }
        
        internal static string MainProcess_License_Err_002 {
            get {
                return ResourceManager.GetString("MainProcess_License_Err_002", ink);
            }
        }
        
        internal static string MainProcess_Message_Database_Invalid_01 {
            get {
                return ResourceManager.GetString("MainProcess_Message_Database_Invalid_01", ink);
            }
        }
        
        internal static string MainProcess_Message_Database_Invalid_02 {
            get {
                return ResourceManager.GetString("MainProcess_Message_Database_Invalid_02", ink);
            }
        }
        
        internal static string MainProcess_MNErr_Base {
            get {
                return ResourceManager.GetString("MainProcess_MNErr_Base", ink);
            }
        }
        
        internal static string MainProcess_MNErr_Modem {
            get {
                return ResourceManager.GetString("MainProcess_MNErr_Modem", ink);
            }
        }
        
        internal static string MainProcess_MNErr_Serial {
            get {
                return ResourceManager.GetString("MainProcess_MNErr_Serial", ink);
            }
        }
        
        internal static string MainProcess_PowerPacks_NotInstalled {
            get {
                return ResourceManager.GetString("MainProcess_PowerPacks_NotInstalled", ink);
            }
        }
        
        internal static string ManualSetting {
            get {
                return ResourceManager.GetString("ManualSetting", ink);
            }
        }
        
        internal static string MeasMcChargeTimeZoneMonitorForm_Message_MonitorFailed {
            get {
                return ResourceManager.GetString("MeasMcChargeTimeZoneMonitorForm_Message_MonitorFailed", ink);
            }
        }
        
        internal static string MeasMcChargeTimeZoneMonitorForm_SettingTimeStr {
            get {
                return ResourceManager.GetString("MeasMcChargeTimeZoneMonitorForm_SettingTimeStr", ink);
            }
        }
        
        internal static string MeasMcChargeTimeZoneMonitorForm_UnitPriceStr {
            get {
                return ResourceManager.GetString("MeasMcChargeTimeZoneMonitorForm_UnitPriceStr", ink);
            }
        }
        
        internal static string MeasMcMonitor_AdjustmentTime_0000 {
            get {
                return ResourceManager.GetString("MeasMcMonitor_AdjustmentTime_0000", ink);
            }
        }
        
        internal static string MeasMcMonitor_AdjustmentTime_0800 {
            get {
                return ResourceManager.GetString("MeasMcMonitor_AdjustmentTime_0800", ink);
            }
        }
        
        internal static string MeasMcMonitorForm_Message_ChangeAddressFailed {
            get {
                return ResourceManager.GetString("MeasMcMonitorForm_Message_ChangeAddressFailed", ink);
            }
        }
        
        internal static string MeasMcMonitorForm_Message_MonitorMeasuredValueFailed {
            get {
                return ResourceManager.GetString("MeasMcMonitorForm_Message_MonitorMeasuredValueFailed", ink);
            }
        }
        
        internal static string MeasMcMonitorForm_Message_MonitorSettingFailed {
            get {
                return ResourceManager.GetString("MeasMcMonitorForm_Message_MonitorSettingFailed", ink);
            }
        }
        
        internal static string MeasMcMonitorForm_Message_TabTextCumulativeValue {
            get {
                return ResourceManager.GetString("MeasMcMonitorForm_Message_TabTextCumulativeValue", ink);
            }
        }
        
        internal static string MeasMcMonitorForm_Message_TabTextCurrentValue {
            get {
                return ResourceManager.GetString("MeasMcMonitorForm_Message_TabTextCurrentValue", ink);
            }
        }
        
        internal static string MeasMcMonitorForm_Message_TabTextSettlementDay {
            get {
                return ResourceManager.GetString("MeasMcMonitorForm_Message_TabTextSettlementDay", ink);
            }
        }
        
        internal static string MeasMcMonitorForm_UnitPriceStr {
            get {
                return ResourceManager.GetString("MeasMcMonitorForm_UnitPriceStr", ink);
            }
        }
        
        internal static string MeasMcPowerHistoryForm_DateTime {
            get {
                return ResourceManager.GetString("MeasMcPowerHistoryForm_DateTime", ink);
            }
        }
        
        internal static string MeasMcPowerHistoryForm_MonitorFailed {
            get {
                return ResourceManager.GetString("MeasMcPowerHistoryForm_MonitorFailed", ink);
            }
        }
        
        internal static string MeasMcPowerHistoryForm_PowerCategory {
            get {
                return ResourceManager.GetString("MeasMcPowerHistoryForm_PowerCategory", ink);
            }
        }
        
        internal static string MeasMcPulseUnitHistoryForm_MonitorFailed {
            get {
                return ResourceManager.GetString("MeasMcPulseUnitHistoryForm_MonitorFailed", ink);
            }
        }
        
        internal static string MeasuredValue {
            get {
                return ResourceManager.GetString("MeasuredValue", ink);
            }
        }
        
        internal static string Message_AskSendSetting {
            get {
                return ResourceManager.GetString("Message_AskSendSetting", ink);
            }
        }
        
        internal static string Message_MonitorTimeFailure {
            get {
                return ResourceManager.GetString("Message_MonitorTimeFailure", ink);
            }
        }
        
        internal static string Message_OutputFileFailed {
            get {
                return ResourceManager.GetString("Message_OutputFileFailed", ink);
            }
        }
        
        internal static string Message_ResponseNothing {
            get {
                return ResourceManager.GetString("Message_ResponseNothing", ink);
            }
        }
        
        internal static string Message_SendSettingFailed {
            get {
                return ResourceManager.GetString("Message_SendSettingFailed", ink);
            }
        }
        
        internal static string Message_SendSettingSuccess {
            get {
                return ResourceManager.GetString("Message_SendSettingSuccess", ink);
            }
        }
        
        internal static string Message_Title {
            get {
                return ResourceManager.GetString("Message_Title", ink);
            }
        }
        
        internal static string Message_Title_ChangeAddressFailed {
            get {
                return ResourceManager.GetString("Message_Title_ChangeAddressFailed", ink);
            }
        }
        
        internal static string Message_Title_Load {
            get {
                return ResourceManager.GetString("Message_Title_Load", ink);
            }
        }
        
        internal static string Message_Title_Save {
            get {
                return ResourceManager.GetString("Message_Title_Save", ink);
            }
        }
        
        internal static string Message_Title_SaveAll {
            get {
                return ResourceManager.GetString("Message_Title_SaveAll", ink);
            }
        }
        
        internal static string Message_Title_SupportTool {
            get {
                return ResourceManager.GetString("Message_Title_SupportTool", ink);
            }
        }
        
        internal static string Message_WaitForInitializing {
            get {
                return ResourceManager.GetString("Message_WaitForInitializing", ink);
            }
        }
        
        internal static string Message_WaitForSetting {
            get {
                return ResourceManager.GetString("Message_WaitForSetting", ink);
            }
        }
        
        internal static string ModelSelectionForm_Note_OperationMonitor {
            get {
                return ResourceManager.GetString("ModelSelectionForm_Note_OperationMonitor", ink);
            }
        }
        
        internal static string ModelSelectionForm_Note_Troubleshooting {
            get {
                return ResourceManager.GetString("ModelSelectionForm_Note_Troubleshooting", ink);
            }
        }
        
        internal static string MonitorClassicForm_001 {
            get {
                return ResourceManager.GetString("MonitorClassicForm_001", ink);
            }
        }
        
        internal static string MonitorClassicForm_002 {
            get {
                return ResourceManager.GetString("MonitorClassicForm_002", ink);
            }
        }
        
        internal static string MonitorClassicForm_003 {
            get {
                return ResourceManager.GetString("MonitorClassicForm_003", ink);
            }
        }
        
        internal static string MonitorClassicForm_004 {
            get {
                return ResourceManager.GetString("MonitorClassicForm_004", ink);
            }
        }
        
        internal static string MonitorClassicForm_007 {
            get {
                return ResourceManager.GetString("MonitorClassicForm_007", ink);
            }
        }
        
        internal static string MonitorClassicForm_101 {
            get {
                return ResourceManager.GetString("MonitorClassicForm_101", ink);
            }
        }
        
        internal static string MonitorClassicForm_101_ULM {
            get {
                return ResourceManager.GetString("MonitorClassicForm_101_ULM", ink);
            }
        }
        
        internal static string MonitorClassicForm_102 {
            get {
                return ResourceManager.GetString("MonitorClassicForm_102", ink);
            }
        }
        
        internal static string MonitorClassicForm_103 {
            get {
                return ResourceManager.GetString("MonitorClassicForm_103", ink);
            }
        }
        
        internal static string MonitorClassicForm_104 {
            get {
                return ResourceManager.GetString("MonitorClassicForm_104", ink);
            }
        }
        
        internal static string MonitorClassicForm_105 {
            get {
                return ResourceManager.GetString("MonitorClassicForm_105", ink);
            }
        }
        
        internal static string MonitorClassicForm_106 {
            get {
                return ResourceManager.GetString("MonitorClassicForm_106", ink);
            }
        }
        
        internal static string MonitorClassicForm_107 {
            get {
                return ResourceManager.GetString("MonitorClassicForm_107", ink);
            }
        }
        
        internal static string MonitorClassicForm_108 {
            get {
                return ResourceManager.GetString("MonitorClassicForm_108", ink);
            }
        }
        
        internal static string MonitorClassicForm_109 {
            get {
                return ResourceManager.GetString("MonitorClassicForm_109", ink);
            }
        }
        
        internal static string MonitorClassicForm_110 {
            get {
                return ResourceManager.GetString("MonitorClassicForm_110", ink);
            }
        }
        
        internal static string MonitorClassicForm_111 {
            get {
                return ResourceManager.GetString("MonitorClassicForm_111", ink);
            }
        }
        
        internal static string MonitorClassicForm_112 {
            get {
                return ResourceManager.GetString("MonitorClassicForm_112", ink);
            }
        }
        
        internal static string MonitorClassicForm_113 {
            get {
                return ResourceManager.GetString("MonitorClassicForm_113", ink);
            }
        }
        
        internal static string MonitorClassicForm_114 {
            get {
                return ResourceManager.GetString("MonitorClassicForm_114", ink);
            }
        }
        
        internal static string MonitorClassicForm_115 {
            get {
                return ResourceManager.GetString("MonitorClassicForm_115", ink);
            }
        }
        
        internal static string MonitorClassicForm_116 {
            get {
                return ResourceManager.GetString("MonitorClassicForm_116", ink);
            }
        }
        
        internal static string MonitorClassicForm_117 {
            get {
                return ResourceManager.GetString("MonitorClassicForm_117", ink);
            }
        }
        
        internal static string MonitorClassicForm_118 {
            get {
                return ResourceManager.GetString("MonitorClassicForm_118", ink);
            }
        }
        
        internal static string MonitorClassicForm_119 {
            get {
                return ResourceManager.GetString("MonitorClassicForm_119", ink);
            }
        }
        
        internal static string MonitorClassicForm_120 {
            get {
                return ResourceManager.GetString("MonitorClassicForm_120", ink);
            }
        }
        
        internal static string MonitorClassicForm_121 {
            get {
                return ResourceManager.GetString("MonitorClassicForm_121", ink);
            }
        }
        
        internal static string MonitorClassicForm_122 {
            get {
                return ResourceManager.GetString("MonitorClassicForm_122", ink);
            }
        }
        
        internal static string MonitorClassicForm_123 {
            get {
                return ResourceManager.GetString("MonitorClassicForm_123", ink);
            }
        }
        
        internal static string ModeSelectFormTitle {
            get {
                return ResourceManager.GetString("ModeSelectFormTitle", ink);
            }
        }
        
        internal static string MainteToolHelp {
            get {
                return ResourceManager.GetString("MainteToolHelp", ink);
            }
        }
        
        internal static string MainteToolNetPath {
            get {
                return ResourceManager.GetString("MainteToolNetPath", ink);
            }
        }
    }
}
