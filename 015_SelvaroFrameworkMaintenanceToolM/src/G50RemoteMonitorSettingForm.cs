/*
 * Collects the operation-monitor settings: whether the monitor cycle is fixed and how long it is
 * in seconds, plus optional SMTP mail settings for G50 remote monitoring. The two check boxes
 * enable the interval box and the mail panel as they change. On OK, OkButton_Click checks the
 * cycle, then ReadMailSetting checks the mail fields in a fixed order and stops at the first bad
 * one with ShowInvalid. The four result properties are written together only when every check
 * passes. Any failed check leaves them at their earlier values and keeps the dialog open.
 */
using System;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// G50経由の運転監視の設定画面。監視周期と、G50が監視してメールで送るリモート監視の設定を入力する。
    /// </summary>
    internal class G50RemoteMonitorSettingForm : Form
    {
        /// <summary>監視周期の下限・上限（秒、運転監視ライブラリの MONITOR_CYCLE_MIN/MAX と同じ）</summary>
        private const int MonitorCycleMin = 2;
        /// <summary>
        /// Together with MonitorCycleMin this gives an inclusive range of 2–300 seconds, checked
        /// only when the cycle is fixed.
        /// </summary>
        private const int MonitorCycleMax = 300;

        private readonly CheckBox intervalFixedCheckBox = new CheckBox { Text = "Fixed monitor cycle", AutoSize = true };
        /// <summary>
        /// It starts disabled to match the unchecked Fixed box, and the CheckedChanged handler
        /// keeps the two in step.
        /// </summary>
        private readonly TextBox intervalTextBox = new TextBox { Text = "60", Width = 60, Enabled = false };
        private readonly CheckBox remoteMailCheckBox = new CheckBox { Text = "Remote monitoring by mail", AutoSize = true };
        private readonly TextBox smtpServerTextBox = new TextBox { Width = 240 };
        private readonly TextBox smtpPortTextBox = new TextBox { Text = "25", Width = 60 };
        private readonly CheckBox smtpAuthCheckBox = new CheckBox { Text = "SMTP authentication", AutoSize = true };
        private readonly TextBox fromTextBox = new TextBox { Width = 240 };
        /// <summary>
        /// There are five recipient boxes. Blank entries are dropped, and at least one non-blank
        /// address is required.
        /// </summary>
        private readonly TextBox[] toTextBoxes = Enumerable.Range(0, 5).Select(i => new TextBox { Width = 240 }).ToArray();
        /// <summary>
        /// The default end date is one week from today. It is copied to LifeDate as picked.
        /// </summary>
        private readonly DateTimePicker lifeDatePicker = new DateTimePicker { Value = DateTime.Today.AddDays(7) };
        /// <summary>
        /// The allowed range is 0–1440 minutes, which is up to one day. It is passed through
        /// unchanged as MailNotifyInterval.
        /// </summary>
        private readonly NumericUpDown notifyIntervalUpDown = new NumericUpDown { Minimum = 0, Maximum = 1440, Value = 0 };
        /// <summary>
        /// Child controls take on the panel's Enabled state, so disabling the panel turns off every
        /// mail input at once. It starts disabled, like the mail check box.
        /// </summary>
        private readonly Panel mailPanel = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, Enabled = false };

        /// <summary>G50にメールでリモート監視させるか</summary>
        internal bool IsRemoteMailMonitor { get; private set; }

        /// <summary>リモート監視のメール設定（IsRemoteMailMonitor のときだけ設定）</summary>
        internal G50MonitorMailSettingModel G50MonMailSet { get; private set; }

        /// <summary>監視周期を固定するか</summary>
        internal bool IsG50MonIntervalFixed { get; private set; }

        /// <summary>監視周期（秒）</summary>
        internal int G50MonInterval { get; private set; } = 60;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="hasG50Licence">G50がリモート監視の接続で使われているか</param>
        /// <param name="hasCCToken">G50の認証トークンを持っているか</param>
        internal G50RemoteMonitorSettingForm(bool hasG50Licence, bool hasCCToken)
        {
            this.Text = "Monitor setting";
            // Mail monitoring runs on the G50 itself, so it is offered only with one of the two rights.
            this.remoteMailCheckBox.Enabled = hasG50Licence || hasCCToken;
            this.intervalFixedCheckBox.CheckedChanged += (sender, e) => this.intervalTextBox.Enabled = this.intervalFixedCheckBox.Checked;
            this.remoteMailCheckBox.CheckedChanged += (sender, e) => this.mailPanel.Enabled = this.remoteMailCheckBox.Checked;

            // The panel order is server, port, auth flag and sender, then To 1–5, the end date and
            // the notify interval.
            this.mailPanel.Controls.AddRange(new Control[] {
                Row("SMTP server", this.smtpServerTextBox), Row("SMTP port", this.smtpPortTextBox), this.smtpAuthCheckBox,
                Row("From", this.fromTextBox) });
            for (int i = 0; i < this.toTextBoxes.Length; i++)
            {
                this.mailPanel.Controls.Add(Row("To " + (i + 1), this.toTextBoxes[i]));
            }
            this.mailPanel.Controls.Add(Row("Send until", this.lifeDatePicker));
            this.mailPanel.Controls.Add(Row("Error notify interval (min)", this.notifyIntervalUpDown));

            var okButton = new Button { Text = "OK", AutoSize = true };
            var cancelButton = new Button { Text = "Cancel", AutoSize = true, DialogResult = DialogResult.Cancel };
            okButton.Click += this.OkButton_Click;
            var buttons = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
            buttons.Controls.AddRange(new Control[] { okButton, cancelButton });
            var panel = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, Padding = new Padding(8) };
            panel.Controls.AddRange(new Control[] {
                Row(null, this.intervalFixedCheckBox, this.intervalTextBox), this.remoteMailCheckBox, this.mailPanel, buttons });
            this.Controls.Add(panel);
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.AcceptButton = okButton;
            this.CancelButton = cancelButton;
        }

        /// <summary>
        /// Lays out an optional 160-pixel caption label followed by any number of controls in one
        /// row. Passing null as the caption skips the label.
        /// </summary>
        private static Control Row(string caption, params Control[] controls)
        {
            var row = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
            if (caption != null)
            {
                row.Controls.Add(new Label { Text = caption, Width = 160, TextAlign = System.Drawing.ContentAlignment.MiddleLeft });
            }
            row.Controls.AddRange(controls);
            return row;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // Starting from the current G50MonInterval (60 at first) means that, when the cycle is
            // not fixed, the earlier value is written back unchanged. The && short-circuit keeps
            // TryParse from overwriting it in that case.
            int interval = this.G50MonInterval;
            // "1", "301" and "abc" are rejected here, while "2" and "300" are accepted.
            if (this.intervalFixedCheckBox.Checked
                && (!int.TryParse(this.intervalTextBox.Text, out interval) || interval < MonitorCycleMin || interval > MonitorCycleMax))
            {
                this.ShowInvalid(Resources.G50RemoteMonitorSettingForm_Message_InvalidValue_MonitorCycle, this.intervalTextBox);
                return;
            }
            G50MonitorMailSettingModel mailSetting = null;
            if (this.remoteMailCheckBox.Checked)
            {
                mailSetting = this.ReadMailSetting();
                if (mailSetting == null)
                {
                    // ReadMailSetting has already shown the message and moved focus, so returning
                    // here just keeps the dialog open for correction.
                    return;
                }
            }
            // These assignments come only after all checks, so a caller never sees a cycle from
            // one attempt mixed with mail settings from another.
            this.IsG50MonIntervalFixed = this.intervalFixedCheckBox.Checked;
            this.G50MonInterval = interval;
            // This is true only when the mail box was checked and its settings passed validation.
            this.IsRemoteMailMonitor = mailSetting != null;
            this.G50MonMailSet = mailSetting;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 入力されたメール設定を読む。不正な値があればメッセージを出してnullを返す
        /// </summary>
        private G50MonitorMailSettingModel ReadMailSetting()
        {
            int port;
            // Each entry is trimmed and blanks are dropped first. For example, entries only in To
            // 2 and To 4 give a two-element array in that order.
            string[] toAddresses = this.toTextBoxes.Select(t => t.Text.Trim()).Where(t => t.Length > 0).ToArray();
            // In this if/else chain the first failing field shows its message and control falls
            // through to return null. Only the final else builds a model.
            if (this.smtpServerTextBox.Text.Trim().Length == 0)
            {
                this.ShowInvalid(Resources.G50RemoteMonitorSettingForm_Message_InvalidValue_SMTPServerAddress, this.smtpServerTextBox);
            }
            else if (!int.TryParse(this.smtpPortTextBox.Text, out port) || port < 1 || port > 65535)
            {
                this.ShowInvalid(Resources.G50RemoteMonitorSettingForm_Message_InvalidValue_SMTPPortNo, this.smtpPortTextBox);
            }
            else if (!IsMailAddress(this.fromTextBox.Text.Trim()))
            {
                this.ShowInvalid(Resources.G50RemoteMonitorSettingForm_Message_InvalidValue_FromAddress, this.fromTextBox);
            }
            else if (toAddresses.Length == 0 || !toAddresses.All(IsMailAddress))
            {
                // Focus goes to the first To box whichever address failed, including the case
                // where every box is blank.
                this.ShowInvalid(Resources.G50RemoteMonitorSettingForm_Message_InvalidValue_ToAddress, this.toTextBoxes[0]);
            }
            else
            {
                return new G50MonitorMailSettingModel
                {
                    SmtpServer = this.smtpServerTextBox.Text.Trim(),
                    SmtpPortNo = port,
                    UseSmtpAuth = this.smtpAuthCheckBox.Checked,
                    FromMailAddress = this.fromTextBox.Text.Trim(),
                    ToMailAddress = toAddresses,
                    LifeDate = this.lifeDatePicker.Value,
                    MailNotifyInterval = (int)this.notifyIntervalUpDown.Value,
                };
            }
            return null;
        }

        private static bool IsMailAddress(string text)
        {
            try
            {
                return new MailAddress(text).Address == text;
            }
            catch (FormatException)
            {
                return false;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        /// <summary>
        /// Shows the warning first, then focuses the offending control so the user can correct it
        /// at once.
        /// </summary>
        private void ShowInvalid(string message, Control control)
        {
            MessageBox.Show(this, message, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            control.Focus();
        }
    }
}
