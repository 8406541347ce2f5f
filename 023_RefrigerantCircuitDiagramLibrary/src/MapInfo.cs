/*
 * Looks up named elements of a circuit-diagram UserControl once, in the constructor, and keeps
 * them as public fields: the root used for coordinate conversion, three unit stack panels and
 * three pipe canvases. A missing name or a null content leaves the matching field null.
 * CanDrawPipe checks that every field needed for pipes is present, and GetChildren and ClearCanvas
 * skip null parts.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace RefrigerantCircuitDiagramLibrary
{
    /// <summary>
    /// システムの回路図（RefrigerantCircuitData.xml）の配置情報: ユニット群ごとのパネル、配管用キャンバス、スクロール
    /// </summary>
    public class MapInfo
    {
        public FrameworkElement m_root;
        public Panel m_menuGrid;
        public ScrollViewer m_ocScroll;
        public ScrollViewer m_bcicScroll;
        /// <summary>室外機（OC/OS）</summary>
        public StackPanel m_stackPanelOCOS;
        /// <summary>BC/BS/HB/HS/SV</summary>
        public StackPanel m_stackPanelBCBS;
        /// <summary>室内機</summary>
        public StackPanel m_stackPanelIC;
        public Canvas m_canvasOCtoBC;
        public Canvas m_canvasBCtoBS;
        public Canvas m_canvasBCtoIC;

        public MapInfo(UserControl content)
        {
            if (content == null)
            {
                // With null content every field stays null and CanDrawPipe returns false.
                return;
            }
            // FindName searches the control's namescope; a missing name, or an element of another
            // type, gives null through as.
            m_root = content.FindName("rcRoot") as FrameworkElement;
            m_menuGrid = content.FindName("MenuGrid") as Panel;
            m_ocScroll = content.FindName("OcScroll") as ScrollViewer;
            m_bcicScroll = content.FindName("BcIcScroll") as ScrollViewer;
            m_stackPanelOCOS = content.FindName("OUPnl") as StackPanel;
            m_stackPanelBCBS = content.FindName("BICPnl") as StackPanel;
            m_stackPanelIC = content.FindName("CHPnl") as StackPanel;
            m_canvasOCtoBC = content.FindName("OCtoBCCanvas") as Canvas;
            m_canvasBCtoBS = content.FindName("BCtoBSCanvas") as Canvas;
            m_canvasBCtoIC = content.FindName("BCtoICCanvas") as Canvas;
        }

        /// <summary>
        /// 回路図が表示済みで、配管を描く要素がそろっている
        /// </summary>
        public bool CanDrawPipe()
        {
            // Pipe drawing relies on TranslatePoint and ActualWidth, which give usable values only
            // once the root is loaded and laid out.
            return m_root != null && m_root.IsLoaded
                && m_stackPanelOCOS != null && m_stackPanelBCBS != null && m_stackPanelIC != null
                && m_canvasOCtoBC != null && m_canvasBCtoBS != null && m_canvasBCtoIC != null;
        }

        /// <summary>
        /// 各パネルに置いたユニットの回路図
        /// </summary>
        public IEnumerable<UIElement> GetChildren()
        {
            // Returns a snapshot of the direct children, in outdoor, BC/BS, indoor order.
            return new Panel[] { m_stackPanelOCOS, m_stackPanelBCBS, m_stackPanelIC }
                .Where(p => p != null)
                .SelectMany(p => p.Children.OfType<UIElement>())
                .ToArray();
        }

        public void ClearCanvas()
        {
            ClearCanvas(m_canvasOCtoBC);
            ClearCanvas(m_canvasBCtoBS);
            ClearCanvas(m_canvasBCtoIC);
        }

        public void ClearCanvas(Canvas canvas)
        {
            if (canvas != null)
            {
                // This removes every pipe and connection point that ConnectorDrawer added to the
                // canvas, since they are all canvas children.
                canvas.Children.Clear();
            }
        }
    }
}
