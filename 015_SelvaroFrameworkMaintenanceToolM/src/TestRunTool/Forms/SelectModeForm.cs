/*
 * Asks whether to start the test run or open the maintenance tool's main screen. Each mode button
 * writes its mode into Mode from its Click handler and closes with OK, while Cancel or Escape
 * close with Cancel and leave Mode unchanged. LanguageManager.Apply runs last with the key
 * SelectMode, once all named controls exist.
 */
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.Language;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.Forms
{
    /// <summary>
    /// 試運転ツールのモード選択画面。試運転か、保守ツールのメイン画面かを選ぶ。文言は言語ファイル(SelectMode)から。
    /// </summary>
    internal class SelectModeForm : Form
    {
        /// <summary>
        /// Testrun is the zero value and so the default of Mode; callers tell a real choice from a
        /// cancel only by the DialogResult.
        /// </summary>
        internal enum eMode
        {
            Testrun,    //試運転
            MainteTool, //保守ツールのメイン画面
        }

        /// <summary>
        /// 選択されたモード
        /// </summary>
        internal eMode Mode { get; private set; }

        internal SelectModeForm()
        {
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoSize = true, Padding = new Padding(8) };
            // The foreach variable is fresh on each pass, so each Click lambda captures its own
            // mode.
            foreach (eMode mode in new[] { eMode.Testrun, eMode.MainteTool })
            {
                // Names become buttonTestrun and buttonMainteTool, and no Text is set here; Click
                // sets Mode before ShowDialog returns.
                var button = new Button { Name = "button" + mode, AutoSize = true, DialogResult = DialogResult.OK };
                button.Click += (sender, e) => this.Mode = mode;
                buttons.Controls.Add(button);
            }
            var cancelButton = new Button { Name = "buttonCancel", AutoSize = true, DialogResult = DialogResult.Cancel };
            buttons.Controls.Add(cancelButton);
            this.Controls.Add(buttons);
            this.CancelButton = cancelButton;
            this.Name = "SelectModeForm";
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            LanguageManager.Apply(this, "SelectMode");
        }
    }
}
