/*
 * A dialog that lets the user choose a reservation time in minutes and seconds, up to 10 minutes 0
 * seconds. The caller passes starting values to the constructor, reads DialogResult once OK or
 * Cancel closes the form, and then calls GetReserveTime. The up and down buttons only add or
 * subtract one. The two ValueChanged handlers hold all range rules and run on every assignment,
 * including the constructor's. The seconds handler reads the minute box, so the minute value
 * decides whether seconds are forced to zero.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using C1.Win.C1Input;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// Old 環境のMc運転予約時間設定フォーム
    /// </summary>
    public class OldEnvMcReserveTimeSettingForm : Form
    {
        /// <summary>
        /// Old 環境のMc運転の予約時間(分・秒)を設定するフォームです。
        /// </summary>
        /// <param name='minute'> 設定値(分) </param>
        /// <param name='second'> 設定値(秒) </param>
        public OldEnvMcReserveTimeSettingForm(int minute, int second)
        {
            // The controls must exist before the values are assigned. Each assignment runs its
            // ValueChanged handler, so out-of-range input is corrected here. For example, (12, 30)
            // becomes 10 minutes 0 seconds.
            InitializeComponent();

            textMinute.Value = minute;
            textSecond.Value = second;
        }

        /// <summary>
        /// 設定値を取得する
        /// </summary>
        /// <param name='retMinutem'> 設定値(分) </param>
        /// <param name='retSecond'> 設定値(秒) </param>
        public void GetReserveTime(out int retMinutem, out int retSecond)
        {
            // Returns the values as corrected by the handlers: minutes 0–10 and seconds 0–59, with
            // seconds 0 whenever minutes are 10.
            retMinutem = (int)textMinute.Value;
            retSecond = (int)textSecond.Value;
        }

        #region EventHandler

        /// <summary>
        /// フォーム ロード時のEvent Handler
        /// </summary>
        /// <param name='sender'> イベント発火元オブジェクト </param>
        /// <param name='e'> イベントデータ </param>
        private void Form_Load(object sender, EventArgs e)
        {
            DpiSetting.ResetFontSize(this);
        }

        /// <summary>
        /// 分上げボタン押下時のEvent Handler
        /// </summary>
        /// <param name='sender'> イベント発火元オブジェクト </param>
        /// <param name='e'> イベントデータ </param>
        private void btnMinuteUp_Click(object sender, EventArgs e)
        {
            // Only adds one; the minute handler then caps the result, so 10 + 1 = 11 is set back
            // to 10.
            textMinute.Value = (int)textMinute.Value + 1;
        }

        /// <summary>
        /// 分下げボタン押下時のEvent Handler
        /// </summary>
        /// <param name='sender'> イベント発火元オブジェクト </param>
        /// <param name='e'> イベントデータ </param>
        private void btnMinuteDown_Click(object sender, EventArgs e)
        {
            // 0 - 1 = -1 is reset to 0 by the minute handler, and seconds stay unchanged.
            textMinute.Value = (int)textMinute.Value - 1;
        }

        /// <summary>
        /// 秒上げボタン押下時のEvent Handler
        /// </summary>
        /// <param name='sender'> イベント発火元オブジェクト </param>
        /// <param name='e'> イベントデータ </param>
        private void btnSecondUp_Click(object sender, EventArgs e)
        {
            // Seconds wrap without carrying into minutes: 59 + 1 = 60 becomes 0 while minutes stay
            // the same.
            textSecond.Value = (int)textSecond.Value + 1;
        }

        /// <summary>
        /// 秒下げボタン押下時のEvent Handler
        /// </summary>
        /// <param name='sender'> イベント発火元オブジェクト </param>
        /// <param name='e'> イベントデータ </param>
        private void btnSecondDown_Click(object sender, EventArgs e)
        {
            // 0 - 1 = -1 wraps to 59 without borrowing a minute.
            textSecond.Value = (int)textSecond.Value - 1;
        }

        /// <summary>
        /// 分テキスト変更時のEvent Handler
        /// </summary>
        /// <param name='sender'> イベント発火元オブジェクト </param>
        /// <param name='e'> イベントデータ </param>
        private void textMinute_ValueChanged(object sender, EventArgs e)
        {
            // Negative minutes go to 0, and the early return leaves seconds untouched.
            if ((int)textMinute.Value < 0)
            {
                textMinute.Value = 0;
                return;
            }
            // Reaching or passing 10 pins minutes at 10 and zeroes seconds, so the largest time is
            // 10:00.
            if ((int)textMinute.Value >= 10)
            {
                textMinute.Value = 10;
                textSecond.Value = 0;
            }
        }

        /// <summary>
        /// 秒テキスト変更時のEvent Handler
        /// </summary>
        /// <param name='sender'> イベント発火元オブジェクト </param>
        /// <param name='e'> イベントデータ </param>
        private void textSecond_ValueChanged(object sender, EventArgs e)
        {
            // The minute check comes first, so at 10 minutes any seconds value is forced to 0
            // before the wrap rules below can apply.
            if ((int)textMinute.Value >= 10)
            {
                textSecond.Value = 0;
                return;
            }
            // Out-of-range seconds wrap to the other end: -1 becomes 59 and 60 becomes 0.
            if ((int)textSecond.Value < 0)
            {
                textSecond.Value = 59;
                return;
            }
            if ((int)textSecond.Value > 59)
            {
                textSecond.Value = 0;
            }
        }

        /// <summary>
        /// OK ボタン押下時のEvent Handler
        /// </summary>
        /// <param name='sender'> イベント発火元オブジェクト </param>
        /// <param name='e'> イベントデータ </param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // DialogResult is set before Close so that a ShowDialog caller receives OK and knows
            // to read GetReserveTime.
            DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// キャンセル ボタン押下時のEvent Handler
        /// </summary>
        /// <param name='sender'> イベント発火元オブジェクト </param>
        /// <param name='e'> イベントデータ </param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion

        /// <summary>
        /// リソースを解放する (Release resources)
        /// </summary>
        /// <param name='disposing'></param>
        protected override void Dispose(bool disposing)
        {
            // components starts as null, so it is disposed only when it has been set.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナーのサポートに必要なメソッドです。
        /// 
        /// このメソッドの内容はコード エディターで変更し
        /// ないでください。 (Required method for Designer support - do not modify
        /// the contents of this method with the code editor.)
        /// </summary>
        private void InitializeComponent()
        {
            textSecond = new C1TextBox();
            textMinute = new C1TextBox();
            labelTitleReserveTime = new Label();
            lblMinute = new Label();
            label1 = new Label();
            btnCancel = new Button();
            btnOk = new Button();
            btnMinuteUp = new AutoRepeatButton();
            btnSecondDown = new AutoRepeatButton();
            btnMinuteDown = new AutoRepeatButton();
            btnSecondUp = new AutoRepeatButton();
            ((System.ComponentModel.ISupportInitialize)this.textSecond).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.textMinute).BeginInit();
            this.SuspendLayout();
            //
            //textSecond
            //
            textSecond.AutoSize = false;
            textSecond.BorderStyle = BorderStyle.FixedSingle;
            textSecond.CustomFormat = "0";
            textSecond.DataType = typeof(int);
            textSecond.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            textSecond.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            textSecond.ErrorInfo.ErrorAction = ((C1.Win.C1Input.ErrorActionEnum)(2));
            textSecond.ErrorInfo.ShowErrorMessage = false;
            textSecond.Font = new System.Drawing.Font("ＭＳ ゴシック", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            textSecond.Location = new System.Drawing.Point(223, 52);
            textSecond.MaxLength = 4;
            textSecond.Name = "textSecond";
            textSecond.ParseInfo.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(10));
            textSecond.ParseInfo.Inherit = ((C1.Win.C1Input.ParseInfoInheritFlags)(253));
            textSecond.ParseInfo.NumberStyle = ((C1.Win.C1Input.NumberStyleFlags)(7));
            textSecond.PostValidation.AllowDbNull = false;
            textSecond.PostValidation.Intervals.AddRange(new C1.Win.C1Input.ValueInterval[] {
            new C1.Win.C1Input.ValueInterval(0L, 7200L, true, true)});
            textSecond.ShortcutsEnabled = false;
            textSecond.ShowContextMenu = false;
            textSecond.Size = new System.Drawing.Size(74, 36);
            textSecond.TabIndex = 5;
            textSecond.Tag = null;
            textSecond.TrimStart = true;
            textSecond.ValueChanged += new EventHandler(this.textSecond_ValueChanged);
            //
            //textMinute
            //
            textMinute.AutoSize = false;
            textMinute.BorderStyle = BorderStyle.FixedSingle;
            textMinute.CustomFormat = "0";
            textMinute.DataType = typeof(int);
            textMinute.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            textMinute.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            textMinute.ErrorInfo.ErrorAction = ((C1.Win.C1Input.ErrorActionEnum)(2));
            textMinute.ErrorInfo.ShowErrorMessage = false;
            textMinute.Font = new System.Drawing.Font("ＭＳ ゴシック", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            textMinute.Location = new System.Drawing.Point(67, 52);
            textMinute.MaxLength = 4;
            textMinute.Name = "textMinute";
            textMinute.ParseInfo.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(10));
            textMinute.ParseInfo.Inherit = ((C1.Win.C1Input.ParseInfoInheritFlags)(253));
            textMinute.ParseInfo.NumberStyle = ((C1.Win.C1Input.NumberStyleFlags)(7));
            textMinute.PostValidation.AllowDbNull = false;
            textMinute.PostValidation.Intervals.AddRange(new C1.Win.C1Input.ValueInterval[] {
            new C1.Win.C1Input.ValueInterval(0L, 7200L, true, true)});
            textMinute.ShortcutsEnabled = false;
            textMinute.ShowContextMenu = false;
            textMinute.Size = new System.Drawing.Size(74, 36);
            textMinute.TabIndex = 1;
            textMinute.Tag = null;
            textMinute.TrimStart = true;
            textMinute.ValueChanged += new EventHandler(this.textMinute_ValueChanged);
            //
            //labelTitleReserveTime
            //
            labelTitleReserveTime.AutoSize = true;
            labelTitleReserveTime.Location = new System.Drawing.Point(37, 18);
            labelTitleReserveTime.Name = "labelTitleReserveTime";
            labelTitleReserveTime.Size = new System.Drawing.Size(72, 16);
            labelTitleReserveTime.TabIndex = 0;
            labelTitleReserveTime.Text = "予約時間(&T)";
            //
            //lblMinute
            //
            lblMinute.AutoSize = true;
            lblMinute.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblMinute.Location = new System.Drawing.Point(337, 61);
            lblMinute.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblMinute.Name = "lblMinute";
            lblMinute.Size = new System.Drawing.Size(24, 16);
            lblMinute.TabIndex = 8;
            lblMinute.Text = "秒";
            //
            //label1
            //
            label1.AutoSize = true;
            label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label1.Location = new System.Drawing.Point(181, 61);
            label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(24, 16);
            label1.TabIndex = 4;
            label1.Text = "分";
            //
            //btnCancel
            //
            btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            btnCancel.Location = new System.Drawing.Point(292, 112);
            btnCancel.Margin = new System.Windows.Forms.Padding(4);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(95, 30);
            btnCancel.TabIndex = 10;
            btnCancel.Text = "キャンセル";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(this.btnCancel_Click);
            //
            //btnOk
            //
            btnOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            btnOk.Location = new System.Drawing.Point(184, 112);
            btnOk.Margin = new System.Windows.Forms.Padding(4);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(95, 30);
            btnOk.TabIndex = 9;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += new EventHandler(this.btnOk_Click);
            //
            //btnMinuteUp
            //
            btnMinuteUp.BackgroundImage = Properties.Resources.arrow_up;
            btnMinuteUp.BackgroundImageLayout = ImageLayout.Center;
            btnMinuteUp.Delay = 400;
            btnMinuteUp.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            btnMinuteUp.Interval = 100;
            btnMinuteUp.Location = new Point(141, 50);
            btnMinuteUp.Name = "btnMinuteUp";
            btnMinuteUp.Size = new Size(40, 20);
            btnMinuteUp.TabIndex = 2;
            btnMinuteUp.TabStop = false;
            btnMinuteUp.UseVisualStyleBackColor = true;
            btnMinuteUp.Click += new EventHandler(this.btnMinuteUp_Click);
            //
            //btnSecondDown
            //
            btnSecondDown.BackgroundImage = Properties.Resources.arrow_down;
            btnSecondDown.BackgroundImageLayout = ImageLayout.Center;
            btnSecondDown.Delay = 400;
            btnSecondDown.Interval = 100;
            btnSecondDown.Location = new Point(297, 70);
            btnSecondDown.Name = "btnSecondDown";
            btnSecondDown.Size = new Size(40, 20);
            btnSecondDown.TabIndex = 7;
            btnSecondDown.TabStop = false;
            btnSecondDown.UseVisualStyleBackColor = true;
            btnSecondDown.Click += new EventHandler(this.btnSecondDown_Click);
            //
            //btnMinuteDown
            //
            btnMinuteDown.BackgroundImage = Properties.Resources.arrow_down;
            btnMinuteDown.BackgroundImageLayout = ImageLayout.Center;
            btnMinuteDown.Delay = 400;
            btnMinuteDown.Interval = 100;
            btnMinuteDown.Location = new Point(141, 70);
            btnMinuteDown.Name = "btnMinuteDown";
            btnMinuteDown.Size = new Size(40, 20);
            btnMinuteDown.TabIndex = 3;
            btnMinuteDown.TabStop = false;
            btnMinuteDown.UseVisualStyleBackColor = true;
            btnMinuteDown.Click += new EventHandler(this.btnMinuteDown_Click);
            //
            //btnSecondUp
            //
            btnSecondUp.BackgroundImage = Properties.Resources.arrow_up;
            btnSecondUp.BackgroundImageLayout = ImageLayout.Center;
            btnSecondUp.Delay = 400;
            btnSecondUp.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            btnSecondUp.Interval = 100;
            btnSecondUp.Location = new Point(297, 50);
            btnSecondUp.Name = "btnSecondUp";
            btnSecondUp.Size = new Size(40, 20);
            btnSecondUp.TabIndex = 6;
            btnSecondUp.TabStop = false;
            btnSecondUp.UseVisualStyleBackColor = true;
            btnSecondUp.Click += new EventHandler(this.btnSecondUp_Click);
            //
            //OldEnvMcReserveTimeSettingForm
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(389, 146);
            this.ControlBox = false;
            this.Controls.Add(btnCancel);
            this.Controls.Add(btnOk);
            this.Controls.Add(textSecond);
            this.Controls.Add(textMinute);
            this.Controls.Add(labelTitleReserveTime);
            this.Controls.Add(lblMinute);
            this.Controls.Add(btnMinuteUp);
            this.Controls.Add(btnSecondDown);
            this.Controls.Add(btnMinuteDown);
            this.Controls.Add(btnSecondUp);
            this.Controls.Add(label1);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OldEnvMcReserveTimeSettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "予約時間設定";
            this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)this.textSecond).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.textMinute).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblMinute;
        private AutoRepeatButton btnSecondDown;
        private AutoRepeatButton btnSecondUp;
        private System.Windows.Forms.Label label1;
        private AutoRepeatButton btnMinuteDown;
        private AutoRepeatButton btnMinuteUp;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private C1.Win.C1Input.C1TextBox textSecond;
        private C1.Win.C1Input.C1TextBox textMinute;
        private System.Windows.Forms.Label labelTitleReserveTime;
    }
}
