/*
 * Common form setup: passes the form to DpiSetting so that its font is resized for the screen DPI.
 */
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    public static partial class MainProcess
    {
        /// <summary>
        /// 画面の共通の初期化：フォントを画面のDPIに合わせる
        /// </summary>
        internal static void InitializeForm(Form form)
        {
            DpiSetting.ResetFontSize(form);
        }
    }
}
