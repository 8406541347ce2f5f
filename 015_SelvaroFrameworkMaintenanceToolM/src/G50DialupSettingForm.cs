/*
 * Shows a fixed dialog for the dial-up entry name, user name and password, with layout and texts
 * applied from the form's resources. The ShowDialog overload returns the dialog result and copies
 * out all three text box values after the dialog closes, whichever button closed it.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// G50(ダイアルアップ接続)の接続設定画面。ダイアルアップの接続先名、ユーザー名、パスワードを入力する。
    /// </summary>
    internal class G50DialupSettingForm : Forms.AbstractForm
    {
        internal G50DialupSettingForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 画面の初期化(文字と配置はリソースから読む)
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(G50DialupSettingForm));
            this.entryNameLabel = new Label();
            this.entryNameTextBox = new TextBox();
            this.userNameLabel = new Label();
            this.userNameTextBox = new TextBox();
            this.passwordLabel = new Label();
            this.passwordTextBox = new TextBox();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();
            resources.ApplyResources(this.entryNameLabel, "entryNameLabel");
            this.entryNameLabel.Name = "entryNameLabel";
            resources.ApplyResources(this.entryNameTextBox, "entryNameTextBox");
            this.entryNameTextBox.Name = "entryNameTextBox";
            resources.ApplyResources(this.userNameLabel, "userNameLabel");
            this.userNameLabel.Name = "userNameLabel";
            resources.ApplyResources(this.userNameTextBox, "userNameTextBox");
            this.userNameTextBox.Name = "userNameTextBox";
            resources.ApplyResources(this.passwordLabel, "passwordLabel");
            this.passwordLabel.Name = "passwordLabel";
            resources.ApplyResources(this.passwordTextBox, "passwordTextBox");
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.UseSystemPasswordChar = true;
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Name = "okButton";
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.AddRange(new Control[] { this.entryNameLabel, this.entryNameTextBox, this.userNameLabel, this.userNameTextBox,
                this.passwordLabel, this.passwordTextBox, this.okButton, this.cancelButton });
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "G50DialupSettingForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label entryNameLabel;
        private TextBox entryNameTextBox;
        private Label userNameLabel;
        private TextBox userNameTextBox;
        private Label passwordLabel;
        private TextBox passwordTextBox;
        private Button okButton;
        private Button cancelButton;

        /// <summary>
        /// 画面を表示し、入力された接続先名、ユーザー名、パスワードを返す
        /// </summary>
        internal DialogResult ShowDialog(IWin32Window owner, out string entryName, out string userName, out string password)
        {
            // The values are copied even after Cancel, so the caller must check the result before
            // using them.
            DialogResult result = this.ShowDialog(owner);
            entryName = this.entryNameTextBox.Text;
            userName = this.userNameTextBox.Text;
            password = this.passwordTextBox.Text;
            return result;
        }
    }
}
