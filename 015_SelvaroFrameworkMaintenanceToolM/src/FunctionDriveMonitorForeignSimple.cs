using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Edition.FunctionManager.Behavior;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet {
    /// <summary>運転モニタのカスタマイズ（Simple） </summary>
    internal class FunctionDriveMonitorForeignSimple : FunctionBaseDriveMonitor, IFunctionDriveMonitor {

        /// <param name="a">FunctionActivation</param>
        internal FunctionDriveMonitorForeignSimple(ActivateOptions a)
            : base(a) {
        }

        #region IFunctionDriveMonitor メンバ

        /// <summary>
        /// スプレッドシート表示使用の可否
        /// </summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public bool CanDispSpreadSheet() {
            // Spreadsheet display, graph display and monitor settings are all off in this edition.
            return false;
        }

        /// <summary>
        /// グラフ表示使用の可否
        /// </summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public bool CanDispGraph() {
            return false;
        }

        /// <summary>
        /// 監視設定使用の可否
        /// </summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public bool CanMonitorSetting() {
            return false;
        }

        /// <summary>
        /// 監視メール設定使用の可否
        /// </summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public bool CanMonitorMailSetting() {

            // Enabled on its own even though CanMonitorSetting returns false. The two flags are
            // read separately.
            return true;

        }

        /// <summary>
        /// レベル診断使用の可否
        /// </summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public bool CanLevDiagnose() {
            return false;
        }

        /// <summary>
        /// ドライブ操作機能(OCの運転/停止)使用の可否 ※共通規約 5.1.3使用
        /// </summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public bool CanDriveOperateOC() {
            return false;
        }

        /// <summary>
        /// ドライブ操作機能(BC運転/停止)使用の可否 ※共通規約 5.1.3使用
        /// </summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public bool CanDriveOperateBC() {
            return false;
        }

        /// <summary>
        /// ドライブ操作機能(IC運転/停止)使用の可否 ※共通規約 5.1.3使用
        /// </summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public bool CanDriveOperateIC() {
            // Of the OC, BC and IC operations, only IC is enabled, matching the online-main Simple
            // settings.
            return true;
        }

        /// <summary>
        /// 手動コマンド送信機能の使用可否 ※共通規約 5.1.3使用
        /// </summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public bool CanSendManualCommand() {
            return false;
        }

        /// <summary>
        /// 詰まり症状データパック条件設定機能の使用可否 ※共通規約 5.1.3使用
        /// ドライブ運転の「詰まり症状データを記録する」、運転条件の個別、システム、ｼｽﾃﾑ、現地設定のページの
        /// 「詰まり症状データパック条件設定ボタン」・・・このボタンの使用の可否
        /// </summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public bool CanPackCondition() {

            return false;
        }

        /// <summary>
        /// スリム化機能の使用可否 ※共通規約 5.1.3使用
        /// データ監視 「個別」「システム」にある
        /// 「同時運転個数」の全自動・セミ自動の有無が全自動時に関連。
        /// 例外的に、仕向地フラグがシンプルの場合には、現地コードに関係なく、個別＋システムを１列で表示する。
        /// </summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public bool CanSlimFunction() {

            // Per the summary, with the Simple destination flag the individual and system items
            // show in one column regardless of the local code.
            return false;
        }

		/// <summary>
		/// 運転(動作)モードの運転方式取得
		/// </summary>
		/// <returns>
		/// 1:全自動
		/// 2:セミ自動
		/// 3:マニュアル
		/// </returns>
		public int GetOperationalMode() {
			// Always 3, which the summary lists as manual. Full-auto and semi-auto never apply in
			// this edition, and CanSlimFunction, whose summary ties it to full-auto, is also off.
			return 3;
		}

        /// <summary>
        /// OCレベル操作機能の使用可否 ※共通規約 5.1.3使用
        /// </summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public bool CanOperateOcLev() {

            return false;
        }

        /// <summary>
        /// ドライブ操作機能(HVRF_CAN)の使用可否 ※共通規約 5.1.3使用
        /// </summary>
        /// <returns>TRUE:可 FALSE:不可</returns>
        public bool CanDriveOperateHVRF() {
            return false;
        }

        /// <summary>
        /// CE手動制御使用の可否
        /// </summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public bool CanDriveOperateCE() {
            // CE operation and BC auto diagnosis stay on even though OC and BC drive operation are
            // off.
            return true;
        }

        /// <summary>
        /// BC自動診断の可否
        /// </summary>
        /// <returns>TRUE:可 FALSE:不可</returns>
        public bool CanBCAutoDiagnosis() {
            return true;
        }

        /// <summary>
		/// 圧縮機周波数運転機能の使用可否
		/// </summary>
		/// <returns>true：使用可 false：使用不可</returns>
		public bool CanCompFrequencyOperation() {
            return false;
        }

        /// <summary>
        /// 参考データの表示(保熱データ)機能の使用可否
        /// </summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public bool CanReportDataOutput() {
            // Reference data output and the frost temperature estimate are both off.
            return false;
        }

        /// <summary>
        /// 着霜予測温度の使用可否
        /// </summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public bool CanEstimateSpurtTemperature() {
            return false;
        }

        #endregion
    }
}
