namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    partial class DcInterlockAuthenticationForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DcInterlockAuthenticationForm));
            this.labelHeader = new System.Windows.Forms.Label();
            this.lblInfomation = new System.Windows.Forms.Label();
            this.labelFrame = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonCertification = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelHeader
            // 
            resources.ApplyResources(this.labelHeader, "labelHeader");
            this.labelHeader.BackColor = System.Drawing.SystemColors.Window;
            this.labelHeader.Name = "labelHeader";
            // 
            // lblInfomation
            // 
            resources.ApplyResources(this.lblInfomation, "lblInfomation");
            this.lblInfomation.BackColor = System.Drawing.SystemColors.Window;
            this.lblInfomation.Name = "lblInfomation";
            // 
            // labelFrame
            // 
            resources.ApplyResources(this.labelFrame, "labelFrame");
            this.labelFrame.BackColor = System.Drawing.SystemColors.Window;
            this.labelFrame.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelFrame.Name = "labelFrame";
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.OnClick_CancelButton);
            // 
            // buttonCertification
            // 
            resources.ApplyResources(this.buttonCertification, "buttonCertification");
            this.buttonCertification.Name = "buttonCertification";
            this.buttonCertification.UseVisualStyleBackColor = true;
            this.buttonCertification.Click += new System.EventHandler(this.OnClick_CertificationButton);
            // 
            // DcInterlockAuthenticationForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.labelHeader);
            this.Controls.Add(this.lblInfomation);
            this.Controls.Add(this.labelFrame);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonCertification);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DcInterlockAuthenticationForm";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.OnLoad);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelHeader;
        private System.Windows.Forms.Label lblInfomation;
        private System.Windows.Forms.Label labelFrame;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonCertification;
    }
}
