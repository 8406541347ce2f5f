/*
 * Hosts a maintenance window for one unit, chosen by address, that reads and writes two groups of
 * settings: SV switch flags and values, and up to four LEV step values with Fix/Auto flags. The
 * constructor lays out the controls for the unit's attribute code and BcVersion, then reads the
 * unit's current SV and LEV state into the controls. The Read buttons read settings from the unit
 * through DriveOperationBc, the Write buttons send them, and the address button moves the window
 * to another unit. Each time the window leaves a unit, it records that unit's address and LEV
 * labels in restoreUnits, which the caller collects through GetRestoreUnits.
 */
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperation;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.DriveOperation
{
	internal class DriveOperationBcForm : AbstractForm
	{
		/// <summary>
		/// Builds the window for the unit at index adr of UnitAttributeInfo.
		/// isOpendFromDriveOperation decides whether closing or switching units first writes
		/// cleared settings back to the unit. The order matters: UpdateLayoutForUnit sets the LEV
		/// panel Tags that InitializeLev reads, so it must run first.
		/// </summary>
		public DriveOperationBcForm(int adr, bool isOpendFromDriveOperation) : base()
		{
			this.InitializeComponent();
			this.isOpenedFromDriveOperation = isOpendFromDriveOperation;
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.driveOperationBc = new DriveOperationBc(MainProcess.mtNetLibrary);
			this.unitAttribute = MainProcess.mtNetLibrary.UnitAttributeInfo[adr];
			// Collects the designer buttons into arrays in index order, so that element i of each
			// array matches bit i of the SV model arrays that ShowSv and SendSvSettings walk.
			this.svAButtons = new ToggleButton[]
			{
				this.svA0Button,
				this.svA1Button,
				this.svA2Button,
				this.svA3Button,
				this.svA4Button,
				this.svA5Button,
				this.svA6Button,
				this.svA7Button,
				this.svA8Button,
				this.svA9Button,
				this.svA10Button,
				this.svA11Button,
				this.svA12Button,
				this.svA13Button,
				this.svA14Button,
				this.svA15Button
			};
			foreach (ToggleButton toggleButton in this.svAButtons)
			{
				toggleButton.TextOn = "ON";
				toggleButton.TextOff = "OFF";
				toggleButton.State = false;
			}
			this.svBButtons = new ToggleButton[]
			{
				this.svB0Button,
				this.svB1Button,
				this.svB2Button,
				this.svB3Button,
				this.svB4Button,
				this.svB5Button,
				this.svB6Button,
				this.svB7Button,
				this.svB8Button,
				this.svB9Button,
				this.svB10Button,
				this.svB11Button,
				this.svB12Button,
				this.svB13Button,
				this.svB14Button,
				this.svB15Button
			};
			foreach (ToggleButton toggleButton2 in this.svBButtons)
			{
				toggleButton2.TextOn = "ON";
				toggleButton2.TextOff = "OFF";
				toggleButton2.State = false;
			}
			this.svCButtons = new ToggleButton[]
			{
				this.svC0Button,
				this.svC1Button,
				this.svC2Button,
				this.svC3Button,
				this.svC4Button,
				this.svC5Button,
				this.svC6Button,
				this.svC7Button,
				this.svC8Button,
				this.svC9Button,
				this.svC10Button,
				this.svC11Button,
				this.svC12Button,
				this.svC13Button,
				this.svC14Button,
				this.svC15Button
			};
			foreach (ToggleButton toggleButton3 in this.svCButtons)
			{
				toggleButton3.TextOn = "ON";
				toggleButton3.TextOff = "OFF";
				toggleButton3.State = false;
			}
			this.svMValueButtons = new ToggleButton[]
			{
				this.svM0ValueButton,
				this.svM1ValueButton,
				this.svM2ValueButton,
				this.svM3ValueButton,
				this.svM4ValueButton
			};
			foreach (ToggleButton toggleButton4 in this.svMValueButtons)
			{
				toggleButton4.TextOn = "ON";
				toggleButton4.TextOff = "OFF";
				toggleButton4.State = false;
			}
			this.svMPanels = new Panel[]
			{
				this.svM0Panel,
				this.svM1Panel,
				this.svM2Panel,
				this.svM3Panel,
				this.svM4Panel
			};
			this.svFixButtons = new ToggleButton[]
			{
				this.svFix0Button,
				this.svFix1Button,
				this.svFix2Button,
				this.svFix3Button,
				this.svFix4Button,
				this.svFix5Button,
				this.svFix6Button,
				this.svFix7Button,
				this.svFix8Button,
				this.svFix9Button,
				this.svFix10Button,
				this.svFix11Button,
				this.svFix12Button,
				this.svFix13Button,
				this.svFix14Button,
				this.svFix15Button
			};
			// Gives the fix buttons their On and Off texts from resources, which replace the texts
			// set in InitializeComponent.
			foreach (ToggleButton toggleButton12 in this.svFixButtons)
			{
				toggleButton12.TextOn = Resources.DriveOperationBcForm_SVFixed_On;
				toggleButton12.TextOff = Resources.DriveOperationBcForm_SVFixed_Off;
				toggleButton12.State = false;
			}
			this.svMFixButtons = new ToggleButton[]
			{
				this.svM0FixButton,
				this.svM1FixButton,
				this.svM2FixButton,
				this.svM3FixButton,
				this.svM4FixButton
			};
			foreach (ToggleButton toggleButton13 in this.svMFixButtons)
			{
				toggleButton13.TextOn = Resources.DriveOperationBcForm_SVFixed_On;
				toggleButton13.TextOff = Resources.DriveOperationBcForm_SVFixed_Off;
				toggleButton13.State = false;
			}
			this.levPanels = new Panel[]
			{
				this.lev1Panel,
				this.lev2Panel,
				this.lev3Panel,
				this.lev4Panel
			};
			this.levLabels = new Label[]
			{
				this.lev1Label,
				this.lev2Label,
				this.lev3Label,
				this.lev4Label
			};
			this.levFixButtons = new ToggleButton[]
			{
				this.lev1FixButton,
				this.lev2FixButton,
				this.lev3FixButton,
				this.lev4FixButton
			};
			foreach (ToggleButton toggleButton14 in this.levFixButtons)
			{
				toggleButton14.TextOn = Resources.DriveOperationBcForm_LEVFixed_On;
				toggleButton14.TextOff = Resources.DriveOperationBcForm_LEVFixed_Off;
				toggleButton14.State = false;
			}
			// Pads the address to at least three digits, so address 5 shows as "005".
			this.addressLabel.Text = this.unitAttribute.Address.ToString("000");
			this.addressNameLabel.Text = this.unitAttribute.AttributeName;
			this.UpdateLayoutForUnit();
			this.MonitorSvSettings();
			this.InitializeLev();
			this.restoreUnits = new List<DriveOperationBcRestoreUnit>();
		}

		/// <summary>
		/// Fits the controls to the current unit's attribute code and BcVersion. It first makes
		/// every panel visible and every button enabled, and sets every LEV panel Tag to true, so
		/// that switching units never keeps settings from the last unit. The first matching branch
		/// then hides what this unit lacks. A LEV panel's Tag holds a bool flag that
		/// SendLevSettings, MonitorLevSettings and InitializeLev check. The flag stays separate
		/// from Visible, because Visible reports false while the form or a parent is still hidden.
		/// </summary>
		private void UpdateLayoutForUnit()
		{
			this.SuspendLayout();
			List<Button> list = new List<Button>();
			list.AddRange(this.svAButtons);
			list.AddRange(this.svBButtons);
			list.AddRange(this.svCButtons);
			list.AddRange(this.svFixButtons);
			foreach (Button button in list)
			{
				button.Enabled = true;
			}
			this.otherSvPanel.Visible = true;
			this.svM0Panel.Visible = true;
			this.svM1Panel.Visible = true;
			this.svM2Panel.Visible = true;
			this.svM3Panel.Visible = true;
			this.svM4Panel.Visible = true;
			this.lev1FixButton.Enabled = true;
			this.lev2FixButton.Enabled = true;
			this.lev3FixButton.Enabled = true;
			this.lev4FixButton.Enabled = true;
			foreach (Panel panel in this.levPanels)
			{
				panel.Visible = true;
				panel.Tag = true;
			}
			// The cast needs the unit object to implement IBranchController; if it doesn't, the
			// cast throws InvalidCastException.
			bool flag = this.unitAttribute.AttributeCode == 132;
			int bcVersion = ((IBranchController)this.unitAttribute).BcVersion;
			if (flag && bcVersion == 10)
			{
				this.otherSvPanel.Visible = false;
				this.lev2Panel.Visible = false;
				this.lev2Panel.Tag = false;
				this.lev4Panel.Visible = false;
				this.lev4Panel.Tag = false;
			}
			else if (flag && bcVersion == 11)
			{
				this.svM1Panel.Visible = false;
				this.svM3Panel.Visible = false;
				this.svM4Panel.Visible = false;
				this.lev2Panel.Visible = false;
				this.lev2Panel.Tag = false;
			}
			else if (flag && bcVersion == 12)
			{
				this.svM1Panel.Visible = false;
				this.svM3Panel.Visible = false;
				this.svM4Panel.Visible = false;
				this.lev2Panel.Visible = false;
				this.lev2Panel.Tag = false;
			}
			else if (this.unitAttribute.AttributeCode == 166)
			{
				this.otherSvPanel.Visible = false;
				if (bcVersion == 13)
				{
					this.otherSvPanel.Visible = false;
					this.lev1Panel.Visible = false;
					this.lev1Panel.Tag = false;
					this.lev2Panel.Visible = false;
					this.lev2Panel.Tag = false;
					this.lev4Panel.Visible = false;
					this.lev4Panel.Tag = false;
				}
			}
			else if ((this.unitAttribute.AttributeCode == 132 && ((IBranchController)this.unitAttribute).BcVersion >= 8) || this.unitAttribute.AttributeCode == 167)
			{
				this.svM4Panel.Visible = false;
			}
			else if ((this.unitAttribute.AttributeCode == 132 && ((IBranchController)this.unitAttribute).BcVersion >= 3) || this.unitAttribute.AttributeCode == 167)
			{
				this.svM2Panel.Visible = false;
				this.svM3Panel.Visible = false;
				this.svM4Panel.Visible = false;
			}
			else if (this.unitAttribute.AttributeCode == 132 && this.unitAttribute.KisyuCode == 6 && this.unitAttribute.TypeCode == 49)
			{
				foreach (Button button2 in list)
				{
					button2.Enabled = false;
				}
				this.svM1Panel.Visible = false;
				this.svM2Panel.Visible = false;
				this.svM3Panel.Visible = false;
				this.lev2FixButton.Enabled = false;
				this.lev4FixButton.Enabled = false;
			}
			else
			{
				this.svM1Panel.Visible = false;
				this.svM2Panel.Visible = false;
				this.svM3Panel.Visible = false;
				this.svM4Panel.Visible = false;
			}
			this.ResumeLayout();
		}

		/// <summary>
		/// Moves a LEV step shown as text by plusMinus and clamps the result. For example, "095"
		/// plus 20 gives "115", and "2990" plus 20 gives 3010, which clamps to "3000". adrStr must
		/// parse as an integer or int.Parse throws.
		/// </summary>
		private string AddLevStep(string adrStr, int plusMinus)
		{
			int num = int.Parse(adrStr);
			num = num + plusMinus;
			num = this.ClampLevStep(num);
			return num.ToString("000");
		}

		/// <summary>
		/// Keeps a LEV step within 0 to 3000. Values inside the range pass through unchanged.
		/// </summary>
		private int ClampLevStep(int adrInt)
		{
			if (adrInt > 3000)
			{
				adrInt = 3000;
			}
			else if (adrInt < 0)
			{
				adrInt = 0;
			}
			return adrInt;
		}

		/// <summary>
		/// index is the 1-based LEV number, so LEV 1 uses element 0 of the label and fix arrays.
		/// The step is clamped before display, so the label always holds digits that
		/// SendLevSettings can parse back.
		/// </summary>
		private void ShowLev(DriveOperationBcLevModel levInfo, int index)
		{
			int num = index - 1;
			this.levLabels[num].Text = this.ClampLevStep(levInfo.LevStep).ToString("000");
			if (levInfo.LevFlag == DriveOperationBcLevModel.Flag.On)
			{
				this.levFixButtons[num].State = true;
				return;
			}
			this.levFixButtons[num].State = false;
		}

		/// <summary>
		/// Copies a read SV model into the buttons. The 16 A/B/C columns share one fix flag per
		/// index. The 5 M entries each have their own fix flag and value. A button is on only when
		/// its entry equals On; any other value shows as off.
		/// </summary>
		private void ShowSv(DriveOperationBcSvModel svInfo)
		{
			for (int i = 0; i < 16; i++)
			{
				if (svInfo.svABCFlag[i] == DriveOperationBcSvModel.Flag.On)
				{
					this.svFixButtons[i].State = true;
				}
				else
				{
					this.svFixButtons[i].State = false;
				}
				if (svInfo.svAValue[i] == DriveOperationBcSvModel.SvValue.On)
				{
					this.svAButtons[i].State = true;
				}
				else
				{
					this.svAButtons[i].State = false;
				}
				if (svInfo.svBValue[i] == DriveOperationBcSvModel.SvValue.On)
				{
					this.svBButtons[i].State = true;
				}
				else
				{
					this.svBButtons[i].State = false;
				}
				if (svInfo.svCValue[i] == DriveOperationBcSvModel.SvValue.On)
				{
					this.svCButtons[i].State = true;
				}
				else
				{
					this.svCButtons[i].State = false;
				}
			}
			for (int j = 0; j < 5; j++)
			{
				if (svInfo.svMFlag[j] == DriveOperationBcSvModel.Flag.On)
				{
					this.svMFixButtons[j].State = true;
				}
				else
				{
					this.svMFixButtons[j].State = false;
				}
				if (svInfo.svMValue[j] == DriveOperationBcSvModel.SvValue.On)
				{
					this.svMValueButtons[j].State = true;
				}
				else
				{
					this.svMValueButtons[j].State = false;
				}
			}
		}

		/// <summary>
		/// Builds an SV model from the buttons and sends it to the current unit. An M entry on a
		/// hidden panel is always sent as Off. Visible also reads false when otherSvPanel is
		/// hidden, so a unit with no M group sends all M entries Off. The model goes out at most
		/// twice: once with svSendFlag On when any entry is fixed, once with Off when any entry is
		/// not fixed. The result is false if either send fails. If neither check holds, nothing is
		/// sent and the result is true.
		/// </summary>
		private bool SendSvSettings()
		{
			bool result = true;
			DriveOperationBcSvModel driveOperationBcSvModel = new DriveOperationBcSvModel();
			driveOperationBcSvModel.ToAddress = this.unitAttribute.Address;
			for (int i = 0; i < 16; i++)
			{
				if (!this.svFixButtons[i].State)
				{
					driveOperationBcSvModel.svABCFlag[i] = DriveOperationBcSvModel.Flag.Off;
				}
				else
				{
					driveOperationBcSvModel.svABCFlag[i] = DriveOperationBcSvModel.Flag.On;
				}
				if (!this.svAButtons[i].State)
				{
					driveOperationBcSvModel.svAValue[i] = DriveOperationBcSvModel.SvValue.Off;
				}
				else
				{
					driveOperationBcSvModel.svAValue[i] = DriveOperationBcSvModel.SvValue.On;
				}
				if (!this.svBButtons[i].State)
				{
					driveOperationBcSvModel.svBValue[i] = DriveOperationBcSvModel.SvValue.Off;
				}
				else
				{
					driveOperationBcSvModel.svBValue[i] = DriveOperationBcSvModel.SvValue.On;
				}
				if (!this.svCButtons[i].State)
				{
					driveOperationBcSvModel.svCValue[i] = DriveOperationBcSvModel.SvValue.Off;
				}
				else
				{
					driveOperationBcSvModel.svCValue[i] = DriveOperationBcSvModel.SvValue.On;
				}
			}
			for (int j = 0; j < 5; j++)
			{
				if (!this.svMPanels[j].Visible || !this.svMFixButtons[j].State)
				{
					driveOperationBcSvModel.svMFlag[j] = DriveOperationBcSvModel.Flag.Off;
				}
				else
				{
					driveOperationBcSvModel.svMFlag[j] = DriveOperationBcSvModel.Flag.On;
				}
				if (!this.svMPanels[j].Visible || !this.svMValueButtons[j].State)
				{
					driveOperationBcSvModel.svMValue[j] = DriveOperationBcSvModel.SvValue.Off;
				}
				else
				{
					driveOperationBcSvModel.svMValue[j] = DriveOperationBcSvModel.SvValue.On;
				}
			}
			if (driveOperationBcSvModel.HasFixedSv())
			{
				driveOperationBcSvModel.svSendFlag = DriveOperationBcSvModel.Flag.On;
				// svMEnableBits travels with each send. It is kept current by UpdateSvMEnableBits,
				// which runs from Shown and after each unit switch.
				if (!this.driveOperationBc.SendSv(driveOperationBcSvModel, this.svMEnableBits))
				{
					result = false;
				}
			}
			if (driveOperationBcSvModel.HasUnfixSv())
			{
				driveOperationBcSvModel.svSendFlag = DriveOperationBcSvModel.Flag.Off;
				if (!this.driveOperationBc.SendSv(driveOperationBcSvModel, this.svMEnableBits))
				{
					result = false;
				}
			}
			return result;
		}

		/// <summary>
		/// Reads SV settings from the current unit. The buttons change only on success, so a failed
		/// read leaves the previous display. The result tells the Read button whether to warn.
		/// </summary>
		private bool MonitorSvSettings()
		{
			DriveOperationBcSvModel driveOperationBcSvModel = new DriveOperationBcSvModel();
			driveOperationBcSvModel.ToAddress = this.unitAttribute.Address;
			DriveOperationBcSvModel driveOperationBcSvModel2 = this.driveOperationBc.MonitorSv(driveOperationBcSvModel);
			if (driveOperationBcSvModel2.IsMonitorSuccsess)
			{
				this.ShowSv(driveOperationBcSvModel2);
			}
			return driveOperationBcSvModel2.IsMonitorSuccsess;
		}

		/// <summary>
		/// Sends each active LEV to the unit in its own message. A LEV counts as active when its
		/// fix button is enabled and its panel Tag is true; InitializeLev disables the fix button
		/// when the unit reports the LEV as not valid. Failed LEV numbers are joined with commas
		/// for the message. If LEV 2 and 4 fail, faultPortStr becomes "2,4" and the result is
		/// false.
		/// </summary>
		private bool SendLevSettings(out string faultPortStr)
		{
			bool result = true;
			faultPortStr = "";
			int num = 4;
			for (int i = 1; i <= num; i++)
			{
				if (this.levFixButtons[i - 1].Enabled && (bool)this.levPanels[i - 1].Tag)
				{
					DriveOperationBcLevModel driveOperationBcLevModel = new DriveOperationBcLevModel();
					driveOperationBcLevModel.ToAddress = this.unitAttribute.Address;
					driveOperationBcLevModel.LevNo = i;
					// The label text comes from AddLevStep or ShowLev, both of which write clamped
					// integers, so the parse expects only those values.
					driveOperationBcLevModel.LevStep = int.Parse(this.levLabels[i - 1].Text);
					if (!this.levFixButtons[i - 1].State)
					{
						driveOperationBcLevModel.LevFlag = DriveOperationBcLevModel.Flag.Off;
					}
					else
					{
						driveOperationBcLevModel.LevFlag = DriveOperationBcLevModel.Flag.On;
					}
					if (!this.driveOperationBc.SendLev(driveOperationBcLevModel))
					{
						faultPortStr += ((faultPortStr == "") ? i.ToString() : ("," + i.ToString()));
						result = false;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Drops the list of failed LEVs. The close and address-change paths use this overload and
		/// ignore the result.
		/// </summary>
		private bool SendLevSettings()
		{
			string text;
			return this.SendLevSettings(out text);
		}

		/// <summary>
		/// Reads each LEV whose panel Tag is true and shows only the reads that succeed. It
		/// collects the failed numbers the same way SendLevSettings does.
		/// </summary>
		private bool MonitorLevSettings(out string faultPortStr)
		{
			bool result = true;
			faultPortStr = "";
			for (int i = 1; i <= 4; i++)
			{
				if ((bool)this.levPanels[i - 1].Tag)
				{
					DriveOperationBcLevModel driveOperationBcLevModel = new DriveOperationBcLevModel();
					driveOperationBcLevModel.ToAddress = this.unitAttribute.Address;
					driveOperationBcLevModel.LevNo = i;
					DriveOperationBcLevModel driveOperationBcLevModel2 = this.driveOperationBc.MonitorLev(driveOperationBcLevModel);
					if (driveOperationBcLevModel2.IsMonitorSuccess)
					{
						this.ShowLev(driveOperationBcLevModel2, i);
					}
					else
					{
						faultPortStr += ((faultPortStr == "") ? i.ToString() : ("," + i.ToString()));
						result = false;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Reads each active LEV at load time. Unlike MonitorLevSettings, it shows the result
		/// whether or not the read worked. The fix button becomes enabled only when the unit
		/// reports the LEV as valid, and SendLevSettings then skips any LEV whose button is
		/// disabled.
		/// </summary>
		private void InitializeLev()
		{
			for (int i = 1; i <= 4; i++)
			{
				if ((bool)this.levPanels[i - 1].Tag)
				{
					DriveOperationBcLevModel driveOperationBcLevModel = new DriveOperationBcLevModel();
					driveOperationBcLevModel.ToAddress = this.unitAttribute.Address;
					driveOperationBcLevModel.LevNo = i;
					DriveOperationBcLevModel driveOperationBcLevModel2 = this.driveOperationBc.MonitorLev(driveOperationBcLevModel);
					this.ShowLev(driveOperationBcLevModel2, i);
					this.levFixButtons[i - 1].Enabled = driveOperationBcLevModel2.IsValid;
				}
			}
		}

		/// <summary>
		/// Returns a copy, with one entry for each time the window left a unit, in order; the same
		/// address can repeat.
		/// </summary>
		internal DriveOperationBcRestoreUnit[] GetRestoreUnits()
		{
			return this.restoreUnits.ToArray();
		}

		/// <summary>
		/// Rebuilds the mask of visible M panels, where bit n is set when panel n shows. If M0 and
		/// M2 are the only visible panels, the mask is 1 | 4 = 5. If otherSvPanel is hidden, every
		/// M panel reads as not visible and the mask is 0.
		/// </summary>
		private void UpdateSvMEnableBits()
		{
			this.svMEnableBits = 0;
			int num = 0;
			int num2 = this.svMPanels.Length;
			while (num < num2)
			{
				Panel panel = this.svMPanels[num];
				if (panel.Visible)
				{
					this.svMEnableBits |= 1 << num;
				}
				num++;
			}
		}

		/// <summary>
		/// Builds the mask once the form is on screen. Until then, Visible reports false for every
		/// panel and the mask would be 0.
		/// </summary>
		private void DriveOperationBcForm_Shown(object sender, EventArgs e)
		{
			this.UpdateSvMEnableBits();
		}

		/// <summary>
		/// Clears only the fix flags of the 16 A/B/C indexes and the 5 M entries. The ON/OFF values
		/// stay, so the next write sends them unfixed. It is also called directly with null
		/// arguments, which it never reads.
		/// </summary>
		private void svClearButton_Click(object sender, EventArgs e)
		{
			List<ToggleButton> list = new List<ToggleButton>();
			list.AddRange(this.svFixButtons);
			list.AddRange(this.svMFixButtons);
			foreach (ToggleButton toggleButton in list)
			{
				toggleButton.State = false;
			}
		}

		/// <summary>
		/// Each add button's Tag holds its step ("4", "6", "10" or "20", set in
		/// InitializeComponent). The same handler serves all four buttons of LEV 1. The three
		/// handlers that follow do the same for LEV 2 to 4.
		/// </summary>
		private void lev1AddButton_Click(object sender, EventArgs e)
		{
			Button button = (Button)sender;
			this.lev1Label.Text = this.AddLevStep(this.lev1Label.Text, int.Parse(button.Tag.ToString()));
		}

		private void lev2AddButton_Click(object sender, EventArgs e)
		{
			Button button = (Button)sender;
			this.lev2Label.Text = this.AddLevStep(this.lev2Label.Text, int.Parse(button.Tag.ToString()));
		}

		private void lev3AddButton_Click(object sender, EventArgs e)
		{
			Button button = (Button)sender;
			this.lev3Label.Text = this.AddLevStep(this.lev3Label.Text, int.Parse(button.Tag.ToString()));
		}

		private void lev4AddButton_Click(object sender, EventArgs e)
		{
			Button button = (Button)sender;
			this.lev4Label.Text = this.AddLevStep(this.lev4Label.Text, int.Parse(button.Tag.ToString()));
		}

		/// <summary>
		/// When the window was not opened from drive operation, it first writes the unit back with
		/// every SV and LEV fix flag released. In every case it then records the address and LEV
		/// label values in restoreUnits before closing.
		/// </summary>
		private void closeButton_Click(object sender, EventArgs e)
		{
			if (!this.isOpenedFromDriveOperation)
			{
				this.svClearButton_Click(null, null);
				this.SendSvSettings();
				this.lev1FixButton.State = false;
				this.lev2FixButton.State = false;
				this.lev3FixButton.State = false;
				this.lev4FixButton.State = false;
				this.SendLevSettings();
			}
			DriveOperationBcRestoreUnit driveOperationBcRestoreUnit = new DriveOperationBcRestoreUnit();
			driveOperationBcRestoreUnit.Address = this.unitAttribute.Address;
			driveOperationBcRestoreUnit.LevValues = new int[this.levLabels.Length];
			for (int i = 0; i < this.levLabels.Length; i++)
			{
				// Conversion.Val reads the leading number from the label text, so "115" becomes
				// 115 and text with no leading digits becomes 0.
				driveOperationBcRestoreUnit.LevValues[i] = (int)Conversion.Val(this.levLabels[i].Text);
			}
			this.restoreUnits.Add(driveOperationBcRestoreUnit);
			base.Close();
		}

		/// <summary>
		/// Moves the window to another unit. Like closing, it first releases the current unit's
		/// fixes unless the window was opened from drive operation.
		/// </summary>
		private void changeAddressButton_Click(object sender, EventArgs e)
		{
			if (!this.isOpenedFromDriveOperation)
			{
				this.svClearButton_Click(null, null);
				this.SendSvSettings();
				this.lev1FixButton.State = false;
				this.lev2FixButton.State = false;
				this.lev3FixButton.State = false;
				this.lev4FixButton.State = false;
				this.SendLevSettings();
			}
			int rsAdr;
			// Asks for an address until one is accepted. The current address ends the loop with no
			// change. Another address is accepted only if it is in range, has attribute code 132
			// or 166, is not a target unit of DriveOperationNewBcForm, and its unit can operate.
			// Code 132 or 166 that cannot operate gets message 001; any other in-range address
			// gets message 002. Either way the prompt shows again.
			for (;;)
			{
				rsAdr = MainteAppliCommon.CallChangeAdrForm(this.unitAttribute.Address);
				if (rsAdr == this.unitAttribute.Address)
				{
					break;
				}
				if (rsAdr >= 0)
				{
					if (rsAdr < MainProcess.mtNetLibrary.UnitAttributeInfo.Length)
					{
						UnitAttribute ua = MainProcess.mtNetLibrary.UnitAttributeInfo[rsAdr];
						if (ua.AttributeCode == 132 || ua.AttributeCode == 166)
						{
							if (!DriveOperationNewBcForm.IsTargetUnit(ua))
							{
								if (ua.IUnitEnables.CanOperate())
								{
									break;
								}
								MessageBox.Show(this, Resources.DriveOperationBcForm_Message_001, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
								continue;
							}
						}
						MessageBox.Show(this, Resources.DriveOperationBcForm_Message_002, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
					}
				}
			}
			// Records the unit being left, then reloads the layout, M mask, SV and LEV for the new
			// unit. The same steps as the constructor run, plus the mask update, because Shown has
			// already fired. The form stays disabled during the reads, so input cannot reach
			// controls that are being rebuilt.
			if (rsAdr > 0 && rsAdr != this.unitAttribute.Address)
			{
				base.Enabled = false;
				DriveOperationBcRestoreUnit driveOperationBcRestoreUnit = new DriveOperationBcRestoreUnit();
				driveOperationBcRestoreUnit.Address = this.unitAttribute.Address;
				driveOperationBcRestoreUnit.LevValues = new int[this.levLabels.Length];
				for (int i = 0; i < this.levLabels.Length; i++)
				{
					driveOperationBcRestoreUnit.LevValues[i] = (int)Conversion.Val(this.levLabels[i].Text);
				}
				this.restoreUnits.Add(driveOperationBcRestoreUnit);
				this.unitAttribute = MainProcess.mtNetLibrary.UnitAttributeInfo[rsAdr];
				this.addressLabel.Text = this.unitAttribute.Address.ToString("000");
				this.addressNameLabel.Text = this.unitAttribute.AttributeName;
				this.UpdateLayoutForUnit();
				this.UpdateSvMEnableBits();
				this.MonitorSvSettings();
				this.InitializeLev();
				base.Enabled = true;
			}
		}

		private void DriveOperationBcForm_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		/// <summary>
		/// The message joins the SV prefix with the write-failure text.
		/// </summary>
		private void svWriteButton_Click(object sender, EventArgs e)
		{
			if (!this.SendSvSettings())
			{
				MessageBox.Show(this, string.Format("{0}{1}", Resources.DriveOperationBcForm_Message_SV, Resources.DriveOperationBcForm_Message_003), Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
		}

		private void svReadButton_Click(object sender, EventArgs e)
		{
			if (!this.MonitorSvSettings())
			{
				MessageBox.Show(this, string.Format("{0}{1}", Resources.DriveOperationBcForm_Message_SV, Resources.DriveOperationBcForm_Message_004), Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// The LEV message puts the comma list of failed LEV numbers between the prefix and the
		/// failure text.
		/// </summary>
		private void levWriteButton_Click(object sender, EventArgs e)
		{
			string text;
			if (!this.SendLevSettings(out text))
			{
				MessageBox.Show(this, string.Format("{0}{1}{2}", Resources.DriveOperationBcForm_Message_LEV, text, Resources.DriveOperationBcForm_Message_003), Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
		}

		private void levReadButton_Click(object sender, EventArgs e)
		{
			string text;
			if (!this.MonitorLevSettings(out text))
			{
				MessageBox.Show(this, string.Format("{0}{1}{2}", Resources.DriveOperationBcForm_Message_LEV, text, Resources.DriveOperationBcForm_Message_004), Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Finds the clicked button's index by reference; the index stays -1 if the sender is not
		/// in svAButtons. If B and C at that index are both on, the A button is set off. The B and
		/// C handlers below apply the same rule to their own column.
		/// </summary>
		private void svAButton_Click(object sender, EventArgs e)
		{
			ToggleButton toggleButton = (ToggleButton)sender;
			int num = -1;
			for (int i = 0; i < this.svAButtons.Length; i++)
			{
				if (this.svAButtons[i] == toggleButton)
				{
					num = i;
					break;
				}
			}
			if (num != -1 && this.svBButtons[num].State && this.svCButtons[num].State)
			{
				this.svAButtons[num].State = false;
			}
		}

		private void svBButton_Click(object sender, EventArgs e)
		{
			ToggleButton toggleButton = (ToggleButton)sender;
			int num = -1;
			for (int i = 0; i < this.svBButtons.Length; i++)
			{
				if (this.svBButtons[i] == toggleButton)
				{
					num = i;
					break;
				}
			}
			if (num != -1 && this.svAButtons[num].State && this.svCButtons[num].State)
			{
				this.svBButtons[num].State = false;
			}
		}

		private void svCButton_Click(object sender, EventArgs e)
		{
			ToggleButton toggleButton = (ToggleButton)sender;
			int num = -1;
			for (int i = 0; i < this.svCButtons.Length; i++)
			{
				if (this.svCButtons[i] == toggleButton)
				{
					num = i;
					break;
				}
			}
			if (num != -1 && this.svAButtons[num].State && this.svBButtons[num].State)
			{
				this.svCButtons[num].State = false;
			}
		}

		/// <summary>
		/// Releases the designer component container, if any, before the base form's own disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the designer controls, puts them into the SV and LEV group boxes and panels, and
		/// loads the rest from resources under the given keys. It wires each A, B and C button to
		/// its column's click handler, and each LEV add button to its LEV's handler with the step
		/// in Tag. The toggle texts set here are replaced in the constructor for the SV and M fix
		/// buttons.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(DriveOperationBcForm));
			this.svGroupBox = new GroupBox();
			this.svReadButton = new Button();
			this.svWriteButton = new Button();
			this.svClearButton = new Button();
			this.svFix11Button = new ToggleButton();
			this.svFix10Button = new ToggleButton();
			this.svFix9Button = new ToggleButton();
			this.svFix8Button = new ToggleButton();
			this.svFix7Button = new ToggleButton();
			this.svFix6Button = new ToggleButton();
			this.svFix5Button = new ToggleButton();
			this.svFix4Button = new ToggleButton();
			this.svFix15Button = new ToggleButton();
			this.svFix14Button = new ToggleButton();
			this.svFix13Button = new ToggleButton();
			this.svFix12Button = new ToggleButton();
			this.svFix3Button = new ToggleButton();
			this.svFix2Button = new ToggleButton();
			this.svFix1Button = new ToggleButton();
			this.svFix0Button = new ToggleButton();
			this.sv15DescriptionLabel = new Label();
			this.sv6DescriptionLabel = new Label();
			this.cDescriptionLabel = new Label();
			this.sv5DescriptionLabel = new Label();
			this.sv12DescriptionLabel = new Label();
			this.svC11Button = new ToggleButton();
			this.sv7DescriptionLabel = new Label();
			this.sv13DescriptionLabel = new Label();
			this.svA0Button = new ToggleButton();
			this.sv8DescriptionLabel = new Label();
			this.svA1Button = new ToggleButton();
			this.sv9DescriptionLabel = new Label();
			this.sv0DescriptionLabel = new Label();
			this.sv11DescriptionLabel = new Label();
			this.sv1DescriptionLabel = new Label();
			this.sv10DescriptionLabel = new Label();
			this.sv2DescriptionLabel = new Label();
			this.sv14DescriptionLabel = new Label();
			this.sv3DescriptionLabel = new Label();
			this.sv4DescriptionLabel = new Label();
			this.bDescriptionLabel = new Label();
			this.aDescriptionLabel = new Label();
			this.indexDescriptionLabel = new Label();
			this.svC10Button = new ToggleButton();
			this.svA2Button = new ToggleButton();
			this.svC9Button = new ToggleButton();
			this.svA15Button = new ToggleButton();
			this.svA3Button = new ToggleButton();
			this.svC8Button = new ToggleButton();
			this.svA4Button = new ToggleButton();
			this.svC7Button = new ToggleButton();
			this.svA5Button = new ToggleButton();
			this.svA6Button = new ToggleButton();
			this.svC6Button = new ToggleButton();
			this.svA14Button = new ToggleButton();
			this.svC5Button = new ToggleButton();
			this.svA7Button = new ToggleButton();
			this.svA8Button = new ToggleButton();
			this.svC4Button = new ToggleButton();
			this.svA9Button = new ToggleButton();
			this.svA10Button = new ToggleButton();
			this.svC15Button = new ToggleButton();
			this.svC14Button = new ToggleButton();
			this.svC13Button = new ToggleButton();
			this.svC12Button = new ToggleButton();
			this.svC3Button = new ToggleButton();
			this.svA13Button = new ToggleButton();
			this.svA11Button = new ToggleButton();
			this.svC2Button = new ToggleButton();
			this.svA12Button = new ToggleButton();
			this.svC1Button = new ToggleButton();
			this.svB0Button = new ToggleButton();
			this.svB1Button = new ToggleButton();
			this.svB2Button = new ToggleButton();
			this.svB3Button = new ToggleButton();
			this.svC0Button = new ToggleButton();
			this.svB4Button = new ToggleButton();
			this.svB5Button = new ToggleButton();
			this.svB6Button = new ToggleButton();
			this.svB7Button = new ToggleButton();
			this.svB8Button = new ToggleButton();
			this.svB9Button = new ToggleButton();
			this.svB10Button = new ToggleButton();
			this.svB11Button = new ToggleButton();
			this.svB12Button = new ToggleButton();
			this.svB13Button = new ToggleButton();
			this.svB14Button = new ToggleButton();
			this.svB15Button = new ToggleButton();
			this.otherSvPanel = new Panel();
			this.svM4Panel = new Panel();
			this.svM4FixButton = new ToggleButton();
			this.svM4Label = new Label();
			this.svM4ValueButton = new ToggleButton();
			this.svM3Panel = new Panel();
			this.svM3FixButton = new ToggleButton();
			this.svM3Label = new Label();
			this.svM3ValueButton = new ToggleButton();
			this.svM2Panel = new Panel();
			this.svM2FixButton = new ToggleButton();
			this.svM2Label = new Label();
			this.svM2ValueButton = new ToggleButton();
			this.svMHeaderLabel2 = new Label();
			this.svM1Panel = new Panel();
			this.svM1FixButton = new ToggleButton();
			this.svM1Label = new Label();
			this.svM1ValueButton = new ToggleButton();
			this.svMHeaderLabel1 = new Label();
			this.svM0Panel = new Panel();
			this.svM0FixButton = new ToggleButton();
			this.svM0Label = new Label();
			this.svM0ValueButton = new ToggleButton();
			this.levGroupBox = new GroupBox();
			this.lev4Panel = new Panel();
			this.lev4FixButton = new ToggleButton();
			this.lev4AddButton1 = new Button();
			this.lev4AddButton2 = new Button();
			this.lev4AddButton3 = new Button();
			this.lev4AddButton4 = new Button();
			this.lev4Label = new GradientLabel();
			this.lev4NameLabel = new GradientLabel();
			this.lev3Panel = new Panel();
			this.lev3FixButton = new ToggleButton();
			this.lev3AddButton1 = new Button();
			this.lev3AddButton2 = new Button();
			this.lev3AddButton3 = new Button();
			this.lev3AddButton4 = new Button();
			this.lev3Label = new GradientLabel();
			this.lev3NameLabel = new GradientLabel();
			this.lev2Panel = new Panel();
			this.lev2FixButton = new ToggleButton();
			this.lev2Label = new GradientLabel();
			this.lev2AddButton1 = new Button();
			this.lev2AddButton2 = new Button();
			this.lev2AddButton3 = new Button();
			this.lev2AddButton4 = new Button();
			this.lev2NameLabel = new GradientLabel();
			this.lev1Panel = new Panel();
			this.lev1FixButton = new ToggleButton();
			this.lev1Label = new GradientLabel();
			this.lev1AddButton1 = new Button();
			this.lev1AddButton2 = new Button();
			this.lev1AddButton3 = new Button();
			this.lev1AddButton4 = new Button();
			this.lev1NameLabel = new GradientLabel();
			this.levWriteButton = new Button();
			this.levReadButton = new Button();
			this.changeAddressButton = new Button();
			this.closeButton = new Button();
			this.operationLabel = new Label();
			this.addressNameLabel = new GradientLabel();
			this.unitAttributeCaptionLabel = new GradientLabel();
			this.addressLabel = new GradientLabel();
			this.addressCaptionLabel = new GradientLabel();
			this.svGroupBox.SuspendLayout();
			this.otherSvPanel.SuspendLayout();
			this.svM4Panel.SuspendLayout();
			this.svM3Panel.SuspendLayout();
			this.svM2Panel.SuspendLayout();
			this.svM1Panel.SuspendLayout();
			this.svM0Panel.SuspendLayout();
			this.levGroupBox.SuspendLayout();
			this.lev4Panel.SuspendLayout();
			this.lev3Panel.SuspendLayout();
			this.lev2Panel.SuspendLayout();
			this.lev1Panel.SuspendLayout();
			this.SuspendLayout();
			this.svGroupBox.Controls.Add(this.svReadButton);
			this.svGroupBox.Controls.Add(this.svWriteButton);
			this.svGroupBox.Controls.Add(this.svClearButton);
			this.svGroupBox.Controls.Add(this.svFix11Button);
			this.svGroupBox.Controls.Add(this.svFix10Button);
			this.svGroupBox.Controls.Add(this.svFix9Button);
			this.svGroupBox.Controls.Add(this.svFix8Button);
			this.svGroupBox.Controls.Add(this.svFix7Button);
			this.svGroupBox.Controls.Add(this.svFix6Button);
			this.svGroupBox.Controls.Add(this.svFix5Button);
			this.svGroupBox.Controls.Add(this.svFix4Button);
			this.svGroupBox.Controls.Add(this.svFix15Button);
			this.svGroupBox.Controls.Add(this.svFix14Button);
			this.svGroupBox.Controls.Add(this.svFix13Button);
			this.svGroupBox.Controls.Add(this.svFix12Button);
			this.svGroupBox.Controls.Add(this.svFix3Button);
			this.svGroupBox.Controls.Add(this.svFix2Button);
			this.svGroupBox.Controls.Add(this.svFix1Button);
			this.svGroupBox.Controls.Add(this.svFix0Button);
			this.svGroupBox.Controls.Add(this.sv15DescriptionLabel);
			this.svGroupBox.Controls.Add(this.sv6DescriptionLabel);
			this.svGroupBox.Controls.Add(this.cDescriptionLabel);
			this.svGroupBox.Controls.Add(this.sv5DescriptionLabel);
			this.svGroupBox.Controls.Add(this.sv12DescriptionLabel);
			this.svGroupBox.Controls.Add(this.svC11Button);
			this.svGroupBox.Controls.Add(this.sv7DescriptionLabel);
			this.svGroupBox.Controls.Add(this.sv13DescriptionLabel);
			this.svGroupBox.Controls.Add(this.svA0Button);
			this.svGroupBox.Controls.Add(this.sv8DescriptionLabel);
			this.svGroupBox.Controls.Add(this.svA1Button);
			this.svGroupBox.Controls.Add(this.sv9DescriptionLabel);
			this.svGroupBox.Controls.Add(this.sv0DescriptionLabel);
			this.svGroupBox.Controls.Add(this.sv11DescriptionLabel);
			this.svGroupBox.Controls.Add(this.sv1DescriptionLabel);
			this.svGroupBox.Controls.Add(this.sv10DescriptionLabel);
			this.svGroupBox.Controls.Add(this.sv2DescriptionLabel);
			this.svGroupBox.Controls.Add(this.sv14DescriptionLabel);
			this.svGroupBox.Controls.Add(this.sv3DescriptionLabel);
			this.svGroupBox.Controls.Add(this.sv4DescriptionLabel);
			this.svGroupBox.Controls.Add(this.bDescriptionLabel);
			this.svGroupBox.Controls.Add(this.aDescriptionLabel);
			this.svGroupBox.Controls.Add(this.indexDescriptionLabel);
			this.svGroupBox.Controls.Add(this.svC10Button);
			this.svGroupBox.Controls.Add(this.svA2Button);
			this.svGroupBox.Controls.Add(this.svC9Button);
			this.svGroupBox.Controls.Add(this.svA15Button);
			this.svGroupBox.Controls.Add(this.svA3Button);
			this.svGroupBox.Controls.Add(this.svC8Button);
			this.svGroupBox.Controls.Add(this.svA4Button);
			this.svGroupBox.Controls.Add(this.svC7Button);
			this.svGroupBox.Controls.Add(this.svA5Button);
			this.svGroupBox.Controls.Add(this.svA6Button);
			this.svGroupBox.Controls.Add(this.svC6Button);
			this.svGroupBox.Controls.Add(this.svA14Button);
			this.svGroupBox.Controls.Add(this.svC5Button);
			this.svGroupBox.Controls.Add(this.svA7Button);
			this.svGroupBox.Controls.Add(this.svA8Button);
			this.svGroupBox.Controls.Add(this.svC4Button);
			this.svGroupBox.Controls.Add(this.svA9Button);
			this.svGroupBox.Controls.Add(this.svA10Button);
			this.svGroupBox.Controls.Add(this.svC15Button);
			this.svGroupBox.Controls.Add(this.svC14Button);
			this.svGroupBox.Controls.Add(this.svC13Button);
			this.svGroupBox.Controls.Add(this.svC12Button);
			this.svGroupBox.Controls.Add(this.svC3Button);
			this.svGroupBox.Controls.Add(this.svA13Button);
			this.svGroupBox.Controls.Add(this.svA11Button);
			this.svGroupBox.Controls.Add(this.svC2Button);
			this.svGroupBox.Controls.Add(this.svA12Button);
			this.svGroupBox.Controls.Add(this.svC1Button);
			this.svGroupBox.Controls.Add(this.svB0Button);
			this.svGroupBox.Controls.Add(this.svB1Button);
			this.svGroupBox.Controls.Add(this.svB2Button);
			this.svGroupBox.Controls.Add(this.svB3Button);
			this.svGroupBox.Controls.Add(this.svC0Button);
			this.svGroupBox.Controls.Add(this.svB4Button);
			this.svGroupBox.Controls.Add(this.svB5Button);
			this.svGroupBox.Controls.Add(this.svB6Button);
			this.svGroupBox.Controls.Add(this.svB7Button);
			this.svGroupBox.Controls.Add(this.svB8Button);
			this.svGroupBox.Controls.Add(this.svB9Button);
			this.svGroupBox.Controls.Add(this.svB10Button);
			this.svGroupBox.Controls.Add(this.svB11Button);
			this.svGroupBox.Controls.Add(this.svB12Button);
			this.svGroupBox.Controls.Add(this.svB13Button);
			this.svGroupBox.Controls.Add(this.svB14Button);
			this.svGroupBox.Controls.Add(this.svB15Button);
			this.svGroupBox.Controls.Add(this.otherSvPanel);
			componentResourceManager.ApplyResources(this.svGroupBox, "gb_SVFixView");
			this.svGroupBox.Name = "gb_SVFixView";
			this.svGroupBox.TabStop = false;
			componentResourceManager.ApplyResources(this.svReadButton, "btn_SVAllSend");
			this.svReadButton.Name = "btn_SVAllSend";
			this.svReadButton.UseVisualStyleBackColor = true;
			this.svReadButton.Click += this.svReadButton_Click;
			componentResourceManager.ApplyResources(this.svWriteButton, "btn_SVAllMonitor");
			this.svWriteButton.Name = "btn_SVAllMonitor";
			this.svWriteButton.UseVisualStyleBackColor = true;
			this.svWriteButton.Click += this.svWriteButton_Click;
			componentResourceManager.ApplyResources(this.svClearButton, "btn_SVAllClear");
			this.svClearButton.Name = "btn_SVAllClear";
			this.svClearButton.TabStop = false;
			this.svClearButton.UseVisualStyleBackColor = true;
			this.svClearButton.Click += this.svClearButton_Click;
			componentResourceManager.ApplyResources(this.svFix11Button, "tb_SVC15");
			this.svFix11Button.Name = "tb_SVC15";
			this.svFix11Button.State = false;
			this.svFix11Button.TextOff = "OFF";
			this.svFix11Button.TextOn = "固定CL";
			this.svFix11Button.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.svFix10Button, "tb_SVC14");
			this.svFix10Button.Name = "tb_SVC14";
			this.svFix10Button.State = false;
			this.svFix10Button.TextOff = "OFF";
			this.svFix10Button.TextOn = "固定CL";
			this.svFix10Button.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.svFix9Button, "tb_SVC13");
			this.svFix9Button.Name = "tb_SVC13";
			this.svFix9Button.State = false;
			this.svFix9Button.TextOff = "OFF";
			this.svFix9Button.TextOn = "固定CL";
			this.svFix9Button.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.svFix8Button, "tb_SVC12");
			this.svFix8Button.Name = "tb_SVC12";
			this.svFix8Button.State = false;
			this.svFix8Button.TextOff = "OFF";
			this.svFix8Button.TextOn = "固定CL";
			this.svFix8Button.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.svFix7Button, "tb_SVC11");
			this.svFix7Button.Name = "tb_SVC11";
			this.svFix7Button.State = false;
			this.svFix7Button.TextOff = "OFF";
			this.svFix7Button.TextOn = "固定CL";
			this.svFix7Button.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.svFix6Button, "tb_SVC10");
			this.svFix6Button.Name = "tb_SVC10";
			this.svFix6Button.State = false;
			this.svFix6Button.TextOff = "OFF";
			this.svFix6Button.TextOn = "固定CL";
			this.svFix6Button.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.svFix5Button, "tb_SVC9");
			this.svFix5Button.Name = "tb_SVC9";
			this.svFix5Button.State = false;
			this.svFix5Button.TextOff = "OFF";
			this.svFix5Button.TextOn = "固定CL";
			this.svFix5Button.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.svFix4Button, "tb_SVC8");
			this.svFix4Button.Name = "tb_SVC8";
			this.svFix4Button.State = false;
			this.svFix4Button.TextOff = "OFF";
			this.svFix4Button.TextOn = "固定CL";
			this.svFix4Button.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.svFix15Button, "tb_SVC7");
			this.svFix15Button.Name = "tb_SVC7";
			this.svFix15Button.State = false;
			this.svFix15Button.TextOff = "OFF";
			this.svFix15Button.TextOn = "固定CL";
			this.svFix15Button.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.svFix14Button, "tb_SVC6");
			this.svFix14Button.Name = "tb_SVC6";
			this.svFix14Button.State = false;
			this.svFix14Button.TextOff = "OFF";
			this.svFix14Button.TextOn = "固定CL";
			this.svFix14Button.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.svFix13Button, "tb_SVC5");
			this.svFix13Button.Name = "tb_SVC5";
			this.svFix13Button.State = false;
			this.svFix13Button.TextOff = "OFF";
			this.svFix13Button.TextOn = "固定CL";
			this.svFix13Button.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.svFix12Button, "tb_SVC4");
			this.svFix12Button.Name = "tb_SVC4";
			this.svFix12Button.State = false;
			this.svFix12Button.TextOff = "OFF";
			this.svFix12Button.TextOn = "固定CL";
			this.svFix12Button.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.svFix3Button, "tb_SVC3");
			this.svFix3Button.Name = "tb_SVC3";
			this.svFix3Button.State = false;
			this.svFix3Button.TextOff = "OFF";
			this.svFix3Button.TextOn = "固定CL";
			this.svFix3Button.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.svFix2Button, "tb_SVC2");
			this.svFix2Button.Name = "tb_SVC2";
			this.svFix2Button.State = false;
			this.svFix2Button.TextOff = "OFF";
			this.svFix2Button.TextOn = "固定CL";
			this.svFix2Button.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.svFix1Button, "tb_SVC1");
			this.svFix1Button.Name = "tb_SVC1";
			this.svFix1Button.State = false;
			this.svFix1Button.TextOff = "OFF";
			this.svFix1Button.TextOn = "固定CL";
			this.svFix1Button.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.svFix0Button, "tb_SVC0");
			this.svFix0Button.Name = "tb_SVC0";
			this.svFix0Button.State = false;
			this.svFix0Button.TextOff = "OFF";
			this.svFix0Button.TextOn = "固定CL";
			this.svFix0Button.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.sv15DescriptionLabel, "lbl_C15_Description");
			this.sv15DescriptionLabel.Name = "lbl_C15_Description";
			componentResourceManager.ApplyResources(this.sv6DescriptionLabel, "lbl_C6_Description");
			this.sv6DescriptionLabel.Name = "lbl_C6_Description";
			componentResourceManager.ApplyResources(this.cDescriptionLabel, "lbl_C_Description");
			this.cDescriptionLabel.Name = "lbl_C_Description";
			componentResourceManager.ApplyResources(this.sv5DescriptionLabel, "lbl_C5_Description");
			this.sv5DescriptionLabel.Name = "lbl_C5_Description";
			componentResourceManager.ApplyResources(this.sv12DescriptionLabel, "lbl_C12_Description");
			this.sv12DescriptionLabel.Name = "lbl_C12_Description";
			componentResourceManager.ApplyResources(this.svC11Button, "tb_SVB11");
			this.svC11Button.Name = "tb_SVB11";
			this.svC11Button.State = false;
			this.svC11Button.TextOff = "OFF";
			this.svC11Button.TextOn = "ON";
			this.svC11Button.UseVisualStyleBackColor = true;
			this.svC11Button.Click += this.svCButton_Click;
			componentResourceManager.ApplyResources(this.sv7DescriptionLabel, "lbl_C7_Description");
			this.sv7DescriptionLabel.Name = "lbl_C7_Description";
			componentResourceManager.ApplyResources(this.sv13DescriptionLabel, "lbl_C13_Description");
			this.sv13DescriptionLabel.Name = "lbl_C13_Description";
			componentResourceManager.ApplyResources(this.svA0Button, "tb_SVA0");
			this.svA0Button.Name = "tb_SVA0";
			this.svA0Button.State = false;
			this.svA0Button.TextOff = "OFF";
			this.svA0Button.TextOn = "ON";
			this.svA0Button.UseVisualStyleBackColor = true;
			this.svA0Button.Click += this.svAButton_Click;
			componentResourceManager.ApplyResources(this.sv8DescriptionLabel, "lbl_C8_Description");
			this.sv8DescriptionLabel.Name = "lbl_C8_Description";
			componentResourceManager.ApplyResources(this.svA1Button, "tb_SVA1");
			this.svA1Button.Name = "tb_SVA1";
			this.svA1Button.State = false;
			this.svA1Button.TextOff = "OFF";
			this.svA1Button.TextOn = "ON";
			this.svA1Button.UseVisualStyleBackColor = true;
			this.svA1Button.Click += this.svAButton_Click;
			componentResourceManager.ApplyResources(this.sv9DescriptionLabel, "lbl_C9_Description");
			this.sv9DescriptionLabel.Name = "lbl_C9_Description";
			componentResourceManager.ApplyResources(this.sv0DescriptionLabel, "lbl_C0_Description");
			this.sv0DescriptionLabel.Name = "lbl_C0_Description";
			componentResourceManager.ApplyResources(this.sv11DescriptionLabel, "lbl_C11_Description");
			this.sv11DescriptionLabel.Name = "lbl_C11_Description";
			componentResourceManager.ApplyResources(this.sv1DescriptionLabel, "lbl_C1_Description");
			this.sv1DescriptionLabel.Name = "lbl_C1_Description";
			componentResourceManager.ApplyResources(this.sv10DescriptionLabel, "lbl_C10_Description");
			this.sv10DescriptionLabel.Name = "lbl_C10_Description";
			componentResourceManager.ApplyResources(this.sv2DescriptionLabel, "lbl_C2_Description");
			this.sv2DescriptionLabel.Name = "lbl_C2_Description";
			componentResourceManager.ApplyResources(this.sv14DescriptionLabel, "lbl_C14_Description");
			this.sv14DescriptionLabel.Name = "lbl_C14_Description";
			componentResourceManager.ApplyResources(this.sv3DescriptionLabel, "lbl_C3_Description");
			this.sv3DescriptionLabel.Name = "lbl_C3_Description";
			componentResourceManager.ApplyResources(this.sv4DescriptionLabel, "lbl_C4_Description");
			this.sv4DescriptionLabel.Name = "lbl_C4_Description";
			componentResourceManager.ApplyResources(this.bDescriptionLabel, "lbl_B_Description");
			this.bDescriptionLabel.Name = "lbl_B_Description";
			componentResourceManager.ApplyResources(this.aDescriptionLabel, "lbl_A_Description");
			this.aDescriptionLabel.Name = "lbl_A_Description";
			componentResourceManager.ApplyResources(this.indexDescriptionLabel, "lbl_0_Description");
			this.indexDescriptionLabel.Name = "lbl_0_Description";
			componentResourceManager.ApplyResources(this.svC10Button, "tb_SVB10");
			this.svC10Button.Name = "tb_SVB10";
			this.svC10Button.State = false;
			this.svC10Button.TextOff = "OFF";
			this.svC10Button.TextOn = "ON";
			this.svC10Button.UseVisualStyleBackColor = true;
			this.svC10Button.Click += this.svCButton_Click;
			componentResourceManager.ApplyResources(this.svA2Button, "tb_SVA2");
			this.svA2Button.Name = "tb_SVA2";
			this.svA2Button.State = false;
			this.svA2Button.TextOff = "OFF";
			this.svA2Button.TextOn = "ON";
			this.svA2Button.UseVisualStyleBackColor = true;
			this.svA2Button.Click += this.svAButton_Click;
			componentResourceManager.ApplyResources(this.svC9Button, "tb_SVB9");
			this.svC9Button.Name = "tb_SVB9";
			this.svC9Button.State = false;
			this.svC9Button.TextOff = "OFF";
			this.svC9Button.TextOn = "ON";
			this.svC9Button.UseVisualStyleBackColor = true;
			this.svC9Button.Click += this.svCButton_Click;
			componentResourceManager.ApplyResources(this.svA15Button, "tb_SVA3");
			this.svA15Button.Name = "tb_SVA3";
			this.svA15Button.State = false;
			this.svA15Button.TextOff = "OFF";
			this.svA15Button.TextOn = "ON";
			this.svA15Button.UseVisualStyleBackColor = true;
			this.svA15Button.Click += this.svAButton_Click;
			componentResourceManager.ApplyResources(this.svA3Button, "tb_SVA5");
			this.svA3Button.Name = "tb_SVA5";
			this.svA3Button.State = false;
			this.svA3Button.TextOff = "OFF";
			this.svA3Button.TextOn = "ON";
			this.svA3Button.UseVisualStyleBackColor = true;
			this.svA3Button.Click += this.svAButton_Click;
			componentResourceManager.ApplyResources(this.svC8Button, "tb_SVB8");
			this.svC8Button.Name = "tb_SVB8";
			this.svC8Button.State = false;
			this.svC8Button.TextOff = "OFF";
			this.svC8Button.TextOn = "ON";
			this.svC8Button.UseVisualStyleBackColor = true;
			this.svC8Button.Click += this.svCButton_Click;
			componentResourceManager.ApplyResources(this.svA4Button, "tb_SVA4");
			this.svA4Button.Name = "tb_SVA4";
			this.svA4Button.State = false;
			this.svA4Button.TextOff = "OFF";
			this.svA4Button.TextOn = "ON";
			this.svA4Button.UseVisualStyleBackColor = true;
			this.svA4Button.Click += this.svAButton_Click;
			componentResourceManager.ApplyResources(this.svC7Button, "tb_SVB3");
			this.svC7Button.Name = "tb_SVB3";
			this.svC7Button.State = false;
			this.svC7Button.TextOff = "OFF";
			this.svC7Button.TextOn = "ON";
			this.svC7Button.UseVisualStyleBackColor = true;
			this.svC7Button.Click += this.svCButton_Click;
			componentResourceManager.ApplyResources(this.svA5Button, "tb_SVA9");
			this.svA5Button.Name = "tb_SVA9";
			this.svA5Button.State = false;
			this.svA5Button.TextOff = "OFF";
			this.svA5Button.TextOn = "ON";
			this.svA5Button.UseVisualStyleBackColor = true;
			this.svA5Button.Click += this.svAButton_Click;
			componentResourceManager.ApplyResources(this.svA6Button, "tb_SVA10");
			this.svA6Button.Name = "tb_SVA10";
			this.svA6Button.State = false;
			this.svA6Button.TextOff = "OFF";
			this.svA6Button.TextOn = "ON";
			this.svA6Button.UseVisualStyleBackColor = true;
			this.svA6Button.Click += this.svAButton_Click;
			componentResourceManager.ApplyResources(this.svC6Button, "tb_SVB2");
			this.svC6Button.Name = "tb_SVB2";
			this.svC6Button.State = false;
			this.svC6Button.TextOff = "OFF";
			this.svC6Button.TextOn = "ON";
			this.svC6Button.UseVisualStyleBackColor = true;
			this.svC6Button.Click += this.svCButton_Click;
			componentResourceManager.ApplyResources(this.svA14Button, "tb_SVA12");
			this.svA14Button.Name = "tb_SVA12";
			this.svA14Button.State = false;
			this.svA14Button.TextOff = "OFF";
			this.svA14Button.TextOn = "ON";
			this.svA14Button.UseVisualStyleBackColor = true;
			this.svA14Button.Click += this.svAButton_Click;
			componentResourceManager.ApplyResources(this.svC5Button, "tb_SVB1");
			this.svC5Button.Name = "tb_SVB1";
			this.svC5Button.State = false;
			this.svC5Button.TextOff = "OFF";
			this.svC5Button.TextOn = "ON";
			this.svC5Button.UseVisualStyleBackColor = true;
			this.svC5Button.Click += this.svCButton_Click;
			componentResourceManager.ApplyResources(this.svA7Button, "tb_SVA13");
			this.svA7Button.Name = "tb_SVA13";
			this.svA7Button.State = false;
			this.svA7Button.TextOff = "OFF";
			this.svA7Button.TextOn = "ON";
			this.svA7Button.UseVisualStyleBackColor = true;
			this.svA7Button.Click += this.svAButton_Click;
			componentResourceManager.ApplyResources(this.svA8Button, "tb_SVA14");
			this.svA8Button.Name = "tb_SVA14";
			this.svA8Button.State = false;
			this.svA8Button.TextOff = "OFF";
			this.svA8Button.TextOn = "ON";
			this.svA8Button.UseVisualStyleBackColor = true;
			this.svA8Button.Click += this.svAButton_Click;
			componentResourceManager.ApplyResources(this.svC4Button, "tb_SVB0");
			this.svC4Button.Name = "tb_SVB0";
			this.svC4Button.State = false;
			this.svC4Button.TextOff = "OFF";
			this.svC4Button.TextOn = "ON";
			this.svC4Button.UseVisualStyleBackColor = true;
			this.svC4Button.Click += this.svCButton_Click;
			componentResourceManager.ApplyResources(this.svA9Button, "tb_SVA15");
			this.svA9Button.Name = "tb_SVA15";
			this.svA9Button.State = false;
			this.svA9Button.TextOff = "OFF";
			this.svA9Button.TextOn = "ON";
			this.svA9Button.UseVisualStyleBackColor = true;
			this.svA9Button.Click += this.svAButton_Click;
			componentResourceManager.ApplyResources(this.svA10Button, "tb_SVA11");
			this.svA10Button.Name = "tb_SVA11";
			this.svA10Button.State = false;
			this.svA10Button.TextOff = "OFF";
			this.svA10Button.TextOn = "ON";
			this.svA10Button.UseVisualStyleBackColor = true;
			this.svA10Button.Click += this.svAButton_Click;
			componentResourceManager.ApplyResources(this.svC15Button, "tb_SVC0");
			this.svC15Button.Name = "tb_SVC0";
			this.svC15Button.State = false;
			this.svC15Button.TextOff = "OFF";
			this.svC15Button.TextOn = "ON";
			this.svC15Button.UseVisualStyleBackColor = true;
			this.svC15Button.Click += this.svCButton_Click;
			componentResourceManager.ApplyResources(this.svC14Button, "tb_SVC15");
			this.svC14Button.Name = "tb_SVC15";
			this.svC14Button.State = false;
			this.svC14Button.TextOff = "OFF";
			this.svC14Button.TextOn = "ON";
			this.svC14Button.UseVisualStyleBackColor = true;
			this.svC14Button.Click += this.svCButton_Click;
			componentResourceManager.ApplyResources(this.svC13Button, "tb_SVC14");
			this.svC13Button.Name = "tb_SVC14";
			this.svC13Button.State = false;
			this.svC13Button.TextOff = "OFF";
			this.svC13Button.TextOn = "ON";
			this.svC13Button.UseVisualStyleBackColor = true;
			this.svC13Button.Click += this.svCButton_Click;
			componentResourceManager.ApplyResources(this.svC12Button, "tb_SVC13");
			this.svC12Button.Name = "tb_SVC13";
			this.svC12Button.State = false;
			this.svC12Button.TextOff = "OFF";
			this.svC12Button.TextOn = "ON";
			this.svC12Button.UseVisualStyleBackColor = true;
			this.svC12Button.Click += this.svCButton_Click;
			componentResourceManager.ApplyResources(this.svC3Button, "tb_SVC12");
			this.svC3Button.Name = "tb_SVC12";
			this.svC3Button.State = false;
			this.svC3Button.TextOff = "OFF";
			this.svC3Button.TextOn = "ON";
			this.svC3Button.UseVisualStyleBackColor = true;
			this.svC3Button.Click += this.svCButton_Click;
			componentResourceManager.ApplyResources(this.svA13Button, "tb_SVA8");
			this.svA13Button.Name = "tb_SVA8";
			this.svA13Button.State = false;
			this.svA13Button.TextOff = "OFF";
			this.svA13Button.TextOn = "ON";
			this.svA13Button.UseVisualStyleBackColor = true;
			this.svA13Button.Click += this.svAButton_Click;
			componentResourceManager.ApplyResources(this.svA11Button, "tb_SVA6");
			this.svA11Button.Name = "tb_SVA6";
			this.svA11Button.State = false;
			this.svA11Button.TextOff = "OFF";
			this.svA11Button.TextOn = "ON";
			this.svA11Button.UseVisualStyleBackColor = true;
			this.svA11Button.Click += this.svAButton_Click;
			componentResourceManager.ApplyResources(this.svC2Button, "tb_SVC11");
			this.svC2Button.Name = "tb_SVC11";
			this.svC2Button.State = false;
			this.svC2Button.TextOff = "OFF";
			this.svC2Button.TextOn = "ON";
			this.svC2Button.UseVisualStyleBackColor = true;
			this.svC2Button.Click += this.svCButton_Click;
			componentResourceManager.ApplyResources(this.svA12Button, "tb_SVA7");
			this.svA12Button.Name = "tb_SVA7";
			this.svA12Button.State = false;
			this.svA12Button.TextOff = "OFF";
			this.svA12Button.TextOn = "ON";
			this.svA12Button.UseVisualStyleBackColor = true;
			this.svA12Button.Click += this.svAButton_Click;
			componentResourceManager.ApplyResources(this.svC1Button, "tb_SVC1");
			this.svC1Button.Name = "tb_SVC1";
			this.svC1Button.State = false;
			this.svC1Button.TextOff = "OFF";
			this.svC1Button.TextOn = "ON";
			this.svC1Button.UseVisualStyleBackColor = true;
			this.svC1Button.Click += this.svCButton_Click;
			componentResourceManager.ApplyResources(this.svB0Button, "tb_SVC7");
			this.svB0Button.Name = "tb_SVC7";
			this.svB0Button.State = false;
			this.svB0Button.TextOff = "OFF";
			this.svB0Button.TextOn = "ON";
			this.svB0Button.UseVisualStyleBackColor = true;
			this.svB0Button.Click += new EventHandler(this.svBButton_Click);
			componentResourceManager.ApplyResources(this.svB1Button, "tb_SVC6");
			this.svB1Button.Name = "tb_SVC6";
			this.svB1Button.State = false;
			this.svB1Button.TextOff = "OFF";
			this.svB1Button.TextOn = "ON";
			this.svB1Button.UseVisualStyleBackColor = true;
			this.svB1Button.Click += new EventHandler(this.svBButton_Click);
			componentResourceManager.ApplyResources(this.svB2Button, "tb_SVC5");
			this.svB2Button.Name = "tb_SVC5";
			this.svB2Button.State = false;
			this.svB2Button.TextOff = "OFF";
			this.svB2Button.TextOn = "ON";
			this.svB2Button.UseVisualStyleBackColor = true;
			this.svB2Button.Click += new EventHandler(this.svBButton_Click);
			componentResourceManager.ApplyResources(this.svB3Button, "tb_SVC4");
			this.svB3Button.Name = "tb_SVC4";
			this.svB3Button.State = false;
			this.svB3Button.TextOff = "OFF";
			this.svB3Button.TextOn = "ON";
			this.svB3Button.UseVisualStyleBackColor = true;
			this.svB3Button.Click += new EventHandler(this.svBButton_Click);
			componentResourceManager.ApplyResources(this.svC0Button, "tb_SVC10");
			this.svC0Button.Name = "tb_SVC10";
			this.svC0Button.State = false;
			this.svC0Button.TextOff = "OFF";
			this.svC0Button.TextOn = "ON";
			this.svC0Button.UseVisualStyleBackColor = true;
			this.svC0Button.Click += this.svCButton_Click;
			componentResourceManager.ApplyResources(this.svB4Button, "tb_SVC3");
			this.svB4Button.Name = "tb_SVC3";
			this.svB4Button.State = false;
			this.svB4Button.TextOff = "OFF";
			this.svB4Button.TextOn = "ON";
			this.svB4Button.UseVisualStyleBackColor = true;
			this.svB4Button.Click += new EventHandler(this.svBButton_Click);
			componentResourceManager.ApplyResources(this.svB5Button, "tb_SVC2");
			this.svB5Button.Name = "tb_SVC2";
			this.svB5Button.State = false;
			this.svB5Button.TextOff = "OFF";
			this.svB5Button.TextOn = "ON";
			this.svB5Button.UseVisualStyleBackColor = true;
			this.svB5Button.Click += new EventHandler(this.svBButton_Click);
			componentResourceManager.ApplyResources(this.svB6Button, "tb_SVC8");
			this.svB6Button.Name = "tb_SVC8";
			this.svB6Button.State = false;
			this.svB6Button.TextOff = "OFF";
			this.svB6Button.TextOn = "ON";
			this.svB6Button.UseVisualStyleBackColor = true;
			this.svB6Button.Click += new EventHandler(this.svBButton_Click);
			componentResourceManager.ApplyResources(this.svB7Button, "tb_SVC9");
			this.svB7Button.Name = "tb_SVC9";
			this.svB7Button.State = false;
			this.svB7Button.TextOff = "OFF";
			this.svB7Button.TextOn = "ON";
			this.svB7Button.UseVisualStyleBackColor = true;
			this.svB7Button.Click += new EventHandler(this.svBButton_Click);
			componentResourceManager.ApplyResources(this.svB8Button, "tb_SVC0");
			this.svB8Button.Name = "tb_SVC0";
			this.svB8Button.State = false;
			this.svB8Button.TextOff = "OFF";
			this.svB8Button.TextOn = "ON";
			this.svB8Button.UseVisualStyleBackColor = true;
			this.svB8Button.Click += new EventHandler(this.svBButton_Click);
			componentResourceManager.ApplyResources(this.svB9Button, "tb_SVB15");
			this.svB9Button.Name = "tb_SVB15";
			this.svB9Button.State = false;
			this.svB9Button.TextOff = "OFF";
			this.svB9Button.TextOn = "ON";
			this.svB9Button.UseVisualStyleBackColor = true;
			this.svB9Button.Click += new EventHandler(this.svBButton_Click);
			componentResourceManager.ApplyResources(this.svB10Button, "tb_SVB14");
			this.svB10Button.Name = "tb_SVB14";
			this.svB10Button.State = false;
			this.svB10Button.TextOff = "OFF";
			this.svB10Button.TextOn = "ON";
			this.svB10Button.UseVisualStyleBackColor = true;
			this.svB10Button.Click += new EventHandler(this.svBButton_Click);
			componentResourceManager.ApplyResources(this.svB11Button, "tb_SVB13");
			this.svB11Button.Name = "tb_SVB13";
			this.svB11Button.State = false;
			this.svB11Button.TextOff = "OFF";
			this.svB11Button.TextOn = "ON";
			this.svB11Button.UseVisualStyleBackColor = true;
			this.svB11Button.Click += new EventHandler(this.svBButton_Click);
			componentResourceManager.ApplyResources(this.svB12Button, "tb_SVB12");
			this.svB12Button.Name = "tb_SVB12";
			this.svB12Button.State = false;
			this.svB12Button.TextOff = "OFF";
			this.svB12Button.TextOn = "ON";
			this.svB12Button.UseVisualStyleBackColor = true;
			this.svB12Button.Click += new EventHandler(this.svBButton_Click);
			componentResourceManager.ApplyResources(this.svB13Button, "tb_SVB7");
			this.svB13Button.Name = "tb_SVB7";
			this.svB13Button.State = false;
			this.svB13Button.TextOff = "OFF";
			this.svB13Button.TextOn = "ON";
			this.svB13Button.UseVisualStyleBackColor = true;
			this.svB13Button.Click += new EventHandler(this.svBButton_Click);
			componentResourceManager.ApplyResources(this.svB14Button, "tb_SVB6");
			this.svB14Button.Name = "tb_SVB6";
			this.svB14Button.State = false;
			this.svB14Button.TextOff = "OFF";
			this.svB14Button.TextOn = "ON";
			this.svB14Button.UseVisualStyleBackColor = true;
			this.svB14Button.Click += new EventHandler(this.svBButton_Click);
			componentResourceManager.ApplyResources(this.svB15Button, "tb_SVB5");
			this.svB15Button.Name = "tb_SVB5";
			this.svB15Button.State = false;
			this.svB15Button.TextOff = "OFF";
			this.svB15Button.TextOn = "ON";
			this.svB15Button.UseVisualStyleBackColor = true;
			this.svB15Button.Click += new EventHandler(this.svBButton_Click);
			this.otherSvPanel.Controls.Add(this.svM4Panel);
			this.otherSvPanel.Controls.Add(this.svM3Panel);
			this.otherSvPanel.Controls.Add(this.svM2Panel);
			this.otherSvPanel.Controls.Add(this.svMHeaderLabel2);
			this.otherSvPanel.Controls.Add(this.svM1Panel);
			this.otherSvPanel.Controls.Add(this.svMHeaderLabel1);
			this.otherSvPanel.Controls.Add(this.svM0Panel);
			componentResourceManager.ApplyResources(this.otherSvPanel, "pnl_OtherSV");
			this.otherSvPanel.Name = "pnl_OtherSV";
			this.svM4Panel.Controls.Add(this.svM4FixButton);
			this.svM4Panel.Controls.Add(this.svM4Label);
			this.svM4Panel.Controls.Add(this.svM4ValueButton);
			componentResourceManager.ApplyResources(this.svM4Panel, "pnl_SVM4");
			this.svM4Panel.Name = "pnl_SVM4";
			componentResourceManager.ApplyResources(this.svM4FixButton, "tbtn_SVM4On");
			this.svM4FixButton.Name = "tbtn_SVM4On";
			this.svM4FixButton.State = false;
			this.svM4FixButton.TextOff = "OFF";
			this.svM4FixButton.TextOn = "ON";
			this.svM4FixButton.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.svM4Label, "lbl_SVM4");
			this.svM4Label.Name = "lbl_SVM4";
			componentResourceManager.ApplyResources(this.svM4ValueButton, "tbtn_SVM4Off");
			this.svM4ValueButton.Name = "tbtn_SVM4Off";
			this.svM4ValueButton.State = false;
			this.svM4ValueButton.TextOff = "OFF";
			this.svM4ValueButton.TextOn = "ON";
			this.svM4ValueButton.UseVisualStyleBackColor = true;
			this.svM3Panel.Controls.Add(this.svM3FixButton);
			this.svM3Panel.Controls.Add(this.svM3Label);
			this.svM3Panel.Controls.Add(this.svM3ValueButton);
			componentResourceManager.ApplyResources(this.svM3Panel, "pnl_SVM3");
			this.svM3Panel.Name = "pnl_SVM3";
			componentResourceManager.ApplyResources(this.svM3FixButton, "tbtn_SVM3On");
			this.svM3FixButton.Name = "tbtn_SVM3On";
			this.svM3FixButton.State = false;
			this.svM3FixButton.TextOff = "OFF";
			this.svM3FixButton.TextOn = "ON";
			this.svM3FixButton.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.svM3Label, "lbl_SVM3");
			this.svM3Label.Name = "lbl_SVM3";
			componentResourceManager.ApplyResources(this.svM3ValueButton, "tbtn_SVM3Off");
			this.svM3ValueButton.Name = "tbtn_SVM3Off";
			this.svM3ValueButton.State = false;
			this.svM3ValueButton.TextOff = "OFF";
			this.svM3ValueButton.TextOn = "ON";
			this.svM3ValueButton.UseVisualStyleBackColor = true;
			this.svM2Panel.Controls.Add(this.svM2FixButton);
			this.svM2Panel.Controls.Add(this.svM2Label);
			this.svM2Panel.Controls.Add(this.svM2ValueButton);
			componentResourceManager.ApplyResources(this.svM2Panel, "pnl_SVM2");
			this.svM2Panel.Name = "pnl_SVM2";
			componentResourceManager.ApplyResources(this.svM2FixButton, "tbtn_SVM2On");
			this.svM2FixButton.Name = "tbtn_SVM2On";
			this.svM2FixButton.State = false;
			this.svM2FixButton.TextOff = "OFF";
			this.svM2FixButton.TextOn = "ON";
			this.svM2FixButton.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.svM2Label, "lbl_SVM2");
			this.svM2Label.Name = "lbl_SVM2";
			componentResourceManager.ApplyResources(this.svM2ValueButton, "tbtn_SVM2Off");
			this.svM2ValueButton.Name = "tbtn_SVM2Off";
			this.svM2ValueButton.State = false;
			this.svM2ValueButton.TextOff = "OFF";
			this.svM2ValueButton.TextOn = "ON";
			this.svM2ValueButton.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.svMHeaderLabel2, "lbl_SVM5");
			this.svMHeaderLabel2.Name = "lbl_SVM5";
			this.svM1Panel.Controls.Add(this.svM1FixButton);
			this.svM1Panel.Controls.Add(this.svM1Label);
			this.svM1Panel.Controls.Add(this.svM1ValueButton);
			componentResourceManager.ApplyResources(this.svM1Panel, "pnl_SVM1");
			this.svM1Panel.Name = "pnl_SVM1";
			componentResourceManager.ApplyResources(this.svM1FixButton, "tbtn_SVM1On");
			this.svM1FixButton.Name = "tbtn_SVM1On";
			this.svM1FixButton.State = false;
			this.svM1FixButton.TextOff = "OFF";
			this.svM1FixButton.TextOn = "ON";
			this.svM1FixButton.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.svM1Label, "lbl_SVM1");
			this.svM1Label.Name = "lbl_SVM1";
			componentResourceManager.ApplyResources(this.svM1ValueButton, "tbtn_SVM1Off");
			this.svM1ValueButton.Name = "tbtn_SVM1Off";
			this.svM1ValueButton.State = false;
			this.svM1ValueButton.TextOff = "OFF";
			this.svM1ValueButton.TextOn = "ON";
			this.svM1ValueButton.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.svMHeaderLabel1, "lbl_SVM0");
			this.svMHeaderLabel1.Name = "lbl_SVM0";
			this.svM0Panel.Controls.Add(this.svM0FixButton);
			this.svM0Panel.Controls.Add(this.svM0Label);
			this.svM0Panel.Controls.Add(this.svM0ValueButton);
			componentResourceManager.ApplyResources(this.svM0Panel, "pnl_SVM0");
			this.svM0Panel.Name = "pnl_SVM0";
			componentResourceManager.ApplyResources(this.svM0FixButton, "tbtn_SVM0On");
			this.svM0FixButton.Name = "tbtn_SVM0On";
			this.svM0FixButton.State = false;
			this.svM0FixButton.TextOff = "OFF";
			this.svM0FixButton.TextOn = "ON";
			this.svM0FixButton.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.svM0Label, "lbl_SVM0");
			this.svM0Label.Name = "lbl_SVM0";
			componentResourceManager.ApplyResources(this.svM0ValueButton, "tbtn_SVM0Off");
			this.svM0ValueButton.Name = "tbtn_SVM0Off";
			this.svM0ValueButton.State = false;
			this.svM0ValueButton.TextOff = "OFF";
			this.svM0ValueButton.TextOn = "ON";
			this.svM0ValueButton.UseVisualStyleBackColor = true;
			this.levGroupBox.Controls.Add(this.lev4Panel);
			this.levGroupBox.Controls.Add(this.lev3Panel);
			this.levGroupBox.Controls.Add(this.lev2Panel);
			this.levGroupBox.Controls.Add(this.lev1Panel);
			this.levGroupBox.Controls.Add(this.levWriteButton);
			this.levGroupBox.Controls.Add(this.levReadButton);
			componentResourceManager.ApplyResources(this.levGroupBox, "gb_LEVFixView");
			this.levGroupBox.Name = "gb_LEVFixView";
			this.levGroupBox.TabStop = false;
			this.lev4Panel.Controls.Add(this.lev4FixButton);
			this.lev4Panel.Controls.Add(this.lev4AddButton1);
			this.lev4Panel.Controls.Add(this.lev4AddButton2);
			this.lev4Panel.Controls.Add(this.lev4AddButton3);
			this.lev4Panel.Controls.Add(this.lev4AddButton4);
			this.lev4Panel.Controls.Add(this.lev4Label);
			this.lev4Panel.Controls.Add(this.lev4NameLabel);
			componentResourceManager.ApplyResources(this.lev4Panel, "rpl_LEVFixView3");
			this.lev4Panel.Name = "rpl_LEVFixView3";
			componentResourceManager.ApplyResources(this.lev4FixButton, "tb_LEV4");
			this.lev4FixButton.Name = "tb_LEV4";
			this.lev4FixButton.State = false;
			this.lev4FixButton.TextOff = "Auto";
			this.lev4FixButton.TextOn = "Fix";
			this.lev4FixButton.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.lev4AddButton1, "btn_LEV4Plus4");
			this.lev4AddButton1.Name = "btn_LEV4Plus4";
			this.lev4AddButton1.Tag = "4";
			this.lev4AddButton1.UseVisualStyleBackColor = true;
			this.lev4AddButton1.Click += this.lev4AddButton_Click;
			componentResourceManager.ApplyResources(this.lev4AddButton2, "btn_LEV4Plus6");
			this.lev4AddButton2.Name = "btn_LEV4Plus6";
			this.lev4AddButton2.Tag = "6";
			this.lev4AddButton2.UseVisualStyleBackColor = true;
			this.lev4AddButton2.Click += this.lev4AddButton_Click;
			componentResourceManager.ApplyResources(this.lev4AddButton3, "btn_LEV4Plus10");
			this.lev4AddButton3.Name = "btn_LEV4Plus10";
			this.lev4AddButton3.Tag = "10";
			this.lev4AddButton3.UseVisualStyleBackColor = true;
			this.lev4AddButton3.Click += this.lev4AddButton_Click;
			componentResourceManager.ApplyResources(this.lev4AddButton4, "btn_LEV4Plus20");
			this.lev4AddButton4.Name = "btn_LEV4Plus20";
			this.lev4AddButton4.Tag = "20";
			this.lev4AddButton4.UseVisualStyleBackColor = true;
			this.lev4AddButton4.Click += this.lev4AddButton_Click;
			this.lev4Label.BackColor = SystemColors.Window;
			this.lev4Label.BackColor2 = SystemColors.Window;
			this.lev4Label.GradientMode = LinearGradientMode.Vertical;
			componentResourceManager.ApplyResources(this.lev4Label, "lbl_LEV4");
			this.lev4Label.Name = "lbl_LEV4";
			this.lev4NameLabel.BackColor = SystemColors.Window;
			this.lev4NameLabel.BackColor2 = SystemColors.ControlDark;
			this.lev4NameLabel.GradientMode = LinearGradientMode.Vertical;
			componentResourceManager.ApplyResources(this.lev4NameLabel, "lbl_LEVName4");
			this.lev4NameLabel.Name = "lbl_LEVName4";
			this.lev3Panel.Controls.Add(this.lev3FixButton);
			this.lev3Panel.Controls.Add(this.lev3AddButton1);
			this.lev3Panel.Controls.Add(this.lev3AddButton2);
			this.lev3Panel.Controls.Add(this.lev3AddButton3);
			this.lev3Panel.Controls.Add(this.lev3AddButton4);
			this.lev3Panel.Controls.Add(this.lev3Label);
			this.lev3Panel.Controls.Add(this.lev3NameLabel);
			componentResourceManager.ApplyResources(this.lev3Panel, "rpl_LEVFixView2");
			this.lev3Panel.Name = "rpl_LEVFixView2";
			componentResourceManager.ApplyResources(this.lev3FixButton, "tb_LEV3");
			this.lev3FixButton.Name = "tb_LEV3";
			this.lev3FixButton.State = false;
			this.lev3FixButton.TextOff = "Auto";
			this.lev3FixButton.TextOn = "Fix";
			this.lev3FixButton.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.lev3AddButton1, "btn_LEV3Plus4");
			this.lev3AddButton1.Name = "btn_LEV3Plus4";
			this.lev3AddButton1.Tag = "4";
			this.lev3AddButton1.UseVisualStyleBackColor = true;
			this.lev3AddButton1.Click += this.lev3AddButton_Click;
			componentResourceManager.ApplyResources(this.lev3AddButton2, "btn_LEV3Plus6");
			this.lev3AddButton2.Name = "btn_LEV3Plus6";
			this.lev3AddButton2.Tag = "6";
			this.lev3AddButton2.UseVisualStyleBackColor = true;
			this.lev3AddButton2.Click += this.lev3AddButton_Click;
			componentResourceManager.ApplyResources(this.lev3AddButton3, "btn_LEV3Plus10");
			this.lev3AddButton3.Name = "btn_LEV3Plus10";
			this.lev3AddButton3.Tag = "10";
			this.lev3AddButton3.UseVisualStyleBackColor = true;
			this.lev3AddButton3.Click += this.lev3AddButton_Click;
			componentResourceManager.ApplyResources(this.lev3AddButton4, "btn_LEV3Plus20");
			this.lev3AddButton4.Name = "btn_LEV3Plus20";
			this.lev3AddButton4.Tag = "20";
			this.lev3AddButton4.UseVisualStyleBackColor = true;
			this.lev3AddButton4.Click += this.lev3AddButton_Click;
			this.lev3Label.BackColor = SystemColors.Window;
			this.lev3Label.BackColor2 = SystemColors.Window;
			this.lev3Label.GradientMode = LinearGradientMode.Vertical;
			componentResourceManager.ApplyResources(this.lev3Label, "lbl_LEV3");
			this.lev3Label.Name = "lbl_LEV3";
			this.lev3NameLabel.BackColor = SystemColors.Window;
			this.lev3NameLabel.BackColor2 = SystemColors.ControlDark;
			this.lev3NameLabel.GradientMode = LinearGradientMode.Vertical;
			componentResourceManager.ApplyResources(this.lev3NameLabel, "lbl_LEVName3");
			this.lev3NameLabel.Name = "lbl_LEVName3";
			this.lev2Panel.Controls.Add(this.lev2FixButton);
			this.lev2Panel.Controls.Add(this.lev2Label);
			this.lev2Panel.Controls.Add(this.lev2AddButton1);
			this.lev2Panel.Controls.Add(this.lev2AddButton2);
			this.lev2Panel.Controls.Add(this.lev2AddButton3);
			this.lev2Panel.Controls.Add(this.lev2AddButton4);
			this.lev2Panel.Controls.Add(this.lev2NameLabel);
			componentResourceManager.ApplyResources(this.lev2Panel, "rpl_LEVFixView1");
			this.lev2Panel.Name = "rpl_LEVFixView1";
			componentResourceManager.ApplyResources(this.lev2FixButton, "tb_LEV2");
			this.lev2FixButton.Name = "tb_LEV2";
			this.lev2FixButton.State = false;
			this.lev2FixButton.TextOff = "Auto";
			this.lev2FixButton.TextOn = "Fix";
			this.lev2FixButton.UseVisualStyleBackColor = true;
			this.lev2Label.BackColor = SystemColors.Window;
			this.lev2Label.BackColor2 = SystemColors.Window;
			this.lev2Label.GradientMode = LinearGradientMode.Vertical;
			componentResourceManager.ApplyResources(this.lev2Label, "lbl_LEV2");
			this.lev2Label.Name = "lbl_LEV2";
			componentResourceManager.ApplyResources(this.lev2AddButton1, "btn_LEV2Plus4");
			this.lev2AddButton1.Name = "btn_LEV2Plus4";
			this.lev2AddButton1.Tag = "4";
			this.lev2AddButton1.UseVisualStyleBackColor = true;
			this.lev2AddButton1.Click += this.lev2AddButton_Click;
			componentResourceManager.ApplyResources(this.lev2AddButton2, "btn_LEV2Plus6");
			this.lev2AddButton2.Name = "btn_LEV2Plus6";
			this.lev2AddButton2.Tag = "6";
			this.lev2AddButton2.UseVisualStyleBackColor = true;
			this.lev2AddButton2.Click += this.lev2AddButton_Click;
			componentResourceManager.ApplyResources(this.lev2AddButton3, "btn_LEV2Plus10");
			this.lev2AddButton3.Name = "btn_LEV2Plus10";
			this.lev2AddButton3.Tag = "10";
			this.lev2AddButton3.UseVisualStyleBackColor = true;
			this.lev2AddButton3.Click += this.lev2AddButton_Click;
			componentResourceManager.ApplyResources(this.lev2AddButton4, "btn_LEV2Plus20");
			this.lev2AddButton4.Name = "btn_LEV2Plus20";
			this.lev2AddButton4.Tag = "20";
			this.lev2AddButton4.UseVisualStyleBackColor = true;
			this.lev2AddButton4.Click += this.lev2AddButton_Click;
			this.lev2NameLabel.BackColor = SystemColors.Window;
			this.lev2NameLabel.BackColor2 = SystemColors.ControlDark;
			this.lev2NameLabel.GradientMode = LinearGradientMode.Vertical;
			componentResourceManager.ApplyResources(this.lev2NameLabel, "lbl_LEVName2");
			this.lev2NameLabel.Name = "lbl_LEVName2";
			this.lev1Panel.Controls.Add(this.lev1FixButton);
			this.lev1Panel.Controls.Add(this.lev1Label);
			this.lev1Panel.Controls.Add(this.lev1AddButton1);
			this.lev1Panel.Controls.Add(this.lev1AddButton2);
			this.lev1Panel.Controls.Add(this.lev1AddButton3);
			this.lev1Panel.Controls.Add(this.lev1AddButton4);
			this.lev1Panel.Controls.Add(this.lev1NameLabel);
			componentResourceManager.ApplyResources(this.lev1Panel, "rpl_LEVFixView0");
			this.lev1Panel.Name = "rpl_LEVFixView0";
			componentResourceManager.ApplyResources(this.lev1FixButton, "tb_LEV1");
			this.lev1FixButton.Name = "tb_LEV1";
			this.lev1FixButton.State = false;
			this.lev1FixButton.TextOff = "Auto";
			this.lev1FixButton.TextOn = "Fix";
			this.lev1FixButton.UseVisualStyleBackColor = true;
			this.lev1Label.BackColor = SystemColors.Window;
			this.lev1Label.BackColor2 = SystemColors.Window;
			this.lev1Label.GradientMode = LinearGradientMode.Vertical;
			componentResourceManager.ApplyResources(this.lev1Label, "lbl_LEV1");
			this.lev1Label.Name = "lbl_LEV1";
			componentResourceManager.ApplyResources(this.lev1AddButton1, "btn_LEV1Plus4");
			this.lev1AddButton1.Name = "btn_LEV1Plus4";
			this.lev1AddButton1.Tag = "4";
			this.lev1AddButton1.UseVisualStyleBackColor = true;
			this.lev1AddButton1.Click += this.lev1AddButton_Click;
			componentResourceManager.ApplyResources(this.lev1AddButton2, "btn_LEV1Plus6");
			this.lev1AddButton2.Name = "btn_LEV1Plus6";
			this.lev1AddButton2.Tag = "6";
			this.lev1AddButton2.UseVisualStyleBackColor = true;
			this.lev1AddButton2.Click += this.lev1AddButton_Click;
			componentResourceManager.ApplyResources(this.lev1AddButton3, "btn_LEV1Plus10");
			this.lev1AddButton3.Name = "btn_LEV1Plus10";
			this.lev1AddButton3.Tag = "10";
			this.lev1AddButton3.UseVisualStyleBackColor = true;
			this.lev1AddButton3.Click += this.lev1AddButton_Click;
			componentResourceManager.ApplyResources(this.lev1AddButton4, "btn_LEV1Plus20");
			this.lev1AddButton4.Name = "btn_LEV1Plus20";
			this.lev1AddButton4.Tag = "20";
			this.lev1AddButton4.UseVisualStyleBackColor = true;
			this.lev1AddButton4.Click += this.lev1AddButton_Click;
			this.lev1NameLabel.BackColor = SystemColors.Window;
			this.lev1NameLabel.BackColor2 = SystemColors.ControlDark;
			this.lev1NameLabel.GradientMode = LinearGradientMode.Vertical;
			componentResourceManager.ApplyResources(this.lev1NameLabel, "lbl_LEVName1");
			this.lev1NameLabel.Name = "lbl_LEVName1";
			componentResourceManager.ApplyResources(this.levWriteButton, "btn_LEVRead");
			this.levWriteButton.Name = "btn_LEVRead";
			this.levWriteButton.UseVisualStyleBackColor = true;
			this.levWriteButton.Click += this.levWriteButton_Click;
			componentResourceManager.ApplyResources(this.levReadButton, "btn_LEVWrite");
			this.levReadButton.Name = "btn_LEVWrite";
			this.levReadButton.UseVisualStyleBackColor = true;
			this.levReadButton.Click += this.levReadButton_Click;
			componentResourceManager.ApplyResources(this.changeAddressButton, "btn_ChangeAdr");
			this.changeAddressButton.Name = "btn_ChangeAdr";
			this.changeAddressButton.UseVisualStyleBackColor = true;
			this.changeAddressButton.Click += this.changeAddressButton_Click;
			componentResourceManager.ApplyResources(this.closeButton, "btn_Close");
			this.closeButton.Name = "btn_Close";
			this.closeButton.UseVisualStyleBackColor = true;
			this.closeButton.Click += this.closeButton_Click;
			componentResourceManager.ApplyResources(this.operationLabel, "lbl_Operation");
			this.operationLabel.Name = "lbl_Operation";
			this.addressNameLabel.BackColor = SystemColors.Window;
			this.addressNameLabel.BackColor2 = SystemColors.Window;
			this.addressNameLabel.GradientMode = LinearGradientMode.Vertical;
			componentResourceManager.ApplyResources(this.addressNameLabel, "lbl_AdrName");
			this.addressNameLabel.Name = "lbl_AdrName";
			this.unitAttributeCaptionLabel.BackColor = SystemColors.Window;
			this.unitAttributeCaptionLabel.BackColor2 = SystemColors.ControlDark;
			this.unitAttributeCaptionLabel.GradientMode = LinearGradientMode.Vertical;
			componentResourceManager.ApplyResources(this.unitAttributeCaptionLabel, "lbl_UnitAttributeCaption");
			this.unitAttributeCaptionLabel.Name = "lbl_UnitAttributeCaption";
			this.addressLabel.BackColor = SystemColors.Window;
			this.addressLabel.BackColor2 = SystemColors.Window;
			this.addressLabel.GradientMode = LinearGradientMode.Vertical;
			componentResourceManager.ApplyResources(this.addressLabel, "lbl_Adr");
			this.addressLabel.Name = "lbl_Adr";
			this.addressCaptionLabel.BackColor = SystemColors.Window;
			this.addressCaptionLabel.BackColor2 = SystemColors.ControlDark;
			this.addressCaptionLabel.GradientMode = LinearGradientMode.Vertical;
			componentResourceManager.ApplyResources(this.addressCaptionLabel, "lbl_AdrCaption");
			this.addressCaptionLabel.Name = "lbl_AdrCaption";
			this.AutoScaleMode = AutoScaleMode.None;
			componentResourceManager.ApplyResources(this, "$this");
			this.Controls.Add(this.operationLabel);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.addressNameLabel);
			this.Controls.Add(this.unitAttributeCaptionLabel);
			this.Controls.Add(this.changeAddressButton);
			this.Controls.Add(this.addressLabel);
			this.Controls.Add(this.addressCaptionLabel);
			this.Controls.Add(this.levGroupBox);
			this.Controls.Add(this.svGroupBox);
			this.Name = "DriveOperationBcForm";
			this.SizeGripStyle = SizeGripStyle.Hide;
			this.FormClosing += this.DriveOperationBcForm_FormClosing;
			this.Shown += this.DriveOperationBcForm_Shown;
			this.svGroupBox.ResumeLayout(false);
			this.otherSvPanel.ResumeLayout(false);
			this.svM4Panel.ResumeLayout(false);
			this.svM3Panel.ResumeLayout(false);
			this.svM2Panel.ResumeLayout(false);
			this.svM1Panel.ResumeLayout(false);
			this.svM0Panel.ResumeLayout(false);
			this.levGroupBox.ResumeLayout(false);
			this.lev4Panel.ResumeLayout(false);
			this.lev3Panel.ResumeLayout(false);
			this.lev2Panel.ResumeLayout(false);
			this.lev1Panel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Matches the 16 A/B/C indexes that ShowSv and SendSvSettings walk with literal bounds.
		/// </summary>
		private const int SvCount = 16;

		/// <summary>
		/// Matches the 5 M entries, panels and the bits of svMEnableBits.
		/// </summary>
		private const int SvMCount = 5;

		/// <summary>
		/// The unit being edited. The address change replaces it, and every read and write
		/// addresses it.
		/// </summary>
		private UnitAttribute unitAttribute;

		private DriveOperationBc driveOperationBc;

		/// <summary>
		/// When true, closing or changing address skips writing released fixes back to the unit.
		/// </summary>
		private bool isOpenedFromDriveOperation;

		/// <summary>
		/// Gains one entry each time the window leaves a unit, through close or an address change.
		/// </summary>
		private List<DriveOperationBcRestoreUnit> restoreUnits;

		/// <summary>
		/// Bit n is set when M panel n was visible at the last update. It is sent with every SV
		/// write.
		/// </summary>
		private int svMEnableBits;

		private ToggleButton[] svAButtons;

		private ToggleButton[] svBButtons;

		private ToggleButton[] svCButtons;

		private ToggleButton[] svMValueButtons;

		private Panel[] svMPanels;

		private ToggleButton[] svFixButtons;

		private ToggleButton[] svMFixButtons;

		/// <summary>
		/// The bool Tag on each LEV panel, not its Visible state, marks which LEVs the read and
		/// write loops handle.
		/// </summary>
		private Panel[] levPanels;

		/// <summary>
		/// Each label holds a clamped step as text; index i belongs to LEV i + 1.
		/// </summary>
		private Label[] levLabels;

		/// <summary>
		/// A fix button's State is the LEV Fix/Auto flag, and its Enabled state also limits which
		/// LEVs get written.
		/// </summary>
		private ToggleButton[] levFixButtons;

		private IContainer components;

		private GradientLabel addressCaptionLabel;

		private GradientLabel unitAttributeCaptionLabel;

		private GradientLabel addressLabel;

		private GradientLabel addressNameLabel;

		private Button changeAddressButton;

		private Button closeButton;

		private Button levReadButton;

		private Button svReadButton;

		private Button svClearButton;

		private Button levWriteButton;

		private Button svWriteButton;

		private ToggleButton svFix15Button;

		private ToggleButton svFix0Button;

		private ToggleButton svFix1Button;

		private ToggleButton svFix2Button;

		private ToggleButton svFix3Button;

		private ToggleButton svFix4Button;

		private ToggleButton svFix5Button;

		private ToggleButton svFix6Button;

		private ToggleButton svFix7Button;

		private ToggleButton svFix8Button;

		private ToggleButton svFix9Button;

		private ToggleButton svFix10Button;

		private ToggleButton svFix11Button;

		private ToggleButton svFix12Button;

		private ToggleButton svFix13Button;

		private ToggleButton svFix14Button;

		private ToggleButton svA15Button;

		private ToggleButton svA0Button;

		private ToggleButton svA1Button;

		private ToggleButton svA2Button;

		private ToggleButton svA3Button;

		private ToggleButton svA4Button;

		private ToggleButton svA5Button;

		private ToggleButton svA6Button;

		private ToggleButton svA7Button;

		private ToggleButton svA8Button;

		private ToggleButton svA9Button;

		private ToggleButton svA10Button;

		private ToggleButton svA11Button;

		private ToggleButton svA12Button;

		private ToggleButton svA13Button;

		private ToggleButton svA14Button;

		private ToggleButton svB15Button;

		private ToggleButton svB0Button;

		private ToggleButton svB1Button;

		private ToggleButton svB2Button;

		private ToggleButton svB3Button;

		private ToggleButton svB4Button;

		private ToggleButton svB5Button;

		private ToggleButton svB6Button;

		private ToggleButton svB7Button;

		private ToggleButton svB8Button;

		private ToggleButton svB9Button;

		private ToggleButton svB10Button;

		private ToggleButton svB11Button;

		private ToggleButton svB12Button;

		private ToggleButton svB13Button;

		private ToggleButton svB14Button;

		private ToggleButton svC15Button;

		private ToggleButton svC0Button;

		private ToggleButton svC1Button;

		private ToggleButton svC2Button;

		private ToggleButton svC3Button;

		private ToggleButton svC4Button;

		private ToggleButton svC5Button;

		private ToggleButton svC6Button;

		private ToggleButton svC7Button;

		private ToggleButton svC8Button;

		private ToggleButton svC9Button;

		private ToggleButton svC10Button;

		private ToggleButton svC11Button;

		private ToggleButton svC12Button;

		private ToggleButton svC13Button;

		private ToggleButton svC14Button;

		private GroupBox levGroupBox;

		private GroupBox svGroupBox;

		private Label operationLabel;

		private Label cDescriptionLabel;

		private Label bDescriptionLabel;

		private Label aDescriptionLabel;

		private Label indexDescriptionLabel;

		private Label sv6DescriptionLabel;

		private Label sv5DescriptionLabel;

		private Label sv7DescriptionLabel;

		private Label sv8DescriptionLabel;

		private Label sv9DescriptionLabel;

		private Label sv11DescriptionLabel;

		private Label sv10DescriptionLabel;

		private Label sv12DescriptionLabel;

		private Label sv14DescriptionLabel;

		private Label svMHeaderLabel1;

		private Label svMHeaderLabel2;

		private Label sv13DescriptionLabel;

		private Label sv15DescriptionLabel;

		private Label sv0DescriptionLabel;

		private Label sv1DescriptionLabel;

		private Label sv3DescriptionLabel;

		private Label sv2DescriptionLabel;

		private Label sv4DescriptionLabel;

		private Panel otherSvPanel;

		private Panel svM4Panel;

		private ToggleButton svM4FixButton;

		private ToggleButton svM4ValueButton;

		private Label svM4Label;

		private Panel svM3Panel;

		private ToggleButton svM3FixButton;

		private ToggleButton svM3ValueButton;

		private Label svM3Label;

		private Panel svM2Panel;

		private ToggleButton svM2FixButton;

		private ToggleButton svM2ValueButton;

		private Label svM2Label;

		private Panel svM1Panel;

		private ToggleButton svM1FixButton;

		private ToggleButton svM1ValueButton;

		private Label svM1Label;

		private Panel svM0Panel;

		private ToggleButton svM0FixButton;

		private ToggleButton svM0ValueButton;

		private Label svM0Label;

		private Panel lev4Panel;

		private Panel lev3Panel;

		private ToggleButton lev3FixButton;

		private Button lev3AddButton1;

		private Button lev3AddButton2;

		private Button lev3AddButton3;

		private Button lev3AddButton4;

		private GradientLabel lev3Label;

		private GradientLabel lev3NameLabel;

		private Panel lev2Panel;

		private ToggleButton lev2FixButton;

		private GradientLabel lev2Label;

		private Button lev2AddButton1;

		private Button lev2AddButton2;

		private Button lev2AddButton3;

		private Button lev2AddButton4;

		private GradientLabel lev2NameLabel;

		private Panel lev1Panel;

		private ToggleButton lev1FixButton;

		private GradientLabel lev1Label;

		private Button lev1AddButton1;

		private Button lev1AddButton2;

		private Button lev1AddButton3;

		private Button lev1AddButton4;

		private GradientLabel lev1NameLabel;

		private ToggleButton lev4FixButton;

		private Button lev4AddButton1;

		private Button lev4AddButton2;

		private Button lev4AddButton3;

		private Button lev4AddButton4;

		private GradientLabel lev4Label;

		private GradientLabel lev4NameLabel;
	}
}
