/*
 * Custom-drawn progress bar that paints the empty track, fills a part of it in proportion to Value
 * over Maximum, and then draws a localized label with the current value, in red, centred on the
 * control.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.Forms
{
    class ProgressBar2 : ProgressBar
    {
        public ProgressBar2()
        {
            // UserPaint sends all drawing through OnPaint, and double buffering reduces flicker on
            // repaint.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            // The fill keeps a one-pixel inset, for example a client width of 102 with Value 50 of
            // 100 gives a fill 50 pixels wide.
            Rectangle r = new Rectangle(1, 1, (int)((this.ClientSize.Width - 2) * (Value / (double)Maximum)), this.ClientSize.Height - 2);
            if (ProgressBarRenderer.IsSupported)
            {
                ProgressBarRenderer.DrawHorizontalBar(e.Graphics, this.ClientRectangle);
                ProgressBarRenderer.DrawHorizontalChunks(e.Graphics, r);
            }
            else
            {
                using (SolidBrush brush = new SolidBrush(this.ForeColor))
                {
                    e.Graphics.FillRectangle(brush, r);
                }
            }

            string steps = Language.LanguageManager.Get("Forms.ProgressBar2", "ProgressBar2").Text;
            try
            {
                steps = string.Format(steps, Value);
            }
            catch
            {
                // Used when the localized text is not a valid format string, for example text with
                // unbalanced braces.
                steps = steps + Value.ToString() + "%";
            }
            SizeF sz = e.Graphics.MeasureString(steps, this.Font);
            // Centres the label using the full control size rather than ClientSize.
            Point t = new Point((int)(this.Width / 2f - sz.Width / 2f), (int)(this.Height / 2f - sz.Height / 2f));
            e.Graphics.DrawString(steps, this.Font, Brushes.Red, t);
        }
    }
}
