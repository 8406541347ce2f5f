namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.ShutOffValveTool
{
    partial class LevOpenSettingForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LevOpenSettingForm));
            this.btn_Setting = new System.Windows.Forms.Button();
            this.btn_Monitor = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            this.grp_IcSuctionTemp = new System.Windows.Forms.GroupBox();
            this.gvIcSuctionTemp = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.grp_LevCtrl = new System.Windows.Forms.GroupBox();
            this.btn_AllOpenFixCheck = new System.Windows.Forms.Button();
            this.btn_AllNoCheck = new System.Windows.Forms.Button();
            this.btn_AllRelCheck = new System.Windows.Forms.Button();
            this.gvLevCtrl = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btn_AllCheck = new System.Windows.Forms.Button();
            this.grp_IcSuctionTemp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvIcSuctionTemp)).BeginInit();
            this.grp_LevCtrl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvLevCtrl)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_Setting
            // 
            resources.ApplyResources(this.btn_Setting, "btn_Setting");
            this.btn_Setting.Name = "btn_Setting";
            this.btn_Setting.UseVisualStyleBackColor = true;
            this.btn_Setting.Click += new System.EventHandler(this.btn_Setting_Click);
            // 
            // btn_Monitor
            // 
            resources.ApplyResources(this.btn_Monitor, "btn_Monitor");
            this.btn_Monitor.Name = "btn_Monitor";
            this.btn_Monitor.UseVisualStyleBackColor = true;
            this.btn_Monitor.Click += new System.EventHandler(this.btn_Monitor_Click);
            // 
            // btn_Close
            // 
            resources.ApplyResources(this.btn_Close, "btn_Close");
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // grp_IcSuctionTemp
            // 
            resources.ApplyResources(this.grp_IcSuctionTemp, "grp_IcSuctionTemp");
            this.grp_IcSuctionTemp.Controls.Add(this.gvIcSuctionTemp);
            this.grp_IcSuctionTemp.Name = "grp_IcSuctionTemp";
            this.grp_IcSuctionTemp.TabStop = false;
            // 
            // gvIcSuctionTemp
            // 
            this.gvIcSuctionTemp.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gvIcSuctionTemp.AllowEditing = false;
            this.gvIcSuctionTemp.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.gvIcSuctionTemp.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            resources.ApplyResources(this.gvIcSuctionTemp, "gvIcSuctionTemp");
            this.gvIcSuctionTemp.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.gvIcSuctionTemp.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.gvIcSuctionTemp.Name = "gvIcSuctionTemp";
            this.gvIcSuctionTemp.Rows.Count = 2;
            this.gvIcSuctionTemp.Rows.DefaultSize = 22;
            this.gvIcSuctionTemp.Rows.Fixed = 2;
            this.gvIcSuctionTemp.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.gvIcSuctionTemp.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.gvIcSuctionTemp.StyleInfo = resources.GetString("gvIcSuctionTemp.StyleInfo");
            this.gvIcSuctionTemp.UseCompatibleTextRendering = true;
            // 
            // grp_LevCtrl
            // 
            resources.ApplyResources(this.grp_LevCtrl, "grp_LevCtrl");
            this.grp_LevCtrl.Controls.Add(this.btn_AllOpenFixCheck);
            this.grp_LevCtrl.Controls.Add(this.btn_AllNoCheck);
            this.grp_LevCtrl.Controls.Add(this.btn_AllRelCheck);
            this.grp_LevCtrl.Controls.Add(this.gvLevCtrl);
            this.grp_LevCtrl.Controls.Add(this.btn_AllCheck);
            this.grp_LevCtrl.Name = "grp_LevCtrl";
            this.grp_LevCtrl.TabStop = false;
            // 
            // btn_AllOpenFixCheck
            // 
            resources.ApplyResources(this.btn_AllOpenFixCheck, "btn_AllOpenFixCheck");
            this.btn_AllOpenFixCheck.Name = "btn_AllOpenFixCheck";
            this.btn_AllOpenFixCheck.UseVisualStyleBackColor = true;
            this.btn_AllOpenFixCheck.Click += new System.EventHandler(this.btn_AllOpenFixCheck_Click);
            // 
            // btn_AllNoCheck
            // 
            resources.ApplyResources(this.btn_AllNoCheck, "btn_AllNoCheck");
            this.btn_AllNoCheck.Name = "btn_AllNoCheck";
            this.btn_AllNoCheck.UseVisualStyleBackColor = true;
            this.btn_AllNoCheck.Click += new System.EventHandler(this.btn_AllNoCheck_Click);
            // 
            // btn_AllRelCheck
            // 
            resources.ApplyResources(this.btn_AllRelCheck, "btn_AllRelCheck");
            this.btn_AllRelCheck.Name = "btn_AllRelCheck";
            this.btn_AllRelCheck.UseVisualStyleBackColor = true;
            this.btn_AllRelCheck.Click += new System.EventHandler(this.btn_AllRelCheck_Click);
            // 
            // gvLevCtrl
            // 
            this.gvLevCtrl.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gvLevCtrl.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Free;
            this.gvLevCtrl.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.gvLevCtrl.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            resources.ApplyResources(this.gvLevCtrl, "gvLevCtrl");
            this.gvLevCtrl.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.gvLevCtrl.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.gvLevCtrl.Name = "gvLevCtrl";
            this.gvLevCtrl.Rows.Count = 2;
            this.gvLevCtrl.Rows.DefaultSize = 22;
            this.gvLevCtrl.Rows.Fixed = 2;
            this.gvLevCtrl.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.gvLevCtrl.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.gvLevCtrl.StyleInfo = resources.GetString("gvLevCtrl.StyleInfo");
            this.gvLevCtrl.UseCompatibleTextRendering = true;
            this.gvLevCtrl.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.gvLevCtrl_BeforeEdit);
            this.gvLevCtrl.CellChecked += new C1.Win.C1FlexGrid.RowColEventHandler(this.gvLevCtrl_CellChecked);
            // 
            // btn_AllCheck
            // 
            resources.ApplyResources(this.btn_AllCheck, "btn_AllCheck");
            this.btn_AllCheck.Name = "btn_AllCheck";
            this.btn_AllCheck.UseVisualStyleBackColor = true;
            this.btn_AllCheck.Click += new System.EventHandler(this.btn_AllCheck_Click);
            // 
            // LevOpenSettingForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btn_Setting);
            this.Controls.Add(this.btn_Monitor);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.grp_IcSuctionTemp);
            this.Controls.Add(this.grp_LevCtrl);
            this.Name = "LevOpenSettingForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.form_FormClosed);
            this.Load += new System.EventHandler(this.form_Load);
            this.grp_IcSuctionTemp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvIcSuctionTemp)).EndInit();
            this.grp_LevCtrl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvLevCtrl)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grp_LevCtrl;
        private System.Windows.Forms.GroupBox grp_IcSuctionTemp;
        private C1.Win.C1FlexGrid.C1FlexGrid gvLevCtrl;
        private C1.Win.C1FlexGrid.C1FlexGrid gvIcSuctionTemp;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.Button btn_Setting;
        private System.Windows.Forms.Button btn_Monitor;
        private System.Windows.Forms.Button btn_AllRelCheck;
        private System.Windows.Forms.Button btn_AllCheck;
        private System.Windows.Forms.Button btn_AllNoCheck;
        private System.Windows.Forms.Button btn_AllOpenFixCheck;
    }
}
