/*
 * Draws pipes between the unit panels of a MapInfo onto its canvases. Each static entry point
 * builds a fresh drawer through create, which picks ConnectorDrawer_SV when that class reports it
 * can draw the map and otherwise this class. create then sets vertical pipe positions at one and
 * two thirds of the BC-to-IC canvas width. The default drawing clears all three canvases, then for
 * liquid and gas joins every outdoor-unit connection point to every BC/BS and indoor-unit point of
 * the same kind through a vertical run on the OC-to-BC canvas. Positions move between element,
 * m_root (whole diagram) and canvas coordinates with TranslatePoint, so the diagram must already
 * be laid out.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using RefrigerantCircuitDiagramLibrary.Components;

namespace RefrigerantCircuitDiagramLibrary
{
    /// <summary>
    /// ユニット間の配管を描く。SVのあるシステムは ConnectorDrawer_SV（OC - SV - BC - BS - IC）、
    /// その他は室外機の液管・ガス管をBC/BS・室内機の接続点へ直接つなぐ
    /// </summary>
    public class ConnectorDrawer
    {
        /// <summary>
        /// Set by create before any drawing method runs; every method below reads panels and
        /// canvases through it.
        /// </summary>
        protected MapInfo m_map;
        /// <summary>BC - IC キャンバス上の、室外機からの液管・ガス管の縦配管の位置</summary>
        protected double m_ptX_OCOS_BC_Liq;
        protected double m_ptX_OCOS_BC_Gas;

        private static ConnectorDrawer create(MapInfo map)
        {
            ConnectorDrawer drawer = ConnectorDrawer_SV.CanDraw(map) ? new ConnectorDrawer_SV() : new ConnectorDrawer();
            drawer.m_map = map;
            // A missing BC-to-IC canvas gives width 0, and an unmeasured canvas also has
            // ActualWidth 0, which puts both positions at x = 0. A width of 300 gives liquid 100
            // and gas 200.
            double width = map.m_canvasBCtoIC != null ? map.m_canvasBCtoIC.ActualWidth : 0;
            drawer.m_ptX_OCOS_BC_Liq = width / 3;
            drawer.m_ptX_OCOS_BC_Gas = width * 2 / 3;
            return drawer;
        }

        public static void DrawToCanvas(MapInfo map)
        {
            // Each call uses a new drawer, so no state carries over between calls.
            create(map).drawToCanvas();
        }

        public static void RedrawOnScroll(MapInfo map)
        {
            create(map).redrawOnScroll();
        }

        public static void AdjustUnitLocation(MapInfo map)
        {
            create(map).adjustUnitLocation(map);
        }

        /// <summary>
        /// ユニットの並びを接続に合わせる（既定は並べたまま）
        /// </summary>
        public virtual void adjustUnitLocation(MapInfo map)
        {
        }

        protected virtual void drawToCanvas()
        {
            m_map.ClearCanvas();
            // Liquid pipes run vertically at 1/3 and gas pipes at 2/3 of the OC-to-BC canvas
            // width; a 300-wide canvas puts them at x = 100 and x = 200.
            drawDirect(eConnectorID.OCOS_IC_Liq, 1, 3);
            drawDirect(eConnectorID.OCOS_IC_Gas, 2, 3);
        }

        protected virtual void redrawOnScroll()
        {
            // By default a scroll redraws everything, because pipe ends follow the current
            // on-screen positions of the scrolled units.
            drawToCanvas();
        }

        private void drawDirect(eConnectorID id, int vt1, int vt2)
        {
            var ocs = getConnectorInfo(m_map.m_stackPanelOCOS, id);
            // The targets are all BC/BS points of this kind followed by all indoor-unit points of
            // this kind.
            var units = getConnectorInfo(m_map.m_stackPanelBCBS, id).Concat(getConnectorInfo(m_map.m_stackPanelIC, id));
            connect(m_map.m_canvasOCtoBC, ocs, units, vt1, vt2);
        }

        #region 部品

        protected static IEnumerable<rcCanvas> getCanvases(Panel panel)
        {
            // Only direct children that are rcCanvas are returned, copied into an array; a null
            // panel gives an empty sequence.
            return panel == null ? new rcCanvas[0] : panel.Children.OfType<rcCanvas>().ToArray();
        }

        /// <summary>
        /// Lazy depth-first search through nested Panels in child order. Children of non-Panel
        /// elements such as Border are not searched.
        /// </summary>
        private static IEnumerable<acConnectPoint> findConnectPoints(Panel panel, eConnectorID id)
        {
            if (panel == null)
            {
                yield break;
            }
            foreach (var child in panel.Children)
            {
                var cp = child as acConnectPoint;
                if (cp != null && cp.Kind == id)
                {
                    yield return cp;
                }
                var inner = child as Panel;
                if (inner != null)
                {
                    foreach (var innerCp in findConnectPoints(inner, id))
                    {
                        yield return innerCp;
                    }
                }
            }
        }

        protected static bool containsConnector(Panel panel, eConnectorID id)
        {
            // Any stops the lazy search at the first match.
            return findConnectPoints(panel, id).Any();
        }

        /// <summary>
        /// パネル（その中のユニット・配管）にある指定の種類の接続点と、その回路図全体での位置
        /// </summary>
        protected IEnumerable<ConnectorInfo> getConnectorInfo(Panel panel, eConnectorID id)
        {
            return findConnectPoints(panel, id)
                .Select(cp => new ConnectorInfo { ConnectPoint = cp, Pt = cp.TranslatePoint(new Point(), m_map.m_root) })
                .ToArray();
        }

        /// <summary>
        /// 回路図全体の位置をキャンバス上の位置にする
        /// </summary>
        protected Point fromGlobalPoint(Canvas canvas, Point pt)
        {
            // The inverse of the conversion in getConnectorInfo: a whole-diagram point mapped onto
            // the given canvas.
            return m_map.m_root.TranslatePoint(pt, canvas);
        }

        protected ConnectorInfo createConnectorInfoFromAcConnectPoint(Canvas canvas, acConnectPoint cp)
        {
            if (cp == null)
            {
                return null;
            }
            // The position comes from the attached Canvas.Left and Canvas.Top values rather than
            // the element's laid-out position, then is converted from canvas to m_root
            // coordinates. An unset Left or Top reads as NaN.
            return new ConnectorInfo { ConnectPoint = cp, Pt = canvas.TranslatePoint(new Point(Canvas.GetLeft(cp), Canvas.GetTop(cp)), m_map.m_root) };
        }

        private static acConnectPoint addConnectPoint(Canvas canvas, eConnectorID kind, double x, double y)
        {
            // The new point is added as a canvas child, so later getConnectorInfo searches of that
            // canvas find it by this kind.
            var cp = new acConnectPoint { Kind = kind };
            Canvas.SetLeft(cp, x);
            Canvas.SetTop(cp, y);
            canvas.Children.Add(cp);
            return cp;
        }

        private static void addPipe(Canvas canvas, params Point[] pts)
        {
            // acPipeBase is drawn as a line through the points in the given order.
            canvas.Children.Add(new acPipeBase { Points = new PointCollection(pts) });
        }

        /// <summary>
        /// キャンバスを横切る配管（x から幅 width、高さ y）を置き、左端・右端に接続点を作る。室外機に接続点がなければ置かない
        /// </summary>
        protected void addCenterPipe(Canvas canvas, double x, double y, double width, IEnumerable<ConnectorInfo> ocPts,
            eConnectorID leftKind, eConnectorID rightKind, out acConnectPoint cp1, out acConnectPoint cp2)
        {
            // The out points stay null whenever nothing is drawn, so callers must check them.
            cp1 = cp2 = null;
            // ocPts is used only to decide whether to draw; its positions are ignored.
            if (!ocPts.Any())
            {
                return;
            }
            addPipe(canvas, new Point(x, y), new Point(x + width, y));
            cp1 = addConnectPoint(canvas, leftKind, x, y);
            cp2 = addConnectPoint(canvas, rightKind, x + width, y);
        }

        /// <summary>
        /// 接続元（fromPts の先頭）の高さの縦位置 vt1/vt3 から、接続先（toPts の先頭）の高さの縦位置 vt2/vt3 まで配管を置き、
        /// 両端に接続点（fromKind, toKind）を作る。どちらかの接続点がなければ置かない
        /// </summary>
        protected void addCenterPipe(Canvas canvas, int vt1, int vt2, int vt3, IEnumerable<ConnectorInfo> fromPts, eConnectorID fromKind,
            IEnumerable<ConnectorInfo> toPts, eConnectorID toKind, out acConnectPoint cp1, out acConnectPoint cp2)
        {
            cp1 = cp2 = null;
            // Takes the topmost (smallest Y) non-null point of each set; any other points are
            // ignored.
            var from = fromPts.Where(c => c != null).OrderBy(c => c.Pt.Y).FirstOrDefault();
            var to = toPts.Where(c => c != null).OrderBy(c => c.Pt.Y).FirstOrDefault();
            if (from == null || to == null)
            {
                return;
            }
            // The multiplication is done in double before division. A width of 300 with vt1 = 1,
            // vt2 = 2 and vt3 = 3 gives x1 = 100 and x2 = 200, and the pipe runs down x1 from y1
            // to y2, then across to x2.
            double x1 = canvas.ActualWidth * vt1 / vt3;
            double x2 = canvas.ActualWidth * vt2 / vt3;
            double y1 = fromGlobalPoint(canvas, from.Pt).Y;
            double y2 = fromGlobalPoint(canvas, to.Pt).Y;
            addPipe(canvas, new Point(x1, y1), new Point(x1, y2), new Point(x2, y2));
            cp1 = addConnectPoint(canvas, fromKind, x1, y1);
            cp2 = addConnectPoint(canvas, toKind, x2, y2);
        }

        /// <summary>
        /// 接続元の各点から接続先の各点へ、キャンバス幅の vt1/vt2 の位置の縦配管を通してつなぐ
        /// </summary>
        protected void connect(Canvas canvas, IEnumerable<ConnectorInfo> froms, IEnumerable<ConnectorInfo> tos, int vt1, int vt2)
        {
            // ActualWidth * vt1 is a double before the division, so 300 * 1 / 3 gives 100; vt1 /
            // vt2 on their own would truncate to 0.
            connect(canvas, froms, tos, canvas.ActualWidth * vt1 / vt2);
        }

        /// <summary>
        /// 接続元の各点から接続先の各点へ、キャンバス上の x = ptx の縦配管を通してつなぐ（null の点は飛ばす）
        /// </summary>
        protected void connect(Canvas canvas, IEnumerable<ConnectorInfo> froms, IEnumerable<ConnectorInfo> tos, double ptx)
        {
            // Target positions are converted once, outside the loop, and null targets are dropped.
            var toPts = tos.Where(c => c != null).Select(c => fromGlobalPoint(canvas, c.Pt)).ToArray();
            foreach (var from in froms.Where(c => c != null))
            {
                var f = fromGlobalPoint(canvas, from.Pt);
                foreach (var t in toPts)
                {
                    // Each pipe goes across from the source to x = ptx, along that line to the
                    // target's height, then across to the target. n sources and m targets give n ×
                    // m pipes whose vertical parts overlap.
                    addPipe(canvas, f, new Point(ptx, f.Y), new Point(ptx, t.Y), t);
                }
            }
        }

        #endregion
    }
}
