/*
 * Fixed answers for which offline-processing features the Normal edition offers. Most flags are
 * constants, while iMDS conversion follows the IsIMDS option, mail reception follows
 * MainteToolNetLibrary.IsAdmin, and the text conversion mode is chosen from the IsUS and IsDevelop
 * options. These methods read only the base type's _options field or the static admin check, so
 * their results can change only when those do.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Edition.FunctionManager.Behavior;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet {
    /// <summary>事後処理機能＋一次処理機能のカスタマイズ（Normal）クラスを定義</summary>
    internal class FunctionOfflineMainForeignNormal : FunctionBaseOfflineMain, IFunctionOfflineMain {

        internal FunctionOfflineMainForeignNormal(ActivateOptions a)
            : base(a) {
        }

        /// <summary>テキスト変換機能の使用可否</summary>
        public bool CanTextConvert() {
            return true;
        }

        /// <summary>データ間引機能の使用可否</summary>
        public bool CanSlim() {
            return true;
        }

        /// <summary>エラーデータ監視の使用可否</summary>
        public bool CanPreErrorDataMonitor() {
            return true;
        }

        /// <summary>グラフ機能の使用可否</summary>
        public bool CanGraph() {
            return true;
        }

        /// <summary>iMDS変換機能の使用可否</summary>
        public bool CanIMDS() {
            // iMDS conversion is reported available only when the activation options set IsIMDS;
            // otherwise it is off.
            if (_options.IsIMDS) {
                return true;
            }
            return false;
        }

        /// <summary>保存データ録音機能の使用可否</summary>
        public bool CanDataStorage() {
            return false;
        }

        /// <summary>パスワード設定機能の使用可否</summary>
        public bool CanPasswordMode() {
            return true;
        }

        /// <summary>メール受信機能の使用可否</summary>
        public bool CanCheckMail() {
            // Depends on the result of MainteToolNetLibrary.IsAdmin at call time, not on the
            // activation options.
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

        /// <summary>冷却回路機器運転状態監視機能の使用可否</summary>
        public bool CanChillerCompOperationStatusMonitor() {
            return true;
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
            // IsUS is tested first, so it wins: with both IsUS and IsDevelop true the mode is 2,
            // with only IsDevelop it is 1, and with neither it is 0.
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
            // Overrides the base type's method and returns true, so the function activation code
            // can be entered in this edition.
            return true;
        }
    }
}
