/*
 * A damper setting panel offers up to three radio choices, Auto, Open and Close, for a drive
 * operation. HasDamperFunction and HasAutoDamper decide which buttons show and where they sit,
 * picking positions from a fixed slot list, while Damper decides which one is checked. Every
 * setter re-applies the check state after layout, and the click handler writes the chosen button
 * back into the shared damper field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Common;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation
{
	public class DamperSettingControl : AbstractDriveOperationSettingControl
	{
		MtNetLibrary.DriveOperationDisplayModel.Damper damper;
		bool hasDamperFunction;
		bool hasAutoDamper;
		readonly System.ComponentModel.IContainer components;
		private GradientLabel gradientLabel;
		private System.Windows.Forms.RadioButton radioButton01;
		private System.Windows.Forms.RadioButton radioButton02;
		private System.Windows.Forms.RadioButton radioButton03;
		/// <summary>
		/// Left-to-right slots on one row; a button's slot depends on which buttons are shown, not
		/// on its own identity.
		/// </summary>
		readonly List<Point> radioButtonLocationList = new List<Point>()
		{
			new Point(143, 1),
			new Point(252, 1),
			new Point(361, 1)
		};
		[Category("表示")]
		[DefaultValue(MtNetLibrary.DriveOperationDisplayModel.Damper.None)]
		[Description("運転操作 ダンパ を設定します。")]
		public MtNetLibrary.DriveOperationDisplayModel.Damper Damper
		{
			get { return damper; }
			set
			{
				damper = value;
				ChangeDamperRadioButtonStatus();
			}
		}
		[Category("表示")]
		[DefaultValue(false)]
		[Description("運転操作 ダンパ機能有無 を設定します。")]
		public bool HasDamperFunction
		{
			get { return hasDamperFunction; }
			set
			{
				// Layout runs before the check state so the check is applied to buttons in their
				// final visibility and position.
				hasDamperFunction = value;
				SetRadioButtonVisibleLocation();
				ChangeDamperRadioButtonStatus();
			}
		}
		[Category("表示")]
		[DefaultValue(false)]
		[Description("運転操作 ダンパ自動有無 を設定します。")]
		public bool HasAutoDamper
		{
			get { return hasAutoDamper; }
			set
			{
				hasAutoDamper = value;
				SetRadioButtonVisibleLocation();
				ChangeDamperRadioButtonStatus();
			}
		}
		public DamperSettingControl()
		{
			InitializeComponent();
			// None matches the DefaultValue attribute and makes ChangeDamperRadioButtonStatus
			// clear every button.
			damper = MtNetLibrary.DriveOperationDisplayModel.Damper.None;
			ChangeDamperRadioButtonStatus();
		}
		protected override void radioButton_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton radioButton = sender as RadioButton;
			base.radioButton_CheckedChanged(sender, e);
			// Unchecking the previous sibling also raises this event; only the button that became
			// checked updates the field.
			if (!radioButton.Checked)
			{
				return;
			}
			if (radioButton.Equals(radioButton01))
			{
				damper = MtNetLibrary.DriveOperationDisplayModel.Damper.Auto;
			}
			else if (radioButton.Equals(radioButton02))
			{
				// The field is written directly, so the property setter and its re-check logic are
				// not triggered from within the event.
				damper = MtNetLibrary.DriveOperationDisplayModel.Damper.Open;
			}
			else if (radioButton.Equals(radioButton03))
			{
				damper = MtNetLibrary.DriveOperationDisplayModel.Damper.Close;
			}
		}
		void SetRadioButtonVisibleLocation()
		{
			WndMsg.BeginUpdate(this);
			bool oldIsActive = IsActive;
			try
			{
				// All three buttons are hidden first so each branch only has to show the ones it
				// wants.
				IsActive = true;
				radioButton01.Visible = false;
				radioButton02.Visible = false;
				radioButton03.Visible = false;
				if (!hasDamperFunction)
				{
					NoDamperRadioButton();
					// Without a damper function the control is left inactive when the finally
					// block restores IsActive, while all three buttons are still placed in slots 0
					// to 2.
					oldIsActive = false;
				}
				else if (hasAutoDamper)
				{
					VisibleAll();
				}
				else
				{
					NoAutoRadioButton();
				}
			}
			finally
			{
				IsActive = oldIsActive;
				WndMsg.EndUpdate(this);
				Refresh();
			}
		}
		void NoDamperRadioButton()
		{
			radioButton01.Visible = true;
			radioButton01.Location = radioButtonLocationList[0];
			radioButton02.Visible = true;
			radioButton02.Location = radioButtonLocationList[1];
			radioButton03.Visible = true;
			radioButton03.Location = radioButtonLocationList[2];
		}
		void VisibleAll()
		{
			radioButton01.Visible = true;
			radioButton01.Location = radioButtonLocationList[0];
			radioButton02.Visible = true;
			radioButton02.Location = radioButtonLocationList[1];
			radioButton03.Visible = true;
			radioButton03.Location = radioButtonLocationList[2];
		}
		/// <summary>
		/// With a damper function but no Auto, Auto stays hidden and the rest shift left: Open goes
		/// to (143, 1) and Close to (252, 1).
		/// </summary>
		void NoAutoRadioButton()
		{
			radioButton02.Visible = true;
			radioButton02.Location = radioButtonLocationList[0];
			radioButton03.Visible = true;
			radioButton03.Location = radioButtonLocationList[1];
		}
		void ChangeDamperRadioButtonStatus()
		{
			switch (damper)
			{
				case MtNetLibrary.DriveOperationDisplayModel.Damper.Auto:
					radioButton01.Checked = true;
					break;
				case MtNetLibrary.DriveOperationDisplayModel.Damper.Open:
					radioButton02.Checked = true;
					break;
				case MtNetLibrary.DriveOperationDisplayModel.Damper.Close:
					radioButton03.Checked = true;
					break;
				// Damper.None or any unlisted value unchecks every direct child RadioButton; the
				// gradient label is skipped by the type test.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DamperSettingControl));
			this.gradientLabel = new MaintenanceTool.MaintenanceToolNet.GradientLabel();
			this.radioButton01 = new System.Windows.Forms.RadioButton();
			this.radioButton02 = new System.Windows.Forms.RadioButton();
			this.radioButton03 = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			this.ledImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ledImageList.ImageStream")));
			this.ledImageList.Images.SetKeyName(0, "ledBlue.gif");
			this.ledImageList.Images.SetKeyName(1, "ledGray.gif");
			this.gradientLabel.BackColor = System.Drawing.SystemColors.Window;
			this.gradientLabel.BackColor2 = System.Drawing.SystemColors.ControlDark;
			this.gradientLabel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			resources.ApplyResources(this.gradientLabel, "gradientLabel");
			this.gradientLabel.Name = "gradientLabel";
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
			resources.ApplyResources(this.radioButton03, "radioButton03");
			this.radioButton03.ImageList = this.ledImageList;
			this.radioButton03.Name = "radioButton03";
			this.radioButton03.TabStop = true;
			this.radioButton03.UseVisualStyleBackColor = true;
			this.radioButton03.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.radioButton03);
			this.Controls.Add(this.radioButton02);
			this.Controls.Add(this.radioButton01);
			this.Controls.Add(this.gradientLabel);
			this.Name = "DamperSettingControl";
			resources.ApplyResources(this, "$this");
			this.Controls.SetChildIndex(this.gradientLabel, 0);
			this.Controls.SetChildIndex(this.radioButton01, 0);
			this.Controls.SetChildIndex(this.radioButton02, 0);
			this.Controls.SetChildIndex(this.radioButton03, 0);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
