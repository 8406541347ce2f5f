/*
 * Fixed answers for which offline-processing features the Simple edition offers. Compared with the
 * Normal edition it switches off data thinning, graphs, iMDS conversion, password mode and chiller
 * status monitoring. Mail reception still follows MainteToolNetLibrary.IsAdmin, and the text
 * conversion mode is still picked from the IsUS and IsDevelop options of the base type's _options
 * field.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Edition.FunctionManager.Behavior;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet {
    /// <summary>事後処理機能＋一次処理機能のカスタマイズ（Simple）クラスを定義</summary>
    internal class FunctionOfflineMainForeignSimple : FunctionBaseOfflineMain, IFunctionOfflineMain {
        internal FunctionOfflineMainForeignSimple(ActivateOptions a)
            : base(a) {
        }

        /// <summary>テキスト変換機能の使用可否</summary>
        public bool CanTextConvert() {

            return true;
        }

        /// <summary>データ間引機能の使用可否</summary>
        public bool CanSlim() {
            return false;
        }

        /// <summary>エラーデータ監視の使用可否</summary>
        public bool CanPreErrorDataMonitor() {
            return true;
        }

        /// <summary>グラフ機能の使用可否</summary>
        public bool CanGraph() {
            return false;
        }

        /// <summary>iMDS変換機能の使用可否</summary>
        public bool CanIMDS() {
            // iMDS conversion is off regardless of the IsIMDS option.
            return false;
        }

        /// <summary>保存データ録音機能の使用可否</summary>
        public bool CanDataStorage() {
            return false;
        }

        /// <summary>パスワード設定機能の使用可否</summary>
        public bool CanPasswordMode() {
            // Password mode is reported as unavailable for this edition.
            return false;
        }

        /// <summary>メール受信機能の使用可否</summary>
        public bool CanCheckMail() {
            // Returns true only when MainteToolNetLibrary.IsAdmin does at the time of the call,
            // independent of the activation options.
            return MainteToolNetLibrary.IsAdmin();
        }

        /// <summary>AHC初期化設定機能の使用可否</summary>
        public bool CanAHCInitializeSetting() {
            return true;
        }

        /// <summary>FX-HE/D初期化設定機能の使用可否</summary>
        public bool CanFXInitializeSetting() {
            return false;
        }

        /// <summary>米来フォーマットファイル出力機能の使用可否</summary>
        public bool CanOutputMiLaiFormatFile() {
            return false;
        }

        /// <summary>拡張変換機能の使用可否</summary>
        public bool CanFeatureExpantion() {
            return false;
        }

        /// <summary>データーベースフォルダ設定機能の使用可否</summary>
        public bool CanDatabaseDirectorySetting() {
            return false;
        }

        /// <summary>
        /// 冷却回路機器運転状態監視機能の使用可否
        /// </summary>
        /// <returns>
        /// true：使用可 false：使用不可
        /// </returns>
        public bool CanChillerCompOperationStatusMonitor() {
            return false;
        }

        /// <summary>
        /// テキスト変換機能の所属(通常ユーザー、開発者用、輸出学習用(事後処理機能))
        /// </summary>
        /// <returns>
        ///  0:通常ユーザー
        ///  1:開発者用
        ///  2:輸出学習用
        /// </returns>
        public int GetTextConvertMode() {
            // IsUS takes precedence: both flags set gives 2, only IsDevelop gives 1, and neither
            // gives 0.
            if (_options.IsUS) {
                return 2;
            } else if (_options.IsDevelop) {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// 機能使用の可否取得（機能起動コードを入力する機能）
        /// </summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public override bool CanEnterFunctionActivationCode() {

            // Overrides the base type's method so entry of the activation code stays available
            // even with most offline features switched off.
            return true;
        }
    }
}
