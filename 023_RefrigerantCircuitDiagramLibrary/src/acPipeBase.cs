/*
 * Draws a pipe as a dashed polyline on its own canvas. When IsAnimated is set, StartAnimation
 * makes the dashes run along it. The frame rate is a static shared by all pipes. StartAnimation
 * reads it when it builds the animation, so AdjustFrameRate affects only animations started
 * afterwards. StopAnimation removes the animation, leaving the dash offset at its base value.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

namespace RefrigerantCircuitDiagramLibrary
{
    /// <summary>
    /// 配管。Points の折れ線で描き、アニメーション有効時は破線が流れる（冷媒の流れ）
    /// </summary>
    public class acPipeBase : Canvas
    {
        /// <summary>アニメーションのフレームレート</summary>
        private static int s_frameRate = 30;

        private readonly Polyline m_line = new Polyline
        {
            Stroke = Brushes.SteelBlue,
            StrokeThickness = 3,
            StrokeDashArray = new DoubleCollection { 4, 2 },
        };

        public acPipeBase()
        {
            Children.Add(m_line);
        }

        /// <summary>折れ線の点（この配管の座標）</summary>
        public PointCollection Points
        {
            get { return m_line.Points; }
            set { m_line.Points = value; }
        }

        /// <summary>冷媒の流れを表示するか</summary>
        public bool IsAnimated { get; set; }

        /// <summary>
        /// 回路図上のV-IPD（パルスモータ弁）の台数に合わせてフレームレートを下げ、描画の負荷を抑える
        /// </summary>
        public static void AdjustFrameRate(int ipdCount)
        {
            // Example: 3 valves give 30 - 15 = 15 fps; 5 or more valves give 5, the floor.
            s_frameRate = Math.Max(5, 30 - ipdCount * 5);
        }

        public void StartAnimation()
        {
            // A pipe without animation is left as it is; an animation already running on it is not
            // stopped here.
            if (!IsAnimated)
            {
                return;
            }
            // Moving the offset by -6, the full 4 + 2 dash period, makes each repeat line up with
            // the last, so the loop shows no jump.
            var anim = new DoubleAnimation(0, -6, TimeSpan.FromSeconds(0.5)) { RepeatBehavior = RepeatBehavior.Forever };
            Timeline.SetDesiredFrameRate(anim, s_frameRate);
            m_line.BeginAnimation(Shape.StrokeDashOffsetProperty, anim);
        }

        public void StopAnimation()
        {
            // Passing null clears the animation on the property.
            m_line.BeginAnimation(Shape.StrokeDashOffsetProperty, null);
        }
    }
}
