namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resources {
        
        internal static string MonitorClassicForm_124 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.124", ink);
            }
        }
        
        internal static string MonitorClassicForm_125 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.125", ink);
            }
        }
        
        internal static string MonitorClassicForm_126 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.126", ink);
            }
        }
        
        internal static string MonitorClassicForm_127 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.127", ink);
            }
        }
        
        internal static string MonitorClassicForm_128 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.128", ink);
            }
        }
        
        internal static string MonitorClassicForm_129 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.129", ink);
            }
        }
        
        internal static string MonitorClassicForm_130 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.130", ink);
            }
        }
        
        internal static string MonitorClassicForm_131 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.131", ink);
            }
        }
        
        internal static string MonitorClassicForm_132 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.132", ink);
            }
        }
        
        internal static string MonitorClassicForm_133 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.133", ink);
            }
        }
        
        internal static string MonitorClassicForm_134 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.134", ink);
            }
        }
        
        internal static string MonitorClassicForm_135 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.135", ink);
            }
        }
        
        internal static string MonitorClassicForm_136 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.136", ink);
            }
        }
        
        internal static string MonitorClassicForm_137 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.137", ink);
            }
        }
        
        internal static string MonitorClassicForm_138 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.138", ink);
            }
        }
        
        internal static string MonitorClassicForm_139 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.139", ink);
            }
        }
        
        internal static string MonitorClassicForm_140 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.140", ink);
            }
        }
        
        internal static string MonitorClassicForm_141 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.141", ink);
            }
        }
        
        internal static string MonitorClassicForm_142 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.142", ink);
            }
        }
        
        internal static string MonitorClassicForm_143 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.143", ink);
            }
        }
        
        internal static string MonitorClassicForm_144 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.144", ink);
            }
        }
        
        internal static string MonitorClassicForm_145 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.145", ink);
            }
        }
        
        internal static string MonitorClassicForm_146 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.146", ink);
            }
        }
        
        internal static string MonitorClassicForm_147 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.147", ink);
            }
        }
        
        internal static string MonitorClassicForm_148 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.148", ink);
            }
        }
        
        internal static string MonitorClassicForm_149 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.149", ink);
            }
        }
        
        internal static string MonitorClassicForm_150 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.150", ink);
            }
        }
        
        internal static string MonitorClassicForm_151 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.151", ink);
            }
        }
        
        internal static string MonitorClassicForm_152 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.152", ink);
            }
        }
        
        internal static string MonitorClassicForm_153 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.153", ink);
            }
        }
        
        internal static string MonitorClassicForm_154 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.154", ink);
            }
        }
        
        internal static string MonitorClassicForm_155 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.155", ink);
            }
        }
        
        internal static string MonitorClassicForm_156 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.156", ink);
            }
        }
        
        internal static string MonitorClassicForm_157 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.157", ink);
            }
        }
        
        internal static string MonitorClassicForm_158 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.158", ink);
            }
        }
        
        internal static string MonitorClassicForm_159 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.159", ink);
            }
        }
        
        internal static string MonitorClassicForm_160 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.160", ink);
            }
        }
        
        internal static string MonitorClassicForm_161 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.161", ink);
            }
        }
        
        internal static string MonitorClassicForm_162 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.162", ink);
            }
        }
        
        internal static string MonitorClassicForm_163 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.163", ink);
            }
        }
        
        internal static string MonitorClassicForm_164 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.164", ink);
            }
        }
        
        internal static string MonitorClassicForm_165 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.165", ink);
            }
        }
        
        internal static string MonitorClassicForm_166 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.166", ink);
            }
        }
        
        internal static string MonitorClassicForm_167 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.167", ink);
            }
        }
        
        internal static string MonitorClassicForm_168 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.168", ink);
            }
        }
        
        internal static string MonitorClassicForm_169 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.169", ink);
            }
        }
        
        internal static string MonitorClassicForm_170 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.170", ink);
            }
        }
        
        internal static string MonitorClassicForm_171 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.171", ink);
            }
        }
        
        internal static string MonitorClassicForm_172 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.172", ink);
            }
        }
        
        internal static string MonitorClassicForm_173 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.173", ink);
            }
        }
        
        internal static string MonitorClassicForm_174 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.174", ink);
            }
        }
        
        internal static string MonitorClassicForm_175 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.175", ink);
            }
        }
        
        internal static string MonitorClassicForm_176 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.176", ink);
            }
        }
        
        internal static string MonitorClassicForm_177 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.177", ink);
            }
        }
        
        internal static string MonitorClassicForm_178 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.178", ink);
            }
        }
        
        internal static string MonitorClassicForm_179 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.179", ink);
            }
        }
        
        internal static string MonitorClassicForm_180 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.180", ink);
            }
        }
        
        internal static string MonitorClassicForm_181 {
            get {
                return ResourceManager.GetString("MonitorClassicForm.181", ink);
            }
        }
        
        internal static string MonitorDateString {
            get {
                return ResourceManager.GetString("MonitorDateString", ink);
            }
        }
        
        internal static string MonitorMain_001 {
            get {
                return ResourceManager.GetString("MonitorMain.001", ink);
            }
        }
        
        internal static string MonitorMain_002 {
            get {
                return ResourceManager.GetString("MonitorMain.002", ink);
            }
        }
        
        internal static string MonitorMain_003 {
            get {
                return ResourceManager.GetString("MonitorMain.003", ink);
            }
        }
        
        internal static string MonitorMain_004 {
            get {
                return ResourceManager.GetString("MonitorMain.004", ink);
            }
        }
        
        internal static string MonitorMain_005 {
            get {
                return ResourceManager.GetString("MonitorMain.005", ink);
            }
        }
        
        internal static string MonitorMain_006 {
            get {
                return ResourceManager.GetString("MonitorMain.006", ink);
            }
        }
        
        internal static string MonitorMain_007 {
            get {
                return ResourceManager.GetString("MonitorMain.007", ink);
            }
        }
        
        internal static string MonitorMain_008 {
            get {
                return ResourceManager.GetString("MonitorMain.008", ink);
            }
        }
        
        internal static string MonitorMain_009 {
            get {
                return ResourceManager.GetString("MonitorMain.009", ink);
            }
        }
        
        internal static string MonitorMain_010 {
            get {
                return ResourceManager.GetString("MonitorMain.010", ink);
            }
        }
        
        internal static string MonitorMain_InvalidDateTime {
            get {
                return ResourceManager.GetString("MonitorMain.InvalidDateTime", ink);
            }
        }
        
        internal static string MonitorSettingForDeveloperForm_ListItem_UseLumpMon {
            get {
                return ResourceManager.GetString("MonitorSettingForDeveloperForm.ListItem.UseLumpMon", ink);
            }
        }
        
        internal static string MonitorSettingForDeveloperForm_ListItem_UseTable {
            get {
                return ResourceManager.GetString("MonitorSettingForDeveloperForm.ListItem.UseTable", ink);
            }
        }
        
        internal static string MonitorSettingForDeveloperForm_MonCycle_Auto {
            get {
                return ResourceManager.GetString("MonitorSettingForDeveloperForm.MonCycle.Auto", ink);
            }
        }
        
        internal static string MonitorTrendForm_001 {
            get {
                return ResourceManager.GetString("MonitorTrendForm.001", ink);
            }
        }
        
        internal static string MonitorTrendForm_Font_Large {
            get {
                return ResourceManager.GetString("MonitorTrendForm.Font.Large", ink);
            }
        }
        
        internal static string MonitorTrendForm_Font_Middle {
            get {
                return ResourceManager.GetString("MonitorTrendForm.Font.Middle", ink);
            }
        }
        
        internal static string MonitorTrendForm_Font_Small {
            get {
                return ResourceManager.GetString("MonitorTrendForm.Font.Small", ink);
            }
        }
        
        internal static string MonitorTrendForm_Monitor_Stop {
            get {
                return ResourceManager.GetString("MonitorTrendForm.Monitor.Stop", ink);
            }
        }
        
        internal static System.Drawing.Bitmap MtNetIcon {
            get {
                object obj = ResourceManager.GetObject("MtNetIcon", ink);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string NormalEdition_Activat {
            get {
                return ResourceManager.GetString("NormalEdition_Activat", ink);
            }
        }
        
        internal static System.Drawing.Bitmap OC {
            get {
                object obj = ResourceManager.GetObject("OC", ink);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap OC_light {
            get {
                object obj = ResourceManager.GetObject("OC_light", ink);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string OcFunctionSettingMenuForm_MsgNotSupported {
            get {
                return ResourceManager.GetString("OcFunctionSettingMenuForm.MsgNotSupported", ink);
            }
        }
        
        internal static System.Drawing.Bitmap OfflineMain_Delete {
            get {
                object obj = ResourceManager.GetObject("OfflineMain_Delete", ink);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap OfflineMain_Edit {
            get {
                object obj = ResourceManager.GetObject("OfflineMain_Edit", ink);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap OfflineMain_Exit {
            get {
                object obj = ResourceManager.GetObject("OfflineMain_Exit", ink);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap OfflineMain_Export {
            get {
                object obj = ResourceManager.GetObject("OfflineMain_Export", ink);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap OfflineMain_Graph {
            get {
                object obj = ResourceManager.GetObject("OfflineMain_Graph", ink);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap OfflineMain_Import {
            get {
                object obj = ResourceManager.GetObject("OfflineMain_Import", ink);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap OfflineMain_Mail {
            get {
                object obj = ResourceManager.GetObject("OfflineMain_Mail", ink);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap OfflineMain_Monitor {
            get {
                object obj = ResourceManager.GetObject("OfflineMain_Monitor", ink);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap OfflineMain_TextConvert {
            get {
                object obj = ResourceManager.GetObject("OfflineMain_TextConvert", ink);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string OfflineMainForm_001 {
            get {
                return ResourceManager.GetString("OfflineMainForm.001", ink);
            }
        }
        
        internal static string OfflineMainForm_002 {
            get {
                return ResourceManager.GetString("OfflineMainForm.002", ink);
            }
        }
        
        internal static string OfflineMainForm_003 {
            get {
                return ResourceManager.GetString("OfflineMainForm.003", ink);
            }
        }
        
        internal static string OfflineMainForm_004 {
            get {
                return ResourceManager.GetString("OfflineMainForm.004", ink);
            }
        }
        
        internal static string OfflineMainForm_005 {
            get {
                return ResourceManager.GetString("OfflineMainForm.005", ink);
            }
        }
        
        internal static string OfflineMainForm_006 {
            get {
                return ResourceManager.GetString("OfflineMainForm.006", ink);
            }
        }
        
        internal static string OfflineMainForm_007 {
            get {
                return ResourceManager.GetString("OfflineMainForm.007", ink);
            }
        }
        
        internal static string OfflineMainForm_Button_GraphAndAnalysis {
            get {
                return ResourceManager.GetString("OfflineMainForm.Button.GraphAndAnalysis", ink);
            }
        }
        
        internal static string OfflineMainForm_Button_GraphOnly {
            get {
                return ResourceManager.GetString("OfflineMainForm.Button.GraphOnly", ink);
            }
        }
        
        internal static string OfflineMainForm_Exit_AutoMail_1 {
            get {
                return ResourceManager.GetString("OfflineMainForm.Exit.AutoMail.1", ink);
            }
        }
        
        internal static string OfflineMainForm_Exit_AutoMail_2 {
            get {
                return ResourceManager.GetString("OfflineMainForm.Exit.AutoMail.2", ink);
            }
        }
        
        internal static string OfflineMainForm_Message_AnalyzingMail {
            get {
                return ResourceManager.GetString("OfflineMainForm.Message.AnalyzingMail", ink);
            }
        }
        
        internal static string OfflineMainForm_Message_AutoMail_01 {
            get {
                return ResourceManager.GetString("OfflineMainForm.Message.AutoMail.01", ink);
            }
        }
        
        internal static string OfflineMainForm_Message_AutoMail_02 {
            get {
                return ResourceManager.GetString("OfflineMainForm.Message.AutoMail.02", ink);
            }
        }
        
        internal static string OfflineMainForm_Message_CopySDFFile_NG {
            get {
                return ResourceManager.GetString("OfflineMainForm.Message.CopySDFFile.NG", ink);
            }
        }
        
        internal static string OfflineMainForm_Message_DialupError {
            get {
                return ResourceManager.GetString("OfflineMainForm.Message.DialupError", ink);
            }
        }
        
        internal static string OfflineMainForm_Message_DirectorySet {
            get {
                return ResourceManager.GetString("OfflineMainForm.Message.DirectorySet", ink);
            }
        }
        
        internal static string OfflineMainForm_Message_Failed_Exec_AnalysisTool {
            get {
                return ResourceManager.GetString("OfflineMainForm.Message.Failed.Exec.AnalysisTool", ink);
            }
        }
        
        internal static string OfflineMainForm_Message_Import_SystemInfo {
            get {
                return ResourceManager.GetString("OfflineMainForm.Message.Import.SystemInfo", ink);
            }
        }
        
        internal static string OfflineMainForm_Message_Output_Complete {
            get {
                return ResourceManager.GetString("OfflineMainForm.Message.Output.Complete", ink);
            }
        }
        
        internal static string OfflineMainForm_Message_Output_Failed {
            get {
                return ResourceManager.GetString("OfflineMainForm.Message.Output.Failed", ink);
            }
        }
        
        internal static string OfflineMainForm_Message_OutputMiLaiFormat_NG {
            get {
                return ResourceManager.GetString("OfflineMainForm.Message.OutputMiLaiFormat.NG", ink);
            }
        }
        
        internal static string OfflineMainForm_Message_OutputMiLaiFormat_OK {
            get {
                return ResourceManager.GetString("OfflineMainForm.Message.OutputMiLaiFormat.OK", ink);
            }
        }
        
        internal static string OfflineMainForm_Message_ReceivingMail {
            get {
                return ResourceManager.GetString("OfflineMainForm.Message.ReceivingMail", ink);
            }
        }
        
        internal static string OfflineMainForm_Message_RecvMailComplete {
            get {
                return ResourceManager.GetString("OfflineMainForm.Message.RecvMailComplete", ink);
            }
        }
        
        internal static string OfflineMainForm_Message_RecvMailError {
            get {
                return ResourceManager.GetString("OfflineMainForm.Message.RecvMailError", ink);
            }
        }
        
        internal static string OfflineMainForm_Message_Restart_01 {
            get {
                return ResourceManager.GetString("OfflineMainForm.Message.Restart.01", ink);
            }
        }
        
        internal static string OfflineMainForm_Message_Restart_02 {
            get {
                return ResourceManager.GetString("OfflineMainForm.Message.Restart.02", ink);
            }
        }
        
        internal static string OfflineMainForm_Message_SystemTextCovert {
            get {
                return ResourceManager.GetString("OfflineMainForm.Message.SystemTextCovert", ink);
            }
        }
        
        internal static string OfflineMainForm_MiLaiFormatFile_FileFilter {
            get {
                return ResourceManager.GetString("OfflineMainForm.MiLaiFormatFile.FileFilter", ink);
            }
        }
        
        internal static string OldCdContactAssignmentSettingForm_Message_ConfirmSendSetting {
            get {
                return ResourceManager.GetString("OldCdContactAssignmentSettingForm.Message.ConfirmSendSetting", ink);
            }
        }
        
        internal static string OldCdContactAssignmentSettingForm_Message_InvalidFile {
            get {
                return ResourceManager.GetString("OldCdContactAssignmentSettingForm.Message.InvalidFile", ink);
            }
        }
        
        internal static string OldCdContactAssignmentSettingForm_Message_InvalidFileName {
            get {
                return ResourceManager.GetString("OldCdContactAssignmentSettingForm.Message.InvalidFileName", ink);
            }
        }
        
        internal static string OldCdContactAssignmentSettingForm_Message_InvalidInput {
            get {
                return ResourceManager.GetString("OldCdContactAssignmentSettingForm.Message.InvalidInput", ink);
            }
        }
        
        internal static string OldCdContactAssignmentSettingForm_Message_NotSettingFile {
            get {
                return ResourceManager.GetString("OldCdContactAssignmentSettingForm.Message.NotSettingFile", ink);
            }
        }
        
        internal static string OldCdContactAssignmentSettingForm_Message_SaveFileAll {
            get {
                return ResourceManager.GetString("OldCdContactAssignmentSettingForm.Message.SaveFileAll", ink);
            }
        }
        
        internal static string OldCdContactAssignmentSettingForm_Message_SendSettingFinished {
            get {
                return ResourceManager.GetString("OldCdContactAssignmentSettingForm.Message.SendSettingFinished", ink);
            }
        }
        
        internal static string OldCdForms_CaptionCurrentSetting {
            get {
                return ResourceManager.GetString("OldCdForms.CaptionCurrentSetting", ink);
            }
        }
        
        internal static string OldCdForms_CaptionNextSetting {
            get {
                return ResourceManager.GetString("OldCdForms.CaptionNextSetting", ink);
            }
        }
        
        internal static string OldCdForms_CaptionSlotNo {
            get {
                return ResourceManager.GetString("OldCdForms.CaptionSlotNo", ink);
            }
        }
        
        internal static string OldCdForms_Message_MonitorSlotContactAssignmentFailed1 {
            get {
                return ResourceManager.GetString("OldCdForms.Message.MonitorSlotContactAssignmentFailed1", ink);
            }
        }
        
        internal static string OldCdForms_Message_MonitorSlotContactAssignmentFailed2 {
            get {
                return ResourceManager.GetString("OldCdForms.Message.MonitorSlotContactAssignmentFailed2", ink);
            }
        }
        
        internal static string OldDDCOnsiteAdjustmentForm_Abnormality2Input {
            get {
                return ResourceManager.GetString("OldDDCOnsiteAdjustmentForm.Abnormality2Input", ink);
            }
        }
        
        internal static string OldDDCOnsiteAdjustmentForm_AdjustmentQuit {
            get {
                return ResourceManager.GetString("OldDDCOnsiteAdjustmentForm.AdjustmentQuit", ink);
            }
        }
        
        internal static string OldDDCOnsiteAdjustmentForm_CategoryNoMatch {
            get {
                return ResourceManager.GetString("OldDDCOnsiteAdjustmentForm.CategoryNoMatch", ink);
            }
        }
        
        internal static string OldDDCOnsiteAdjustmentForm_Error {
            get {
                return ResourceManager.GetString("OldDDCOnsiteAdjustmentForm.Error", ink);
            }
        }
        
        internal static string OldDDCOnsiteAdjustmentForm_ErrorReset {
            get {
                return ResourceManager.GetString("OldDDCOnsiteAdjustmentForm.ErrorReset", ink);
            }
        }
        
        internal static string OldDDCOnsiteAdjustmentForm_NoRes {
            get {
                return ResourceManager.GetString("OldDDCOnsiteAdjustmentForm.NoRes", ink);
            }
        }
        
        internal static string OldDDCOnsiteAdjustmentForm_Normal {
            get {
                return ResourceManager.GetString("OldDDCOnsiteAdjustmentForm.Normal", ink);
            }
        }
        
        internal static string OldDDCOnsiteAdjustmentForm_Run {
            get {
                return ResourceManager.GetString("OldDDCOnsiteAdjustmentForm.Run", ink);
            }
        }
        
        internal static string OldDDCOnsiteAdjustmentForm_Stop {
            get {
                return ResourceManager.GetString("OldDDCOnsiteAdjustmentForm.Stop", ink);
            }
        }
        
        internal static string OldDDCOnsiteAdjustmentForm_UnitAdjustmentNoMatch {
            get {
                return ResourceManager.GetString("OldDDCOnsiteAdjustmentForm.UnitAdjustmentNoMatch", ink);
            }
        }
        
        internal static string OldDDCOnsiteAdjustmentForm_UnitErrorCanNotRemove {
            get {
                return ResourceManager.GetString("OldDDCOnsiteAdjustmentForm.UnitErrorCanNotRemove", ink);
            }
        }
        
        internal static string OldDDCOnsiteAdjustmentForm_UnitErrorRemove {
            get {
                return ResourceManager.GetString("OldDDCOnsiteAdjustmentForm.UnitErrorRemove", ink);
            }
        }
        
        internal static string OldEnvMcClassificationSettingForm_Message_BootConfirm {
            get {
                return ResourceManager.GetString("OldEnvMcClassificationSettingForm.Message.BootConfirm", ink);
            }
        }
        
        internal static string OldEnvMcClassificationSettingForm_Message_BootNg {
            get {
                return ResourceManager.GetString("OldEnvMcClassificationSettingForm.Message.BootNg", ink);
            }
        }
        
        internal static string OldEnvMcClassificationSettingForm_Message_BootOk {
            get {
                return ResourceManager.GetString("OldEnvMcClassificationSettingForm.Message.BootOk", ink);
            }
        }
        
        internal static string OldEnvMcClassificationSettingForm_Message_SendConfirm {
            get {
                return ResourceManager.GetString("OldEnvMcClassificationSettingForm.Message.SendConfirm", ink);
            }
        }
        
        internal static string OldEnvMcClassificationSettingForm_Message_SendNg {
            get {
                return ResourceManager.GetString("OldEnvMcClassificationSettingForm.Message.SendNg", ink);
            }
        }
        
        internal static string OldEnvMcClassificationSettingForm_Message_SendOk {
            get {
                return ResourceManager.GetString("OldEnvMcClassificationSettingForm.Message.SendOk", ink);
            }
        }
        
        internal static string OldEnvMcClassificationSettingForm_MessageTitleSendConfirm {
            get {
                return ResourceManager.GetString("OldEnvMcClassificationSettingForm.MessageTitleSendConfirm", ink);
            }
        }
        
        internal static string OldEnvMcClassificationSettingForm_MessageTitleSendFailed {
            get {
                return ResourceManager.GetString("OldEnvMcClassificationSettingForm.MessageTitleSendFailed", ink);
            }
        }
        
        internal static string OldEnvMcClassificationSettingForm_MessageTitleSendSuccess {
            get {
                return ResourceManager.GetString("OldEnvMcClassificationSettingForm.MessageTitleSendSuccess", ink);
            }
        }
        
        internal static string OldEnvMcMonitorForm_Message_ChangeAddressFailed {
            get {
                return ResourceManager.GetString("OldEnvMcMonitorForm.Message.ChangeAddressFailed", ink);
            }
        }
        
        internal static string OldEnvMcMonitorForm_Message_MonitorFailed {
            get {
                return ResourceManager.GetString("OldEnvMcMonitorForm.Message.MonitorFailed", ink);
            }
        }
        
        internal static string OldMeasMcChargeCorrectForm_End {
            get {
                return ResourceManager.GetString("OldMeasMcChargeCorrectForm.End", ink);
            }
        }
        
        internal static string OldMeasMcChargeCorrectForm_NoNeedSend {
            get {
                return ResourceManager.GetString("OldMeasMcChargeCorrectForm.NoNeedSend", ink);
            }
        }
        
        internal static string OldMeasMcChargeCorrectForm_SendConfirm {
            get {
                return ResourceManager.GetString("OldMeasMcChargeCorrectForm.SendConfirm", ink);
            }
        }
        
        internal static string OldMeasMcChargeCorrectForm_SendFailed {
            get {
                return ResourceManager.GetString("OldMeasMcChargeCorrectForm.SendFailed", ink);
            }
        }
        
        internal static string OldMeasMcChargeCorrectForm_SendSuccess {
            get {
                return ResourceManager.GetString("OldMeasMcChargeCorrectForm.SendSuccess", ink);
            }
        }
        
        internal static string OldMeasMcMonitorForm_BtnLabelChangeSetting {
            get {
                return ResourceManager.GetString("OldMeasMcMonitorForm.BtnLabelChangeSetting", ink);
            }
        }
        
        internal static string OldMeasMcMonitorForm_BtnLabelRealTimeMonitor {
            get {
                return ResourceManager.GetString("OldMeasMcMonitorForm.BtnLabelRealTimeMonitor", ink);
            }
        }
        
        internal static string OldMeasMcMonitorForm_BtnLabelStopMonitor {
            get {
                return ResourceManager.GetString("OldMeasMcMonitorForm.BtnLabelStopMonitor", ink);
            }
        }
        
        internal static string OldMeasMcMonitorForm_BtnLabelTestRun {
            get {
                return ResourceManager.GetString("OldMeasMcMonitorForm.BtnLabelTestRun", ink);
            }
        }
        
        internal static string OldMeasMcMonitorForm_Message_ChangeAddressFailed {
            get {
                return ResourceManager.GetString("OldMeasMcMonitorForm.Message.ChangeAddressFailed", ink);
            }
        }
        
        internal static string OldMeasMcMonitorForm_Message_StopMcAdjustment {
            get {
                return ResourceManager.GetString("OldMeasMcMonitorForm.Message.StopMcAdjustment", ink);
            }
        }
        
        internal static string OldMeasMcMonitorForm_Message_StopMcSetting {
            get {
                return ResourceManager.GetString("OldMeasMcMonitorForm.Message.StopMcSetting", ink);
            }
        }
        
        internal static string OldMeasMcMonitorForm_Message_Title_StopMcAdjustment {
            get {
                return ResourceManager.GetString("OldMeasMcMonitorForm.Message.Title.StopMcAdjustment", ink);
            }
        }
        
        internal static string OldMeasMcMonitorForm_Message_Title_StopMcSetting {
            get {
                return ResourceManager.GetString("OldMeasMcMonitorForm.Message.Title.StopMcSetting", ink);
            }
        }
        
        internal static string OldMeasMcMonitorForm_MessageResponseError {
            get {
                return ResourceManager.GetString("OldMeasMcMonitorForm.MessageResponseError", ink);
            }
        }
        
        internal static string OldMeasMcMonitorForm_MessageTitleResponseError {
            get {
                return ResourceManager.GetString("OldMeasMcMonitorForm.MessageTitleResponseError", ink);
            }
        }
        
        internal static string OldMeasMcPulseSettingForm_BtnLabelReturn {
            get {
                return ResourceManager.GetString("OldMeasMcPulseSettingForm.BtnLabelReturn", ink);
            }
        }
        
        internal static string OldMeasMcPulseSettingForm_BtnLabelSend {
            get {
                return ResourceManager.GetString("OldMeasMcPulseSettingForm.BtnLabelSend", ink);
            }
        }
        
        internal static string OldMeasMcPulseSettingForm_MessageResponseError {
            get {
                return ResourceManager.GetString("OldMeasMcPulseSettingForm.MessageResponseError", ink);
            }
        }
        
        internal static string OldMeasMcPulseSettingForm_MessageTitleResponseError {
            get {
                return ResourceManager.GetString("OldMeasMcPulseSettingForm.MessageTitleResponseError", ink);
            }
        }
        
        internal static string OldMeasMcPulseSettingForm_MessageTitleSendConfirm {
            get {
                return ResourceManager.GetString("OldMeasMcPulseSettingForm.MessageTitleSendConfirm", ink);
            }
        }
        
        internal static string OldMeasMcPulseSettingForm_MessageTitleSendFailed {
            get {
                return ResourceManager.GetString("OldMeasMcPulseSettingForm.MessageTitleSendFailed", ink);
            }
        }
        
        internal static string OldMeasMcPulseSettingForm_MessageTitleSendSuccess {
            get {
                return ResourceManager.GetString("OldMeasMcPulseSettingForm.MessageTitleSendSuccess", ink);
            }
        }
        
        internal static string OldMeasMcPulseSettingForm_MessageTitleSettingError {
            get {
                return ResourceManager.GetString("OldMeasMcPulseSettingForm.MessageTitleSettingError", ink);
            }
        }
        
        internal static string OldMeasMcPulseSettingForm_SendConfirm {
            get {
                return ResourceManager.GetString("OldMeasMcPulseSettingForm.SendConfirm", ink);
            }
        }
        
        internal static string OldMeasMcPulseSettingForm_SendFailed {
            get {
                return ResourceManager.GetString("OldMeasMcPulseSettingForm.SendFailed", ink);
            }
        }
        
        internal static string OldMeasMcPulseSettingForm_SendSuccess {
            get {
                return ResourceManager.GetString("OldMeasMcPulseSettingForm.SendSuccess", ink);
            }
        }
        
        internal static string OldMeasMcPulseSettingForm_SettingError {
            get {
                return ResourceManager.GetString("OldMeasMcPulseSettingForm.SettingError", ink);
            }
        }
        
        internal static string OldMeasMcSettingMenuForm_Message_Boot {
            get {
                return ResourceManager.GetString("OldMeasMcSettingMenuForm.Message.Boot", ink);
            }
        }
        
        internal static string OldMeasMcSettingMenuForm_Message_BootFailed {
            get {
                return ResourceManager.GetString("OldMeasMcSettingMenuForm.Message.BootFailed", ink);
            }
        }
        
        internal static string RegexNumber {
            get {
                return ResourceManager.GetString("RegexNumber", ink);
            }
        }
        
        internal static string RegexDateTime {
            get {
                return ResourceManager.GetString("RegexDateTime", ink);
            }
        }
        
        internal static string ReationBehindCertification {
            get {
                return ResourceManager.GetString("ReationBehindCertification", ink);
            }
        }
        
        internal static string RegexNumberFail {
            get {
                return ResourceManager.GetString("RegexNumberFail", ink);
            }
        }
        
        internal static string RegexDateTimeOptionalFail {
            get {
                return ResourceManager.GetString("RegexDateTimeOptionalFail", ink);
            }
        }
        
        internal static string RegexDateTimeOptional {
            get {
                return ResourceManager.GetString("RegexDateTimeOptional", ink);
            }
        }
        
        internal static string RegexStringSizeLessThanFormat {
            get {
                return ResourceManager.GetString("RegexStringSizeLessThanFormat", ink);
            }
        }
        
        internal static string RegexStringSizeGreaterThan {
            get {
                return ResourceManager.GetString("RegexStringSizeGreaterThan", ink);
            }
        }
    }
}
