using System;
using System.Drawing;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 設定アドレス変更画面
    /// </summary>
    /// <remarks>
    /// OK で入力アドレスを確定し、数値でない・範囲外のアドレスは Abort（設定失敗）で閉じる。
    /// </remarks>
    internal class ChangeAdrForm : Form
    {
        private readonly TextBox addressTextBox = new TextBox();
        private int changedAddress;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="currentAdr">設定中のアドレス</param>
        internal ChangeAdrForm(int currentAdr)
        {
            this.changedAddress = currentAdr;
            this.Text = "Address";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new Size(220, 80);
            this.addressTextBox.SetBounds(12, 12, 196, 20);
            this.addressTextBox.Text = currentAdr.ToString();
            Button okButton = new Button { Text = "OK" };
            okButton.SetBounds(52, 45, 75, 23);
            okButton.Click += this.OkButton_Click;
            Button cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            cancelButton.SetBounds(133, 45, 75, 23);
            this.Controls.AddRange(new Control[] { this.addressTextBox, okButton, cancelButton });
            this.AcceptButton = okButton;
            this.CancelButton = cancelButton;
        }

        /// <summary>
        /// 変更後のアドレス取得
        /// </summary>
        internal int GetChangedAddress()
        {
            return this.changedAddress;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            int address;
            if (int.TryParse(this.addressTextBox.Text, out address) && address >= 0
                && address < MainProcess.mtNetLibrary.UnitAttributeInfo.Length)
            {
                this.changedAddress = address;
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.Abort;
            }
        }
    }
}
