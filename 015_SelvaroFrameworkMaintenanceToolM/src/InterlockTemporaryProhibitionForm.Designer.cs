namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    partial class InterlockTemporaryProhibitionForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InterlockTemporaryProhibitionForm));
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSend = new System.Windows.Forms.Button();
            this.chkCh1 = new System.Windows.Forms.CheckBox();
            this.radSet1a = new System.Windows.Forms.RadioButton();
            this.radSet1b = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radSet2b = new System.Windows.Forms.RadioButton();
            this.chkCh2 = new System.Windows.Forms.CheckBox();
            this.radSet2a = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radSet3b = new System.Windows.Forms.RadioButton();
            this.chkCh3 = new System.Windows.Forms.CheckBox();
            this.radSet3a = new System.Windows.Forms.RadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.radSet4b = new System.Windows.Forms.RadioButton();
            this.chkCh4 = new System.Windows.Forms.CheckBox();
            this.radSet4a = new System.Windows.Forms.RadioButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.radSet5b = new System.Windows.Forms.RadioButton();
            this.chkCh5 = new System.Windows.Forms.CheckBox();
            this.radSet5a = new System.Windows.Forms.RadioButton();
            this.panel5 = new System.Windows.Forms.Panel();
            this.radSet6b = new System.Windows.Forms.RadioButton();
            this.chkCh6 = new System.Windows.Forms.CheckBox();
            this.radSet6a = new System.Windows.Forms.RadioButton();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSend
            // 
            resources.ApplyResources(this.btnSend, "btnSend");
            this.btnSend.Name = "btnSend";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // chkCh1
            // 
            resources.ApplyResources(this.chkCh1, "chkCh1");
            this.chkCh1.Name = "chkCh1";
            this.chkCh1.UseVisualStyleBackColor = true;
            // 
            // radSet1a
            // 
            resources.ApplyResources(this.radSet1a, "radSet1a");
            this.radSet1a.AutoCheck = false;
            this.radSet1a.Name = "radSet1a";
            this.radSet1a.Tag = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.ErrorReportModeSettingForm_MsgCancellAllCompleted2WithoutSC2;
            this.radSet1a.UseVisualStyleBackColor = true;
            this.radSet1a.Click += new System.EventHandler(this.radSet1a_Click);
            // 
            // radSet1b
            // 
            resources.ApplyResources(this.radSet1b, "radSet1b");
            this.radSet1b.AutoCheck = false;
            this.radSet1b.Name = "radSet1b";
            this.radSet1b.Tag = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.ErrorReportModeSettingForm_MsgCancellAllCompleted2WithoutSC2;
            this.radSet1b.UseVisualStyleBackColor = true;
            this.radSet1b.Click += new System.EventHandler(this.radSet1b_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radSet1a);
            this.panel1.Controls.Add(this.radSet1b);
            this.panel1.Controls.Add(this.chkCh1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // radSet2b
            // 
            resources.ApplyResources(this.radSet2b, "radSet2b");
            this.radSet2b.AutoCheck = false;
            this.radSet2b.Name = "radSet2b";
            this.radSet2b.Tag = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.ErrorReportModeSettingForm_MsgCancellAllCompleted2WithoutSC2;
            this.radSet2b.UseVisualStyleBackColor = true;
            this.radSet2b.Click += new System.EventHandler(this.radSet1b_Click);
            // 
            // chkCh2
            // 
            resources.ApplyResources(this.chkCh2, "chkCh2");
            this.chkCh2.Name = "chkCh2";
            this.chkCh2.UseVisualStyleBackColor = true;
            // 
            // radSet2a
            // 
            resources.ApplyResources(this.radSet2a, "radSet2a");
            this.radSet2a.AutoCheck = false;
            this.radSet2a.Name = "radSet2a";
            this.radSet2a.UseVisualStyleBackColor = true;
            this.radSet2a.Click += new System.EventHandler(this.radSet1a_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radSet2a);
            this.panel2.Controls.Add(this.chkCh2);
            this.panel2.Controls.Add(this.radSet2b);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // radSet3b
            // 
            resources.ApplyResources(this.radSet3b, "radSet3b");
            this.radSet3b.AutoCheck = false;
            this.radSet3b.Name = "radSet3b";
            this.radSet3b.UseVisualStyleBackColor = true;
            this.radSet3b.Click += new System.EventHandler(this.radSet1b_Click);
            // 
            // chkCh3
            // 
            resources.ApplyResources(this.chkCh3, "chkCh3");
            this.chkCh3.Name = "chkCh3";
            this.chkCh3.UseVisualStyleBackColor = true;
            // 
            // radSet3a
            // 
            resources.ApplyResources(this.radSet3a, "radSet3a");
            this.radSet3a.AutoCheck = false;
            this.radSet3a.Name = "radSet3a";
            this.radSet3a.UseVisualStyleBackColor = true;
            this.radSet3a.Click += new System.EventHandler(this.radSet1a_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.radSet3a);
            this.panel3.Controls.Add(this.chkCh3);
            this.panel3.Controls.Add(this.radSet3b);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // radSet4b
            // 
            resources.ApplyResources(this.radSet4b, "radSet4b");
            this.radSet4b.AutoCheck = false;
            this.radSet4b.Name = "radSet4b";
            this.radSet4b.UseVisualStyleBackColor = true;
            this.radSet4b.Click += new System.EventHandler(this.radSet1b_Click);
            // 
            // chkCh4
            // 
            resources.ApplyResources(this.chkCh4, "chkCh4");
            this.chkCh4.Name = "chkCh4";
            this.chkCh4.UseVisualStyleBackColor = true;
            // 
            // radSet4a
            // 
            resources.ApplyResources(this.radSet4a, "radSet4a");
            this.radSet4a.AutoCheck = false;
            this.radSet4a.Name = "radSet4a";
            this.radSet4a.UseVisualStyleBackColor = true;
            this.radSet4a.Click += new System.EventHandler(this.radSet1a_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.radSet4a);
            this.panel4.Controls.Add(this.chkCh4);
            this.panel4.Controls.Add(this.radSet4b);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // radSet5b
            // 
            resources.ApplyResources(this.radSet5b, "radSet5b");
            this.radSet5b.AutoCheck = false;
            this.radSet5b.Name = "radSet5b";
            this.radSet5b.UseVisualStyleBackColor = true;
            this.radSet5b.Click += new System.EventHandler(this.radSet1b_Click);
            // 
            // chkCh5
            // 
            resources.ApplyResources(this.chkCh5, "chkCh5");
            this.chkCh5.Name = "chkCh5";
            this.chkCh5.UseVisualStyleBackColor = true;
            // 
            // radSet5a
            // 
            resources.ApplyResources(this.radSet5a, "radSet5a");
            this.radSet5a.AutoCheck = false;
            this.radSet5a.Name = "radSet5a";
            this.radSet5a.UseVisualStyleBackColor = true;
            this.radSet5a.Click += new System.EventHandler(this.radSet1a_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.radSet5a);
            this.panel5.Controls.Add(this.chkCh5);
            this.panel5.Controls.Add(this.radSet5b);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // radSet6b
            // 
            resources.ApplyResources(this.radSet6b, "radSet6b");
            this.radSet6b.AutoCheck = false;
            this.radSet6b.Name = "radSet6b";
            this.radSet6b.UseVisualStyleBackColor = true;
            this.radSet6b.Click += new System.EventHandler(this.radSet1b_Click);
            // 
            // chkCh6
            // 
            resources.ApplyResources(this.chkCh6, "chkCh6");
            this.chkCh6.Name = "chkCh6";
            this.chkCh6.UseVisualStyleBackColor = true;
            // 
            // radSet6a
            // 
            resources.ApplyResources(this.radSet6a, "radSet6a");
            this.radSet6a.AutoCheck = false;
            this.radSet6a.Name = "radSet6a";
            this.radSet6a.UseVisualStyleBackColor = true;
            this.radSet6a.Click += new System.EventHandler(this.radSet1a_Click);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.radSet6a);
            this.panel6.Controls.Add(this.chkCh6);
            this.panel6.Controls.Add(this.radSet6b);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // InterlockTemporaryProhibitionForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSend);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InterlockTemporaryProhibitionForm";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.InterlockTemporaryProhibitionForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.CheckBox chkCh1;
        private System.Windows.Forms.RadioButton radSet1a;
        private System.Windows.Forms.RadioButton radSet1b;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radSet2b;
        private System.Windows.Forms.CheckBox chkCh2;
        private System.Windows.Forms.RadioButton radSet2a;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton radSet3b;
        private System.Windows.Forms.CheckBox chkCh3;
        private System.Windows.Forms.RadioButton radSet3a;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton radSet4b;
        private System.Windows.Forms.CheckBox chkCh4;
        private System.Windows.Forms.RadioButton radSet4a;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.RadioButton radSet5b;
        private System.Windows.Forms.CheckBox chkCh5;
        private System.Windows.Forms.RadioButton radSet5a;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.RadioButton radSet6b;
        private System.Windows.Forms.CheckBox chkCh6;
        private System.Windows.Forms.RadioButton radSet6a;
        private System.Windows.Forms.Panel panel6;
    }
}
