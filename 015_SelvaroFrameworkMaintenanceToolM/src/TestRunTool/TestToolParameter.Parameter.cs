/*
 * Holds, as compile-time constants, the names used to read the test run parameters: the ini file
 * name, defaults, section names and key names. The class is private and nested, so only
 * TestToolParameter can refer to it. Each SectionName and KeyName constant's value is its own name
 * with that prefix removed. Changing a value therefore changes which ini entry is looked up, and
 * existing files stop matching.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool
{
    public static partial class TestToolParameter
    {
        /// <summary>
        /// 試運転パラメータ ini ファイルのファイル名・セクション名・キー名と既定値（<see cref="TestToolParameter"/> が使用）
        /// </summary>
        private static class Parameter
        {
            /// <summary>パラメータ ini ファイル名</summary>
            public const string BsCtrlTestRunCompressorToolIni = "BsCtrlTestRunCompressorTool.ini";

            /// <summary>NG 判定するエラーコード（カンマ区切り）の既定値：なし</summary>
            public const string DefaultValue_NGErrorCodes = "";
            /// <summary>比較演算子の既定値（Utility.OperateBySign が解釈する ">="）</summary>
            public const string DefaultValue_OperatorGreaterThan = ">=";

            /// <summary>
            /// Fourteen section names. BranchIncorrectSearchClosePort and
            /// BranchIncorrectSearchOpenPort differ only in Close and Open.
            /// </summary>
            public const string SectionNameBranchIncorrectSearchClosePort = "BranchIncorrectSearchClosePort";
            public const string SectionNameBranchIncorrectSearchOpenPort = "BranchIncorrectSearchOpenPort";
            public const string SectionNameDriveDataCollection = "DriveDataCollection";
            public const string SectionNameFWC = "FWC";
            public const string SectionNameGetICBranchNo = "GetICBranchNo";
            public const string SectionNameHasSubcoolInHeating = "HasSubcoolInHeating";
            public const string SectionNameIASCs = "IASCs";
            public const string SectionNameIcFlowCheck = "IcFlowCheck";
            public const string SectionNameIsMissSettingClosedBranch = "IsMissSettingClosedBranch";
            public const string SectionNameIsStartICOperation = "IsStartICOperation";
            public const string SectionNameMonitorCompressorFrequency = "MonitorCompressorFrequency";
            public const string SectionNameOcFanOperationAtBranchSearchHeat = "OcFanOperationAtBranchSearchHeat";
            public const string SectionNameSetHeatingICTargetSC = "SetHeatingICTargetSC";
            public const string SectionNameSetOutdoorUnitExchangerSeparate = "SetOutdoorUnitExchangerSeparate";

            /// <summary>
            /// Sections and keys are each listed in ordinal character order, upper case before
            /// lower case. For example, OSFanControlStartSec precedes OcFanOperationValue, and
            /// TICLThreshold_Y precedes TaoLowerLimit_Y. The four BranchControllerQjThreshold keys
            /// are numbered 0 to 3.
            /// </summary>
            public const string KeyNameBranchControllerQjThreshold0 = "BranchControllerQjThreshold0";
            public const string KeyNameBranchControllerQjThreshold1 = "BranchControllerQjThreshold1";
            public const string KeyNameBranchControllerQjThreshold2 = "BranchControllerQjThreshold2";
            public const string KeyNameBranchControllerQjThreshold3 = "BranchControllerQjThreshold3";
            /// <summary>
            /// Cooling has CheckValue_PipeTempCool and CheckValue_PipeTempCool2, each with an _F
            /// twin; heating has one value with its _F twin.
            /// </summary>
            public const string KeyNameCheckValue_PipeTempCool = "CheckValue_PipeTempCool";
            public const string KeyNameCheckValue_PipeTempCool2 = "CheckValue_PipeTempCool2";
            public const string KeyNameCheckValue_PipeTempCool2_F = "CheckValue_PipeTempCool2_F";
            public const string KeyNameCheckValue_PipeTempCool_F = "CheckValue_PipeTempCool_F";
            public const string KeyNameCheckValue_PipeTempHeat = "CheckValue_PipeTempHeat";
            public const string KeyNameCheckValue_PipeTempHeat_F = "CheckValue_PipeTempHeat_F";
            public const string KeyNameCompressorRunningTime = "CompressorRunningTime";
            public const string KeyNameCycleSec = "CycleSec";
            public const string KeyNameCycleSec_OcFrequencyMonitor = "CycleSec_OcFrequencyMonitor";
            /// <summary>
            /// The Etmin threshold keys pair by name with FanValueAdd and FanValueSubtract below,
            /// and FanValueInit, FanValueMin and FanValueMax complete the fan value set.
            /// </summary>
            public const string KeyNameEtminThresholdToAddFanValue = "EtminThresholdToAddFanValue";
            public const string KeyNameEtminThresholdToSubtractFanValue = "EtminThresholdToSubtractFanValue";
            public const string KeyNameFanControlPercentage = "FanControlPercentage";
            public const string KeyNameFanControlWait = "FanControlWait";
            public const string KeyNameFanValueAdd = "FanValueAdd";
            public const string KeyNameFanValueInit = "FanValueInit";
            public const string KeyNameFanValueMax = "FanValueMax";
            public const string KeyNameFanValueMin = "FanValueMin";
            public const string KeyNameFanValueSubtract = "FanValueSubtract";
            public const string KeyNameFrequencyThreshold = "FrequencyThreshold";
            public const string KeyNameICSubcoolThreshold = "ICSubcoolThreshold";
            public const string KeyNameLEVControlRangeMax = "LEVControlRangeMax";
            public const string KeyNameLEVControlSubValue = "LEVControlSubValue";
            public const string KeyNameLEVControlValue = "LEVControlValue";
            public const string KeyNameLEVControlWait = "LEVControlWait";
            /// <summary>
            /// LimitTime has two suffixed variants. LimitTime_IsMissSettingClosedBranch carries the
            /// name of the IsMissSettingClosedBranch section.
            /// </summary>
            public const string KeyNameLimitTime = "LimitTime";
            public const string KeyNameLimitTime_IsMissSettingClosedBranch = "LimitTime_IsMissSettingClosedBranch";
            public const string KeyNameLimitTime_WakeupOC = "LimitTime_WakeupOC";
            public const string KeyNameMonitorInterval = "MonitorInterval";
            /// <summary>
            /// MonitorMinutes1 and MonitorMinutes2 are separate keys with the same stem.
            /// </summary>
            public const string KeyNameMonitorMinutes1 = "MonitorMinutes1";
            public const string KeyNameMonitorMinutes2 = "MonitorMinutes2";
            /// <summary>
            /// Matches DefaultValue_NGErrorCodes by name.
            /// </summary>
            public const string KeyNameNGErrorCodes = "NGErrorCodes";
            public const string KeyNameOSFanControlStartSec = "OSFanControlStartSec";
            public const string KeyNameOSFixControlStartSec = "OSFixControlStartSec";
            public const string KeyNameOcFanOperationValue = "OcFanOperationValue";
            public const string KeyNameOperationIcNum_1Cycle = "OperationIcNum_1Cycle";
            /// <summary>
            /// The only key naming an operator. The class's one operator default,
            /// DefaultValue_OperatorGreaterThan, holds "&gt;=".
            /// </summary>
            public const string KeyNameOperator_PipeTempCool2 = "Operator_PipeTempCool2";
            public const string KeyNameOutTempThreshold = "OutTempThreshold";
            public const string KeyNameOutdoorTempRangeMax = "OutdoorTempRangeMax";
            public const string KeyNameOutdoorTempRangeMin = "OutdoorTempRangeMin";
            public const string KeyNameOutdoorTempThreshold = "OutdoorTempThreshold";
            public const string KeyNameSCValue = "SCValue";
            public const string KeyNameSubcoolMonitorWait = "SubcoolMonitorWait";
            /// <summary>
            /// Tao limits come in _Y and _R2 sets: _Y has a lower and an upper limit, and _R2 adds
            /// TaoThreshold_R2. TICLThreshold_Y and ThicliThreshold_R2 are spelled with different
            /// capitals, each exactly as written.
            /// </summary>
            public const string KeyNameTICLThreshold_Y = "TICLThreshold_Y";
            public const string KeyNameTaoLowerLimit_R2 = "TaoLowerLimit_R2";
            public const string KeyNameTaoLowerLimit_Y = "TaoLowerLimit_Y";
            public const string KeyNameTaoThreshold_R2 = "TaoThreshold_R2";
            public const string KeyNameTaoUpperLimit_R2 = "TaoUpperLimit_R2";
            public const string KeyNameTaoUpperLimit_Y = "TaoUpperLimit_Y";
            public const string KeyNameTempDiffThreshold = "TempDiffThreshold";
            /// <summary>
            /// ThermoOffMin_DiagCancel and TimeoutMin_DiagCancel share the DiagCancel suffix.
            /// </summary>
            public const string KeyNameThermoOffMin_DiagCancel = "ThermoOffMin_DiagCancel";
            public const string KeyNameThermoOnWaitMin_Heat = "ThermoOnWaitMin_Heat";
            public const string KeyNameThicliThreshold_R2 = "ThicliThreshold_R2";
            /// <summary>
            /// ThresholdTempCooling and ThresholdTempHeating form a cooling and heating pair.
            /// </summary>
            public const string KeyNameThresholdTempCooling = "ThresholdTempCooling";
            public const string KeyNameThresholdTempHeating = "ThresholdTempHeating";
            public const string KeyNameTimeoutMin_DiagCancel = "TimeoutMin_DiagCancel";
            public const string KeyNameTimeoutSec_ForCheckPipeTemp = "TimeoutSec_ForCheckPipeTemp";
            public const string KeyNameTimeoutSec_ForFTimerStart = "TimeoutSec_ForFTimerStart";
            public const string KeyNameTimeoutSec_WaitAfterIcDrive = "TimeoutSec_WaitAfterIcDrive";
            public const string KeyNameTimes_CheckPipeTemp = "Times_CheckPipeTemp";
            public const string KeyNameWaitSec_AfterFTimerStart = "WaitSec_AfterFTimerStart";
            public const string KeyNameWaitSec_AfterOcFanOperation = "WaitSec_AfterOcFanOperation";
            public const string KeyNameWaitSec_BeforeDiag = "WaitSec_BeforeDiag";
            /// <summary>
            /// The key text keeps its lower-case "after", unlike the other WaitSec_After keys;
            /// editing it changes the key looked up.
            /// </summary>
            public const string KeyNameWaitSec_afterFixBcEv = "WaitSec_afterFixBcEv";
        }
    }
}
