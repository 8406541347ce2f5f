namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    partial class DcInputOutputStatusMonitorForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DcInputOutputStatusMonitorForm));
            this.buttonTimeSetting = new System.Windows.Forms.Button();
            this.menuItemDipSwitchSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDisplay = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemOperationTimeReset = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonRetry = new System.Windows.Forms.Button();
            this.buttonChange = new System.Windows.Forms.Button();
            this.flexGridDoDiInfo = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.buttonCsvSave = new System.Windows.Forms.Button();
            this.buttonOutputControl = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.labelDateTime = new System.Windows.Forms.Label();
            this.labelAddressName = new GradientLabel();
            this.labelAddressCaption = new GradientLabel();
            this.labelAddressNameCaption = new GradientLabel();
            this.labelAddress = new GradientLabel();
            this.labelDateTimeCaption = new GradientLabel();
            ((System.ComponentModel.ISupportInitialize)(this.flexGridDoDiInfo)).BeginInit();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonTimeSetting
            // 
            resources.ApplyResources(this.buttonTimeSetting, "buttonTimeSetting");
            this.buttonTimeSetting.Name = "buttonTimeSetting";
            this.buttonTimeSetting.UseVisualStyleBackColor = true;
            this.buttonTimeSetting.Click += new System.EventHandler(this.OnClick_TimeSetting);
            // 
            // menuItemDipSwitchSetting
            // 
            this.menuItemDipSwitchSetting.Name = "menuItemDipSwitchSetting";
            resources.ApplyResources(this.menuItemDipSwitchSetting, "menuItemDipSwitchSetting");
            this.menuItemDipSwitchSetting.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // menuItemDisplay
            // 
            this.menuItemDisplay.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemDipSwitchSetting,
            this.menuItemOperationTimeReset});
            this.menuItemDisplay.Name = "menuItemDisplay";
            resources.ApplyResources(this.menuItemDisplay, "menuItemDisplay");
            // 
            // menuItemOperationTimeReset
            // 
            this.menuItemOperationTimeReset.Name = "menuItemOperationTimeReset";
            resources.ApplyResources(this.menuItemOperationTimeReset, "menuItemOperationTimeReset");
            this.menuItemOperationTimeReset.Click += new System.EventHandler(this.MenuItemOperationTimeReset_Click);
            // 
            // buttonRetry
            // 
            resources.ApplyResources(this.buttonRetry, "buttonRetry");
            this.buttonRetry.Name = "buttonRetry";
            this.buttonRetry.UseVisualStyleBackColor = true;
            this.buttonRetry.Click += new System.EventHandler(this.OnClick_RetryButton);
            // 
            // buttonChange
            // 
            resources.ApplyResources(this.buttonChange, "buttonChange");
            this.buttonChange.Name = "buttonChange";
            this.buttonChange.UseVisualStyleBackColor = true;
            this.buttonChange.Click += new System.EventHandler(this.OnClick_ChangeButton);
            // 
            // flexGridDoDiInfo
            // 
            this.flexGridDoDiInfo.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.flexGridDoDiInfo.AllowEditing = false;
            this.flexGridDoDiInfo.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.flexGridDoDiInfo.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.flexGridDoDiInfo.ClipboardCopyMode = C1.Win.C1FlexGrid.ClipboardCopyModeEnum.DataAndAllHeaders;
            resources.ApplyResources(this.flexGridDoDiInfo, "flexGridDoDiInfo");
            this.flexGridDoDiInfo.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)(112));
            this.flexGridDoDiInfo.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.flexGridDoDiInfo.Name = "flexGridDoDiInfo";
            this.flexGridDoDiInfo.Rows.Count = 1;
            this.flexGridDoDiInfo.Rows.DefaultSize = 20;
            this.flexGridDoDiInfo.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.flexGridDoDiInfo.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.flexGridDoDiInfo.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.flexGridDoDiInfo.StyleInfo = resources.GetString("flexGridDoDiInfo.StyleInfo");
            this.flexGridDoDiInfo.TabStop = false;
            this.flexGridDoDiInfo.UseCompatibleTextRendering = true;
            // 
            // buttonCsvSave
            // 
            resources.ApplyResources(this.buttonCsvSave, "buttonCsvSave");
            this.buttonCsvSave.Name = "buttonCsvSave";
            this.buttonCsvSave.UseVisualStyleBackColor = true;
            this.buttonCsvSave.Click += new System.EventHandler(this.OnClick_CsvSaveButton);
            // 
            // buttonOutputControl
            // 
            resources.ApplyResources(this.buttonOutputControl, "buttonOutputControl");
            this.buttonOutputControl.Name = "buttonOutputControl";
            this.buttonOutputControl.UseVisualStyleBackColor = true;
            this.buttonOutputControl.Click += new System.EventHandler(this.OnClick_OutPutControl);
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.OnClick_CloseButton);
            // 
            // menuStrip
            // 
            resources.ApplyResources(this.menuStrip, "menuStrip");
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemDisplay});
            this.menuStrip.Name = "menuStrip";
            // 
            // labelDateTime
            // 
            this.labelDateTime.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.labelDateTime, "labelDateTime");
            this.labelDateTime.Name = "labelDateTime";
            // 
            // labelAddressName
            // 
            this.labelAddressName.BackColor = System.Drawing.SystemColors.Window;
            this.labelAddressName.BackColor2 = System.Drawing.SystemColors.Window;
            this.labelAddressName.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.labelAddressName, "labelAddressName");
            this.labelAddressName.Name = "labelAddressName";
            // 
            // labelAddressCaption
            // 
            this.labelAddressCaption.BackColor = System.Drawing.SystemColors.Window;
            this.labelAddressCaption.BackColor2 = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.labelAddressCaption, "labelAddressCaption");
            this.labelAddressCaption.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.labelAddressCaption.Name = "labelAddressCaption";
            // 
            // labelAddressNameCaption
            // 
            this.labelAddressNameCaption.BackColor = System.Drawing.SystemColors.Window;
            this.labelAddressNameCaption.BackColor2 = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.labelAddressNameCaption, "labelAddressNameCaption");
            this.labelAddressNameCaption.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.labelAddressNameCaption.Name = "labelAddressNameCaption";
            // 
            // labelAddress
            // 
            this.labelAddress.BackColor = System.Drawing.SystemColors.Window;
            this.labelAddress.BackColor2 = System.Drawing.SystemColors.Window;
            this.labelAddress.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.labelAddress, "labelAddress");
            this.labelAddress.Name = "labelAddress";
            // 
            // labelDateTimeCaption
            // 
            this.labelDateTimeCaption.BackColor = System.Drawing.SystemColors.Window;
            this.labelDateTimeCaption.BackColor2 = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.labelDateTimeCaption, "labelDateTimeCaption");
            this.labelDateTimeCaption.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.labelDateTimeCaption.Name = "labelDateTimeCaption";
            // 
            // DcInputOutputStatusMonitorForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.labelDateTimeCaption);
            this.Controls.Add(this.labelDateTime);
            this.Controls.Add(this.buttonTimeSetting);
            this.Controls.Add(this.buttonRetry);
            this.Controls.Add(this.buttonChange);
            this.Controls.Add(this.labelAddressName);
            this.Controls.Add(this.labelAddressCaption);
            this.Controls.Add(this.labelAddressNameCaption);
            this.Controls.Add(this.labelAddress);
            this.Controls.Add(this.flexGridDoDiInfo);
            this.Controls.Add(this.buttonCsvSave);
            this.Controls.Add(this.buttonOutputControl);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.menuStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DcInputOutputStatusMonitorForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.OnLoad);
            ((System.ComponentModel.ISupportInitialize)(this.flexGridDoDiInfo)).EndInit();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button buttonTimeSetting;
        private System.Windows.Forms.ToolStripMenuItem menuItemDipSwitchSetting;
        private System.Windows.Forms.ToolStripMenuItem menuItemDisplay;
        private System.Windows.Forms.ToolStripMenuItem menuItemOperationTimeReset;
        private System.Windows.Forms.Button buttonRetry;
        private System.Windows.Forms.Button buttonChange;
        private GradientLabel labelAddressName;
        private GradientLabel labelAddressCaption;
        private GradientLabel labelAddressNameCaption;
        private GradientLabel labelAddress;
        private C1.Win.C1FlexGrid.C1FlexGrid flexGridDoDiInfo;
        private System.Windows.Forms.Button buttonCsvSave;
        private System.Windows.Forms.Button buttonOutputControl;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.Label labelDateTime;
        private GradientLabel labelDateTimeCaption;
    }
}
