/*
 * Shows multi-line text as a stack of Labels, one per CRLF-separated line, each as wide as the
 * panel and as tall as its wrapped text, with the panel's height growing to their sum. SetLink
 * then turns lines whose whole text is a key of the given dictionary into blue, bold, underlined
 * labels. A left click on one shows the mapped string in a tooltip for three seconds. Only one
 * such tooltip is kept open; a new click hides the previous one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.Controls
{
    public class WordwrapLinkLabelPanel : Panel
    {
        private string _Text;
        private Control _touchedLink;

        public WordwrapLinkLabelPanel()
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
                return _Text;
            }
            set
            {
                // Assigning Text rebuilds every line label, so links set by SetLink no longer
                // apply and must be set again.
                _Text = value;
                SetupLabels(_Text);
            }
        }

        public ContentAlignment m_textAlign = ContentAlignment.MiddleCenter;
        public ContentAlignment TextAlign
        {
            get
            {
                return m_textAlign;
            }
            set
            {
                this.m_textAlign = value;
                // Updates labels already built; SetupLabels copies the stored value into labels
                // created later.
                foreach (Label label in this.Controls.OfType<Label>())
                {
                    label.TextAlign = value;
                }
            }
        }

        private void SetupLabels(string str)
        {
            this.Controls.Clear();
            var delimiter = "\r\n";
            this.Size = new Size(this.Width, 0);
            // Splitting only on CRLF keeps empty lines as separate entries, while a lone LF stays
            // inside its line.
            foreach (var words in str.Split(new string[] { delimiter }, StringSplitOptions.None))
            {
                var label = new Label();
                this.Controls.Add(label);
                label.Margin = new Padding();
                // Empty lines get a space so they still measure to one line of height instead of
                // zero.
                label.Text = string.IsNullOrEmpty(words) ? " " : words;
                label.TextAlign = this.TextAlign;
                label.Font = this.Font;
                // Measured against the panel width with no height limit and word breaking, so a
                // long line wraps and its label gets the full wrapped height.
                var size = TextRenderer.MeasureText(label.Text, this.Font, new Size(this.Width, int.MaxValue), TextFormatFlags.WordBreak | TextFormatFlags.NoClipping);
                label.Size = new Size(this.Width, size.Height);
                label.Location = new Point(0, this.Height);
                this.Size = new Size(this.Width, this.Height + label.Height);
            }
        }

        public void SetLink(Dictionary<string, string> linkData)
        {
            foreach (var label in this.Controls.OfType<Label>())
            {
                // Matching is on a label's whole, exact line text, where an empty line has become
                // a single space.
                if (linkData.ContainsKey(label.Text))
                {
                    label.Font = new Font(label.Font, FontStyle.Bold | FontStyle.Underline);
                    label.ForeColor = Color.Blue;
                    label.Cursor = Cursors.Hand;
                    label.MouseDown += new MouseEventHandler(Label_MouseDown);
                    // The tooltip text travels in Tag and is read back by Label_MouseDown.
                    label.Tag = linkData[label.Text];
                }
            }
        }

        private ToolTip _toolTip = new ToolTip();
        /// <summary>
        /// Shows the clicked label's Tag 10 px right of the click point for 3000 ms, and remembers
        /// that label so the next click can hide its tooltip first.
        /// </summary>
        void Label_MouseDown(object sender, MouseEventArgs e)
        {
            // 左クリック以外は処理しない。
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            // 直前に処理したラベルのツールチップを消しておく。
            if (_touchedLink != null)
            {
                _toolTip.Hide(_touchedLink);
            }
            // クリックしたラベルをセットする。
            _touchedLink = sender as Label;
            // ラベルの設定文字列をツールチップで表示する。
            _toolTip.Show(_touchedLink.Tag as string, _touchedLink, e.Location.X + 10, e.Location.Y, 3000);
        }
    }
}
