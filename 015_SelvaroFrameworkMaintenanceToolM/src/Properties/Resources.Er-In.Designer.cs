namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties {
    internal partial class Resources {

        internal static string ErrorReportModeSettingForm_MsgCancellAllCompleted2WithoutSC1 {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_MsgCancellAllCompleted2WithoutSC1", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_MsgCancellAllCompleted2WithoutSC2 {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_MsgCancellAllCompleted2WithoutSC2", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_MsgCancellAllCompleted2WithSC {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_MsgCancellAllCompleted2WithSC", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_MsgCancellAllError {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_MsgCancellAllError", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_MsgCancellAllError2 {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_MsgCancellAllError2", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_MsgCancellAllError3 {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_MsgCancellAllError3", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_MsgErrCodeInputErr1 {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_MsgErrCodeInputErr1", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_MsgErrCodeInputErr2 {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_MsgErrCodeInputErr2", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_MsgErrCodeInputErr3 {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_MsgErrCodeInputErr3", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_MsgErrCodeInputErr4 {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_MsgErrCodeInputErr4", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_MsgErrCodeInputErr5 {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_MsgErrCodeInputErr5", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_MsgErrSendCancellAll {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_MsgErrSendCancellAll", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_MsgInputCheckErr_ErrCode {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_MsgInputCheckErr_ErrCode", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_MsgInputCheckErr_ErrCodeConflict1 {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_MsgInputCheckErr_ErrCodeConflict1", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_MsgInputCheckErr_ErrCodeConflict2 {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_MsgInputCheckErr_ErrCodeConflict2", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_MsgInputCheckErr_ErrReportSelect {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_MsgInputCheckErr_ErrReportSelect", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_MsgInputCheckErr_SiteName {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_MsgInputCheckErr_SiteName", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_MsgInputCheckErr_SysInfo {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_MsgInputCheckErr_SysInfo", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_MsgInputCheckErr_TelNo {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_MsgInputCheckErr_TelNo", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_MsgSendSettingCompleted1 {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_MsgSendSettingCompleted1", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_MsgSendSettingCompleted2WithoutSC1 {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_MsgSendSettingCompleted2WithoutSC1", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_MsgSendSettingCompleted2WithoutSC2 {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_MsgSendSettingCompleted2WithoutSC2", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_MsgSendSettingCompleted2WithoutSC3 {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_MsgSendSettingCompleted2WithoutSC3", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_MsgSendSettingCompleted2WithSC1 {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_MsgSendSettingCompleted2WithSC1", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_MsgSendSettingCompleted2WithSC2 {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_MsgSendSettingCompleted2WithSC2", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_MsgSendSettingCompleted2WithSC3 {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_MsgSendSettingCompleted2WithSC3", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_MsgSendSettingError1 {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_MsgSendSettingError1", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_MsgSendSettingError2 {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_MsgSendSettingError2", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_MsgSendSettingError3 {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_MsgSendSettingError3", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_MsgTestReportErrorModem {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_MsgTestReportErrorModem", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_MsgTestReportErrorPhone {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_MsgTestReportErrorPhone", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_MsgTestReportErrorServer {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_MsgTestReportErrorServer", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_MsgTestReportFailed {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_MsgTestReportFailed", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_MsgTestReportSuccess {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_MsgTestReportSuccess", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_MsgTestReportTimeout {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_MsgTestReportTimeout", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_NoTargetAddrMsg {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_NoTargetAddrMsg", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_StatusBar_MNCver1 {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_StatusBar_MNCver1", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_StatusBar_MNCver2_ErrMode {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_StatusBar_MNCver2_ErrMode", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_StatusBar_MNCver2_MaintMode {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_StatusBar_MNCver2_MaintMode", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_WaitCaption {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_WaitCaption", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_WaitCaptionCancellAll {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_WaitCaptionCancellAll", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_WaitCaptionSendSetting {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_WaitCaptionSendSetting", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_WaitCaptionSendTest {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_WaitCaptionSendTest", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_WaitText1 {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_WaitText1", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_WaitText2 {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_WaitText2", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_WaitTextCancellAll1 {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_WaitTextCancellAll1", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_WaitTextCancellAll2 {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_WaitTextCancellAll2", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_WaitTextCancellAll3 {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_WaitTextCancellAll3", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_WaitTextSendSetting1 {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_WaitTextSendSetting1", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_WaitTextSendSetting2 {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_WaitTextSendSetting2", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_WaitTextSendSetting3 {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_WaitTextSendSetting3", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_WaitTextSendTest1 {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_WaitTextSendTest1", ink);
            }
        }
        
        internal static string ErrorReportOptionSettingForm_CinfirmTransmission {
            get {
                return ResourceManager.GetString("ErrorReportOptionSettingForm_CinfirmTransmission", ink);
            }
        }
        
        internal static string ErrorReportOptionSettingForm_TransmissionCompleted {
            get {
                return ResourceManager.GetString("ErrorReportOptionSettingForm_TransmissionCompleted", ink);
            }
        }
        
        internal static string ExportForm_001 {
            get {
                return ResourceManager.GetString("ExportForm_001", ink);
            }
        }
        
        internal static string ExportForm_002 {
            get {
                return ResourceManager.GetString("ExportForm_002", ink);
            }
        }
        
        internal static string ExportForm_003 {
            get {
                return ResourceManager.GetString("ExportForm_003", ink);
            }
        }
        
        internal static string ExportForm_004 {
            get {
                return ResourceManager.GetString("ExportForm_004", ink);
            }
        }
        
        internal static string ExportForm_005 {
            get {
                return ResourceManager.GetString("ExportForm_005", ink);
            }
        }
        
        internal static string ExportForm_006 {
            get {
                return ResourceManager.GetString("ExportForm_006", ink);
            }
        }
        
        internal static string ExportForm_Message_InvalidDir {
            get {
                return ResourceManager.GetString("ExportForm_Message_InvalidDir", ink);
            }
        }
        
        internal static string FanSpeed {
            get {
                return ResourceManager.GetString("FanSpeed", ink);
            }
        }
        
        internal static string FanSpeedAbnormality {
            get {
                return ResourceManager.GetString("FanSpeedAbnormality", ink);
            }
        }
        
        internal static System.Drawing.Bitmap file_create_24x24 {
            get {
                object obj = ResourceManager.GetObject("file_create_24x24", ink);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap file_delete_24x24 {
            get {
                object obj = ResourceManager.GetObject("file_delete_24x24", ink);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap file_edit_24x24 {
            get {
                object obj = ResourceManager.GetObject("file_edit_24x24", ink);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string FileName_NG_Charactor {
            get {
                return ResourceManager.GetString("FileName_NG_Charactor", ink);
            }
        }
        
        internal static string FileName_NG_Message {
            get {
                return ResourceManager.GetString("FileName_NG_Message", ink);
            }
        }
        
        internal static string FreeContactOperationForm_OpeConfirm1 {
            get {
                return ResourceManager.GetString("FreeContactOperationForm_OpeConfirm1", ink);
            }
        }
        
        internal static string FreeContactOperationForm_OpeConfirm2 {
            get {
                return ResourceManager.GetString("FreeContactOperationForm_OpeConfirm2", ink);
            }
        }
        
        internal static string FreeContactOperationForm_OpeConfirm3 {
            get {
                return ResourceManager.GetString("FreeContactOperationForm_OpeConfirm3", ink);
            }
        }
        
        internal static string FreeContactOperationForm_WaitText1 {
            get {
                return ResourceManager.GetString("FreeContactOperationForm_WaitText1", ink);
            }
        }
        
        internal static string FreeContactOperationForm_WaitText2 {
            get {
                return ResourceManager.GetString("FreeContactOperationForm_WaitText2", ink);
            }
        }
        
        internal static System.Drawing.Bitmap FU {
            get {
                object obj = ResourceManager.GetObject("FU", ink);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FU_light {
            get {
                object obj = ResourceManager.GetObject("FU_light", ink);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Function {
            get {
                return ResourceManager.GetString("Function", ink);
            }
        }
        
        internal static string FunctionBackupForm_CbxItemICLump {
            get {
                return ResourceManager.GetString("FunctionBackupForm_CbxItemICLump", ink);
            }
        }
        
        internal static string FunctionBackupForm_MsgDownloadCompleted {
            get {
                return ResourceManager.GetString("FunctionBackupForm_MsgDownloadCompleted", ink);
            }
        }
        
        internal static string FunctionBackupForm_MsgDownloadFailed {
            get {
                return ResourceManager.GetString("FunctionBackupForm_MsgDownloadFailed", ink);
            }
        }
        
        internal static string FunctionBackupForm_MsgNoSupportedConnectingUnit {
            get {
                return ResourceManager.GetString("FunctionBackupForm_MsgNoSupportedConnectingUnit", ink);
            }
        }
        
        internal static string FunctionBackupForm_MsgNotSupported {
            get {
                return ResourceManager.GetString("FunctionBackupForm_MsgNotSupported", ink);
            }
        }
        
        internal static string FunctionBackupForm_MsgUploadCompleted {
            get {
                return ResourceManager.GetString("FunctionBackupForm_MsgUploadCompleted", ink);
            }
        }
        
        internal static string FunctionBackupForm_MsgUploadFailed {
            get {
                return ResourceManager.GetString("FunctionBackupForm_MsgUploadFailed", ink);
            }
        }
        
        internal static string G50OfflineMailSettingForm_RecvMailInt_None {
            get {
                return ResourceManager.GetString("G50OfflineMailSettingForm_RecvMailInt_None", ink);
            }
        }
        
        internal static string G50RemoteMonitorSettingForm_Message_InvalidValue_FromAddress {
            get {
                return ResourceManager.GetString("G50RemoteMonitorSettingForm_Message_InvalidValue_FromAddress", ink);
            }
        }
        
        internal static string G50RemoteMonitorSettingForm_Message_InvalidValue_MonitorCycle {
            get {
                return ResourceManager.GetString("G50RemoteMonitorSettingForm_Message_InvalidValue_MonitorCycle", ink);
            }
        }
        
        internal static string G50RemoteMonitorSettingForm_Message_InvalidValue_SMTPPortNo {
            get {
                return ResourceManager.GetString("G50RemoteMonitorSettingForm_Message_InvalidValue_SMTPPortNo", ink);
            }
        }
        
        internal static string G50RemoteMonitorSettingForm_Message_InvalidValue_SMTPServerAddress {
            get {
                return ResourceManager.GetString("G50RemoteMonitorSettingForm_Message_InvalidValue_SMTPServerAddress", ink);
            }
        }
        
        internal static string G50RemoteMonitorSettingForm_Message_InvalidValue_ToAddress {
            get {
                return ResourceManager.GetString("G50RemoteMonitorSettingForm_Message_InvalidValue_ToAddress", ink);
            }
        }
        
        internal static string G50VPNIpInputBoxForm_NG_G50IP {
            get {
                return ResourceManager.GetString("G50VPNIpInputBoxForm_NG_G50IP", ink);
            }
        }
        
        internal static string G50VPNIpInputBoxForm_NG_Message {
            get {
                return ResourceManager.GetString("G50VPNIpInputBoxForm_NG_Message", ink);
            }
        }
        
        internal static string G50VPNIpInputBoxForm_NG_VPNIP {
            get {
                return ResourceManager.GetString("G50VPNIpInputBoxForm_NG_VPNIP", ink);
            }
        }
        
        internal static string GeneralPurposeA {
            get {
                return ResourceManager.GetString("GeneralPurposeA", ink);
            }
        }
        
        internal static string GeneralPurposeInput {
            get {
                return ResourceManager.GetString("GeneralPurposeInput", ink);
            }
        }
        
        internal static string GeneralPurposeOutputStatus {
            get {
                return ResourceManager.GetString("GeneralPurposeOutputStatus", ink);
            }
        }
        
        internal static string GeneralPurposeV {
            get {
                return ResourceManager.GetString("GeneralPurposeV", ink);
            }
        }
        
        internal static string Graph_DisplayOver_Message {
            get {
                return ResourceManager.GetString("Graph_DisplayOver_Message", ink);
            }
        }
        
        internal static string GraphAndSpleadSheet_Message_NotAvailable {
            get {
                return ResourceManager.GetString("GraphAndSpleadSheet_Message_NotAvailable", ink);
            }
        }
        
        internal static string GraphAndSpreadSheetSetting_001 {
            get {
                return ResourceManager.GetString("GraphAndSpreadSheetSetting_001", ink);
            }
        }
        
        internal static string GraphAndSpreadSheetSetting_002 {
            get {
                return ResourceManager.GetString("GraphAndSpreadSheetSetting_002", ink);
            }
        }
        
        internal static string GraphAndSpreadSheetSetting_003 {
            get {
                return ResourceManager.GetString("GraphAndSpreadSheetSetting_003", ink);
            }
        }
        
        internal static string GraphAndSpreadSheetSetting_004 {
            get {
                return ResourceManager.GetString("GraphAndSpreadSheetSetting_004", ink);
            }
        }
        
        internal static string GraphAndSpreadSheetSetting_005 {
            get {
                return ResourceManager.GetString("GraphAndSpreadSheetSetting_005", ink);
            }
        }
        
        internal static string GraphAndSpreadSheetSetting_006 {
            get {
                return ResourceManager.GetString("GraphAndSpreadSheetSetting_006", ink);
            }
        }
        
        internal static string GraphAndSpreadSheetSetting_007 {
            get {
                return ResourceManager.GetString("GraphAndSpreadSheetSetting_007", ink);
            }
        }
        
        internal static string GraphAndSpreadSheetSetting_008 {
            get {
                return ResourceManager.GetString("GraphAndSpreadSheetSetting_008", ink);
            }
        }
        
        internal static string GraphAndSpreadSheetSetting_009 {
            get {
                return ResourceManager.GetString("GraphAndSpreadSheetSetting_009", ink);
            }
        }
        
        internal static string GraphAndSpreadSheetSetting_010 {
            get {
                return ResourceManager.GetString("GraphAndSpreadSheetSetting_010", ink);
            }
        }
        
        internal static string GraphAndSpreadSheetSetting_011 {
            get {
                return ResourceManager.GetString("GraphAndSpreadSheetSetting_011", ink);
            }
        }
        
        internal static string GraphAndSpreadSheetSetting_012 {
            get {
                return ResourceManager.GetString("GraphAndSpreadSheetSetting_012", ink);
            }
        }
        
        internal static string GraphAndSpreadSheetSetting_013 {
            get {
                return ResourceManager.GetString("GraphAndSpreadSheetSetting_013", ink);
            }
        }
        
        internal static string GraphAndSpreadSheetSetting_014 {
            get {
                return ResourceManager.GetString("GraphAndSpreadSheetSetting_014", ink);
            }
        }
        
        internal static string GraphAndSpreadSheetSetting_015 {
            get {
                return ResourceManager.GetString("GraphAndSpreadSheetSetting_015", ink);
            }
        }
        
        internal static string GraphAndSpreadSheetSettingForm_GraphSettingFileFilter {
            get {
                return ResourceManager.GetString("GraphAndSpreadSheetSettingForm_GraphSettingFileFilter", ink);
            }
        }
        
        internal static string HumanBody {
            get {
                return ResourceManager.GetString("HumanBody", ink);
            }
        }
        
        internal static string Humidity {
            get {
                return ResourceManager.GetString("Humidity", ink);
            }
        }
        
        internal static string HWHPInitializeSettingForm_FileFilter_CSV {
            get {
                return ResourceManager.GetString("HWHPInitializeSettingForm_FileFilter_CSV", ink);
            }
        }
        
        internal static string HWHPInitializeSettingForm_FileFilter_Export {
            get {
                return ResourceManager.GetString("HWHPInitializeSettingForm_FileFilter_Export", ink);
            }
        }
        
        internal static string HWHPInitializeSettingForm_Message_Confirm_Close {
            get {
                return ResourceManager.GetString("HWHPInitializeSettingForm_Message_Confirm_Close", ink);
            }
        }
        
        internal static string HWHPInitializeSettingForm_Message_Confirm_Monitor {
            get {
                return ResourceManager.GetString("HWHPInitializeSettingForm_Message_Confirm_Monitor", ink);
            }
        }
        
        internal static string HWHPInitializeSettingForm_Message_Confirm_Setting {
            get {
                return ResourceManager.GetString("HWHPInitializeSettingForm_Message_Confirm_Setting", ink);
            }
        }
        
        internal static string HWHPInitializeSettingForm_Message_InputError_Format {
            get {
                return ResourceManager.GetString("HWHPInitializeSettingForm_Message_InputError_Format", ink);
            }
        }
        
        internal static string HWHPInitializeSettingForm_Message_InputError_Range {
            get {
                return ResourceManager.GetString("HWHPInitializeSettingForm_Message_InputError_Range", ink);
            }
        }
        
        internal static string HWHPInitializeSettingForm_Message_InputError_Step {
            get {
                return ResourceManager.GetString("HWHPInitializeSettingForm_Message_InputError_Step", ink);
            }
        }
        
        internal static string HWHPInitializeSettingForm_Message_InputError_Unknown {
            get {
                return ResourceManager.GetString("HWHPInitializeSettingForm_Message_InputError_Unknown", ink);
            }
        }
        
        internal static string HWHPInitializeSettingForm_Message_InvalidUnit {
            get {
                return ResourceManager.GetString("HWHPInitializeSettingForm_Message_InvalidUnit", ink);
            }
        }
        
        internal static string HWHPInitializeSettingForm_Message_LoadFile_Import_NG {
            get {
                return ResourceManager.GetString("HWHPInitializeSettingForm_Message_LoadFile_Import_NG", ink);
            }
        }
        
        internal static string HWHPInitializeSettingForm_Message_LoadFile_Import_OK {
            get {
                return ResourceManager.GetString("HWHPInitializeSettingForm_Message_LoadFile_Import_OK", ink);
            }
        }
        
        internal static string HWHPInitializeSettingForm_Message_Monitor_NG {
            get {
                return ResourceManager.GetString("HWHPInitializeSettingForm_Message_Monitor_NG", ink);
            }
        }
        
        internal static string HWHPInitializeSettingForm_Message_Monitor_NG_Exception {
            get {
                return ResourceManager.GetString("HWHPInitializeSettingForm_Message_Monitor_NG_Exception", ink);
            }
        }
        
        internal static string HWHPInitializeSettingForm_Message_SaveFile_CSV_NG {
            get {
                return ResourceManager.GetString("HWHPInitializeSettingForm_Message_SaveFile_CSV_NG", ink);
            }
        }
        
        internal static string HWHPInitializeSettingForm_Message_SaveFile_CSV_OK {
            get {
                return ResourceManager.GetString("HWHPInitializeSettingForm_Message_SaveFile_CSV_OK", ink);
            }
        }
        
        internal static string HWHPInitializeSettingForm_Message_SaveFile_Export_NG {
            get {
                return ResourceManager.GetString("HWHPInitializeSettingForm_Message_SaveFile_Export_NG", ink);
            }
        }
        
        internal static string HWHPInitializeSettingForm_Message_SaveFile_Export_OK {
            get {
                return ResourceManager.GetString("HWHPInitializeSettingForm_Message_SaveFile_Export_OK", ink);
            }
        }
        
        internal static string HWHPInitializeSettingForm_Message_Setting_NG {
            get {
                return ResourceManager.GetString("HWHPInitializeSettingForm_Message_Setting_NG", ink);
            }
        }
        
        internal static string HWHPInitializeSettingForm_Message_Setting_NG_Exception {
            get {
                return ResourceManager.GetString("HWHPInitializeSettingForm_Message_Setting_NG_Exception", ink);
            }
        }
        
        internal static string HWHPInitializeSettingForm_Message_Setting_NG_SubMessage_1 {
            get {
                return ResourceManager.GetString("HWHPInitializeSettingForm_Message_Setting_NG_SubMessage_1", ink);
            }
        }
        
        internal static string HWHPInitializeSettingForm_Message_Setting_NG_SubMessage_2 {
            get {
                return ResourceManager.GetString("HWHPInitializeSettingForm_Message_Setting_NG_SubMessage_2", ink);
            }
        }
        
        internal static string HWHPInitializeSettingForm_Message_Setting_NG_SubMessage_3 {
            get {
                return ResourceManager.GetString("HWHPInitializeSettingForm_Message_Setting_NG_SubMessage_3", ink);
            }
        }
        
        internal static string HWHPInitializeSettingForm_Message_Setting_NG_SubMessage_4 {
            get {
                return ResourceManager.GetString("HWHPInitializeSettingForm_Message_Setting_NG_SubMessage_4", ink);
            }
        }
        
        internal static string HWHPInitializeSettingForm_Message_Setting_OK {
            get {
                return ResourceManager.GetString("HWHPInitializeSettingForm_Message_Setting_OK", ink);
            }
        }
        
        internal static System.Drawing.Bitmap IC {
            get {
                object obj = ResourceManager.GetObject("IC", ink);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap IC_light {
            get {
                object obj = ResourceManager.GetObject("IC_light", ink);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string IcOperationStateRestoreForm_Message_Restore_Failed {
            get {
                return ResourceManager.GetString("IcOperationStateRestoreForm_Message_Restore_Failed", ink);
            }
        }
        
        internal static string IcOperationStateRestoreForm_Message_Store_Failed {
            get {
                return ResourceManager.GetString("IcOperationStateRestoreForm_Message_Store_Failed", ink);
            }
        }
        
        internal static string IcOperationStateRestoreForm_Title_Restore {
            get {
                return ResourceManager.GetString("IcOperationStateRestoreForm_Title_Restore", ink);
            }
        }
        
        internal static string IcOperationStateRestoreForm_Title_Restore_Set_AIC {
            get {
                return ResourceManager.GetString("IcOperationStateRestoreForm_Title_Restore_Set_AIC", ink);
            }
        }
        
        internal static string IcOperationStateRestoreForm_Title_Restore_Set_IC {
            get {
                return ResourceManager.GetString("IcOperationStateRestoreForm_Title_Restore_Set_IC", ink);
            }
        }
        
        internal static string IcOperationStateRestoreForm_Title_Store {
            get {
                return ResourceManager.GetString("IcOperationStateRestoreForm_Title_Store", ink);
            }
        }
        
        internal static string IcOperationStateRestoreForm_Title_Store_Monitor {
            get {
                return ResourceManager.GetString("IcOperationStateRestoreForm_Title_Store_Monitor", ink);
            }
        }
        
        internal static string IcOperationStateRestoreForm_Title_Store_Save {
            get {
                return ResourceManager.GetString("IcOperationStateRestoreForm_Title_Store_Save", ink);
            }
        }
        
        internal static string ImportForm_001 {
            get {
                return ResourceManager.GetString("ImportForm_001", ink);
            }
        }
        
        internal static string ImportTargetExtractionForm_ExportOK {
            get {
                return ResourceManager.GetString("ImportTargetExtractionForm_ExportOK", ink);
            }
        }
        
        internal static string ImportTargetExtractionForm_ImportNG {
            get {
                return ResourceManager.GetString("ImportTargetExtractionForm_ImportNG", ink);
            }
        }
        
        internal static string ImportTargetExtractionForm_NoMatchCycle {
            get {
                return ResourceManager.GetString("ImportTargetExtractionForm_NoMatchCycle", ink);
            }
        }
        
        internal static string IndirectUnitInfoForm_Model_Title {
            get {
                return ResourceManager.GetString("IndirectUnitInfoForm_Model_Title", ink);
            }
        }
        
        internal static string IndirectUnitInfoForm_No_Title {
            get {
                return ResourceManager.GetString("IndirectUnitInfoForm_No_Title", ink);
            }
        }
        
        internal static string IndirectUnitInfoForm_SerialNo_Title {
            get {
                return ResourceManager.GetString("IndirectUnitInfoForm_SerialNo_Title", ink);
            }
        }
        
        internal static string IndirectUnitInfoForm_TypeCode_Title {
            get {
                return ResourceManager.GetString("IndirectUnitInfoForm_TypeCode_Title", ink);
            }
        }
        
        internal static string InputBox_SerialNo_Message {
            get {
                return ResourceManager.GetString("InputBox_SerialNo_Message", ink);
            }
        }
        
        internal static string InputBox_SerialNo_Title {
            get {
                return ResourceManager.GetString("InputBox_SerialNo_Title", ink);
            }
        }
        
        internal static string InterlockCondition {
            get {
                return ResourceManager.GetString("InterlockCondition", ink);
            }
        }
        
        internal static string InterlockControlForm_Message_CapacitySaveOptNotPermitted {
            get {
                return ResourceManager.GetString("InterlockControlForm_Message_CapacitySaveOptNotPermitted", ink);
            }
        }
        
        internal static string InterlockControlForm_Message_ChangeAddressFailed {
            get {
                return ResourceManager.GetString("InterlockControlForm_Message_ChangeAddressFailed", ink);
            }
        }
        
        internal static string InterlockControlForm_Message_ChNotConfigured {
            get {
                return ResourceManager.GetString("InterlockControlForm_Message_ChNotConfigured", ink);
            }
        }
        
        internal static string InterlockControlForm_Message_ConfirmDelete {
            get {
                return ResourceManager.GetString("InterlockControlForm_Message_ConfirmDelete", ink);
            }
        }
        
        internal static string InterlockControlForm_Message_ConfirmOverwrite {
            get {
                return ResourceManager.GetString("InterlockControlForm_Message_ConfirmOverwrite", ink);
            }
        }
        
        internal static string InterlockControlForm_Message_EnvMcNotConfigured {
            get {
                return ResourceManager.GetString("InterlockControlForm_Message_EnvMcNotConfigured", ink);
            }
        }
        
        internal static string InterlockControlForm_Message_FanSpeedOptNotPermitted {
            get {
                return ResourceManager.GetString("InterlockControlForm_Message_FanSpeedOptNotPermitted", ink);
            }
        }
        
        internal static string InterlockControlForm_Message_InterlockNumber {
            get {
                return ResourceManager.GetString("InterlockControlForm_Message_InterlockNumber", ink);
            }
        }
        
        internal static string InterlockControlForm_Message_InvalidSetting1 {
            get {
                return ResourceManager.GetString("InterlockControlForm_Message_InvalidSetting1", ink);
            }
        }
        
        internal static string InterlockControlForm_Message_InvalidSetting2 {
            get {
                return ResourceManager.GetString("InterlockControlForm_Message_InvalidSetting2", ink);
            }
        }
        
        internal static string InterlockControlForm_Message_MonitorSettingFailed {
            get {
                return ResourceManager.GetString("InterlockControlForm_Message_MonitorSettingFailed", ink);
            }
        }
        
        internal static string InterlockControlForm_Message_TemperatureOptNotPermitted {
            get {
                return ResourceManager.GetString("InterlockControlForm_Message_TemperatureOptNotPermitted", ink);
            }
        }
        
        internal static string InterlockHistoryForm_ClearHistoryConfirm {
            get {
                return ResourceManager.GetString("InterlockHistoryForm_ClearHistoryConfirm", ink);
            }
        }
        
        internal static string InterlockHistoryForm_ClearHistoryFailed {
            get {
                return ResourceManager.GetString("InterlockHistoryForm_ClearHistoryFailed", ink);
            }
        }
        
        internal static string InterlockHistoryForm_ClearHistorySuccess {
            get {
                return ResourceManager.GetString("InterlockHistoryForm_ClearHistorySuccess", ink);
            }
        }
        
        internal static string FileKeyName {
            get {
                return ResourceManager.GetString("FileKeyName", ink);
            }
        }
    }
}
