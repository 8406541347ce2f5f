/*
 * Fixed-size modal dialog with a single label and an OK button, built in code without a resource
 * file.
 */
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.AHCFX
{
    /// <summary>
    /// FX設定のヘルプ画面(ヘルプの本文はツリーに無いため画面名だけを表示)
    /// </summary>
    public class FXHelpForm : AbstractForm
    {
        private Label _helpLabel;
        private Button _okButton;

        public FXHelpForm()
        {
            this._helpLabel = new Label { Name = "_helpLabel", Text = "FXHelpForm", AutoSize = true, Location = new System.Drawing.Point(12, 12) };
            // The button's DialogResult of OK closes the modal dialog when clicked, and
            // AcceptButton lets Enter do the same.
            this._okButton = new Button { Name = "_okButton", Text = "OK", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(217, 76), Size = new System.Drawing.Size(75, 23) };
            this.AcceptButton = this._okButton;
            // The OK button's location and size fit inside this 304 by 111 client area.
            this.ClientSize = new System.Drawing.Size(304, 111);
            this.Controls.Add(this._helpLabel);
            this.Controls.Add(this._okButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FXHelpForm";
            this.Text = "FXHelpForm";
        }
    }
}
