/*
 * Operating mode flag of the check: cooling is 1, heating is 2.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.IncorrectAddressSettingCheck
{
    /// <summary>
    /// 誤設定チェックの運転モードフラグ（冷房／暖房）
    /// </summary>
    public enum Flag_ms_Values
    {
        _1_Cool = 1,
        _2_Heat = 2,
    }
}
