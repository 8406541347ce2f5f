namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    partial class ErrorReportMNCProtocolSettingForm
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox groupBoxb;
        private System.Windows.Forms.ComboBox comboBoxBaudrae;
        private System.Windows.Forms.GroupBox groupBoxc;
        private System.Windows.Forms.RadioButton radioButtonc3;
        private System.Windows.Forms.RadioButton radioButtonc2;
        private System.Windows.Forms.RadioButton radioButtonc1;
        private System.Windows.Forms.GroupBox groupBoxd;
        private System.Windows.Forms.RadioButton radioButtond2;
        private System.Windows.Forms.RadioButton radioButtond1;
        private System.Windows.Forms.GroupBox groupBoxe;
        private System.Windows.Forms.RadioButton radioButtone2;
        private System.Windows.Forms.RadioButton radioButtone1;
        private System.Windows.Forms.GroupBox groupBoxf;
        private System.Windows.Forms.Label labelf;
        private System.Windows.Forms.TextBox textBoxf;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        /// <summary>
        /// 使用中のすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナ生成のコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorReportMNCProtocolSettingForm));
            this.groupBoxb = new System.Windows.Forms.GroupBox();
            this.comboBoxBaudrae = new System.Windows.Forms.ComboBox();
            this.groupBoxc = new System.Windows.Forms.GroupBox();
            this.radioButtonc3 = new System.Windows.Forms.RadioButton();
            this.radioButtonc2 = new System.Windows.Forms.RadioButton();
            this.radioButtonc1 = new System.Windows.Forms.RadioButton();
            this.groupBoxd = new System.Windows.Forms.GroupBox();
            this.radioButtond2 = new System.Windows.Forms.RadioButton();
            this.radioButtond1 = new System.Windows.Forms.RadioButton();
            this.groupBoxe = new System.Windows.Forms.GroupBox();
            this.radioButtone2 = new System.Windows.Forms.RadioButton();
            this.radioButtone1 = new System.Windows.Forms.RadioButton();
            this.groupBoxf = new System.Windows.Forms.GroupBox();
            this.labelf = new System.Windows.Forms.Label();
            this.textBoxf = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBoxb.SuspendLayout();
            this.groupBoxc.SuspendLayout();
            this.groupBoxd.SuspendLayout();
            this.groupBoxe.SuspendLayout();
            this.groupBoxf.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxb
            // 
            this.groupBoxb.Controls.Add(this.comboBoxBaudrae);
            this.groupBoxb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.groupBoxb, "groupBoxb");
            this.groupBoxb.Name = "groupBoxb";
            this.groupBoxb.TabStop = false;
            // 
            // comboBoxBaudrae
            // 
            this.comboBoxBaudrae.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBaudrae.FormattingEnabled = true;
            this.comboBoxBaudrae.Items.AddRange(new object[] {
            resources.GetString("comboBoxBaudrae.Items"),
            resources.GetString("comboBoxBaudrae.Items1"),
            resources.GetString("comboBoxBaudrae.Items2"),
            resources.GetString("comboBoxBaudrae.Items3"),
            resources.GetString("comboBoxBaudrae.Items4"),
            resources.GetString("comboBoxBaudrae.Items5"),
            resources.GetString("comboBoxBaudrae.Items6"),
            resources.GetString("comboBoxBaudrae.Items7"),
            resources.GetString("comboBoxBaudrae.Items8"),
            resources.GetString("comboBoxBaudrae.Items9"),
            resources.GetString("comboBoxBaudrae.Items10")});
            resources.ApplyResources(this.comboBoxBaudrae, "comboBoxBaudrae");
            this.comboBoxBaudrae.Name = "comboBoxBaudrae";
            // 
            // groupBoxc
            // 
            this.groupBoxc.Controls.Add(this.radioButtonc3);
            this.groupBoxc.Controls.Add(this.radioButtonc2);
            this.groupBoxc.Controls.Add(this.radioButtonc1);
            this.groupBoxc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.groupBoxc, "groupBoxc");
            this.groupBoxc.Name = "groupBoxc";
            this.groupBoxc.TabStop = false;
            // 
            // radioButtonc3
            // 
            resources.ApplyResources(this.radioButtonc3, "radioButtonc3");
            this.radioButtonc3.Name = "radioButtonc3";
            this.radioButtonc3.TabStop = true;
            this.radioButtonc3.UseVisualStyleBackColor = true;
            // 
            // radioButtonc2
            // 
            resources.ApplyResources(this.radioButtonc2, "radioButtonc2");
            this.radioButtonc2.Name = "radioButtonc2";
            this.radioButtonc2.TabStop = true;
            this.radioButtonc2.UseVisualStyleBackColor = true;
            // 
            // radioButtonc1
            // 
            resources.ApplyResources(this.radioButtonc1, "radioButtonc1");
            this.radioButtonc1.Name = "radioButtonc1";
            this.radioButtonc1.TabStop = true;
            this.radioButtonc1.UseVisualStyleBackColor = true;
            // 
            // groupBoxd
            // 
            this.groupBoxd.Controls.Add(this.radioButtond2);
            this.groupBoxd.Controls.Add(this.radioButtond1);
            this.groupBoxd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.groupBoxd, "groupBoxd");
            this.groupBoxd.Name = "groupBoxd";
            this.groupBoxd.TabStop = false;
            // 
            // radioButtond2
            // 
            resources.ApplyResources(this.radioButtond2, "radioButtond2");
            this.radioButtond2.Name = "radioButtond2";
            this.radioButtond2.TabStop = true;
            this.radioButtond2.UseVisualStyleBackColor = true;
            // 
            // radioButtond1
            // 
            resources.ApplyResources(this.radioButtond1, "radioButtond1");
            this.radioButtond1.Name = "radioButtond1";
            this.radioButtond1.TabStop = true;
            this.radioButtond1.UseVisualStyleBackColor = true;
            // 
            // groupBoxe
            // 
            this.groupBoxe.Controls.Add(this.radioButtone2);
            this.groupBoxe.Controls.Add(this.radioButtone1);
            this.groupBoxe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.groupBoxe, "groupBoxe");
            this.groupBoxe.Name = "groupBoxe";
            this.groupBoxe.TabStop = false;
            // 
            // radioButtone2
            // 
            resources.ApplyResources(this.radioButtone2, "radioButtone2");
            this.radioButtone2.Name = "radioButtone2";
            this.radioButtone2.TabStop = true;
            this.radioButtone2.UseVisualStyleBackColor = true;
            // 
            // radioButtone1
            // 
            resources.ApplyResources(this.radioButtone1, "radioButtone1");
            this.radioButtone1.Name = "radioButtone1";
            this.radioButtone1.TabStop = true;
            this.radioButtone1.UseVisualStyleBackColor = true;
            // 
            // groupBoxf
            // 
            this.groupBoxf.Controls.Add(this.labelf);
            this.groupBoxf.Controls.Add(this.textBoxf);
            this.groupBoxf.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.groupBoxf, "groupBoxf");
            this.groupBoxf.Name = "groupBoxf";
            this.groupBoxf.TabStop = false;
            // 
            // labelf
            // 
            resources.ApplyResources(this.labelf, "labelf");
            this.labelf.Name = "labelf";
            // 
            // textBoxf
            // 
            resources.ApplyResources(this.textBoxf, "textBoxf");
            this.textBoxf.Name = "textBoxf";
            this.textBoxf.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxf_Validating);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ErrorReportMNCProtocolSettingForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBoxf);
            this.Controls.Add(this.groupBoxe);
            this.Controls.Add(this.groupBoxd);
            this.Controls.Add(this.groupBoxc);
            this.Controls.Add(this.groupBoxb);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ErrorReportMNCProtocolSettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.ErrorReportMNCProtocolSettingForm_Load);
            this.groupBoxb.ResumeLayout(false);
            this.groupBoxc.ResumeLayout(false);
            this.groupBoxc.PerformLayout();
            this.groupBoxd.ResumeLayout(false);
            this.groupBoxd.PerformLayout();
            this.groupBoxe.ResumeLayout(false);
            this.groupBoxe.PerformLayout();
            this.groupBoxf.ResumeLayout(false);
            this.groupBoxf.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
