/*
 * Help-menu settings for the Normal edition: opening the help file is allowed and the file name
 * comes from a resource string.
 */
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Edition.FunctionManager.Behavior;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet {
    /// <summary>ヘルプメニューのカスタマイズ（Normal）クラスを定義</summary>
    internal class FunctionHelpForeignNormal : FunctionBaseHelp, IFunctionHelp {

        internal FunctionHelpForeignNormal(ActivateOptions a)
            : base(a) {
        }

        /// <summary>
        /// ヘルプファイルを開く機能使用の可否
        /// </summary>
        /// <returns>true:使用可 false:使用不可</returns>
        public bool CanOpenHelpFile() {

            return true;
        }

        /// <summary>
        /// ヘルプファイル名を取得
        /// </summary>
        /// <returns>ヘルプファイル名</returns>
        public string GetHelpFileName() {

            // The name is Resources.MainteToolHelp, so the file is changed through that resource
            // entry.
            return Resources.MainteToolHelp;
        }
    }

}
