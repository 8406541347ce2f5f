/*
 * Builds the confirmation shown before a test run starts. The internal constructor turns
 * TestRunStatus into text lines, and the protected one lays them out as labels above Start and
 * Back buttons that close with OK and Cancel. TestRunConfirmForm2 reuses the protected constructor
 * with its own lines, name, title and language key.
 */
using System.Linq;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.Language;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.Forms
{
    /// <summary>
    /// 試運転開始前の確認画面。実施する試験と所要時間を示し、開始(OK)か設定に戻る(Cancel)かを選ぶ。
    /// </summary>
    internal class TestRunConfirmForm : Form
    {
        /// <summary>
        /// Lines are the heading, one "key: time" line per enabled item, then the sum of enabled
        /// times; for enabled A of 00:10:00 and B of 00:05:00 this gives "A: 00:10:00", "B:
        /// 00:05:00" and "Total: 00:15:00", and with none enabled the Zero seed gives "Total:
        /// 00:00:00".
        /// </summary>
        internal TestRunConfirmForm(TestRunStatus status)
            : this("TestRunConfirmForm", "Test run", "TestRunConfirm",
                   new[] { "The test run starts with the following tests. Start now?" }
                   .Concat(status.Items.Where(a => a.Value.Enable).Select(item => string.Format("{0}: {1}", item.Key, item.Value.RequiredTime)))
                   .Concat(new[] { string.Format("Total: {0}", status.Items.Values.Where(a => a.Enable).Aggregate(System.TimeSpan.Zero, (sum, a) => sum + a.RequiredTime)) })
                   .ToArray())
        {
        }

        /// <summary>
        /// 確認文の行(1行目が labelMessage)と開始・戻るボタンを並べた確認画面を作る
        /// </summary>
        protected TestRunConfirmForm(string name, string title, string languageKey, string[] lines)
        {
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoSize = true, FlowDirection = FlowDirection.TopDown, Padding = new Padding(8) };
            // lines must hold at least one entry, since lines[0] throws IndexOutOfRangeException
            // on an empty array; only this first label is named.
            panel.Controls.Add(new Label { Name = "labelMessage", AutoSize = true, Text = lines[0] });
            foreach (string line in lines.Skip(1))
            {
                panel.Controls.Add(new Label { AutoSize = true, Text = line });
            }
            // Enter chooses Start (OK) and Escape chooses Back (Cancel) through AcceptButton and
            // CancelButton.
            var okButton = new Button { Name = "buttonOK", AutoSize = true, Text = "Start", DialogResult = DialogResult.OK };
            var cancelButton = new Button { Name = "buttonCancel", AutoSize = true, Text = "Back", DialogResult = DialogResult.Cancel };
            panel.Controls.Add(okButton);
            panel.Controls.Add(cancelButton);
            this.Controls.Add(panel);
            this.AcceptButton = okButton;
            this.CancelButton = cancelButton;
            this.Name = name;
            this.Text = title;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            // Applied last, once every control is created and named.
            LanguageManager.Apply(this, languageKey);
        }
    }
}
