namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation
{
    partial class LevPulseSettingControl_Flex
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LevPulseSettingControl_Flex));
            this.buttonMonitorIndivisual = new System.Windows.Forms.Button();
            this.buttonSend = new System.Windows.Forms.Button();
            this.buttonMonitor = new System.Windows.Forms.Button();
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanelButton = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.levPulseControl1 = new LevPulseControl();
            this.groupBox.SuspendLayout();
            this.flowLayoutPanelButton.SuspendLayout();
            this.flowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonMonitorIndivisual
            // 
            resources.ApplyResources(this.buttonMonitorIndivisual, "buttonMonitorIndivisual");
            this.buttonMonitorIndivisual.Name = "buttonMonitorIndivisual";
            this.buttonMonitorIndivisual.UseVisualStyleBackColor = true;
            this.buttonMonitorIndivisual.Click += new System.EventHandler(this.buttonOpenOff_Click);
            // 
            // buttonSend
            // 
            resources.ApplyResources(this.buttonSend, "buttonSend");
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.UseVisualStyleBackColor = true;
            this.buttonSend.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // buttonMonitor
            // 
            resources.ApplyResources(this.buttonMonitor, "buttonMonitor");
            this.buttonMonitor.Name = "buttonMonitor";
            this.buttonMonitor.UseVisualStyleBackColor = true;
            this.buttonMonitor.Click += new System.EventHandler(this.buttonMonitor_Click);
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.flowLayoutPanelButton);
            this.groupBox.Controls.Add(this.flowLayoutPanel);
            resources.ApplyResources(this.groupBox, "groupBox");
            this.groupBox.Name = "groupBox";
            this.groupBox.TabStop = false;
            // 
            // flowLayoutPanelButton
            // 
            resources.ApplyResources(this.flowLayoutPanelButton, "flowLayoutPanelButton");
            this.flowLayoutPanelButton.Controls.Add(this.buttonMonitorIndivisual);
            this.flowLayoutPanelButton.Controls.Add(this.buttonSend);
            this.flowLayoutPanelButton.Controls.Add(this.buttonMonitor);
            this.flowLayoutPanelButton.Name = "flowLayoutPanelButton";
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.Controls.Add(this.levPulseControl1);
            resources.ApplyResources(this.flowLayoutPanel, "flowLayoutPanel");
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            // 
            // levPulseControl1
            // 
            resources.ApplyResources(this.levPulseControl1, "levPulseControl1");
            this.levPulseControl1.LevNo = Selvaro.Framework.MaintenanceTool.MtNetLibrary.eValveNo.NA;
            this.levPulseControl1.Name = "levPulseControl1";
            // 
            // LevPulseSettingControl_Flex
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBox);
            resources.ApplyResources(this, "$this");
            this.Name = "LevPulseSettingControl_Flex";
            this.groupBox.ResumeLayout(false);
            this.flowLayoutPanelButton.ResumeLayout(false);
            this.flowLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button buttonMonitorIndivisual;
        private System.Windows.Forms.Button buttonSend;
        private System.Windows.Forms.Button buttonMonitor;
        private System.Windows.Forms.GroupBox groupBox;
        private LevPulseControl levPulseControl1;
        public System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelButton;
    }
}
