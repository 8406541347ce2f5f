/*
 * A Label whose height follows its text: AutoSize is locked off, and each Text assignment measures
 * the string wrapped to the current width and sets the height to fit before storing it.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.Controls
{
    public class WordwrapLabel : Label
    {
        public WordwrapLabel()
        {
            base.AutoSize = false;
        }

        public override bool AutoSize
        {
            get
            {
                return base.AutoSize;
            }
            set
            {
                // Do nothing.
            }
        }

        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // 実際にGraphicオブジェクトを生成して、
                // 渡された文字列の高さを計算して反映しておく。
                using (var g = Graphics.FromHwnd(this.Handle))
                {
                    // Reading Handle creates the window handle if needed; MeasureString with a
                    // width limit wraps the text, so only the height changes.
                    var size = g.MeasureString(value, this.Font, this.Width).ToSize();
                    this.Size = new Size(this.Width, size.Height);
                }
                base.Text = value;
            }
        }
    }
}
