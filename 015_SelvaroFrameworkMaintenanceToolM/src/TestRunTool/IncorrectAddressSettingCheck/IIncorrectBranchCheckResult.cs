namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.IncorrectAddressSettingCheck
{
    /// <summary>
    /// 分岐ポート誤設定チェック結果の共通型（2ポート／3ポート）
    /// </summary>
    public interface IIncorrectBranchCheckResult
    {
    }
}
