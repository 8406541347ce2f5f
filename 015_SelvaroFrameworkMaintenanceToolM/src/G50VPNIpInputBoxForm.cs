/*
 * A dialog that asks for a G50 address and a VPN address, with its text and layout loaded from
 * resources in InitializeComponent. OK closes it only when both entries are dotted IPv4 addresses.
 * The out-parameter ShowDialog overload returns both texts with the dialog result.
 */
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
        internal G50VPNIpInputBoxForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 画面の初期化(文字と配置はリソースから読む)
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(G50VPNIpInputBoxForm));
            this.g50IpLabel = new Label();
            this.g50IpTextBox = new TextBox();
            this.vpnIpLabel = new Label();
            this.vpnIpTextBox = new TextBox();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();
            resources.ApplyResources(this.g50IpLabel, "g50IpLabel");
            this.g50IpLabel.Name = "g50IpLabel";
            resources.ApplyResources(this.g50IpTextBox, "g50IpTextBox");
            this.g50IpTextBox.Name = "g50IpTextBox";
            resources.ApplyResources(this.vpnIpLabel, "vpnIpLabel");
            this.vpnIpLabel.Name = "vpnIpLabel";
            resources.ApplyResources(this.vpnIpTextBox, "vpnIpTextBox");
            this.vpnIpTextBox.Name = "vpnIpTextBox";
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.Click += this.OkButton_Click;
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.AddRange(new Control[] { this.g50IpLabel, this.g50IpTextBox, this.vpnIpLabel, this.vpnIpTextBox, this.okButton, this.cancelButton });
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "G50VPNIpInputBoxForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label g50IpLabel;
        private TextBox g50IpTextBox;
        private Label vpnIpLabel;
        private TextBox vpnIpTextBox;
        private Button okButton;
        private Button cancelButton;

        /// <summary>
        /// 画面を表示し、入力されたアドレスを返す
        /// </summary>
        internal DialogResult ShowDialog(IWin32Window owner, out string appIp, out string vpnIp)
        {
            // Both texts are read after the dialog closes, even on Cancel, so callers must check
            // the result before using them.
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
            // Setting DialogResult on a modal form closes it.
            this.DialogResult = DialogResult.OK;
        }

        private static bool IsIPv4Address(string text)
        {
            IPAddress address;
            // The four-part split check rejects short forms that IPAddress.TryParse would accept,
            // such as "10.1", and also rejects IPv6 text such as "::1".
            return text.Split('.').Length == 4 && IPAddress.TryParse(text, out address);
        }
    }
}
