/*
 * OC-to-BC connector drawn as a hook whose horizontal run sits 35 pixels below the source.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool {
    public class Connector_OC_BC : Connector {
        protected override int startToHookLength => 35;

        public Connector_OC_BC(ConUnit src, ConUnit dst, ConnKind kind) : base(src, dst, kind) { }
    }
}
