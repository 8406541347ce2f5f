/*
 * A dialog that lets the user pick a capacity-save percentage from 0 to 100 in steps of 5 and send
 * it to one address. The two auto-repeat arrow buttons share btnValveControl_Click, which moves
 * _default by VALVE_STEP, clamps it and writes it to lblDefault. The 設定 button validates that
 * label, then has CapacitySave send _default to the address given to the constructor. It then
 * passes the returned command model to MainteAppliCommon.DispCommand for display. The 閉じる button
 * only closes the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 能力セーブ設定
    /// </summary>
    public class CapacitySaveForm : Form
    {
        #region 定数定義

        /// <summary>バルブ開度の変化値</summary>
        private const int VALVE_STEP = 5;

        #endregion 定数定義

        #region 変数定義

        /// <summary>処理クラス</summary>
        private CapacitySave save;

        /// <summary>アドレス</summary>
        private int adress;

        /// <summary>デフォルト値</summary>
        private int _default;

        #endregion 変数定義

        #region メソッド定義

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="address">アドレス</param>
        public CapacitySaveForm(int address)
        {
            // Controls must exist before the lines below refer to btnSetting.
            InitializeComponent();

            // MainProcess.mtNetLibrary is read once here, so the CapacitySave instance keeps what it held
            // when the dialog was opened.
            this.save = new CapacitySave(MainProcess.mtNetLibrary);

            this.adress = address;

            // The value starts at 0, but lblDefault stays blank until an arrow is pressed.
            this._default = 0;

            // btnSetting is the button labelled 閉じる and wired to btnCancel_Click, so this gives
            // initial focus to closing.
            this.ActiveControl = btnSetting;
        }

        #endregion コンストラクタ

        #region イベントハンドラ定義

        #region private

        /// <summary>
        /// FormLoad
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント</param>
        private void FSetting_Load(object sender, EventArgs e)
        {
            // Runs on Load, once the controls have their designer fonts, so the DPI adjustment
            // sees the final set of controls.
            DpiSetting.ResetFontSize(this);
        }

        /// <summary>
        ///  設定ボタン押下時
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント</param>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            //数値入力漏れチェック
            if (lblDefault.Text.Equals(""))
            {
                //数値入力漏れならエラー
                MessageBox.Show(MessageMaster.MessageQuestionCheck, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // lblDefault is only filled by an arrow click, so sending is refused until the
                // user has pressed up or down at least once, even to send 0.
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            //設定要求されたアドレス＋0に対して送受信を行う
            ManualCommandModel model;
            // The clamped _default is what is sent, not the label text, so the two always match
            // after any arrow click.
            this.save.SendSetting(this.adress, this._default, out model);

            Cursor.Current = Cursors.Default;

            //表示
            MainteAppliCommon.DispCommand(model.FromAddress, model.ToAddress, model.TxCommand, model.RxCommands);

        }

        /// <summary>
        /// 閉じるボタン押下時
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            //画面を閉じる
            this.Close();
        }

        /// <summary>
        /// 上下ボタン押下時
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント</param>
        private void btnValveControl_Click(object sender, EventArgs e)
        {
            // Only the two arrow buttons are wired here, and anything that is not a Button is
            // ignored.
            Button btn = sender as Button;
            if (btn == null)
            {
                return;
            }

            //変化値
            int dis = 0;
            // A Button other than btnUp or btnDown leaves the change at 0, so the value is only
            // re-clamped and redisplayed.
            if (this.btnUp.Equals(btn))
            {
                //変化値計算（増加）
                dis = VALVE_STEP;
            }
            else if (this.btnDown.Equals(btn))
            {
                //変化値計算（減少）
                dis = -VALVE_STEP;
            }

            // 設定値に変化値を加算して0～100に収める
            this._default += dis;
            // Example: 100 plus 5 gives 105, which is clamped to 100, and 0 minus 5 gives -5,
            // which is clamped to 0. Starting from 0 with steps of 5, the value stays a multiple
            // of 5.
            if (this._default > 100)
            {
                this._default = 100;
            }
            else if (this._default < 0)
            {
                this._default = 0;
            }

            // Filling the label here is what lets the setting check pass.
            this.lblDefault.Text = this._default.ToString();
        }
        #endregion private

        #endregion イベントハンドラ

        #region 破棄処理

        /// <summary>コンポーネント</summary>
        private IContainer components = null;

        /// <summary>
        /// 破棄デストラクタ
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this form, so only the base disposal of the child
            // controls takes effect.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion 破棄処理

        #region 画面コントロール
        /// <summary>
        /// 画面の初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCaption1 = new System.Windows.Forms.Label();
            this.lblCaption2 = new System.Windows.Forms.Label();
            this.lblCaption3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSetting = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblDefault = new GradientLabel();
            this.lblCurrent = new GradientLabel();
            this.btnDown = new AutoRepeatButton();
            this.btnUp = new AutoRepeatButton();
            this.SuspendLayout();
            // 
            // lblCaption1
            // 
            this.lblCaption1.AutoSize = true;
            this.lblCaption1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblCaption1.Location = new System.Drawing.Point(290, 52);
            this.lblCaption1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCaption1.Name = "lblCaption1";
            this.lblCaption1.Size = new System.Drawing.Size(24, 16);
            this.lblCaption1.TabIndex = 114;
            this.lblCaption1.Text = "％";
            // 
            // lblCaption2
            // 
            this.lblCaption2.AutoSize = true;
            this.lblCaption2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblCaption2.Location = new System.Drawing.Point(290, 20);
            this.lblCaption2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCaption2.Name = "lblCaption2";
            this.lblCaption2.Size = new System.Drawing.Size(24, 16);
            this.lblCaption2.TabIndex = 113;
            this.lblCaption2.Text = "％";
            // 
            // lblCaption3
            // 
            this.lblCaption3.AutoSize = true;
            this.lblCaption3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblCaption3.Location = new System.Drawing.Point(253, 80);
            this.lblCaption3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCaption3.Name = "lblCaption";
            this.lblCaption3.Size = new System.Drawing.Size(16, 16);
            this.lblCaption3.TabIndex = 112;
            this.lblCaption3.Text = "⇒";
            this.lblCaption3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(203, 34);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 16);
            this.label1.TabIndex = 117;
            this.label1.Text = "↓";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnSetting
            // 
            this.btnSetting.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSetting.Location = new System.Drawing.Point(172, 115);
            this.btnSetting.Margin = new System.Windows.Forms.Padding(4);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(140, 35);
            this.btnSetting.TabIndex = 4;
            this.btnSetting.Text = "閉じる";
            this.btnSetting.UseVisualStyleBackColor = true;
            this.btnSetting.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(12, 115);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(140, 35);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "設定";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // lblDefault
            // 
            this.lblDefault.BackColor = System.Drawing.SystemColors.Window;
            this.lblDefault.BackColor2 = System.Drawing.SystemColors.Window;
            this.lblDefault.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDefault.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.lblDefault.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDefault.Location = new System.Drawing.Point(120, 25);
            this.lblDefault.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDefault.Name = "lblDefault";
            this.lblDefault.Size = new System.Drawing.Size(80, 35);
            this.lblDefault.TabIndex = 116;
            this.lblDefault.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCurrent
            // 
            this.lblCurrent.BackColor = System.Drawing.SystemColors.Window;
            this.lblCurrent.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.lblCurrent.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.lblCurrent.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblCurrent.Location = new System.Drawing.Point(20, 25);
            this.lblCurrent.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCurrent.Name = "lblCurrent";
            this.lblCurrent.Size = new System.Drawing.Size(105, 35);
            this.lblCurrent.TabIndex = 115;
            this.lblCurrent.Text = "能力セーブ設定";
            this.lblCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnDown
            // 
            this.btnDown.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_down;
            this.btnDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnDown.Delay = 400;
            this.btnDown.Interval = 200;
            this.btnDown.Location = new System.Drawing.Point(230, 44);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(60, 33);
            this.btnDown.TabIndex = 2;
            this.btnDown.TabStop = false;
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnValveControl_Click);
            // 
            // btnUp
            // 
            this.btnUp.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_up;
            this.btnUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnUp.Delay = 400;
            this.btnUp.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.btnUp.Interval = 200;
            this.btnUp.Location = new System.Drawing.Point(230, 12);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(60, 33);
            this.btnUp.TabIndex = 1;
            this.btnUp.TabStop = false;
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnValveControl_Click);
            // 
            // CapacitySaveForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(330, 171);
            this.ControlBox = false;
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnSetting);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblDefault);
            this.Controls.Add(this.lblCurrent);
            this.Controls.Add(this.lblCaption1);
            this.Controls.Add(this.lblCaption2);
            this.Controls.Add(this.lblCaption3);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CapacitySaveForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "能力セーブ設定";
            this.Load += new System.EventHandler(this.FSetting_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>単位ラベル1</summary>
        private Label lblCaption1;

        /// <summary>単位ラベル2</summary>
        private Label lblCaption2;

        /// <summary>矢印ラベル</summary>
        private Label lblCaption3;

        /// <summary>設定値ラベル</summary>
        private GradientLabel lblDefault;

        /// <summary>現在値ラベル</summary>
        private GradientLabel lblCurrent;

        /// <summary>矢印ラベル</summary>
        private Label label1;

        /// <summary>閉じるボタン</summary>
        private Button btnSetting;

        /// <summary>設定ボタン</summary>
        private Button btnCancel;

        /// <summary>増加ボタン</summary>
        private AutoRepeatButton btnUp;

        /// <summary>減少ボタン</summary>
        private AutoRepeatButton btnDown;

        #endregion 画面コントロール
        #endregion メソッド定義

    }
}
