namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties {
    // Entries the code reads that the other Resources.*.Designer.cs files lack; same form as theirs.
    internal partial class Resources {
        internal static string AHCInitializeSettingForm_AI {
            get {
                return ResourceManager.GetString("AHCInitializeSettingForm_AI", resourceCulture);
            }
        }

        internal static string AHCInitializeSettingForm_AO {
            get {
                return ResourceManager.GetString("AHCInitializeSettingForm_AO", resourceCulture);
            }
        }

        internal static string AHCInitializeSettingForm_AndOr {
            get {
                return ResourceManager.GetString("AHCInitializeSettingForm_AndOr", resourceCulture);
            }
        }

        internal static string AHCInitializeSettingForm_ConnectAddr {
            get {
                return ResourceManager.GetString("AHCInitializeSettingForm_ConnectAddr", resourceCulture);
            }
        }

        internal static string AHCInitializeSettingForm_ConnectAttrName {
            get {
                return ResourceManager.GetString("AHCInitializeSettingForm_ConnectAttrName", resourceCulture);
            }
        }

        internal static string AHCInitializeSettingForm_ContentsName {
            get {
                return ResourceManager.GetString("AHCInitializeSettingForm_ContentsName", resourceCulture);
            }
        }

        internal static string AHCInitializeSettingForm_DD {
            get {
                return ResourceManager.GetString("AHCInitializeSettingForm_DD", resourceCulture);
            }
        }

        internal static string AHCInitializeSettingForm_DI {
            get {
                return ResourceManager.GetString("AHCInitializeSettingForm_DI", resourceCulture);
            }
        }

        internal static string AHCInitializeSettingForm_DO {
            get {
                return ResourceManager.GetString("AHCInitializeSettingForm_DO", resourceCulture);
            }
        }

        internal static string AHCInitializeSettingForm_DataType {
            get {
                return ResourceManager.GetString("AHCInitializeSettingForm_DataType", resourceCulture);
            }
        }

        internal static string AHCInitializeSettingForm_DuplicationSettingError {
            get {
                return ResourceManager.GetString("AHCInitializeSettingForm_DuplicationSettingError", resourceCulture);
            }
        }

        internal static string AHCInitializeSettingForm_EI {
            get {
                return ResourceManager.GetString("AHCInitializeSettingForm_EI", resourceCulture);
            }
        }

        internal static string AHCInitializeSettingForm_EO {
            get {
                return ResourceManager.GetString("AHCInitializeSettingForm_EO", resourceCulture);
            }
        }

        internal static string AHCInitializeSettingForm_Filter {
            get {
                return ResourceManager.GetString("AHCInitializeSettingForm_Filter", resourceCulture);
            }
        }

        internal static string AHCInitializeSettingForm_Function {
            get {
                return ResourceManager.GetString("AHCInitializeSettingForm_Function", resourceCulture);
            }
        }

        internal static string AHCInitializeSettingForm_IODataSetting {
            get {
                return ResourceManager.GetString("AHCInitializeSettingForm_IODataSetting", resourceCulture);
            }
        }

        internal static string AHCInitializeSettingForm_IONo {
            get {
                return ResourceManager.GetString("AHCInitializeSettingForm_IONo", resourceCulture);
            }
        }

        internal static string AHCInitializeSettingForm_IOPortNo {
            get {
                return ResourceManager.GetString("AHCInitializeSettingForm_IOPortNo", resourceCulture);
            }
        }

        internal static string AHCInitializeSettingForm_IOSetting {
            get {
                return ResourceManager.GetString("AHCInitializeSettingForm_IOSetting", resourceCulture);
            }
        }

        internal static string AHCInitializeSettingForm_IOUse {
            get {
                return ResourceManager.GetString("AHCInitializeSettingForm_IOUse", resourceCulture);
            }
        }

        internal static string AHCInitializeSettingForm_Name {
            get {
                return ResourceManager.GetString("AHCInitializeSettingForm_Name", resourceCulture);
            }
        }

        internal static string AHCInitializeSettingForm_PrintTitle {
            get {
                return ResourceManager.GetString("AHCInitializeSettingForm_PrintTitle", resourceCulture);
            }
        }

        internal static string AHCInitializeSettingForm_SerialCommunicationError {
            get {
                return ResourceManager.GetString("AHCInitializeSettingForm_SerialCommunicationError", resourceCulture);
            }
        }

        internal static string AHCInitializeSettingForm_SetBeforeValue {
            get {
                return ResourceManager.GetString("AHCInitializeSettingForm_SetBeforeValue", resourceCulture);
            }
        }

        internal static string AHCInitializeSettingForm_TabPageName {
            get {
                return ResourceManager.GetString("AHCInitializeSettingForm_TabPageName", resourceCulture);
            }
        }

        internal static string AHCInitializeSettingForm_Title {
            get {
                return ResourceManager.GetString("AHCInitializeSettingForm_Title", resourceCulture);
            }
        }

        internal static string AHCInitializeSettingForm_ValueName {
            get {
                return ResourceManager.GetString("AHCInitializeSettingForm_ValueName", resourceCulture);
            }
        }

        internal static string AHCInitializeSettingForm_ValueType {
            get {
                return ResourceManager.GetString("AHCInitializeSettingForm_ValueType", resourceCulture);
            }
        }

        internal static string AHC_Setting {
            get {
                return ResourceManager.GetString("AHC_Setting", resourceCulture);
            }
        }

        internal static string AccessNo {
            get {
                return ResourceManager.GetString("AccessNo", resourceCulture);
            }
        }

        internal static string Accessnonumber {
            get {
                return ResourceManager.GetString("Accessnonumber", resourceCulture);
            }
        }

        internal static string Accessnonumber_0001 {
            get {
                return ResourceManager.GetString("Accessnonumber_0001", resourceCulture);
            }
        }

        internal static string AnalysisMethod_csv {
            get {
                return ResourceManager.GetString("AnalysisMethod_csv", resourceCulture);
            }
        }

        internal static string BatchAcquisition_DownLoad_Error_UnitMessage {
            get {
                return ResourceManager.GetString("BatchAcquisition_DownLoad_Error_UnitMessage", resourceCulture);
            }
        }

        internal static string BatchAcquisition_DownLoad_FolderName_DateTimeFormat {
            get {
                return ResourceManager.GetString("BatchAcquisition_DownLoad_FolderName_DateTimeFormat", resourceCulture);
            }
        }

        internal static string BatchAcquisition_DownLoad_OutputFolderName {
            get {
                return ResourceManager.GetString("BatchAcquisition_DownLoad_OutputFolderName", resourceCulture);
            }
        }

        internal static string BatchAcquisition_FileFormatForBatch_outputPath {
            get {
                return ResourceManager.GetString("BatchAcquisition_FileFormatForBatch_outputPath", resourceCulture);
            }
        }

        internal static string BatchAcquisition_FilePath_OpenForFolder {
            get {
                return ResourceManager.GetString("BatchAcquisition_FilePath_OpenForFolder", resourceCulture);
            }
        }

        internal static string CaptionDate {
            get {
                return ResourceManager.GetString("CaptionDate", resourceCulture);
            }
        }

        internal static string CaptionEqual {
            get {
                return ResourceManager.GetString("CaptionEqual", resourceCulture);
            }
        }

        internal static string CaptionSingleRate {
            get {
                return ResourceManager.GetString("CaptionSingleRate", resourceCulture);
            }
        }

        internal static string ColName_AquarangeRightHand {
            get {
                return ResourceManager.GetString("ColName_AquarangeRightHand", resourceCulture);
            }
        }

        internal static string ColName_KimukohBrand {
            get {
                return ResourceManager.GetString("ColName_KimukohBrand", resourceCulture);
            }
        }

        internal static string Common_AddressFormat {
            get {
                return ResourceManager.GetString("Common_AddressFormat", resourceCulture);
            }
        }

        internal static string Common_MessageFormat_Exception {
            get {
                return ResourceManager.GetString("Common_MessageFormat_Exception", resourceCulture);
            }
        }

        internal static string Common_NumberFormat {
            get {
                return ResourceManager.GetString("Common_NumberFormat", resourceCulture);
            }
        }

        internal static string CompouterMonitor_CounterZeroText {
            get {
                return ResourceManager.GetString("CompouterMonitor_CounterZeroText", resourceCulture);
            }
        }

        internal static string ConstMonitorNA {
            get {
                return ResourceManager.GetString("ConstMonitorNA", resourceCulture);
            }
        }

        internal static string Const_Folder_Keito {
            get {
                return ResourceManager.GetString("Const_Folder_Keito", resourceCulture);
            }
        }

        internal static string Const_Folder_TsvData {
            get {
                return ResourceManager.GetString("Const_Folder_TsvData", resourceCulture);
            }
        }

        internal static string Const_Folder_Unit {
            get {
                return ResourceManager.GetString("Const_Folder_Unit", resourceCulture);
            }
        }

        internal static string Const_Separator_Comma {
            get {
                return ResourceManager.GetString("Const_Separator_Comma", resourceCulture);
            }
        }

        internal static string DashByExcel {
            get {
                return ResourceManager.GetString("DashByExcel", resourceCulture);
            }
        }

        internal static string DcOperationTimeResetForm_DcOpTime {
            get {
                return ResourceManager.GetString("DcOperationTimeResetForm_DcOpTime", resourceCulture);
            }
        }

        internal static string DiStatusHistoryFileName {
            get {
                return ResourceManager.GetString("DiStatusHistoryFileName", resourceCulture);
            }
        }

        internal static string DriveOperationForm_Fan_Caption_Auto {
            get {
                return ResourceManager.GetString("DriveOperationForm_Fan_Caption_Auto", resourceCulture);
            }
        }

        internal static string DriveOperationForm_Fan_Caption_Low {
            get {
                return ResourceManager.GetString("DriveOperationForm_Fan_Caption_Low", resourceCulture);
            }
        }

        internal static string DriveOperationForm_Fan_Caption_Mid {
            get {
                return ResourceManager.GetString("DriveOperationForm_Fan_Caption_Mid", resourceCulture);
            }
        }

        internal static string DriveOperationForm_Fan_Caption_MidHigh {
            get {
                return ResourceManager.GetString("DriveOperationForm_Fan_Caption_MidHigh", resourceCulture);
            }
        }

        internal static string DriveOperationForm_Fan_Caption_MidLow {
            get {
                return ResourceManager.GetString("DriveOperationForm_Fan_Caption_MidLow", resourceCulture);
            }
        }

        internal static string DriveOperationForm_Message_Complete_FailedSetModeAuto {
            get {
                return ResourceManager.GetString("DriveOperationForm_Message_Complete_FailedSetModeAuto", resourceCulture);
            }
        }

        internal static string DriveOperationForm_Message_Complete_FailedSetModeSetback {
            get {
                return ResourceManager.GetString("DriveOperationForm_Message_Complete_FailedSetModeSetback", resourceCulture);
            }
        }

        internal static string DriveOperationForm_Message_Complete_FailedSetSetTemp {
            get {
                return ResourceManager.GetString("DriveOperationForm_Message_Complete_FailedSetSetTemp", resourceCulture);
            }
        }

        internal static string DriveOperationForm_Message_Complete_Header {
            get {
                return ResourceManager.GetString("DriveOperationForm_Message_Complete_Header", resourceCulture);
            }
        }

        internal static string DriveOperationForm_Message_Complete_Number {
            get {
                return ResourceManager.GetString("DriveOperationForm_Message_Complete_Number", resourceCulture);
            }
        }

        internal static string DriveOperationForm_Message_Send_AdrCaption {
            get {
                return ResourceManager.GetString("DriveOperationForm_Message_Send_AdrCaption", resourceCulture);
            }
        }

        internal static string DriveOperationForm_WaitCaption_Address {
            get {
                return ResourceManager.GetString("DriveOperationForm_WaitCaption_Address", resourceCulture);
            }
        }

        internal static string DriveOperationForm_WaitCaption_Search {
            get {
                return ResourceManager.GetString("DriveOperationForm_WaitCaption_Search", resourceCulture);
            }
        }

        internal static string DriveOperationForm_WaitCaption_Setting {
            get {
                return ResourceManager.GetString("DriveOperationForm_WaitCaption_Setting", resourceCulture);
            }
        }

        internal static string DriveOperationNewBcForm_S_OFF {
            get {
                return ResourceManager.GetString("DriveOperationNewBcForm_S_OFF", resourceCulture);
            }
        }

        internal static string DriveOperationNewBcForm_S_ON {
            get {
                return ResourceManager.GetString("DriveOperationNewBcForm_S_ON", resourceCulture);
            }
        }

        internal static string EnvMcMonitorForm_Title {
            get {
                return ResourceManager.GetString("EnvMcMonitorForm_Title", resourceCulture);
            }
        }

        internal static string ErrorCodeAnalysis_Icz {
            get {
                return ResourceManager.GetString("ErrorCodeAnalysis_Icz", resourceCulture);
            }
        }

        internal static string ErrorReport_ErrorCode {
            get {
                return ResourceManager.GetString("ErrorReport_ErrorCode", resourceCulture);
            }
        }

        internal static string FailFileOperate {
            get {
                return ResourceManager.GetString("FailFileOperate", resourceCulture);
            }
        }

        internal static string FailGetConditionByShape {
            get {
                return ResourceManager.GetString("FailGetConditionByShape", resourceCulture);
            }
        }

        internal static string FilterNone {
            get {
                return ResourceManager.GetString("FilterNone", resourceCulture);
            }
        }

        internal static string HaderInformationPulseBase {
            get {
                return ResourceManager.GetString("HaderInformationPulseBase", resourceCulture);
            }
        }

        internal static string HeaderInformationParenthesesOpen {
            get {
                return ResourceManager.GetString("HeaderInformationParenthesesOpen", resourceCulture);
            }
        }

        internal static string HeaderInformationSeparator {
            get {
                return ResourceManager.GetString("HeaderInformationSeparator", resourceCulture);
            }
        }

        internal static string ICFunctionItemSettingForm_Address {
            get {
                return ResourceManager.GetString("ICFunctionItemSettingForm_Address", resourceCulture);
            }
        }

        internal static string ICFunctionItemSettingForm_AddressAppendStr {
            get {
                return ResourceManager.GetString("ICFunctionItemSettingForm_AddressAppendStr", resourceCulture);
            }
        }

        internal static string ICFunctionItemSettingForm_Message_Invalid_No {
            get {
                return ResourceManager.GetString("ICFunctionItemSettingForm_Message_Invalid_No", resourceCulture);
            }
        }

        internal static string ICFunctionItemSettingForm_Message_Invalid_Value {
            get {
                return ResourceManager.GetString("ICFunctionItemSettingForm_Message_Invalid_Value", resourceCulture);
            }
        }

        internal static string ICFunctionItemSettingForm_Message_NotAvailable {
            get {
                return ResourceManager.GetString("ICFunctionItemSettingForm_Message_NotAvailable", resourceCulture);
            }
        }

        internal static string ICFunctionItemSettingForm_Message_Setting_NG {
            get {
                return ResourceManager.GetString("ICFunctionItemSettingForm_Message_Setting_NG", resourceCulture);
            }
        }

        internal static string ImportForm_002 {
            get {
                return ResourceManager.GetString("ImportForm_002", resourceCulture);
            }
        }

        internal static string ImportTargetExtractionForm_AndOpe {
            get {
                return ResourceManager.GetString("ImportTargetExtractionForm_AndOpe", resourceCulture);
            }
        }

        internal static string ImportTargetExtractionForm_OrOpe {
            get {
                return ResourceManager.GetString("ImportTargetExtractionForm_OrOpe", resourceCulture);
            }
        }

        internal static string Invalid_Account {
            get {
                return ResourceManager.GetString("Invalid_Account", resourceCulture);
            }
        }

        internal static string Lastupdate {
            get {
                return ResourceManager.GetString("Lastupdate", resourceCulture);
            }
        }

        internal static string LoopNumber {
            get {
                return ResourceManager.GetString("LoopNumber", resourceCulture);
            }
        }

        internal static string MainForm_033 {
            get {
                return ResourceManager.GetString("MainForm_033", resourceCulture);
            }
        }

        internal static string Message_ConnectCsv {
            get {
                return ResourceManager.GetString("Message_ConnectCsv", resourceCulture);
            }
        }

        internal static string Message_ConnectionFail {
            get {
                return ResourceManager.GetString("Message_ConnectionFail", resourceCulture);
            }
        }

        internal static string Message_DipSwitchInformationMonitor {
            get {
                return ResourceManager.GetString("Message_DipSwitchInformationMonitor", resourceCulture);
            }
        }

        internal static string Message_MakingReportTsv {
            get {
                return ResourceManager.GetString("Message_MakingReportTsv", resourceCulture);
            }
        }

        internal static string Message_Nothing {
            get {
                return ResourceManager.GetString("Message_Nothing", resourceCulture);
            }
        }

        internal static string Message_WaitMonitoring {
            get {
                return ResourceManager.GetString("Message_WaitMonitoring", resourceCulture);
            }
        }

        internal static string Message_WaveTuldeMark {
            get {
                return ResourceManager.GetString("Message_WaveTuldeMark", resourceCulture);
            }
        }

        internal static string ModelSeries50Hz {
            get {
                return ResourceManager.GetString("ModelSeries50Hz", resourceCulture);
            }
        }

        internal static string ModelSeries50HzFlexible {
            get {
                return ResourceManager.GetString("ModelSeries50HzFlexible", resourceCulture);
            }
        }

        internal static string MonitorClassicFormForm_UnitName_AfterSpacing {
            get {
                return ResourceManager.GetString("MonitorClassicFormForm_UnitName_AfterSpacing", resourceCulture);
            }
        }

        internal static string MonitorClassicForm_005 {
            get {
                return ResourceManager.GetString("MonitorClassicForm_005", resourceCulture);
            }
        }

        internal static string MonitorClassicForm_008 {
            get {
                return ResourceManager.GetString("MonitorClassicForm_008", resourceCulture);
            }
        }

        internal static string MonitorClassicForm_201 {
            get {
                return ResourceManager.GetString("MonitorClassicForm_201", resourceCulture);
            }
        }

        internal static string MonitorClassicForm_202 {
            get {
                return ResourceManager.GetString("MonitorClassicForm_202", resourceCulture);
            }
        }

        internal static string MonitorClassicForm_203 {
            get {
                return ResourceManager.GetString("MonitorClassicForm_203", resourceCulture);
            }
        }

        internal static string MonitorClassicForm_204 {
            get {
                return ResourceManager.GetString("MonitorClassicForm_204", resourceCulture);
            }
        }

        internal static string MonitorClassicForm_205 {
            get {
                return ResourceManager.GetString("MonitorClassicForm_205", resourceCulture);
            }
        }

        internal static string MonitorDipSwitchForm_BoardName_AU {
            get {
                return ResourceManager.GetString("MonitorDipSwitchForm_BoardName_AU", resourceCulture);
            }
        }

        internal static string MonitorDipSwitchForm_BoardName_BCBS {
            get {
                return ResourceManager.GetString("MonitorDipSwitchForm_BoardName_BCBS", resourceCulture);
            }
        }

        internal static string MonitorDipSwitchForm_BoardName_BU {
            get {
                return ResourceManager.GetString("MonitorDipSwitchForm_BoardName_BU", resourceCulture);
            }
        }

        internal static string MonitorDipSwitchForm_BoardName_HBC {
            get {
                return ResourceManager.GetString("MonitorDipSwitchForm_BoardName_HBC", resourceCulture);
            }
        }

        internal static string MonitorDipSwitchForm_BoardName_IndoorUnit {
            get {
                return ResourceManager.GetString("MonitorDipSwitchForm_BoardName_IndoorUnit", resourceCulture);
            }
        }

        internal static string MonitorDipSwitchForm_BoardName_MAIN02 {
            get {
                return ResourceManager.GetString("MonitorDipSwitchForm_BoardName_MAIN02", resourceCulture);
            }
        }

        internal static string MonitorDipSwitchForm_BoardName_MAIN04S {
            get {
                return ResourceManager.GetString("MonitorDipSwitchForm_BoardName_MAIN04S", resourceCulture);
            }
        }

        internal static string MonitorDipSwitchForm_BoardName_MAIN05 {
            get {
                return ResourceManager.GetString("MonitorDipSwitchForm_BoardName_MAIN05", resourceCulture);
            }
        }

        internal static string MonitorDipSwitchForm_BoardName_MAIN06 {
            get {
                return ResourceManager.GetString("MonitorDipSwitchForm_BoardName_MAIN06", resourceCulture);
            }
        }

        internal static string MonitorDipSwitchForm_BoardName_MAIN07 {
            get {
                return ResourceManager.GetString("MonitorDipSwitchForm_BoardName_MAIN07", resourceCulture);
            }
        }

        internal static string MonitorDipSwitchForm_BoardName_MAIN08 {
            get {
                return ResourceManager.GetString("MonitorDipSwitchForm_BoardName_MAIN08", resourceCulture);
            }
        }

        internal static string MonitorDipSwitchForm_BoardName_MAIN09 {
            get {
                return ResourceManager.GetString("MonitorDipSwitchForm_BoardName_MAIN09", resourceCulture);
            }
        }

        internal static string MonitorMail_MonitorNameHeader {
            get {
                return ResourceManager.GetString("MonitorMail_MonitorNameHeader", resourceCulture);
            }
        }

        internal static string MonitorMail_MonitorStarted {
            get {
                return ResourceManager.GetString("MonitorMail_MonitorStarted", resourceCulture);
            }
        }

        internal static string MonitorMail_UnsupportedMonitail {
            get {
                return ResourceManager.GetString("MonitorMail_UnsupportedMonitail", resourceCulture);
            }
        }

        internal static string MonitorMain_011 {
            get {
                return ResourceManager.GetString("MonitorMain_011", resourceCulture);
            }
        }

        internal static string MonitorMain_012 {
            get {
                return ResourceManager.GetString("MonitorMain_012", resourceCulture);
            }
        }

        internal static string MonitorMain_013 {
            get {
                return ResourceManager.GetString("MonitorMain_013", resourceCulture);
            }
        }

        internal static string MonitorMain_014 {
            get {
                return ResourceManager.GetString("MonitorMain_014", resourceCulture);
            }
        }

        internal static string MonitorMain_015 {
            get {
                return ResourceManager.GetString("MonitorMain_015", resourceCulture);
            }
        }

        internal static string MonitorMain_OfflineCheck {
            get {
                return ResourceManager.GetString("MonitorMain_OfflineCheck", resourceCulture);
            }
        }

        internal static string MonitorSaveRevision {
            get {
                return ResourceManager.GetString("MonitorSaveRevision", resourceCulture);
            }
        }

        internal static string MonitorSettingForDeveloperForm_Res_011 {
            get {
                return ResourceManager.GetString("MonitorSettingForDeveloperForm_Res_011", resourceCulture);
            }
        }

        internal static string MonitorSettingForDeveloperForm_Res_015 {
            get {
                return ResourceManager.GetString("MonitorSettingForDeveloperForm_Res_015", resourceCulture);
            }
        }

        internal static string MonitorSettingForDeveloperForm_Res_027 {
            get {
                return ResourceManager.GetString("MonitorSettingForDeveloperForm_Res_027", resourceCulture);
            }
        }

        internal static string MonitorSettingForDeveloperForm_Res_028 {
            get {
                return ResourceManager.GetString("MonitorSettingForDeveloperForm_Res_028", resourceCulture);
            }
        }

        internal static string MonitorSettingForDeveloperForm_Res_029 {
            get {
                return ResourceManager.GetString("MonitorSettingForDeveloperForm_Res_029", resourceCulture);
            }
        }

        internal static string MonitorSettingForDeveloperForm_Res_032 {
            get {
                return ResourceManager.GetString("MonitorSettingForDeveloperForm_Res_032", resourceCulture);
            }
        }

        internal static string MonitorSettingForDeveloperForm_Res_035 {
            get {
                return ResourceManager.GetString("MonitorSettingForDeveloperForm_Res_035", resourceCulture);
            }
        }

        internal static string MonitorThresholdSettingCtrl_VFD {
            get {
                return ResourceManager.GetString("MonitorThresholdSettingCtrl_VFD", resourceCulture);
            }
        }

        internal static string MonitorTrendForm_000 {
            get {
                return ResourceManager.GetString("MonitorTrendForm_000", resourceCulture);
            }
        }

        internal static string MonitorTrendForm_Font_Check_Mark {
            get {
                return ResourceManager.GetString("MonitorTrendForm_Font_Check_Mark", resourceCulture);
            }
        }

        internal static string Monitor_AddressSetting {
            get {
                return ResourceManager.GetString("Monitor_AddressSetting", resourceCulture);
            }
        }

        internal static string MtNetDirectoryDefault {
            get {
                return ResourceManager.GetString("MtNetDirectoryDefault", resourceCulture);
            }
        }

        internal static string Notcollected {
            get {
                return ResourceManager.GetString("Notcollected", resourceCulture);
            }
        }

        internal static string Notcollectedmark {
            get {
                return ResourceManager.GetString("Notcollectedmark", resourceCulture);
            }
        }

        internal static string Note_ModeComplex {
            get {
                return ResourceManager.GetString("Note_ModeComplex", resourceCulture);
            }
        }

        internal static string Note_ModeComplexAhFlVd {
            get {
                return ResourceManager.GetString("Note_ModeComplexAhFlVd", resourceCulture);
            }
        }

        internal static string OK {
            get {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }

        internal static string OcForcedOperationForm_FormatAddress {
            get {
                return ResourceManager.GetString("OcForcedOperationForm_FormatAddress", resourceCulture);
            }
        }

        internal static string OcForcedOperationForm_comboBoxCompressorNo_Item {
            get {
                return ResourceManager.GetString("OcForcedOperationForm_comboBoxCompressorNo_Item", resourceCulture);
            }
        }

        internal static string OcForcedOperationForm_comboBoxStatusReset_Item {
            get {
                return ResourceManager.GetString("OcForcedOperationForm_comboBoxStatusReset_Item", resourceCulture);
            }
        }

        internal static string OldEnvMcMonitorForm_Message_NOT_FOUND {
            get {
                return ResourceManager.GetString("OldEnvMcMonitorForm_Message_NOT_FOUND", resourceCulture);
            }
        }

        internal static string OldEnvMcMonitorForm_NumberFormat {
            get {
                return ResourceManager.GetString("OldEnvMcMonitorForm_NumberFormat", resourceCulture);
            }
        }

        internal static string OldMeasMcTimeZoneSettingForm_BtnLabelReturn {
            get {
                return ResourceManager.GetString("OldMeasMcTimeZoneSettingForm_BtnLabelReturn", resourceCulture);
            }
        }

        internal static string OldMeasMcTimeZoneSettingForm_BtnLabelSend {
            get {
                return ResourceManager.GetString("OldMeasMcTimeZoneSettingForm_BtnLabelSend", resourceCulture);
            }
        }

        internal static string OldMeasMcTimeZoneSettingForm_InputValueIsOutOfRange {
            get {
                return ResourceManager.GetString("OldMeasMcTimeZoneSettingForm_InputValueIsOutOfRange", resourceCulture);
            }
        }

        internal static string OldMeasMcTimeZoneSettingForm_MessageResponseError {
            get {
                return ResourceManager.GetString("OldMeasMcTimeZoneSettingForm_MessageResponseError", resourceCulture);
            }
        }

        internal static string OldMeasMcTimeZoneSettingForm_MessageTitleResponseError {
            get {
                return ResourceManager.GetString("OldMeasMcTimeZoneSettingForm_MessageTitleResponseError", resourceCulture);
            }
        }

        internal static string OldMeasMcTimeZoneSettingForm_MessageTitleSendConfirm {
            get {
                return ResourceManager.GetString("OldMeasMcTimeZoneSettingForm_MessageTitleSendConfirm", resourceCulture);
            }
        }

        internal static string OldMeasMcTimeZoneSettingForm_MessageTitleSendFailed {
            get {
                return ResourceManager.GetString("OldMeasMcTimeZoneSettingForm_MessageTitleSendFailed", resourceCulture);
            }
        }

        internal static string OldMeasMcTimeZoneSettingForm_MessageTitleSendSuccess {
            get {
                return ResourceManager.GetString("OldMeasMcTimeZoneSettingForm_MessageTitleSendSuccess", resourceCulture);
            }
        }

        internal static string OldMeasMcTimeZoneSettingForm_RowHeaderFri {
            get {
                return ResourceManager.GetString("OldMeasMcTimeZoneSettingForm_RowHeaderFri", resourceCulture);
            }
        }

        internal static string OldMeasMcTimeZoneSettingForm_RowHeaderMon {
            get {
                return ResourceManager.GetString("OldMeasMcTimeZoneSettingForm_RowHeaderMon", resourceCulture);
            }
        }

        internal static string OldMeasMcTimeZoneSettingForm_RowHeaderSat {
            get {
                return ResourceManager.GetString("OldMeasMcTimeZoneSettingForm_RowHeaderSat", resourceCulture);
            }
        }

        internal static string OldMeasMcTimeZoneSettingForm_RowHeaderSun {
            get {
                return ResourceManager.GetString("OldMeasMcTimeZoneSettingForm_RowHeaderSun", resourceCulture);
            }
        }

        internal static string OldMeasMcTimeZoneSettingForm_RowHeaderThu {
            get {
                return ResourceManager.GetString("OldMeasMcTimeZoneSettingForm_RowHeaderThu", resourceCulture);
            }
        }

        internal static string OldMeasMcTimeZoneSettingForm_RowHeaderTue {
            get {
                return ResourceManager.GetString("OldMeasMcTimeZoneSettingForm_RowHeaderTue", resourceCulture);
            }
        }

        internal static string OldMeasMcTimeZoneSettingForm_RowHeaderWed {
            get {
                return ResourceManager.GetString("OldMeasMcTimeZoneSettingForm_RowHeaderWed", resourceCulture);
            }
        }

        internal static string OldMeasMcTimeZoneSettingForm_SendConfirm {
            get {
                return ResourceManager.GetString("OldMeasMcTimeZoneSettingForm_SendConfirm", resourceCulture);
            }
        }

        internal static string OldMeasMcTimeZoneSettingForm_SendFailed {
            get {
                return ResourceManager.GetString("OldMeasMcTimeZoneSettingForm_SendFailed", resourceCulture);
            }
        }

        internal static string OldMeasMcTimeZoneSettingForm_SendSuccess {
            get {
                return ResourceManager.GetString("OldMeasMcTimeZoneSettingForm_SendSuccess", resourceCulture);
            }
        }

        internal static string OldVdForm_Message_MonitorSlotContactAssignmentFailed11 {
            get {
                return ResourceManager.GetString("OldVdForm_Message_MonitorSlotContactAssignmentFailed11", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_DateTimeFormat {
            get {
                return ResourceManager.GetString("OperationHistoryForm_DateTimeFormat", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_FixStringFormat {
            get {
                return ResourceManager.GetString("OperationHistoryForm_FixStringFormat", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts110A_01 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts110A_01", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts110A_02 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts110A_02", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts110A_03 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts110A_03", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts110A_04 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts110A_04", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts110A_05 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts110A_05", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts110A_06 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts110A_06", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts110A_07 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts110A_07", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts110A_08 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts110A_08", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts110A_09 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts110A_09", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts110A_10 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts110A_10", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts110A_11 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts110A_11", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts110A_12 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts110A_12", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts110A_13 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts110A_13", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts110A_14 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts110A_14", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts110F_01 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts110F_01", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts110F_02 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts110F_02", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts1119_01 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts1119_01", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts1119_02 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts1119_02", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts1119_03 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts1119_03", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts1119_04 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts1119_04", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts1119_05 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts1119_05", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts1119_06 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts1119_06", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts1119_07 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts1119_07", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts1119_08 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts1119_08", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts1119_09 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts1119_09", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts1119_10 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts1119_10", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts1119_11 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts1119_11", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts1119_12 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts1119_12", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts1119_13 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts1119_13", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts1119_14 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts1119_14", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts1119_15 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts1119_15", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts1119_16 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts1119_16", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts1119_17 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts1119_17", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts1119_18 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts1119_18", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts1119_19 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts1119_19", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts1119_20 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts1119_20", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts1119_21 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts1119_21", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts111A {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts111A", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts111B_01 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts111B_01", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts111B_02 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts111B_02", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts111B_03 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts111B_03", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts111B_04 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts111B_04", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts1123 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts1123", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts1166 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts1166", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts117F_01 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts117F_01", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts117F_02 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts117F_02", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts117F_03 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts117F_03", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts117F_04 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts117F_04", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts117F_05 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts117F_05", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts117F_06 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts117F_06", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts117F_07 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts117F_07", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts117F_08 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts117F_08", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts117F_09 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts117F_09", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts117F_10 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts117F_10", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts117F_11 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts117F_11", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts117F_12 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts117F_12", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts117F_13 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts117F_13", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts117F_14 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts117F_14", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts117F_15 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts117F_15", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts117F_16 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts117F_16", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts117F_17 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts117F_17", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts117F_18 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts117F_18", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts117F_19 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts117F_19", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts117F_20 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts117F_20", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts117F_21 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts117F_21", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts117F_Unit1 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts117F_Unit1", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts117F_Unit2 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts117F_Unit2", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_Parts117F_Unit3 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_Parts117F_Unit3", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_ReleaseStringFormat {
            get {
                return ResourceManager.GetString("OperationHistoryForm_ReleaseStringFormat", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_State110A {
            get {
                return ResourceManager.GetString("OperationHistoryForm_State110A", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_State110F {
            get {
                return ResourceManager.GetString("OperationHistoryForm_State110F", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_State111A {
            get {
                return ResourceManager.GetString("OperationHistoryForm_State111A", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_State111B {
            get {
                return ResourceManager.GetString("OperationHistoryForm_State111B", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_State1123_01 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_State1123_01", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_State1123_02 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_State1123_02", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_State1123_03 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_State1123_03", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_State1123_04 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_State1123_04", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_State1123_05 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_State1123_05", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_State1123_06 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_State1123_06", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_State1166 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_State1166", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_State117F_01 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_State117F_01", resourceCulture);
            }
        }

        internal static string OperationHistoryForm_State117F_02 {
            get {
                return ResourceManager.GetString("OperationHistoryForm_State117F_02", resourceCulture);
            }
        }

        internal static string OperationMonitor_ColName_Attribute {
            get {
                return ResourceManager.GetString("OperationMonitor_ColName_Attribute", resourceCulture);
            }
        }

        internal static string OperationMonitor_ColName_BalancingValve {
            get {
                return ResourceManager.GetString("OperationMonitor_ColName_BalancingValve", resourceCulture);
            }
        }

        internal static string OperationMonitor_ColName_BranchNo {
            get {
                return ResourceManager.GetString("OperationMonitor_ColName_BranchNo", resourceCulture);
            }
        }

        internal static string OperationMonitor_ColName_CapacityAtTheTimeOfStandardCooling {
            get {
                return ResourceManager.GetString("OperationMonitor_ColName_CapacityAtTheTimeOfStandardCooling", resourceCulture);
            }
        }

        internal static string OperationMonitor_ColName_DoNotUseValue {
            get {
                return ResourceManager.GetString("OperationMonitor_ColName_DoNotUseValue", resourceCulture);
            }
        }

        internal static string OperationMonitor_ColName_GroupNo {
            get {
                return ResourceManager.GetString("OperationMonitor_ColName_GroupNo", resourceCulture);
            }
        }

        internal static string OperationMonitor_ColName_Kw {
            get {
                return ResourceManager.GetString("OperationMonitor_ColName_Kw", resourceCulture);
            }
        }

        internal static string OperationMonitor_PowerSaving_Restriction {
            get {
                return ResourceManager.GetString("OperationMonitor_PowerSaving_Restriction", resourceCulture);
            }
        }

        internal static string OperationMonitor_UnitGroup_Name_HE {
            get {
                return ResourceManager.GetString("OperationMonitor_UnitGroup_Name_HE", resourceCulture);
            }
        }

        internal static string OperationMonitor_UnitGroup_Name_IU {
            get {
                return ResourceManager.GetString("OperationMonitor_UnitGroup_Name_IU", resourceCulture);
            }
        }

        internal static string OperationMonitor_UnitGroup_Name_MU {
            get {
                return ResourceManager.GetString("OperationMonitor_UnitGroup_Name_MU", resourceCulture);
            }
        }

        internal static string OperationMonitor_UnitGroup_Name_TotalHEX {
            get {
                return ResourceManager.GetString("OperationMonitor_UnitGroup_Name_TotalHEX", resourceCulture);
            }
        }

        internal static string OperationMonitor_UnitGroup_Name_TotalIndoor {
            get {
                return ResourceManager.GetString("OperationMonitor_UnitGroup_Name_TotalIndoor", resourceCulture);
            }
        }

        internal static string OperationMonitor_pCodePonitHB {
            get {
                return ResourceManager.GetString("OperationMonitor_pCodePonitHB", resourceCulture);
            }
        }

        internal static string OptionalConfigurationForm_001 {
            get {
                return ResourceManager.GetString("OptionalConfigurationForm_001", resourceCulture);
            }
        }

        internal static string OptionalConfigurationForm_002 {
            get {
                return ResourceManager.GetString("OptionalConfigurationForm_002", resourceCulture);
            }
        }

        internal static string OutTime {
            get {
                return ResourceManager.GetString("OutTime", resourceCulture);
            }
        }

        internal static string Output {
            get {
                return ResourceManager.GetString("Output", resourceCulture);
            }
        }

        internal static string POWER_COMMA {
            get {
                return ResourceManager.GetString("POWER_COMMA", resourceCulture);
            }
        }

        internal static string PcDateTime {
            get {
                return ResourceManager.GetString("PcDateTime", resourceCulture);
            }
        }

        internal static string PresetItem_ItemName1 {
            get {
                return ResourceManager.GetString("PresetItem_ItemName1", resourceCulture);
            }
        }

        internal static string PresetItem_ItemName2 {
            get {
                return ResourceManager.GetString("PresetItem_ItemName2", resourceCulture);
            }
        }

        internal static string Print_Clipboard_NG {
            get {
                return ResourceManager.GetString("Print_Clipboard_NG", resourceCulture);
            }
        }

        internal static string Print_Clipboard_OK {
            get {
                return ResourceManager.GetString("Print_Clipboard_OK", resourceCulture);
            }
        }

        internal static string Print_Confirm {
            get {
                return ResourceManager.GetString("Print_Confirm", resourceCulture);
            }
        }

        internal static string ProgressForm_002 {
            get {
                return ResourceManager.GetString("ProgressForm_002", resourceCulture);
            }
        }

        internal static string QWindowFormPointQuestion_0001 {
            get {
                return ResourceManager.GetString("QWindowFormPointQuestion_0001", resourceCulture);
            }
        }

        internal static string QWindowFormPointQuestion_0002 {
            get {
                return ResourceManager.GetString("QWindowFormPointQuestion_0002", resourceCulture);
            }
        }

        internal static string QWindowFormPointQuestion_0003 {
            get {
                return ResourceManager.GetString("QWindowFormPointQuestion_0003", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap RC {
            get {
                object obj = ResourceManager.GetObject("RC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap RC_light {
            get {
                object obj = ResourceManager.GetObject("RC_light", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string RegularSendTime {
            get {
                return ResourceManager.GetString("RegularSendTime", resourceCulture);
            }
        }

        internal static string ReportDataOutputForm_002 {
            get {
                return ResourceManager.GetString("ReportDataOutputForm_002", resourceCulture);
            }
        }

        internal static string ReportDataOutputForm_005 {
            get {
                return ResourceManager.GetString("ReportDataOutputForm_005", resourceCulture);
            }
        }

        internal static string Report_Cannot_Output {
            get {
                return ResourceManager.GetString("Report_Cannot_Output", resourceCulture);
            }
        }

        internal static string Report_Continue {
            get {
                return ResourceManager.GetString("Report_Continue", resourceCulture);
            }
        }

        internal static string Reportoutput_000 {
            get {
                return ResourceManager.GetString("Reportoutput_000", resourceCulture);
            }
        }

        internal static string Reportoutput_001 {
            get {
                return ResourceManager.GetString("Reportoutput_001", resourceCulture);
            }
        }

        internal static string RoomDataMonitorForm_1_0 {
            get {
                return ResourceManager.GetString("RoomDataMonitorForm_1_0", resourceCulture);
            }
        }

        internal static string RoomDataMonitorForm_1_1 {
            get {
                return ResourceManager.GetString("RoomDataMonitorForm_1_1", resourceCulture);
            }
        }

        internal static string RoomMenuUnitSet {
            get {
                return ResourceManager.GetString("RoomMenuUnitSet", resourceCulture);
            }
        }

        internal static string SVControl_ValveCancelLabel {
            get {
                return ResourceManager.GetString("SVControl_ValveCancelLabel", resourceCulture);
            }
        }

        internal static string SVControl_ValveFixedLabel {
            get {
                return ResourceManager.GetString("SVControl_ValveFixedLabel", resourceCulture);
            }
        }

        internal static string SVControl_ValveStateCloseLabel {
            get {
                return ResourceManager.GetString("SVControl_ValveStateCloseLabel", resourceCulture);
            }
        }

        internal static string SVControl_ValveStateMidLabel {
            get {
                return ResourceManager.GetString("SVControl_ValveStateMidLabel", resourceCulture);
            }
        }

        internal static string SVControl_ValveStateOpenLabel {
            get {
                return ResourceManager.GetString("SVControl_ValveStateOpenLabel", resourceCulture);
            }
        }

        internal static string SelectDisplaySettingForm_001 {
            get {
                return ResourceManager.GetString("SelectDisplaySettingForm_001", resourceCulture);
            }
        }

        internal static string SelectDisplaySettingForm_002 {
            get {
                return ResourceManager.GetString("SelectDisplaySettingForm_002", resourceCulture);
            }
        }

        internal static string SelectDisplaySettingForm_003 {
            get {
                return ResourceManager.GetString("SelectDisplaySettingForm_003", resourceCulture);
            }
        }

        internal static string SelectDisplaySettingForm_004 {
            get {
                return ResourceManager.GetString("SelectDisplaySettingForm_004", resourceCulture);
            }
        }

        internal static string SelectDisplaySettingForm_005 {
            get {
                return ResourceManager.GetString("SelectDisplaySettingForm_005", resourceCulture);
            }
        }

        internal static string SelectDisplaySettingForm_006 {
            get {
                return ResourceManager.GetString("SelectDisplaySettingForm_006", resourceCulture);
            }
        }

        internal static string SelectDisplaySettingForm_007 {
            get {
                return ResourceManager.GetString("SelectDisplaySettingForm_007", resourceCulture);
            }
        }

        internal static string SelectDisplaySettingForm_008 {
            get {
                return ResourceManager.GetString("SelectDisplaySettingForm_008", resourceCulture);
            }
        }

        internal static string SelectDisplaySettingForm_009 {
            get {
                return ResourceManager.GetString("SelectDisplaySettingForm_009", resourceCulture);
            }
        }

        internal static string SelectDisplaySettingForm_010 {
            get {
                return ResourceManager.GetString("SelectDisplaySettingForm_010", resourceCulture);
            }
        }

        internal static string SelectMonitorModeForm_001 {
            get {
                return ResourceManager.GetString("SelectMonitorModeForm_001", resourceCulture);
            }
        }

        internal static string SelectMonitorModeForm_002 {
            get {
                return ResourceManager.GetString("SelectMonitorModeForm_002", resourceCulture);
            }
        }

        internal static string SelectMonitorModeForm_003 {
            get {
                return ResourceManager.GetString("SelectMonitorModeForm_003", resourceCulture);
            }
        }

        internal static string SelectMonitorModeForm_004 {
            get {
                return ResourceManager.GetString("SelectMonitorModeForm_004", resourceCulture);
            }
        }

        internal static string SelectMonitorModeForm_005 {
            get {
                return ResourceManager.GetString("SelectMonitorModeForm_005", resourceCulture);
            }
        }

        internal static string SelectMonitorModeForm_006 {
            get {
                return ResourceManager.GetString("SelectMonitorModeForm_006", resourceCulture);
            }
        }

        internal static string SelectMonitorModeForm_007 {
            get {
                return ResourceManager.GetString("SelectMonitorModeForm_007", resourceCulture);
            }
        }

        internal static string SelectMonitorModeForm_008 {
            get {
                return ResourceManager.GetString("SelectMonitorModeForm_008", resourceCulture);
            }
        }

        internal static string SelectMonitorModeForm_009 {
            get {
                return ResourceManager.GetString("SelectMonitorModeForm_009", resourceCulture);
            }
        }

        internal static string SelectMonitorModeForm_010 {
            get {
                return ResourceManager.GetString("SelectMonitorModeForm_010", resourceCulture);
            }
        }

        internal static string SelectMonitorModeForm_011 {
            get {
                return ResourceManager.GetString("SelectMonitorModeForm_011", resourceCulture);
            }
        }

        internal static string SelectMonitorModeForm_012 {
            get {
                return ResourceManager.GetString("SelectMonitorModeForm_012", resourceCulture);
            }
        }

        internal static string SelectMonitorModeForm_013 {
            get {
                return ResourceManager.GetString("SelectMonitorModeForm_013", resourceCulture);
            }
        }

        internal static string SelectMonitorModeForm_014 {
            get {
                return ResourceManager.GetString("SelectMonitorModeForm_014", resourceCulture);
            }
        }

        internal static string SelectMonitorModeForm_015 {
            get {
                return ResourceManager.GetString("SelectMonitorModeForm_015", resourceCulture);
            }
        }

        internal static string SelectMonitorModeForm_016 {
            get {
                return ResourceManager.GetString("SelectMonitorModeForm_016", resourceCulture);
            }
        }

        internal static string SelectMonitorModeForm_017 {
            get {
                return ResourceManager.GetString("SelectMonitorModeForm_017", resourceCulture);
            }
        }

        internal static string SelectMonitorModeForm_018 {
            get {
                return ResourceManager.GetString("SelectMonitorModeForm_018", resourceCulture);
            }
        }

        internal static string SelectMonitorModeForm_019 {
            get {
                return ResourceManager.GetString("SelectMonitorModeForm_019", resourceCulture);
            }
        }

        internal static string SelectMonitorModeForm_020 {
            get {
                return ResourceManager.GetString("SelectMonitorModeForm_020", resourceCulture);
            }
        }

        internal static string SelectMonitorModeForm_021 {
            get {
                return ResourceManager.GetString("SelectMonitorModeForm_021", resourceCulture);
            }
        }

        internal static string SelectMonitorModeForm_G50Dialup_Disconnect {
            get {
                return ResourceManager.GetString("SelectMonitorModeForm_G50Dialup_Disconnect", resourceCulture);
            }
        }

        internal static string SelectToolForm_AutoSelectPort {
            get {
                return ResourceManager.GetString("SelectToolForm_AutoSelectPort", resourceCulture);
            }
        }

        internal static string SelectToolForm_port {
            get {
                return ResourceManager.GetString("SelectToolForm_port", resourceCulture);
            }
        }

        internal static string SelectToolForm_regex {
            get {
                return ResourceManager.GetString("SelectToolForm_regex", resourceCulture);
            }
        }

        internal static string Selected_Version {
            get {
                return ResourceManager.GetString("Selected_Version", resourceCulture);
            }
        }

        internal static string SendManualCommand_001 {
            get {
                return ResourceManager.GetString("SendManualCommand_001", resourceCulture);
            }
        }

        internal static string SendManualCommand_002 {
            get {
                return ResourceManager.GetString("SendManualCommand_002", resourceCulture);
            }
        }

        internal static string SendManualCommand_003 {
            get {
                return ResourceManager.GetString("SendManualCommand_003", resourceCulture);
            }
        }

        internal static string Separate {
            get {
                return ResourceManager.GetString("Separate", resourceCulture);
            }
        }

        internal static string Serialnonumber_newSpec {
            get {
                return ResourceManager.GetString("Serialnonumber_newSpec", resourceCulture);
            }
        }

        internal static string Serialnonumbered {
            get {
                return ResourceManager.GetString("Serialnonumbered", resourceCulture);
            }
        }

        internal static string SettingFunctionICForm_MsgExoportFailed {
            get {
                return ResourceManager.GetString("SettingFunctionICForm_MsgExoportFailed", resourceCulture);
            }
        }

        internal static string SettingFunctionICForm_MsgExportCompleted {
            get {
                return ResourceManager.GetString("SettingFunctionICForm_MsgExportCompleted", resourceCulture);
            }
        }

        internal static string SettingFunctionICForm_MsgImoportFailed {
            get {
                return ResourceManager.GetString("SettingFunctionICForm_MsgImoportFailed", resourceCulture);
            }
        }

        internal static string SettingFunctionICForm_MsgImportCompleted {
            get {
                return ResourceManager.GetString("SettingFunctionICForm_MsgImportCompleted", resourceCulture);
            }
        }

        internal static string SettingFunctionICForm_MsgNotSupported {
            get {
                return ResourceManager.GetString("SettingFunctionICForm_MsgNotSupported", resourceCulture);
            }
        }

        internal static string SettingFunctionICForm_MsgSettingCompleted {
            get {
                return ResourceManager.GetString("SettingFunctionICForm_MsgSettingCompleted", resourceCulture);
            }
        }

        internal static string SettingFunctionICForm_MsgSettingFailed {
            get {
                return ResourceManager.GetString("SettingFunctionICForm_MsgSettingFailed", resourceCulture);
            }
        }

        internal static string SettingFunctionICForm_MsgWaitForSetting {
            get {
                return ResourceManager.GetString("SettingFunctionICForm_MsgWaitForSetting", resourceCulture);
            }
        }

        internal static string SettingFunction_BackupFileExtFilter {
            get {
                return ResourceManager.GetString("SettingFunction_BackupFileExtFilter", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_Message_ICTarget {
            get {
                return ResourceManager.GetString("ShutOffValveTool_Message_ICTarget", resourceCulture);
            }
        }

        internal static string TestRunSupport_Message_AlreadyStopped {
            get {
                return ResourceManager.GetString("TestRunSupport_Message_AlreadyStopped", resourceCulture);
            }
        }

        internal static string TestRunSupport_Message_StartPreprocess {
            get {
                return ResourceManager.GetString("TestRunSupport_Message_StartPreprocess", resourceCulture);
            }
        }

        internal static string TestRunSupport_Message_Stop {
            get {
                return ResourceManager.GetString("TestRunSupport_Message_Stop", resourceCulture);
            }
        }

        internal static string TestRunSupport_Monitoring_End {
            get {
                return ResourceManager.GetString("TestRunSupport_Monitoring_End", resourceCulture);
            }
        }

        internal static string TestRunSupport_Monitoring_MoitorCompleted {
            get {
                return ResourceManager.GetString("TestRunSupport_Monitoring_MoitorCompleted", resourceCulture);
            }
        }

        internal static string TestRunSupport_Result_File_Name6 {
            get {
                return ResourceManager.GetString("TestRunSupport_Result_File_Name6", resourceCulture);
            }
        }

        internal static string TestRunSupport_Result_File_Name7 {
            get {
                return ResourceManager.GetString("TestRunSupport_Result_File_Name7", resourceCulture);
            }
        }

        internal static string Text_MonitorDipSwitch_ItemNameFormat {
            get {
                return ResourceManager.GetString("Text_MonitorDipSwitch_ItemNameFormat", resourceCulture);
            }
        }

        internal static string Text_MonitorDipSwitch_OFF {
            get {
                return ResourceManager.GetString("Text_MonitorDipSwitch_OFF", resourceCulture);
            }
        }

        internal static string Text_MonitorDipSwitch_ON {
            get {
                return ResourceManager.GetString("Text_MonitorDipSwitch_ON", resourceCulture);
            }
        }

        internal static string TimeStamp {
            get {
                return ResourceManager.GetString("TimeStamp", resourceCulture);
            }
        }

        internal static string Under_collection_error {
            get {
                return ResourceManager.GetString("Under_collection_error", resourceCulture);
            }
        }

        internal static string Under_collection_error_2 {
            get {
                return ResourceManager.GetString("Under_collection_error_2", resourceCulture);
            }
        }

        internal static string UnitText {
            get {
                return ResourceManager.GetString("UnitText", resourceCulture);
            }
        }

        internal static string VBControl_VBStateCoolingLabel {
            get {
                return ResourceManager.GetString("VBControl_VBStateCoolingLabel", resourceCulture);
            }
        }

        internal static string VBControl_VBStateHeatingLabel {
            get {
                return ResourceManager.GetString("VBControl_VBStateHeatingLabel", resourceCulture);
            }
        }

        internal static string ValueTextColor {
            get {
                return ResourceManager.GetString("ValueTextColor", resourceCulture);
            }
        }

        internal static string VersionInformatonName {
            get {
                return ResourceManager.GetString("VersionInformatonName", resourceCulture);
            }
        }

        internal static string Wrong_Password {
            get {
                return ResourceManager.GetString("Wrong_Password", resourceCulture);
            }
        }

        internal static string docDashByExcel {
            get {
                return ResourceManager.GetString("docDashByExcel", resourceCulture);
            }
        }

        internal static string languagefilename {
            get {
                return ResourceManager.GetString("languagefilename", resourceCulture);
            }
        }

        internal static string outputDirectorySet_0001 {
            get {
                return ResourceManager.GetString("outputDirectorySet_0001", resourceCulture);
            }
        }

        internal static string outputDirectorySet_0002 {
            get {
                return ResourceManager.GetString("outputDirectorySet_0002", resourceCulture);
            }
        }

        internal static string unitType {
            get {
                return ResourceManager.GetString("unitType", resourceCulture);
            }
        }
    }
}
