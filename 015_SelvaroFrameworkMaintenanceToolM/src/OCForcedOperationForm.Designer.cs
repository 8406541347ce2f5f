namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    partial class OcForcedOperationForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.label_Rotation = new System.Windows.Forms.Label();
            this.label_Contact = new System.Windows.Forms.Label();
            this.comboBox_Rotation = new System.Windows.Forms.ComboBox();
            this.comboBox_Contact = new System.Windows.Forms.ComboBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_Rotation
            // 
            this.label_Rotation.AutoSize = true;
            this.label_Rotation.Font = new System.Drawing.Font((string)hp.kte(), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_Rotation.Location = new System.Drawing.Point(12, 18);
            this.label_Rotation.Name = (string)hp.ssp();
            this.label_Rotation.Size = new System.Drawing.Size(112, 15);
            this.label_Rotation.TabIndex = 0;
            this.label_Rotation.Text = (string)hp.ssq();
            // 
            // label_Contact
            // 
            this.label_Contact.AutoSize = true;
            this.label_Contact.Font = new System.Drawing.Font((string)hp.kte(), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_Contact.Location = new System.Drawing.Point(12, 55);
            this.label_Contact.Name = (string)hp.ssr();
            this.label_Contact.Size = new System.Drawing.Size(97, 15);
            this.label_Contact.TabIndex = 1;
            this.label_Contact.Text = (string)hp.sss();
            // 
            // comboBox_Rotation
            // 
            this.comboBox_Rotation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Rotation.Font = new System.Drawing.Font((string)hp.kte(), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboBox_Rotation.FormattingEnabled = true;
            this.comboBox_Rotation.Location = new System.Drawing.Point(142, 18);
            this.comboBox_Rotation.Name = (string)hp.sst();
            this.comboBox_Rotation.Size = new System.Drawing.Size(148, 23);
            this.comboBox_Rotation.TabIndex = 1;
            this.comboBox_Rotation.TabStop = false;
            // 
            // comboBox_Contact
            // 
            this.comboBox_Contact.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Contact.Font = new System.Drawing.Font((string)hp.kte(), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboBox_Contact.FormattingEnabled = true;
            this.comboBox_Contact.Location = new System.Drawing.Point(142, 53);
            this.comboBox_Contact.Name = (string)hp.ssu();
            this.comboBox_Contact.Size = new System.Drawing.Size(148, 23);
            this.comboBox_Contact.TabIndex = 2;
            this.comboBox_Contact.TabStop = false;
            // 
            // button_OK
            // 
            this.button_OK.Font = new System.Drawing.Font((string)hp.kte(), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_OK.Location = new System.Drawing.Point(15, 91);
            this.button_OK.Name = (string)hp.nhh();
            this.button_OK.Size = new System.Drawing.Size(93, 26);
            this.button_OK.TabIndex = 3;
            this.button_OK.Text = (string)hp.mmj();
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Font = new System.Drawing.Font((string)hp.kte(), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_Cancel.Location = new System.Drawing.Point(197, 91);
            this.button_Cancel.Name = (string)hp.kxb();
            this.button_Cancel.Size = new System.Drawing.Size(93, 26);
            this.button_Cancel.TabIndex = 4;
            this.button_Cancel.Text = (string)hp.lsv();
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // MainteToolOCForcedOperationForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(314, 133);
            this.ControlBox = false;
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.comboBox_Contact);
            this.Controls.Add(this.comboBox_Rotation);
            this.Controls.Add(this.label_Contact);
            this.Controls.Add(this.label_Rotation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = (string)hp.ssv();
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = (string)hp.nqf();
            this.Load += new System.EventHandler(this.OcForcedOperationForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_Rotation;
        private System.Windows.Forms.Label label_Contact;
        private System.Windows.Forms.ComboBox comboBox_Rotation;
        private System.Windows.Forms.ComboBox comboBox_Contact;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
    }
}
