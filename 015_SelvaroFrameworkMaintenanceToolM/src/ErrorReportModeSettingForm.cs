using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 不具合報告書作成機能（モード選択）画面。この版にはこの機能のライブラリが無いため、画面だけを表示する。
    /// </summary>
    public class ErrorReportModeSettingForm : Form
    {
    }
}
