namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties {
    using System;
    
    
    internal partial class Resources {
        
        internal static string CustomerSettingForm_005 {
            get {
                return ResourceManager.GetString("CustomerSettingForm_005", ink);
            }
        }
        
        internal static string CustomerSettingForm_006 {
            get {
                return ResourceManager.GetString("CustomerSettingForm_006", ink);
            }
        }
        
        internal static string CustomerSettingForm_007 {
            get {
                return ResourceManager.GetString("CustomerSettingForm_007", ink);
            }
        }
        
        internal static string CustomerSettingForm_008 {
            get {
                return ResourceManager.GetString("CustomerSettingForm_008", ink);
            }
        }
        
        internal static string CustomerSettingForm_009 {
            get {
                return ResourceManager.GetString("CustomerSettingForm_009", ink);
            }
        }
        
        internal static string CustomerSettingForm_010 {
            get {
                return ResourceManager.GetString("CustomerSettingForm_010", ink);
            }
        }
        
        internal static string CustomerSettingForm_011 {
            get {
                return ResourceManager.GetString("CustomerSettingForm_011", ink);
            }
        }
        
        internal static string CustomerSettingForm_012 {
            get {
                return ResourceManager.GetString("CustomerSettingForm_012", ink);
            }
        }
        
        internal static string CustomerSettingForm_013 {
            get {
                return ResourceManager.GetString("CustomerSettingForm_013", ink);
            }
        }
        
        internal static string CustomerSettingForm_014 {
            get {
                return ResourceManager.GetString("CustomerSettingForm_014", ink);
            }
        }
        
        internal static string CustomerSettingForm_015 {
            get {
                return ResourceManager.GetString("CustomerSettingForm_015", ink);
            }
        }
        
        internal static string CustomerSettingForm_016 {
            get {
                return ResourceManager.GetString("CustomerSettingForm_016", ink);
            }
        }
        
        internal static string CustomerSettingForm_017 {
            get {
                return ResourceManager.GetString("CustomerSettingForm_017", ink);
            }
        }
        
        internal static string CustomerSettingForm_018 {
            get {
                return ResourceManager.GetString("CustomerSettingForm_018", ink);
            }
        }
        
        internal static string CustomerSettingForm_019 {
            get {
                return ResourceManager.GetString("CustomerSettingForm_019", ink);
            }
        }
        
        internal static string CustomerSettingForm_020 {
            get {
                return ResourceManager.GetString("CustomerSettingForm_020", ink);
            }
        }
        
        internal static string CustomerSettingForm_021 {
            get {
                return ResourceManager.GetString("CustomerSettingForm_021", ink);
            }
        }
        
        internal static string CustomerSettingForm_022 {
            get {
                return ResourceManager.GetString("CustomerSettingForm_022", ink);
            }
        }
        
        internal static string CustomerSettingForm_023 {
            get {
                return ResourceManager.GetString("CustomerSettingForm_023", ink);
            }
        }
        
        internal static string CustomerSettingForm_024 {
            get {
                return ResourceManager.GetString("CustomerSettingForm_024", ink);
            }
        }
        
        internal static string CustomerSettingForm_025 {
            get {
                return ResourceManager.GetString("CustomerSettingForm_025", ink);
            }
        }

        internal static string DashMark {
            get {
                return ResourceManager.GetString("DashMark", ink);
            }
        }
        
        internal static string DateTime {
            get {
                return ResourceManager.GetString("DateTime", ink);
            }
        }
        
        internal static string DateTimeSettingForm_DataError {
            get {
                return ResourceManager.GetString("DateTimeSettingForm_DataError", ink);
            }
        }
        
        internal static string DateTimeSettingForm_DateFormat {
            get {
                return ResourceManager.GetString("DateTimeSettingForm_DateFormat", ink);
            }
        }
        
        internal static string DateTimeSettingForm_NotAvailable {
            get {
                return ResourceManager.GetString("DateTimeSettingForm_NotAvailable", ink);
            }
        }
        
        internal static string DateTimeSettingForm_NotSet {
            get {
                return ResourceManager.GetString("DateTimeSettingForm_NotSet", ink);
            }
        }
        
        internal static string DateTimeSettingForm_NoUnit {
            get {
                return ResourceManager.GetString("DateTimeSettingForm_NoUnit", ink);
            }
        }
        
        internal static string DateTimeSettingForm_SendCompleted {
            get {
                return ResourceManager.GetString("DateTimeSettingForm_SendCompleted", ink);
            }
        }
        
        internal static string DateTimeSettingForm_SendConfirm {
            get {
                return ResourceManager.GetString("DateTimeSettingForm_SendConfirm", ink);
            }
        }
        
        internal static string DateTimeSettingForm_SendNg {
            get {
                return ResourceManager.GetString("DateTimeSettingForm_SendNg", ink);
            }
        }
        
        internal static string DateTimeSettingForm_SendOk {
            get {
                return ResourceManager.GetString("DateTimeSettingForm_SendOk", ink);
            }
        }
        
        internal static string DateTimeSettingIndividualForm_DataError {
            get {
                return ResourceManager.GetString("DateTimeSettingIndividualForm_DataError", ink);
            }
        }
        
        internal static string DateTimeSettingIndividualForm_NotAvailable {
            get {
                return ResourceManager.GetString("DateTimeSettingIndividualForm_NotAvailable", ink);
            }
        }
        
        internal static string DateTimeSettingIndividualForm_NoUnit {
            get {
                return ResourceManager.GetString("DateTimeSettingIndividualForm_NoUnit", ink);
            }
        }
        
        internal static string DateTimeSettingIndividualForm_SendNg {
            get {
                return ResourceManager.GetString("DateTimeSettingIndividualForm_SendNg", ink);
            }
        }
        
        internal static string DateTimeSettingIndividualForm_SendOk {
            get {
                return ResourceManager.GetString("DateTimeSettingIndividualForm_SendOk", ink);
            }
        }
        
        internal static string DcInterlockControlForm_Message_CapacitySaveOptNotPermitted {
            get {
                return ResourceManager.GetString("DcInterlockControlForm_Message_CapacitySaveOptNotPermitted", ink);
            }
        }
        
        internal static string DcInterlockControlForm_Message_ChangeAddressFailed {
            get {
                return ResourceManager.GetString("DcInterlockControlForm_Message_ChangeAddressFailed", ink);
            }
        }
        
        internal static string DcInterlockControlForm_Message_ChNotConfigured {
            get {
                return ResourceManager.GetString("DcInterlockControlForm_Message_ChNotConfigured", ink);
            }
        }
        
        internal static string DcInterlockControlForm_Message_ConfirmDelete {
            get {
                return ResourceManager.GetString("DcInterlockControlForm_Message_ConfirmDelete", ink);
            }
        }
        
        internal static string DcInterlockControlForm_Message_ConfirmOverwrite {
            get {
                return ResourceManager.GetString("DcInterlockControlForm_Message_ConfirmOverwrite", ink);
            }
        }
        
        internal static string DcInterlockControlForm_Message_EnvMcNotConfigured {
            get {
                return ResourceManager.GetString("DcInterlockControlForm_Message_EnvMcNotConfigured", ink);
            }
        }
        
        internal static string DcInterlockControlForm_Message_FanSpeedOptNotPermitted {
            get {
                return ResourceManager.GetString("DcInterlockControlForm_Message_FanSpeedOptNotPermitted", ink);
            }
        }
        
        internal static string DcInterlockControlForm_Message_InterlockNumber {
            get {
                return ResourceManager.GetString("DcInterlockControlForm_Message_InterlockNumber", ink);
            }
        }
        
        internal static string DcInterlockControlForm_Message_InvalidSetting1 {
            get {
                return ResourceManager.GetString("DcInterlockControlForm_Message_InvalidSetting1", ink);
            }
        }
        
        internal static string DcInterlockControlForm_Message_InvalidSetting2 {
            get {
                return ResourceManager.GetString("DcInterlockControlForm_Message_InvalidSetting2", ink);
            }
        }
        
        internal static string DcInterlockControlForm_Message_MonitorSettingFailed {
            get {
                return ResourceManager.GetString("DcInterlockControlForm_Message_MonitorSettingFailed", ink);
            }
        }
        
        internal static string DcInterlockControlForm_Message_TemperatureOptNotPermitted {
            get {
                return ResourceManager.GetString("DcInterlockControlForm_Message_TemperatureOptNotPermitted", ink);
            }
        }
        
        internal static string DcOperationTimeResetForm_SendSettingConfirm {
            get {
                return ResourceManager.GetString("DcOperationTimeResetForm_SendSettingConfirm", ink);
            }
        }
        
        internal static string DcOperationTimeResetForm_SendSettingFailed {
            get {
                return ResourceManager.GetString("DcOperationTimeResetForm_SendSettingFailed", ink);
            }
        }
        
        internal static string DcOperationTimeResetForm_SendSettingSuccess {
            get {
                return ResourceManager.GetString("DcOperationTimeResetForm_SendSettingSuccess", ink);
            }
        }
        
        internal static string DcOutputControlForm_MonitorFailed {
            get {
                return ResourceManager.GetString("DcOutputControlForm_MonitorFailed", ink);
            }
        }
        
        internal static string DcOutputControlForm_SendSettingConfirm {
            get {
                return ResourceManager.GetString("DcOutputControlForm_SendSettingConfirm", ink);
            }
        }
        
        internal static string DcOutputControlForm_SendSettingFailed {
            get {
                return ResourceManager.GetString("DcOutputControlForm_SendSettingFailed", ink);
            }
        }
        
        internal static string DcOutputControlForm_SendSettingSuccess {
            get {
                return ResourceManager.GetString("DcOutputControlForm_SendSettingSuccess", ink);
            }
        }
        
        internal static string DcStatusMonitorForm_Message_ChangeAddressFailed {
            get {
                return ResourceManager.GetString("DcStatusMonitorForm_Message_ChangeAddressFailed", ink);
            }
        }
        
        internal static string DcStatusMonitorForm_Message_MonitorIOStatusFailed {
            get {
                return ResourceManager.GetString("DcStatusMonitorForm_Message_MonitorIOStatusFailed", ink);
            }
        }
        
        internal static string DcTimeSettingForm_MonitorConfirm {
            get {
                return ResourceManager.GetString("DcTimeSettingForm_MonitorConfirm", ink);
            }
        }
        
        internal static string DcTimeSettingForm_MonitorFailed {
            get {
                return ResourceManager.GetString("DcTimeSettingForm_MonitorFailed", ink);
            }
        }
        
        internal static string DemandIFLevelMonitorForm_Message_InvalidUnit {
            get {
                return ResourceManager.GetString("DemandIFLevelMonitorForm_Message_InvalidUnit", ink);
            }
        }
        
        internal static string DemandIFLevelMonitorForm_Message_NoValidUnit {
            get {
                return ResourceManager.GetString("DemandIFLevelMonitorForm_Message_NoValidUnit", ink);
            }
        }
        
        internal static string Detection {
            get {
                return ResourceManager.GetString("Detection", ink);
            }
        }
        
        internal static string DipSwitchSettingForm_MonitorFailed {
            get {
                return ResourceManager.GetString("DipSwitchSettingForm_MonitorFailed", ink);
            }
        }
        
        internal static string Display_AttributeName_AU {
            get {
                return ResourceManager.GetString("Display_AttributeName_AU", ink);
            }
        }
        
        internal static string Display_AttributeName_BC {
            get {
                return ResourceManager.GetString("Display_AttributeName_BC", ink);
            }
        }
        
        internal static string Display_AttributeName_BU {
            get {
                return ResourceManager.GetString("Display_AttributeName_BU", ink);
            }
        }
        
        internal static string Display_AttributeName_CE {
            get {
                return ResourceManager.GetString("Display_AttributeName_CE", ink);
            }
        }
        
        internal static string Display_AttributeName_CE_G {
            get {
                return ResourceManager.GetString("Display_AttributeName_CE_G", ink);
            }
        }
        
        internal static string Display_AttributeName_CE_S {
            get {
                return ResourceManager.GetString("Display_AttributeName_CE_S", ink);
            }
        }
        
        internal static string Display_AttributeName_DC {
            get {
                return ResourceManager.GetString("Display_AttributeName_DC", ink);
            }
        }
        
        internal static string Display_AttributeName_DO {
            get {
                return ResourceManager.GetString("Display_AttributeName_DO", ink);
            }
        }
        
        internal static string Display_AttributeName_DOAS {
            get {
                return ResourceManager.GetString("Display_AttributeName_DOAS", ink);
            }
        }
        
        internal static string Display_AttributeName_DU {
            get {
                return ResourceManager.GetString("Display_AttributeName_DU", ink);
            }
        }
        
        internal static string Display_AttributeName_FCU {
            get {
                return ResourceManager.GetString("Display_AttributeName_FCU", ink);
            }
        }
        
        internal static string Display_AttributeName_FU {
            get {
                return ResourceManager.GetString("Display_AttributeName_FU", ink);
            }
        }
        
        internal static string Display_AttributeName_HB {
            get {
                return ResourceManager.GetString("Display_AttributeName_HB", ink);
            }
        }
        
        internal static string Display_AttributeName_HU {
            get {
                return ResourceManager.GetString("Display_AttributeName_HU", ink);
            }
        }
        
        internal static string Display_AttributeName_IC {
            get {
                return ResourceManager.GetString("Display_AttributeName_IC", ink);
            }
        }
        
        internal static string Display_AttributeName_IC_HVRF {
            get {
                return ResourceManager.GetString("Display_AttributeName_IC_HVRF", ink);
            }
        }
        
        internal static string Display_AttributeName_IC_KIM {
            get {
                return ResourceManager.GetString("Display_AttributeName_IC_KIM", ink);
            }
        }
        
        internal static string Display_AttributeName_IC_MDS {
            get {
                return ResourceManager.GetString("Display_AttributeName_IC_MDS", ink);
            }
        }
        
        internal static string Display_AttributeName_IC_Mseries {
            get {
                return ResourceManager.GetString("Display_AttributeName_IC_Mseries", ink);
            }
        }
        
        internal static string Display_AttributeName_IC_Pseries {
            get {
                return ResourceManager.GetString("Display_AttributeName_IC_Pseries", ink);
            }
        }
        
        internal static string Display_AttributeName_LC {
            get {
                return ResourceManager.GetString("Display_AttributeName_LC", ink);
            }
        }
        
        internal static string Display_AttributeName_MB {
            get {
                return ResourceManager.GetString("Display_AttributeName_MB", ink);
            }
        }
        
        internal static string Display_AttributeName_MBHV {
            get {
                return ResourceManager.GetString("Display_AttributeName_MBHV", ink);
            }
        }
        
        internal static string Display_AttributeName_OC {
            get {
                return ResourceManager.GetString("Display_AttributeName_OC", ink);
            }
        }
        
        internal static string Display_AttributeName_OCref {
            get {
                return ResourceManager.GetString("Display_AttributeName_OCref", ink);
            }
        }
        
        internal static string Display_AttributeName_PUMY {
            get {
                return ResourceManager.GetString("Display_AttributeName_PUMY", ink);
            }
        }
        
        internal static string Display_AttributeName_SV {
            get {
                return ResourceManager.GetString("Display_AttributeName_SV", ink);
            }
        }
        
        internal static string DriveOperationBcForm_LEVFixed_Off {
            get {
                return ResourceManager.GetString("DriveOperationBcForm_LEVFixed_Off", ink);
            }
        }
        
        internal static string DriveOperationBcForm_LEVFixed_On {
            get {
                return ResourceManager.GetString("DriveOperationBcForm_LEVFixed_On", ink);
            }
        }
        
        internal static string DriveOperationBcForm_Message_001 {
            get {
                return ResourceManager.GetString("DriveOperationBcForm_Message_001", ink);
            }
        }
        
        internal static string DriveOperationBcForm_Message_002 {
            get {
                return ResourceManager.GetString("DriveOperationBcForm_Message_002", ink);
            }
        }
        
        internal static string DriveOperationBcForm_Message_003 {
            get {
                return ResourceManager.GetString("DriveOperationBcForm_Message_003", ink);
            }
        }
        
        internal static string DriveOperationBcForm_Message_004 {
            get {
                return ResourceManager.GetString("DriveOperationBcForm_Message_004", ink);
            }
        }
        
        internal static string DriveOperationBcForm_Message_LEV {
            get {
                return ResourceManager.GetString("DriveOperationBcForm_Message_LEV", ink);
            }
        }
        
        internal static string DriveOperationBcForm_Message_SV {
            get {
                return ResourceManager.GetString("DriveOperationBcForm_Message_SV", ink);
            }
        }
        
        internal static string DriveOperationBcForm_SVFixed_Off {
            get {
                return ResourceManager.GetString("DriveOperationBcForm_SVFixed_Off", ink);
            }
        }
        
        internal static string DriveOperationBcForm_SVFixed_On {
            get {
                return ResourceManager.GetString("DriveOperationBcForm_SVFixed_On", ink);
            }
        }
        
        internal static string DriveOperationForm_Message_ChangeAdr_001 {
            get {
                return ResourceManager.GetString("DriveOperationForm_Message_ChangeAdr_001", ink);
            }
        }
        
        internal static string DriveOperationForm_Message_Opemode_001 {
            get {
                return ResourceManager.GetString("DriveOperationForm_Message_Opemode_001", ink);
            }
        }
        
        internal static string DriveOperationForm_Message_Opemode_002 {
            get {
                return ResourceManager.GetString("DriveOperationForm_Message_Opemode_002", ink);
            }
        }
        
        internal static string DriveOperationForm_Message_Send_001 {
            get {
                return ResourceManager.GetString("DriveOperationForm_Message_Send_001", ink);
            }
        }
        
        internal static string DriveOperationForm_Message_Send_002 {
            get {
                return ResourceManager.GetString("DriveOperationForm_Message_Send_002", ink);
            }
        }
        
        internal static string DriveOperationForm_Message_Send_Err_001 {
            get {
                return ResourceManager.GetString("DriveOperationForm_Message_Send_Err_001", ink);
            }
        }
        
        internal static string DriveOperationForm_Message_Tx_001 {
            get {
                return ResourceManager.GetString("DriveOperationForm_Message_Tx_001", ink);
            }
        }
        
        internal static string DriveOperationHVRFForm_MsgLevMonitorFailed {
            get {
                return ResourceManager.GetString("DriveOperationHVRFForm_MsgLevMonitorFailed", ink);
            }
        }
        
        internal static string DriveOperationHVRFForm_MsgLevSettingFailed {
            get {
                return ResourceManager.GetString("DriveOperationHVRFForm_MsgLevSettingFailed", ink);
            }
        }
        
        internal static string DriveOperationHVRFForm_MsgNotSupported {
            get {
                return ResourceManager.GetString("DriveOperationHVRFForm_MsgNotSupported", ink);
            }
        }
        
        internal static string DriveOperationHVRFForm_MsgSvMonitorFailed {
            get {
                return ResourceManager.GetString("DriveOperationHVRFForm_MsgSvMonitorFailed", ink);
            }
        }
        
        internal static string DriveOperationHVRFForm_MsgSvSettingFailed {
            get {
                return ResourceManager.GetString("DriveOperationHVRFForm_MsgSvSettingFailed", ink);
            }
        }
        
        internal static string DriveOperationHVRFForm_MsgVBMonitorFailed {
            get {
                return ResourceManager.GetString("DriveOperationHVRFForm_MsgVBMonitorFailed", ink);
            }
        }
        
        internal static string DriveOperationHVRFForm_MsgVBSettingFailed {
            get {
                return ResourceManager.GetString("DriveOperationHVRFForm_MsgVBSettingFailed", ink);
            }
        }
        
        internal static string DriveOperationNewBcForm_Fixed_Off {
            get {
                return ResourceManager.GetString("DriveOperationNewBcForm_Fixed_Off", ink);
            }
        }
        
        internal static string DriveOperationNewBcForm_Fixed_On {
            get {
                return ResourceManager.GetString("DriveOperationNewBcForm_Fixed_On", ink);
            }
        }
        
        internal static string DriveOperationNewBcForm_Message_001 {
            get {
                return ResourceManager.GetString("DriveOperationNewBcForm_Message_001", ink);
            }
        }
        
        internal static string DriveOperationNewBcForm_Message_002 {
            get {
                return ResourceManager.GetString("DriveOperationNewBcForm_Message_002", ink);
            }
        }
        
        internal static string DriveOperationNewBcForm_Message_003 {
            get {
                return ResourceManager.GetString("DriveOperationNewBcForm_Message_003", ink);
            }
        }
        
        internal static string DriveOperationNewBcForm_Message_004 {
            get {
                return ResourceManager.GetString("DriveOperationNewBcForm_Message_004", ink);
            }
        }
        
        internal static string DriveOperationNewBcForm_Message_Error {
            get {
                return ResourceManager.GetString("DriveOperationNewBcForm_Message_Error", ink);
            }
        }
        
        internal static string DriveOperationNewBcForm_Message_Fixed_Release {
            get {
                return ResourceManager.GetString("DriveOperationNewBcForm_Message_Fixed_Release", ink);
            }
        }
        
        internal static string DriveOperationNewBcForm_Message_LEV {
            get {
                return ResourceManager.GetString("DriveOperationNewBcForm_Message_LEV", ink);
            }
        }
        
        internal static string DriveOperationNewBcForm_Message_SV {
            get {
                return ResourceManager.GetString("DriveOperationNewBcForm_Message_SV", ink);
            }
        }

        internal static string DriveRecorderExportCompleted {
            get {
                return ResourceManager.GetString("DriveRecorderExportCompleted", ink);
            }
        }

        internal static string EditMonitorDataInfomationForm_001 {
            get {
                return ResourceManager.GetString("EditMonitorDataInfomationForm_001", ink);
            }
        }

        internal static string EditMonitorDataInfomationForm_002 {
            get {
                return ResourceManager.GetString("EditMonitorDataInfomationForm_002", ink);
            }
        }

        internal static string EnvMcMeasuredValueHistoryForm_MonitorFailed {
            get {
                return ResourceManager.GetString("EnvMcMeasuredValueHistoryForm_MonitorFailed", ink);
            }
        }

        internal static string EnvMcMeasurementCategorySettingForm_MonitorFailed {
            get {
                return ResourceManager.GetString("EnvMcMeasurementCategorySettingForm_MonitorFailed", ink);
            }
        }

        internal static string EnvMcMonitorForm_Message_ChangeAddressFailed {
            get {
                return ResourceManager.GetString("EnvMcMonitorForm_Message_ChangeAddressFailed", ink);
            }
        }

        internal static string EnvMcMonitorForm_Message_MonitorMeasuredValueFailed {
            get {
                return ResourceManager.GetString("EnvMcMonitorForm_Message_MonitorMeasuredValueFailed", ink);
            }
        }

        internal static string EnvMcMonitorForm_Message_MonitorSettingFailed {
            get {
                return ResourceManager.GetString("EnvMcMonitorForm_Message_MonitorSettingFailed", ink);
            }
        }

        internal static string EnvMcOutOfLimitAlarmHistoryForm_ClearConfirm {
            get {
                return ResourceManager.GetString("EnvMcOutOfLimitAlarmHistoryForm_ClearConfirm", ink);
            }
        }

        internal static string EnvMcOutOfLimitAlarmHistoryForm_ClearFailed {
            get {
                return ResourceManager.GetString("EnvMcOutOfLimitAlarmHistoryForm_ClearFailed", ink);
            }
        }

        internal static string EnvMcOutOfLimitAlarmHistoryForm_ClearSuccess {
            get {
                return ResourceManager.GetString("EnvMcOutOfLimitAlarmHistoryForm_ClearSuccess", ink);
            }
        }

        internal static string EnvMcOutOfLimitAlarmHistoryForm_MonitorFailed {
            get {
                return ResourceManager.GetString("EnvMcOutOfLimitAlarmHistoryForm_MonitorFailed", ink);
            }
        }

        internal static string EnvMcPt100DetectionForm_MonitorFailed {
            get {
                return ResourceManager.GetString("EnvMcPt100DetectionForm_MonitorFailed", ink);
            }
        }

        internal static string EnvMcSettingForm_AlarmLevelOutOfRange {
            get {
                return ResourceManager.GetString("EnvMcSettingForm_AlarmLevelOutOfRange", ink);
            }
        }

        internal static string EnvMcSettingForm_CategoryNotSelected {
            get {
                return ResourceManager.GetString("EnvMcSettingForm_CategoryNotSelected", ink);
            }
        }

        internal static string EnvMcSettingForm_CmbItemCelsius {
            get {
                return ResourceManager.GetString("EnvMcSettingForm_CmbItemCelsius", ink);
            }
        }

        internal static string EnvMcSettingForm_CmbItemFahrenheit {
            get {
                return ResourceManager.GetString("EnvMcSettingForm_CmbItemFahrenheit", ink);
            }
        }

        internal static string EnvMcSettingForm_CmbItemHumidity {
            get {
                return ResourceManager.GetString("EnvMcSettingForm_CmbItemHumidity", ink);
            }
        }

        internal static string EnvMcSettingForm_InvalidAlarmLevel {
            get {
                return ResourceManager.GetString("EnvMcSettingForm_InvalidAlarmLevel", ink);
            }
        }

        internal static string EnvMcSettingForm_InvalidMeasRange {
            get {
                return ResourceManager.GetString("EnvMcSettingForm_InvalidMeasRange", ink);
            }
        }

        internal static string ErrorReportBulletinHistoryForm_CinfirmLogClear {
            get {
                return ResourceManager.GetString("ErrorReportBulletinHistoryForm_CinfirmLogClear", ink);
            }
        }

        internal static string ErrorReportBulletinHistoryForm_LogClearCompleted {
            get {
                return ResourceManager.GetString("ErrorReportBulletinHistoryForm_LogClearCompleted", ink);
            }
        }

        internal static string ErrorReportBulletinHistoryForm_LogClearFailed {
            get {
                return ResourceManager.GetString("ErrorReportBulletinHistoryForm_LogClearFailed", ink);
            }
        }

        internal static string ErrorReportHistory_001 {
            get {
                return ResourceManager.GetString("ErrorReportHistory_001", ink);
            }
        }

        internal static string ErrorReportHistory_002 {
            get {
                return ResourceManager.GetString("ErrorReportHistory_002", ink);
            }
        }

        internal static string ErrorReportHistory_003 {
            get {
                return ResourceManager.GetString("ErrorReportHistory_003", ink);
            }
        }

        internal static string ErrorReportHistory_004 {
            get {
                return ResourceManager.GetString("ErrorReportHistory_004", ink);
            }
        }

        internal static string ErrorReportHistory_005 {
            get {
                return ResourceManager.GetString("ErrorReportHistory_005", ink);
            }
        }

        internal static string ErrorReportHistory_006 {
            get {
                return ResourceManager.GetString("ErrorReportHistory_006", ink);
            }
        }

        internal static string ErrorReportHistory_007 {
            get {
                return ResourceManager.GetString("ErrorReportHistory_007", ink);
            }
        }

        internal static string ErrorReportHistory_008 {
            get {
                return ResourceManager.GetString("ErrorReportHistory_008", ink);
            }
        }

        internal static string ErrorReportHistory_009 {
            get {
                return ResourceManager.GetString("ErrorReportHistory_009", ink);
            }
        }

        internal static string ErrorReportHistory_010 {
            get {
                return ResourceManager.GetString("ErrorReportHistory_010", ink);
            }
        }

        internal static string ErrorReportHistoryForm_DateFormat {
            get {
                return ResourceManager.GetString("ErrorReportHistoryForm_DateFormat", ink);
            }
        }

        internal static string ErrorReportHistoryForm_Grid_DateTime {
            get {
                return ResourceManager.GetString("ErrorReportHistoryForm_Grid_DateTime", ink);
            }
        }

        internal static string ErrorReportHistoryForm_Grid_DateTime_HWHP {
            get {
                return ResourceManager.GetString("ErrorReportHistoryForm_Grid_DateTime_HWHP", ink);
            }
        }

        internal static string ErrorReportHistoryForm_Grid_Flag {
            get {
                return ResourceManager.GetString("ErrorReportHistoryForm_Grid_Flag", ink);
            }
        }

        internal static string ErrorReportHistoryForm_Grid_Flag_HWHP {
            get {
                return ResourceManager.GetString("ErrorReportHistoryForm_Grid_Flag_HWHP", ink);
            }
        }

        internal static string ErrorReportMNCProtocolSettingForm_NG {
            get {
                return ResourceManager.GetString("ErrorReportMNCProtocolSettingForm_NG", ink);
            }
        }

        internal static string ErrorReportMNCProtocolSettingForm_OK_001 {
            get {
                return ResourceManager.GetString("ErrorReportMNCProtocolSettingForm_OK_001", ink);
            }
        }

        internal static string ErrorReportMNCProtocolSettingForm_OK_002 {
            get {
                return ResourceManager.GetString("ErrorReportMNCProtocolSettingForm_OK_002", ink);
            }
        }
        
        internal static string ErrorReportMNCProtocolSettingForm_Setting {
            get {
                return ResourceManager.GetString("ErrorReportMNCProtocolSettingForm_Setting", ink);
            }
        }

        internal static string ErrorReportModeSettingForm_ConfirmConnectMon {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_ConfirmConnectMon", ink);
            }
        }

        internal static string ErrorReportModeSettingForm_ConfirmContentMon {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_ConfirmContentMon", ink);
            }
        }

        internal static string ErrorReportModeSettingForm_ConfirmSendCancellAll {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_ConfirmSendCancellAll", ink);
            }
        }

        internal static string ErrorReportModeSettingForm_ConfirmSendSetting_Modem1 {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_ConfirmSendSetting_Modem1", ink);
            }
        }

        internal static string ErrorReportModeSettingForm_ConfirmSendSetting_Modem2 {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_ConfirmSendSetting_Modem2", ink);
            }
        }

        internal static string ErrorReportModeSettingForm_ConfirmSendSetting_Modem3 {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_ConfirmSendSetting_Modem3", ink);
            }
        }

        internal static string ErrorReportModeSettingForm_ConfirmSendSetting_RS232C1 {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_ConfirmSendSetting_RS232C1", ink);
            }
        }

        internal static string ErrorReportModeSettingForm_ConfirmSendSetting_RS232C2 {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_ConfirmSendSetting_RS232C2", ink);
            }
        }

        internal static string ErrorReportModeSettingForm_ConfirmSendSetting_RS232C3 {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_ConfirmSendSetting_RS232C3", ink);
            }
        }

        internal static string ErrorReportModeSettingForm_ConfirmSendSettingChanged1 {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_ConfirmSendSettingChanged1", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_ConfirmSendSettingChanged2 {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_ConfirmSendSettingChanged2", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_ConfirmSendSettingChanged3 {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_ConfirmSendSettingChanged3", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_ConfirmSendSettingChanged4 {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_ConfirmSendSettingChanged4", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_ConfirmSendSettingOther {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_ConfirmSendSettingOther", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_ConfirmTestReport1 {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_ConfirmTestReport1", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_ConfirmTestReport2 {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_ConfirmTestReport2", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_ConfirmTestReport3 {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_ConfirmTestReport3", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_ConnInfoAddr {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_ConnInfoAddr", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_ConnInfoAttr {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_ConnInfoAttr", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_ConnInfoLabel {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_ConnInfoLabel", ink);
            }
        }
        
        internal static string ErrorReportModeSettingForm_MsgCancellAllCompleted1 {
            get {
                return ResourceManager.GetString("ErrorReportModeSettingForm_MsgCancellAllCompleted1", ink);
            }
        }
    }
}
