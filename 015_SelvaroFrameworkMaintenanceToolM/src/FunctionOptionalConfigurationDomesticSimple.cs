/*
 * Declares an optional-configuration class for the domestic Simple edition with no overrides; both
 * switches keep the base default of false.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 任意設定のカスタマイズ（国内Simple）クラス。
    /// このエディションの機能は本ソースに含まれず、FunctionBehaviorFactory はこのクラスを生成しない
    /// （FuFunctionMonitorForm の機能レベルの判定対象）。
    /// </summary>
    internal class FunctionOptionalConfigurationDomesticSimple : FunctionBaseOptionalConfiguration
    {
        internal FunctionOptionalConfigurationDomesticSimple(ActivateOptions a)
            : base(a)
        {
        }
    }
}
