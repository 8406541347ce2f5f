/*
 * Models a line between two units in a connection diagram. The constructor fixes the source,
 * destination and kind, and sets the state to OK. CalcCoodinates must run before Draw, because it
 * fills DrawPoints from the two units' icon rectangles and Draw strokes those points. Subclasses
 * reshape the line by overriding the endpoint calculations, LineKind or the hook drop length, and
 * getConnectorDrawingPen picks colour and dash pattern from kind and state.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool {
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;

    public abstract class Connector {
        private ConUnit m_src;
        private ConUnit m_dst;
        private ConnKind m_kind;
        private ConnState m_state;
        private IEnumerable<PointF> m_drawPoints;

        public ConUnit Src {
            get => this.m_src;
            protected set => this.m_src = value;
        }

        public ConUnit Dst {
            get => this.m_dst;
            protected set => this.m_dst = value;
        }

        public ConnKind Kind {
            get => this.m_kind;
            set => this.m_kind = value;
        }
        public ConnState State {
            get => this.m_state;
            set => this.m_state = value;
        }
        /// <summary>
        /// A hook line runs down from the source, across, then down to the destination. Any other
        /// value gives one straight segment from source to destination.
        /// </summary>
        public virtual LineKind LineKind => LineKind.Hook;

        protected IEnumerable<PointF> DrawPoints {
            get => this.m_drawPoints;
            set => this.m_drawPoints = value;
        }
        /// <summary>
        /// Vertical drop in pixels from the source endpoint to the horizontal run of a hook line.
        /// </summary>
        protected virtual int startToHookLength => 15;

        public Connector(ConUnit src, ConUnit dst, ConnKind kind) {
            this.Src = src;
            this.Dst = dst;
            this.Kind = kind;
            // Every connector starts OK; SystemUnits sets Incorrect later.
            this.State = ConnState.OK;
        }

        /// <summary>
        /// Example with a source endpoint of (100,50), a destination of (200,120) and a drop of 15:
        /// the points are (100,50), (100,65), (200,65), (200,120). DrawPoints stays unset until
        /// this runs.
        /// </summary>
        public virtual void CalcCoodinates() {
            var src = this.calcSrcEndPoint();
            var dst = this.calcDstEndPoint();
            if (this.LineKind == LineKind.Hook) {
                var startH = new PointF(src.X, src.Y + startToHookLength);
                var endH = new PointF(dst.X, startH.Y);
                this.DrawPoints = new List<PointF> { src, startH, endH, dst };
            } else {
                this.DrawPoints = new List<PointF> { src, dst };
            }
        }
        public virtual void Draw(Graphics g, Font font) {
            using (var linePen = Connector.getConnectorDrawingPen(this.Kind, this.State)) {
                // A white stroke of the same width goes underneath first, so the gaps of a dashed
                // pen show white instead of the lines drawn before it.
                using (var whitePen = new Pen(Color.White, linePen.Width)) {
                    g.DrawLines(whitePen, this.DrawPoints.ToArray());
                }
                g.DrawLines(linePen, this.DrawPoints.ToArray());
            }
        }

        /// <summary>
        /// Default endpoints are the bottom centre of the source icon and the top centre of the
        /// destination icon.
        /// </summary>
        protected virtual PointF calcSrcEndPoint() => new PointF(this.Src.IconRectangle.GetCenter().X, this.Src.IconRectangle.Bottom);
        protected virtual PointF calcDstEndPoint() => new PointF(this.Dst.IconRectangle.GetCenter().X, this.Dst.IconRectangle.Top);

        /// <summary>
        /// A design connector stays blue and becomes dashed when its state is not OK. Any other
        /// kind stays solid and turns red when not OK. Width is always 2, and the caller disposes
        /// the returned pen.
        /// </summary>
        public static Pen getConnectorDrawingPen(ConnKind kind, ConnState state) {
            var style = System.Drawing.Drawing2D.DashStyle.Solid;
            var width = 2f;
            var color = Color.Blue;
            if (kind == ConnKind.Design) {
                if (state != ConnState.OK) {
                    style = System.Drawing.Drawing2D.DashStyle.Dash;
                }
            } else {
                if (state != ConnState.OK) {
                    color = Color.Red;
                }
            }
            return new Pen(color, width) { DashStyle = style };
        }
    }
}
