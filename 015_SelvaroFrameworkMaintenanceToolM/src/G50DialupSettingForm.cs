using System.ComponentModel;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// G50(ダイアルアップ接続)の接続設定画面。ダイアルアップの接続先名、ユーザー名、パスワードを入力する。
    /// </summary>
    internal class G50DialupSettingForm : Forms.AbstractForm
    {
        private readonly TextBox entryNameTextBox = new TextBox { Name = "entryNameTextBox", Width = 160 };
        private readonly TextBox userNameTextBox = new TextBox { Name = "userNameTextBox", Width = 160 };
        private readonly TextBox passwordTextBox = new TextBox { Name = "passwordTextBox", Width = 160, UseSystemPasswordChar = true };

        internal G50DialupSettingForm()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(G50DialupSettingForm));
            var entryNameLabel = new Label { Name = "entryNameLabel", AutoSize = true };
            var userNameLabel = new Label { Name = "userNameLabel", AutoSize = true };
            var passwordLabel = new Label { Name = "passwordLabel", AutoSize = true };
            var okButton = new Button { Name = "okButton", DialogResult = DialogResult.OK };
            var cancelButton = new Button { Name = "cancelButton", DialogResult = DialogResult.Cancel };
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoSize = true, Padding = new Padding(8) };
            layout.Controls.AddRange(new Control[] { entryNameLabel, this.entryNameTextBox, userNameLabel, this.userNameTextBox,
                passwordLabel, this.passwordTextBox, okButton, cancelButton });
            foreach (Control control in new Control[] { entryNameLabel, userNameLabel, passwordLabel, okButton, cancelButton })
            {
                resources.ApplyResources(control, control.Name);
            }
            this.Controls.Add(layout);
            this.AcceptButton = okButton;
            this.CancelButton = cancelButton;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            resources.ApplyResources(this, "$this");
        }

        /// <summary>
        /// 画面を表示し、入力された接続先名、ユーザー名、パスワードを返す
        /// </summary>
        internal DialogResult ShowDialog(IWin32Window owner, out string entryName, out string userName, out string password)
        {
            DialogResult result = this.ShowDialog(owner);
            entryName = this.entryNameTextBox.Text;
            userName = this.userNameTextBox.Text;
            password = this.passwordTextBox.Text;
            return result;
        }
    }
}
