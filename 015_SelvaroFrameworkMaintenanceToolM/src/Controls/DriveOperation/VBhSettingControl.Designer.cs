namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation {

    public partial class VBhSettingControl : AbstractVBSettingControl, IValveSettingControl {

        #region COMPONENT DESIGNER
        private System.ComponentModel.IContainer components;

        // 
        // COMPONENT DESIGNER
        /// <summary>
        /// Notice
        /// Do not modify the contents of this method by using the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VBhSettingControl));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.vbControl1 = new MaintenanceToolNet.Controls.DriveOperation.VBControl();
            this.settingPanel = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.vbControl5 = new MaintenanceToolNet.Controls.DriveOperation.VBControl();
            this.vbControl6 = new MaintenanceToolNet.Controls.DriveOperation.VBControl();
            this.vbControl7 = new MaintenanceToolNet.Controls.DriveOperation.VBControl();
            this.vbControl8 = new MaintenanceToolNet.Controls.DriveOperation.VBControl();
            this.vbControl3 = new MaintenanceToolNet.Controls.DriveOperation.VBControl();
            this.vbControl4 = new MaintenanceToolNet.Controls.DriveOperation.VBControl();
            this.vbControl2 = new MaintenanceToolNet.Controls.DriveOperation.VBControl();
            this.settingPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "jv3o5jvxjv3o");
            this.label1.Name = "jv3o5jvxjv3o";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "jv3o5jzjjv3o");
            this.label2.Name = "jv3o5jzjjv3o";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "jv3o5jychzhfwn");
            this.label3.Name = "jv3o5jychzhfwn";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "LockoutCheckbox");
            this.label4.Name = "LockoutCheckbox";
            // 
            // vbControl1
            // 
            resources.ApplyResources(this.vbControl1, "final1");
            this.vbControl1.Name = "final1";
            this.vbControl1.VBNo = 0;
            // 
            // settingPanel
            // 
            this.settingPanel.BackColor = System.Drawing.Color.Transparent;
            this.settingPanel.Controls.Add(this.label5);
            this.settingPanel.Controls.Add(this.vbControl5);
            this.settingPanel.Controls.Add(this.vbControl6);
            this.settingPanel.Controls.Add(this.vbControl7);
            this.settingPanel.Controls.Add(this.vbControl8);
            this.settingPanel.Controls.Add(this.vbControl3);
            this.settingPanel.Controls.Add(this.vbControl4);
            this.settingPanel.Controls.Add(this.vbControl2);
            this.settingPanel.Controls.Add(this.label4);
            this.settingPanel.Controls.Add(this.vbControl1);
            this.settingPanel.Controls.Add(this.label3);
            this.settingPanel.Controls.Add(this.label1);
            this.settingPanel.Controls.Add(this.label2);
            resources.ApplyResources(this.settingPanel, "lsf");
            this.settingPanel.Name = "lsf";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "final7");
            this.label5.Name = "final7";
            // 
            // vbControl5
            // 
            resources.ApplyResources(this.vbControl5, "final2");
            this.vbControl5.Name = "final2";
            this.vbControl5.VBNo = 0;
            // 
            // vbControl6
            // 
            resources.ApplyResources(this.vbControl6, "final3");
            this.vbControl6.Name = "final3";
            this.vbControl6.VBNo = 0;
            // 
            // vbControl7
            // 
            resources.ApplyResources(this.vbControl7, "final4");
            this.vbControl7.Name = "final4";
            this.vbControl7.VBNo = 0;
            // 
            // vbControl8
            // 
            resources.ApplyResources(this.vbControl8, "final5");
            this.vbControl8.Name = "final5";
            this.vbControl8.VBNo = 0;
            // 
            // vbControl3
            // 
            resources.ApplyResources(this.vbControl3, "WeakCompressionCheckbox");
            this.vbControl3.Name = "WeakCompressionCheckbox";
            this.vbControl3.VBNo = 0;
            // 
            // vbControl4
            // 
            resources.ApplyResources(this.vbControl4, "final9");
            this.vbControl4.Name = "final9";
            this.vbControl4.VBNo = 0;
            // 
            // vbControl2
            // 
            resources.ApplyResources(this.vbControl2, "final6");
            this.vbControl2.Name = "final6";
            this.vbControl2.VBNo = 0;
            // 
            // VBhSettingControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.settingPanel);
            this.Name = "VBhSettingControl";
            this.Controls.SetChildIndex(this.settingPanel, 0);
            this.settingPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private VBControl vbControl1;
        private System.Windows.Forms.Panel settingPanel;
        private VBControl vbControl2;
        private VBControl vbControl3;
        private VBControl vbControl4;
        private VBControl vbControl5;
        private VBControl vbControl6;
        private VBControl vbControl7;
        private VBControl vbControl8;
        private System.Windows.Forms.Label label5;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
