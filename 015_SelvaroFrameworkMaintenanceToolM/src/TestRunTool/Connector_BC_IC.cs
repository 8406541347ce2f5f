/*
 * Draws a BC-to-IC connector with a circled branch number at one or both ends. The source endpoint
 * is shifted sideways by the branch's position index on the BC unit. Both endpoints are pulled
 * away from their icons by one label height plus padding, leaving room for the circles, and the
 * label positions are worked back from those endpoints. Src and Dst recast the base units, so they
 * fail unless the constructor received a ConUnit_BC and a ConUnit_IC.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool {
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Linq;
    using System.Windows.Forms;

    public class Connector_BC_IC : Connector {
        private int m_branchNo;
        private Font m_branchNoFont;
        private Padding m_branchNoPadding;

        public int BranchNo {
            get => this.m_branchNo;
            private set => this.m_branchNo = value;
        }

        public new ConUnit_BC Src => (ConUnit_BC) base.Src;

        public new ConUnit_IC Dst => (ConUnit_IC) base.Dst;

        /// <summary>
        /// Only a real connector marked Incorrect is drawn straight; every other combination hooks.
        /// </summary>
        public override LineKind LineKind {
            get {
                if (this.Kind != ConnKind.Real || this.State != ConnState.Incorrect) return LineKind.Hook;
                return LineKind.Straight;
            }
        }
        public Font BranchNoFont {
            get => this.m_branchNoFont;
            set => this.m_branchNoFont = value;
        }

        public Connector_BC_IC(ConUnit src, ConUnit dst, ConnKind kind, int branchNo) : base(src, dst, kind) {
            this.m_branchNoPadding = new Padding(2, 2, 2, 2);
            this.BranchNo = branchNo;
            // Each instance creates its own 8-point label font, which branchNoSize also measures.
            this.BranchNoFont = new Font(new FontFamily("MS Gothic"), 8f);
        }

        public override void Draw(Graphics g, Font font) {
            base.Draw(g, font);
            // Several connectors on one BC unit can share a branch number. Only the first such
            // connector in the unit's list draws the source label, so the label appears once.
            if (this.Src.Connectors.OfType<Connector_BC_IC>().First(a => a.BranchNo == this.BranchNo) == this) {
                this.drawBranchNo(g, this.BranchNoFont, this.BranchNo, this.calcSrcBranchLabelPosition);
            }
            // The destination label appears only on design connectors whose branch number equals
            // the IC unit's RepresentBranchNo.
            if (this.Kind == ConnKind.Design && this.Dst.RepresentBranchNo == this.BranchNo) {
                this.drawBranchNo(g, this.BranchNoFont, this.BranchNo, this.calcDstBranchLabelPosition);
            }
        }

        /// <summary>
        /// The circle is a square 1.3 times the height of a measured "A". For example, a text
        /// height of 12 gives a 15.6 by 15.6 circle.
        /// </summary>
        private SizeF branchNoSize {
            get {
                var size = this.measureCharSize();
                return new SizeF(size.Height * 1.3f, size.Height * 1.3f);
            }
        }

        private SizeF measureCharSize() {
            // A 1x1 bitmap supplies a Graphics only for measuring, so the size does not depend on
            // the drawing target.
            using (var bitmap = new Bitmap(1, 1)) {
                using (var g = Graphics.FromImage(bitmap)) {
                    return g.MeasureString("A", this.BranchNoFont);
                }
            }
        }

        /// <summary>
        /// position is invoked at draw time, so the label follows the current endpoint. The point
        /// is the circle's top-left corner, and the number is centred inside the circle.
        /// </summary>
        private void drawBranchNo(Graphics g, Font font, int branchNo, Func<PointF> position) {
            var rect = new RectangleF(position.Invoke(), this.branchNoSize);
            var sf = new StringFormat() {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center
            };
            g.DrawString(branchNo.ToString(), font, Brushes.Black, rect, sf);
            g.DrawEllipse(Pens.Black, rect);
        }

        protected int getSrcBranchIndex() {
            return this.Src.GetBranchPositionIndex(this.BranchNo);
        }

        protected override PointF calcSrcEndPoint() {
            var ret = new PointF(this.Src.IconRectangle.Left, this.Src.IconRectangle.Bottom);
            // Moves X to the slot of this branch's index. With a unit width of 40 and horizontal
            // padding of 10, index 2 gives left + 20 + 50 * 2 = left + 120.
            ret.X += (ConUnit.DefaultUnitSize.Width / 2f) + (ConUnit.DefaultPadding.Horizontal + ConUnit.DefaultUnitSize.Width) * this.getSrcBranchIndex();
            // Starts the line one label height plus 4 of vertical padding below the icon, so the
            // source label fits in between.
            ret.Y += this.branchNoSize.Height + this.m_branchNoPadding.Vertical;
            return ret;
        }

        protected override PointF calcDstEndPoint() {
            var ret = new PointF(this.Dst.IconRectangle.GetCenter().X, this.Dst.IconRectangle.Top);
            // Lifts the line end above the icon by the same amount, truncated to whole pixels,
            // leaving room for the destination label.
            ret.Y += -(int)(this.branchNoSize.Height + this.m_branchNoPadding.Vertical);
            return ret;
        }

        /// <summary>
        /// Centres the label horizontally on the source endpoint and ends it 2 pixels above that
        /// endpoint.
        /// </summary>
        protected virtual PointF calcSrcBranchLabelPosition() {
            var c = this.calcSrcEndPoint();
            c.X += -(this.branchNoSize.Width / 2f);
            c.Y += -(this.branchNoSize.Height + this.m_branchNoPadding.Bottom);
            return c;
        }

        /// <summary>
        /// Centres the label under the lifted endpoint, starting 2 below it, so it ends 2 above the
        /// IC icon.
        /// </summary>
        protected virtual PointF calcDstBranchLabelPosition() {
            var c = this.calcDstEndPoint();
            c.X += -(this.branchNoSize.Width / 2f);
            c.Y += this.m_branchNoPadding.Top;
            return c;
        }
    }
}
