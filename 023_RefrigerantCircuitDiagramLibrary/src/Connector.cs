/*
 * Kinds of pipe connection point on the circuit diagram, and the pairing of a point with its
 * position in m_root coordinates that ConnectorDrawer uses when joining units.
 */
using System.Windows;
using RefrigerantCircuitDiagramLibrary.Components;

namespace RefrigerantCircuitDiagramLibrary
{
    /// <summary>
    /// 配管接続点の種類（接続元ユニット群_接続先ユニット群_液管/ガス管）
    /// </summary>
    public enum eConnectorID
    {
        OCOS_IC_Liq,
        OCOS_IC_Gas,
        OCOS_SV_Liq,
        OCOS_SV_Gas,
        SV_IC_Liq,
        SV_IC_Gas,
    }

    /// <summary>
    /// 配管接続点とその位置（回路図全体の座標）
    /// </summary>
    public class ConnectorInfo
    {
        public Point Pt { get; set; }
        public acConnectPoint ConnectPoint { get; set; }
    }
}
