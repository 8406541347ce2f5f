/*
 * Assembles the per-area feature objects for the US build from one options object with IsUS set.
 * dfk reads the external settings and uses the Normal offline-main and help classes when the
 * normal edition is activated. dfl always builds the Simple set with default external options. In
 * both paths, CreateForeign stores the result in FunctionManager.Behavior before returning it.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// エディションの機能の組（FunctionBehavior）を作るクラス。
    /// 作った組は FunctionManager.Behavior にも設定し、ライブラリと同じものを参照させる。
    /// </summary>
    internal class FunctionBehaviorFactory
    {
        /// <summary>
        /// 保全ツールの機能の組を作る（通常版アクティベート済みならNormal、それ以外はSimple）
        /// </summary>
        internal FunctionBehavior dfk()
        {
            ExternalOptions externalOptions = new ExternalOptions();
            // Only the analysis-tool flag comes from the external settings; the other external
            // options keep their defaults.
            externalOptions.IsAnalysisToolAuth = new ExternalSettingManager().IsAnalysisToolAuth;
            // Activation decides only the offline-main and help classes; the rest are Simple
            // either way.
            return CreateForeign(FunctionActivationManager.IsNormalEditionActivate, externalOptions);
        }

        /// <summary>
        /// 連携起動ツールの機能の組を作る（Simple、外部設定ファイルは使わない）
        /// </summary>
        internal FunctionBehavior dfl()
        {
            // Passing false selects the Simple offline-main and help classes whatever the
            // activation state.
            return CreateForeign(false, new ExternalOptions());
        }

        /// <summary>
        /// 英語版（US仕向け）の機能の組を作る
        /// </summary>
        /// <param name="isNormalEdition">Normal版か</param>
        /// <param name="externalOptions">外部設定ファイルによるオプション</param>
        private FunctionBehavior CreateForeign(bool isNormalEdition, ExternalOptions externalOptions)
        {
            ActivateOptions options = new ActivateOptions();
            options.IsUS = true;

            FunctionModeSelectForeignSimple modeSelect = new FunctionModeSelectForeignSimple(options);
            FunctionBehavior behavior = new FunctionBehavior(true);
            behavior.Options = options;
            behavior.ExternalOptions = externalOptions;
            // IsAuthentication is a snapshot of the mode-select answer, taken when the set is
            // built.
            behavior.IsAuthentication = modeSelect.IsEditionAuthentication();
            behavior.IFunctionModeSelect = modeSelect;
            behavior.IFunctionDriveMonitor = new FunctionDriveMonitorForeignSimple(options);
            behavior.IFunctionDriveOperation = new FunctionDriveOperationForeignSimple(options);
            behavior.IFunctionOptionalConfiguration = new FunctionOptionalConfigurationForeignSimple(options);
            behavior.IFunctionOnlineMain = new FunctionOnlineMainForeignSimple(options);
            if (isNormalEdition)
            {
                behavior.IFunctionOfflineMain = new FunctionOfflineMainForeignNormal(options);
                behavior.IFunctionHelp = new FunctionHelpForeignNormal(options);
            }
            else
            {
                behavior.IFunctionOfflineMain = new FunctionOfflineMainForeignSimple(options);
                behavior.IFunctionHelp = new FunctionHelpForeignSimple(options);
            }

            // The static is set last, after every member is filled, and each call replaces the set
            // stored by the previous one.
            FunctionManager.Behavior = behavior;
            return behavior;
        }
    }
}
