/*
 * Shows the test run result: one label per enabled status item with its state, extended with
 * per-outdoor-unit lists for items that report them, then the output folder and two buttons. Test
 * again closes with OK and Exit with Abort, so the caller tells retry from exit by DialogResult.
 */
using System.Linq;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.Language;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.Forms
{
    /// <summary>
    /// 試運転の結果画面。試験ごとの状態と、室外機ごとの結果(OK/NG/エラー)、出力先フォルダを示す。
    /// 「再試験」は設定に戻り(OK)、「終了」は試運転を終える(Abort)。
    /// </summary>
    internal class TestRunResultForm : Form
    {
        internal TestRunResultForm(TestRunSettings settings, TestRunStatus status)
        {
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoSize = true, FlowDirection = FlowDirection.TopDown, Padding = new Padding(8) };
            foreach (var item in status.Items.Where(a => a.Value.Enable))
            {
                string text = string.Format("{0}: {1}", item.Key, item.Value.State);
                // Items implementing IStatusPerOC append their outdoor unit lists; with OK units 1
                // and 2, NG unit 3 and no error unit, the label ends "  OK: 1,2  NG: 3  Error: ".
                var perOc = item.Value as TestRunStatus.IStatusPerOC;
                if (perOc != null)
                {
                    text += string.Format("  OK: {0}  NG: {1}  Error: {2}", string.Join(",", perOc.GetOKOCs), string.Join(",", perOc.GetFailureOCs), string.Join(",", perOc.GetErrorOCs));
                }
                panel.Controls.Add(new Label { AutoSize = true, Text = text });
            }
            panel.Controls.Add(new Label { Name = "labelOutputFolder", AutoSize = true, Text = "Output folder: " + settings.OutputFolderPath });
            var retryButton = new Button { Name = "buttonRetry", AutoSize = true, Text = "Test again", DialogResult = DialogResult.OK };
            // Exit uses Abort, not Cancel; closing with the title bar close box returns Cancel, a
            // third result distinct from both buttons.
            var exitButton = new Button { Name = "buttonExit", AutoSize = true, Text = "Exit", DialogResult = DialogResult.Abort };
            panel.Controls.Add(retryButton);
            panel.Controls.Add(exitButton);
            this.Controls.Add(panel);
            // Escape triggers Exit; no AcceptButton is set.
            this.CancelButton = exitButton;
            this.Name = "TestRunResultForm";
            this.Text = "Test run result";
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            LanguageManager.Apply(this, "TestRunResult");
        }
    }
}
