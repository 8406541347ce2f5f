/*
 * Declares a mode-select feature class for one domestic edition that adds nothing to its base:
 * every switch keeps the FunctionBaseModeSelect default.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// モード選択のカスタマイズ（国内BRINOBEX）クラス。
    /// このエディションの機能は本ソースに含まれず、FunctionBehaviorFactory はこのクラスを生成しない
    /// （FunctionBehavior.IsDomesticBRINOBEX の判定対象）。
    /// </summary>
    internal class FunctionModeSelectDomesticBrinobex : FunctionBaseModeSelect
    {
        internal FunctionModeSelectDomesticBrinobex(ActivateOptions a)
            : base(a)
        {
        }
    }
}
