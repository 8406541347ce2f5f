namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
	partial class SoftPowerSaveSettingForm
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

		#region Windows フォーム デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SoftPowerSaveSettingForm));
			this.changeAddressButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.closeButton = new System.Windows.Forms.Button();
			this.applyButton = new System.Windows.Forms.Button();
			this.addressGroupBox = new System.Windows.Forms.GroupBox();
			this.addressTitleLabel = new GradientLabel();
			this.addressLabel = new GradientLabel();
			this.modelNameLabel = new GradientLabel();
			this.modelNameTitleLabel = new GradientLabel();
			this.softPowerSaveGroupBox = new System.Windows.Forms.GroupBox();
			this.advancedPowerSaveControlPanel = new System.Windows.Forms.Panel();
			this.advancedPowerSaveControlOffButton = new System.Windows.Forms.RadioButton();
			this.stateImageList = new System.Windows.Forms.ImageList(this.components);
			this.advancedPowerSaveControlOnButton = new System.Windows.Forms.RadioButton();
			this.advancedPowerSaveControlTitleLabel = new GradientLabel();
			this.eTControlPanel = new System.Windows.Forms.Panel();
			this.eTControlOffButton = new System.Windows.Forms.RadioButton();
			this.eTControlOnButton = new System.Windows.Forms.RadioButton();
			this.eTControlTitleLabel = new GradientLabel();
			this.addressGroupBox.SuspendLayout();
			this.softPowerSaveGroupBox.SuspendLayout();
			this.advancedPowerSaveControlPanel.SuspendLayout();
			this.eTControlPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// changeAddressButton
			// 
			this.changeAddressButton.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.changeAddressButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.changeAddressButton.Location = new System.Drawing.Point(166, 19);
			this.changeAddressButton.Margin = new System.Windows.Forms.Padding(4);
			this.changeAddressButton.Name = "changeAddressButton";
			this.changeAddressButton.Size = new System.Drawing.Size(140, 30);
			this.changeAddressButton.TabIndex = 104;
			this.changeAddressButton.Text = "";
			this.changeAddressButton.UseVisualStyleBackColor = true;
			this.changeAddressButton.Click += new System.EventHandler(this.ChangeModeButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cancelButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.cancelButton.Location = new System.Drawing.Point(10, 229);
			this.cancelButton.Margin = new System.Windows.Forms.Padding(4);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(120, 30);
			this.cancelButton.TabIndex = 110;
			this.cancelButton.Text = "";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
			// 
			// closeButton
			// 
			this.closeButton.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.closeButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.closeButton.Location = new System.Drawing.Point(378, 229);
			this.closeButton.Margin = new System.Windows.Forms.Padding(4);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(105, 30);
			this.closeButton.TabIndex = 112;
			this.closeButton.Text = "";
			this.closeButton.UseVisualStyleBackColor = true;
			this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
			// 
			// applyButton
			// 
			this.applyButton.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.applyButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.applyButton.Location = new System.Drawing.Point(138, 229);
			this.applyButton.Margin = new System.Windows.Forms.Padding(4);
			this.applyButton.Name = "applyButton";
			this.applyButton.Size = new System.Drawing.Size(120, 30);
			this.applyButton.TabIndex = 111;
			this.applyButton.Text = "";
			this.applyButton.UseVisualStyleBackColor = true;
			this.applyButton.Click += new System.EventHandler(this.ApplyButton_Click);
			// 
			// addressGroupBox
			// 
			this.addressGroupBox.Controls.Add(this.addressTitleLabel);
			this.addressGroupBox.Controls.Add(this.addressLabel);
			this.addressGroupBox.Controls.Add(this.changeAddressButton);
			this.addressGroupBox.Controls.Add(this.modelNameLabel);
			this.addressGroupBox.Controls.Add(this.modelNameTitleLabel);
			this.addressGroupBox.Location = new System.Drawing.Point(10, 4);
			this.addressGroupBox.Name = "addressGroupBox";
			this.addressGroupBox.Size = new System.Drawing.Size(473, 59);
			this.addressGroupBox.TabIndex = 113;
			this.addressGroupBox.TabStop = false;
			// 
			// addressTitleLabel
			// 
			this.addressTitleLabel.BackColor = System.Drawing.SystemColors.Window;
			this.addressTitleLabel.BackColor2 = System.Drawing.SystemColors.ControlDark;
			this.addressTitleLabel.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.addressTitleLabel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.addressTitleLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.addressTitleLabel.Location = new System.Drawing.Point(9, 19);
			this.addressTitleLabel.Name = "addressTitleLabel";
			this.addressTitleLabel.Size = new System.Drawing.Size(80, 30);
			this.addressTitleLabel.TabIndex = 106;
			this.addressTitleLabel.Text = "";
			this.addressTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// addressLabel
			// 
			this.addressLabel.BackColor = System.Drawing.SystemColors.Window;
			this.addressLabel.BackColor2 = System.Drawing.SystemColors.Window;
			this.addressLabel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.addressLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.addressLabel.Location = new System.Drawing.Point(89, 19);
			this.addressLabel.Name = "addressLabel";
			this.addressLabel.Size = new System.Drawing.Size(70, 30);
			this.addressLabel.TabIndex = 105;
			this.addressLabel.Text = "";
			this.addressLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// modelNameLabel
			// 
			this.modelNameLabel.BackColor = System.Drawing.SystemColors.Window;
			this.modelNameLabel.BackColor2 = System.Drawing.SystemColors.Window;
			this.modelNameLabel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.modelNameLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.modelNameLabel.Location = new System.Drawing.Point(393, 19);
			this.modelNameLabel.Name = "modelNameLabel";
			this.modelNameLabel.Size = new System.Drawing.Size(70, 30);
			this.modelNameLabel.TabIndex = 107;
			this.modelNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// modelNameTitleLabel
			// 
			this.modelNameTitleLabel.BackColor = System.Drawing.SystemColors.Window;
			this.modelNameTitleLabel.BackColor2 = System.Drawing.SystemColors.ControlDark;
			this.modelNameTitleLabel.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.modelNameTitleLabel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.modelNameTitleLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.modelNameTitleLabel.Location = new System.Drawing.Point(313, 19);
			this.modelNameTitleLabel.Name = "modelNameTitleLabel";
			this.modelNameTitleLabel.Size = new System.Drawing.Size(80, 30);
			this.modelNameTitleLabel.TabIndex = 108;
			this.modelNameTitleLabel.Text = "";
			this.modelNameTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// softPowerSaveGroupBox
			// 
			this.softPowerSaveGroupBox.Controls.Add(this.advancedPowerSaveControlPanel);
			this.softPowerSaveGroupBox.Controls.Add(this.eTControlPanel);
			this.softPowerSaveGroupBox.Location = new System.Drawing.Point(10, 67);
			this.softPowerSaveGroupBox.Name = "softPowerSaveGroupBox";
			this.softPowerSaveGroupBox.Size = new System.Drawing.Size(473, 148);
			this.softPowerSaveGroupBox.TabIndex = 114;
			this.softPowerSaveGroupBox.TabStop = false;
			// 
			// advancedPowerSaveControlPanel
			// 
			this.advancedPowerSaveControlPanel.Controls.Add(this.advancedPowerSaveControlOffButton);
			this.advancedPowerSaveControlPanel.Controls.Add(this.advancedPowerSaveControlOnButton);
			this.advancedPowerSaveControlPanel.Controls.Add(this.advancedPowerSaveControlTitleLabel);
			this.advancedPowerSaveControlPanel.Location = new System.Drawing.Point(12, 85);
			this.advancedPowerSaveControlPanel.Name = "advancedPowerSaveControlPanel";
			this.advancedPowerSaveControlPanel.Size = new System.Drawing.Size(445, 50);
			this.advancedPowerSaveControlPanel.TabIndex = 106;
			// 
			// advancedPowerSaveControlOffButton
			// 
			this.advancedPowerSaveControlOffButton.Appearance = System.Windows.Forms.Appearance.Button;
			this.advancedPowerSaveControlOffButton.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.advancedPowerSaveControlOffButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.advancedPowerSaveControlOffButton.ImageIndex = 0;
			this.advancedPowerSaveControlOffButton.ImageList = this.stateImageList;
			this.advancedPowerSaveControlOffButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.advancedPowerSaveControlOffButton.Location = new System.Drawing.Point(324, 7);
			this.advancedPowerSaveControlOffButton.Name = "advancedPowerSaveControlOffButton";
			this.advancedPowerSaveControlOffButton.Size = new System.Drawing.Size(120, 36);
			this.advancedPowerSaveControlOffButton.TabIndex = 116;
			this.advancedPowerSaveControlOffButton.TabStop = true;
			this.advancedPowerSaveControlOffButton.Text = "";
			this.advancedPowerSaveControlOffButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.advancedPowerSaveControlOffButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.advancedPowerSaveControlOffButton.UseVisualStyleBackColor = true;
			this.advancedPowerSaveControlOffButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			// 
			// stateImageList
			// 
			this.stateImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("stateImageList.ImageStream")));
			this.stateImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.stateImageList.Images.SetKeyName(0, "OffImage");
			this.stateImageList.Images.SetKeyName(1, "OnImage");
			// 
			// advancedPowerSaveControlOnButton
			// 
			this.advancedPowerSaveControlOnButton.Appearance = System.Windows.Forms.Appearance.Button;
			this.advancedPowerSaveControlOnButton.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.advancedPowerSaveControlOnButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.advancedPowerSaveControlOnButton.ImageIndex = 0;
			this.advancedPowerSaveControlOnButton.ImageList = this.stateImageList;
			this.advancedPowerSaveControlOnButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.advancedPowerSaveControlOnButton.Location = new System.Drawing.Point(201, 7);
			this.advancedPowerSaveControlOnButton.Name = "advancedPowerSaveControlOnButton";
			this.advancedPowerSaveControlOnButton.Size = new System.Drawing.Size(120, 36);
			this.advancedPowerSaveControlOnButton.TabIndex = 115;
			this.advancedPowerSaveControlOnButton.TabStop = true;
			this.advancedPowerSaveControlOnButton.Text = "";
			this.advancedPowerSaveControlOnButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.advancedPowerSaveControlOnButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.advancedPowerSaveControlOnButton.UseVisualStyleBackColor = true;
			this.advancedPowerSaveControlOnButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			// 
			// advancedPowerSaveControlTitleLabel
			// 
			this.advancedPowerSaveControlTitleLabel.BackColor = System.Drawing.SystemColors.Window;
			this.advancedPowerSaveControlTitleLabel.BackColor2 = System.Drawing.SystemColors.ControlDark;
			this.advancedPowerSaveControlTitleLabel.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.advancedPowerSaveControlTitleLabel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.advancedPowerSaveControlTitleLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.advancedPowerSaveControlTitleLabel.Location = new System.Drawing.Point(8, 5);
			this.advancedPowerSaveControlTitleLabel.Name = "advancedPowerSaveControlTitleLabel";
			this.advancedPowerSaveControlTitleLabel.Size = new System.Drawing.Size(180, 40);
			this.advancedPowerSaveControlTitleLabel.TabIndex = 109;
			this.advancedPowerSaveControlTitleLabel.Tag = "";
			this.advancedPowerSaveControlTitleLabel.Text = "";
			this.advancedPowerSaveControlTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// eTControlPanel
			// 
			this.eTControlPanel.Controls.Add(this.eTControlOffButton);
			this.eTControlPanel.Controls.Add(this.eTControlOnButton);
			this.eTControlPanel.Controls.Add(this.eTControlTitleLabel);
			this.eTControlPanel.Location = new System.Drawing.Point(12, 22);
			this.eTControlPanel.Name = "eTControlPanel";
			this.eTControlPanel.Size = new System.Drawing.Size(445, 50);
			this.eTControlPanel.TabIndex = 105;
			// 
			// eTControlOffButton
			// 
			this.eTControlOffButton.Appearance = System.Windows.Forms.Appearance.Button;
			this.eTControlOffButton.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.eTControlOffButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.eTControlOffButton.ImageIndex = 0;
			this.eTControlOffButton.ImageList = this.stateImageList;
			this.eTControlOffButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.eTControlOffButton.Location = new System.Drawing.Point(324, 7);
			this.eTControlOffButton.Name = "eTControlOffButton";
			this.eTControlOffButton.Size = new System.Drawing.Size(120, 36);
			this.eTControlOffButton.TabIndex = 118;
			this.eTControlOffButton.TabStop = true;
			this.eTControlOffButton.Text = "";
			this.eTControlOffButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.eTControlOffButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.eTControlOffButton.UseVisualStyleBackColor = true;
			this.eTControlOffButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			// 
			// eTControlOnButton
			// 
			this.eTControlOnButton.Appearance = System.Windows.Forms.Appearance.Button;
			this.eTControlOnButton.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.eTControlOnButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.eTControlOnButton.ImageIndex = 0;
			this.eTControlOnButton.ImageList = this.stateImageList;
			this.eTControlOnButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.eTControlOnButton.Location = new System.Drawing.Point(201, 7);
			this.eTControlOnButton.Name = "eTControlOnButton";
			this.eTControlOnButton.Size = new System.Drawing.Size(120, 36);
			this.eTControlOnButton.TabIndex = 117;
			this.eTControlOnButton.TabStop = true;
			this.eTControlOnButton.Text = "";
			this.eTControlOnButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.eTControlOnButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.eTControlOnButton.UseVisualStyleBackColor = true;
			this.eTControlOnButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			// 
			// eTControlTitleLabel
			// 
			this.eTControlTitleLabel.BackColor = System.Drawing.SystemColors.Window;
			this.eTControlTitleLabel.BackColor2 = System.Drawing.SystemColors.ControlDark;
			this.eTControlTitleLabel.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.eTControlTitleLabel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.eTControlTitleLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.eTControlTitleLabel.Location = new System.Drawing.Point(8, 5);
			this.eTControlTitleLabel.Name = "eTControlTitleLabel";
			this.eTControlTitleLabel.Size = new System.Drawing.Size(180, 40);
			this.eTControlTitleLabel.TabIndex = 109;
			this.eTControlTitleLabel.Tag = "";
			this.eTControlTitleLabel.Text = "";
			this.eTControlTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// SoftPowerSaveSettingForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(494, 272);
			this.ControlBox = false;
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.applyButton);
			this.Controls.Add(this.addressGroupBox);
			this.Controls.Add(this.softPowerSaveGroupBox);
			this.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(510, 310);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(510, 310);
			this.Name = "SoftPowerSaveSettingForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "";
			this.Load += new System.EventHandler(this.SoftPowerSaveSettingForm_Load);
			this.addressGroupBox.ResumeLayout(false);
			this.softPowerSaveGroupBox.ResumeLayout(false);
			this.advancedPowerSaveControlPanel.ResumeLayout(false);
			this.eTControlPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Button changeAddressButton;
		private GradientLabel modelNameLabel;
		private GradientLabel modelNameTitleLabel;
		private GradientLabel addressLabel;
		private GradientLabel addressTitleLabel;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button closeButton;
		private System.Windows.Forms.Button applyButton;
		private System.Windows.Forms.GroupBox addressGroupBox;
		private System.Windows.Forms.GroupBox softPowerSaveGroupBox;
		private System.Windows.Forms.Panel eTControlPanel;
		private GradientLabel eTControlTitleLabel;
		private System.Windows.Forms.ImageList stateImageList;
		private System.Windows.Forms.RadioButton eTControlOnButton;
		private System.Windows.Forms.RadioButton eTControlOffButton;
		private System.Windows.Forms.Panel advancedPowerSaveControlPanel;
		private System.Windows.Forms.RadioButton advancedPowerSaveControlOffButton;
		private System.Windows.Forms.RadioButton advancedPowerSaveControlOnButton;
		private GradientLabel advancedPowerSaveControlTitleLabel;
	}
}
