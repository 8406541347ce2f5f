using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.IncorrectAddressSettingCheck_Simple
{
    /// <summary>
    /// 室外機接続誤設定チェック 各グループ 結果状態
    /// </summary>
    public enum eGroupResult
    {
        /// <summary>
        /// なし
        /// </summary>
        _None,
        /// <summary>
        /// These take 1 to 3 after _None at 0, which an unset result defaults to.
        /// </summary>
        Finished_OK,
        Finished_NG,
        Aborded
    }
}
