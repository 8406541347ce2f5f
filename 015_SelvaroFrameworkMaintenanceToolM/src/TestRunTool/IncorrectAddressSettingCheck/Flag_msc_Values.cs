/*
 * Closed-port check result: 0 before it runs, 1 when no indoor unit flows, 2 otherwise.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.IncorrectAddressSettingCheck
{
    /// <summary>
    /// 誤設定チェックの閉ポート確認結果（全ポートを閉じた時に冷媒の流れる室内機が無いか）
    /// </summary>
    public enum Flag_msc_Values
    {
        _0_NotChecked = 0,
        _1_ClosePort_OK_All = 1,
        _2_ClosePort_NG = 2,
    }
}
