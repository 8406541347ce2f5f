/*
 * OC-to-IC connector using the base hook shape and default endpoints.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool {
    public class Connector_OC_IC : Connector {
        public Connector_OC_IC(ConUnit src, ConUnit dst, ConnKind kind) : base(src, dst, kind) { }
    }
}
