using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.Language;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.Forms
{
    /// <summary>
    /// 枝番号チェックのみの試運転を開始する前の確認画面。開始(OK)か設定に戻る(Cancel)かを選ぶ。
    /// </summary>
    internal class TestRunConfirmForm2 : Form
    {
        internal TestRunConfirmForm2()
        {
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoSize = true, FlowDirection = FlowDirection.TopDown, Padding = new Padding(8) };
            panel.Controls.Add(new Label { Name = "labelMessage", AutoSize = true, Text = "The branch port check starts. Start now?" });
            var okButton = new Button { Name = "buttonOK", AutoSize = true, Text = "Start", DialogResult = DialogResult.OK };
            var cancelButton = new Button { Name = "buttonCancel", AutoSize = true, Text = "Back", DialogResult = DialogResult.Cancel };
            panel.Controls.Add(okButton);
            panel.Controls.Add(cancelButton);
            this.Controls.Add(panel);
            this.AcceptButton = okButton;
            this.CancelButton = cancelButton;
            this.Name = "TestRunConfirmForm2";
            this.Text = "Branch port check";
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            LanguageManager.Apply(this, "TestRunConfirm2");
        }
    }
}
