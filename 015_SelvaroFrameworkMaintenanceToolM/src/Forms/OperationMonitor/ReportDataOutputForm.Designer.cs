namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
    partial class ReportDataOutputForm
    {
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportDataOutputForm));
            string fontName = System.Windows.Forms.Control.DefaultFont.Name;
            this.btnSaveAll = new System.Windows.Forms.Button();
            this.btnExec = new System.Windows.Forms.Button();
            this.lblAccessNo = new System.Windows.Forms.Label();
            this.lblSystemName = new System.Windows.Forms.Label();
            this.lblOutputDirectory = new System.Windows.Forms.Label();
            this.lblReferDate = new System.Windows.Forms.Label();
            this.txtOutputDirectory = new System.Windows.Forms.TextBox();
            this.btnFolderSelect = new System.Windows.Forms.Button();
            this.btnFirstDate = new System.Windows.Forms.Button();
            this.btnPrevDate = new System.Windows.Forms.Button();
            this.btnNextDate = new System.Windows.Forms.Button();
            this.btnLastDate = new System.Windows.Forms.Button();
            this.labelShowSearchDateBox = new System.Windows.Forms.Label();
            this.lblHeaderAddress = new System.Windows.Forms.Label();
            this.lblHeaderSystemInfo = new System.Windows.Forms.Label();
            this.lblHeaderSaveDate = new System.Windows.Forms.Label();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.panelCondition = new System.Windows.Forms.Panel();
            this.cmbSystemName = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.ComboBox2();
            this.cmbAccessNoBox = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.ComboBox2();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.panelReportItems = new System.Windows.Forms.Panel();
            this.panelButtons.SuspendLayout();
            this.panelCondition.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSaveAll
            // 
            this.btnSaveAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveAll.Enabled = false;
            this.btnSaveAll.Font = new System.Drawing.Font(fontName, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSaveAll.Location = new System.Drawing.Point(403, 10);
            this.btnSaveAll.Name = "btnSaveAll";
            this.btnSaveAll.Size = new System.Drawing.Size(100, 30);
            this.btnSaveAll.TabIndex = 0;
            this.btnSaveAll.Text = "";
            this.btnSaveAll.UseVisualStyleBackColor = true;
            this.btnSaveAll.Click += new System.EventHandler(this.btnSaveAll_Click);
            // 
            // btnExec
            // 
            this.btnExec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExec.Font = new System.Drawing.Font(fontName, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnExec.Location = new System.Drawing.Point(516, 10);
            this.btnExec.Name = "btnExec";
            this.btnExec.Size = new System.Drawing.Size(100, 30);
            this.btnExec.TabIndex = 1;
            this.btnExec.Text = "";
            this.btnExec.UseVisualStyleBackColor = true;
            this.btnExec.Click += new System.EventHandler(this.btnExec_Click);
            // 
            // lblAccessNo
            // 
            this.lblAccessNo.AutoSize = true;
            this.lblAccessNo.Font = new System.Drawing.Font(fontName, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAccessNo.Location = new System.Drawing.Point(8, 17);
            this.lblAccessNo.Name = "lblAccessNo";
            this.lblAccessNo.Size = new System.Drawing.Size(77, 16);
            this.lblAccessNo.TabIndex = 0;
            this.lblAccessNo.Text = "";
            // 
            // lblSystemName
            // 
            this.lblSystemName.AutoSize = true;
            this.lblSystemName.Font = new System.Drawing.Font(fontName, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSystemName.Location = new System.Drawing.Point(8, 49);
            this.lblSystemName.Name = "lblSystemName";
            this.lblSystemName.Size = new System.Drawing.Size(136, 16);
            this.lblSystemName.TabIndex = 2;
            this.lblSystemName.Text = "";
            // 
            // lblOutputDirectory
            // 
            this.lblOutputDirectory.AutoSize = true;
            this.lblOutputDirectory.Font = new System.Drawing.Font(fontName, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblOutputDirectory.Location = new System.Drawing.Point(8, 82);
            this.lblOutputDirectory.Name = "lblOutputDirectory";
            this.lblOutputDirectory.Size = new System.Drawing.Size(56, 16);
            this.lblOutputDirectory.TabIndex = 4;
            this.lblOutputDirectory.Text = "";
            // 
            // lblReferDate
            // 
            this.lblReferDate.AutoSize = true;
            this.lblReferDate.Font = new System.Drawing.Font(fontName, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblReferDate.Location = new System.Drawing.Point(8, 123);
            this.lblReferDate.Name = "lblReferDate";
            this.lblReferDate.Size = new System.Drawing.Size(77, 16);
            this.lblReferDate.TabIndex = 7;
            this.lblReferDate.Text = "";
            // 
            // txtOutputDirectory
            // 
            this.txtOutputDirectory.Font = new System.Drawing.Font(fontName, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtOutputDirectory.Location = new System.Drawing.Point(145, 79);
            this.txtOutputDirectory.Name = "txtOutputDirectory";
            this.txtOutputDirectory.ReadOnly = true;
            this.txtOutputDirectory.Size = new System.Drawing.Size(411, 23);
            this.txtOutputDirectory.TabIndex = 5;
            // 
            // btnFolderSelect
            // 
            this.btnFolderSelect.Font = new System.Drawing.Font(fontName, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnFolderSelect.Location = new System.Drawing.Point(559, 75);
            this.btnFolderSelect.Name = "btnFolderSelect";
            this.btnFolderSelect.Size = new System.Drawing.Size(70, 30);
            this.btnFolderSelect.TabIndex = 6;
            this.btnFolderSelect.Text = "";
            this.btnFolderSelect.UseVisualStyleBackColor = true;
            this.btnFolderSelect.Click += new System.EventHandler(this.btnFolderSelect_Click);
            // 
            // btnFirstDate
            // 
            this.btnFirstDate.Font = new System.Drawing.Font(fontName, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnFirstDate.Image = ((System.Drawing.Image)(resources.GetObject("btnFirstDate.Image")));
            this.btnFirstDate.Location = new System.Drawing.Point(145, 115);
            this.btnFirstDate.Name = "btnFirstDate";
            this.btnFirstDate.Size = new System.Drawing.Size(48, 32);
            this.btnFirstDate.TabIndex = 8;
            this.btnFirstDate.UseVisualStyleBackColor = true;
            this.btnFirstDate.Click += new System.EventHandler(this.btnFirstDate_Click);
            // 
            // btnPrevDate
            // 
            this.btnPrevDate.Font = new System.Drawing.Font(fontName, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPrevDate.Image = ((System.Drawing.Image)(resources.GetObject("btnPrevDate.Image")));
            this.btnPrevDate.Location = new System.Drawing.Point(197, 115);
            this.btnPrevDate.Name = "btnPrevDate";
            this.btnPrevDate.Size = new System.Drawing.Size(48, 32);
            this.btnPrevDate.TabIndex = 9;
            this.btnPrevDate.UseVisualStyleBackColor = true;
            this.btnPrevDate.Click += new System.EventHandler(this.btnPrevDate_Click);
            // 
            // btnNextDate
            // 
            this.btnNextDate.Font = new System.Drawing.Font(fontName, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnNextDate.Image = ((System.Drawing.Image)(resources.GetObject("btnNextDate.Image")));
            this.btnNextDate.Location = new System.Drawing.Point(249, 115);
            this.btnNextDate.Name = "btnNextDate";
            this.btnNextDate.Size = new System.Drawing.Size(48, 32);
            this.btnNextDate.TabIndex = 10;
            this.btnNextDate.UseVisualStyleBackColor = true;
            this.btnNextDate.Click += new System.EventHandler(this.btnNextDate_Click);
            // 
            // btnLastDate
            // 
            this.btnLastDate.Font = new System.Drawing.Font(fontName, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnLastDate.Image = ((System.Drawing.Image)(resources.GetObject("btnLastDate.Image")));
            this.btnLastDate.Location = new System.Drawing.Point(301, 115);
            this.btnLastDate.Name = "btnLastDate";
            this.btnLastDate.Size = new System.Drawing.Size(48, 32);
            this.btnLastDate.TabIndex = 11;
            this.btnLastDate.UseVisualStyleBackColor = true;
            this.btnLastDate.Click += new System.EventHandler(this.btnLastDate_Click);
            // 
            // labelShowSearchDateBox
            // 
            this.labelShowSearchDateBox.AutoSize = true;
            this.labelShowSearchDateBox.Font = new System.Drawing.Font(fontName, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelShowSearchDateBox.Location = new System.Drawing.Point(370, 123);
            this.labelShowSearchDateBox.Name = "labelShowSearchDateBox";
            this.labelShowSearchDateBox.Size = new System.Drawing.Size(147, 16);
            this.labelShowSearchDateBox.TabIndex = 12;
            this.labelShowSearchDateBox.Text = "";
            // 
            // lblHeaderAddress
            // 
            this.lblHeaderAddress.AutoSize = true;
            this.lblHeaderAddress.Font = new System.Drawing.Font(fontName, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblHeaderAddress.Location = new System.Drawing.Point(12, 7);
            this.lblHeaderAddress.Name = "lblHeaderAddress";
            this.lblHeaderAddress.Size = new System.Drawing.Size(56, 16);
            this.lblHeaderAddress.TabIndex = 0;
            this.lblHeaderAddress.Text = "";
            // 
            // lblHeaderSystemInfo
            // 
            this.lblHeaderSystemInfo.AutoSize = true;
            this.lblHeaderSystemInfo.Font = new System.Drawing.Font(fontName, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblHeaderSystemInfo.Location = new System.Drawing.Point(113, 7);
            this.lblHeaderSystemInfo.Name = "lblHeaderSystemInfo";
            this.lblHeaderSystemInfo.Size = new System.Drawing.Size(88, 16);
            this.lblHeaderSystemInfo.TabIndex = 1;
            this.lblHeaderSystemInfo.Text = "";
            // 
            // lblHeaderSaveDate
            // 
            this.lblHeaderSaveDate.AutoSize = true;
            this.lblHeaderSaveDate.Font = new System.Drawing.Font(fontName, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblHeaderSaveDate.Location = new System.Drawing.Point(340, 7);
            this.lblHeaderSaveDate.Name = "lblHeaderSaveDate";
            this.lblHeaderSaveDate.Size = new System.Drawing.Size(88, 16);
            this.lblHeaderSaveDate.TabIndex = 2;
            this.lblHeaderSaveDate.Text = "";
            // 
            // panelButtons
            // 
            this.panelButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelButtons.Controls.Add(this.btnSaveAll);
            this.panelButtons.Controls.Add(this.btnExec);
            this.panelButtons.Location = new System.Drawing.Point(0, 231);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(634, 50);
            this.panelButtons.TabIndex = 3;
            // 
            // panelCondition
            // 
            this.panelCondition.Controls.Add(this.cmbSystemName);
            this.panelCondition.Controls.Add(this.cmbAccessNoBox);
            this.panelCondition.Controls.Add(this.lblAccessNo);
            this.panelCondition.Controls.Add(this.lblSystemName);
            this.panelCondition.Controls.Add(this.lblOutputDirectory);
            this.panelCondition.Controls.Add(this.lblReferDate);
            this.panelCondition.Controls.Add(this.labelShowSearchDateBox);
            this.panelCondition.Controls.Add(this.txtOutputDirectory);
            this.panelCondition.Controls.Add(this.btnLastDate);
            this.panelCondition.Controls.Add(this.btnFolderSelect);
            this.panelCondition.Controls.Add(this.btnNextDate);
            this.panelCondition.Controls.Add(this.btnFirstDate);
            this.panelCondition.Controls.Add(this.btnPrevDate);
            this.panelCondition.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCondition.Location = new System.Drawing.Point(0, 0);
            this.panelCondition.Name = "panelCondition";
            this.panelCondition.Size = new System.Drawing.Size(634, 166);
            this.panelCondition.TabIndex = 0;
            // 
            // cmbSystemName
            // 
            this.cmbSystemName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbSystemName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSystemName.FormattingEnabled = true;
            this.cmbSystemName.Location = new System.Drawing.Point(145, 47);
            this.cmbSystemName.MaxLength = 15;
            this.cmbSystemName.Name = "cmbSystemName";
            this.cmbSystemName.Size = new System.Drawing.Size(255, 23);
            this.cmbSystemName.TabIndex = 3;
            this.cmbSystemName.TextChanged += new System.EventHandler(this.cmbSystemName_TextChanged);
            // 
            // cmbAccessNoBox
            // 
            this.cmbAccessNoBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbAccessNoBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbAccessNoBox.FormattingEnabled = true;
            this.cmbAccessNoBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cmbAccessNoBox.Location = new System.Drawing.Point(145, 15);
            this.cmbAccessNoBox.MaxLength = 7;
            this.cmbAccessNoBox.Name = "cmbAccessNoBox";
            this.cmbAccessNoBox.Size = new System.Drawing.Size(158, 23);
            this.cmbAccessNoBox.TabIndex = 1;
            this.cmbAccessNoBox.TextChanged += new System.EventHandler(this.cmbAccessNoBox_TextChanged);
            // 
            // panelHeader
            // 
            this.panelHeader.Controls.Add(this.lblHeaderAddress);
            this.panelHeader.Controls.Add(this.lblHeaderSystemInfo);
            this.panelHeader.Controls.Add(this.lblHeaderSaveDate);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 166);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(634, 30);
            this.panelHeader.TabIndex = 1;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 280);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(634, 23);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 4;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(141, 18);
            this.toolStripStatusLabel1.Text = "";
            // 
            // panelReportItems
            // 
            this.panelReportItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelReportItems.AutoScroll = true;
            this.panelReportItems.Font = new System.Drawing.Font(fontName, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.panelReportItems.Location = new System.Drawing.Point(12, 199);
            this.panelReportItems.Name = "panelReportItems";
            this.panelReportItems.Size = new System.Drawing.Size(604, 29);
            this.panelReportItems.TabIndex = 2;
            // 
            // ReportDataOutputForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(634, 303);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.panelCondition);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.panelReportItems);
            this.Font = new System.Drawing.Font(fontName, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "ReportDataOutputForm";
            this.Text = "";
            this.Deactivate += new System.EventHandler(this.ReportDataOutputForm_Deactivate);
            this.Shown += new System.EventHandler(this.ReportDataOutputForm_Shown);
            this.panelButtons.ResumeLayout(false);
            this.panelCondition.ResumeLayout(false);
            this.panelCondition.PerformLayout();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnSaveAll;
        private System.Windows.Forms.Button btnExec;
        private System.Windows.Forms.Label lblAccessNo;
        private System.Windows.Forms.Label lblSystemName;
        private System.Windows.Forms.Label lblOutputDirectory;
        private System.Windows.Forms.Label lblReferDate;
        private System.Windows.Forms.TextBox txtOutputDirectory;
        private System.Windows.Forms.Button btnFolderSelect;
        private System.Windows.Forms.Button btnFirstDate;
        private System.Windows.Forms.Button btnPrevDate;
        private System.Windows.Forms.Button btnNextDate;
        private System.Windows.Forms.Button btnLastDate;
        private System.Windows.Forms.Label labelShowSearchDateBox;
        private System.Windows.Forms.Label lblHeaderAddress;
        private System.Windows.Forms.Label lblHeaderSystemInfo;
        private System.Windows.Forms.Label lblHeaderSaveDate;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Panel panelCondition;
        private System.Windows.Forms.Panel panelHeader;
        private Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.ComboBox2 cmbAccessNoBox;
        private Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.ComboBox2 cmbSystemName;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Panel panelReportItems;
    }
}
