namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation
{
    partial class LevPulseSettingControl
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LevPulseSettingControl));
            this.levGroupBox = new System.Windows.Forms.GroupBox();
            this.levPulseControl3 = new LevPulseControl();
            this.levPulseControl2 = new LevPulseControl();
            this.levPulseControl1 = new LevPulseControl();
            this.clearButton = new System.Windows.Forms.Button();
            this.settingButton = new System.Windows.Forms.Button();
            this.monitorButton = new System.Windows.Forms.Button();
            this.levGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // levGroupBox
            // 
            resources.ApplyResources(this.levGroupBox, "levGroupBox");
            this.levGroupBox.Controls.Add(this.levPulseControl3);
            this.levGroupBox.Controls.Add(this.levPulseControl2);
            this.levGroupBox.Controls.Add(this.levPulseControl1);
            this.levGroupBox.Controls.Add(this.clearButton);
            this.levGroupBox.Controls.Add(this.settingButton);
            this.levGroupBox.Controls.Add(this.monitorButton);
            this.levGroupBox.Name = "levGroupBox";
            this.levGroupBox.TabStop = false;
            // 
            // levPulseControl3
            // 
            resources.ApplyResources(this.levPulseControl3, "levPulseControl3");
            this.levPulseControl3.LevNo = 0;
            this.levPulseControl3.Name = "levPulseControl3";
            // 
            // levPulseControl2
            // 
            resources.ApplyResources(this.levPulseControl2, "levPulseControl2");
            this.levPulseControl2.LevNo = 0;
            this.levPulseControl2.Name = "levPulseControl2";
            // 
            // levPulseControl1
            // 
            resources.ApplyResources(this.levPulseControl1, "levPulseControl1");
            this.levPulseControl1.LevNo = 0;
            this.levPulseControl1.Name = "levPulseControl1";
            // 
            // clearButton
            // 
            resources.ApplyResources(this.clearButton, "clearButton");
            this.clearButton.ImageKey = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.ErrorReportModeSettingForm_MsgTestReportErrorServer;
            this.clearButton.Name = "clearButton";
            this.clearButton.UseVisualStyleBackColor = true;
            this.clearButton.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // settingButton
            // 
            resources.ApplyResources(this.settingButton, "settingButton");
            this.settingButton.ImageKey = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.ErrorReportModeSettingForm_MsgTestReportErrorServer;
            this.settingButton.Name = "settingButton";
            this.settingButton.UseVisualStyleBackColor = true;
            this.settingButton.Click += new System.EventHandler(this.SettingButton_Click);
            // 
            // monitorButton
            // 
            resources.ApplyResources(this.monitorButton, "monitorButton");
            this.monitorButton.ImageKey = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.ErrorReportModeSettingForm_MsgTestReportErrorServer;
            this.monitorButton.Name = "monitorButton";
            this.monitorButton.UseVisualStyleBackColor = true;
            this.monitorButton.Click += new System.EventHandler(this.MonitorButton_Click);
            // 
            // LevPulseSettingControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.levGroupBox);
            this.Name = "LevPulseSettingControl";
            this.levGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox levGroupBox;
        private LevPulseControl levPulseControl3;
        private LevPulseControl levPulseControl2;
        private LevPulseControl levPulseControl1;
        private System.Windows.Forms.Button clearButton;
        private System.Windows.Forms.Button settingButton;
        private System.Windows.Forms.Button monitorButton;
    }
}
