/*
 * Declares an optional-configuration class for a domestic edition with no overrides, so both
 * switches keep the base default of false.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 任意設定のカスタマイズ（国内BRINOBEX）クラス。
    /// このエディションの機能は本ソースに含まれず、FunctionBehaviorFactory はこのクラスを生成しない
    /// （OptionalConfigurationForm の一括強制動作画面の判定対象）。
    /// </summary>
    internal class FunctionOptionalConfigurationDomesticBrinobex : FunctionBaseOptionalConfiguration
    {
        internal FunctionOptionalConfigurationDomesticBrinobex(ActivateOptions a)
            : base(a)
        {
        }
    }
}
