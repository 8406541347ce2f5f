/*
 * Marks a connection line as correctly wired or miswired.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool
{
    /// <summary>
    /// 接続線の状態（正常／誤配線）
    /// </summary>
    public enum ConnState
    {
        OK,
        Incorrect,
    }
}
