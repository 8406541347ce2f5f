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
            // Not disposed: Mono keeps the image itself and serves it when another program asks for the clipboard later.
            Bitmap image = new Bitmap(form.Width, form.Height);
            form.DrawToBitmap(image, new Rectangle(Point.Empty, form.Size));
            Clipboard.SetImage(image);
        }
    }
}
