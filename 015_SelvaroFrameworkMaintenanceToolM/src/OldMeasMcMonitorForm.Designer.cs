namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet {
    partial class OldMeasMcMonitorForm {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OldMeasMcMonitorForm));
            this.lblMonitorTime = new System.Windows.Forms.Label();
            this.F_flexGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnSelectNewAddress = new System.Windows.Forms.Button();
            this.btnSendData = new System.Windows.Forms.Button();
            this.pnlGrid = new System.Windows.Forms.Panel();
            this.btnCorrect = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSetting = new System.Windows.Forms.Button();
            this.btnFixedTerm = new System.Windows.Forms.Button();
            this.oldMeasMcUpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.pnlAddress = new System.Windows.Forms.Panel();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblAddressTitle = new System.Windows.Forms.Label();
            this.pnlAttributeName = new System.Windows.Forms.Panel();
            this.lblAttributeName = new System.Windows.Forms.Label();
            this.lblAttributeNameTitle = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.F_flexGrid)).BeginInit();
            this.pnlGrid.SuspendLayout();
            this.pnlAddress.SuspendLayout();
            this.pnlAttributeName.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMonitorTime
            // 
            this.lblMonitorTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMonitorTime.Location = new System.Drawing.Point(590, 26);
            this.lblMonitorTime.Name = "lblMonitorTime";
            this.lblMonitorTime.Size = new System.Drawing.Size(399, 41);
            this.lblMonitorTime.TabIndex = 165;
            this.lblMonitorTime.Text = "lblMonitorTime";
            this.lblMonitorTime.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // F_flexGrid
            // 
            this.F_flexGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.F_flexGrid.AllowEditing = false;
            this.F_flexGrid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Spill;
            this.F_flexGrid.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.F_flexGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.F_flexGrid.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.F_flexGrid.ClipboardCopyMode = C1.Win.C1FlexGrid.ClipboardCopyModeEnum.DataAndAllHeaders;
            this.F_flexGrid.ColumnInfo = resources.GetString("F_flexGrid.ColumnInfo");
            this.F_flexGrid.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)(112));
            this.F_flexGrid.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 12F);
            this.F_flexGrid.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.F_flexGrid.Location = new System.Drawing.Point(13, 49);
            this.F_flexGrid.Name = "F_flexGrid";
            this.F_flexGrid.Rows.Count = 9;
            this.F_flexGrid.Rows.DefaultSize = 22;
            this.F_flexGrid.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.F_flexGrid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.F_flexGrid.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.F_flexGrid.Size = new System.Drawing.Size(979, 218);
            this.F_flexGrid.StyleInfo = resources.GetString("F_flexGrid.StyleInfo");
            this.F_flexGrid.TabIndex = 164;
            this.F_flexGrid.TabStop = false;
            this.F_flexGrid.UseCompatibleTextRendering = true;
            // 
            // btnSelectNewAddress
            // 
            this.btnSelectNewAddress.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSelectNewAddress.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSelectNewAddress.Location = new System.Drawing.Point(388, 26);
            this.btnSelectNewAddress.Margin = new System.Windows.Forms.Padding(4);
            this.btnSelectNewAddress.Name = "btnSelectNewAddress";
            this.btnSelectNewAddress.Size = new System.Drawing.Size(158, 41);
            this.btnSelectNewAddress.TabIndex = 0;
            this.btnSelectNewAddress.Text = "btnSelectNewAddress";
            this.btnSelectNewAddress.UseVisualStyleBackColor = true;
            this.btnSelectNewAddress.Click += new System.EventHandler(this.btnSelectNewAddress_Click);
            // 
            // btnSendData
            // 
            this.btnSendData.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSendData.Location = new System.Drawing.Point(361, 521);
            this.btnSendData.Margin = new System.Windows.Forms.Padding(4);
            this.btnSendData.Name = "btnSendData";
            this.btnSendData.Size = new System.Drawing.Size(158, 41);
            this.btnSendData.TabIndex = 4;
            this.btnSendData.Text = "btnSendData";
            this.btnSendData.UseVisualStyleBackColor = true;
            this.btnSendData.Click += new System.EventHandler(this.btnSendData_Click);
            // 
            // pnlGrid
            // 
            this.pnlGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlGrid.Controls.Add(this.F_flexGrid);
            this.pnlGrid.Location = new System.Drawing.Point(12, 93);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Size = new System.Drawing.Size(999, 405);
            this.pnlGrid.TabIndex = 167;
            // 
            // btnCorrect
            // 
            this.btnCorrect.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCorrect.Location = new System.Drawing.Point(197, 521);
            this.btnCorrect.Margin = new System.Windows.Forms.Padding(4);
            this.btnCorrect.Name = "btnCorrect";
            this.btnCorrect.Size = new System.Drawing.Size(158, 41);
            this.btnCorrect.TabIndex = 5;
            this.btnCorrect.Text = "btnCorrect";
            this.btnCorrect.UseVisualStyleBackColor = true;
            this.btnCorrect.Click += new System.EventHandler(this.btnCorrect_Click);
            // 
            // btnClose
            // 
            this.btnClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnClose.Location = new System.Drawing.Point(853, 521);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(158, 41);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSetting
            // 
            this.btnSetting.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSetting.Location = new System.Drawing.Point(689, 521);
            this.btnSetting.Margin = new System.Windows.Forms.Padding(4);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(158, 41);
            this.btnSetting.TabIndex = 2;
            this.btnSetting.Text = "btnSetting";
            this.btnSetting.UseVisualStyleBackColor = true;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // btnFixedTerm
            // 
            this.btnFixedTerm.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnFixedTerm.Location = new System.Drawing.Point(525, 521);
            this.btnFixedTerm.Margin = new System.Windows.Forms.Padding(4);
            this.btnFixedTerm.Name = "btnFixedTerm";
            this.btnFixedTerm.Size = new System.Drawing.Size(158, 41);
            this.btnFixedTerm.TabIndex = 1;
            this.btnFixedTerm.Text = "btnFixedTerm";
            this.btnFixedTerm.UseVisualStyleBackColor = true;
            this.btnFixedTerm.Click += new System.EventHandler(this.btnFixedTerm_Click);
            // 
            // oldMeasMcUpdateTimer
            // 
            this.oldMeasMcUpdateTimer.Interval = 5000;
            this.oldMeasMcUpdateTimer.Tick += new System.EventHandler(this.btnMonTimer_Tick);
            // 
            // pnlAddress
            // 
            this.pnlAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlAddress.Controls.Add(this.lblAddress);
            this.pnlAddress.Controls.Add(this.lblAddressTitle);
            this.pnlAddress.Location = new System.Drawing.Point(47, 26);
            this.pnlAddress.Name = "pnlAddress";
            this.pnlAddress.Size = new System.Drawing.Size(139, 41);
            this.pnlAddress.TabIndex = 172;
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(91, 10);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(38, 16);
            this.lblAddress.TabIndex = 1;
            this.lblAddress.Text = "lblAddress";
            // 
            // lblAddressTitle
            // 
            this.lblAddressTitle.AutoSize = true;
            this.lblAddressTitle.Location = new System.Drawing.Point(8, 10);
            this.lblAddressTitle.Name = "lblAddressTitle";
            this.lblAddressTitle.Size = new System.Drawing.Size(56, 16);
            this.lblAddressTitle.TabIndex = 0;
            this.lblAddressTitle.Text = "lblAddressTitle";
            // 
            // pnlAttributeName
            // 
            this.pnlAttributeName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlAttributeName.Controls.Add(this.lblAttributeName);
            this.pnlAttributeName.Controls.Add(this.lblAttributeNameTitle);
            this.pnlAttributeName.Location = new System.Drawing.Point(229, 26);
            this.pnlAttributeName.Name = "pnlAttributeName";
            this.pnlAttributeName.Size = new System.Drawing.Size(139, 41);
            this.pnlAttributeName.TabIndex = 173;
            // 
            // lblAttributeName
            // 
            this.lblAttributeName.AutoSize = true;
            this.lblAttributeName.Location = new System.Drawing.Point(93, 10);
            this.lblAttributeName.Name = "lblAttributeName";
            this.lblAttributeName.Size = new System.Drawing.Size(31, 16);
            this.lblAttributeName.TabIndex = 1;
            this.lblAttributeName.Text = "lblAttributeName";
            // 
            // lblAttributeNameTitle
            // 
            this.lblAttributeNameTitle.AutoSize = true;
            this.lblAttributeNameTitle.Location = new System.Drawing.Point(16, 10);
            this.lblAttributeNameTitle.Name = "lblAttributeNameTitle";
            this.lblAttributeNameTitle.Size = new System.Drawing.Size(40, 16);
            this.lblAttributeNameTitle.TabIndex = 0;
            this.lblAttributeNameTitle.Text = "lblAttributeNameTitle";
            // 
            // OldMeasMcMonitorForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1007, 618);
            this.ControlBox = false;
            this.Controls.Add(this.pnlAttributeName);
            this.Controls.Add(this.pnlAddress);
            this.Controls.Add(this.btnFixedTerm);
            this.Controls.Add(this.btnSetting);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnCorrect);
            this.Controls.Add(this.pnlGrid);
            this.Controls.Add(this.btnSendData);
            this.Controls.Add(this.lblMonitorTime);
            this.Controls.Add(this.btnSelectNewAddress);
            this.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OldMeasMcMonitorForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "OldMeasMcMonitorForm";
            this.Load += new System.EventHandler(this.ommMonitorForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.F_flexGrid)).EndInit();
            this.pnlGrid.ResumeLayout(false);
            this.pnlAddress.ResumeLayout(false);
            this.pnlAddress.PerformLayout();
            this.pnlAttributeName.ResumeLayout(false);
            this.pnlAttributeName.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblMonitorTime;
        private C1.Win.C1FlexGrid.C1FlexGrid F_flexGrid;
        private System.Windows.Forms.Button btnSelectNewAddress;
        private System.Windows.Forms.Button btnSendData;
        private System.Windows.Forms.Panel pnlGrid;
        private System.Windows.Forms.Button btnCorrect;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSetting;
        private System.Windows.Forms.Button btnFixedTerm;
        private System.Windows.Forms.Timer oldMeasMcUpdateTimer;
        private System.Windows.Forms.Panel pnlAddress;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label lblAddressTitle;
        private System.Windows.Forms.Panel pnlAttributeName;
        private System.Windows.Forms.Label lblAttributeName;
        private System.Windows.Forms.Label lblAttributeNameTitle;
    }
}
