/*
 * Renders controls into one bitmap and either prints it through a print dialog or puts it on the
 * clipboard. GetCaptureImage sizes a white bitmap to hold the controls side by side or stacked.
 * DrawControl then paints each control by raising InvokePaintBackground and InvokePaint with a
 * PaintEventArgs on that bitmap, and recurses into the visible children. If the caller subscribes
 * neither event, the result stays plain white.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 画面のキャプチャを印刷・クリップボードへコピーするクラス
    /// 画面は呼び出し元フォームの InvokePaintBackground / InvokePaint で子コントロールごとに描画する
    /// </summary>
    public class ScreenPrinter
    {
        public delegate void InvokePaintDelegate(Control c, PaintEventArgs e);
        public delegate void InvokePaintBackgroundDelegate(Control c, PaintEventArgs e);

        /// <summary>コントロールの前景を描画する（呼び出し元の Control.InvokePaint）</summary>
        public event InvokePaintDelegate InvokePaint;

        /// <summary>コントロールの背景を描画する（呼び出し元の Control.InvokePaintBackground）</summary>
        public event InvokePaintBackgroundDelegate InvokePaintBackground;

        /// <summary>
        /// コントロールの画面を印刷する
        /// </summary>
        public void Print(Control control)
        {
            Print(new[] { control });
        }

        /// <summary>
        /// 複数のコントロール（MDI子画面など）を上から順に並べて印刷する
        /// </summary>
        public void Print(Control[] controls)
        {
            // The image and document are disposed when this block ends. The PrintPage handler
            // captures the image, so printing must finish inside the block; document.Print
            // completes its pages before it returns.
            using (Image image = GetCaptureImage(controls, true))
            using (PrintDocument document = new PrintDocument())
            {
                // The capture is scaled down to the printable area, keeping its aspect ratio.
                document.PrintPage += (sender, e) =>
                {
                    Rectangle area = e.MarginBounds;
                    // Taking the smaller of the width and height ratios keeps the aspect ratio,
                    // and the cap of 1 never enlarges a small capture. A 1200x900 image in a
                    // 600x800 area gives min(1, 0.5, 0.89) = 0.5 and prints at 600x450.
                    float scale = Math.Min(1f, Math.Min((float)area.Width / image.Width, (float)area.Height / image.Height));
                    e.Graphics.DrawImage(image, area.Left, area.Top, image.Width * scale, image.Height * scale);
                    // The whole capture fits on one page, so printing stops after it.
                    e.HasMorePages = false;
                };
                using (PrintDialog dialog = new PrintDialog { Document = document, UseEXDialog = true })
                {
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        document.Print();
                    }
                }
            }
        }

        /// <summary>
        /// コントロールの画面をクリップボードへコピーする
        /// </summary>
        /// <returns>コピーできたか</returns>
        public bool CopyToCripboard(Control control)
        {
            return CopyToCripboard(new[] { control });
        }

        /// <summary>
        /// 複数のコントロールを上から順に並べてクリップボードへコピーする
        /// </summary>
        /// <returns>コピーできたか</returns>
        public bool CopyToCripboard(Control[] controls)
        {
            try
            {
                // Not disposed: Mono keeps the image itself and serves it when another program asks for the clipboard later.
                Clipboard.SetImage(GetCaptureImage(controls, true));
                return true;
            }
            catch (Exception)
            {
                // Any exception from capturing or from setting the clipboard, such as the
                // clipboard being held by another program, becomes false.
                return false;
            }
        }

        /// <summary>
        /// コントロールの画面を1枚の画像にする
        /// </summary>
        /// <param name="controls">対象のコントロール（表示中のもの）</param>
        /// <param name="isVertical">true：上から下へ並べる false：左から右へ並べる</param>
        public Bitmap GetCaptureImage(Control[] controls, bool isVertical)
        {
            int width = 0;
            int height = 0;
            foreach (Control control in controls)
            {
                Size size = control.ClientSize;
                // Stacked controls take the widest width and the summed height, so 300x200 above
                // 400x100 gives 400x300. Side by side, the widths are summed and the tallest
                // height is taken.
                width = isVertical ? Math.Max(width, size.Width) : width + size.Width;
                height = isVertical ? height + size.Height : Math.Max(height, size.Height);
            }

            // A Bitmap cannot have a zero width or height, so an empty array or zero-size controls
            // still yield a 1x1 white image.
            Bitmap image = new Bitmap(Math.Max(width, 1), Math.Max(height, 1));
            using (Graphics graphics = Graphics.FromImage(image))
            {
                graphics.Clear(Color.White);
                Point origin = Point.Empty;
                foreach (Control control in controls)
                {
                    DrawControl(control, graphics, origin);
                    // The next control starts right after this one's client area in the chosen
                    // direction, at 0 on the other axis.
                    origin = isVertical ? new Point(0, origin.Y + control.ClientSize.Height) : new Point(origin.X + control.ClientSize.Width, 0);
                }
            }
            return image;
        }

        /// <summary>
        /// コントロールを背景・前景の順に描画し、子コントロールを奥から手前へ重ねる
        /// </summary>
        private void DrawControl(Control control, Graphics graphics, Point origin)
        {
            Rectangle bounds = new Rectangle(Point.Empty, control.ClientSize);
            // Saving the state lets Restore undo this control's translation and clip, so each
            // sibling is placed relative to the parent rather than to the previous sibling.
            System.Drawing.Drawing2D.GraphicsState state = graphics.Save();
            graphics.TranslateTransform(origin.X, origin.Y);
            graphics.IntersectClip(bounds);
            using (PaintEventArgs e = new PaintEventArgs(graphics, bounds))
            {
                InvokePaintBackground?.Invoke(control, e);
                InvokePaint?.Invoke(control, e);
            }

            // Controls[0] is the front-most child, so children are drawn from the last one.
            for (int i = control.Controls.Count - 1; i >= 0; i--)
            {
                Control child = control.Controls[i];
                if (child.Visible)
                {
                    DrawControl(child, graphics, child.Location);
                }
            }
            graphics.Restore(state);
        }
    }
}
