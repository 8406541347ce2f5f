/*
 * Menu for an old measurement unit. It opens the pulse and time-zone setting dialogs on the same
 * manager and then boots the unit. Boot needs both of the manager's launch flags, which the code
 * here only reads. After confirmation it sends the IO classification setting and then the
 * time-zone setting. The menu closes with OK only when both sends succeed.
 */
using System.Drawing;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 旧計測MCの設定メニュー。パルス設定と時間帯設定を開き、両方が済めば起動でその設定を送ります。
    /// 起動できたときの結果はOKです(監視画面が閉じます)。
    /// </summary>
    public class OldMeasMcSettingMenuForm : Form
    {
        private readonly int address;
        private OldMeasMcManage manage;

        /// <param name="address">旧計測MCのアドレス</param>
        /// <param name="manage">設定を保持する旧計測MCの管理</param>
        public OldMeasMcSettingMenuForm(int address, ref OldMeasMcManage manage)
        {
            this.address = address;
            this.manage = manage;
            Text = nameof(OldMeasMcSettingMenuForm);
            ClientSize = new Size(240, 160);
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            Button pulse = new Button { Text = "Pulse Setting", Width = 200 };
            Button timeZone = new Button { Text = "Time Zone Setting", Width = 200 };
            Button boot = new Button { Text = "Boot", Width = 200 };
            // When the dialog is shown modally, clicking this button sets DialogResult to Cancel
            // and closes it.
            Button close = new Button { Text = "Close", Width = 200, DialogResult = DialogResult.Cancel };
            // Passing the field by ref lets the child dialog's constructor replace this form's
            // manager. The using block disposes the dialog after it closes.
            pulse.Click += (s, e) => { using (OldMeasMcPulseSettingForm form = new OldMeasMcPulseSettingForm(this.address, ref this.manage)) { form.ShowDialog(this); } };
            timeZone.Click += (s, e) => { using (OldMeasMcTimeZoneSettingForm form = new OldMeasMcTimeZoneSettingForm(this.address, ref this.manage)) { form.ShowDialog(this); } };
            boot.Click += (s, e) => Boot();
            panel.Controls.AddRange(new Control[] { pulse, timeZone, boot, close });
            Controls.Add(panel);
        }

        /// <summary>パルス設定と時間帯設定が済んでいれば、確認のうえ両方を送ります。</summary>
        private void Boot()
        {
            // If either flag is unset, the method returns without a message, and the confirmation
            // is asked only when both flags are set.
            if (!manage.CanLaunchFlag.FlagPulseSetting || !manage.CanLaunchFlag.FlagTimeZoneSetting
                || MessageBox.Show(this, Resources.OldMeasMcSettingMenuForm_Message_Boot, Resources.Message_Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            // The && stops the time-zone send when the IO classification send fails, and either
            // failure gives the same message.
            bool result = manage.SendIOClassificationSetting(address, manage.ConnectDeviceSetting) && manage.SendTimeZoneSetting(address, manage.TimeZoneSetting);
            Cursor.Current = Cursors.Default;
            if (!result)
            {
                MessageBox.Show(this, Resources.OldMeasMcSettingMenuForm_Message_BootFailed, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Setting OK ends the modal dialog, so the caller sees OK only after a successful
            // boot.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
