/*
 * Dialog for the MNC error report mode. It shows the MNC version and mode, reads the report
 * settings into the screen, checks and sends edited settings, cancels all reporting and sends a
 * test report. Every action goes through one ErrorReportSetting object and shows the wait cursor
 * during the call. Shown and the Read button run ShowStatus, then ReadSetting. Sending settings
 * and cancelling both refresh the status afterwards, so the label follows the mode change. Whether
 * the link is a modem decides if the phone box is enabled and required.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// エラー情報報告（MNC）のモード設定画面。MNCのモードを表示し、通報設定（対象コード・現地名・電話番号）の読込と送信、
    /// 全解除（メンテナンスモードへ戻す）、試験通報を行う。
    /// </summary>
    public class ErrorReportModeSettingForm : Form
    {
        /// <summary>通報対象のエラーコード数</summary>
        private const int ERROR_CODE_COUNT = 16;

        private Label lblStatus;
        private GroupBox grpTarget;
        private RadioButton rdoTargetAll;
        private RadioButton rdoTargetAc;
        private RadioButton rdoTargetErrorCode;
        private Label lblErrorCode;
        /// <summary>
        /// Sixteen boxes, created and placed in InitializeComponent. Box i holds entry i of the
        /// code list read from or sent to the MNC.
        /// </summary>
        private TextBox[] txtErrorCode;
        private Label lblSiteName;
        private TextBox txtSiteName;
        private Label lblTelNo;
        private TextBox txtTelNo;
        private Button btnRead;
        private Button btnSendSetting;
        private Button btnCancelAll;
        private Button btnSendTest;
        private Button btnClose;

        /// <summary>エラー情報報告（MNC）</summary>
        private readonly ErrorReportSetting SettingObj = new ErrorReportSetting(MainProcess.mtNetLibrary);

        public ErrorReportModeSettingForm()
        {
            this.InitializeComponent();
        }

        /// <summary>モデム接続か（電話番号はモデム接続のときだけ送る）</summary>
        private bool IsModem
        {
            // Read from the library's current state on each use, not cached.
            get { return MainProcess.mtNetLibrary.OpeMode.MnConverterInfo.ConnectType == MNConverterConnect.modem; }
        }

        /// <summary>
        /// MNCのバージョンとモードを読み、ステータスに表示する。読めないMNCはモード設定の無い版
        /// </summary>
        private void ShowStatus()
        {
            string version;
            MNModeType mode;
            if (!this.SettingObj.MonMode(out version, out mode))
            {
                this.lblStatus.Text = Resources.ErrorReportModeSettingForm_StatusBar_MNCver1;
            }
            else if (mode == MNModeType.ErrorReport)
            {
                // Any mode other than ErrorReport falls to the else branch below and shows the
                // maintenance text. In both cases the version string is passed as the format
                // argument.
                this.lblStatus.Text = string.Format(Resources.ErrorReportModeSettingForm_StatusBar_MNCver2_ErrMode, version);
            }
            else
            {
                this.lblStatus.Text = string.Format(Resources.ErrorReportModeSettingForm_StatusBar_MNCver2_MaintMode, version);
            }
        }

        /// <summary>
        /// 通報設定を読み、画面に表示する
        /// </summary>
        private void ReadSetting()
        {
            ErrorReportTarget target;
            string[] errorCodeList;
            string text, phoneNo;
            this.Cursor = Cursors.WaitCursor;
            bool result = this.SettingObj.MonSetting(out target, out errorCodeList, out text, out phoneNo);
            this.Cursor = Cursors.Default;
            // On a failed read the screen keeps what it showed before, including unsent edits.
            if (!result)
            {
                return;
            }
            // If target matches none of the three, all radio buttons end up unchecked, and
            // CheckInput will then ask for a selection.
            this.rdoTargetAll.Checked = target == ErrorReportTarget.All;
            this.rdoTargetAc.Checked = target == ErrorReportTarget.Ac;
            this.rdoTargetErrorCode.Checked = target == ErrorReportTarget.ErrorCode;
            for (int i = 0; i < ERROR_CODE_COUNT; i++)
            {
                // A shorter list leaves the remaining boxes blank; entries beyond sixteen are not
                // shown.
                this.txtErrorCode[i].Text = i < errorCodeList.Length ? errorCodeList[i] : string.Empty;
            }
            this.txtSiteName.Text = text;
            this.txtTelNo.Text = phoneNo;
        }

        /// <summary>
        /// 入力を確認する。誤りがあればそのメッセージ、無ければ null
        /// </summary>
        private string CheckInput(out ErrorReportTarget target)
        {
            // Checks run in a fixed order and the first failure is returned, so only one message
            // shows at a time.
            target = this.rdoTargetAll.Checked ? ErrorReportTarget.All
                : this.rdoTargetAc.Checked ? ErrorReportTarget.Ac
                : this.rdoTargetErrorCode.Checked ? ErrorReportTarget.ErrorCode
                : ErrorReportTarget.None;
            if (target == ErrorReportTarget.None)
            {
                return Resources.ErrorReportModeSettingForm_MsgInputCheckErr_ErrReportSelect;
            }
            // Blank boxes are dropped before checking, so gaps between codes are allowed. For All
            // and Ac the codes are not checked at all.
            string[] codes = this.txtErrorCode.Select(x => x.Text.Trim()).Where(x => x.Length != 0).ToArray();
            if (target == ErrorReportTarget.ErrorCode)
            {
                // エラーコードは4桁（16進）
                if (codes.Length == 0 || codes.Any(x => !Regex.IsMatch(x, "^[0-9A-Fa-f]{4}$")))
                {
                    return Resources.ErrorReportModeSettingForm_MsgInputCheckErr_ErrCode;
                }
                // Duplicates ignore case: "00AB" and "00ab" count as the same code.
                if (codes.Distinct(StringComparer.OrdinalIgnoreCase).Count() != codes.Length)
                {
                    return Resources.ErrorReportModeSettingForm_MsgInputCheckErr_ErrCodeConflict1;
                }
            }
            if (this.txtSiteName.Text.Trim().Length == 0)
            {
                return Resources.ErrorReportModeSettingForm_MsgInputCheckErr_SiteName;
            }
            // The phone number is required only on a modem link.
            if (this.IsModem && this.txtTelNo.Text.Trim().Length == 0)
            {
                return Resources.ErrorReportModeSettingForm_MsgInputCheckErr_TelNo;
            }
            return null;
        }

        private bool Confirm(string message)
        {
            // Yes is the default button, so Enter confirms.
            return MessageBox.Show(this, message, Resources.Message_Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes;
        }

        private void ShowResult(bool isSuccess, string success, string failure)
        {
            // Only the text and the icon depend on the outcome: Information on success, Warning
            // otherwise.
            MessageBox.Show(this, isSuccess ? success : failure, Resources.Message_Title, MessageBoxButtons.OK,
                isSuccess ? MessageBoxIcon.Information : MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        }

        private void ErrorReportModeSettingForm_Shown(object sender, EventArgs e)
        {
            // The phone box is editable only on a modem link. This is set once, when the form is
            // shown.
            this.txtTelNo.Enabled = this.IsModem;
            this.ShowStatus();
            this.ReadSetting();
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            this.ShowStatus();
            this.ReadSetting();
        }

        /// <summary>
        /// 通報設定を送り、エラー報告モードにする
        /// </summary>
        private void btnSendSetting_Click(object sender, EventArgs e)
        {
            ErrorReportTarget target;
            string error = this.CheckInput(out target);
            if (error != null)
            {
                MessageBox.Show(this, error, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            // The confirmation text depends on the link type.
            if (!this.Confirm(this.IsModem ? Resources.ErrorReportModeSettingForm_ConfirmSendSetting_Modem1 : Resources.ErrorReportModeSettingForm_ConfirmSendSetting_RS232C1))
            {
                return;
            }
            // All sixteen boxes are sent in place, trimmed and upper-cased. Blank boxes go as
            // empty strings, each code keeps its box position, and codes are taken for any target,
            // not only ErrorCode.
            string[] codes = this.txtErrorCode.Select(x => x.Text.Trim().ToUpper()).ToArray();
            this.Cursor = Cursors.WaitCursor;
            bool result = this.SettingObj.SendSetting(target, codes, this.txtSiteName.Text.Trim(), this.txtTelNo.Text.Trim());
            this.Cursor = Cursors.Default;
            this.ShowResult(result, Resources.ErrorReportModeSettingForm_MsgSendSettingCompleted1, Resources.ErrorReportModeSettingForm_MsgSendSettingError1);
            // Refreshes the status label whether or not the send succeeded.
            this.ShowStatus();
        }

        /// <summary>
        /// 自動通報を止め、メンテナンスモードに戻す
        /// </summary>
        private void btnCancelAll_Click(object sender, EventArgs e)
        {
            if (!this.Confirm(Resources.ErrorReportModeSettingForm_ConfirmSendCancellAll))
            {
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            bool result = this.SettingObj.CancelAll();
            this.Cursor = Cursors.Default;
            this.ShowResult(result, Resources.ErrorReportModeSettingForm_MsgCancellAllCompleted1, Resources.ErrorReportModeSettingForm_MsgCancellAllError);
            // Refreshes the status so the label shows the mode after the cancel.
            this.ShowStatus();
        }

        /// <summary>
        /// 試験通報を送り、その結果を表示する。応答要求の間隔は通報専用シリアルプロトコルの応答時間
        /// </summary>
        private void btnSendTest_Click(object sender, EventArgs e)
        {
            if (!this.Confirm(Resources.ErrorReportModeSettingForm_ConfirmTestReport1))
            {
                return;
            }
            int baudrate, parity, dataBit, stopBit, timeout;
            // Only the timeout is used from the protocol settings. Baud rate, parity, data bits
            // and stop bits are read and dropped.
            new SettingManager().GetErrReportProtcolSetting(out baudrate, out parity, out dataBit, out stopBit, out timeout);
            ErrorReportResult result;
            this.Cursor = Cursors.WaitCursor;
            bool isSent = this.SettingObj.SendTest(timeout, out result);
            this.Cursor = Cursors.Default;

            // This default covers both a failed send and any result value not listed in the switch
            // below.
            string message = Resources.ErrorReportModeSettingForm_MsgTestReportFailed;
            if (isSent)
            {
                switch (result)
                {
                    case ErrorReportResult.Success:
                        message = Resources.ErrorReportModeSettingForm_MsgTestReportSuccess;
                        break;
                    case ErrorReportResult.ErrorModem:
                        message = Resources.ErrorReportModeSettingForm_MsgTestReportErrorModem;
                        break;
                    case ErrorReportResult.ErrorPhone:
                        message = Resources.ErrorReportModeSettingForm_MsgTestReportErrorPhone;
                        break;
                    case ErrorReportResult.ErrorServer:
                        message = Resources.ErrorReportModeSettingForm_MsgTestReportErrorServer;
                        break;
                    case ErrorReportResult.Timeout:
                        message = Resources.ErrorReportModeSettingForm_MsgTestReportTimeout;
                        break;
                }
            }
            // The same message is passed for both outcomes, so only the icon depends on success:
            // Information when the test was sent with Success, Warning otherwise.
            this.ShowResult(isSent && result == ErrorReportResult.Success, message, message);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Error code boxes are named txtErrorCode1 to txtErrorCode16 to match their resource keys,
        /// and MaxLength 4 matches the four-digit check. The radio buttons go inside grpTarget; the
        /// other controls go on the form. Names are set before ApplyResources, and the names array
        /// must stay in step with the controls array.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ErrorReportModeSettingForm));
            this.lblStatus = new Label { BorderStyle = BorderStyle.Fixed3D };
            this.grpTarget = new GroupBox();
            this.rdoTargetAll = new RadioButton();
            this.rdoTargetAc = new RadioButton();
            this.rdoTargetErrorCode = new RadioButton();
            this.lblErrorCode = new Label();
            this.txtErrorCode = new TextBox[ERROR_CODE_COUNT];
            this.lblSiteName = new Label();
            this.txtSiteName = new TextBox { MaxLength = 100 };
            this.lblTelNo = new Label();
            this.txtTelNo = new TextBox();
            this.btnRead = new Button();
            this.btnSendSetting = new Button();
            this.btnCancelAll = new Button();
            this.btnSendTest = new Button();
            this.btnClose = new Button();
            this.grpTarget.SuspendLayout();
            this.SuspendLayout();
            foreach (RadioButton radioButton in new[] { this.rdoTargetAll, this.rdoTargetAc, this.rdoTargetErrorCode })
            {
                radioButton.Name = radioButton == this.rdoTargetAll ? "rdoTargetAll" : radioButton == this.rdoTargetAc ? "rdoTargetAc" : "rdoTargetErrorCode";
                resources.ApplyResources(radioButton, radioButton.Name);
                this.grpTarget.Controls.Add(radioButton);
            }
            for (int i = 0; i < ERROR_CODE_COUNT; i++)
            {
                this.txtErrorCode[i] = new TextBox { Name = "txtErrorCode" + (i + 1), MaxLength = 4 };
                resources.ApplyResources(this.txtErrorCode[i], this.txtErrorCode[i].Name);
                this.Controls.Add(this.txtErrorCode[i]);
            }
            Control[] controls = { this.lblStatus, this.grpTarget, this.lblErrorCode, this.lblSiteName, this.txtSiteName, this.lblTelNo, this.txtTelNo,
                this.btnRead, this.btnSendSetting, this.btnCancelAll, this.btnSendTest, this.btnClose };
            string[] names = { "lblStatus", "grpTarget", "lblErrorCode", "lblSiteName", "txtSiteName", "lblTelNo", "txtTelNo",
                "btnRead", "btnSendSetting", "btnCancelAll", "btnSendTest", "btnClose" };
            for (int i = 0; i < controls.Length; i++)
            {
                controls[i].Name = names[i];
                resources.ApplyResources(controls[i], names[i]);
                this.Controls.Add(controls[i]);
            }
            this.btnRead.Click += new EventHandler(this.btnRead_Click);
            this.btnSendSetting.Click += new EventHandler(this.btnSendSetting_Click);
            this.btnCancelAll.Click += new EventHandler(this.btnCancelAll_Click);
            this.btnSendTest.Click += new EventHandler(this.btnSendTest_Click);
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.Name = "ErrorReportModeSettingForm";
            resources.ApplyResources(this, "$this");
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Shown += new EventHandler(this.ErrorReportModeSettingForm_Shown);
            this.grpTarget.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
