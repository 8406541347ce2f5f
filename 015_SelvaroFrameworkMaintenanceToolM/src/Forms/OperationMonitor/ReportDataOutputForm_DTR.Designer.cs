using System;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
    public partial class ReportDataOutputForm_DTR
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <remarks>
        /// Form 内で Visual Studio によって使用されます。コードのビューを使用してそれを変更しないでください。
        /// </remarks>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportDataOutputForm_DTR));
			this.m_outputAllButton = new System.Windows.Forms.Button();
			this.m_closeButton = new System.Windows.Forms.Button();
			this.m_directoryLabel = new System.Windows.Forms.Label();
			this.m_accessNoLabel = new System.Windows.Forms.Label();
			this.m_dateTimeLabel = new System.Windows.Forms.Label();
			this.m_directoryTextbox = new System.Windows.Forms.TextBox();
			this.m_directorySetButton = new System.Windows.Forms.Button();
			this.m_previousButton = new System.Windows.Forms.Button();
			this.m_provisoButton = new System.Windows.Forms.Button();
			this.m_nextButton = new System.Windows.Forms.Button();
			this.m_lastButton = new System.Windows.Forms.Button();
			this.m_timeLabel = new System.Windows.Forms.Label();
			this.m_MonLabel = new System.Windows.Forms.Label();
			this.m_accessNoColLabel = new System.Windows.Forms.Label();
			this.m_tmColLabel = new System.Windows.Forms.Label();
			this.m_footerPanel = new System.Windows.Forms.Panel();
			this.m_notCollectedContentLabel = new System.Windows.Forms.Label();
			this.m_headerPanel = new System.Windows.Forms.Panel();
			this.m_accessNoComboBox = new System.Windows.Forms.ComboBox();
			this.m_titlePanel = new System.Windows.Forms.Panel();
			this.m_serialNoColLabel = new System.Windows.Forms.Label();
			this.m_statusStrip = new System.Windows.Forms.StatusStrip();
			this.m_statusStripLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.m_unitPanels = new System.Windows.Forms.FlowLayoutPanel();
			this.m_unitPanelBase = new System.Windows.Forms.Panel();
			this.m_serialNoComboBox = new System.Windows.Forms.ComboBox();
			this.m_outputButton = new System.Windows.Forms.Button();
			this.m_tmLabel = new System.Windows.Forms.Label();
			this.m_kisyuLabel = new System.Windows.Forms.Label();
			this.m_serialNoLabel = new System.Windows.Forms.Label();
			this.m_footerPanel.SuspendLayout();
			this.m_headerPanel.SuspendLayout();
			this.m_titlePanel.SuspendLayout();
			this.m_statusStrip.SuspendLayout();
			this.m_unitPanels.SuspendLayout();
			this.m_unitPanelBase.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_outputAllButton
			// 
			this.m_outputAllButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_outputAllButton.Enabled = false;
			this.m_outputAllButton.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.m_outputAllButton.Location = new System.Drawing.Point(463, 10);
			this.m_outputAllButton.Name = "m_outputAllButton";
			this.m_outputAllButton.Size = new System.Drawing.Size(100, 30);
			this.m_outputAllButton.TabIndex = 0;
			this.m_outputAllButton.Text = Properties.Resources.ReportDataOutputForm_002;
			this.m_outputAllButton.UseVisualStyleBackColor = true;
			this.m_outputAllButton.Click += new EventHandler((o, e) => WhenUpdateAllClick());
			// 
			// m_closeButton
			// 
			this.m_closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_closeButton.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.m_closeButton.Location = new System.Drawing.Point(576, 10);
			this.m_closeButton.Name = "m_closeButton";
			this.m_closeButton.Size = new System.Drawing.Size(100, 30);
			this.m_closeButton.TabIndex = 61;
			this.m_closeButton.Text = Properties.Resources.OK;
			this.m_closeButton.UseVisualStyleBackColor = true;
			this.m_closeButton.Click += new EventHandler((o, e) => WhenCloseButtonClick());
			// 
			// m_directoryLabel
			// 
			this.m_directoryLabel.AutoSize = true;
			this.m_directoryLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.m_directoryLabel.Location = new System.Drawing.Point(12, 47);
			this.m_directoryLabel.Name = "m_directoryLabel";
			this.m_directoryLabel.Size = new System.Drawing.Size(77, 16);
			this.m_directoryLabel.TabIndex = 0;
			this.m_directoryLabel.Text = Properties.Resources.outputDirectorySet_0001;
			// 
			// m_accessNoLabel
			// 
			this.m_accessNoLabel.AutoSize = true;
			this.m_accessNoLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.m_accessNoLabel.Location = new System.Drawing.Point(12, 17);
			this.m_accessNoLabel.Name = "m_accessNoLabel";
			this.m_accessNoLabel.Size = new System.Drawing.Size(56, 16);
			this.m_accessNoLabel.TabIndex = 1;
			this.m_accessNoLabel.Text = Properties.Resources.Accessnonumber;
			// 
			// m_dateTimeLabel
			// 
			this.m_dateTimeLabel.AutoSize = true;
			this.m_dateTimeLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.m_dateTimeLabel.Location = new System.Drawing.Point(12, 85);
			this.m_dateTimeLabel.Name = "m_dateTimeLabel";
			this.m_dateTimeLabel.Size = new System.Drawing.Size(77, 16);
			this.m_dateTimeLabel.TabIndex = 4;
			this.m_dateTimeLabel.Text = Properties.Resources.TimeStamp;
			// 
			// m_directoryTextbox
			// 
			this.m_directoryTextbox.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.m_directoryTextbox.Location = new System.Drawing.Point(130, 44);
			this.m_directoryTextbox.Name = "m_directoryTextbox";
			this.m_directoryTextbox.ReadOnly = true;
			this.m_directoryTextbox.Size = new System.Drawing.Size(411, 23);
			this.m_directoryTextbox.TabIndex = 2;
			// 
			// m_directorySetButton
			// 
			this.m_directorySetButton.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.m_directorySetButton.Location = new System.Drawing.Point(547, 44);
			this.m_directorySetButton.Name = "m_directorySetButton";
			this.m_directorySetButton.Size = new System.Drawing.Size(78, 23);
			this.m_directorySetButton.TabIndex = 3;
			this.m_directorySetButton.Text = Properties.Resources.outputDirectorySet_0002;
			this.m_directorySetButton.UseVisualStyleBackColor = true;
			this.m_directorySetButton.Click += new EventHandler((o,e) => WhenSaveDirectoryPathButtonClick());
			// 
			// m_previousButton
			// 
			this.m_previousButton.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.m_previousButton.Image = ((System.Drawing.Image)(resources.GetObject("m_previouButton.Image")));
			this.m_previousButton.Location = new System.Drawing.Point(130, 77);
			this.m_previousButton.Name = "m_previousButton";
			this.m_previousButton.Size = new System.Drawing.Size(48, 32);
			this.m_previousButton.TabIndex = 5;
			this.m_previousButton.UseVisualStyleBackColor = true;
			this.m_previousButton.Click += new EventHandler((o,e) => WhenPreviousButtonClick());
			// 
			// m_provisoButton
			// 
			this.m_provisoButton.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.m_provisoButton.Image = ((System.Drawing.Image)(resources.GetObject("m_provisoButton.Image")));
			this.m_provisoButton.Location = new System.Drawing.Point(182, 77);
			this.m_provisoButton.Name = "m_provisoButton";
			this.m_provisoButton.Size = new System.Drawing.Size(48, 32);
			this.m_provisoButton.TabIndex = 6;
			this.m_provisoButton.UseVisualStyleBackColor = true;
			this.m_provisoButton.Click += new EventHandler((o,e) => WhenProvisoButtonClick());
			// 
			// m_nextButton
			// 
			this.m_nextButton.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.m_nextButton.Image = ((System.Drawing.Image)(resources.GetObject("m_nextButton.Image")));
			this.m_nextButton.Location = new System.Drawing.Point(234, 77);
			this.m_nextButton.Name = "m_nextButton";
			this.m_nextButton.Size = new System.Drawing.Size(48, 32);
			this.m_nextButton.TabIndex = 7;
			this.m_nextButton.UseVisualStyleBackColor = true;
			this.m_nextButton.Click += new EventHandler((o,e) => WhenNextButtonClick());
			// 
			// m_lastButton
			// 
			this.m_lastButton.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.m_lastButton.Image = ((System.Drawing.Image)(resources.GetObject("m_lastButton.Image")));
			this.m_lastButton.Location = new System.Drawing.Point(286, 77);
			this.m_lastButton.Name = "m_lastButton";
			this.m_lastButton.Size = new System.Drawing.Size(48, 32);
			this.m_lastButton.TabIndex = 8;
			this.m_lastButton.UseVisualStyleBackColor = true;
			this.m_lastButton.Click += new EventHandler((o,e) => WhenLastButtonClick());
			// 
			// m_timeLabel
			// 
			this.m_timeLabel.AutoSize = true;
			this.m_timeLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.m_timeLabel.Location = new System.Drawing.Point(355, 85);
			this.m_timeLabel.Name = "m_timeLabel";
			this.m_timeLabel.Size = new System.Drawing.Size(161, 16);
			this.m_timeLabel.TabIndex = 9;
			this.m_timeLabel.Text = "    年    月    日        ";
			// 
			// m_MonLabel
			// 
			this.m_MonLabel.AutoSize = true;
			this.m_MonLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.m_MonLabel.Location = new System.Drawing.Point(9, 7);
			this.m_MonLabel.Name = "m_MonLabel";
			this.m_MonLabel.Size = new System.Drawing.Size(56, 16);
			this.m_MonLabel.TabIndex = 0;
			this.m_MonLabel.Text = Properties.Resources.unitType;
			// 
			// m_accessNoColLabel
			// 
			this.m_accessNoColLabel.AutoSize = true;
			this.m_accessNoColLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.m_accessNoColLabel.Location = new System.Drawing.Point(112, 7);
			this.m_accessNoColLabel.Name = "m_accessNoColLabel";
			this.m_accessNoColLabel.Size = new System.Drawing.Size(43, 16);
			this.m_accessNoColLabel.TabIndex = 1;
			this.m_accessNoColLabel.Text = Properties.Resources.AccessNo;
			// 
			// m_tmColLabel
			// 
			this.m_tmColLabel.AutoSize = true;
			this.m_tmColLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.m_tmColLabel.Location = new System.Drawing.Point(505, 7);
			this.m_tmColLabel.Name = "m_tmColLabel";
			this.m_tmColLabel.Size = new System.Drawing.Size(88, 16);
			this.m_tmColLabel.TabIndex = 2;
			this.m_tmColLabel.Text = Properties.Resources.Lastupdate;
			// 
			// m_footerPanel
			// 
			this.m_footerPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_footerPanel.Controls.Add(this.m_notCollectedContentLabel);
			this.m_footerPanel.Controls.Add(this.m_outputAllButton);
			this.m_footerPanel.Controls.Add(this.m_closeButton);
			this.m_footerPanel.Location = new System.Drawing.Point(0, 200);
			this.m_footerPanel.Name = "m_footerPanel";
			this.m_footerPanel.Size = new System.Drawing.Size(694, 50);
			this.m_footerPanel.TabIndex = 3;
			// 
			// m_notCollectedContentLabel
			// 
			this.m_notCollectedContentLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.m_notCollectedContentLabel.AutoSize = true;
			this.m_notCollectedContentLabel.Location = new System.Drawing.Point(12, 11);
			this.m_notCollectedContentLabel.Name = "m_notCollectedContentLabel";
			this.m_notCollectedContentLabel.Size = new System.Drawing.Size(395, 30);
			this.m_notCollectedContentLabel.TabIndex = 2;
			this.m_notCollectedContentLabel.Text = Properties.Resources.Notcollectedmark;
			// 
			// m_headerPanel
			// 
			this.m_headerPanel.Controls.Add(this.m_accessNoComboBox);
			this.m_headerPanel.Controls.Add(this.m_directoryLabel);
			this.m_headerPanel.Controls.Add(this.m_accessNoLabel);
			this.m_headerPanel.Controls.Add(this.m_dateTimeLabel);
			this.m_headerPanel.Controls.Add(this.m_timeLabel);
			this.m_headerPanel.Controls.Add(this.m_directoryTextbox);
			this.m_headerPanel.Controls.Add(this.m_lastButton);
			this.m_headerPanel.Controls.Add(this.m_directorySetButton);
			this.m_headerPanel.Controls.Add(this.m_nextButton);
			this.m_headerPanel.Controls.Add(this.m_previousButton);
			this.m_headerPanel.Controls.Add(this.m_provisoButton);
			this.m_headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_headerPanel.Location = new System.Drawing.Point(0, 0);
			this.m_headerPanel.Name = "m_headerPanel";
			this.m_headerPanel.Size = new System.Drawing.Size(694, 129);
			this.m_headerPanel.TabIndex = 1;
			// 
			// m_accessNoComboBox
			// 
			this.m_accessNoComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.m_accessNoComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.m_accessNoComboBox.FormattingEnabled = true;
			this.m_accessNoComboBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.m_accessNoComboBox.Location = new System.Drawing.Point(130, 15);
			this.m_accessNoComboBox.MaxLength = 7;
			this.m_accessNoComboBox.Name = "m_accessNoComboBox";
			this.m_accessNoComboBox.Size = new System.Drawing.Size(158, 23);
			this.m_accessNoComboBox.TabIndex = 1;
			this.m_accessNoComboBox.TextChanged += new EventHandler((o, e) => WhenAccessNoChanged());
			// 
			// m_titlePanel
			// 
			this.m_titlePanel.Controls.Add(this.m_serialNoColLabel);
			this.m_titlePanel.Controls.Add(this.m_MonLabel);
			this.m_titlePanel.Controls.Add(this.m_accessNoColLabel);
			this.m_titlePanel.Controls.Add(this.m_tmColLabel);
			this.m_titlePanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_titlePanel.Location = new System.Drawing.Point(0, 129);
			this.m_titlePanel.Name = "m_ColumnLabelPanel";
			this.m_titlePanel.Size = new System.Drawing.Size(694, 30);
			this.m_titlePanel.TabIndex = 2;
			// 
			// m_serialNoColLabel
			// 
			this.m_serialNoColLabel.AutoSize = true;
			this.m_serialNoColLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.m_serialNoColLabel.Location = new System.Drawing.Point(272, 7);
			this.m_serialNoColLabel.Name = "m_serialNoColLabel";
			this.m_serialNoColLabel.Size = new System.Drawing.Size(72, 16);
			this.m_serialNoColLabel.TabIndex = 3;
			this.m_serialNoColLabel.Text = Properties.Resources.Serialnonumbered;
			// 
			// m_statusStrip
			// 
			this.m_statusStrip.Items.AddRange(new ToolStripItem[] {
            this.m_statusStripLabel});
			this.m_statusStrip.Location = new System.Drawing.Point(0, 249);
			this.m_statusStrip.Name = "m_statusBar";
			this.m_statusStrip.Size = new System.Drawing.Size(694, 23);
			this.m_statusStrip.SizingGrip = false;
			this.m_statusStrip.TabIndex = 4;
			// 
			// m_statusStripLabel
			// 
			this.m_statusStripLabel.Name = "m_progressLabel";
			this.m_statusStripLabel.Size = new System.Drawing.Size(141, 18);
			this.m_statusStripLabel.Text = Properties.Resources.Notcollected;
			// 
			// m_unitPanels
			// 
			this.m_unitPanels.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_unitPanels.AutoScroll = true;
			this.m_unitPanels.Controls.Add(this.m_unitPanelBase);
			this.m_unitPanels.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.m_unitPanels.Location = new System.Drawing.Point(6, 163);
			this.m_unitPanels.Name = "m_unitPanels";
			this.m_unitPanels.Size = new System.Drawing.Size(682, 30);
			this.m_unitPanels.TabIndex = 5;
			this.m_unitPanels.WrapContents = false;
			// 
			// m_unitPanelBase
			// 
			this.m_unitPanelBase.Controls.Add(this.m_serialNoComboBox);
			this.m_unitPanelBase.Controls.Add(this.m_outputButton);
			this.m_unitPanelBase.Controls.Add(this.m_tmLabel);
			this.m_unitPanelBase.Controls.Add(this.m_kisyuLabel);
			this.m_unitPanelBase.Controls.Add(this.m_serialNoLabel);

			this.m_unitPanelBase.Location = new System.Drawing.Point(0, 0);
			this.m_unitPanelBase.Margin = new System.Windows.Forms.Padding(0);
			this.m_unitPanelBase.Name = "m_unitPanelBase";
			this.m_unitPanelBase.Size = new System.Drawing.Size(652, 30);
			this.m_unitPanelBase.TabIndex = 0;

			// 
			// m_serialNoComboBox
			// 
			this.m_serialNoComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.m_serialNoComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.m_serialNoComboBox.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.m_serialNoComboBox.FormattingEnabled = true;
			this.m_serialNoComboBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.m_serialNoComboBox.Location = new System.Drawing.Point(230, 4);
			this.m_serialNoComboBox.MaxLength = 8;
			this.m_serialNoComboBox.Name = "m_serialNoComboBox";
			this.m_serialNoComboBox.Size = new System.Drawing.Size(140, 24);
			this.m_serialNoComboBox.TabIndex = 9;
			this.m_serialNoComboBox.TextChanged += this.AboutUnitPanel_TextChanged;
			// 
			// m_outputButton
			// 
			this.m_outputButton.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.m_outputButton.Location = new System.Drawing.Point(376, 3);
			this.m_outputButton.Name = "m_outputButton";
			this.m_outputButton.Size = new System.Drawing.Size(75, 23);
			this.m_outputButton.TabIndex = 10;
			this.m_outputButton.Text = Properties.Resources.Output;
			this.m_outputButton.UseVisualStyleBackColor = true;
			// 
			// m_tmLabel
			// 
			this.m_tmLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.m_tmLabel.Location = new System.Drawing.Point(468, 2);
			this.m_tmLabel.Name = "m_tmLabel";
			this.m_tmLabel.Size = new System.Drawing.Size(183, 26);
			this.m_tmLabel.TabIndex = 4;
			this.m_tmLabel.Text = "       年    月    日";
			this.m_tmLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_kisyuLabel
			// 
			this.m_kisyuLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.m_kisyuLabel.Location = new System.Drawing.Point(81, 1);
			this.m_kisyuLabel.Name = "m_kisyuLabel";
			this.m_kisyuLabel.Size = new System.Drawing.Size(143, 28);
			this.m_kisyuLabel.TabIndex = 1;
			this.m_kisyuLabel.Text = "MT-N";
			this.m_kisyuLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_serialNoLabel
			// 
			this.m_serialNoLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.m_serialNoLabel.Location = new System.Drawing.Point(6, 1);
			this.m_serialNoLabel.Name = "m_serialNoLabel";
			this.m_serialNoLabel.Size = new System.Drawing.Size(69, 28);
			this.m_serialNoLabel.TabIndex = 0;
			this.m_serialNoLabel.Text = "011－02";
			this.m_serialNoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ReportDataOutputForm_DTR
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(694, 272);
			this.Controls.Add(this.m_unitPanels);
			this.Controls.Add(this.m_statusStrip);
			this.Controls.Add(this.m_titlePanel);
			this.Controls.Add(this.m_headerPanel);
			this.Controls.Add(this.m_footerPanel);
			this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "ReportDataOutputForm_DTR";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "TSV出力";
			this.Deactivate += this.OnReportDataOutputForm_Deactivate;
			this.m_footerPanel.ResumeLayout(false);
			this.m_footerPanel.PerformLayout();
			this.m_headerPanel.ResumeLayout(false);
			this.m_headerPanel.PerformLayout();
			this.m_titlePanel.ResumeLayout(false);
			this.m_titlePanel.PerformLayout();
			this.m_statusStrip.ResumeLayout(false);
			this.m_statusStrip.PerformLayout();
			this.m_unitPanels.ResumeLayout(false);
			this.m_unitPanelBase.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Button m_outputAllButton;
		private System.Windows.Forms.Button m_closeButton;
		private System.Windows.Forms.Label m_directoryLabel;
		private System.Windows.Forms.Label m_accessNoLabel;
		private System.Windows.Forms.Label m_dateTimeLabel;
		private System.Windows.Forms.TextBox m_directoryTextbox;
		private System.Windows.Forms.Button m_directorySetButton;
		private System.Windows.Forms.Button m_previousButton;
		private System.Windows.Forms.Button m_provisoButton;
		private System.Windows.Forms.Button m_nextButton;
		private System.Windows.Forms.Button m_lastButton;
		private System.Windows.Forms.Label m_timeLabel;
		private System.Windows.Forms.Label m_MonLabel;
		private System.Windows.Forms.Label m_accessNoColLabel;
		private System.Windows.Forms.Label m_tmColLabel;
		private System.Windows.Forms.Panel m_footerPanel;
		private System.Windows.Forms.Label m_notCollectedContentLabel;
		private System.Windows.Forms.Panel m_headerPanel;
		private System.Windows.Forms.ComboBox m_accessNoComboBox;
		private System.Windows.Forms.Panel m_titlePanel;
		private System.Windows.Forms.Label m_serialNoColLabel;
		private System.Windows.Forms.StatusStrip m_statusStrip;
		private System.Windows.Forms.ToolStripStatusLabel m_statusStripLabel;
		private System.Windows.Forms.FlowLayoutPanel m_unitPanels;
		private System.Windows.Forms.Panel m_unitPanelBase;
		private System.Windows.Forms.ComboBox m_serialNoComboBox;
		private System.Windows.Forms.Button m_outputButton;
		private System.Windows.Forms.Label m_tmLabel;
		private System.Windows.Forms.Label m_kisyuLabel;
		private System.Windows.Forms.Label m_serialNoLabel;

		public void Show(System.Windows.Forms.IWin32Window owner)
		{
			ScreenDisplayTime = DateTime.Now;
			if (!IsHandleCreated) { base.Show(owner); }
			else { Visible = true; }
			WhenShowButtonClick();
		}

		public void Hide()
		{
			base.Hide();
			m_monTrndFrm.Activate();
		}

		private void AboutUnitPanel_TextChanged(object sender, EventArgs e)
		{
			var combo = sender as ComboBox;
			var unitInfo = combo.Parent.Tag as UnitInfo;

			for (int i = 0; i < combo.Items.Count; ++i)
			{
				if (((string)combo.Items[i]).ToUpper().Equals(combo.Text.ToUpper()))
				{
					combo.Items[i] = combo.Text;
					break;
				}
			}

			unitInfo.SerialNo = combo.Text;
			// 「出力」ボタンの活性状態を更新
			updateSaveDirectoryPathButtonStatus();

			syncUnitInfos(new[] { unitInfo.AddressCH });
		}
	}
}
