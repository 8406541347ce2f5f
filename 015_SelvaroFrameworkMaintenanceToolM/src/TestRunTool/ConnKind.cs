/*
 * Tells designed connection lines from actually measured ones.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool
{
    /// <summary>
    /// 接続線の種別（設計上の接続／実測した接続）
    /// </summary>
    public enum ConnKind
    {
        Design,
        Real,
    }
}
