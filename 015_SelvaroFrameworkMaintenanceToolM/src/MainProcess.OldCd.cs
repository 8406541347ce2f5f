using System.Drawing;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    public static partial class MainProcess
    {
        /// <summary>
        /// 画面の表示内容を画像としてクリップボードへコピーする
        /// </summary>
        /// <param name="form">対象フォーム</param>
        internal static void CopyDataGridViewToClipboard(Form form)
        {
            using (Bitmap image = new Bitmap(form.Width, form.Height))
            {
                form.DrawToBitmap(image, new Rectangle(Point.Empty, form.Size));
                Clipboard.SetImage(image);
            }
        }
    }
}
