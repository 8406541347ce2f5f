namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    partial class DcTimeSettingForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DcTimeSettingForm));
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonSet = new System.Windows.Forms.Button();
            this.dateTimePickerDcTime = new System.Windows.Forms.DateTimePicker();
            this.labelDcTime = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonSet
            // 
            resources.ApplyResources(this.buttonSet, "buttonSet");
            this.buttonSet.Name = "buttonSet";
            this.buttonSet.UseVisualStyleBackColor = true;
            this.buttonSet.Click += new System.EventHandler(this.buttonSet_Click);
            // 
            // dateTimePickerDcTime
            // 
            resources.ApplyResources(this.dateTimePickerDcTime, "dateTimePickerDcTime");
            this.dateTimePickerDcTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerDcTime.Name = "dateTimePickerDcTime";
            this.dateTimePickerDcTime.ShowUpDown = true;
            // 
            // labelDcTime
            // 
            resources.ApplyResources(this.labelDcTime, "labelDcTime");
            this.labelDcTime.Name = "labelDcTime";
            // 
            // DcTimeSettingForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.labelDcTime);
            this.Controls.Add(this.dateTimePickerDcTime);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonSet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DcTimeSettingForm";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.DcTimeSettingForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonSet;
        private System.Windows.Forms.DateTimePicker dateTimePickerDcTime;
        private System.Windows.Forms.Label labelDcTime;
    }
}
