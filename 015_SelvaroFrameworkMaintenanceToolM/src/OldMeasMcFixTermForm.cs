/*
 * A modal dialog for choosing a date with separate year, month and day boxes, each with
 * auto-repeat up and down buttons, starting from the date given to the constructor. The spin
 * handlers wrap each field within its range: years 1996 to 2095, months 1 to 12, and days 1 to the
 * shown month's length. After a year or month change, UpdateDaysInMonth recomputes that length and
 * the day is clamped to it. Set builds selectedDate from the three boxes and closes the dialog.
 * Cancel only closes, so GetSetDate, read after closing, returns the start date.
 */
using C1.Win.C1FlexGrid;
using C1.Win.C1Chart;
using C1.Win.C1Input;
using C1.Win.C1Command;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet {
    public class OldMeasMcFixTermForm : Form {
        // 現在の設定値
        private System.DateTime currentDate;

        // 変更後の設定値
        private System.DateTime selectedDate;

        /// <summary>
        /// Length of the month currently shown in the boxes. UpdateDaysInMonth refreshes it, and it
        /// is the wrap and clamp limit for the day.
        /// </summary>
        private int daysInMonth;
        private IContainer components;

        private Label label1;
        private Label label2;
        private Button btnCancel;
        private Button btnSet;
        private AutoRepeatButton btnYearDown;
        private AutoRepeatButton btnYearUp;
        private C1TextBox txtYear;
        private Label label3;
        private Label label4;
        private AutoRepeatButton btnMonthDown;
        private AutoRepeatButton btnMonthUp;
        private AutoRepeatButton btnDayDown;
        private AutoRepeatButton btnDayUp;
        private C1TextBox txtMonth;
        private C1TextBox txtDay;

        public OldMeasMcFixTermForm(System.DateTime startDate) {
            InitializeComponent();
            currentDate = startDate;
            
            // 設定値の初期化
            selectedDate = startDate;
        }

        private void OldMeasMcFixTermForm_Load(object sender, System.EventArgs e) {
            DpiSetting.ResetFontSize(this);

            txtYear.Value = currentDate.Year;
            txtMonth.Value = currentDate.Month;
            txtDay.Value = currentDate.Day;
            // Runs after the boxes are filled because UpdateDaysInMonth reads their Text.
            UpdateDaysInMonth();
        }

        private void btnCancel_Click(object sender, System.EventArgs e) {
            // ダイアログを閉じる
            Close();
        }

        /// <summary>
        /// The DateTime constructor throws on an impossible day, so this relies on the validation
        /// intervals and day clamping done elsewhere in the form.
        /// </summary>
        private void btnSet_Click(object sender, System.EventArgs e) {
            // 日付を作成する (選択した日付を入力チェックしているためここでのエラーチェックはしない)
            selectedDate = new DateTime(System.Convert.ToInt32(txtYear.Value), System.Convert.ToInt32(txtMonth.Value), System.Convert.ToInt32(txtDay.Value));
            // ダイアログを閉じる
            Close();
        }

        private void btnYear_Click(object sender, System.EventArgs e) {
            AutoRepeatButton ctl = sender as AutoRepeatButton;

            if (ctl == null) return;

            // Tag holds the string "1" or "-1" from InitializeComponent, so one handler serves
            // both the up and down buttons.
            int increment = System.Convert.ToInt32(ctl.Tag.ToString());
            txtYear.Value = System.Convert.ToInt32(txtYear.Value) + increment;

            // 年の範囲を1996～2095に限定する
            if (System.Convert.ToInt32(txtYear.Value) < 1996)
                txtYear.Value = 2095;
            else if (System.Convert.ToInt32(txtYear.Value) > 2095)
                txtYear.Value = 1996;

            // Example: 2000-02-29 stepped down to 1999 makes daysInMonth 28, so the day is clamped
            // to 28.
            UpdateDaysInMonth();
            if (System.Convert.ToInt32(txtDay.Value) > daysInMonth) txtDay.Value = daysInMonth;
        }

        private void btnMonth_Click(object sender, System.EventArgs e) {
            AutoRepeatButton ctl = sender as AutoRepeatButton;

            if (ctl == null) return;

            int increment = System.Convert.ToInt32(ctl.Tag.ToString());
            txtMonth.Value = System.Convert.ToInt32(txtMonth.Value) + increment;

            // 月の範囲を1～12に限定する
            if (System.Convert.ToInt32(txtMonth.Value) < 1)
                txtMonth.Value = 12;
            else if (System.Convert.ToInt32(txtMonth.Value) > 12)
                txtMonth.Value = 1;

            UpdateDaysInMonth();
            if (System.Convert.ToInt32(txtDay.Value) > daysInMonth) txtDay.Value = daysInMonth;
        }

        private void btnDay_Click(object sender, System.EventArgs e) {
            AutoRepeatButton ctl = sender as AutoRepeatButton;

            if (ctl == null) return;

            int increment = System.Convert.ToInt32(ctl.Tag.ToString());
            txtDay.Value = System.Convert.ToInt32(txtDay.Value) + increment;

            // 日の範囲を1～月の日数に限定する
            if (System.Convert.ToInt32(txtDay.Value) < 1)
                txtDay.Value = daysInMonth;
            else if (System.Convert.ToInt32(txtDay.Value) > daysInMonth)
                txtDay.Value = 1;
        }

        /// <summary>
        /// Shared by the year and month boxes' PostValidated events, so typed edits get the same
        /// day clamping as the buttons.
        /// </summary>
        private void txtDate_PostValidated(object sender, PostValidationEventArgs e) {
            UpdateDaysInMonth();
            if (System.Convert.ToInt32(txtDay.Value) > daysInMonth) txtDay.Value = daysInMonth;
        }

        /// <summary>
        /// Returns the constructor's start date unless Set was clicked.
        /// </summary>
        public System.DateTime GetSetDate() {
            return selectedDate;
        }

        private void UpdateDaysInMonth() {
            // Compares the displayed text, not Value. For February, DateTime.IsLeapYear decides,
            // so 2000 gives 29 and 2001 gives 28.
            if (txtMonth.Text == "2" && System.DateTime.IsLeapYear(Int32.Parse(txtYear.Text))) {
                daysInMonth = 29;
            } else if (txtMonth.Text == "2" && !(System.DateTime.IsLeapYear(Int32.Parse(txtYear.Text)))) {
                daysInMonth = 28;
            } else if (txtMonth.Text == "4" || txtMonth.Text == "6" || txtMonth.Text == "9" || txtMonth.Text == "11") {
                daysInMonth = 30;
            } else {
                daysInMonth = 31;
            }

            // Narrows the day box's first validation interval, set to 1–31 in InitializeComponent,
            // to the month's length. A typed day past that length then fails validation and is
            // reset by ResetValue.
            txtDay.PostValidation.Intervals[0].MaxValue = daysInMonth;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSet = new System.Windows.Forms.Button();
            this.txtYear = new C1.Win.C1Input.C1TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtMonth = new C1.Win.C1Input.C1TextBox();
            this.txtDay = new C1.Win.C1Input.C1TextBox();
            this.btnDayDown = new AutoRepeatButton();
            this.btnDayUp = new AutoRepeatButton();
            this.btnMonthDown = new AutoRepeatButton();
            this.btnMonthUp = new AutoRepeatButton();
            this.btnYearDown = new AutoRepeatButton();
            this.btnYearUp = new AutoRepeatButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDay)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.label1.Location = new System.Drawing.Point(82, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 16);
            this.label1.TabIndex = 100;
            this.label1.Text = "集計開始日";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.label2.Location = new System.Drawing.Point(193, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 16);
            this.label2.TabIndex = 4;
            this.label2.Text = "年";
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.btnCancel.Location = new System.Drawing.Point(373, 121);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(106, 33);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSet
            // 
            this.btnSet.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.btnSet.Location = new System.Drawing.Point(235, 121);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(106, 33);
            this.btnSet.TabIndex = 4;
            this.btnSet.Text = "設定";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // txtYear
            // 
            this.txtYear.AutoSize = false;
            this.txtYear.DataType = typeof(int);
            this.txtYear.ErrorInfo.ErrorAction = C1.Win.C1Input.ErrorActionEnum.ResetValue;
            this.txtYear.ErrorInfo.ShowErrorMessage = false;
            this.txtYear.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.txtYear.InitialSelection = InitialSelectionEnum.CaretAtStart;
            this.txtYear.Location = new System.Drawing.Point(79, 53);
            this.txtYear.Name = "txtYear";
            this.txtYear.PostValidation.Intervals.Add(new C1.Win.C1Input.ValueInterval(1996L, 2095L, true, true));
            this.txtYear.Size = new System.Drawing.Size(81, 40);
            this.txtYear.TabIndex = 0;
            this.txtYear.Tag = null;
            this.txtYear.TextAlign = HorizontalAlignment.Center;
            this.txtYear.PostValidated += new C1.Win.C1Input.PostValidationEventHandler(this.txtDate_PostValidated);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.label3.Location = new System.Drawing.Point(315, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(24, 16);
            this.label3.TabIndex = 117;
            this.label3.Text = "月";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.label4.Location = new System.Drawing.Point(429, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(24, 16);
            this.label4.TabIndex = 118;
            this.label4.Text = "日";
            // 
            // txtMonth
            // 
            this.txtMonth.AutoSize = false;
            this.txtMonth.DataType = typeof(int);
            this.txtMonth.ErrorInfo.ErrorAction = C1.Win.C1Input.ErrorActionEnum.ResetValue;
            this.txtMonth.ErrorInfo.ShowErrorMessage = false;
            this.txtMonth.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.txtMonth.InitialSelection = InitialSelectionEnum.CaretAtStart;
            this.txtMonth.Location = new System.Drawing.Point(235, 53);
            this.txtMonth.Name = "txtMonth";
            this.txtMonth.PostValidation.Intervals.Add(new C1.Win.C1Input.ValueInterval(1L, 12L, true, true));
            this.txtMonth.Size = new System.Drawing.Size(43, 40);
            this.txtMonth.TabIndex = 1;
            this.txtMonth.Tag = null;
            this.txtMonth.TextAlign = HorizontalAlignment.Center;
            this.txtMonth.PostValidated += new C1.Win.C1Input.PostValidationEventHandler(this.txtDate_PostValidated);
            // 
            // txtDay
            // 
            this.txtDay.AutoSize = false;
            this.txtDay.DataType = typeof(int);
            this.txtDay.ErrorInfo.ErrorAction = C1.Win.C1Input.ErrorActionEnum.ResetValue;
            this.txtDay.ErrorInfo.ShowErrorMessage = false;
            this.txtDay.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.txtDay.InitialSelection = InitialSelectionEnum.CaretAtStart;
            this.txtDay.Location = new System.Drawing.Point(355, 53);
            this.txtDay.Name = "txtDay";
            this.txtDay.PostValidation.Intervals.Add(new C1.Win.C1Input.ValueInterval(1L, 31L, true, true));
            this.txtDay.Size = new System.Drawing.Size(38, 40);
            this.txtDay.TabIndex = 2;
            this.txtDay.Tag = null;
            this.txtDay.TextAlign = HorizontalAlignment.Center;
            // 
            // btnDayDown
            // 
            this.btnDayDown.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_down;
            this.btnDayDown.BackgroundImageLayout = ImageLayout.Center;
            this.btnDayDown.Delay = 500;
            this.btnDayDown.ImeMode = ImeMode.NoControl;
            this.btnDayDown.Interval = 100;
            this.btnDayDown.Location = new System.Drawing.Point(392, 73);
            this.btnDayDown.Name = "btnDayDown";
            this.btnDayDown.Size = new System.Drawing.Size(34, 23);
            this.btnDayDown.TabIndex = 122;
            this.btnDayDown.TabStop = false;
            this.btnDayDown.Tag = "-1";
            this.btnDayDown.UseVisualStyleBackColor = true;
            this.btnDayDown.Click += new System.EventHandler(this.btnDay_Click);
            // 
            // btnDayUp
            // 
            this.btnDayUp.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_up;
            this.btnDayUp.BackgroundImageLayout = ImageLayout.Center;
            this.btnDayUp.Delay = 500;
            this.btnDayUp.ImeMode = ImeMode.NoControl;
            this.btnDayUp.Interval = 100;
            this.btnDayUp.Location = new System.Drawing.Point(392, 51);
            this.btnDayUp.Name = "btnDayUp";
            this.btnDayUp.Size = new System.Drawing.Size(34, 22);
            this.btnDayUp.TabIndex = 121;
            this.btnDayUp.TabStop = false;
            this.btnDayUp.Tag = "1";
            this.btnDayUp.UseVisualStyleBackColor = true;
            this.btnDayUp.Click += new System.EventHandler(this.btnDay_Click);
            // 
            // btnMonthDown
            // 
            this.btnMonthDown.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_down;
            this.btnMonthDown.BackgroundImageLayout = ImageLayout.Center;
            this.btnMonthDown.Delay = 500;
            this.btnMonthDown.ImeMode = ImeMode.NoControl;
            this.btnMonthDown.Interval = 100;
            this.btnMonthDown.Location = new System.Drawing.Point(277, 73);
            this.btnMonthDown.Name = "btnMonthDown";
            this.btnMonthDown.Size = new System.Drawing.Size(34, 23);
            this.btnMonthDown.TabIndex = 120;
            this.btnMonthDown.TabStop = false;
            this.btnMonthDown.Tag = "-1";
            this.btnMonthDown.UseVisualStyleBackColor = true;
            this.btnMonthDown.Click += new System.EventHandler(this.btnMonth_Click);
            // 
            // btnMonthUp
            // 
            this.btnMonthUp.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_up;
            this.btnMonthUp.BackgroundImageLayout = ImageLayout.Center;
            this.btnMonthUp.Delay = 500;
            this.btnMonthUp.ImeMode = ImeMode.NoControl;
            this.btnMonthUp.Interval = 100;
            this.btnMonthUp.Location = new System.Drawing.Point(277, 51);
            this.btnMonthUp.Name = "btnMonthUp";
            this.btnMonthUp.Size = new System.Drawing.Size(34, 22);
            this.btnMonthUp.TabIndex = 119;
            this.btnMonthUp.TabStop = false;
            this.btnMonthUp.Tag = "1";
            this.btnMonthUp.UseVisualStyleBackColor = true;
            this.btnMonthUp.Click += new System.EventHandler(this.btnMonth_Click);
            // 
            // btnYearDown
            // 
            this.btnYearDown.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_down;
            this.btnYearDown.BackgroundImageLayout = ImageLayout.Center;
            this.btnYearDown.Delay = 500;
            this.btnYearDown.ImeMode = ImeMode.NoControl;
            this.btnYearDown.Interval = 100;
            this.btnYearDown.Location = new System.Drawing.Point(160, 73);
            this.btnYearDown.Name = "btnYearDown";
            this.btnYearDown.Size = new System.Drawing.Size(34, 23);
            this.btnYearDown.TabIndex = 115;
            this.btnYearDown.TabStop = false;
            this.btnYearDown.Tag = "-1";
            this.btnYearDown.UseVisualStyleBackColor = true;
            this.btnYearDown.Click += new System.EventHandler(this.btnYear_Click);
            // 
            // btnYearUp
            // 
            this.btnYearUp.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_up;
            this.btnYearUp.BackgroundImageLayout = ImageLayout.Center;
            this.btnYearUp.Delay = 500;
            this.btnYearUp.ImeMode = ImeMode.NoControl;
            this.btnYearUp.Interval = 100;
            this.btnYearUp.Location = new System.Drawing.Point(160, 51);
            this.btnYearUp.Name = "btnYearUp";
            this.btnYearUp.Size = new System.Drawing.Size(34, 22);
            this.btnYearUp.TabIndex = 114;
            this.btnYearUp.TabStop = false;
            this.btnYearUp.Tag = "1";
            this.btnYearUp.UseVisualStyleBackColor = true;
            this.btnYearUp.Click += new System.EventHandler(this.btnYear_Click);
            // 
            // OldMeasMcFixTermForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(514, 202);
            this.Controls.Add(this.txtDay);
            this.Controls.Add(this.txtMonth);
            this.Controls.Add(this.btnDayDown);
            this.Controls.Add(this.btnDayUp);
            this.Controls.Add(this.btnMonthDown);
            this.Controls.Add(this.btnMonthUp);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtYear);
            this.Controls.Add(this.btnYearDown);
            this.Controls.Add(this.btnYearUp);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OldMeasMcFixTermForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "設定終了日変更";
            this.Load += new System.EventHandler(this.OldMeasMcFixTermForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDay)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
