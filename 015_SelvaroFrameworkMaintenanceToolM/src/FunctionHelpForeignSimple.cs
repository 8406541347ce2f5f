/*
 * Help-menu settings for the Simple edition, which turn off opening the help file while still
 * returning a file name from resources.
 */
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Edition.FunctionManager.Behavior;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet {
    /// <summary>ヘルプメニューのカスタマイズ（Simple）クラスを定義</summary>
    internal class FunctionHelpForeignSimple : FunctionBaseHelp, IFunctionHelp {

        internal FunctionHelpForeignSimple(ActivateOptions a)
            : base(a) {
        }

        /// <summary>
        /// ヘルプファイルを開く機能使用の可否
        /// </summary>
        /// <returns>true:使用可 false:使用不可</returns>
        public bool CanOpenHelpFile() {

            // Callers that check this flag do not open the file, even though GetHelpFileName still
            // returns a name.
            return false;
        }

        /// <summary>
        /// ヘルプファイル名を取得
        /// </summary>
        /// <returns>ヘルプファイル名</returns>
        public string GetHelpFileName() {

            return Resources.BackupCriticalErrorHelpUS;
        }
    }

}
