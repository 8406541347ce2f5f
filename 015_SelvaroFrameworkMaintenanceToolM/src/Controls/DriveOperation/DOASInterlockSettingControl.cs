/*
 * A two-choice radio-button panel shows and edits the DOAS interlock setting of a drive operation.
 * Setting InterlockStatus checks the matching button, and clicking a button writes the matching
 * value back into the same field, so the property and the buttons stay in step both ways. The
 * constructor builds the child controls before touching the field, and both buttons are made
 * visible once there.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Common;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation
{
	public class DOASInterlockSettingControl : AbstractDriveOperationSettingControl
	{
		/// <summary>
		/// Backing value shared by the property and the click handler; any value other than ON or
		/// OFF leaves both buttons unchecked.
		/// </summary>
		MtNetLibrary.DriveOperationDisplayModel.DOASInterlock interlockStatus;
		readonly IContainer components;
		private System.Windows.Forms.RadioButton radioButton01;
		private System.Windows.Forms.RadioButton radioButton02;
		private GradientLabel gradientLabel1;
		[Category("表示")]
		[DefaultValue(default(MtNetLibrary.DriveOperationDisplayModel.DOASInterlock))]
		[Description("運転操作 DOAS連動制御 を設定します。")]
		public MtNetLibrary.DriveOperationDisplayModel.DOASInterlock InterlockStatus
		{
			get { return interlockStatus; }
			set
			{
				interlockStatus = value;
				ChangeInterlockControlStatus();
			}
		}
		public DOASInterlockSettingControl()
		{
			InitializeComponent();
			// Runs after InitializeComponent because the following calls dereference the radio
			// buttons it creates.
			interlockStatus = default(MtNetLibrary.DriveOperationDisplayModel.DOASInterlock);
			SetInterlockControlVisibleLocation();
			ChangeInterlockControlStatus();
		}
		protected override void radioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			RadioButton radioButton = sender as RadioButton;
			base.radioButton_CheckedChanged(sender, e);
			// Checking one button unchecks its sibling, which also raises this event; returning
			// here lets only the newly checked button decide the value.
			if (!radioButton.Checked)
			{
				return;
			}
			if (radioButton.Equals(radioButton01))
			{
				// Writes the field, not the property, so ChangeInterlockControlStatus is not run
				// again from inside its own event.
				interlockStatus = MtNetLibrary.DriveOperationDisplayModel.DOASInterlock.DOASInterlockON;
			}
			else if (radioButton.Equals(radioButton02))
			{
				interlockStatus = MtNetLibrary.DriveOperationDisplayModel.DOASInterlock.DOASInterlockOFF;
			}
		}
		void SetInterlockControlVisibleLocation()
		{
			WndMsg.BeginUpdate(this);
			// IsActive is forced true while the buttons change and then restored, so the control's
			// prior active state survives the layout pass.
			bool oldIsActive = IsActive;
			try
			{
				IsActive = true;
				radioButton01.Visible = true;
				radioButton02.Visible = true;
			}
			finally
			{
				IsActive = oldIsActive;
				WndMsg.EndUpdate(this);
				Refresh();
			}
		}
		void ChangeInterlockControlStatus()
		{
			switch (interlockStatus)
			{
				case MtNetLibrary.DriveOperationDisplayModel.DOASInterlock.DOASInterlockON:
					radioButton01.Checked = true;
					break;
				case MtNetLibrary.DriveOperationDisplayModel.DOASInterlock.DOASInterlockOFF:
					radioButton02.Checked = true;
					break;
				// Reached by the default value: every direct child RadioButton is cleared, leaving
				// neither choice selected.
				default:
					foreach (Control control in Controls)
					{
						if (control is RadioButton radioButton)
						{
							radioButton.Checked = false;
						}
					}
					break;
			}
		}
		protected override void Dispose(bool disposing)
		{
			if ((disposing) && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DOASInterlockSettingControl));
			this.radioButton01 = new System.Windows.Forms.RadioButton();
			this.radioButton02 = new System.Windows.Forms.RadioButton();
			this.gradientLabel1 = new MaintenanceTool.MaintenanceToolNet.GradientLabel();
			this.SuspendLayout();
			this.ledImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ledImageList.ImageStream")));
			this.ledImageList.Images.SetKeyName(0, "ledBlue.gif");
			this.ledImageList.Images.SetKeyName(1, "ledGray.gif");
			resources.ApplyResources(this.radioButton01, "radioButton01");
			this.radioButton01.ImageList = this.ledImageList;
			this.radioButton01.Name = "radioButton01";
			this.radioButton01.TabStop = true;
			this.radioButton01.UseVisualStyleBackColor = true;
			this.radioButton01.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			resources.ApplyResources(this.radioButton02, "radioButton02");
			this.radioButton02.ImageList = this.ledImageList;
			this.radioButton02.Name = "radioButton02";
			this.radioButton02.TabStop = true;
			this.radioButton02.UseVisualStyleBackColor = true;
			this.radioButton02.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			this.gradientLabel1.BackColor = System.Drawing.SystemColors.Window;
			this.gradientLabel1.BackColor2 = System.Drawing.SystemColors.ControlDark;
			this.gradientLabel1.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			resources.ApplyResources(this.gradientLabel1, "gradientLabel1");
			this.gradientLabel1.Name = "gradientLabel1";
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.radioButton01);
			this.Controls.Add(this.radioButton02);
			this.Controls.Add(this.gradientLabel1);
			this.Name = "DOASInterlockSettingControl";
			resources.ApplyResources(this, "$this");
			this.Controls.SetChildIndex(this.gradientLabel1, 0);
			this.Controls.SetChildIndex(this.radioButton02, 0);
			this.Controls.SetChildIndex(this.radioButton01, 0);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
