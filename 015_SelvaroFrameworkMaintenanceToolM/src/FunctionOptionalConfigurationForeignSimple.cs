using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Edition.FunctionManager.Behavior;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet {
    /// <summary>任意設定のカスタマイズ（Simple） </summary>
    internal class FunctionOptionalConfigurationForeignSimple : FunctionBaseOptionalConfiguration, IFunctionOptionalConfiguration {
        internal FunctionOptionalConfigurationForeignSimple(ActivateOptions a)
            : base(a) {
        }

        #region IFunctionOptionalConfiguration メンバ

        /// <summary>
        /// メモリー盗聴機能の使用可否 ※共通規約 5.1.4使用
        /// </summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public bool CanMemoryMonitor() {
            return false;
        }

        /// <summary>
        /// IC強制運転機能の使用可否 ※共通規約 5.1.4使用
        /// </summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public bool CanForcedOperateIC() {
            // IC forced operation is off, while OC forced operation below is on.
            return false;
        }

        /// <summary>
        /// OC強制運転機能の使用可否 ※共通規約 5.1.4使用
        /// </summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public bool CanForcedOperateOC() {
            return true;
        }

        /// <summary>
        /// 通信設定変更機能の使用可否 ※共通規約 5.1.4使用
        /// </summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public bool CanChangeConnectInfo() {
            return false;
        }

        /// <summary>
        /// 手動コマンド送信機能の使用可否 ※共通規約 5.1.4使用
        /// </summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public bool CanSendManualCommand() {
            // This flag belongs to the optional-configuration interface. The drive-monitor Simple
            // class returns false for its own method of the same name.
            return true;
        }

        /// <summary>
        /// 試運転データ記録機能の可否 ※共通規約 5.1.4使用
        /// </summary>
        /// <returns>true:可 false:不可</returns>
        public bool CanSaveCapacity() {
            return false;
        }

        /// <summary>
        /// STEP2.5使用の可否 ※共通規約 5.1.4使用
        /// </summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public bool CanSettingStep25() {
            // STEP2.5 is on. Its level comes from GetStep25FunctionReleaseLevel.
            return true;
        }

        /// <summary>
        /// STEP2.5のリリースレベル取得
        /// </summary>
        /// <returns>0:なし 1:第2 2:第3</returns>
        public int GetStep25FunctionReleaseLevel() {
            // Fixed at 1, the second level on the summary's 0 to 2 scale, where 0 means none.
            return 1;
        }

        /// <summary>
        /// 主電源切･通電作動チェック使用の可否
        /// </summary>
        /// <returns>true:可 false:不可</returns>
        public bool CanSelfCheck() {
            return true;
        }

        /// <summary>
        /// FU制御機能の可否
        /// </summary>
        /// <returns>TRUE:可 FALSE:不可</returns>
        public bool CanFuFunctionMonitor() {
            return true;
        }

        /// <summary>
        /// IC機能の項目設定機能の使用可否
        /// </summary>
        /// <returns>TRUE：使用可 FALSE：使用不可</returns>
        public bool CanICFunctionItemSetting() {
            // IC function item setting, HWHP setting, RMI download and EcoCute download are all
            // off.
            return false;
        }

        /// <summary>
        /// HWHPの項目設定機能の使用可否
        /// </summary>
        /// <returns>TRUE：使用可 FALSE：使用不可</returns>
        public bool CanHWHPInitializeSetting() {
            return false;
        }

        /// <summary>
        /// RMI監視データのダウンロード機能の使用可否
        /// </summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public bool CanRMIMonitorDataDownload() {
            return false;
        }

        /// <summary>
        /// エコキュート運転データのダウンロード機能の使用可否
        /// </summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public bool CanEcoCuteOperationDataDownload() {
            return false;
        }

        /// <summary>
        /// 個別時間設定の可否
        /// </summary>
        /// <returns>TRUE：可 FALSE：不可</returns>
        public override bool CanIndividualTimeSetting() {
            // Overrides the base class to allow individual time setting. The operation prohibition
            // setting below is also on.
            return true;
        }

        /// <summary>
        /// 運転禁止設定の可否
        /// </summary>
        /// <returns>TRUE：可 FALSE：不可</returns>
        public bool CanOperationProhibitionSetting() {
            return true;
        }

        #endregion
    }
}
