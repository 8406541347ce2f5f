/*
 * Adds ten yes/no checks to IFunctionDriveMonitor, merged with its members in FunctionBehavior.cs.
 * An edition's implementation answers each check to enable or hide a drive-monitor feature.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Edition.FunctionManager.Behavior
{
    /// <summary>運転モニタの機能（グラフ表示、運転操作、LEV診断、手動コマンド送信の可否）</summary>
    public partial interface IFunctionDriveMonitor
    {
        bool CanBCAutoDiagnosis();
        bool CanCompFrequencyOperation();
        bool CanDispGraph();
        bool CanDriveOperateBC();
        bool CanDriveOperateHVRF();
        bool CanDriveOperateIC();
        bool CanLevDiagnose();
        bool CanOperateOcLev();
        bool CanSendManualCommand();
        bool CanSlimFunction();
    }
}
