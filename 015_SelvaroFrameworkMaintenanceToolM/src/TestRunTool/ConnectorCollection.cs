/*
 * Keeps connectors in insertion order, recalculates every connector's line points, and draws them
 * in a fixed layering by kind and state.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool {
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;

    public class ConnectorCollection : IEnumerable<Connector> {
        protected List<Connector> m_connectors;

        public IEnumerator<Connector> GetEnumerator() {
            return m_connectors.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public ConnectorCollection() {
            this.m_connectors = new List<Connector>();
        }

        public void Add(Connector connector) {
            this.m_connectors.Add(connector);
        }

        /// <summary>
        /// Must run before Draw, so that every connector has DrawPoints.
        /// </summary>
        public void CalcLineCoodinates() {
            foreach (var connector in this.m_connectors) {
                connector.CalcCoodinates();
            }
        }

        /// <summary>
        /// Order is incorrect design lines, then OK design lines, then all real lines, so real
        /// lines paint over design lines. A design connector in any other state is skipped.
        /// </summary>
        public void Draw(Graphics g, Font font) {
            foreach (var connector in this.m_connectors.Where(a => a.Kind == ConnKind.Design && a.State == ConnState.Incorrect)
                .Concat(this.m_connectors.Where(a => a.Kind == ConnKind.Design && a.State == ConnState.OK))
                .Concat(this.m_connectors.Where(a => a.Kind == ConnKind.Real))) {
                connector.Draw(g, font);
            }
        }
    }
}
