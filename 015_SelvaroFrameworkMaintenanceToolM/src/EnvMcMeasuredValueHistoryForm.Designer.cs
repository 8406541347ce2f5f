namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    partial class EnvMcMeasuredValueHistoryForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle columnHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EnvMcMeasuredValueHistoryForm));
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.clmDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmValue1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmValue2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmValue3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblSampleTime = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOutputFile = new System.Windows.Forms.Button();
            this.column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeColumns = false;
            this.dataGridView.AllowUserToResizeRows = false;
            columnHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            columnHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            columnHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            columnHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Control;
            columnHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            columnHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmDateTime,
            this.clmValue1,
            this.clmValue2,
            this.clmValue3});
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView.DefaultCellStyle = defaultCellStyle;
            resources.ApplyResources(this.dataGridView, "dataGridView");
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            rowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView.RowTemplate.Height = 21;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView.TabStop = false;
            // 
            // clmDateTime
            // 
            resources.ApplyResources(this.clmDateTime, "clmDateTime");
            this.clmDateTime.Name = "clmDateTime";
            this.clmDateTime.ReadOnly = true;
            this.clmDateTime.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.clmDateTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clmValue1
            // 
            resources.ApplyResources(this.clmValue1, "clmValue1");
            this.clmValue1.Name = "clmValue1";
            this.clmValue1.ReadOnly = true;
            this.clmValue1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.clmValue1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clmValue2
            // 
            resources.ApplyResources(this.clmValue2, "clmValue2");
            this.clmValue2.Name = "clmValue2";
            this.clmValue2.ReadOnly = true;
            this.clmValue2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.clmValue2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clmValue3
            // 
            resources.ApplyResources(this.clmValue3, "clmValue3");
            this.clmValue3.Name = "clmValue3";
            this.clmValue3.ReadOnly = true;
            this.clmValue3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.clmValue3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // lblSampleTime
            // 
            resources.ApplyResources(this.lblSampleTime, "lblSampleTime");
            this.lblSampleTime.Name = "lblSampleTime";
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.Cancel_Event);
            // 
            // btnOutputFile
            // 
            resources.ApplyResources(this.btnOutputFile, "btnOutputFile");
            this.btnOutputFile.Name = "btnOutputFile";
            this.btnOutputFile.UseVisualStyleBackColor = true;
            this.btnOutputFile.Click += new System.EventHandler(this.OutputFile_Event);
            // 
            // column1
            // 
            resources.ApplyResources(this.column1, "column1");
            this.column1.Name = "column1";
            this.column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // column2
            // 
            resources.ApplyResources(this.column2, "column2");
            this.column2.Name = "column2";
            this.column2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // column3
            // 
            resources.ApplyResources(this.column3, "column3");
            this.column3.Name = "column3";
            this.column3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // column4
            // 
            this.column4.Name = "column4";
            this.column4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            resources.ApplyResources(this.column4, "column4");
            // 
            // EnvMcMeasuredValueHistoryForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOutputFile);
            this.Controls.Add(this.lblSampleTime);
            this.Controls.Add(this.dataGridView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EnvMcMeasuredValueHistoryForm";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.Load_Event);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.Label lblSampleTime;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOutputFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmDateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmValue1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmValue2;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmValue3;
    }
}
