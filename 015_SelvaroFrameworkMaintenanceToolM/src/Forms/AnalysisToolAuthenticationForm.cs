using System;
using System.Drawing;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Tools;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms
{
    /// <summary>
    /// 解析ツール機能の利用規約と認証（パスワード）画面
    /// パスワードは PasswordManager で判定する
    /// </summary>
    public class AnalysisToolAuthenticationForm : Form
    {
        private readonly TextBox termsTextBox = new TextBox();
        private readonly TextBox passwordTextBox = new TextBox();
        private readonly Button okButton = new Button();
        private readonly Button cancelButton = new Button();

        public AnalysisToolAuthenticationForm()
        {
            SuspendLayout();
            termsTextBox.SetBounds(12, 12, 456, 200);
            termsTextBox.Multiline = true;
            termsTextBox.ReadOnly = true;
            termsTextBox.ScrollBars = ScrollBars.Vertical;
            termsTextBox.Text = Resources.AnalysisToolAgreementForm_Message_Terms;
            passwordTextBox.SetBounds(12, 222, 456, 20);
            // The password is masked while typed.
            passwordTextBox.UseSystemPasswordChar = true;
            okButton.SetBounds(312, 252, 75, 24);
            okButton.Text = "OK";
            // The OK button has no DialogResult, so Enter or a click runs the password check
            // instead of closing the dialog.
            okButton.Click += OkButton_Click;
            cancelButton.SetBounds(393, 252, 75, 24);
            cancelButton.Text = "Cancel";
            // Cancel closes without any check. Because it is also CancelButton, Esc does the same.
            cancelButton.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { termsTextBox, passwordTextBox, okButton, cancelButton });
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new Size(480, 288);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }

        /// <summary>
        /// 利用規約を表示し、入力されたパスワードが許可されるまで画面を閉じない
        /// </summary>
        /// <param name="owner">親画面</param>
        public DialogResult ShowAnalysisToolAgreementForm(IWin32Window owner)
        {
            // The result is OK only after OkButton_Click has accepted a password; otherwise it is
            // Cancel.
            return ShowDialog(owner);
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // The call needs a category by ref, but this form does not use the value it returns.
            int category = 0;
            if (!PasswordManager.IsAvailableAnalysisToolPassword(passwordTextBox.Text, ref category))
            {
                MessageBox.Show(this, Resources.AnalysisToolAuthenticationForm_Invalid_Password, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // DialogResult stays None, so the dialog remains open for another try after the
                // warning.
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
