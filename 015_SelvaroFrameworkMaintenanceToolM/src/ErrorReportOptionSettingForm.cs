/*
 * Edits the error-report (MNC) modem option values through one dialog. When the form is first
 * shown, it reads the current options into an ErrorReportOptionModel through the shared
 * ErrorReportSetting and copies them into the controls. The send button asks for a Yes/No
 * confirmation, builds a new model from the controls and passes it to SendOption. The numeric
 * ranges set in InitializeComponent limit what the user can enter and also decide how read values
 * are clamped for display.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// エラー情報報告（MNC）のオプション設定画面。モデム通報の再通報・応答監視・再送と最短アラーム発信間隔を読み、送信する。
    /// </summary>
    public class ErrorReportOptionSettingForm : Form
    {
        private Label lblCallingTime;
        private NumericUpDown nudCallingTime;
        private CheckBox chkEnableRetry;
        private Label lblRedialInterval;
        private NumericUpDown nudRedialInterval;
        private Label lblRedialCount;
        private NumericUpDown nudRedialCount;
        private Label lblResponseTimeoutTime;
        private NumericUpDown nudResponseTimeoutTime;
        private Label lblDataResendCount;
        private NumericUpDown nudDataResendCount;
        private Label lblMinimumReportTime;
        private NumericUpDown nudMinimumReportTime;
        private Button btnSend;
        private Button btnClose;

        /// <summary>エラー情報報告（MNC）</summary>
        private readonly ErrorReportSetting SettingObj = new ErrorReportSetting(MainProcess.mtNetLibrary);

        public ErrorReportOptionSettingForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// MNCのオプション設定を読んで表示する。読めなければ表示は変えない
        /// </summary>
        private void ErrorReportOptionSettingForm_Shown(object sender, EventArgs e)
        {
            ErrorReportOptionModel option = new ErrorReportOptionModel();
            // If the read fails, the controls keep their designer defaults, and sending from that
            // state transmits those defaults.
            if (!this.SettingObj.MonOption(option))
            {
                return;
            }
            // Each value is clamped into its control's range because setting NumericUpDown.Value
            // outside Minimum..Maximum throws; for example, a redial interval of 3 read from the
            // unit shows as 5, and 120 shows as 99.
            this.nudCallingTime.Value = Math.Min(this.nudCallingTime.Maximum, Math.Max(this.nudCallingTime.Minimum, option.CallingTime));
            this.chkEnableRetry.Checked = option.EnableRetry;
            this.nudRedialInterval.Value = Math.Min(this.nudRedialInterval.Maximum, Math.Max(this.nudRedialInterval.Minimum, option.RedialInterval));
            this.nudRedialCount.Value = Math.Min(this.nudRedialCount.Maximum, Math.Max(this.nudRedialCount.Minimum, option.RedialCount));
            this.nudResponseTimeoutTime.Value = Math.Min(this.nudResponseTimeoutTime.Maximum, Math.Max(this.nudResponseTimeoutTime.Minimum, option.ResponseTimeoutTime));
            this.nudDataResendCount.Value = Math.Min(this.nudDataResendCount.Maximum, Math.Max(this.nudDataResendCount.Minimum, option.DataResendCount));
            this.nudMinimumReportTime.Value = Math.Min(this.nudMinimumReportTime.Maximum, Math.Max(this.nudMinimumReportTime.Minimum, option.MinimumReportTime));
        }

        /// <summary>
        /// 確認の上、オプション設定をMNCへ送る
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, Resources.ErrorReportOptionSettingForm_CinfirmTransmission, Resources.Message_Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
            {
                return;
            }
            ErrorReportOptionModel option = new ErrorReportOptionModel
            {
                CallingTime = (int)this.nudCallingTime.Value,
                RedialInterval = (int)this.nudRedialInterval.Value,
                EnableRetry = this.chkEnableRetry.Checked,
                RedialCount = (int)this.nudRedialCount.Value,
                ResponseTimeoutTime = (int)this.nudResponseTimeoutTime.Value,
                DataResendCount = (int)this.nudDataResendCount.Value,
                MinimumReportTime = (int)this.nudMinimumReportTime.Value,
            };
            // The wait cursor covers only the blocking SendOption call; its result then picks the
            // information or the warning message.
            this.Cursor = Cursors.WaitCursor;
            bool result = this.SettingObj.SendOption(option);
            this.Cursor = Cursors.Default;
            if (result)
            {
                MessageBox.Show(this, Resources.ErrorReportOptionSettingForm_TransmissionCompleted, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
            else
            {
                MessageBox.Show(this, Resources.ErrorReportModeSettingForm_MsgSendSettingError1, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Range limits are set here before resources are applied. Each control's Name must equal
        /// its resource key, because ApplyResources looks up entries by that prefix. The button
        /// handlers and the Shown handler are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ErrorReportOptionSettingForm));
            this.lblCallingTime = new Label();
            this.nudCallingTime = new NumericUpDown { Maximum = 255 };
            this.chkEnableRetry = new CheckBox();
            this.lblRedialInterval = new Label();
            this.nudRedialInterval = new NumericUpDown { Minimum = 5, Maximum = 99 };
            this.lblRedialCount = new Label();
            this.nudRedialCount = new NumericUpDown { Maximum = 255 };
            this.lblResponseTimeoutTime = new Label();
            this.nudResponseTimeoutTime = new NumericUpDown { Maximum = 255 };
            this.lblDataResendCount = new Label();
            this.nudDataResendCount = new NumericUpDown { Maximum = 255 };
            this.lblMinimumReportTime = new Label();
            this.nudMinimumReportTime = new NumericUpDown { Maximum = 9999 };
            this.btnSend = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            Control[] controls = { this.lblCallingTime, this.nudCallingTime, this.chkEnableRetry, this.lblRedialInterval, this.nudRedialInterval,
                this.lblRedialCount, this.nudRedialCount, this.lblResponseTimeoutTime, this.nudResponseTimeoutTime, this.lblDataResendCount, this.nudDataResendCount,
                this.lblMinimumReportTime, this.nudMinimumReportTime, this.btnSend, this.btnClose };
            string[] names = { "lblCallingTime", "nudCallingTime", "chkEnableRetry", "lblRedialInterval", "nudRedialInterval",
                "lblRedialCount", "nudRedialCount", "lblResponseTimeoutTime", "nudResponseTimeoutTime", "lblDataResendCount", "nudDataResendCount",
                "lblMinimumReportTime", "nudMinimumReportTime", "btnSend", "btnClose" };
            for (int i = 0; i < controls.Length; i++)
            {
                controls[i].Name = names[i];
                resources.ApplyResources(controls[i], names[i]);
                this.Controls.Add(controls[i]);
            }
            this.btnSend.Click += new EventHandler(this.btnSend_Click);
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.Name = "ErrorReportOptionSettingForm";
            resources.ApplyResources(this, "$this");
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Shown += new EventHandler(this.ErrorReportOptionSettingForm_Shown);
            this.ResumeLayout(false);
        }
    }
}
