/*
 * Holds the data for one environment-measuring MC interlock and its special conditions; each model
 * field starts as a new empty instance, and the interval stays null until it is set.
 */
using System;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>環境計測MCのインターロック1件(動作条件と指令)</summary>
    [Serializable]
    public class InterlockControlModel
    {
        public InterlockOperationModel InterlockOperation = new InterlockOperationModel();
        public InterlockOperationCmdModel InterlockOperationCmd = new InterlockOperationCmdModel();
    }

    /// <summary>環境計測MCのインターロックの特殊条件(運転モードと確認動作間隔)</summary>
    public class InterlockControlSpecialConditionModel
    {
        public InterlockOperationModeModel OperationMode = new InterlockOperationModeModel();
        /// <summary>確認動作間隔(取得NGはnull)</summary>
        public int? InterlockControlInterval;
    }
}
