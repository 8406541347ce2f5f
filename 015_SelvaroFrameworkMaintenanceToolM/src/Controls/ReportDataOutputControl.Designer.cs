using System;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls
{
    public class ReportDataOutputControl : System.Windows.Forms.UserControl
    {
        public event System.EventHandler SaveClick;

        /// <summary>
        /// システム情報の入力チェック。
        /// </summary>
        private InputValidator systemInfoTextBoxInputValidator;

        public int Address
        {
            get { return int.Parse(this.AddressCaptionLabel.Text); }
            set { this.AddressCaptionLabel.Text = value.ToString(); }
        }

        public String SystemInformation
        {
            get { return this.SystemInformationTextBox.Text; }
            set { this.SystemInformationTextBox.Text = value; }
        }

        public string SaveDatetime
        {
            get { return this.saveDateTimeLabel.Text; }
            set { this.saveDateTimeLabel.Text = value; }
        }

        public bool SaveButtonEnabled
        {
            get { return this.button1.Enabled; }
            set { this.button1.Enabled = value; }
        }

        /// <summary>
        /// ReportDataOutputControl クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="address">アドレス</param>
        public ReportDataOutputControl(int address)
        {
            InitializeComponent();
            this.Address = address;
            this.SystemInformation = "";
            this.SaveDatetime = "";
            this.SaveClick += delegate { };
        }

        /// <summary>
        /// 「保存」ボタンのクリックイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベント送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void button1_Click(object sender, EventArgs e)
        {
            this.SaveClick(this, e);
        }


        /// <summary>
        /// システム情報チェック関数を設定します。
        /// </summary>
        /// <param name="checkFunc">チェック関数</param>
        public void SetSystemInfoChecker(Func<string, string> checkFunc)
        {
            this.systemInfoTextBoxInputValidator = new InputValidator(SystemInformationTextBox, checkFunc);
        }

        /// <summary>
        /// ReportDataOutputControl クラスのインスタンスリソースを解放します。
        /// </summary>
        /// <param name="disposing">
        /// マネージリソースを解放する場合は true、
        /// そうでない場合は false。
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナーのサポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.AddressCaptionLabel = new System.Windows.Forms.Label();
            this.SystemInformationTextBox = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.saveDateTimeLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();

            // 
            // AddressCaption
            // 
            this.AddressCaptionLabel.AutoSize = true;
            this.AddressCaptionLabel.Font = new System.Drawing.Font("ＭＳ ゴシック",
                                                                    12F,
                                                                    System.Drawing.FontStyle.Regular,
                                                                    System.Drawing.GraphicsUnit.Point,
                                                                    ((byte)(128)));
            this.AddressCaptionLabel.Location = new System.Drawing.Point(14, 5);
            this.AddressCaptionLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.AddressCaptionLabel.Name = "AddressCaption";
            this.AddressCaptionLabel.Size = new System.Drawing.Size(24, 16);
            this.AddressCaptionLabel.TabIndex = 0;
            this.AddressCaptionLabel.Text = "アド";
            // 
            // addressTextBox
            // 
            this.SystemInformationTextBox.Font = new System.Drawing.Font("ＭＳ ゴシック",
                                                               12F,
                                                               System.Drawing.FontStyle.Regular,
                                                               System.Drawing.GraphicsUnit.Point,
                                                               ((byte)(128)));
            this.SystemInformationTextBox.Location = new System.Drawing.Point(67, 3);
            this.SystemInformationTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.SystemInformationTextBox.MaxLength = 10;
            this.SystemInformationTextBox.Name = "addressTextBox";
            this.SystemInformationTextBox.Size = new System.Drawing.Size(152, 23);
            this.SystemInformationTextBox.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.Enabled = false;
            this.button1.Font = new System.Drawing.Font("ＭＳ ゴシック",
                                                        12F,
                                                        System.Drawing.FontStyle.Regular,
                                                        System.Drawing.GraphicsUnit.Point,
                                                        ((byte)(128)));
            this.button1.Location = new System.Drawing.Point(231, 2);
            this.button1.Margin = new System.Windows.Forms.Padding(4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(60, 24);
            this.button1.TabIndex = 2;
            this.button1.Text = "保存";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // saveDateTimeLabel
            // 
            this.saveDateTimeLabel.AutoSize = true;
            this.saveDateTimeLabel.Font = new System.Drawing.Font("ＭＳ ゴシック",
                                                                  12F,
                                                                  System.Drawing.FontStyle.Regular,
                                                                  System.Drawing.GraphicsUnit.Point,
                                                                  ((byte)(128)));
            this.saveDateTimeLabel.Location = new System.Drawing.Point(299, 6);
            this.saveDateTimeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.saveDateTimeLabel.Name = "saveDateTimeLabel";
            this.saveDateTimeLabel.Size = new System.Drawing.Size(147, 16);
            this.saveDateTimeLabel.TabIndex = 3;
            this.saveDateTimeLabel.Text = "yyyy/mm/dd hh:mm:ss";
            // 
            // ReportDataOutputControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.saveDateTimeLabel);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.SystemInformationTextBox);
            this.Controls.Add(this.AddressCaptionLabel);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック",
                                                12F,
                                                System.Drawing.FontStyle.Regular,
                                                System.Drawing.GraphicsUnit.Point,
                                                ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ReportDataOutputControl";
            this.Size = new System.Drawing.Size(476, 29);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// アドレスラベル。
        /// </summary>
        private System.Windows.Forms.Label AddressCaptionLabel;

        /// <summary>
        /// システム情報入力コントロール。
        /// </summary>
        private System.Windows.Forms.TextBox SystemInformationTextBox;

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label saveDateTimeLabel;
    }
}
