/*
 * Copies each menu strip's font onto its items. Only menu strips that sit directly in the form's
 * Controls are found, and only their top-level items are changed.
 */
using System.Linq;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    public static partial class MainProcess
    {
        /// <summary>
        /// フォームのメニューの各項目に、メニューと同じフォントを設定する
        /// </summary>
        internal static void SetMenuToolStripFont(Form form)
        {
            foreach (MenuStrip menu in form.Controls.OfType<MenuStrip>())
            {
                foreach (ToolStripItem item in menu.Items)
                {
                    item.Font = menu.Font;
                }
            }
        }
    }
}
