/*
 * Holds one DC interlock entry and its run conditions as pairs of sub-models; each field starts as
 * a new empty instance, so none is null until code assigns null.
 */
using System;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>DCのインターロック1件(動作条件と指令)</summary>
    [Serializable]
    public class MNetInterlockControlModel
    {
        public MNetInterlockOperationModel InterlockOperation = new MNetInterlockOperationModel();
        public MNetInterlockOperationCmdModel InterlockOperationCmd = new MNetInterlockOperationCmdModel();
    }

    /// <summary>DCインターロックの特殊条件(運転モードと異常出力の設定)</summary>
    public class InterlockRunConditionModel
    {
        public InterlockRunModeModel OperationMode = new InterlockRunModeModel();
        public ErrorReportSettingModel ReportSetting = new ErrorReportSettingModel();
    }
}
