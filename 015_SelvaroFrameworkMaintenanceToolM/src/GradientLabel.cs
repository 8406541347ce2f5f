using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// Label whose background runs from BackColor to BackColor2 in the direction of GradientMode.
    /// </summary>
    public class GradientLabel : Label
    {
        private Color backColor2 = SystemColors.Control;

        private LinearGradientMode gradientMode = LinearGradientMode.Horizontal;

        /// <summary>
        /// Color at the end of the gradient.
        /// </summary>
        public Color BackColor2
        {
            get { return backColor2; }
            set { backColor2 = value; Invalidate(); }
        }

        /// <summary>
        /// Direction of the gradient.
        /// </summary>
        public LinearGradientMode GradientMode
        {
            get { return gradientMode; }
            set { gradientMode = value; Invalidate(); }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (ClientRectangle.Width <= 0 || ClientRectangle.Height <= 0)
            {
                return;
            }
            using (var brush = new LinearGradientBrush(ClientRectangle, BackColor, BackColor2, GradientMode))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
        }
    }
}
