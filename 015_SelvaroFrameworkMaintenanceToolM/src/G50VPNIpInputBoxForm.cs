using System;
using System.ComponentModel;
using System.Net;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// G50(VPN接続)のIPアドレス入力画面。G50のアドレスとVPNのアドレスを入力する。
    /// </summary>
    internal class G50VPNIpInputBoxForm : Forms.AbstractForm
    {
        private readonly TextBox g50IpTextBox = new TextBox { Name = "g50IpTextBox", Width = 160 };
        private readonly TextBox vpnIpTextBox = new TextBox { Name = "vpnIpTextBox", Width = 160 };

        internal G50VPNIpInputBoxForm()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(G50VPNIpInputBoxForm));
            var g50IpLabel = new Label { Name = "g50IpLabel", AutoSize = true };
            var vpnIpLabel = new Label { Name = "vpnIpLabel", AutoSize = true };
            var okButton = new Button { Name = "okButton" };
            var cancelButton = new Button { Name = "cancelButton", DialogResult = DialogResult.Cancel };
            okButton.Click += this.OkButton_Click;
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoSize = true, Padding = new Padding(8) };
            layout.Controls.AddRange(new Control[] { g50IpLabel, this.g50IpTextBox, vpnIpLabel, this.vpnIpTextBox, okButton, cancelButton });
            foreach (Control control in new Control[] { g50IpLabel, vpnIpLabel, okButton, cancelButton })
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
        /// 画面を表示し、入力されたアドレスを返す
        /// </summary>
        internal DialogResult ShowDialog(IWin32Window owner, out string appIp, out string vpnIp)
        {
            DialogResult result = this.ShowDialog(owner);
            appIp = this.g50IpTextBox.Text;
            vpnIp = this.vpnIpTextBox.Text;
            return result;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            if (!IsIPv4Address(this.g50IpTextBox.Text))
            {
                MessageBox.Show(this, Resources.G50VPNIpInputBoxForm_NG_G50IP, Resources.G50VPNIpInputBoxForm_NG_Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!IsIPv4Address(this.vpnIpTextBox.Text))
            {
                MessageBox.Show(this, Resources.G50VPNIpInputBoxForm_NG_VPNIP, Resources.G50VPNIpInputBoxForm_NG_Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        private static bool IsIPv4Address(string text)
        {
            IPAddress address;
            return text.Split('.').Length == 4 && IPAddress.TryParse(text, out address);
        }
    }
}
