namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    partial class SettingFunctionICForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingFunctionICForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvDetail = new System.Windows.Forms.DataGridView();
            this.lblAddr = new System.Windows.Forms.Label();
            this.lblUnitName = new System.Windows.Forms.Label();
            this.btnChange = new System.Windows.Forms.Button();
            this.gpMain = new System.Windows.Forms.GroupBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnEnd = new System.Windows.Forms.Button();
            this.Pots = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Values = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblAdrGrad = new GradientLabel();
            this.lblUnitGrad = new GradientLabel();
            this.MainDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MainDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).BeginInit();
            this.gpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvDetail
            // 
            this.dgvDetail.AllowUserToAddRows = false;
            this.dgvDetail.AllowUserToDeleteRows = false;
            this.dgvDetail.AllowUserToResizeColumns = false;
            this.dgvDetail.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MainDataGridViewTextBoxColumn1,
            this.MainDataGridViewTextBoxColumn2});
            resources.ApplyResources(this.dgvDetail, "dgvDetail");
            this.dgvDetail.Name = "dgvDetail";
            this.dgvDetail.RowHeadersVisible = false;
            this.dgvDetail.RowTemplate.Height = 21;
            this.dgvDetail.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetail_CellEndEdit);
            this.dgvDetail.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetail_CellEnter);
            // 
            // lblAddr
            // 
            this.lblAddr.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.lblAddr, "lblAddr");
            this.lblAddr.Name = "lblAddr";
            // 
            // lblUnitName
            // 
            this.lblUnitName.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.lblUnitName, "lblUnitName");
            this.lblUnitName.Name = "lblUnitName";
            // 
            // btnChange
            // 
            resources.ApplyResources(this.btnChange, "btnChange");
            this.btnChange.Name = "btnChange";
            this.btnChange.UseVisualStyleBackColor = true;
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // gpMain
            // 
            this.gpMain.Controls.Add(this.lblAdrGrad);
            this.gpMain.Controls.Add(this.btnChange);
            this.gpMain.Controls.Add(this.lblAddr);
            this.gpMain.Controls.Add(this.lblUnitGrad);
            this.gpMain.Controls.Add(this.lblUnitName);
            resources.ApplyResources(this.gpMain, "gpMain");
            this.gpMain.Name = "gpMain";
            this.gpMain.TabStop = false;
            // 
            // btnSend
            // 
            resources.ApplyResources(this.btnSend, "btnSend");
            this.btnSend.Name = "btnSend";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnUpdate
            // 
            resources.ApplyResources(this.btnUpdate, "btnUpdate");
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnImport
            // 
            resources.ApplyResources(this.btnImport, "btnImport");
            this.btnImport.Name = "btnImport";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnExport
            // 
            resources.ApplyResources(this.btnExport, "btnExport");
            this.btnExport.Name = "btnExport";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnEnd
            // 
            resources.ApplyResources(this.btnEnd, "btnEnd");
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.UseVisualStyleBackColor = true;
            this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
            // 
            // Pots
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Pots.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.Pots, "Pots");
            this.Pots.Name = "Pots";
            this.Pots.ReadOnly = true;
            this.Pots.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Pots.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Values
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Values.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.Values, "Values");
            this.Values.MaxInputLength = 3;
            this.Values.Name = "Values";
            this.Values.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Values.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // lblAdrGrad
            // 
            this.lblAdrGrad.BackColor = System.Drawing.SystemColors.Window;
            this.lblAdrGrad.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.lblAdrGrad.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.lblAdrGrad, "lblAdrGrad");
            this.lblAdrGrad.Name = "lblAdrGrad";
            // 
            // lblUnitGrad
            // 
            this.lblUnitGrad.BackColor = System.Drawing.SystemColors.Window;
            this.lblUnitGrad.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.lblUnitGrad.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.lblUnitGrad, "lblUnitGrad");
            this.lblUnitGrad.Name = "lblUnitGrad";
            // 
            // MainDataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.MainDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.MainDataGridViewTextBoxColumn1, "MainDataGridViewTextBoxColumn1");
            this.MainDataGridViewTextBoxColumn1.Name = "MainDataGridViewTextBoxColumn1";
            this.MainDataGridViewTextBoxColumn1.ReadOnly = true;
            this.MainDataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.MainDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // MainDataGridViewTextBoxColumn2
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.MainDataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.MainDataGridViewTextBoxColumn2, "MainDataGridViewTextBoxColumn2");
            this.MainDataGridViewTextBoxColumn2.MaxInputLength = 3;
            this.MainDataGridViewTextBoxColumn2.Name = "MainDataGridViewTextBoxColumn2";
            this.MainDataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.MainDataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SettingFunctionICForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.btnEnd);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.gpMain);
            this.Controls.Add(this.dgvDetail);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingFunctionICForm";
            this.Load += new System.EventHandler(this.SettingFunctionICForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).EndInit();
            this.gpMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.DataGridView dgvDetail;
        private GradientLabel lblAdrGrad;
        private System.Windows.Forms.Label lblAddr;
        private System.Windows.Forms.Label lblUnitName;
        private GradientLabel lblUnitGrad;
        private System.Windows.Forms.Button btnChange;
        private System.Windows.Forms.GroupBox gpMain;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnEnd;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pots;
        private System.Windows.Forms.DataGridViewTextBoxColumn Values;
        private System.Windows.Forms.DataGridViewTextBoxColumn MainDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn MainDataGridViewTextBoxColumn2;
    }
}
