namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.BatchAcquisition
{
    partial class BatchAcquisitionMainForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatchAcquisitionMainForm));
            this.rbMonitorMode = new System.Windows.Forms.RadioButton();
            this.rbDownLoadMode = new System.Windows.Forms.RadioButton();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnProc = new System.Windows.Forms.Button();
            this.btnCancelAll = new System.Windows.Forms.Button();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.lblSelectAddressMessage = new System.Windows.Forms.Label();
            this.lblDownLoadMessage = new System.Windows.Forms.Label();
            this.fpDataTypeSelectPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.rsacAddressSelectGrid = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.RangeSelectAddressControl();
            this.pnlLine = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // rbMonitorMode
            // 
            resources.ApplyResources(this.rbMonitorMode, "rbMonitorMode");
            this.rbMonitorMode.ForeColor = System.Drawing.Color.Black;
            this.rbMonitorMode.Name = "rbMonitorMode";
            this.rbMonitorMode.Tag = "";
            this.rbMonitorMode.UseVisualStyleBackColor = true;
            this.rbMonitorMode.CheckedChanged += new System.EventHandler(this.ModeCheckedChanged);
            // 
            // rbDownLoadMode
            // 
            resources.ApplyResources(this.rbDownLoadMode, "rbDownLoadMode");
            this.rbDownLoadMode.Name = "rbDownLoadMode";
            this.rbDownLoadMode.Tag = "";
            this.rbDownLoadMode.UseVisualStyleBackColor = true;
            this.rbDownLoadMode.CheckedChanged += new System.EventHandler(this.ModeCheckedChanged);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnProc
            // 
            resources.ApplyResources(this.btnProc, "btnProc");
            this.btnProc.Name = "btnProc";
            this.btnProc.UseVisualStyleBackColor = true;
            this.btnProc.Click += new System.EventHandler(this.btnView_Click);
            // 
            // btnCancelAll
            // 
            resources.ApplyResources(this.btnCancelAll, "btnCancelAll");
            this.btnCancelAll.Name = "btnCancelAll";
            this.btnCancelAll.UseVisualStyleBackColor = true;
            this.btnCancelAll.Click += new System.EventHandler(this.btnCancelAll_Click);
            // 
            // btnSelectAll
            // 
            resources.ApplyResources(this.btnSelectAll, "btnSelectAll");
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // lblSelectAddressMessage
            // 
            resources.ApplyResources(this.lblSelectAddressMessage, "lblSelectAddressMessage");
            this.lblSelectAddressMessage.Name = "lblSelectAddressMessage";
            // 
            // lblDownLoadMessage
            // 
            resources.ApplyResources(this.lblDownLoadMessage, "lblDownLoadMessage");
            this.lblDownLoadMessage.Name = "lblDownLoadMessage";
            // 
            // fpDataTypeSelectPanel
            // 
            resources.ApplyResources(this.fpDataTypeSelectPanel, "fpDataTypeSelectPanel");
            this.fpDataTypeSelectPanel.Name = "fpDataTypeSelectPanel";
            // 
            // rsacAddressSelectGrid
            // 
            this.rsacAddressSelectGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rsacAddressSelectGrid.EnableMultiSelection = false;
            resources.ApplyResources(this.rsacAddressSelectGrid, "rsacAddressSelectGrid");
            this.rsacAddressSelectGrid.Name = "rsacAddressSelectGrid";
            this.rsacAddressSelectGrid.Load += new System.EventHandler(this.selectAddressControl_Load);
            // 
            // pnlLine
            // 
            resources.ApplyResources(this.pnlLine, "pnlLine");
            this.pnlLine.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnlLine.Name = "pnlLine";
            // 
            // BatchAcquisitionMainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnlLine);
            this.Controls.Add(this.rsacAddressSelectGrid);
            this.Controls.Add(this.fpDataTypeSelectPanel);
            this.Controls.Add(this.rbDownLoadMode);
            this.Controls.Add(this.rbMonitorMode);
            this.Controls.Add(this.lblDownLoadMessage);
            this.Controls.Add(this.lblSelectAddressMessage);
            this.Controls.Add(this.btnCancelAll);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnProc);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "BatchAcquisitionMainForm";
            this.Tag = "";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RadioButton rbMonitorMode;
        private System.Windows.Forms.RadioButton rbDownLoadMode;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnProc;
        private System.Windows.Forms.Button btnCancelAll;
        private System.Windows.Forms.Button btnSelectAll;
        private System.Windows.Forms.Label lblSelectAddressMessage;
        private System.Windows.Forms.Label lblDownLoadMessage;
        private System.Windows.Forms.FlowLayoutPanel fpDataTypeSelectPanel;
        private Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.RangeSelectAddressControl rsacAddressSelectGrid;
        private System.Windows.Forms.Panel pnlLine;
    }
}
