/*
 * Shows and edits one LEV pulse value and its fixed flag. Initialize copies a model into
 * LevSetting, clamping Level to 0..3000, and fills the name, value and state-button labels. After
 * that, the four repeat buttons add their Tag amount to Level and clamp it again, and the state
 * button sets IsFixed. Because LevSetting is a copy, edits stay inside this control until a caller
 * reads LevSetting back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperation;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation
{
    /// <summary>
    /// パルス制御コントロール
    /// </summary>
    public class LevPulseControl : UserControl
    {
        /// <summary>
        /// 上限値
        /// </summary>
        private const int LEV_MAX = 3000;
        /// <summary>
        /// 下限値
        /// </summary>
        private const int LEV_MIN = 0;

        /// <summary>
        /// 固定非固定
        /// </summary>
        public enum LevFixed : int
        {
            /// <summary>
            /// These values double as StateButton indexes: Fixed is index 0 ("Fix") and Cancel is
            /// index 1 ("Clear"), matching the list set in Initialize.
            /// </summary>
            Fixed,
            Cancel
        }

        /// <summary>
        /// LEV番号
        /// </summary>
        private eValveNo levNoValue;
        public eValveNo LevNo
        {
            get { return levNoValue; }
            set { levNoValue = value; }
        }

        /// <summary>
        /// LEVデータ
        /// </summary>
        private DriveOperationHVRF.LEVSettingModel levSettingValue;
        public DriveOperationHVRF.LEVSettingModel LevSetting
        {
            get { return levSettingValue; }
            private set { levSettingValue = value; }
        }

        /// <summary>
        /// LevPulseControlクラスのコンストラクタ
        /// </summary>
        public LevPulseControl()
        {
            InitializeComponent();

            //--- データクラスの定義
            LevSetting = new DriveOperationHVRF.LEVSettingModel();
        }

        /// <summary>
        /// 入力パルスボタン押下イベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonPulse_Click(object sender, EventArgs e)
        {
            Button button = sender as Button;

            // Tag holds the signed step as text, so a button without a numeric string Tag throws
            // here. Example: Level 2950 with the "100" button gives 3050, clamped to 3000; Level
            // 50 with "-100" gives -50, clamped to 0.
            LevSetting.Level += Int32.Parse((string)button.Tag);

            if (LevSetting.Level > LEV_MAX)
            {
                LevSetting.Level = LEV_MAX;
            }
            else if (LevSetting.Level < LEV_MIN)
            {
                LevSetting.Level = LEV_MIN;
            }

            labelLevValue.Text = LevSetting.Level.ToString();
        }

        /// <summary>
        /// LEV固定状態ボタン押下イベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonFixeStatus_Click(object sender, EventArgs e)
        {
            // StateButton advances State before raising Click, so this reads the state just
            // switched to: moving from Fixed to Cancel clears IsFixed.
            LevSetting.IsFixed = (buttonFixeStatus.State == (int)LevFixed.Fixed);
        }

        /// <summary>
        /// 情報の初期化
        /// </summary>
        /// <param name="levSetting"></param>
        /// <param name="levNo"></param>
        public void Initialize(DriveOperationHVRF.LEVSettingModel levSetting, eValveNo levNo, bool disableInvalidLev)
        {
            LevNo = levNo;
            // ToLevName supplies the text after "LEV+".
            labelLevName.Text = string.Format("LEV+{0}", ToLevName(LevNo));

            // StateText must be filled before State is assigned, because the setter reads
            // StateText.Count and the designer leaves StateText null.
            buttonFixeStatus.StateText = new List<string> { "Fix", "Clear" };

            LevSetting = CopyLEVSetting(levSetting);
            labelLevValue.Text = LevSetting.Level.ToString();

            buttonFixeStatus.State = LevSetting.IsFixed ? (int)LevFixed.Fixed : (int)LevFixed.Cancel;

            // When disableInvalidLev is set, a level of 0 disables the whole control; otherwise
            // the control is always enabled.
            Enabled = disableInvalidLev ? (LevSetting.Level != 0) : true;
        }
        /// <summary>
        /// Two sub valves get fixed suffix names, and any other value is shown as its integer
        /// value.
        /// </summary>
        public static string ToLevName(eValveNo levNo)
        {
            switch (levNo)
            {
                case eValveNo.ValveC1Sub: return "_C1S";
                case eValveNo.ValveC3Sub: return "_C3S";
                default: return ((int)levNo).ToString();
            }
        }

        /// <summary>
        /// LEV値情報のコピー
        /// </summary>
        /// <param name="levSetting"></param>
        /// <returns></returns>
        private DriveOperationHVRF.LEVSettingModel CopyLEVSetting(DriveOperationHVRF.LEVSettingModel levSetting)
        {
            // A null model yields a default one, so LevSetting is never null after Initialize.
            if (levSetting == null)
            {
                return new DriveOperationHVRF.LEVSettingModel();
            }

            DriveOperationHVRF.LEVSettingModel levSet = new DriveOperationHVRF.LEVSettingModel();
            levSet.Level = levSetting.Level;
            levSet.IsFixed = levSetting.IsFixed;

            // Clamps to the same 0..3000 range that the pulse buttons keep.
            if (levSet.Level < 0)
            {
                levSet.Level = LEV_MIN;
            }
            else if (levSet.Level > LEV_MAX)
            {
                levSet.Level = LEV_MAX;
            }

            return levSet;
        }

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private AutoRepeatButton buttonMinus100;
        private AutoRepeatButton buttonPlus100;
        private AutoRepeatButton buttonMinus1;
        private AutoRepeatButton buttonPlus1;
        private GradientLabel labelLevValue;
        private GradientLabel labelLevName;
        private StateButton buttonFixeStatus;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LevPulseControl));
            this.buttonMinus100 = new AutoRepeatButton();
            this.buttonPlus100 = new AutoRepeatButton();
            this.buttonMinus1 = new AutoRepeatButton();
            this.buttonPlus1 = new AutoRepeatButton();
            this.labelLevValue = new GradientLabel();
            this.labelLevName = new GradientLabel();
            this.buttonFixeStatus = new StateButton();
            this.SuspendLayout();
            // 
            // buttonMinus100
            // 
            this.buttonMinus100.Delay = 200;
            this.buttonMinus100.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.buttonMinus100.Image = ((System.Drawing.Image)(resources.GetObject("buttonMinus100.Image")));
            this.buttonMinus100.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonMinus100.Interval = 50;
            this.buttonMinus100.Location = new System.Drawing.Point(255, 24);
            this.buttonMinus100.Name = "buttonMinus100";
            this.buttonMinus100.Size = new System.Drawing.Size(43, 24);
            this.buttonMinus100.TabIndex = 5;
            this.buttonMinus100.Tag = "-100";
            this.buttonMinus100.UseVisualStyleBackColor = true;
            this.buttonMinus100.Click += new System.EventHandler(this.buttonPulse_Click);
            // 
            // buttonPlus100
            // 
            this.buttonPlus100.Delay = 200;
            this.buttonPlus100.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.buttonPlus100.Image = ((System.Drawing.Image)(resources.GetObject("buttonPlus100.Image")));
            this.buttonPlus100.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonPlus100.Interval = 50;
            this.buttonPlus100.Location = new System.Drawing.Point(255, 1);
            this.buttonPlus100.Name = "buttonPlus100";
            this.buttonPlus100.Size = new System.Drawing.Size(43, 24);
            this.buttonPlus100.TabIndex = 4;
            this.buttonPlus100.Tag = "100";
            this.buttonPlus100.UseVisualStyleBackColor = true;
            this.buttonPlus100.Click += new System.EventHandler(this.buttonPulse_Click);
            // 
            // buttonMinus1
            // 
            this.buttonMinus1.Delay = 200;
            this.buttonMinus1.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.buttonMinus1.Image = ((System.Drawing.Image)(resources.GetObject("buttonMinus1.Image")));
            this.buttonMinus1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonMinus1.Interval = 50;
            this.buttonMinus1.Location = new System.Drawing.Point(212, 24);
            this.buttonMinus1.Name = "buttonMinus1";
            this.buttonMinus1.Size = new System.Drawing.Size(43, 24);
            this.buttonMinus1.TabIndex = 3;
            this.buttonMinus1.Tag = "-1";
            this.buttonMinus1.UseVisualStyleBackColor = true;
            this.buttonMinus1.Click += new System.EventHandler(this.buttonPulse_Click);
            // 
            // buttonPlus1
            // 
            this.buttonPlus1.Delay = 200;
            this.buttonPlus1.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.buttonPlus1.Image = ((System.Drawing.Image)(resources.GetObject("buttonPlus1.Image")));
            this.buttonPlus1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonPlus1.Interval = 50;
            this.buttonPlus1.Location = new System.Drawing.Point(212, 1);
            this.buttonPlus1.Name = "buttonPlus1";
            this.buttonPlus1.Size = new System.Drawing.Size(43, 24);
            this.buttonPlus1.TabIndex = 2;
            this.buttonPlus1.Tag = "1";
            this.buttonPlus1.UseVisualStyleBackColor = true;
            this.buttonPlus1.Click += new System.EventHandler(this.buttonPulse_Click);
            // 
            // labelLevValue
            // 
            this.labelLevValue.BackColor = System.Drawing.SystemColors.Window;
            this.labelLevValue.BackColor2 = System.Drawing.SystemColors.Window;
            this.labelLevValue.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.labelLevValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelLevValue.Location = new System.Drawing.Point(114, 10);
            this.labelLevValue.Name = "labelLevValue";
            this.labelLevValue.Size = new System.Drawing.Size(90, 28);
            this.labelLevValue.TabIndex = 1;
            this.labelLevValue.Text = "0";
            this.labelLevValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelLevName
            // 
            this.labelLevName.BackColor = System.Drawing.SystemColors.Window;
            this.labelLevName.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.labelLevName.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.labelLevName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelLevName.Location = new System.Drawing.Point(1, 10);
            this.labelLevName.Name = "labelLevName";
            this.labelLevName.Size = new System.Drawing.Size(112, 28);
            this.labelLevName.TabIndex = 0;
            this.labelLevName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonFixeStatus
            // 
            this.buttonFixeStatus.Location = new System.Drawing.Point(303, 6);
            this.buttonFixeStatus.Name = "buttonFixeStatus";
            this.buttonFixeStatus.Size = new System.Drawing.Size(128, 36);
            this.buttonFixeStatus.State = 0;
            this.buttonFixeStatus.StateText = null;
            this.buttonFixeStatus.TabIndex = 6;
            this.buttonFixeStatus.UseVisualStyleBackColor = true;
            this.buttonFixeStatus.Click += new System.EventHandler(this.buttonFixeStatus_Click);
            // 
            // LevPulseControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.buttonFixeStatus);
            this.Controls.Add(this.labelLevName);
            this.Controls.Add(this.labelLevValue);
            this.Controls.Add(this.buttonMinus100);
            this.Controls.Add(this.buttonPlus100);
            this.Controls.Add(this.buttonMinus1);
            this.Controls.Add(this.buttonPlus1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.Name = "LevPulseControl";
            this.Size = new System.Drawing.Size(434, 49);
            this.ResumeLayout(false);
        }
    }
}
