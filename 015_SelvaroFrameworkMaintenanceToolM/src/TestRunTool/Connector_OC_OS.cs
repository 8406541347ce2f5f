/*
 * OC-to-OS connector; its destination end is at the bottom centre of the target icon, not the top.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool {
    using System.Drawing;

    public class Connector_OC_OS : Connector {
        public Connector_OC_OS(ConUnit src, ConUnit dst, ConnKind kind) : base(src, dst, kind) { }

        protected override PointF calcDstEndPoint() => new PointF(this.Dst.IconRectangle.GetCenter().X, this.Dst.IconRectangle.Bottom);
    }
}
