namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool
{
    /// <summary>
    /// 進捗通知で渡す状態クラスの共通型（TestRunStatus / IdentifyMonitorStatus）
    /// </summary>
    public interface IStatus
    {
    }
}
