using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.DriveOperation
{
	partial class DriveOperationHVRFForm
	{
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージド リソースを破棄する場合は true を指定します。</param>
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DriveOperationHVRFForm));
			this.panel1 = new System.Windows.Forms.Panel();
			this.levPulseSettingControl_Flex1 = new LevPulseSettingControl_Flex();
			this.levPulseSettingControl_Flex2 = new LevPulseSettingControl_Flex();
			this.panel3 = new System.Windows.Forms.Panel();
			this.btnClose = new System.Windows.Forms.Button();
			this.flowLayoutPanel2 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label1 = new GradientLabel();
			this.label5 = new GradientLabel();
			this.label4 = new GradientLabel();
			this.guiAddrChgButton = new System.Windows.Forms.Button();
			this.label2 = new GradientLabel();
			this.panel1.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.levPulseSettingControl_Flex1);
			this.panel1.Controls.Add(this.levPulseSettingControl_Flex2);
			this.panel1.Controls.Add(this.panel3);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// levPulseSettingControl_Flex1
			// 
			this.levPulseSettingControl_Flex1.Address = 0;
			this.levPulseSettingControl_Flex1.DisableInvalidLev = false;
			this.levPulseSettingControl_Flex1.DriveOperationHVRFLib = null;
			resources.ApplyResources(this.levPulseSettingControl_Flex1, "levPulseSettingControl_Flex1");
			this.levPulseSettingControl_Flex1.LevNoArray = new eValveNo[] {
				eValveNo.LEV1,
				eValveNo.LEV2,
				eValveNo.LEV3};
			this.levPulseSettingControl_Flex1.Name = "levPulseSettingControl_Flex1";
			this.levPulseSettingControl_Flex1.TargetAddress = 0;
			// 
			// levPulseSettingControl_Flex2
			// 
			this.levPulseSettingControl_Flex2.Address = 0;
			this.levPulseSettingControl_Flex2.DisableInvalidLev = false;
			this.levPulseSettingControl_Flex2.DriveOperationHVRFLib = null;
			resources.ApplyResources(this.levPulseSettingControl_Flex2, "levPulseSettingControl_Flex2");
			this.levPulseSettingControl_Flex2.LevNoArray = new eValveNo[] {
				eValveNo.LEV1,
				eValveNo.LEV2,
				eValveNo.LEV3};
			this.levPulseSettingControl_Flex2.Name = "levPulseSettingControl_Flex2";
			this.levPulseSettingControl_Flex2.TargetAddress = 0;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.btnClose);
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.Name = "panel3";
			// 
			// btnClose
			// 
			resources.ApplyResources(this.btnClose, "btnClose");
			this.btnClose.Name = "btnClose";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// flowLayoutPanel2
			// 
			resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
			this.flowLayoutPanel2.Name = "flowLayoutPanel2";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.label1);
			this.panel2.Controls.Add(this.label5);
			this.panel2.Controls.Add(this.label4);
			this.panel2.Controls.Add(this.guiAddrChgButton);
			this.panel2.Controls.Add(this.label2);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.SystemColors.Window;
			this.label1.BackColor2 = System.Drawing.SystemColors.ControlDark;
			this.label1.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.SystemColors.Window;
			this.label5.BackColor2 = System.Drawing.SystemColors.Window;
			this.label5.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.SystemColors.Window;
			this.label4.BackColor2 = System.Drawing.SystemColors.Window;
			this.label4.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// guiAddrChgButton
			// 
			resources.ApplyResources(this.guiAddrChgButton, "guiAddrChgButton");
			this.guiAddrChgButton.Name = "guiAddrChgButton";
			this.guiAddrChgButton.UseVisualStyleBackColor = true;
			this.guiAddrChgButton.Click += new System.EventHandler(this.guiAddrChgButton_Click);
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.SystemColors.Window;
			this.label2.BackColor2 = System.Drawing.SystemColors.ControlDark;
			this.label2.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// DriveOperationHVRFForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.flowLayoutPanel2);
			this.Controls.Add(this.panel2);
			this.Name = "DriveOperationHVRFForm";
			this.Load += new System.EventHandler(this.DriveOperationHVRFForm_Load);
			this.panel1.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private GradientLabel label1;
		private GradientLabel label5;
		private GradientLabel label2;
		private System.Windows.Forms.Button guiAddrChgButton;
		private GradientLabel label4;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel flowLayoutPanel2;
		private LevPulseSettingControl_Flex levPulseSettingControl_Flex1;
		private LevPulseSettingControl_Flex levPulseSettingControl_Flex2;
		private System.Windows.Forms.Panel panel3;
	}
}
