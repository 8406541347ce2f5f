/*
 * Lays out the unit canvases in the BCBS and IC stack panels and draws the liquid and gas pipes
 * between OC, SV, BC and IC connector points. adjustUnitLocation and drawFromParentToChild share
 * one grouping from getParentToChildren: each BCBS canvas is paired with the IC canvases whose
 * ConnectSvAddress equals its Address. drawToCanvas clears everything and then runs four steps in
 * order: parent-to-child pipes, dummy SV points for IC canvases with no SV address, OC-to-SV pipes
 * to real and dummy points, and OC-to-IC pipes. redrawOnScroll clears only the OC-to-BC and
 * BC-to-BS canvases and repeats the last three steps.
 */
using RefrigerantCircuitDiagramLibrary.Components;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace RefrigerantCircuitDiagramLibrary
{
	/// <summary>
	/// OC - SV - BC - BS - IC
	/// </summary>
	public class ConnectorDrawer_SV : ConnectorDrawer
	{
		/// <summary>
		/// Returns true when any canvas in the BCBS panel has an OCOS_SV_Liq connector.
		/// </summary>
		public static bool CanDraw(MapInfo map)
		{
			return containsConnector(map.m_stackPanelBCBS, eConnectorID.OCOS_SV_Liq);
		}

		/// <summary>
		/// ユニット接続時のレイアウト調整
		/// </summary>
		public override void adjustUnitLocation(MapInfo map)
		{
			// 事前整形
			var d = getParentToChildren(map.m_stackPanelBCBS, map.m_stackPanelIC);
			// These lists are taken before the panels are cleared, so canvases left out of the
			// grouping can be added back afterwards.
			var g1 = getCanvases(map.m_stackPanelBCBS);
			var g2 = getCanvases(map.m_stackPanelIC);

			// 全削除
			map.m_stackPanelBCBS.Children.Clear();
			map.m_stackPanelIC.Children.Clear();

			double y = 0;
			// Groups are added in parent Address order, and children in Address order inside each
			// group, so the two panels stay in step.
			foreach (var map1 in d.OrderBy(p => p.Key.Address))
			{
				var parent = map1.Key;
				var childs = map1.Value.OrderBy(c => c.Address).ToArray();

				if (childs.Any()) // 安全策
				{
					map.m_stackPanelBCBS.Children.Add(parent);
					y = 0;
					foreach (var child in childs)
					{
						map.m_stackPanelIC.Children.Add(child);
						child.Margin = new Thickness();
						y += child.Height;
					}
					// Padding makes each group equally tall in both panels. For example, a parent
					// 100 high with children 60 and 70 gives diff = 30, so the parent gets a
					// bottom margin of 30 and the last child gets 0.
					var diff = y - parent.Height;
					parent.Margin = new Thickness(0, 0, 0, Math.Max(diff, 0));
					childs.Last().Margin = new Thickness(0, 0, 0, Math.Max(-diff, 0));
				}
			}
			// 画面に表示されている残りの連結要素はアドレス順に表示
			y = 0;
			// IC canvases outside any group are appended in Address order, and their heights add
			// up in y.
			foreach (var c1 in g2.Except(map.m_stackPanelIC.Children.OfType<rcCanvas>()).OrderBy(c => c.Address))
			{
				map.m_stackPanelIC.Children.Add(c1);
				y += c1.Height;
			}
			foreach (var c in g1.Except(map.m_stackPanelBCBS.Children.OfType<rcCanvas>()).OrderBy(c => c.Address))
			{
				map.m_stackPanelBCBS.Children.Add(c);
				// Only the first leftover BCBS canvas gets a top margin equal to the leftover IC
				// height, because y is reset after it. This drops that canvas below the leftover
				// IC block.
				c.Margin = new Thickness(0, y, 0, 0);
				y = 0;
			}
		}

		private static Dictionary<rcCanvas, List<rcCanvas>> getParentToChildren(Panel pa, Panel pb)
		{
			var d = new Dictionary<rcCanvas, List<rcCanvas>>();
			var c1s = getCanvases(pa);
			var c2s = getCanvases(pb);
			// If either panel has no canvases, the result is an empty map.
			if (c1s.Any() && c2s.Any())
			{
				// Distinct keeps d.Add from throwing on a duplicate key when several IC canvases
				// share one SV address.
				foreach (var svAdr in c2s.Where(c => c.ConnectSvAddress != null).Select(c => c.ConnectSvAddress).Distinct().OrderBy(v => v.Value))
				{
					// When no BCBS canvas has this Address, the address is skipped and its IC
					// canvases become leftovers in adjustUnitLocation.
					var svUnique = c1s.FirstOrDefault(a => a.Address == svAdr);
					if (svUnique != null)
					{
						var bcs = c2s.Where(v => v.ConnectSvAddress == svAdr).ToList();
						d.Add(svUnique, bcs);
					}
				}
			}
			return d;
		}

		protected override void drawToCanvas()
		{
			// Canvas初期化
			m_map.ClearCanvas();

			// BC - IC (ICは同じでSVが異なるものもある)
			drawFromParentToChild();

			// OC - SV
			IEnumerable<ConnectorInfo> svLeftPoints;
			makeDummySv(out svLeftPoints);
			drawFromOC(svLeftPoints);

			// OC - IC
			drawDirect();
		}

		/// <summary>
		/// The BC-to-IC canvas is not cleared, so the parent-to-child pipes drawn earlier stay as
		/// they are.
		/// </summary>
		protected override void redrawOnScroll()
		{
			// スクロールバーが表示された場合は特別な作画を行う
			m_map.ClearCanvas(m_map.m_canvasOCtoBC);
			m_map.ClearCanvas(m_map.m_canvasBCtoBS);

			// OC - SV
			IEnumerable<ConnectorInfo> svLeftPoints;
			makeDummySv(out svLeftPoints);
			drawFromOC(svLeftPoints);

			// OC - IC
			drawDirect();
		}

		private void drawFromParentToChild()
		{
			// 親子連携
			var d = getParentToChildren(m_map.m_stackPanelBCBS, m_map.m_stackPanelIC);
			this.drawFromParentToChild(eConnectorID.SV_IC_Liq, eConnectorID.OCOS_IC_Liq, d, 5, 7);
			this.drawFromParentToChild(eConnectorID.SV_IC_Gas, eConnectorID.OCOS_IC_Gas, d, 6, 7);
		}

		/// <summary>
		/// BC - IC (ICは同じでSVが異なるものもある)
		/// </summary>
		private void drawFromParentToChild(eConnectorID idBc, eConnectorID idIc, Dictionary<rcCanvas, List<rcCanvas>> d, int vt1, int vt2)
		{
			foreach (var map1 in d)
			{
				var parent = map1.Key;
				var childs = map1.Value;

				// The connector with the largest X is used, which is the rightmost point on the
				// parent.
				var svConnectorPointParent = getConnectorInfo(parent, idBc)
					.OrderBy(c => c.Pt.X)
					.LastOrDefault(); // 優先はSV側の接続ポイントにあわせる、はず

				// 親と子1は同じSVアドレスのはず
				var svConnectorPointChilds = childs
					.SelectMany(c => getConnectorInfo(c, idIc))
					.ToList();

				connect(m_map.m_canvasBCtoIC, new[] { svConnectorPointParent }, svConnectorPointChilds, vt1, vt2);
			}
		}

		protected void makeDummySv(out IEnumerable<ConnectorInfo> svLeftPoints)
		{
			var svLeftPoints1 = new List<ConnectorInfo>();
			// Only IC canvases with no SV address get dummy points, because the grouped ones are
			// already joined through their parent.
			foreach (var ic in getCanvases(m_map.m_stackPanelIC).Where(c => !c.ConnectSvAddress.HasValue))
			{
				ConnectorInfo svLeftPoint_Liq, svLeftPoint_Gas, ocPt;

				getConnectorInfo
					( eConnectorID.OCOS_IC_Liq, eConnectorID.OCOS_SV_Liq, eConnectorID.SV_IC_Liq, eConnectorID.OCOS_IC_Liq
					, ic, m_ptX_OCOS_BC_Liq
					, out svLeftPoint_Liq, out ocPt);
				svLeftPoints1.Add(svLeftPoint_Liq);

				getConnectorInfo
					( eConnectorID.OCOS_IC_Gas, eConnectorID.OCOS_SV_Gas, eConnectorID.SV_IC_Gas, eConnectorID.OCOS_IC_Gas
					, ic, m_ptX_OCOS_BC_Gas
					, out svLeftPoint_Gas, out ocPt);
				svLeftPoints1.Add(svLeftPoint_Gas);
			}

			// A null point comes from an IC canvas that lacks the connector, and such points are
			// dropped here.
			svLeftPoints = svLeftPoints1.Where(c => c != null).ToArray();
		}

		private void getConnectorInfo(
			eConnectorID idSv_Oc_Liq, eConnectorID idSv_Oc_Gas, eConnectorID idSv_Ic, eConnectorID idOc_Ic,
			rcCanvas ic, double ptx_set,
			out ConnectorInfo svLeftPoint, out ConnectorInfo ocPt)
		{
			svLeftPoint = ocPt = null;
			var ocPts = getConnectorInfo(m_map.m_stackPanelOCOS, idSv_Oc_Liq);
			// Only the first matching connector of the IC canvas is used.
			var icPt = getConnectorInfo(ic, idOc_Ic).FirstOrDefault(); // idOc_Icは使い回してよい
			if (icPt == null)
			{
				return;
			}
			// The IC point is converted into BC-to-BS canvas coordinates so the pipe can be drawn
			// at the same height as the IC connector.
			var svRightPoint = fromGlobalPoint(m_map.m_canvasBCtoBS, icPt.Pt);

			// SVの左側から吐き出し点を点を作る(仮想)
			acConnectPoint cp1, cp2;
			// The pipe spans the full width of the canvas at that Y. cp1 becomes the dummy left
			// point, and cp2 becomes the point that is joined to the IC.
			addCenterPipe(m_map.m_canvasBCtoBS, 0, svRightPoint.Y, m_map.m_canvasBCtoBS.ActualWidth, ocPts, idSv_Oc_Gas, idSv_Ic, out cp1, out cp2);
			svLeftPoint = createConnectorInfoFromAcConnectPoint(m_map.m_canvasBCtoBS, cp1);
			ocPt = createConnectorInfoFromAcConnectPoint(m_map.m_canvasBCtoBS, cp2);

			connect(m_map.m_canvasBCtoIC, new[] { ocPt }, new[] { icPt }, ptx_set);
		}

		/// <summary>
		/// OC - SV (前提：SVが左に立っている)
		/// </summary>
		private void drawFromOC(IEnumerable<ConnectorInfo> svLeftPoints)
		{
			// This runs before drawFromSvToIc, which then looks up connector points on the same
			// OC-to-BC canvas.
			drawFromOCToSledge(eConnectorID.OCOS_IC_Liq, eConnectorID.OCOS_SV_Liq, 3, 4, 7);
			drawFromOCToSledge(eConnectorID.OCOS_IC_Gas, eConnectorID.OCOS_SV_Gas, 3, 4, 7);

			drawFromSvToIc(eConnectorID.OCOS_SV_Liq, 5, 7, svLeftPoints);
			drawFromSvToIc(eConnectorID.OCOS_SV_Gas, 6, 7, svLeftPoints);
		}

		/// <summary>
		/// OC - SV
		/// </summary>
		private void drawFromOCToSledge(eConnectorID idSv_Oc, eConnectorID idSv_Ic, int vt1, int vt2, int vt3)
		{
			// SVの真ん中
			var svConnectorPoint = getConnectorInfo(m_map.m_stackPanelOCOS, idSv_Oc);
			var icConnectorPoint = getConnectorInfo(m_map.m_stackPanelBCBS, idSv_Ic);

			// OCとSVの間の垂直配管
			acConnectPoint cp1, cp2;
			addCenterPipe(m_map.m_canvasOCtoBC, vt1, vt2, vt3, svConnectorPoint, idSv_Oc, icConnectorPoint, idSv_Ic, out cp1, out cp2);
		}

		/// <summary>
		/// 見えない点を右側から指定したポイントに当てる
		/// </summary>
		private void drawFromSvToIc(eConnectorID idSv, int vt1, int vt2, IEnumerable<ConnectorInfo> svLeftPoints)
		{
			// SVの右側
			var svRightPoint = getConnectorInfo(m_map.m_canvasOCtoBC, idSv).OrderBy(c => c.Pt.X).LastOrDefault(); // 優先はSV側の接続ポイントにあわせる、はず

			// 見えないSVポイントへ配管
			var ics = new List<ConnectorInfo>();
			foreach (var ic in getCanvases(m_map.m_stackPanelBCBS))
			{
				// vt1は左寄せ
				ics.Add(getConnectorInfo(ic, idSv).OrderBy(c => c.Pt.X).FirstOrDefault());
			}
			// Dummy points whose Kind matches idSv are added as targets next to the real BCBS
			// points.
			ics.AddRange(svLeftPoints.Where(c => c.ConnectPoint.Kind == idSv)); // ダミーポイント

			connect(m_map.m_canvasOCtoBC, new[] { svRightPoint }, ics, vt1, vt2);
		}

		/// <summary>
		/// OC - IC
		/// </summary>
		private void drawDirect()
		{
			drawDirect(eConnectorID.OCOS_IC_Liq, 1, 7);
			drawDirect(eConnectorID.OCOS_IC_Gas, 2, 7);
		}

		private void drawDirect(eConnectorID id, int vt1, int vt2)
		{

			var ics = getConnectorInfo(m_map.m_stackPanelOCOS, id);

			// SVといっても、実際にはSVの近くにあるOC - BCのポイント
			var sv = getConnectorInfo(m_map.m_canvasOCtoBC, id).OrderBy(c => c.Pt.X).FirstOrDefault(); // SV付近にあるOC - BCポイントで妥協

			connect(m_map.m_canvasOCtoBC, ics, new[] { sv }, vt1, vt2);
		}
	}
}
