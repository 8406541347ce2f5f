using System.Collections.Generic;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.AHCFX
{
    /// <summary>
    /// システムチェックした各アドレスの設定をファイルに出力する画面(オンラインのシステムチェックだけが開く)
    /// </summary>
    /// <remarks>
    /// Reading each unit's settings belongs to the online FX setting, which is not in the tree:
    /// the screen lists the addresses and closes.
    /// </remarks>
    public class FXSaveFileForm : AbstractForm
    {
        private ListBox _addressListBox;
        private Button _closeButton;

        public FXSaveFileForm(List<int> addressList)
        {
            this._addressListBox = new ListBox { Name = "_addressListBox", Location = new System.Drawing.Point(12, 12), Size = new System.Drawing.Size(200, 160) };
            addressList.ForEach(address => this._addressListBox.Items.Add(address.ToString("000")));
            this._closeButton = new Button { Name = "_closeButton", Text = "Close", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(137, 182), Size = new System.Drawing.Size(75, 23) };
            this.CancelButton = this._closeButton;
            this.ClientSize = new System.Drawing.Size(224, 217);
            this.Controls.Add(this._addressListBox);
            this.Controls.Add(this._closeButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FXSaveFileForm";
            this.Text = "FXSaveFileForm";
        }
    }
}
