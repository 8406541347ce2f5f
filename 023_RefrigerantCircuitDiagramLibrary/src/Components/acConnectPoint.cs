using System.Windows;

namespace RefrigerantCircuitDiagramLibrary.Components
{
    /// <summary>
    /// ユニットの回路図（テンプレート）上の配管接続点。Canvas.Left/Top の位置に配管をつなぐ
    /// </summary>
    public class acConnectPoint : FrameworkElement
    {
        /// <summary>接続点の種類</summary>
        public eConnectorID Kind { get; set; }
    }
}
