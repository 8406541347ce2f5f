/*
 * Lets the operator pick an indoor-unit address, build a fan value with four arrow buttons and
 * send it to that unit, optionally as a forced instruction. The constructor stores the starting
 * address and creates the IcForcedOperation helper on the shared MainProcess.mtNetLibrary, and
 * Load shows that address with its attribute name. All arrow buttons share one click handler that
 * moves validWindValue in steps and clamps it. OK passes the address, the value and the check box
 * state to SendSetting, then shows the command exchange. Changing the address resets the value to
 * zero, which OK refuses to send.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    ///  室内機の風量強制指示画面を表すクラスです。
    /// </summary>
    public class IcForcedOperationForm : Form
    {
        #region プライベートフィールド

        /// <summary>
        /// Does the actual send. It is built once in the constructor from the shared library
        /// instance, so it follows address changes only through the address passed to each call.
        /// </summary>
        private MtNetLibrary.IcForcedOperation icForcedOperation;
        /// <summary>
        /// Address of the target unit. It is shown as two digits and used as the index into
        /// UnitAttributeInfo.
        /// </summary>
        private int selectedAddress;
        /// <summary>
        /// Fan value to send. Zero means nothing has been entered yet, and after any arrow press it
        /// stays between 40 and 3000.
        /// </summary>
        private int validWindValue;

        #endregion

        #region  デザイナのメンバ


        private System.ComponentModel.IContainer components;
        private GradientLabel labelAddress;
        private GradientLabel labelModelName;
        private GradientLabel labelSettingAdr;
        private GradientLabel labelSettingMode;
        private Button buttonClose;
        private Button buttonOK;
        private Panel panel1;
        private Button buttonChangeAdr;
        private AutoRepeatButton buttonFanUpD;
        private AutoRepeatButton buttonFanUp;
        private Label labelFanStep;
        private AutoRepeatButton buttonFanDownD;
        private AutoRepeatButton buttonFanDown;
        private Label labelFanArea;
        private GradientLabel labelFanStepBase;
        private GradientLabel labelFanStepNow;
        private CheckBox checkBoxForcedFanStep;

        #endregion

        #region コンストラクタ

        /// <summary>
        ///  IcForcedOperationFormクラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="address">選択中の室内機のアドレス</param>
        public IcForcedOperationForm(int address)
        {
            InitializeComponent();

            this.icForcedOperation = new MtNetLibrary.IcForcedOperation(
                MainProcess.mtNetLibrary);
            this.selectedAddress = address;
        }

        #endregion

        #region プライベートメソッド ####################################

        #region フォームイベント

        /// <summary>
        ///  ロードイベントを実行します。
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントデータを格納している EventArgs</param>
        private void IcForcedOperationForm_Load(object sender, EventArgs e)
        {
            DpiSetting.ResetFontSize(this);

            // The format "00" pads single digits, so address 5 shows as "05".
            labelSettingAdr.Text = selectedAddress.ToString("00");
            // Indexes UnitAttributeInfo by the address, so the address passed to the constructor
            // must be a valid index there.
            labelAddress.Text = MainProcess.mtNetLibrary.UnitAttributeInfo[
                selectedAddress].AttributeName;

            // Starts at zero so that OK warns until an arrow button has been pressed.
            validWindValue = 0;

            // Focus starts on the send button rather than on the address search button.
            this.ActiveControl = buttonOK;
        }

        /// <summary>
        /// checkBoxForcedFanStepのチェックチェンジイベントを実行します。
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントデータを格納している EventArgs</param>
        private void checkBoxForcedFanStep_CheckedChanged(object sender, EventArgs e)
        {
            Font fparameter;
            // The check box is drawn as a push button, so its text turns bold while checked to
            // show the toggled state. The new Font is built from the current one, so only the
            // style changes.
            if (checkBoxForcedFanStep.Checked)
            {
                fparameter = new Font(
                    checkBoxForcedFanStep.Font, FontStyle.Bold);
            }
            else
            {
                fparameter = new Font(
                    checkBoxForcedFanStep.Font, FontStyle.Regular);
            }
            checkBoxForcedFanStep.Font = fparameter;
        }

        /// <summary>
        /// 風量設定ボタンのクリックイベントを実行します。
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントデータを格納している EventArgs</param>
        private void buttonFan_Click(object sender, EventArgs e)
        {
            // All four arrow buttons share this handler. Any sender that is not a Button is
            // ignored.
            Button button = sender as Button;
            if (button == null)
            {
                return;
            }

            // The step depends on which button fired: buttonFanDown adds 100, buttonFanDownD
            // subtracts 100, buttonFanUp adds 10 and buttonFanUpD subtracts 10. This matches the
            // "100" and "10" labels under each pair. Any other button leaves the step at 0.
            int upDown = 0;

            if (button.Equals(buttonFanDown))
            {
                upDown = 100;
            }
            else if (button.Equals(buttonFanDownD))
            {
                upDown = -100;
            }
            else if (button.Equals(buttonFanUp))
            {
                upDown = 10;
            }
            else if (button.Equals(buttonFanUpD))
            {
                upDown = -10;
            }

            validWindValue += upDown;

            // The value is clamped to 40..3000 after each step. From the initial 0, one +10 press
            // gives 10, which is raised to 40, and 2950 plus 100 gives 3050, which is cut to 3000.
            // A negative step from 0 also lands on 40, so the value cannot return to zero until it
            // is reset.
            if (validWindValue > 3000)
            {
                validWindValue = 3000;
            }
            else if (validWindValue < 40)
            {
                validWindValue = 40;
            }

            // "D4" pads to four digits, so 40 shows as "0040".
            labelFanStepNow.Text = validWindValue.ToString("D4");
        }

        /// <summary>
        /// アドレス変更ボタンのクリックイベントを実行します。
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントデータを格納している EventArgs</param>
        private void buttonChangeAdr_Click(object sender, EventArgs e)
        {
            // Opens the address dialog with the current address. If the same address comes back,
            // nothing changes.
            int newAdr = MainteAppliCommon.CallChangeAdrForm(
                this.selectedAddress);
            if (this.selectedAddress != newAdr)
            {
                MtNetLibrary.UnitAttribute newAdrAttribute =
                    MainProcess.mtNetLibrary.UnitAttributeInfo[newAdr];
                // Only a unit whose AttributeCode is 128 is accepted. For any other code a warning
                // is shown, and the previous address, value and flag stay in place.
                if (newAdrAttribute.AttributeCode != 128)
                {
                    MessageBox.Show(
                        StringResources.IndoorSearchError,
                        StringResources.Caption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    this.selectedAddress = newAdr;
                    labelSettingAdr.Text = selectedAddress.ToString("00");
                    labelAddress.Text = newAdrAttribute.AttributeName;
                    // Switching units clears the forced flag, the value and its display, so a
                    // value built for the previous unit is not sent to the new one. OK then warns
                    // until a new value is entered.
                    this.checkBoxForcedFanStep.Checked = false;
                    this.validWindValue = 0;
                    labelFanStepNow.Text = "";
                }
            }
        }

        /// <summary>
        /// OKボタンのクリックイベントを実行します。
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントデータを格納している EventArgs</param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Zero means no value has been entered since load or since the last address change.
            // The warning stops the send.
            if (validWindValue == 0)
            {
                MessageBox.Show(
                    StringResources.NumberIsZero,
                    StringResources.Caption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            // The check box state decides whether the value goes out as a forced instruction.
            bool forcedOperation = checkBoxForcedFanStep.Checked;

            // SendSetting fills this model with the from and to addresses and the sent and
            // received commands, and DispCommand below shows them.
            MtNetLibrary.ManualCommandModel manualCommandModel;
            // 制御対象機器への設定処理を実行する
            icForcedOperation.SendSetting(
                this.selectedAddress,
                this.validWindValue,
                forcedOperation,
                out manualCommandModel);

            MainProcess.mtNetLibrary.GetSelfMnetAddress();
            // コマンドを画面に表示する
            MainteAppliCommon.DispCommand(
                manualCommandModel.FromAddress,
                manualCommandModel.ToAddress,
                manualCommandModel.TxCommand,
                manualCommandModel.RxCommands);
        }

        /// <summary>
        /// 終了ボタンのクリックイベントを実行します。
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントデータを格納している EventArgs</param>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Only closes the form. ControlBox is turned off, so this button is the form's way
            // out.
            Close();
        }
        #endregion

        #endregion

        #region コンポーネントデザイナで生成されたコード
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when called with disposing true, not from a finalizer.
            // base.Dispose then handles the form's own controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナサポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkBoxForcedFanStep = new System.Windows.Forms.CheckBox();
            this.labelFanStepNow = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
            this.labelSettingMode = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
            this.buttonFanUpD = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.AutoRepeatButton();
            this.buttonFanUp = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.AutoRepeatButton();
            this.labelFanStep = new System.Windows.Forms.Label();
            this.buttonFanDownD = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.AutoRepeatButton();
            this.buttonFanDown = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.AutoRepeatButton();
            this.labelFanArea = new System.Windows.Forms.Label();
            this.buttonChangeAdr = new System.Windows.Forms.Button();
            this.labelAddress = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
            this.labelModelName = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
            this.labelSettingAdr = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
            this.labelFanStepBase = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonClose
            // 
            this.buttonClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonClose.Location = new System.Drawing.Point(371, 293);
            this.buttonClose.Margin = new System.Windows.Forms.Padding(4);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(158, 37);
            this.buttonClose.TabIndex = 4;
            this.buttonClose.Text = "閉じる(&X)";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonOK.Location = new System.Drawing.Point(12, 293);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(4);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(158, 37);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "設定(&Z)";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.checkBoxForcedFanStep);
            this.panel1.Controls.Add(this.labelFanStepNow);
            this.panel1.Controls.Add(this.labelSettingMode);
            this.panel1.Controls.Add(this.buttonFanUpD);
            this.panel1.Controls.Add(this.buttonFanUp);
            this.panel1.Controls.Add(this.labelFanStep);
            this.panel1.Controls.Add(this.buttonFanDownD);
            this.panel1.Controls.Add(this.buttonFanDown);
            this.panel1.Controls.Add(this.labelFanArea);
            this.panel1.Location = new System.Drawing.Point(12, 77);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(517, 199);
            this.panel1.TabIndex = 2;
            // 
            // checkBoxForcedFanStep
            // 
            this.checkBoxForcedFanStep.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxForcedFanStep.Location = new System.Drawing.Point(325, 77);
            this.checkBoxForcedFanStep.Name = "checkBoxForcedFanStep";
            this.checkBoxForcedFanStep.Size = new System.Drawing.Size(158, 44);
            this.checkBoxForcedFanStep.TabIndex = 3;
            this.checkBoxForcedFanStep.Text = "強制指示";
            this.checkBoxForcedFanStep.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxForcedFanStep.UseVisualStyleBackColor = true;
            this.checkBoxForcedFanStep.CheckedChanged += new System.EventHandler(this.checkBoxForcedFanStep_CheckedChanged);
            // 
            // labelFanStepNow
            // 
            this.labelFanStepNow.BackColor = System.Drawing.SystemColors.Window;
            this.labelFanStepNow.BackColor2 = System.Drawing.SystemColors.Window;
            this.labelFanStepNow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.labelFanStepNow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelFanStepNow.Location = new System.Drawing.Point(145, 77);
            this.labelFanStepNow.Name = "labelFanStepNow";
            this.labelFanStepNow.Size = new System.Drawing.Size(90, 44);
            this.labelFanStepNow.TabIndex = 100;
            this.labelFanStepNow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelSettingMode
            // 
            this.labelSettingMode.BackColor = System.Drawing.SystemColors.Window;
            this.labelSettingMode.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.labelSettingMode.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.labelSettingMode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelSettingMode.Location = new System.Drawing.Point(33, 77);
            this.labelSettingMode.Name = "labelSettingMode";
            this.labelSettingMode.Size = new System.Drawing.Size(112, 44);
            this.labelSettingMode.TabIndex = 100;
            this.labelSettingMode.Text = "設定値";
            this.labelSettingMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonFanUpD
            // 
            this.buttonFanUpD.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_down;
            this.buttonFanUpD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonFanUpD.Delay = 400;
            this.buttonFanUpD.Interval = 200;
            this.buttonFanUpD.Location = new System.Drawing.Point(280, 99);
            this.buttonFanUpD.Name = "buttonFanUpD";
            this.buttonFanUpD.Size = new System.Drawing.Size(45, 22);
            this.buttonFanUpD.TabIndex = 100;
            this.buttonFanUpD.TabStop = false;
            this.buttonFanUpD.UseVisualStyleBackColor = true;
            this.buttonFanUpD.Click += new System.EventHandler(this.buttonFan_Click);
            // 
            // buttonFanUp
            // 
            this.buttonFanUp.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_up;
            this.buttonFanUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonFanUp.Delay = 400;
            this.buttonFanUp.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F);
            this.buttonFanUp.Interval = 200;
            this.buttonFanUp.Location = new System.Drawing.Point(280, 77);
            this.buttonFanUp.Name = "buttonFanUp";
            this.buttonFanUp.Size = new System.Drawing.Size(45, 22);
            this.buttonFanUp.TabIndex = 100;
            this.buttonFanUp.TabStop = false;
            this.buttonFanUp.UseVisualStyleBackColor = true;
            this.buttonFanUp.Click += new System.EventHandler(this.buttonFan_Click);
            // 
            // labelFanStep
            // 
            this.labelFanStep.AutoSize = true;
            this.labelFanStep.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelFanStep.Location = new System.Drawing.Point(290, 124);
            this.labelFanStep.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelFanStep.Name = "labelFanStep";
            this.labelFanStep.Size = new System.Drawing.Size(24, 16);
            this.labelFanStep.TabIndex = 100;
            this.labelFanStep.Text = "10";
            this.labelFanStep.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // buttonFanDownD
            // 
            this.buttonFanDownD.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_down;
            this.buttonFanDownD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonFanDownD.Delay = 400;
            this.buttonFanDownD.Interval = 200;
            this.buttonFanDownD.Location = new System.Drawing.Point(235, 99);
            this.buttonFanDownD.Name = "buttonFanDownD";
            this.buttonFanDownD.Size = new System.Drawing.Size(45, 22);
            this.buttonFanDownD.TabIndex = 100;
            this.buttonFanDownD.TabStop = false;
            this.buttonFanDownD.UseVisualStyleBackColor = true;
            this.buttonFanDownD.Click += new System.EventHandler(this.buttonFan_Click);
            // 
            // buttonFanDown
            // 
            this.buttonFanDown.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_up;
            this.buttonFanDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonFanDown.Delay = 400;
            this.buttonFanDown.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F);
            this.buttonFanDown.Interval = 200;
            this.buttonFanDown.Location = new System.Drawing.Point(235, 77);
            this.buttonFanDown.Name = "buttonFanDown";
            this.buttonFanDown.Size = new System.Drawing.Size(45, 22);
            this.buttonFanDown.TabIndex = 100;
            this.buttonFanDown.TabStop = false;
            this.buttonFanDown.UseVisualStyleBackColor = true;
            this.buttonFanDown.Click += new System.EventHandler(this.buttonFan_Click);
            // 
            // labelFanArea
            // 
            this.labelFanArea.AutoSize = true;
            this.labelFanArea.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelFanArea.Location = new System.Drawing.Point(241, 124);
            this.labelFanArea.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelFanArea.Name = "labelFanArea";
            this.labelFanArea.Size = new System.Drawing.Size(32, 16);
            this.labelFanArea.TabIndex = 100;
            this.labelFanArea.Text = "100";
            this.labelFanArea.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // buttonChangeAdr
            // 
            this.buttonChangeAdr.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonChangeAdr.Location = new System.Drawing.Point(195, 19);
            this.buttonChangeAdr.Margin = new System.Windows.Forms.Padding(4);
            this.buttonChangeAdr.Name = "buttonChangeAdr";
            this.buttonChangeAdr.Size = new System.Drawing.Size(153, 43);
            this.buttonChangeAdr.TabIndex = 0;
            this.buttonChangeAdr.Text = "アドレス検索(&C)";
            this.buttonChangeAdr.UseVisualStyleBackColor = true;
            this.buttonChangeAdr.Click += new System.EventHandler(this.buttonChangeAdr_Click);
            // 
            // labelAddress
            // 
            this.labelAddress.BackColor = System.Drawing.SystemColors.Window;
            this.labelAddress.BackColor2 = System.Drawing.SystemColors.Window;
            this.labelAddress.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.labelAddress.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelAddress.Location = new System.Drawing.Point(442, 19);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Size = new System.Drawing.Size(87, 43);
            this.labelAddress.TabIndex = 100;
            this.labelAddress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelModelName
            // 
            this.labelModelName.BackColor = System.Drawing.SystemColors.Window;
            this.labelModelName.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.labelModelName.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.labelModelName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelModelName.Location = new System.Drawing.Point(355, 19);
            this.labelModelName.Name = "labelModelName";
            this.labelModelName.Size = new System.Drawing.Size(87, 43);
            this.labelModelName.TabIndex = 100;
            this.labelModelName.Text = "機種";
            this.labelModelName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelSettingAdr
            // 
            this.labelSettingAdr.BackColor = System.Drawing.SystemColors.Window;
            this.labelSettingAdr.BackColor2 = System.Drawing.SystemColors.Window;
            this.labelSettingAdr.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.labelSettingAdr.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelSettingAdr.Location = new System.Drawing.Point(101, 19);
            this.labelSettingAdr.Name = "labelSettingAdr";
            this.labelSettingAdr.Size = new System.Drawing.Size(87, 43);
            this.labelSettingAdr.TabIndex = 100;
            this.labelSettingAdr.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelFanStepBase
            // 
            this.labelFanStepBase.BackColor = System.Drawing.SystemColors.Window;
            this.labelFanStepBase.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.labelFanStepBase.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.labelFanStepBase.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelFanStepBase.Location = new System.Drawing.Point(14, 19);
            this.labelFanStepBase.Name = "labelFanStepBase";
            this.labelFanStepBase.Size = new System.Drawing.Size(87, 43);
            this.labelFanStepBase.TabIndex = 100;
            this.labelFanStepBase.Text = "室内機";
            this.labelFanStepBase.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // IcForcedOperationForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(544, 352);
            this.ControlBox = false;
            this.Controls.Add(this.buttonChangeAdr);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelAddress);
            this.Controls.Add(this.labelModelName);
            this.Controls.Add(this.labelSettingAdr);
            this.Controls.Add(this.labelFanStepBase);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IcForcedOperationForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "風量強制指示";
            this.Load += new System.EventHandler(this.IcForcedOperationForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
