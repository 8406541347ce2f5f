namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal partial class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Selvaro.Framework.MaintenanceTool.MtNetLibrary.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   このリソース クラスを使用して、すべて同じリソース名で、
        ///   すべての resourceX.Wrapper を調べて、現在のスレッドに割り当てられた
        ///   現在の CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string Abnormal1 {
            get {
                return ResourceManager.GetString("Abnormal1", resourceCulture);
            }
        }

        internal static string Abnormal2 {
            get {
                return ResourceManager.GetString("Abnormal2", resourceCulture);
            }
        }

        internal static string AbnormalOccurred {
            get {
                return ResourceManager.GetString("AbnormalOccurred", resourceCulture);
            }
        }

        internal static string AbnormalReset {
            get {
                return ResourceManager.GetString("AbnormalReset", resourceCulture);
            }
        }

        internal static string Auto {
            get {
                return ResourceManager.GetString("Auto", resourceCulture);
            }
        }

        internal static string BatchAcquisition_OutputCSV_Group_Initialize {
            get {
                return ResourceManager.GetString("BatchAcquisition_OutputCSV_Group_Initialize", resourceCulture);
            }
        }

        internal static string BatchAcquisition_OutputCSV_Group_Operation {
            get {
                return ResourceManager.GetString("BatchAcquisition_OutputCSV_Group_Operation", resourceCulture);
            }
        }

        internal static string BatchAcquisition_OutputCSV_Group_Service {
            get {
                return ResourceManager.GetString("BatchAcquisition_OutputCSV_Group_Service", resourceCulture);
            }
        }

        internal static string BatchAcquisition_OutputCSV_Group_System {
            get {
                return ResourceManager.GetString("BatchAcquisition_OutputCSV_Group_System", resourceCulture);
            }
        }

        internal static string BatchAcquisition_OutputCSV_SaveDate {
            get {
                return ResourceManager.GetString("BatchAcquisition_OutputCSV_SaveDate", resourceCulture);
            }
        }

        internal static string BatchAcquisition_OutputCSV_Title_Code {
            get {
                return ResourceManager.GetString("BatchAcquisition_OutputCSV_Title_Code", resourceCulture);
            }
        }

        internal static string BatchAcquisition_OutputCSV_Title_Item {
            get {
                return ResourceManager.GetString("BatchAcquisition_OutputCSV_Title_Item", resourceCulture);
            }
        }

        internal static string BatchAcquisition_OutputCSV_Title_Value {
            get {
                return ResourceManager.GetString("BatchAcquisition_OutputCSV_Title_Value", resourceCulture);
            }
        }

        internal static string BCAutoDiagnosis_MonData_BC_PT1 {
            get {
                return ResourceManager.GetString("BCAutoDiagnosis_MonData_BC_PT1", resourceCulture);
            }
        }

        internal static string BCAutoDiagnosis_MonData_BU_Te {
            get {
                return ResourceManager.GetString("BCAutoDiagnosis_MonData_BU_Te", resourceCulture);
            }
        }

        internal static string BCAutoDiagnosis_MonData_BU_TH22 {
            get {
                return ResourceManager.GetString("BCAutoDiagnosis_MonData_BU_TH22", resourceCulture);
            }
        }

        internal static string BCAutoDiagnosis_MonData_IC_SC {
            get {
                return ResourceManager.GetString("BCAutoDiagnosis_MonData_IC_SC", resourceCulture);
            }
        }

        internal static string BCAutoDiagnosis_MonData_IC_TH1 {
            get {
                return ResourceManager.GetString("BCAutoDiagnosis_MonData_IC_TH1", resourceCulture);
            }
        }

        internal static string BCAutoDiagnosis_MonData_OC_CtrlMode {
            get {
                return ResourceManager.GetString("BCAutoDiagnosis_MonData_OC_CtrlMode", resourceCulture);
            }
        }

        internal static string BCAutoDiagnosis_MonData_OC_CtrlMode_Defrost {
            get {
                return ResourceManager.GetString("BCAutoDiagnosis_MonData_OC_CtrlMode_Defrost", resourceCulture);
            }
        }

        internal static string BCAutoDiagnosis_MonData_OC_CtrlMode_Error {
            get {
                return ResourceManager.GetString("BCAutoDiagnosis_MonData_OC_CtrlMode_Error", resourceCulture);
            }
        }

        internal static string BCAutoDiagnosis_MonData_OC_CtrlMode_Stop {
            get {
                return ResourceManager.GetString("BCAutoDiagnosis_MonData_OC_CtrlMode_Stop", resourceCulture);
            }
        }

        internal static string BCAutoDiagnosis_MonData_OC_CtrlMode_ThermoOff {
            get {
                return ResourceManager.GetString("BCAutoDiagnosis_MonData_OC_CtrlMode_ThermoOff", resourceCulture);
            }
        }

        internal static string BCAutoDiagnosis_MonData_WH_TH22 {
            get {
                return ResourceManager.GetString("BCAutoDiagnosis_MonData_WH_TH22", resourceCulture);
            }
        }

        internal static string BCAutoDiagnosis_MonData_WH_TH6 {
            get {
                return ResourceManager.GetString("BCAutoDiagnosis_MonData_WH_TH6", resourceCulture);
            }
        }

        internal static string BCAutoDiagnosis_Progress_Message_Diag {
            get {
                return ResourceManager.GetString("BCAutoDiagnosis_Progress_Message_Diag", resourceCulture);
            }
        }

        internal static string BCAutoDiagnosis_Progress_Message_DriveOpeHeatTest {
            get {
                return ResourceManager.GetString("BCAutoDiagnosis_Progress_Message_DriveOpeHeatTest", resourceCulture);
            }
        }

        internal static string BCAutoDiagnosis_Progress_Message_DriveOpeStop {
            get {
                return ResourceManager.GetString("BCAutoDiagnosis_Progress_Message_DriveOpeStop", resourceCulture);
            }
        }

        internal static string BCAutoDiagnosis_Progress_Message_PauseOpeMon {
            get {
                return ResourceManager.GetString("BCAutoDiagnosis_Progress_Message_PauseOpeMon", resourceCulture);
            }
        }

        internal static string BCAutoDiagnosis_Progress_Message_Start {
            get {
                return ResourceManager.GetString("BCAutoDiagnosis_Progress_Message_Start", resourceCulture);
            }
        }

        internal static string BCAutoDiagnosis_Progress_Message_ValveControl {
            get {
                return ResourceManager.GetString("BCAutoDiagnosis_Progress_Message_ValveControl", resourceCulture);
            }
        }

        internal static string BCAutoDiagnosis_Progress_Message_Wait {
            get {
                return ResourceManager.GetString("BCAutoDiagnosis_Progress_Message_Wait", resourceCulture);
            }
        }

        internal static string BCAutoDiagnosis_Progress_Message_WaitStop {
            get {
                return ResourceManager.GetString("BCAutoDiagnosis_Progress_Message_WaitStop", resourceCulture);
            }
        }

        internal static string BCAutoDiagnosis_Result_CommError {
            get {
                return ResourceManager.GetString("BCAutoDiagnosis_Result_CommError", resourceCulture);
            }
        }

        internal static string BCAutoDiagnosis_Result_Impossible {
            get {
                return ResourceManager.GetString("BCAutoDiagnosis_Result_Impossible", resourceCulture);
            }
        }

        internal static string BCAutoDiagnosis_Result_InterruptedNG {
            get {
                return ResourceManager.GetString("BCAutoDiagnosis_Result_InterruptedNG", resourceCulture);
            }
        }

        internal static string BCAutoDiagnosis_Result_InterruptedOK {
            get {
                return ResourceManager.GetString("BCAutoDiagnosis_Result_InterruptedOK", resourceCulture);
            }
        }

        internal static string BCAutoDiagnosis_Result_NG {
            get {
                return ResourceManager.GetString("BCAutoDiagnosis_Result_NG", resourceCulture);
            }
        }

        internal static string BCAutoDiagnosis_Result_OK {
            get {
                return ResourceManager.GetString("BCAutoDiagnosis_Result_OK", resourceCulture);
            }
        }

        internal static string BCAutoDiagnosis_ResultFile_Header {
            get {
                return ResourceManager.GetString("BCAutoDiagnosis_ResultFile_Header", resourceCulture);
            }
        }

        internal static string BoardName_AU {
            get {
                return ResourceManager.GetString("BoardName_AU", resourceCulture);
            }
        }

        internal static string BoardName_BCBS {
            get {
                return ResourceManager.GetString("BoardName_BCBS", resourceCulture);
            }
        }

        internal static string BoardName_BU {
            get {
                return ResourceManager.GetString("BoardName_BU", resourceCulture);
            }
        }

        internal static string BoardName_FU {
            get {
                return ResourceManager.GetString("BoardName_FU", resourceCulture);
            }
        }

        internal static string BoardName_HBC {
            get {
                return ResourceManager.GetString("BoardName_HBC", resourceCulture);
            }
        }

        internal static string BoardName_IndoorUnit {
            get {
                return ResourceManager.GetString("BoardName_IndoorUnit", resourceCulture);
            }
        }

        internal static string BoardName_IndoorUnit8Pole {
            get {
                return ResourceManager.GetString("BoardName_IndoorUnit8Pole", resourceCulture);
            }
        }

        internal static string BoardName_IndoorUnitDOAS {
            get {
                return ResourceManager.GetString("BoardName_IndoorUnitDOAS", resourceCulture);
            }
        }

        internal static string BoardName_IndoorUnitDOAS_STEP3 {
            get {
                return ResourceManager.GetString("BoardName_IndoorUnitDOAS_STEP3", resourceCulture);
            }
        }

        internal static string BoardName_LC {
            get {
                return ResourceManager.GetString("BoardName_LC", resourceCulture);
            }
        }

        internal static string Caption_Address {
            get {
                return ResourceManager.GetString("Caption_Address", resourceCulture);
            }
        }

        internal static string CaptionCh {
            get {
                return ResourceManager.GetString("CaptionCh", resourceCulture);
            }
        }

        internal static string CelsiusUnit {
            get {
                return ResourceManager.GetString("CelsiusUnit", resourceCulture);
            }
        }

        internal static string ChillerCompMonitor_OutputText_Compressor_1_CumOpTime {
            get {
                return ResourceManager.GetString("ChillerCompMonitor_OutputText_Compressor_1_CumOpTime", resourceCulture);
            }
        }

        internal static string ChillerCompMonitor_OutputText_Compressor_1_CumStartup {
            get {
                return ResourceManager.GetString("ChillerCompMonitor_OutputText_Compressor_1_CumStartup", resourceCulture);
            }
        }

        internal static string ChillerCompMonitor_OutputText_Compressor_2_CumOpTime {
            get {
                return ResourceManager.GetString("ChillerCompMonitor_OutputText_Compressor_2_CumOpTime", resourceCulture);
            }
        }

        internal static string ChillerCompMonitor_OutputText_Compressor_2_CumStartup {
            get {
                return ResourceManager.GetString("ChillerCompMonitor_OutputText_Compressor_2_CumStartup", resourceCulture);
            }
        }

        internal static string ChillerCompMonitor_OutputText_Pump_1_CumOpTime {
            get {
                return ResourceManager.GetString("ChillerCompMonitor_OutputText_Pump_1_CumOpTime", resourceCulture);
            }
        }

        internal static string ChillerCompMonitor_OutputText_Pump_1_CumStartup {
            get {
                return ResourceManager.GetString("ChillerCompMonitor_OutputText_Pump_1_CumStartup", resourceCulture);
            }
        }

        internal static string ChillerCompMonitor_OutputText_Valve_1_CumOpTime {
            get {
                return ResourceManager.GetString("ChillerCompMonitor_OutputText_Valve_1_CumOpTime", resourceCulture);
            }
        }

        internal static string CompMonitor_OutputText_Address {
            get {
                return ResourceManager.GetString("CompMonitor_OutputText_Address", resourceCulture);
            }
        }

        internal static string CompMonitor_OutputText_Attribute {
            get {
                return ResourceManager.GetString("CompMonitor_OutputText_Attribute", resourceCulture);
            }
        }

        internal static string CompMonitor_OutputText_No1 {
            get {
                return ResourceManager.GetString("CompMonitor_OutputText_No1", resourceCulture);
            }
        }

        internal static string CompMonitor_OutputText_No2 {
            get {
                return ResourceManager.GetString("CompMonitor_OutputText_No2", resourceCulture);
            }
        }

        internal static string CompMonitor_OutputText_No3 {
            get {
                return ResourceManager.GetString("CompMonitor_OutputText_No3", resourceCulture);
            }
        }

        internal static string CompMonitor_OutputText_TotalCount {
            get {
                return ResourceManager.GetString("CompMonitor_OutputText_TotalCount", resourceCulture);
            }
        }

        internal static string CompMonitor_OutputText_TotalTime {
            get {
                return ResourceManager.GetString("CompMonitor_OutputText_TotalTime", resourceCulture);
            }
        }

        internal static string ConnectionInfoEc_ConnState_Connecting {
            get {
                return ResourceManager.GetString("ConnectionInfoEc_ConnState_Connecting", resourceCulture);
            }
        }

        internal static string ConnectionInfoEc_ConnState_Unconnecting {
            get {
                return ResourceManager.GetString("ConnectionInfoEc_ConnState_Unconnecting", resourceCulture);
            }
        }

        internal static string ConnectionInfoEc_ConnState_WaitForConnection {
            get {
                return ResourceManager.GetString("ConnectionInfoEc_ConnState_WaitForConnection", resourceCulture);
            }
        }

        internal static string Cool {
            get {
                return ResourceManager.GetString("Cool", resourceCulture);
            }
        }

        internal static string DcOutput_Run {
            get {
                return ResourceManager.GetString("DcOutput_Run", resourceCulture);
            }
        }

        internal static string DcOutput_Stop {
            get {
                return ResourceManager.GetString("DcOutput_Stop", resourceCulture);
            }
        }

        internal static string DipSwitchState_OFF {
            get {
                return ResourceManager.GetString("DipSwitchState_OFF", resourceCulture);
            }
        }

        internal static string DipSwitchState_ON {
            get {
                return ResourceManager.GetString("DipSwitchState_ON", resourceCulture);
            }
        }

        internal static string Dry {
            get {
                return ResourceManager.GetString("Dry", resourceCulture);
            }
        }

        internal static string EndOfMonth {
            get {
                return ResourceManager.GetString("EndOfMonth", resourceCulture);
            }
        }

        internal static string EnvMcMeasurementCategorySettingForm_CategoryHumidity {
            get {
                return ResourceManager.GetString("EnvMcMeasurementCategorySettingForm_CategoryHumidity", resourceCulture);
            }
        }

        internal static string EnvMcMeasurementCategorySettingForm_CategoryTemp {
            get {
                return ResourceManager.GetString("EnvMcMeasurementCategorySettingForm_CategoryTemp", resourceCulture);
            }
        }

        internal static string EnvMcOutOfLimitAlarmHistory_Cancellation {
            get {
                return ResourceManager.GetString("EnvMcOutOfLimitAlarmHistory_Cancellation", resourceCulture);
            }
        }

        internal static string EnvMcOutOfLimitAlarmHistory_Detection {
            get {
                return ResourceManager.GetString("EnvMcOutOfLimitAlarmHistory_Detection", resourceCulture);
            }
        }

        internal static string EnvMcOutOfLimitAlarmHistory_LowerAlarm {
            get {
                return ResourceManager.GetString("EnvMcOutOfLimitAlarmHistory_LowerAlarm", resourceCulture);
            }
        }

        internal static string EnvMcOutOfLimitAlarmHistory_NoOutput {
            get {
                return ResourceManager.GetString("EnvMcOutOfLimitAlarmHistory_NoOutput", resourceCulture);
            }
        }

        internal static string EnvMcOutOfLimitAlarmHistory_OnOutput {
            get {
                return ResourceManager.GetString("EnvMcOutOfLimitAlarmHistory_OnOutput", resourceCulture);
            }
        }

        internal static string EnvMcOutOfLimitAlarmHistory_UpperAlarm {
            get {
                return ResourceManager.GetString("EnvMcOutOfLimitAlarmHistory_UpperAlarm", resourceCulture);
            }
        }

        internal static string Equal {
            get {
                return ResourceManager.GetString("Equal", resourceCulture);
            }
        }

        internal static string ErrorReportHistory_Error {
            get {
                return ResourceManager.GetString("ErrorReportHistory_Error", resourceCulture);
            }
        }

        internal static string ErrorReportHistory_OutputCSV_Address {
            get {
                return ResourceManager.GetString("ErrorReportHistory_OutputCSV_Address", resourceCulture);
            }
        }

        internal static string ErrorReportHistory_OutputCSV_Attribute {
            get {
                return ResourceManager.GetString("ErrorReportHistory_OutputCSV_Attribute", resourceCulture);
            }
        }

        internal static string ErrorReportHistory_OutputCSV_Code {
            get {
                return ResourceManager.GetString("ErrorReportHistory_OutputCSV_Code", resourceCulture);
            }
        }

        internal static string ErrorReportHistory_OutputCSV_Datatime {
            get {
                return ResourceManager.GetString("ErrorReportHistory_OutputCSV_Datatime", resourceCulture);
            }
        }

        internal static string ErrorReportHistory_OutputCSV_DateFormat {
            get {
                return ResourceManager.GetString("ErrorReportHistory_OutputCSV_DateFormat", resourceCulture);
            }
        }

        internal static string ErrorReportHistory_OutputCSV_DateTime_HWHP {
            get {
                return ResourceManager.GetString("ErrorReportHistory_OutputCSV_DateTime_HWHP", resourceCulture);
            }
        }

        internal static string ErrorReportHistory_OutputCSV_Description {
            get {
                return ResourceManager.GetString("ErrorReportHistory_OutputCSV_Description", resourceCulture);
            }
        }

        internal static string ErrorReportHistory_OutputCSV_Detail {
            get {
                return ResourceManager.GetString("ErrorReportHistory_OutputCSV_Detail", resourceCulture);
            }
        }

        internal static string ErrorReportHistory_OutputCSV_Flag {
            get {
                return ResourceManager.GetString("ErrorReportHistory_OutputCSV_Flag", resourceCulture);
            }
        }

        internal static string ErrorReportHistory_OutputCSV_Flag_HWHP {
            get {
                return ResourceManager.GetString("ErrorReportHistory_OutputCSV_Flag_HWHP", resourceCulture);
            }
        }

        internal static string ErrorReportHistory_OutputCSV_NO {
            get {
                return ResourceManager.GetString("ErrorReportHistory_OutputCSV_NO", resourceCulture);
            }
        }

        internal static string ErrorReportHistory_OutputCSV_Outbreak {
            get {
                return ResourceManager.GetString("ErrorReportHistory_OutputCSV_Outbreak", resourceCulture);
            }
        }

        internal static string ErrorReportHistory_OutputCSV_PCDate {
            get {
                return ResourceManager.GetString("ErrorReportHistory_OutputCSV_PCDate", resourceCulture);
            }
        }

        internal static string ErrorReportHistory_OutputCSV_Respite {
            get {
                return ResourceManager.GetString("ErrorReportHistory_OutputCSV_Respite", resourceCulture);
            }
        }

        internal static string ErrorReportHistory_OutputCSV_Restoration {
            get {
                return ResourceManager.GetString("ErrorReportHistory_OutputCSV_Restoration", resourceCulture);
            }
        }

        internal static string ErrorReportHistory_OutputCSV_SaveDay {
            get {
                return ResourceManager.GetString("ErrorReportHistory_OutputCSV_SaveDay", resourceCulture);
            }
        }

        internal static string ErrorReportHistory_OutputCSV_SaveTime {
            get {
                return ResourceManager.GetString("ErrorReportHistory_OutputCSV_SaveTime", resourceCulture);
            }
        }

        internal static string ErrorReportHistory_OutputCSV_Status {
            get {
                return ResourceManager.GetString("ErrorReportHistory_OutputCSV_Status", resourceCulture);
            }
        }

        internal static string ErrorReportHistory_OutputCSV_System {
            get {
                return ResourceManager.GetString("ErrorReportHistory_OutputCSV_System", resourceCulture);
            }
        }

        internal static string ErrorReportHistory_OutputCSV_UnitDate {
            get {
                return ResourceManager.GetString("ErrorReportHistory_OutputCSV_UnitDate", resourceCulture);
            }
        }

        internal static string ErrorReportHistory_Respite {
            get {
                return ResourceManager.GetString("ErrorReportHistory_Respite", resourceCulture);
            }
        }

        internal static string FahrenheitUnit {
            get {
                return ResourceManager.GetString("FahrenheitUnit", resourceCulture);
            }
        }

        internal static string Fan {
            get {
                return ResourceManager.GetString("Fan", resourceCulture);
            }
        }

        internal static string FunSpeedHigh {
            get {
                return ResourceManager.GetString("FunSpeedHigh", resourceCulture);
            }
        }

        internal static string FunSpeedLow {
            get {
                return ResourceManager.GetString("FunSpeedLow", resourceCulture);
            }
        }

        internal static string FunSpeedMid_H {
            get {
                return ResourceManager.GetString("FunSpeedMid_H", resourceCulture);
            }
        }

        internal static string FunSpeedMid_L {
            get {
                return ResourceManager.GetString("FunSpeedMid_L", resourceCulture);
            }
        }

        internal static string G50MailToDB_ErrorMail_Language {
            get {
                return ResourceManager.GetString("G50MailToDB_ErrorMail_Language", resourceCulture);
            }
        }

        internal static string G50MailToDB_ErrorMail_Status_Occurrence {
            get {
                return ResourceManager.GetString("G50MailToDB_ErrorMail_Status_Occurrence", resourceCulture);
            }
        }

        internal static string G50MailToDB_ErrorMail_Status_Recovery {
            get {
                return ResourceManager.GetString("G50MailToDB_ErrorMail_Status_Recovery", resourceCulture);
            }
        }

        internal static string GeneralPurpose {
            get {
                return ResourceManager.GetString("GeneralPurpose", resourceCulture);
            }
        }

        internal static string GreaterEqual {
            get {
                return ResourceManager.GetString("GreaterEqual", resourceCulture);
            }
        }

        internal static string GreaterThan {
            get {
                return ResourceManager.GetString("GreaterThan", resourceCulture);
            }
        }

        internal static string Heat {
            get {
                return ResourceManager.GetString("Heat", resourceCulture);
            }
        }

        internal static string HumidityUnit {
            get {
                return ResourceManager.GetString("HumidityUnit", resourceCulture);
            }
        }

        internal static string Import_MonitorInfo_Comment_RelatedData {
            get {
                return ResourceManager.GetString("Import_MonitorInfo_Comment_RelatedData", resourceCulture);
            }
        }

        internal static string IndirectEquipmentStatus_Collecting {
            get {
                return ResourceManager.GetString("IndirectEquipmentStatus_Collecting", resourceCulture);
            }
        }

        internal static string IndirectEquipmentStatus_Connect {
            get {
                return ResourceManager.GetString("IndirectEquipmentStatus_Connect", resourceCulture);
            }
        }

        internal static string IndirectEquipmentStatus_NoConnect {
            get {
                return ResourceManager.GetString("IndirectEquipmentStatus_NoConnect", resourceCulture);
            }
        }

        internal static string IndividualInfo_Address {
            get {
                return ResourceManager.GetString("IndividualInfo_Address", resourceCulture);
            }
        }

        internal static string IndividualInfo_Attribute {
            get {
                return ResourceManager.GetString("IndividualInfo_Attribute", resourceCulture);
            }
        }

        internal static string IndividualInfo_AttributeCode {
            get {
                return ResourceManager.GetString("IndividualInfo_AttributeCode", resourceCulture);
            }
        }

        internal static string IndividualInfo_Branch_Pair {
            get {
                return ResourceManager.GetString("IndividualInfo_Branch_Pair", resourceCulture);
            }
        }

        internal static string IndividualInfo_Capacity {
            get {
                return ResourceManager.GetString("IndividualInfo_Capacity", resourceCulture);
            }
        }

        internal static string IndividualInfo_CapacityULM {
            get {
                return ResourceManager.GetString("IndividualInfo_CapacityULM", resourceCulture);
            }
        }

        internal static string IndividualInfo_ErrorCode {
            get {
                return ResourceManager.GetString("IndividualInfo_ErrorCode", resourceCulture);
            }
        }

        internal static string IndividualInfo_G_No {
            get {
                return ResourceManager.GetString("IndividualInfo_G_No", resourceCulture);
            }
        }

        internal static string IndividualInfo_IndirectEquipment {
            get {
                return ResourceManager.GetString("IndividualInfo_IndirectEquipment", resourceCulture);
            }
        }

        internal static string IndividualInfo_Intake {
            get {
                return ResourceManager.GetString("IndividualInfo_Intake", resourceCulture);
            }
        }

        internal static string IndividualInfo_Mode {
            get {
                return ResourceManager.GetString("IndividualInfo_Mode", resourceCulture);
            }
        }

        internal static string IndividualInfo_Model {
            get {
                return ResourceManager.GetString("IndividualInfo_Model", resourceCulture);
            }
        }

        internal static string IndividualInfo_ModelCode {
            get {
                return ResourceManager.GetString("IndividualInfo_ModelCode", resourceCulture);
            }
        }

        internal static string IndividualInfo_MSpec {
            get {
                return ResourceManager.GetString("IndividualInfo_MSpec", resourceCulture);
            }
        }

        internal static string IndividualInfo_On_Off {
            get {
                return ResourceManager.GetString("IndividualInfo_On_Off", resourceCulture);
            }
        }

        internal static string IndividualInfo_PlaceCode {
            get {
                return ResourceManager.GetString("IndividualInfo_PlaceCode", resourceCulture);
            }
        }

        internal static string IndividualInfo_PowerOutage {
            get {
                return ResourceManager.GetString("IndividualInfo_PowerOutage", resourceCulture);
            }
        }

        internal static string IndividualInfo_SerialNo {
            get {
                return ResourceManager.GetString("IndividualInfo_SerialNo", resourceCulture);
            }
        }

        internal static string IndividualInfo_Set {
            get {
                return ResourceManager.GetString("IndividualInfo_Set", resourceCulture);
            }
        }

        internal static string IndividualInfo_TypeCode {
            get {
                return ResourceManager.GetString("IndividualInfo_TypeCode", resourceCulture);
            }
        }

        internal static string IndividualInfo_TypeNameCode {
            get {
                return ResourceManager.GetString("IndividualInfo_TypeNameCode", resourceCulture);
            }
        }

        internal static string IndividualInfo_Ver {
            get {
                return ResourceManager.GetString("IndividualInfo_Ver", resourceCulture);
            }
        }

        internal static string Input {
            get {
                return ResourceManager.GetString("Input", resourceCulture);
            }
        }

        internal static string InputErrorStart {
            get {
                return ResourceManager.GetString("InputErrorStart", resourceCulture);
            }
        }

        internal static string InputErrorStop {
            get {
                return ResourceManager.GetString("InputErrorStop", resourceCulture);
            }
        }

        internal static string InputRunStart {
            get {
                return ResourceManager.GetString("InputRunStart", resourceCulture);
            }
        }

        internal static string InputRunStop {
            get {
                return ResourceManager.GetString("InputRunStop", resourceCulture);
            }
        }

        internal static string InputValue {
            get {
                return ResourceManager.GetString("InputValue", resourceCulture);
            }
        }

        internal static string InterlockHistory_ContactInterlock {
            get {
                return ResourceManager.GetString("InterlockHistory_ContactInterlock", resourceCulture);
            }
        }

        internal static string InterlockHistory_Error {
            get {
                return ResourceManager.GetString("InterlockHistory_Error", resourceCulture);
            }
        }

        internal static string InterlockHistory_MNetInterlock {
            get {
                return ResourceManager.GetString("InterlockHistory_MNetInterlock", resourceCulture);
            }
        }

        internal static string InterlockHistory_Normal {
            get {
                return ResourceManager.GetString("InterlockHistory_Normal", resourceCulture);
            }
        }

        internal static string InterlockOperation_Mode_CapacitySave {
            get {
                return ResourceManager.GetString("InterlockOperation_Mode_CapacitySave", resourceCulture);
            }
        }

        internal static string InterlockOperation_Mode_DcOutput {
            get {
                return ResourceManager.GetString("InterlockOperation_Mode_DcOutput", resourceCulture);
            }
        }

        internal static string InterlockOperation_Mode_FanSpeed {
            get {
                return ResourceManager.GetString("InterlockOperation_Mode_FanSpeed", resourceCulture);
            }
        }

        internal static string InterlockOperation_Mode_Lossnay {
            get {
                return ResourceManager.GetString("InterlockOperation_Mode_Lossnay", resourceCulture);
            }
        }

        internal static string InterlockOperation_Mode_OnOff {
            get {
                return ResourceManager.GetString("InterlockOperation_Mode_OnOff", resourceCulture);
            }
        }

        internal static string InterlockOperation_Mode_RunMode {
            get {
                return ResourceManager.GetString("InterlockOperation_Mode_RunMode", resourceCulture);
            }
        }

        internal static string InterlockOperation_Mode_Temperature {
            get {
                return ResourceManager.GetString("InterlockOperation_Mode_Temperature", resourceCulture);
            }
        }

        internal static string InterlockOperation_SendInterval_Disabled {
            get {
                return ResourceManager.GetString("InterlockOperation_SendInterval_Disabled", resourceCulture);
            }
        }

        internal static string IOStatus_Abnormal {
            get {
                return ResourceManager.GetString("IOStatus_Abnormal", resourceCulture);
            }
        }

        internal static string IOStatus_Normal {
            get {
                return ResourceManager.GetString("IOStatus_Normal", resourceCulture);
            }
        }

        internal static string IOStatus_OFF {
            get {
                return ResourceManager.GetString("IOStatus_OFF", resourceCulture);
            }
        }

        internal static string IOStatus_ON {
            get {
                return ResourceManager.GetString("IOStatus_ON", resourceCulture);
            }
        }

        internal static string IOStatus_Run {
            get {
                return ResourceManager.GetString("IOStatus_Run", resourceCulture);
            }
        }

        internal static string IOStatus_Stop {
            get {
                return ResourceManager.GetString("IOStatus_Stop", resourceCulture);
            }
        }

        internal static string LessEqual {
            get {
                return ResourceManager.GetString("LessEqual", resourceCulture);
            }
        }

        internal static string LessThan {
            get {
                return ResourceManager.GetString("LessThan", resourceCulture);
            }
        }

        internal static string Level {
            get {
                return ResourceManager.GetString("Level", resourceCulture);
            }
        }

        internal static string LowerAlarmDetection {
            get {
                return ResourceManager.GetString("LowerAlarmDetection", resourceCulture);
            }
        }

        internal static string LowerCancellation {
            get {
                return ResourceManager.GetString("LowerCancellation", resourceCulture);
            }
        }

        internal static string LowerDetection {
            get {
                return ResourceManager.GetString("LowerDetection", resourceCulture);
            }
        }

        internal static string MainteAppliCommon_ModeName_0x00 {
            get {
                return ResourceManager.GetString("MainteAppliCommon_ModeName_0x00", resourceCulture);
            }
        }

        internal static string MainteAppliCommon_ModeName_0x01 {
            get {
                return ResourceManager.GetString("MainteAppliCommon_ModeName_0x01", resourceCulture);
            }
        }

        internal static string MainteAppliCommon_ModeName_0x02 {
            get {
                return ResourceManager.GetString("MainteAppliCommon_ModeName_0x02", resourceCulture);
            }
        }

        internal static string MainteAppliCommon_ModeName_0x03 {
            get {
                return ResourceManager.GetString("MainteAppliCommon_ModeName_0x03", resourceCulture);
            }
        }

        internal static string MainteAppliCommon_ModeName_0x04 {
            get {
                return ResourceManager.GetString("MainteAppliCommon_ModeName_0x04", resourceCulture);
            }
        }

        internal static string MainteAppliCommon_ModeName_0x06 {
            get {
                return ResourceManager.GetString("MainteAppliCommon_ModeName_0x06", resourceCulture);
            }
        }

        internal static string MainteAppliCommon_ModeName_0x07 {
            get {
                return ResourceManager.GetString("MainteAppliCommon_ModeName_0x07", resourceCulture);
            }
        }

        internal static string MainteAppliCommon_ModeName_0x08 {
            get {
                return ResourceManager.GetString("MainteAppliCommon_ModeName_0x08", resourceCulture);
            }
        }

        internal static string MainteAppliCommon_ModeName_0x0C {
            get {
                return ResourceManager.GetString("MainteAppliCommon_ModeName_0x0C", resourceCulture);
            }
        }

        internal static string MainteAppliCommon_ModeName_0x0D {
            get {
                return ResourceManager.GetString("MainteAppliCommon_ModeName_0x0D", resourceCulture);
            }
        }

        internal static string MainteAppliCommon_ModeName_0x0E {
            get {
                return ResourceManager.GetString("MainteAppliCommon_ModeName_0x0E", resourceCulture);
            }
        }

        internal static string MainteAppliCommon_ModeName_0x0F {
            get {
                return ResourceManager.GetString("MainteAppliCommon_ModeName_0x0F", resourceCulture);
            }
        }

        internal static string MainteAppliCommon_ModeName_0x12 {
            get {
                return ResourceManager.GetString("MainteAppliCommon_ModeName_0x12", resourceCulture);
            }
        }

        internal static string MainteAppliCommon_ModeName_0x13 {
            get {
                return ResourceManager.GetString("MainteAppliCommon_ModeName_0x13", resourceCulture);
            }
        }

        internal static string MainteAppliCommon_ModeName_0x20 {
            get {
                return ResourceManager.GetString("MainteAppliCommon_ModeName_0x20", resourceCulture);
            }
        }

        internal static string MainteAppliCommon_ModeName_0x21 {
            get {
                return ResourceManager.GetString("MainteAppliCommon_ModeName_0x21", resourceCulture);
            }
        }

        internal static string MainteAppliCommon_ModeName_0x2C {
            get {
                return ResourceManager.GetString("MainteAppliCommon_ModeName_0x2C", resourceCulture);
            }
        }

        internal static string MainteAppliCommon_ModeName_0x2D {
            get {
                return ResourceManager.GetString("MainteAppliCommon_ModeName_0x2D", resourceCulture);
            }
        }

        internal static string MainteAppliCommon_ModeName_0x2E {
            get {
                return ResourceManager.GetString("MainteAppliCommon_ModeName_0x2E", resourceCulture);
            }
        }

        internal static string MainteAppliCommon_ModeName_0x2F {
            get {
                return ResourceManager.GetString("MainteAppliCommon_ModeName_0x2F", resourceCulture);
            }
        }

        internal static string MainteAppliCommon_ModeName_0x30 {
            get {
                return ResourceManager.GetString("MainteAppliCommon_ModeName_0x30", resourceCulture);
            }
        }

        internal static string MainteAppliCommon_ModeName_0x31 {
            get {
                return ResourceManager.GetString("MainteAppliCommon_ModeName_0x31", resourceCulture);
            }
        }

        internal static string MainteAppliCommon_ModeName_0x32 {
            get {
                return ResourceManager.GetString("MainteAppliCommon_ModeName_0x32", resourceCulture);
            }
        }

        internal static string MainteAppliCommon_ModeName_0x33 {
            get {
                return ResourceManager.GetString("MainteAppliCommon_ModeName_0x33", resourceCulture);
            }
        }

        internal static string MainteAppliCommon_ModeName_0x60 {
            get {
                return ResourceManager.GetString("MainteAppliCommon_ModeName_0x60", resourceCulture);
            }
        }

        internal static string MainteAppliCommon_ModeName_0x61 {
            get {
                return ResourceManager.GetString("MainteAppliCommon_ModeName_0x61", resourceCulture);
            }
        }

        internal static string MainteAppliCommon_ModeName_0x62 {
            get {
                return ResourceManager.GetString("MainteAppliCommon_ModeName_0x62", resourceCulture);
            }
        }

        internal static string MainteAppliCommon_ModeName_0x82 {
            get {
                return ResourceManager.GetString("MainteAppliCommon_ModeName_0x82", resourceCulture);
            }
        }

        internal static string MainteAppliCommon_ModeName_0x83 {
            get {
                return ResourceManager.GetString("MainteAppliCommon_ModeName_0x83", resourceCulture);
            }
        }

        internal static string MainteAppliCommon_ModeName_0x90 {
            get {
                return ResourceManager.GetString("MainteAppliCommon_ModeName_0x90", resourceCulture);
            }
        }

        internal static string MainteAppliCommon_ModeName_0x91 {
            get {
                return ResourceManager.GetString("MainteAppliCommon_ModeName_0x91", resourceCulture);
            }
        }

        internal static string MainteAppliCommon_ModeName_0x92 {
            get {
                return ResourceManager.GetString("MainteAppliCommon_ModeName_0x92", resourceCulture);
            }
        }

        internal static string MainteAppliCommon_ModeName_0x93 {
            get {
                return ResourceManager.GetString("MainteAppliCommon_ModeName_0x93", resourceCulture);
            }
        }

        internal static string MainteAppliCommon_ModeName_0x94 {
            get {
                return ResourceManager.GetString("MainteAppliCommon_ModeName_0x94", resourceCulture);
            }
        }

        internal static string MeasMcMonitor_AdjustmentTime_0000 {
            get {
                return ResourceManager.GetString("MeasMcMonitor_AdjustmentTime_0000", resourceCulture);
            }
        }

        internal static string MeasMcMonitor_AdjustmentTime_0800 {
            get {
                return ResourceManager.GetString("MeasMcMonitor_AdjustmentTime_0800", resourceCulture);
            }
        }

        internal static string MeasMcPowerHistoryForm_PowerFailure {
            get {
                return ResourceManager.GetString("MeasMcPowerHistoryForm_PowerFailure", resourceCulture);
            }
        }

        internal static string MeasMcPowerHistoryForm_PowerRestoration {
            get {
                return ResourceManager.GetString("MeasMcPowerHistoryForm_PowerRestoration", resourceCulture);
            }
        }

        internal static string Msg_Folder {
            get {
                return ResourceManager.GetString("Msg_Folder", resourceCulture);
            }
        }

        internal static string Msg_None {
            get {
                return ResourceManager.GetString("Msg_None", resourceCulture);
            }
        }

        internal static string NotDetected {
            get {
                return ResourceManager.GetString("NotDetected", resourceCulture);
            }
        }

        internal static string OldCdSlotIOSettingNone {
            get {
                return ResourceManager.GetString("OldCdSlotIOSettingNone", resourceCulture);
            }
        }

        internal static string OldDDCOAdjustAbnormality2Input {
            get {
                return ResourceManager.GetString("OldDDCOAdjustAbnormality2Input", resourceCulture);
            }
        }

        internal static string OldDDCOAdjustActionRealityVerify {
            get {
                return ResourceManager.GetString("OldDDCOAdjustActionRealityVerify", resourceCulture);
            }
        }

        internal static string OldDDCOAdjustCommonInput {
            get {
                return ResourceManager.GetString("OldDDCOAdjustCommonInput", resourceCulture);
            }
        }

        internal static string OldDDCOAdjustCoseTimeSet {
            get {
                return ResourceManager.GetString("OldDDCOAdjustCoseTimeSet", resourceCulture);
            }
        }

        internal static string OldDDCOAdjustDeliverCheckMode {
            get {
                return ResourceManager.GetString("OldDDCOAdjustDeliverCheckMode", resourceCulture);
            }
        }

        internal static string OldDDCOAdjustError {
            get {
                return ResourceManager.GetString("OldDDCOAdjustError", resourceCulture);
            }
        }

        internal static string OldDDCOAdjustErrorReset {
            get {
                return ResourceManager.GetString("OldDDCOAdjustErrorReset", resourceCulture);
            }
        }

        internal static string OldDDCOAdjustLevelInput {
            get {
                return ResourceManager.GetString("OldDDCOAdjustLevelInput", resourceCulture);
            }
        }

        internal static string OldDDCOAdjustNoRes {
            get {
                return ResourceManager.GetString("OldDDCOAdjustNoRes", resourceCulture);
            }
        }

        internal static string OldDDCOAdjustNoResponse {
            get {
                return ResourceManager.GetString("OldDDCOAdjustNoResponse", resourceCulture);
            }
        }

        internal static string OldDDCOAdjustNormal {
            get {
                return ResourceManager.GetString("OldDDCOAdjustNormal", resourceCulture);
            }
        }

        internal static string OldDDCOAdjustNotValid {
            get {
                return ResourceManager.GetString("OldDDCOAdjustNotValid", resourceCulture);
            }
        }

        internal static string OldDDCOAdjustOFF {
            get {
                return ResourceManager.GetString("OldDDCOAdjustOFF", resourceCulture);
            }
        }

        internal static string OldDDCOAdjustON {
            get {
                return ResourceManager.GetString("OldDDCOAdjustON", resourceCulture);
            }
        }

        internal static string OldDDCOAdjustOneMinute {
            get {
                return ResourceManager.GetString("OldDDCOAdjustOneMinute", resourceCulture);
            }
        }

        internal static string OldDDCOAdjustResumeAfterState {
            get {
                return ResourceManager.GetString("OldDDCOAdjustResumeAfterState", resourceCulture);
            }
        }

        internal static string OldDDCOAdjustResumeAfterStop {
            get {
                return ResourceManager.GetString("OldDDCOAdjustResumeAfterStop", resourceCulture);
            }
        }

        internal static string OldDDCOAdjustRun {
            get {
                return ResourceManager.GetString("OldDDCOAdjustRun", resourceCulture);
            }
        }

        internal static string OldDDCOAdjustStop {
            get {
                return ResourceManager.GetString("OldDDCOAdjustStop", resourceCulture);
            }
        }

        internal static string OldDDCOAdjustSW30VerifyAndSW30Set {
            get {
                return ResourceManager.GetString("OldDDCOAdjustSW30VerifyAndSW30Set", resourceCulture);
            }
        }

        internal static string OldDDCOAdjustSW35OffSW30Set {
            get {
                return ResourceManager.GetString("OldDDCOAdjustSW35OffSW30Set", resourceCulture);
            }
        }

        internal static string OldDDCOAdjustTenMinute {
            get {
                return ResourceManager.GetString("OldDDCOAdjustTenMinute", resourceCulture);
            }
        }

        internal static string OldDDCOAdjustTenSecond {
            get {
                return ResourceManager.GetString("OldDDCOAdjustTenSecond", resourceCulture);
            }
        }

        internal static string OldDDCOAdjustTestMode {
            get {
                return ResourceManager.GetString("OldDDCOAdjustTestMode", resourceCulture);
            }
        }

        internal static string OldDDCOAdjustThreeMinute {
            get {
                return ResourceManager.GetString("OldDDCOAdjustThreeMinute", resourceCulture);
            }
        }

        internal static string OldDDCOAdjustUsual {
            get {
                return ResourceManager.GetString("OldDDCOAdjustUsual", resourceCulture);
            }
        }

        internal static string OldEnvMcManage_Interlock_ActiveHi {
            get {
                return ResourceManager.GetString("OldEnvMcManage_Interlock_ActiveHi", resourceCulture);
            }
        }

        internal static string OldEnvMcManage_Interlock_ActiveLo {
            get {
                return ResourceManager.GetString("OldEnvMcManage_Interlock_ActiveLo", resourceCulture);
            }
        }

        internal static string OldEnvMcManage_Interlock_ReservationTimeMinute {
            get {
                return ResourceManager.GetString("OldEnvMcManage_Interlock_ReservationTimeMinute", resourceCulture);
            }
        }

        internal static string OldEnvMcManage_Interlock_ReservationTimeSecond {
            get {
                return ResourceManager.GetString("OldEnvMcManage_Interlock_ReservationTimeSecond", resourceCulture);
            }
        }

        internal static string OldEnvMcManage_InterlockItem_Check {
            get {
                return ResourceManager.GetString("OldEnvMcManage_InterlockItem_Check", resourceCulture);
            }
        }

        internal static string OldEnvMcManage_InterlockMode_Mode0 {
            get {
                return ResourceManager.GetString("OldEnvMcManage_InterlockMode_Mode0", resourceCulture);
            }
        }

        internal static string OldEnvMcManage_InterlockMode_Mode1 {
            get {
                return ResourceManager.GetString("OldEnvMcManage_InterlockMode_Mode1", resourceCulture);
            }
        }

        internal static string OldEnvMcManage_InterlockMode_Mode2 {
            get {
                return ResourceManager.GetString("OldEnvMcManage_InterlockMode_Mode2", resourceCulture);
            }
        }

        internal static string OldEnvMcManage_InterlockMode_Mode3 {
            get {
                return ResourceManager.GetString("OldEnvMcManage_InterlockMode_Mode3", resourceCulture);
            }
        }

        internal static string OldEnvMcManage_InterlockMode_Mode4 {
            get {
                return ResourceManager.GetString("OldEnvMcManage_InterlockMode_Mode4", resourceCulture);
            }
        }

        internal static string OldEnvMcManage_InterlockMode_Release {
            get {
                return ResourceManager.GetString("OldEnvMcManage_InterlockMode_Release", resourceCulture);
            }
        }

        internal static string OldEnvMcManage_ItemName_Ch1 {
            get {
                return ResourceManager.GetString("OldEnvMcManage_ItemName_Ch1", resourceCulture);
            }
        }

        internal static string OldEnvMcManage_ItemName_Ch10 {
            get {
                return ResourceManager.GetString("OldEnvMcManage_ItemName_Ch10", resourceCulture);
            }
        }

        internal static string OldEnvMcManage_ItemName_Ch2 {
            get {
                return ResourceManager.GetString("OldEnvMcManage_ItemName_Ch2", resourceCulture);
            }
        }

        internal static string OldEnvMcManage_ItemName_Ch3 {
            get {
                return ResourceManager.GetString("OldEnvMcManage_ItemName_Ch3", resourceCulture);
            }
        }

        internal static string OldEnvMcManage_ItemName_Ch4_1 {
            get {
                return ResourceManager.GetString("OldEnvMcManage_ItemName_Ch4_1", resourceCulture);
            }
        }

        internal static string OldEnvMcManage_ItemName_Ch4_2 {
            get {
                return ResourceManager.GetString("OldEnvMcManage_ItemName_Ch4_2", resourceCulture);
            }
        }

        internal static string OldEnvMcManage_ItemName_Ch5 {
            get {
                return ResourceManager.GetString("OldEnvMcManage_ItemName_Ch5", resourceCulture);
            }
        }

        internal static string OldEnvMcManage_ItemName_Ch6 {
            get {
                return ResourceManager.GetString("OldEnvMcManage_ItemName_Ch6", resourceCulture);
            }
        }

        internal static string OldEnvMcManage_ItemName_Ch7 {
            get {
                return ResourceManager.GetString("OldEnvMcManage_ItemName_Ch7", resourceCulture);
            }
        }

        internal static string OldEnvMcManage_ItemName_Ch8 {
            get {
                return ResourceManager.GetString("OldEnvMcManage_ItemName_Ch8", resourceCulture);
            }
        }

        internal static string OldEnvMcManage_ItemName_Ch9 {
            get {
                return ResourceManager.GetString("OldEnvMcManage_ItemName_Ch9", resourceCulture);
            }
        }

        internal static string OldEnvMcManage_ItemValue_Off {
            get {
                return ResourceManager.GetString("OldEnvMcManage_ItemValue_Off", resourceCulture);
            }
        }

        internal static string OldEnvMcManage_ItemValue_On {
            get {
                return ResourceManager.GetString("OldEnvMcManage_ItemValue_On", resourceCulture);
            }
        }

        internal static string OldEnvMcManage_UnitString_CO2 {
            get {
                return ResourceManager.GetString("OldEnvMcManage_UnitString_CO2", resourceCulture);
            }
        }

        internal static string OldEnvMcManage_UnitString_Humidity {
            get {
                return ResourceManager.GetString("OldEnvMcManage_UnitString_Humidity", resourceCulture);
            }
        }

        internal static string OldEnvMcManage_UnitString_Temperature {
            get {
                return ResourceManager.GetString("OldEnvMcManage_UnitString_Temperature", resourceCulture);
            }
        }

        internal static string OldEnvMcManage_UnitString_WindSpeed {
            get {
                return ResourceManager.GetString("OldEnvMcManage_UnitString_WindSpeed", resourceCulture);
            }
        }

        internal static string OldMeasMcManage_DeviceNameCalorie {
            get {
                return ResourceManager.GetString("OldMeasMcManage_DeviceNameCalorie", resourceCulture);
            }
        }

        internal static string OldMeasMcManage_DeviceNameGas {
            get {
                return ResourceManager.GetString("OldMeasMcManage_DeviceNameGas", resourceCulture);
            }
        }

        internal static string OldMeasMcManage_DeviceNamePower100V {
            get {
                return ResourceManager.GetString("OldMeasMcManage_DeviceNamePower100V", resourceCulture);
            }
        }

        internal static string OldMeasMcManage_DeviceNamePower200V {
            get {
                return ResourceManager.GetString("OldMeasMcManage_DeviceNamePower200V", resourceCulture);
            }
        }

        internal static string OldMeasMcManage_DeviceNameWater {
            get {
                return ResourceManager.GetString("OldMeasMcManage_DeviceNameWater", resourceCulture);
            }
        }

        internal static string OldMeasMcManage_DeviceNameWhole100V {
            get {
                return ResourceManager.GetString("OldMeasMcManage_DeviceNameWhole100V", resourceCulture);
            }
        }

        internal static string OldMeasMcManage_DeviceNameWhole200V {
            get {
                return ResourceManager.GetString("OldMeasMcManage_DeviceNameWhole200V", resourceCulture);
            }
        }

        internal static string OldMeasMcManage_TimeZoneColon {
            get {
                return ResourceManager.GetString("OldMeasMcManage_TimeZoneColon", resourceCulture);
            }
        }

        internal static string OldMeasMcManage_TimeZoneNone {
            get {
                return ResourceManager.GetString("OldMeasMcManage_TimeZoneNone", resourceCulture);
            }
        }

        internal static string OldMeasMcManage_TimeZoneWaveDash {
            get {
                return ResourceManager.GetString("OldMeasMcManage_TimeZoneWaveDash", resourceCulture);
            }
        }

        internal static string OldMeasMcManage_UnitkWhAll {
            get {
                return ResourceManager.GetString("OldMeasMcManage_UnitkWhAll", resourceCulture);
            }
        }

        internal static string OldMeasMcManage_UnitkWhPower {
            get {
                return ResourceManager.GetString("OldMeasMcManage_UnitkWhPower", resourceCulture);
            }
        }

        internal static string OldMeasMcManage_Unitliter {
            get {
                return ResourceManager.GetString("OldMeasMcManage_Unitliter", resourceCulture);
            }
        }

        internal static string OldMeasMcManage_Unitm3 {
            get {
                return ResourceManager.GetString("OldMeasMcManage_Unitm3", resourceCulture);
            }
        }

        internal static string OldMeasMcManage_UnitMcal {
            get {
                return ResourceManager.GetString("OldMeasMcManage_UnitMcal", resourceCulture);
            }
        }

        internal static string OnOff {
            get {
                return ResourceManager.GetString("OnOff", resourceCulture);
            }
        }

        internal static string OnOff_Run {
            get {
                return ResourceManager.GetString("OnOff_Run", resourceCulture);
            }
        }

        internal static string OnOff_Stop {
            get {
                return ResourceManager.GetString("OnOff_Stop", resourceCulture);
            }
        }

        internal static string OnOff_TestRun {
            get {
                return ResourceManager.GetString("OnOff_TestRun", resourceCulture);
            }
        }

        internal static string Output {
            get {
                return ResourceManager.GetString("Output", resourceCulture);
            }
        }

        internal static string PowerStatus_Energized {
            get {
                return ResourceManager.GetString("PowerStatus_Energized", resourceCulture);
            }
        }

        internal static string PowerStatus_PowerOutage {
            get {
                return ResourceManager.GetString("PowerStatus_PowerOutage", resourceCulture);
            }
        }

        internal static string PreErrorDataMonitor_Caption_ErrorCode {
            get {
                return ResourceManager.GetString("PreErrorDataMonitor_Caption_ErrorCode", resourceCulture);
            }
        }

        internal static string PreErrorDataMonitor_OutputCSV_DataQnty {
            get {
                return ResourceManager.GetString("PreErrorDataMonitor_OutputCSV_DataQnty", resourceCulture);
            }
        }

        internal static string PreErrorDataMonitor_OutputCSV_DateFormat {
            get {
                return ResourceManager.GetString("PreErrorDataMonitor_OutputCSV_DateFormat", resourceCulture);
            }
        }

        internal static string PreErrorDataMonitor_OutputCSV_DateTime {
            get {
                return ResourceManager.GetString("PreErrorDataMonitor_OutputCSV_DateTime", resourceCulture);
            }
        }

        internal static string PreErrorDataMonitor_OutputCSV_Item {
            get {
                return ResourceManager.GetString("PreErrorDataMonitor_OutputCSV_Item", resourceCulture);
            }
        }

        internal static string PreErrorDataMonitor_OutputCSV_ItemQnty {
            get {
                return ResourceManager.GetString("PreErrorDataMonitor_OutputCSV_ItemQnty", resourceCulture);
            }
        }

        internal static string PreErrorDataMonitor_OutputCSV_MonitorType {
            get {
                return ResourceManager.GetString("PreErrorDataMonitor_OutputCSV_MonitorType", resourceCulture);
            }
        }

        internal static string PreErrorDataMonitor_OutputCSV_TypeName {
            get {
                return ResourceManager.GetString("PreErrorDataMonitor_OutputCSV_TypeName", resourceCulture);
            }
        }

        internal static string PulseUnitCode_kWh {
            get {
                return ResourceManager.GetString("PulseUnitCode_kWh", resourceCulture);
            }
        }

        internal static string PulseUnitCode_m3 {
            get {
                return ResourceManager.GetString("PulseUnitCode_m3", resourceCulture);
            }
        }

        internal static string PulseUnitCode_MJ {
            get {
                return ResourceManager.GetString("PulseUnitCode_MJ", resourceCulture);
            }
        }

        internal static string RefCheckAlgoBTables_MissingFiles {
            get {
                return ResourceManager.GetString("RefCheckAlgoBTables_MissingFiles", resourceCulture);
            }
        }

        internal static string Run {
            get {
                return ResourceManager.GetString("Run", resourceCulture);
            }
        }

        internal static string RunHigh {
            get {
                return ResourceManager.GetString("RunHigh", resourceCulture);
            }
        }

        internal static string RunLow {
            get {
                return ResourceManager.GetString("RunLow", resourceCulture);
            }
        }

        internal static string RunPulse {
            get {
                return ResourceManager.GetString("RunPulse", resourceCulture);
            }
        }

        internal static string SelfCheck_BitFls {
            get {
                return ResourceManager.GetString("SelfCheck_BitFls", resourceCulture);
            }
        }

        internal static string SelfCheck_BitFlsLow {
            get {
                return ResourceManager.GetString("SelfCheck_BitFlsLow", resourceCulture);
            }
        }

        internal static string SelfCheck_BitFlsUp {
            get {
                return ResourceManager.GetString("SelfCheck_BitFlsUp", resourceCulture);
            }
        }

        internal static string SelfCheck_BitLit {
            get {
                return ResourceManager.GetString("SelfCheck_BitLit", resourceCulture);
            }
        }

        internal static string SelfCheck_BitLitLow {
            get {
                return ResourceManager.GetString("SelfCheck_BitLitLow", resourceCulture);
            }
        }

        internal static string SelfCheck_BitLitUp {
            get {
                return ResourceManager.GetString("SelfCheck_BitLitUp", resourceCulture);
            }
        }

        internal static string SelfCheck_ByteData {
            get {
                return ResourceManager.GetString("SelfCheck_ByteData", resourceCulture);
            }
        }

        internal static string SelfCheck_ByteData1 {
            get {
                return ResourceManager.GetString("SelfCheck_ByteData1", resourceCulture);
            }
        }

        internal static string SelfCheck_ByteData2 {
            get {
                return ResourceManager.GetString("SelfCheck_ByteData2", resourceCulture);
            }
        }

        internal static string SelfCheck_NotComplied {
            get {
                return ResourceManager.GetString("SelfCheck_NotComplied", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_AlarmType_AlarmKit {
            get {
                return ResourceManager.GetString("ShutOffValveTool_AlarmType_AlarmKit", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_AlarmType_BothSensorAndAlarmKit {
            get {
                return ResourceManager.GetString("ShutOffValveTool_AlarmType_BothSensorAndAlarmKit", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_AlarmType_SensorAlarmKit {
            get {
                return ResourceManager.GetString("ShutOffValveTool_AlarmType_SensorAlarmKit", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_CSV_Guide_AlarmKit {
            get {
                return ResourceManager.GetString("ShutOffValveTool_CSV_Guide_AlarmKit", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_CSV_Guide_Exist {
            get {
                return ResourceManager.GetString("ShutOffValveTool_CSV_Guide_Exist", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_CSV_Guide_Nothing {
            get {
                return ResourceManager.GetString("ShutOffValveTool_CSV_Guide_Nothing", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_CSV_Guide_SensorAlarm {
            get {
                return ResourceManager.GetString("ShutOffValveTool_CSV_Guide_SensorAlarm", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_CSV_Guide_Title {
            get {
                return ResourceManager.GetString("ShutOffValveTool_CSV_Guide_Title", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_CSV_Guide_Unknown {
            get {
                return ResourceManager.GetString("ShutOffValveTool_CSV_Guide_Unknown", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_CSV_InterLock_BcValve {
            get {
                return ResourceManager.GetString("ShutOffValveTool_CSV_InterLock_BcValve", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_CSV_InterLock_FreonGasAlarmA {
            get {
                return ResourceManager.GetString("ShutOffValveTool_CSV_InterLock_FreonGasAlarmA", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_CSV_InterLock_FreonGasAlarmB {
            get {
                return ResourceManager.GetString("ShutOffValveTool_CSV_InterLock_FreonGasAlarmB", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_CSV_InterLock_FreonGasAlarmC {
            get {
                return ResourceManager.GetString("ShutOffValveTool_CSV_InterLock_FreonGasAlarmC", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_CSV_InterLock_FreonGasAlarmD {
            get {
                return ResourceManager.GetString("ShutOffValveTool_CSV_InterLock_FreonGasAlarmD", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_CSV_InterLock_FreonGasAlarmE {
            get {
                return ResourceManager.GetString("ShutOffValveTool_CSV_InterLock_FreonGasAlarmE", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_CSV_InterLock_FreonGasAlarmF {
            get {
                return ResourceManager.GetString("ShutOffValveTool_CSV_InterLock_FreonGasAlarmF", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_CSV_InterLock_FreonGasAlarmG {
            get {
                return ResourceManager.GetString("ShutOffValveTool_CSV_InterLock_FreonGasAlarmG", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_CSV_InterLock_FreonGasAlarmH {
            get {
                return ResourceManager.GetString("ShutOffValveTool_CSV_InterLock_FreonGasAlarmH", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_CSV_InterLock_IcAddress {
            get {
                return ResourceManager.GetString("ShutOffValveTool_CSV_InterLock_IcAddress", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_CSV_InterLock_OcValve {
            get {
                return ResourceManager.GetString("ShutOffValveTool_CSV_InterLock_OcValve", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_CSV_InterLock_RcAlarm {
            get {
                return ResourceManager.GetString("ShutOffValveTool_CSV_InterLock_RcAlarm", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_CSV_InterLock_RefSensor {
            get {
                return ResourceManager.GetString("ShutOffValveTool_CSV_InterLock_RefSensor", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_CSV_InterLock_SerialNo {
            get {
                return ResourceManager.GetString("ShutOffValveTool_CSV_InterLock_SerialNo", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_CSV_InterLock_Status {
            get {
                return ResourceManager.GetString("ShutOffValveTool_CSV_InterLock_Status", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_CSV_InterLock_Sv {
            get {
                return ResourceManager.GetString("ShutOffValveTool_CSV_InterLock_Sv", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_CSV_InterLock_SvAddress {
            get {
                return ResourceManager.GetString("ShutOffValveTool_CSV_InterLock_SvAddress", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_CSV_InterLock_Title {
            get {
                return ResourceManager.GetString("ShutOffValveTool_CSV_InterLock_Title", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_CSV_SaveDate {
            get {
                return ResourceManager.GetString("ShutOffValveTool_CSV_SaveDate", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_CSV_SaveTime {
            get {
                return ResourceManager.GetString("ShutOffValveTool_CSV_SaveTime", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_CSV_SvInfo_Attribute {
            get {
                return ResourceManager.GetString("ShutOffValveTool_CSV_SvInfo_Attribute", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_CSV_SvInfo_FreonGasAlarmNum {
            get {
                return ResourceManager.GetString("ShutOffValveTool_CSV_SvInfo_FreonGasAlarmNum", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_CSV_SvInfo_InfoKind1 {
            get {
                return ResourceManager.GetString("ShutOffValveTool_CSV_SvInfo_InfoKind1", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_CSV_SvInfo_InfoKind2 {
            get {
                return ResourceManager.GetString("ShutOffValveTool_CSV_SvInfo_InfoKind2", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_CSV_SvInfo_InterLock {
            get {
                return ResourceManager.GetString("ShutOffValveTool_CSV_SvInfo_InterLock", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_CSV_SvInfo_Model {
            get {
                return ResourceManager.GetString("ShutOffValveTool_CSV_SvInfo_Model", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_CSV_SvInfo_RefSensorNum {
            get {
                return ResourceManager.GetString("ShutOffValveTool_CSV_SvInfo_RefSensorNum", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_CSV_SvInfo_SensorKind {
            get {
                return ResourceManager.GetString("ShutOffValveTool_CSV_SvInfo_SensorKind", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_CSV_SvInfo_SensorNo {
            get {
                return ResourceManager.GetString("ShutOffValveTool_CSV_SvInfo_SensorNo", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_CSV_SvInfo_SerialNo {
            get {
                return ResourceManager.GetString("ShutOffValveTool_CSV_SvInfo_SerialNo", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_CSV_SvInfo_Status1 {
            get {
                return ResourceManager.GetString("ShutOffValveTool_CSV_SvInfo_Status1", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_CSV_SvInfo_Status2 {
            get {
                return ResourceManager.GetString("ShutOffValveTool_CSV_SvInfo_Status2", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_CSV_SvInfo_SvAddress {
            get {
                return ResourceManager.GetString("ShutOffValveTool_CSV_SvInfo_SvAddress", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_CSV_SvInfo_SvStatus {
            get {
                return ResourceManager.GetString("ShutOffValveTool_CSV_SvInfo_SvStatus", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_CSV_SvInfo_Title {
            get {
                return ResourceManager.GetString("ShutOffValveTool_CSV_SvInfo_Title", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_InterLock_AlarmKit {
            get {
                return ResourceManager.GetString("ShutOffValveTool_InterLock_AlarmKit", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_InterLock_SensorAlarmKit {
            get {
                return ResourceManager.GetString("ShutOffValveTool_InterLock_SensorAlarmKit", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_InterLockStatus_Approval {
            get {
                return ResourceManager.GetString("ShutOffValveTool_InterLockStatus_Approval", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_InterLockStatus_NotConfirmed {
            get {
                return ResourceManager.GetString("ShutOffValveTool_InterLockStatus_NotConfirmed", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_InterLockStatus_UnApproval {
            get {
                return ResourceManager.GetString("ShutOffValveTool_InterLockStatus_UnApproval", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_InterLockStatus_UnSupported {
            get {
                return ResourceManager.GetString("ShutOffValveTool_InterLockStatus_UnSupported", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_Invalid {
            get {
                return ResourceManager.GetString("ShutOffValveTool_Invalid", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_LevState_AllClosed {
            get {
                return ResourceManager.GetString("ShutOffValveTool_LevState_AllClosed", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_LevState_AllOpen {
            get {
                return ResourceManager.GetString("ShutOffValveTool_LevState_AllOpen", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_LevState_Blank {
            get {
                return ResourceManager.GetString("ShutOffValveTool_LevState_Blank", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_LevState_None {
            get {
                return ResourceManager.GetString("ShutOffValveTool_LevState_None", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_LevState_Other {
            get {
                return ResourceManager.GetString("ShutOffValveTool_LevState_Other", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_LevState_Unknown {
            get {
                return ResourceManager.GetString("ShutOffValveTool_LevState_Unknown", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_SensorInfo {
            get {
                return ResourceManager.GetString("ShutOffValveTool_SensorInfo", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_SensorInfo_Leak {
            get {
                return ResourceManager.GetString("ShutOffValveTool_SensorInfo_Leak", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_SensorInfo_Lifespan {
            get {
                return ResourceManager.GetString("ShutOffValveTool_SensorInfo_Lifespan", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_SensorStatus_CircuitInspect {
            get {
                return ResourceManager.GetString("ShutOffValveTool_SensorStatus_CircuitInspect", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_SensorStatus_ComError {
            get {
                return ResourceManager.GetString("ShutOffValveTool_SensorStatus_ComError", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_SensorStatus_ConnectFailure {
            get {
                return ResourceManager.GetString("ShutOffValveTool_SensorStatus_ConnectFailure", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_SensorStatus_Indeterminate {
            get {
                return ResourceManager.GetString("ShutOffValveTool_SensorStatus_Indeterminate", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_SensorStatus_Initial {
            get {
                return ResourceManager.GetString("ShutOffValveTool_SensorStatus_Initial", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_SensorStatus_Leak {
            get {
                return ResourceManager.GetString("ShutOffValveTool_SensorStatus_Leak", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_SensorStatus_LifeSpan1 {
            get {
                return ResourceManager.GetString("ShutOffValveTool_SensorStatus_LifeSpan1", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_SensorStatus_LifeSpan2 {
            get {
                return ResourceManager.GetString("ShutOffValveTool_SensorStatus_LifeSpan2", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_SensorStatus_Miswiring {
            get {
                return ResourceManager.GetString("ShutOffValveTool_SensorStatus_Miswiring", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_SensorStatus_Normal {
            get {
                return ResourceManager.GetString("ShutOffValveTool_SensorStatus_Normal", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_SensorStatus_Pairing {
            get {
                return ResourceManager.GetString("ShutOffValveTool_SensorStatus_Pairing", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_SensorStatus_SensorFailure {
            get {
                return ResourceManager.GetString("ShutOffValveTool_SensorStatus_SensorFailure", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_SensorStatus_SWForgotSet {
            get {
                return ResourceManager.GetString("ShutOffValveTool_SensorStatus_SWForgotSet", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_SensorType_FreonGasAlarm {
            get {
                return ResourceManager.GetString("ShutOffValveTool_SensorType_FreonGasAlarm", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_SensorType_RefSensor {
            get {
                return ResourceManager.GetString("ShutOffValveTool_SensorType_RefSensor", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_SvStatus_CircuitInspect {
            get {
                return ResourceManager.GetString("ShutOffValveTool_SvStatus_CircuitInspect", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_SvStatus_ComError {
            get {
                return ResourceManager.GetString("ShutOffValveTool_SvStatus_ComError", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_SvStatus_Initial {
            get {
                return ResourceManager.GetString("ShutOffValveTool_SvStatus_Initial", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_SvStatus_Leak {
            get {
                return ResourceManager.GetString("ShutOffValveTool_SvStatus_Leak", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_SvStatus_Normal {
            get {
                return ResourceManager.GetString("ShutOffValveTool_SvStatus_Normal", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_SvStatus_PowerOutage {
            get {
                return ResourceManager.GetString("ShutOffValveTool_SvStatus_PowerOutage", resourceCulture);
            }
        }

        internal static string ShutOffValveTool_Valid {
            get {
                return ResourceManager.GetString("ShutOffValveTool_Valid", resourceCulture);
            }
        }

        internal static string Stop {
            get {
                return ResourceManager.GetString("Stop", resourceCulture);
            }
        }

        internal static string StopPulse {
            get {
                return ResourceManager.GetString("StopPulse", resourceCulture);
            }
        }

        internal static string TextConvert_001 {
            get {
                return ResourceManager.GetString("TextConvert_001", resourceCulture);
            }
        }

        internal static string TextConvert_002 {
            get {
                return ResourceManager.GetString("TextConvert_002", resourceCulture);
            }
        }

        internal static string TextConvert_002_ULM {
            get {
                return ResourceManager.GetString("TextConvert_002_ULM", resourceCulture);
            }
        }

        internal static string TextConvert_003 {
            get {
                return ResourceManager.GetString("TextConvert_003", resourceCulture);
            }
        }

        internal static string TextConvert_004 {
            get {
                return ResourceManager.GetString("TextConvert_004", resourceCulture);
            }
        }

        internal static string TextConvert_005 {
            get {
                return ResourceManager.GetString("TextConvert_005", resourceCulture);
            }
        }

        internal static string TextConvert_016 {
            get {
                return ResourceManager.GetString("TextConvert_016", resourceCulture);
            }
        }

        internal static string TextConvert_Report_001_Contents {
            get {
                return ResourceManager.GetString("TextConvert_Report_001_Contents", resourceCulture);
            }
        }

        internal static string TextConvert_Report_001_Header {
            get {
                return ResourceManager.GetString("TextConvert_Report_001_Header", resourceCulture);
            }
        }

        internal static string TextConvert_Report_002_Contents {
            get {
                return ResourceManager.GetString("TextConvert_Report_002_Contents", resourceCulture);
            }
        }

        internal static string TextConvert_Report_002_Contents_102 {
            get {
                return ResourceManager.GetString("TextConvert_Report_002_Contents_102", resourceCulture);
            }
        }

        internal static string TextConvert_Report_002_Header {
            get {
                return ResourceManager.GetString("TextConvert_Report_002_Header", resourceCulture);
            }
        }

        internal static string TextConvert_Report_002_Header_102 {
            get {
                return ResourceManager.GetString("TextConvert_Report_002_Header_102", resourceCulture);
            }
        }

        internal static string TextConvert_Report_003_Header {
            get {
                return ResourceManager.GetString("TextConvert_Report_003_Header", resourceCulture);
            }
        }

        internal static string TextConvert_Report_004_Contents {
            get {
                return ResourceManager.GetString("TextConvert_Report_004_Contents", resourceCulture);
            }
        }

        internal static string TextConvert_Report_004_Header {
            get {
                return ResourceManager.GetString("TextConvert_Report_004_Header", resourceCulture);
            }
        }

        internal static string TextConvert_Report_005_Contents {
            get {
                return ResourceManager.GetString("TextConvert_Report_005_Contents", resourceCulture);
            }
        }

        internal static string TextConvert_Report_005_Header {
            get {
                return ResourceManager.GetString("TextConvert_Report_005_Header", resourceCulture);
            }
        }

        internal static string TextConvert_Report_006_Header {
            get {
                return ResourceManager.GetString("TextConvert_Report_006_Header", resourceCulture);
            }
        }

        internal static string TextConvert_Report_007_Header {
            get {
                return ResourceManager.GetString("TextConvert_Report_007_Header", resourceCulture);
            }
        }

        internal static string TextConvert_UnitId_Rewrite {
            get {
                return ResourceManager.GetString("TextConvert_UnitId_Rewrite", resourceCulture);
            }
        }

        internal static string TextConvertBatch_DetailFileMsg {
            get {
                return ResourceManager.GetString("TextConvertBatch_DetailFileMsg", resourceCulture);
            }
        }

        internal static string TextConvertBatch_MonitorData_Cancel {
            get {
                return ResourceManager.GetString("TextConvertBatch_MonitorData_Cancel", resourceCulture);
            }
        }

        internal static string TextConvertBatch_MonitorData_NG {
            get {
                return ResourceManager.GetString("TextConvertBatch_MonitorData_NG", resourceCulture);
            }
        }

        internal static string TextConvertBatch_MonitorData_OK {
            get {
                return ResourceManager.GetString("TextConvertBatch_MonitorData_OK", resourceCulture);
            }
        }

        internal static string TextConvertBatch_Result_Cancel {
            get {
                return ResourceManager.GetString("TextConvertBatch_Result_Cancel", resourceCulture);
            }
        }

        internal static string TextConvertBatch_Result_NG {
            get {
                return ResourceManager.GetString("TextConvertBatch_Result_NG", resourceCulture);
            }
        }

        internal static string TextConvertBatch_Result_OK {
            get {
                return ResourceManager.GetString("TextConvertBatch_Result_OK", resourceCulture);
            }
        }

        internal static string UnitAttribute_001 {
            get {
                return ResourceManager.GetString("UnitAttribute_001", resourceCulture);
            }
        }

        internal static string UnitAttribute_002 {
            get {
                return ResourceManager.GetString("UnitAttribute_002", resourceCulture);
            }
        }

        internal static string UnitAttribute_003 {
            get {
                return ResourceManager.GetString("UnitAttribute_003", resourceCulture);
            }
        }

        internal static string UnitAttribute_004 {
            get {
                return ResourceManager.GetString("UnitAttribute_004", resourceCulture);
            }
        }

        internal static string UnitAttribute_005 {
            get {
                return ResourceManager.GetString("UnitAttribute_005", resourceCulture);
            }
        }

        internal static string UnitAttribute_006 {
            get {
                return ResourceManager.GetString("UnitAttribute_006", resourceCulture);
            }
        }

        internal static string UnitAttributeAHC_AttributeName {
            get {
                return ResourceManager.GetString("UnitAttributeAHC_AttributeName", resourceCulture);
            }
        }

        internal static string UnitSelection_LabelCaution_Minute {
            get {
                return ResourceManager.GetString("UnitSelection_LabelCaution_Minute", resourceCulture);
            }
        }

        internal static string UnitSelection_LabelCaution_Second {
            get {
                return ResourceManager.GetString("UnitSelection_LabelCaution_Second", resourceCulture);
            }
        }

        internal static string UpperAlarmDetection {
            get {
                return ResourceManager.GetString("UpperAlarmDetection", resourceCulture);
            }
        }

        internal static string UpperCancellation {
            get {
                return ResourceManager.GetString("UpperCancellation", resourceCulture);
            }
        }

        internal static string UpperDetection {
            get {
                return ResourceManager.GetString("UpperDetection", resourceCulture);
            }
        }

        internal static string Ventilation {
            get {
                return ResourceManager.GetString("Ventilation", resourceCulture);
            }
        }
    }
}
