/*
 * Draws a box reporting whether the read result succeeded. CalcCoodinate lays the box out from a
 * top-left point and must run before Draw. Draw outlines the box and centres the success or
 * failure text in bold, with failure in red.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool {
    using System.Drawing;
    using System.Windows.Forms;

    public class TestResult {
        private bool m_result;
        private Rectangle m_drawingRectangle;
        private Rectangle m_unitRectangle;
        private string m_resultOKString;
        private string m_resultNGString;

        public bool Result {
            get => this.m_result;
            private set => this.m_result = value;
        }

        /// <summary>
        /// Left and top offset the box inside its drawing area; right and bottom add margin after
        /// the box.
        /// </summary>
        public virtual Padding Padding => new Padding(1, 5, 10, 10);

        public Rectangle DrawingRectangle {
            get => this.m_drawingRectangle;
            protected set => this.m_drawingRectangle = value;
        }

        public Rectangle UnitRectangle {
            get => this.m_unitRectangle;
            protected set => this.m_unitRectangle = value;
        }

        public Size IconSize => new Size(80, 40);

        public string ResultOKString {
            get => this.m_resultOKString;
            set => this.m_resultOKString = value;
        }

        public string ResultNGString {
            get => this.m_resultNGString;
            set => this.m_resultNGString = value;
        }

        /// <summary>
        /// Display texts default to fixed strings and can be replaced through the setters before
        /// Draw.
        /// </summary>
        public TestResult(bool result) {
            this.Result = result;
            this.ResultOKString = "読出結果 正常";
            this.ResultNGString = "読出結果 失敗";
        }
        /// <summary>
        /// Example: pt (0,0) gives UnitRectangle (1,5,80,40) and DrawingRectangle (0,0,90,50). The
        /// returned rectangle is the area the caller reserves for the box.
        /// </summary>
        public virtual Rectangle CalcCoodinate(Point pt, Font font) {
            this.calcCoodinates(pt, font);
            this.DrawingRectangle = new Rectangle(pt, new Size(this.UnitRectangle.Width + this.Padding.Right, this.UnitRectangle.Height + this.Padding.Bottom));
            return this.DrawingRectangle;
        }
        public virtual void Draw(Graphics g, Font font) {
            using (var pen = new Pen(Color.Black, 1.5f)) {
                g.DrawRectangle(pen, this.UnitRectangle);
            }
            var resultFont = new Font(font, FontStyle.Bold);
            var sf = new StringFormat() {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center
            };
            g.DrawString(this.resultToString(this.Result), resultFont, this.resylutBrush(Result), this.UnitRectangle, sf);
        }
        protected virtual void calcCoodinates(Point pt, Font font) {
            this.UnitRectangle = new Rectangle(new Point(pt.X + this.Padding.Left, pt.Y + this.Padding.Top), this.IconSize);
        }

        private string resultToString(bool a) {
            if (!a) return this.ResultNGString;
            return this.ResultOKString;
        }
        /// <summary>
        /// Failure uses red and success black; both are shared system brushes.
        /// </summary>
        private Brush resylutBrush(bool a) {
            if (!a) return Brushes.Red;
            return Brushes.Black;
        }
    }
}
