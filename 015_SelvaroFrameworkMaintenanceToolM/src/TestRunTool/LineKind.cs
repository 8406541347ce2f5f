/*
 * Hook is member zero, so an unset LineKind field holds Hook.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool
{
    /// <summary>
    /// 接続線の描き方（鉤形／直線）
    /// </summary>
    public enum LineKind
    {
        Hook,
        Straight,
    }
}
