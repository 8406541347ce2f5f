/*
 * Handles the main window's lifecycle events and the clicks on the unit-address check boxes. Each
 * click through UnitCheckBox_Click is gated by IsInitializeEnd and hiz, then routed by manageMode.
 * In AddressSearch the unit is queued on _monitorAddressQueue. In the other modes an unsearched
 * unit is first queued as a search with the mode remembered, while a searched unit may open a
 * dialog chosen by its attribute code, after which the mode falls back to AddressSearch. In
 * drive-monitor mode, chosen boxes collect in comCheckBoxList, and StartMonitorButton_Click turns
 * them into address groups that are either searched first or monitored at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime;
using System.Windows.Forms;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OptionalConfiguration;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Edition.FunctionManager.Behavior;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet;

internal partial class MainForm : Form
{
	/// <summary>
	/// Chooses the chiller or the plain compressor monitor, both built on the shared
	/// MainProcess.mtNetLibrary, and shows the comment form for it modally.
	/// </summary>
	private void ShowCompMonitorComment(bool isChiller)
	{
		AbstractCompMonitor compMonitor = ((!isChiller) ? new CompMonitor(MainProcess.mtNetLibrary) : new ChillerCompMonitor(MainProcess.mtNetLibrary));
		CompMonitorCommentForm compMonitorCommentForm = new CompMonitorCommentForm(compMonitor);
		compMonitorCommentForm.ShowDialog();
	}

	private void ResumeOperationMonitor()
	{
		// Captured by the upload handler, so a value set while the list dialog is open is visible
		// after ShowDialog returns; it stays null if no upload was requested.
		IEnumerable<string> requestID = null;
		ValteFen.Forms.OperationDataListForm operationDataListForm = new ValteFen.Forms.OperationDataListForm();
		operationDataListForm.OnUploadRequest += delegate(IEnumerable<string> uploadedIds)
		{
			requestID = uploadedIds;
			// The list stays open after an upload request (the ValteFen uploader sends one after
			// another); the resume takes the chosen IDs and closes it.
			operationDataListForm.DialogResult = DialogResult.OK;
		};
		// A screen opens only on OK after an upload request.
		if (operationDataListForm.ShowDialog() != DialogResult.OK || requestID == null)
		{
			return;
		}
		// ResumeMonitor opens a trend screen and goes on in the background, so the IDs cannot be
		// resumed one after another; the first one is resumed.
		var monitorMain = Forms.OperationMonitor.MonitorMain.CreateResume(requestID.First(), this);
		// The end handler is attached before ResumeMonitor is called, so MonitorMain_EndMonitor
		// runs when the resumed monitor ends.
		monitorMain.EndMoitor += MonitorMain_EndMonitor;
		monitorMain.ResumeMonitor();
	}

	/// <summary>
	/// hqo and hqp behave as a mutually exclusive pair: clicking hqo checks it and clears hqp, and
	/// clicking anything else wired here checks hqp and clears hqo. The same flag is handed to a
	/// new SettingManager.
	/// </summary>
	private void ModelMenuItem_Click(object sender, EventArgs e)
	{
		bool flag = sender == hqo;
		hqo.Checked = flag;
		hqp.Checked = !flag;
		new SettingManager().l(flag);
	}

	/// <summary>
	/// Empty handler: menu items wired to it do nothing when clicked.
	/// </summary>
	private void MenuItem_NoAction(object sender, EventArgs e)
	{
	}

	private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
	{
		// While hjm is false, every close request is cancelled, including one from the dialog path
		// below.
		if (!hjm)
		{
			e.Cancel = true;
			return;
		}
		// Only MainMenu (after _monitorAddressQueue.hig()) and SelectMode let the window close. Any other selection
		// cancels the close.
		if (hiz && !hjr)
		{
			// The exit dialog is asked only when hiz is set and hjr is clear; otherwise, once hjm
			// allows it, the window closes without asking. The choice is kept in hjj.
			ExitDialogForm exitDialogForm = new ExitDialogForm();
			exitDialogForm.ShowDialog();
			hjj = exitDialogForm.dis();
			if (hjj == MainProcess.ExitSelection.MainMenu)
			{
				_monitorAddressQueue.hig();
			}
			else if (hjj != MainProcess.ExitSelection.SelectMode)
			{
				e.Cancel = true;
			}
		}
	}

	/// <summary>
	/// At full width (Width equal to MaximumSize.Width), the five panels widen to 1340 and 1338
	/// pixels; at any other width they go back to 1000 and 989.
	/// </summary>
	private void MainForm_SizeChanged(object sender, EventArgs e)
	{
		int width = Width;
		if (width.Equals(MaximumSize.Width))
		{
			hly.Width = 1340;
			hlz.Width = 1338;
			hma.Width = 1338;
			hmc.Width = 1338;
			hmb.Width = 1338;
		}
		else
		{
			hly.Width = 1000;
			hlz.Width = 989;
			hma.Width = 989;
			hmc.Width = 989;
			hmb.Width = 989;
		}
	}

	private void MainForm_Load(object sender, EventArgs e)
	{
		// Font sizes are reset for DPI before any controls are changed below, and FitToScreen runs
		// last.
		DpiSetting.ResetFontSize(this);
		if (MainProcess.mtNetLibrary.OpeMode.ConnectDevice == OperateMode.ConnectDeviceType.G50)
		{
			// Over LAN, the controller's own address is fed through the normal click handler, so
			// the IsInitializeEnd and hiz checks apply to it too.
			NotSelectableCheckBox selfCheckBox = new NotSelectableCheckBox
			{
				Tag = MainProcess.mtNetLibrary.GetSelfMnetAddress()
			};
			UnitCheckBox_Click(selfCheckBox, e);
			// The request IDs held by the monitor manager are split in two. An ID equal to the
			// controller's own address, as text, clears hjw, so StartMonitorButton_Click then
			// refuses to start in non-English mode. Every other ID is stopped.
			if (MainProcess.mtNetLibrary.IsSmtpProblemController())
			{
				IEnumerable<string> enumerable = GetAllRequestIds();
				if (enumerable != null)
				{
					string[] array = enumerable.Where((string x) => x == MainProcess.mtNetLibrary.GetSelfMnetAddress().ToString()).ToArray();
					if (array.Any())
					{
						hjw = false;
					}
					// The Where filter already excludes the own-address IDs, so Except mainly
					// collapses duplicates. For example, IDs "3","7","7","3", with own address 3,
					// stop only "7" once.
					string[] array2 = enumerable.Where((string x) => x != MainProcess.mtNetLibrary.GetSelfMnetAddress().ToString()).Except(array).ToArray();
					if (array2.Any())
					{
						MainProcess.mtNetLibrary.GetMonitorManager().StopOperationMonitor(array2);
					}
				}
			}
		}
		MainProcess.FitToScreen(this);
	}

	private IEnumerable<string> GetAllRequestIds()
	{
		// Returns null when GetAllRequestID reports failure, so callers must check for null, as
		// MainForm_Load does.
		if (!MainProcess.mtNetLibrary.GetMonitorManager().GetAllRequestID(out var operationMonitors))
		{
			return null;
		}
		return operationMonitors;
	}

	private void UnitCheckBox_Click(object sender, EventArgs e)
	{
		NotSelectableCheckBox notSelectableCheckBox = (NotSelectableCheckBox)sender;
		// The tag is parsed from its text form here. The mode handlers below unbox Tag directly as
		// int, so a box that reaches them must carry an int tag.
		int unitAddress = int.Parse(notSelectableCheckBox.Tag.ToString());
		// A click while IsInitializeEnd is set or hiz is clear is undone, and nothing else happens.
		if (IsInitializeEnd || !hiz)
		{
			notSelectableCheckBox.Checked = false;
			return;
		}
		// A unit with attribute code 999 never reaches the mode handlers. In AddressSearch it is
		// disabled, bolded and queued just as SearchUnit would do, using the parsed address. In
		// the listed modes the click is only undone, and in any other mode nothing changes.
		if (MainProcess.mtNetLibrary.UnitAttributeInfo[unitAddress].AttributeCode == 999)
		{
			switch (manageMode)
			{
			case ManageMode.AddressSearch:
				notSelectableCheckBox.Enabled = false;
				notSelectableCheckBox.Text = "";
				notSelectableCheckBox.Font = new Font(notSelectableCheckBox.Font, FontStyle.Bold);
				_monitorAddressQueue.Enqueue(unitAddress, new SettingManager().GetIndividualMonitorMode());
				SetMSOK();
				notSelectableCheckBox.Refresh();
				break;
			case ManageMode.ConnectInfo:
			case ManageMode.DriveMonitor:
			case ManageMode.DriveOperate:
			case ManageMode.OptionalSetting:
			case ManageMode.MCSetting:
			case ManageMode.DCSetting:
			case ManageMode.CDSetting:
			case ManageMode.InterlockSetting:
				notSelectableCheckBox.Checked = false;
				break;
			}
			return;
		}
		// Every other unit goes to the handler for the current mode. A mode not listed here leaves
		// the click as it is.
		switch (manageMode)
		{
		case ManageMode.AddressSearch:
			SearchUnit(notSelectableCheckBox);
			break;
		case ManageMode.ConnectInfo:
			ShowConnectionInfo(notSelectableCheckBox);
			break;
		case ManageMode.DriveMonitor:
			SelectDriveMonitorUnit(notSelectableCheckBox);
			break;
		case ManageMode.DriveOperate:
			ShowDriveOperation(notSelectableCheckBox);
			break;
		case ManageMode.OptionalSetting:
			ShowOptionalConfiguration(notSelectableCheckBox);
			break;
		case ManageMode.MCSetting:
			ShowMcSetting(notSelectableCheckBox);
			break;
		case ManageMode.DCSetting:
			ShowDcSetting(notSelectableCheckBox);
			break;
		case ManageMode.CDSetting:
			ShowCdSetting(notSelectableCheckBox);
			break;
		case ManageMode.InterlockSetting:
			ShowInterlockSetting(notSelectableCheckBox);
			break;
		}
	}

	/// <summary>
	/// The box is disabled, so it takes no further clicks while its address waits in the queue. Its
	/// text is cleared and it is bolded as a marker. The address is queued with the individual
	/// monitor mode read from the settings, and Refresh repaints the box at once rather than at the
	/// next paint cycle.
	/// </summary>
	private void SearchUnit(NotSelectableCheckBox checkBox)
	{
		checkBox.Enabled = false;
		checkBox.Text = "";
		checkBox.Font = new Font(checkBox.Font, FontStyle.Bold);
		int key = (int)checkBox.Tag;
		_monitorAddressQueue.Enqueue(key, new SettingManager().GetIndividualMonitorMode());
		SetMSOK();
		checkBox.Refresh();
	}

	private void SearchUnitForMode(NotSelectableCheckBox checkBox, ManageMode mode)
	{
		// IsInitializeEnd stays true from here, so every later unit click is unchecked and ignored until it is
		// cleared elsewhere. manageMode and _addressBeingSearched keep the requested mode and address. The search is always
		// queued as a Detail monitor, whatever mode was asked for: the mode handlers take a unit as searched once a Normal or
		// Detail monitor has completed it (IsSearchCompeleted), and an indoor unit's Normal monitor completes it as Simple.
		IsInitializeEnd = true;
		checkBox.Checked = true;
		SetMSOK();
		manageMode = mode;
		_addressBeingSearched = (int)checkBox.Tag;
		_monitorAddressQueue.Enqueue(_addressBeingSearched, IndividualMonitorMode.Detail);
	}

	/// <summary>
	/// Follows the pattern shared by the mode handlers. An unsearched unit is handed to
	/// SearchUnitForMode, and the handler returns. A searched unit is unchecked, the mode's option
	/// box is cleared and manageMode returns to AddressSearch before any dialog opens, so the reset
	/// happens even when no dialog follows.
	/// </summary>
	private void ShowConnectionInfo(NotSelectableCheckBox checkBox)
	{
		int num = (int)checkBox.Tag;
		UnitAttribute unitAttribute = MainProcess.mtNetLibrary.UnitInfoManager.UnitAttributeInfo[num];
		if (!unitAttribute.IsSearchCompeleted)
		{
			SearchUnitForMode(checkBox, ManageMode.ConnectInfo);
			return;
		}
		checkBox.Checked = false;
		hor.Checked = false;
		UpdateOptionCheckBoxes(hor);
		manageMode = ManageMode.AddressSearch;
		// Only units whose enables allow connection info go on. Code 131 opens the monitor form;
		// code 17 opens the EC form, but only over RS485. Any other code opens nothing.
		if (!unitAttribute.IUnitEnables.CanConnectInfo())
		{
			return;
		}
		if (unitAttribute.AttributeCode == 131)
		{
			using ConnectionInfoMonitorForm form = new ConnectionInfoMonitorForm(num, this);
			form.ShowDialog(this);
		}
		else if (unitAttribute.AttributeCode == 17 && MainProcess.mtNetLibrary.OpeMode.ConnectDevice == OperateMode.ConnectDeviceType.RS485)
		{
			using Forms.ConnectionInfo.ConnectionInfoEcForm form2 = new Forms.ConnectionInfo.ConnectionInfoEcForm(num);
			form2.ShowDialog(this);
		}
	}

	/// <summary>
	/// Unlike the other handlers, this one needs no completed search. It keeps the drive-monitor
	/// selection in comCheckBoxList, which StartMonitorButton_Click later reads and clears.
	/// </summary>
	private void SelectDriveMonitorUnit(NotSelectableCheckBox checkBox)
	{
		int key = (int)checkBox.Tag;
		// A checked box joins comCheckBoxList in bold only when the unit supports status monitoring. Otherwise
		// the click is undone. hjg stays visible while comCheckBoxList holds at least one box.
		if (checkBox.Checked)
		{
			if (MainProcess.mtNetLibrary.UnitAttributeInfo[key].IUnitEnables.CanStatusMonitor())
			{
				checkBox.Font = new Font(checkBox.Font, FontStyle.Bold);
				comCheckBoxList.Add(checkBox);
				hjg.Visible = true;
				hjg.BringToFront();
			}
			else
			{
				checkBox.Checked = false;
			}
		}
		else
		{
			checkBox.Checked = false;
			checkBox.Font = new Font(checkBox.Font, FontStyle.Regular);
			// Removing a box that was never added leaves the list unchanged, so the count check
			// still holds.
			comCheckBoxList.Remove(checkBox);
			if (comCheckBoxList.Count == 0)
			{
				hjg.Visible = false;
			}
		}
	}

	private void ShowDriveOperation(NotSelectableCheckBox checkBox)
	{
		int num = (int)checkBox.Tag;
		if (!MainProcess.mtNetLibrary.UnitInfoManager.UnitAttributeInfo[num].IsSearchCompeleted)
		{
			SearchUnitForMode(checkBox, ManageMode.DriveOperate);
			return;
		}
		checkBox.Checked = false;
		hoo.Checked = false;
		UpdateOptionCheckBoxes(hoo);
		manageMode = ManageMode.AddressSearch;
		IFunctionOnlineMain ifunctionOnlineMain = MainProcess.FunctionBehavior.IFunctionOnlineMain;
		// A unit that cannot operate gets message E01514 when its code is 167 or 168 and E01503
		// otherwise. No form opens.
		if (!MainProcess.mtNetLibrary.UnitAttributeInfo[num].IUnitEnables.CanOperate())
		{
			if (MainProcess.mtNetLibrary.UnitAttributeInfo[num].AttributeCode == 167 || MainProcess.mtNetLibrary.UnitAttributeInfo[num].AttributeCode == 168)
			{
				Forms.MessageForm.Show(Forms.MessageForm.MessageCode.E01514);
			}
			else
			{
				Forms.MessageForm.Show(Forms.MessageForm.MessageCode.E01503);
			}
		}
		else
		{
			// Each code family needs its own capability flag from IFunctionOnlineMain. When the
			// flag is missing, the same message as above is shown: E01514 for 167/168 and E01503
			// for the rest.
			switch (MainProcess.mtNetLibrary.UnitAttributeInfo[num].AttributeCode)
			{
			case 132:
			case 166:
				if (ifunctionOnlineMain.CanDriveOperateBC())
				{
					// Within codes 132 and 166, IsTargetUnit decides between the new BC form and
					// the older BC form.
					if (Forms.DriveOperation.DriveOperationNewBcForm.IsTargetUnit(MainProcess.mtNetLibrary.UnitAttributeInfo[num]))
					{
						using (Forms.DriveOperation.DriveOperationNewBcForm form = new Forms.DriveOperation.DriveOperationNewBcForm(num, isOpendFromDriveMonitor: false, this))
						{
							form.ShowDialog(this);
						}
					}
					else
					{
						Forms.DriveOperation.DriveOperationBcForm driveOperationBcForm = new Forms.DriveOperation.DriveOperationBcForm(num, isOpendFromDriveOperation: false);
						driveOperationBcForm.ShowDialog(this);
					}
				}
				else
				{
					Forms.MessageForm.Show(Forms.MessageForm.MessageCode.E01503);
				}
				break;
			case 167:
			case 168:
				if (ifunctionOnlineMain.CanDriveOperateHVRF())
				{
					Forms.DriveOperation.DriveOperationHVRFForm driveOperationHVRFForm = new Forms.DriveOperation.DriveOperationHVRFForm(num);
					driveOperationHVRFForm.ShowDialog(this);
				}
				else
				{
					Forms.MessageForm.Show(Forms.MessageForm.MessageCode.E01514);
				}
				break;
			case 169:
				if (ifunctionOnlineMain.CanDriveOperateHU())
				{
					using Forms.DriveOperation.DriveOperationHuForm form2 = new Forms.DriveOperation.DriveOperationHuForm(num, doesAutoRelease: true);
					form2.ShowDialogIfSupported(this);
				}
				else
				{
					Forms.MessageForm.Show(Forms.MessageForm.MessageCode.E01503);
				}
				break;
			case 131:
				if (ifunctionOnlineMain.CanDriveOperateOC())
				{
					Forms.DriveOperation.DriveOperationForm driveOperationForm = new Forms.DriveOperation.DriveOperationForm(num, isOpendFromOperationMonitor: false);
					driveOperationForm.ShowDialog(this);
				}
				else
				{
					Forms.MessageForm.Show(Forms.MessageForm.MessageCode.E01503);
				}
				break;
			case 177:
				if (!ifunctionOnlineMain.CanDriveOperateCE() || !MainProcess.mtNetLibrary.UnitAttributeInfo[num].IUnitEnables.CanOperate())
				{
					Forms.MessageForm.Show(Forms.MessageForm.MessageCode.E01503);
					break;
				}
				{
					Forms.DriveOperation.DriveOperationCeForm driveOperationCeForm = new Forms.DriveOperation.DriveOperationCeForm(num);
					driveOperationCeForm.ShowDialog(this);
					break;
				}
			// Any code not listed, 131 included, uses DriveOperationForm. Here the
			// CanDriveOperateIC flag is checked instead of the OC one.
			default:
			{
				if (ifunctionOnlineMain.CanDriveOperateIC())
				{
					Forms.DriveOperation.DriveOperationForm driveOperationForm2 = new Forms.DriveOperation.DriveOperationForm(num, isOpendFromOperationMonitor: false);
					driveOperationForm2.ShowDialog(this);
				}
				else
				{
					Forms.MessageForm.Show(Forms.MessageForm.MessageCode.E01503);
				}
				break;
			}
			}
		}
	}

	/// <summary>
	/// Opens the optional configuration for any searched unit, with no attribute or capability
	/// check.
	/// </summary>
	private void ShowOptionalConfiguration(NotSelectableCheckBox checkBox)
	{
		int num = (int)checkBox.Tag;
		if (!MainProcess.mtNetLibrary.UnitInfoManager.UnitAttributeInfo[num].IsSearchCompeleted)
		{
			SearchUnitForMode(checkBox, ManageMode.OptionalSetting);
			return;
		}
		checkBox.Checked = false;
		hop.Checked = false;
		UpdateOptionCheckBoxes(hop);
		manageMode = ManageMode.AddressSearch;
		OptionalConfigurationForm optionalConfigurationForm = new OptionalConfigurationForm(num);
		optionalConfigurationForm.ShowDialog();
	}

	private void ShowMcSetting(NotSelectableCheckBox checkBox)
	{
		int num = (int)checkBox.Tag;
		UnitAttribute unitAttribute = MainProcess.mtNetLibrary.UnitInfoManager.UnitAttributeInfo[num];
		if (!unitAttribute.IsSearchCompeleted)
		{
			SearchUnitForMode(checkBox, ManageMode.MCSetting);
			return;
		}
		checkBox.Checked = false;
		ResetOptionCheckBoxes();
		manageMode = ManageMode.AddressSearch;
		// Only code 149 goes on. KisyuCode picks the form. For 240 and 241, nothing happens in
		// English mode, and away from RS485 a warning is shown instead. 242 and 243 open on any
		// connection, and any other KisyuCode opens nothing.
		if (unitAttribute.AttributeCode != 149)
		{
			return;
		}
		switch (unitAttribute.KisyuCode)
		{
		case 240:
			if (!MainProcess.FunctionBehavior.IsEnglish)
			{
				if (MainProcess.mtNetLibrary.OpeMode.ConnectDevice == OperateMode.ConnectDeviceType.RS485)
				{
					OldMeasMcMonitorForm oldMeasMcMonitorForm = new OldMeasMcMonitorForm(num);
					oldMeasMcMonitorForm.ShowDialog();
					oldMeasMcMonitorForm.Dispose();
				}
				else
				{
					MessageBox.Show(this, Resources.MainForm_McDc_001, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				}
			}
			break;
		case 241:
			if (!MainProcess.FunctionBehavior.IsEnglish)
			{
				if (MainProcess.mtNetLibrary.OpeMode.ConnectDevice == OperateMode.ConnectDeviceType.RS485)
				{
					using OldEnvMcMonitorForm oldEnvMcMonitorForm = new OldEnvMcMonitorForm(num);
					oldEnvMcMonitorForm.ShowDialog();
				}
				else
				{
					MessageBox.Show(this, Resources.MainForm_McDc_001, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				}
			}
			break;
		case 242:
		{
			MeasMcMonitorForm measMcMonitorForm = new MeasMcMonitorForm(num);
			measMcMonitorForm.ShowDialog();
			measMcMonitorForm.Dispose();
			break;
		}
		case 243:
		{
			EnvMcMonitorForm envMcMonitorForm = new EnvMcMonitorForm(num);
			envMcMonitorForm.ShowDialog();
			envMcMonitorForm.Dispose();
			break;
		}
		}
	}

	private void ShowDcSetting(NotSelectableCheckBox checkBox)
	{
		int num = (int)checkBox.Tag;
		UnitAttribute unitAttribute = MainProcess.mtNetLibrary.UnitInfoManager.UnitAttributeInfo[num];
		if (!unitAttribute.IsSearchCompeleted)
		{
			SearchUnitForMode(checkBox, ManageMode.DCSetting);
			return;
		}
		checkBox.Checked = false;
		ResetOptionCheckBoxes();
		manageMode = ManageMode.AddressSearch;
		// Only code 138 goes on. KisyuCode 240 follows the same English and RS485 rule as in
		// ShowMcSetting, 244 opens the input/output monitor, and any other value does nothing.
		if (unitAttribute.AttributeCode != 138)
		{
			return;
		}
		switch (unitAttribute.KisyuCode)
		{
		case 240:
			if (!MainProcess.FunctionBehavior.IsEnglish)
			{
				if (MainProcess.mtNetLibrary.OpeMode.ConnectDevice == OperateMode.ConnectDeviceType.RS485)
				{
					OldDDCOnsiteAdjustmentForm oldDDCOnsiteAdjustmentForm = new OldDDCOnsiteAdjustmentForm(num);
					oldDDCOnsiteAdjustmentForm.ShowDialog();
					oldDDCOnsiteAdjustmentForm.Dispose();
				}
				else
				{
					MessageBox.Show(this, Resources.MainForm_McDc_001, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				}
			}
			break;
		case 244:
		{
			DcInputOutputStatusMonitorForm dcInputOutputStatusMonitorForm = new DcInputOutputStatusMonitorForm(num);
			dcInputOutputStatusMonitorForm.ShowDialog();
			dcInputOutputStatusMonitorForm.Dispose();
			break;
		}
		}
	}

	private void ShowCdSetting(NotSelectableCheckBox checkBox)
	{
		int num = (int)checkBox.Tag;
		UnitAttribute unitAttribute = MainProcess.mtNetLibrary.UnitInfoManager.UnitAttributeInfo[num];
		if (!unitAttribute.IsSearchCompeleted)
		{
			SearchUnitForMode(checkBox, ManageMode.CDSetting);
			return;
		}
		checkBox.Checked = false;
		ResetOptionCheckBoxes();
		manageMode = ManageMode.AddressSearch;
		// Code 153 opens the selection form only for addresses 201 to 250. For example, address
		// 150 with code 153 opens nothing.
		if (unitAttribute.AttributeCode == 153)
		{
			if (num >= 201 && num <= 250)
			{
				OldCdSelectOperationForm oldCdSelectOperationForm = new OldCdSelectOperationForm(num)
				{
					MainFormObject = this
				};
				oldCdSelectOperationForm.ShowDialog(this);
				oldCdSelectOperationForm.Dispose();
			}
		}
		else
		{
			// The short-circuit order means the cast to UnitAttributeVD is reached only when the
			// code is 154. The unit must then also have a group number other than 999 and an
			// address from 1 to 100.
			if (unitAttribute.AttributeCode != 154 || ((UnitAttributeVD)unitAttribute).GroupNo == 999 || num < 1 || num > 100)
			{
				return;
			}
			// The clicked address is passed as allParallelNum, together with the library's
			// CurrentCDAddress.
			int allParallelNum = num;
			int currentCDAddress = MainProcess.mtNetLibrary.CurrentCDAddress;
			OldVdInputOutputMonitorForm oldVdInputOutputMonitorForm = new OldVdInputOutputMonitorForm(allParallelNum, currentCDAddress);
			oldVdInputOutputMonitorForm.ShowDialog(this);
			oldVdInputOutputMonitorForm.Dispose();
		}
	}

	private void ShowInterlockSetting(NotSelectableCheckBox checkBox)
	{
		int num = (int)checkBox.Tag;
		UnitAttribute unitAttribute = MainProcess.mtNetLibrary.UnitInfoManager.UnitAttributeInfo[num];
		if (!unitAttribute.IsSearchCompeleted)
		{
			SearchUnitForMode(checkBox, ManageMode.InterlockSetting);
			return;
		}
		checkBox.Checked = false;
		ResetOptionCheckBoxes();
		manageMode = ManageMode.AddressSearch;
		// Interlock settings exist for code 149 with KisyuCode 243 and for code 138 with KisyuCode
		// 244. The other KisyuCode values under those codes do nothing, and any other code shows
		// the McDc_003 warning.
		if (unitAttribute.AttributeCode == 149)
		{
			if (unitAttribute.KisyuCode == 243)
			{
				EnvMcInterlockAuthenticationForm envMcInterlockAuthenticationForm = new EnvMcInterlockAuthenticationForm(num);
				// The authentication form is disposed before its result is used. Only OK starts
				// the settings chain.
				DialogResult dialogResult = envMcInterlockAuthenticationForm.ShowDialog();
				envMcInterlockAuthenticationForm.Dispose();
				if (dialogResult == DialogResult.OK)
				{
					ITransitionableForm transitionableForm = new EnvMcInterlockControlSettingForm(num);
					while (true)
					{
						// Each form in the chain is shown modally, asked for its successor, then
						// disposed. NextForm has to be read before Dispose, and a null successor
						// ends the loop.
						transitionableForm.ShowDialog();
						ITransitionableForm iTransitionableForm = transitionableForm.NextForm();
						transitionableForm.Dispose();
						if (iTransitionableForm == null)
						{
							break;
						}
						transitionableForm = iTransitionableForm;
					}
				}
			}
		}
		else if (unitAttribute.AttributeCode == 138)
		{
			if (unitAttribute.KisyuCode == 244)
			{
				DcInterlockAuthenticationForm dcInterlockAuthenticationForm = new DcInterlockAuthenticationForm(num);
				DialogResult dialogResult2 = dcInterlockAuthenticationForm.ShowDialog();
				dcInterlockAuthenticationForm.Dispose();
				if (dialogResult2 == DialogResult.OK)
				{
					ITransitionableForm transitionableForm2 = new DcInterlockControlSettingForm(num);
					while (true)
					{
						transitionableForm2.ShowDialog();
						ITransitionableForm iTransitionableForm2 = transitionableForm2.NextForm();
						transitionableForm2.Dispose();
						if (iTransitionableForm2 == null)
						{
							break;
						}
						transitionableForm2 = iTransitionableForm2;
					}
				}
			}
		}
		else
		{
			MessageBox.Show(this, Resources.MainForm_McDc_003, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
		}
	}

	private void UnitCheckBox_ShowDiagram(object sender, EventArgs e)
	{
		// This handler is not gated by IsInitializeEnd or hiz, so the unit detail and diagram
		// update even while clicks are being ignored.
		int unitAddress = (int)((NotSelectableCheckBox)sender).Tag;
		if (MainProcess.mtNetLibrary.UnitAttributeInfo[unitAddress].AttributeCode != 999)
		{
			SetControlIndividualInfo(unitAddress);
			SetControlsIndividualInfo(unitAddress);
			SetDiagram(unitAddress);
			CheckActiveUnitAttr();
			float fontRatio = DpiSetting.GetFontRatio(this);
			SystemDiagram systemDiagram = new SystemDiagram(MainProcess.mtNetLibrary);
			Units unit = new Units(unitAddress, MainProcess.mtNetLibrary.UnitAttributeInfo[unitAddress].AttributeCode);
			SystemDiagramDispModel seriesModel = systemDiagram.GetSeriesModel(unit);
			picSeriesDiagram.Size = SystemDiagramDrawer.GetDrawFieldSize(seriesModel, isMultiSeries: false, fontRatio);
			// The diagram height is capped at 280 pixels and the width is kept. For example, a
			// requested 600×400 field becomes 600×280, and the bitmap is drawn at that capped
			// size.
			if (picSeriesDiagram.Size.Height > 280)
			{
				picSeriesDiagram.Size = new Size(picSeriesDiagram.Size.Width, 280);
			}
			Bitmap image = new SystemDiagramDrawer(picSeriesDiagram.Size, fontRatio).Draw(seriesModel, unitAddress, false);
			picSeriesDiagram.Image = image;
			picSeriesDiagram.Focus();
		}
		else
		{
			picSeriesDiagram.Visible = false;
			ClearIndivCellInfo();
			SetControlsIndividualInfo();
		}
		// hjh is enabled whether or not a diagram was drawn. StartMonitorButton_Click disables it
		// again at its end.
		hjh.Enabled = true;
	}

	private void StartMonitorButton_Click(object sender, EventArgs e)
	{
		// In non-English mode a cleared hjw, set in MainForm_Load, blocks the start before any
		// prompt.
		if (!MainProcess.FunctionBehavior.IsEnglish && !hjw)
		{
			MessageBox.Show(this, Resources.LanConnectionMessageForm_Massage_ReguestIdError);
			return;
		}
		if (MainProcess.mtNetLibrary.OpeMode.ConnectDevice == OperateMode.ConnectDeviceType.G50 && MainProcess.mtNetLibrary.OpeMode.G50Info.G50Connect == G50ConnectMode.LAN && !MainProcess.mtNetLibrary.OpeMode.IsG50LanAndHTTPS)
		{
			SettingManager settingManager = new SettingManager();
			// The LAN warning appears only for G50 over LAN without HTTPS, and only while the
			// setting does not suppress it. Cancel aborts before anything changes.
			if (!settingManager.GetIsLanConnectionMessage() && new LanConnectionMessageForm().ShowDialog() == DialogResult.Cancel)
			{
				return;
			}
		}
		// _checkboxTagSelected stays null unless the user answers Yes and picks a folder. Cancel at either prompt
		// aborts the start before any selection is cleared.
		_checkboxTagSelected = null;
		if (Forms.OperationMonitor.MonitorMain.IsRealtimeConversionAvailable)
		{
			DialogResult dialogResult = MessageBox.Show(Forms.MessageForm.CreateMessageText(Forms.MessageForm.MessageCode.I00153), "", MessageBoxButtons.YesNoCancel);
			if (dialogResult == DialogResult.Cancel)
			{
				return;
			}
			if (dialogResult == DialogResult.Yes)
			{
				FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
				folderBrowserDialog.Description = Forms.MessageForm.CreateMessageText(Forms.MessageForm.MessageCode.I00152);
				if (folderBrowserDialog.ShowDialog() == DialogResult.Cancel)
				{
					return;
				}
				_checkboxTagSelected = folderBrowserDialog.SelectedPath;
			}
		}
		// From here on, unit clicks are ignored. An abort in ConfirmRemoteMonitorSetting returns
		// after this point, with the selection already unchecked.
		IsInitializeEnd = true;
		hjg.Visible = false;
		List<int> list = new List<int>();
		// Each selected box is unchecked and set back to regular font, and its address is
		// collected in the order the boxes were added.
		foreach (CheckBox checkBox in comCheckBoxList)
		{
			checkBox.Checked = false;
			checkBox.Font = new Font(checkBox.Font, FontStyle.Regular);
			list.Add((int)checkBox.Tag);
		}
		hoq.Checked = false;
		UpdateOptionCheckBoxes(hoq);
		hla.Enabled = true;
		hlp.Enabled = true;
		if (!ConfirmRemoteMonitorSetting())
		{
			return;
		}
		SetMSOK();
		OperationMonitorLibrary operationMonitorLibrary = new OperationMonitorLibrary(MainProcess.mtNetLibrary);
		_doSortAddressList = operationMonitorLibrary.IsSystemUnitMonitorEnabled(list);
		_addressListForMonitor = new List<List<int>>();
		// ConfirmDtrMonitor may prompt the user, and its answer shapes how the addresses are
		// grouped.
		_addressListForMonitor = operationMonitorLibrary.GetAddressListForMonitor(list, ConfirmDtrMonitor(list));
		bool doIndivisualMonitor = false;
		// Sets doIndivisualMonitor, and the first group that sets it true ends the checks. A
		// single-unit group counts when its unit supports individual monitoring and has been
		// searched. A larger group counts when system-unit monitoring is off for it and any member
		// supports individual monitoring. For example, in [[5],[10,11]] with unit 5 unsearched,
		// the result rests on [10,11].
		_addressListForMonitor.ForEach(delegate(List<int> addressList)
		{
			if (doIndivisualMonitor)
			{
				return;
			}
			if (addressList.Count == 1)
			{
				if (MainProcess.mtNetLibrary.UnitAttributeInfo[addressList[0]].G50GroupSupportStatus.CanIndivisualMonitor && MainProcess.mtNetLibrary.UnitAttributeInfo[addressList[0]].IsSearchCompeleted)
				{
					doIndivisualMonitor = true;
				}
			}
			else if (operationMonitorLibrary.IsSystemUnitMonitorEnabled(addressList))
			{
				doIndivisualMonitor = false;
			}
			else if (addressList.Any((int address) => MainProcess.mtNetLibrary.UnitAttributeInfo[address].G50GroupSupportStatus.CanIndivisualMonitor))
			{
				doIndivisualMonitor = true;
			}
		});
		if (doIndivisualMonitor)
		{
			// The wait form is shown without blocking, so the queued searches can run while it is
			// up.
			_waitMonitorForm = new WaitMonitorForm(false);
			_waitMonitorForm.Show(this);
			// The chosen units are searched first, as the board's clicks search them; the end of the queue starts the monitor.
			list.ForEach(address => _monitorAddressQueue.Enqueue(address, new SettingManager().GetIndividualMonitorMode()));
		}
		else
		{
			StartMonitor();
		}
		// The selection list is cleared and hjh disabled in both branches, after the queue or the
		// monitor has been started.
		comCheckBoxList.Clear();
		hjh.Enabled = false;
	}

	private bool ConfirmRemoteMonitorSetting()
	{
		// These three fields are reset before the connection check, so any connection other than
		// G50 starts with no mail form, hjo false and hjp at 60.
		_informationForm = null;
		hjo = false;
		hjp = 60;
		if (MainProcess.mtNetLibrary.OpeMode.ConnectDevice == OperateMode.ConnectDeviceType.G50)
		{
			// The licence flag passed to the form is true only when the G50 connection mode is
			// WAKUWAKU. The token flag comes from the library's HasToken.
			bool hasG50Licence = MainProcess.mtNetLibrary.OpeMode.G50Info.G50Connect == G50ConnectMode.WAKUWAKU;
			bool hasCCToken = MainProcess.mtNetLibrary.HasToken;
			G50RemoteMonitorSettingForm g50RemoteMonitorSettingForm = new G50RemoteMonitorSettingForm(hasG50Licence, hasCCToken);
			// On cancel, the selection is dropped, MonitorMain_EndMonitor runs and the mode returns to AddressSearch.
			// The caller must then stop, because SetMSOK has not run yet.
			if (g50RemoteMonitorSettingForm.ShowDialog(this) == DialogResult.Cancel)
			{
				comCheckBoxList.Clear();
				MonitorMain_EndMonitor();
				manageMode = ManageMode.AddressSearch;
				g50RemoteMonitorSettingForm = null;
				return false;
			}
			// The mail settings are kept only when the user chose remote mail monitoring. The
			// interval settings are always copied from the form.
			if (g50RemoteMonitorSettingForm.IsRemoteMailMonitor)
			{
				_informationForm = g50RemoteMonitorSettingForm.G50MonMailSet;
			}
			hjo = g50RemoteMonitorSettingForm.IsG50MonIntervalFixed;
			hjp = g50RemoteMonitorSettingForm.G50MonInterval;
			g50RemoteMonitorSettingForm = null;
		}
		return true;
	}

	private bool ConfirmDtrMonitor(IEnumerable<int> addresses)
	{
		// True when every address supports individual monitoring and the Develop option is off. An
		// empty list counts as all supported, so it yields true without a prompt.
		bool flag = addresses.All((int address) => MainProcess.mtNetLibrary.UnitAttributeInfo[address].G50GroupSupportStatus.CanIndivisualMonitor) && !MainProcess.FunctionBehavior.Options.IsDevelop;
		bool result = flag;
		// With five or more eligible addresses the user is asked, and No turns the result false.
		// For example, four eligible addresses return true silently, while five bring up the
		// prompt.
		if (flag && addresses.Count() >= 5 && MessageBox.Show(this, Resources.MainForm_ConfirmationMessage_DtrMonitor, "", MessageBoxButtons.YesNo) == DialogResult.No)
		{
			result = false;
		}
		return result;
	}
}
