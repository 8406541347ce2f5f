/*
 * Shows the error-report serial protocol settings and sends edited values through
 * ErrorReportProtocolSetting. The constructor reads the stored baud-rate index, parity, data-bit
 * and stop-bit indexes and the timeout from SettingManager, and selects the matching controls. On
 * OK, after a Yes confirmation, the private getters turn the control state back into an
 * ErrorReportProtocolSettingModel, and SendSetting's result picks the success or warning message.
 * The timeout is held in tenths and shown divided by ten, and the Validating handler clamps the
 * text to 0.5–9.9 before it is converted back.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
using Microsoft.VisualBasic;
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.IO.Ports;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>エラー情報報告MNCプロトコル通信設定フォームクラスです。</summary>
    public partial class ErrorReportMNCProtocolSettingForm : Form
    {
        #region 参照

        /// <summary>
        /// Despite the names, these are the bounds for the timeout text box, not for the baud rate;
        /// textBoxf_Validating clamps typed values into this range.
        /// </summary>
        private readonly double baudrateMax;
        private readonly double baudrateMin;
        private ErrorReportProtocolSetting SettingObj;
        /// <summary>
        /// Array position equals the stored setting index, so element 0 must be the first button of
        /// each group.
        /// </summary>
        private RadioButton[] radioButtonc;
        private RadioButton[] radioButtond;
        private RadioButton[] radioButtone;

        #endregion

        #region 構築・破棄
        /// <summary>エラー情報報告MNCプロトコル通信設定フォームのコンストラクタです。</summary>
        public ErrorReportMNCProtocolSettingForm()
        {
            this.baudrateMin = 0.5;
            this.baudrateMax = 9.9;

            // Must come before the arrays are filled, since the radio button fields are null until
            // the designer code creates them.
            this.InitializeComponent();

            this.SettingObj = new ErrorReportProtocolSetting(MainProcess.mtNetLibrary);

            this.radioButtonc = new RadioButton[3];
            this.radioButtonc[0] = this.radioButtonc1;
            this.radioButtonc[1] = this.radioButtonc2;
            this.radioButtonc[2] = this.radioButtonc3;

            this.radioButtond = new RadioButton[2];
            this.radioButtond[0] = this.radioButtond1;
            this.radioButtond[1] = this.radioButtond2;

            this.radioButtone = new RadioButton[2];
            this.radioButtone[0] = this.radioButtone1;
            this.radioButtone[1] = this.radioButtone2;

            SettingManager Setting = new SettingManager();
            int RetBaudrate;
            int RetPairtyBit;
            int RetDataBit;
            int RetSttopBit;
            int RetTimeout;
            // The returned values are used directly as indexes below, so each must fit its
            // control: 0–10 for the combo box, 0–2 for parity, 0–1 for data and stop bits, or the
            // assignment throws.
            Setting.GetErrReportProtcolSetting(out RetBaudrate, out RetPairtyBit, out RetDataBit, out RetSttopBit, out RetTimeout);

            this.comboBoxBaudrae.SelectedIndex = RetBaudrate;

            this.radioButtonc[RetPairtyBit].Checked = true;
            this.radioButtond[RetDataBit].Checked = true;
            this.radioButtone[RetSttopBit].Checked = true;

            // Dividing by 10.0 rather than 10 keeps the fraction, e.g. a stored 35 is shown as
            // "3.5".
            this.textBoxf.Text = (RetTimeout / 10.0).ToString();
        }

        #endregion

        #region メソッド（privateメソッド）

        /// <summary>
        /// Takes the first run of digits in the selected item's text and casts that number to the
        /// enum, e.g. an item "9600 bps" gives 9600; with no digits the result is 0.
        /// </summary>
        private SerialDataBaudRate GetBaudrate()
        {
            System.Text.RegularExpressions.Match RetFindResult = Regex.Match((string)this.comboBoxBaudrae.SelectedItem, @"([\d]+)");
            int RetBaudrate = 0;

            if (RetFindResult.Success)
            {
                RetBaudrate = (int)Conversion.Val(RetFindResult.Groups[1].Value);
            }
            return (SerialDataBaudRate)RetBaudrate;
        }

        /// <summary>
        /// If no parity button is checked, the default None is returned.
        /// </summary>
        private Parity GetParity()
        {
            Parity RetData = Parity.None;
            if (this.radioButtonc1.Checked)
            {
                RetData = Parity.None;
            }
            else if (this.radioButtonc2.Checked)
            {
                RetData = Parity.Odd;
            }
            else if (this.radioButtonc3.Checked)
            {
                RetData = Parity.Even;
            }

            return RetData;
        }

        /// <summary>
        /// Data length is the literal bit count, 7 or 8; with neither button checked it stays 0.
        /// </summary>
        private SerialDataLength GetDataLength()
        {
            SerialDataLength RetData = 0;
            if (this.radioButtond1.Checked)
            {
                RetData = (SerialDataLength)7;
            }
            else if (this.radioButtond2.Checked)
            {
                RetData = (SerialDataLength)8;
            }

            return RetData;
        }

        /// <summary>
        /// StopBits.None is returned only when neither stop-bit button is checked.
        /// </summary>
        private StopBits GetStopBit()
        {
            StopBits RetData = StopBits.None;
            if (this.radioButtone1.Checked)
            {
                RetData = StopBits.One;
            }
            else if (this.radioButtone2.Checked)
            {
                RetData = StopBits.Two;
            }
            return RetData;
        }

        #endregion

        #region イベントハンドラ

        private void ErrorReportMNCProtocolSettingForm_Load(object sender, EventArgs e)
        {
            DpiSetting.ResetFontSize(this);
        }

        /// <summary>OKボタンクリックイベントハンドラです。</summary>
        /// <param name="sender">イベント発生元。</param>
        /// <param name="e">イベントデータが格納されている <see cref="EventArgs"/>。</param>
        /// <code>
        /// btnOK.Click += new EventHandler(btnOK_Click);
        /// </code>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Nothing is built or sent unless the user answers Yes.
            if (MessageBox.Show(this, Properties.Resources.ErrorReportMNCProtocolSettingForm_Setting, Properties.Resources.Message_Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                ErrorReportProtocolSettingModel RetModel = new ErrorReportProtocolSettingModel();
                RetModel.Baudrate = this.GetBaudrate();
                RetModel.Parity = this.GetParity();
                RetModel.DataLength = this.GetDataLength();
                RetModel.StopBit = this.GetStopBit();
                // Converts the displayed value back to tenths, e.g. "3.5" becomes 35; after
                // validation the result lies in 5–99.
                RetModel.Timeout = (int)(Conversion.Val(this.textBoxf.Text) * 10);

                if (SettingObj.SendSetting(RetModel))
                {
                    MessageBox.Show(this, string.Format(Properties.Resources.ErrorReportMNCProtocolSettingForm_OK_001, Properties.Resources.ErrorReportMNCProtocolSettingForm_OK_002), Properties.Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    MessageBox.Show(this, Properties.Resources.ErrorReportMNCProtocolSettingForm_NG, Properties.Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>閉じるボタンクリックイベントハンドラです。</summary>
        /// <param name="sender">イベント発生元。</param>
        /// <param name="e">イベントデータが格納されている <see cref="EventArgs"/>。</param>
        /// <code>
        /// btnCancel.Click += new EventHandler(btnCancel_Click);
        /// </code>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>タイムアウト値バリデートイベントハンドラです。</summary>
        /// <param name="sender">イベント発生元。</param>
        /// <param name="e">イベントデータが格納されている <see cref="System.ComponentModel.CancelEventArgs"/>。</param>
        /// <code>
        /// textBoxf.Validating += new System.ComponentModel.CancelEventHandler(textBoxf_Validating);
        /// </code>
        private void textBoxf_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The pattern accepts digits with at most one decimal point, including an empty string
            // or a lone "."; Val reads these as 0, which is then raised to the minimum.
            if (Regex.Match(this.textBoxf.Text, @"^\d*?\.?(\d+)?$").Success == true)
            {
                double RetTimeout = Conversion.Val(this.textBoxf.Text);
                // Out-of-range input is rewritten rather than rejected, e.g. "0.2" becomes "0.5"
                // and "12" becomes "9.9".
                if (RetTimeout < this.baudrateMin)
                {
                    RetTimeout = this.baudrateMin;
                    this.textBoxf.Text = RetTimeout.ToString();
                }
                else if (RetTimeout > this.baudrateMax)
                {
                    RetTimeout = this.baudrateMax;
                    this.textBoxf.Text = RetTimeout.ToString();
                }
            }
            else
            {
                // Cancelling keeps focus in the text box until the text matches the pattern.
                e.Cancel = true;
            }
        }

        #endregion

    }
}
