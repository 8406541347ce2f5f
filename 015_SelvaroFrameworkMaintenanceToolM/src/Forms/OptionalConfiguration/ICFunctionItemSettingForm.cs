/*
 * Drives a modal dialog that reads and writes one numbered function item on units at addresses 1
 * to 50 through the MtNetLibrary ICFunctionItemSetting object. The entry point is
 * ShowDialog(owner, address), which checks the address, reads function 32's current value, fills
 * the Normal-mode combo boxes from the library's function table and seeds per-mode state before
 * the window opens. The Monitor button reads one value on backMonitor. The Setting button writes
 * to one address or a selected list on backSetting, while a WaitMonitorForm shows progress and a
 * volatile cancel flag is shared with the worker thread. The function number and value are kept
 * per display mode in two dictionaries, and write results are grouped by outcome into one summary
 * message.
 */
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Common;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OptionalConfiguration
{
	public class ICFunctionItemSettingForm : AbstractForm
	{
		/// <summary>
		/// Input for backMonitor: the unit address and the function number to read. The defaults of
		/// address 0 and function 32 are replaced by EnableItemsWithButtonMonitor before use.
		/// </summary>
		private class ICFunctionItemMonitorArgs
		{
			private int fieldAddress;

			private int fieldFunctionNo;

			public int Address
			{
				get
				{
					return fieldAddress;
				}
				set
				{
					fieldAddress = value;
				}
			}

			public int FunctionNo
			{
				get
				{
					return fieldFunctionNo;
				}
				set
				{
					fieldFunctionNo = value;
				}
			}

			public ICFunctionItemMonitorArgs()
			{
				Address = 0;
				FunctionNo = 32;
			}
		}

		/// <summary>
		/// Output of BackgroundMonitor_DoWork, filled from the library call's return value and out
		/// parameter; the false and -1 defaults apply only before that.
		/// </summary>
		private class ICFunctionItemMonitorResult
		{
			private bool fieldResult;

			private int fieldFunctionValue;

			public bool Result
			{
				get
				{
					return fieldResult;
				}
				set
				{
					fieldResult = value;
				}
			}

			public int FunctionValue
			{
				get
				{
					return fieldFunctionValue;
				}
				set
				{
					fieldFunctionValue = value;
				}
			}

			public ICFunctionItemMonitorResult()
			{
				Result = false;
				FunctionValue = -1;
			}
		}

		/// <summary>
		/// Input for backSetting: one or more addresses, plus the function number and value written
		/// to each. Address starts as an empty list so ClickSettingButton can append to it
		/// directly.
		/// </summary>
		private class ICFunctionItemSettingArgs
		{
			private List<int> fieldAddress;

			private int fieldFunctionNo;

			private int fieldFunctionValue;

			public List<int> Address
			{
				get
				{
					return fieldAddress;
				}
				set
				{
					fieldAddress = value;
				}
			}

			public int FunctionNo
			{
				get
				{
					return fieldFunctionNo;
				}
				set
				{
					fieldFunctionNo = value;
				}
			}

			public int FunctionValue
			{
				get
				{
					return fieldFunctionValue;
				}
				set
				{
					fieldFunctionValue = value;
				}
			}

			public ICFunctionItemSettingArgs()
			{
				Address = new List<int>();
				FunctionNo = 32;
				FunctionValue = -1;
			}
		}

		/// <summary>
		/// Output of backSetting: one SettingResult per requested address, plus the args attached
		/// afterwards so the summary message can quote the function number and value.
		/// </summary>
		private class ICFunctionItemSettingResult
		{
			public class SettingResult
			{
				private int fieldAddress;

				private MtNetLibrary.OptionalConfiguration.ICFunctionItemSetting.EICFunctionItemSettingResult fieldResult;

				public int Address
				{
					get
					{
						return fieldAddress;
					}
					set
					{
						fieldAddress = value;
					}
				}

				public MtNetLibrary.OptionalConfiguration.ICFunctionItemSetting.EICFunctionItemSettingResult Result
				{
					get
					{
						return fieldResult;
					}
					set
					{
						fieldResult = value;
					}
				}

				public SettingResult()
				{
					Address = 0;
					Result = MtNetLibrary.OptionalConfiguration.ICFunctionItemSetting.EICFunctionItemSettingResult.Failure;
				}
			}

			private ICFunctionItemSettingArgs fieldSettingArgs;

			private List<SettingResult> fieldSettingResultList;

			public ICFunctionItemSettingArgs SettingArgs
			{
				get
				{
					return fieldSettingArgs;
				}
				set
				{
					fieldSettingArgs = value;
				}
			}

			public List<SettingResult> SettingResultList
			{
				get
				{
					return fieldSettingResultList;
				}
				set
				{
					fieldSettingResultList = value;
				}
			}

			public ICFunctionItemSettingResult()
			{
				SettingResultList = new List<SettingResult>();
			}
		}

		/// <summary>
		/// Chosen by the range radio buttons: Individual writes to Address only, Multi writes to
		/// every address in AddressList.
		/// </summary>
		private enum EICFunctionItemSettingState
		{
			Individual,
			Multi
		}

		/// <summary>
		/// Its name text is passed into each result message by GetResultString through
		/// FormAttribute.ToString().
		/// </summary>
		protected enum eFormAttribute
		{
			IC,
			SV
		}

		/// <summary>
		/// Normal shows the combo boxes fed from the library's function table; Advanced shows free
		/// text boxes for the function number and value.
		/// </summary>
		protected enum eDisplayMode
		{
			Normal,
			Advanced
		}

		/// <summary>
		/// Set on the UI thread by the wait dialog's cancel notification and read by SettingMulti
		/// on the worker thread, so volatile keeps the worker's reads current. It is reset to false
		/// only after a setting run completes without error.
		/// </summary>
		private volatile bool cancel;

		/// <summary>
		/// Function table from the library, keyed by function number; loaded in ShowDialog and read
		/// by SettingCombo and IsFunctionItemValid.
		/// </summary>
		private MtNetLibrary.OptionalConfiguration.ICFunctionItemSetting.IcFunctionSettingList fieldIcFunctionSettingTable;

		private eFormAttribute fieldFormAttribute;

		/// <summary>
		/// The single address used for Monitor and Individual writes and shown in the labels.
		/// </summary>
		private int fieldAddress;

		/// <summary>
		/// Addresses for Multi writes; ShowDialog adds the dialog's address, and the control's list
		/// replaces it whenever its checks change.
		/// </summary>
		private List<int> fieldAddressList;

		/// <summary>
		/// Status per address 1 to 50 handed to multiSelectAddressControl; addresses with attribute
		/// code 999 get no entry.
		/// </summary>
		private Dictionary<int, MultiSelectAddressControl.EAddressStatus> fieldAddressStatusDictionary;

		private MtNetLibrary.OptionalConfiguration.ICFunctionItemSetting fieldIcFunctionItemSettingLib;

		private EICFunctionItemSettingState fieldSettingState;

		/// <summary>
		/// Created for each setting run in ClickSettingButton and closed in
		/// BackgroundSetting_RunWorkerCompleted.
		/// </summary>
		private WaitMonitorForm fieldWaitMonitorForm;

		/// <summary>
		/// Function number kept separately for each display mode, so a value typed in one mode does
		/// not carry into the other. ShowDialog overwrites both starting values with 32 through
		/// SetFunctionItem.
		/// </summary>
		private Dictionary<eDisplayMode, int> dicFunctionNo = new Dictionary<eDisplayMode, int>
		{
			{
				eDisplayMode.Normal,
				0
			},
			{
				eDisplayMode.Advanced,
				1
			}
		};

		/// <summary>
		/// Function value per display mode, seeded in ShowDialog and ChangeAdress with the value
		/// read for function 32.
		/// </summary>
		private Dictionary<eDisplayMode, int> dicFunctionValue = new Dictionary<eDisplayMode, int>
		{
			{
				eDisplayMode.Normal,
				0
			},
			{
				eDisplayMode.Advanced,
				0
			}
		};

		private IContainer components;

		private GroupBox groupBoxSettingRange;

		private GradientLabel gradientLabel1;

		private GradientLabel gradientLabel2;

		private Button buttonMonitor;

		private GradientLabel gradientLabel3;

		private GradientLabel gradientLabel5;

		private Button buttonChangeAdr;

		private Button buttonSetting;

		private Button buttonClose;

		private TextBox textBoxFunctionValue_Adv;

		private GroupBox groupBoxFunctionInfo;

		private Label labelFunctionValue;

		private Label labelFunctionNo;

		private TextBox textBoxFunctionNo_Adv;

		private BackgroundWorker backMonitor;

		private BackgroundWorker backSetting;

		private Panel panelFooter;

		private ImageList imageListRadioButton;

		private GroupBox groupBoxDispMode;

		private Panel panelFilter;

		private Panel panelMultiAdr;

		private GroupBox groupBoxMultiSelectTop;

		private ComboBox comboBoxFunctionValue_Nor;

		private ComboBox comboBoxFunctionNo_Nor;

		protected MultiSelectAddressControl multiSelectAddressControl;

		protected GroupBox groupBox1;

		protected RadioButton radioButtonDispAdvanced;

		protected RadioButton radioButtonDispNormal;

		protected RadioButton radioButtonSettingRange_Individual;

		protected RadioButton radioButtonSettingRange_Multi;

		protected eFormAttribute FormAttribute
		{
			get
			{
				return fieldFormAttribute;
			}
			set
			{
				fieldFormAttribute = value;
			}
		}

		private int Address
		{
			get
			{
				return fieldAddress;
			}
			set
			{
				fieldAddress = value;
			}
		}

		private List<int> AddressList
		{
			get
			{
				return fieldAddressList;
			}
			set
			{
				fieldAddressList = value;
			}
		}

		protected Dictionary<int, MultiSelectAddressControl.EAddressStatus> AddressStatusDictionary
		{
			get
			{
				return fieldAddressStatusDictionary;
			}
			set
			{
				fieldAddressStatusDictionary = value;
			}
		}

		/// <summary>
		/// Reads and writes the dictionary slot of whichever mode radioButtonDispNormal currently
		/// selects, so the same property reaches different storage after a mode switch.
		/// </summary>
		private int FunctionNo
		{
			get
			{
				return dicFunctionNo[GetCurrentDisplayMode()];
			}
			set
			{
				dicFunctionNo[GetCurrentDisplayMode()] = value;
			}
		}

		private int FunctionValue
		{
			get
			{
				return dicFunctionValue[GetCurrentDisplayMode()];
			}
			set
			{
				dicFunctionValue[GetCurrentDisplayMode()] = value;
			}
		}

		protected MtNetLibrary.OptionalConfiguration.ICFunctionItemSetting IcFunctionItemSettingLib
		{
			get
			{
				return fieldIcFunctionItemSettingLib;
			}
			set
			{
				fieldIcFunctionItemSettingLib = value;
			}
		}

		private EICFunctionItemSettingState SettingState
		{
			get
			{
				return fieldSettingState;
			}
			set
			{
				fieldSettingState = value;
			}
		}

		private WaitMonitorForm WaitMonitorForm
		{
			get
			{
				return fieldWaitMonitorForm;
			}
			set
			{
				fieldWaitMonitorForm = value;
			}
		}

		/// <summary>
		/// The library object is built over the shared MainProcess.mtNetLibrary. The form starts in
		/// Individual range with an empty address list until ShowDialog adds its address.
		/// </summary>
		public ICFunctionItemSettingForm()
		{
			InitializeComponent();
			IcFunctionItemSettingLib = new MtNetLibrary.OptionalConfiguration.ICFunctionItemSetting(MainProcess.mtNetLibrary);
			SettingState = EICFunctionItemSettingState.Individual;
			AddressList = new List<int>();
			AddressStatusDictionary = new Dictionary<int, MultiSelectAddressControl.EAddressStatus>();
			WaitMonitorForm = null;
			cancel = false;
		}

		/// <summary>
		/// InitFrom checks the Individual button, which fires RadioButton_CheckedChanged to set
		/// SettingState and lay out the panels before the labels are filled.
		/// </summary>
		private void ICFunctionItemSettingForm_Shown(object sender, EventArgs e)
		{
			InitFrom();
			// Skipped in the designer, where SetAddressInfo would read MainProcess.mtNetLibrary.
			if (LicenseManager.UsageMode == LicenseUsageMode.Runtime)
			{
				SetAddressInfo();
			}
		}

		protected virtual void InitFrom()
		{
			radioButtonSettingRange_Individual.Checked = true;
		}

		/// <summary>
		/// Shared by both range buttons. Each change first shows the unchecked image; only the
		/// button being turned on shows the checked image, updates SettingState and calls
		/// SetSettingEnable. The event for the button being turned off does nothing more.
		/// </summary>
		private void RadioButton_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton obj = sender as RadioButton;
			obj.ImageIndex = 0;
			if (obj.Checked)
			{
				obj.ImageIndex = 1;
				if (radioButtonSettingRange_Individual.Checked)
				{
					SettingState = EICFunctionItemSettingState.Individual;
				}
				else if (radioButtonSettingRange_Multi.Checked)
				{
					SettingState = EICFunctionItemSettingState.Multi;
				}
				SetSettingEnable();
			}
		}

		/// <summary>
		/// Pushes the form's current list and status map into the control on each click of Multi,
		/// so the control shows the addresses chosen earlier; its edits come back through
		/// AddressChangedEventHandler.
		/// </summary>
		private void RadioButtonSettingRange_Multi_Click(object sender, EventArgs e)
		{
			multiSelectAddressControl.AddressList = AddressList;
			multiSelectAddressControl.AddressStatusDictionary = AddressStatusDictionary;
		}

		/// <summary>
		/// Validating handler for the Advanced function-number box. Non-numeric text gets a warning
		/// and reverts to the stored FunctionNo. A number is clamped to 1..255 (300 becomes 255, 0
		/// becomes 1) and stored for the current mode. e.Cancel is never set, so focus always moves
		/// on.
		/// </summary>
		private void FunctionNoVal(object sender, CancelEventArgs e)
		{
			TextBox textBox = sender as TextBox;
			if (!int.TryParse(textBox.Text, out var result))
			{
				MessageForm.Show(MessageForm.MessageCode.W02201);
				textBox.Text = FunctionNo.ToString();
				return;
			}
			if (result < 1)
			{
				result = 1;
			}
			else if (result > 255)
			{
				result = 255;
			}
			textBox.Text = result.ToString();
			FunctionNo = result;
		}

		/// <summary>
		/// Same pattern for the value box with range 1..15; for example, 20 is shown and stored as
		/// 15.
		/// </summary>
		private void FunctionValueVal(object sender, CancelEventArgs e)
		{
			TextBox textBox = sender as TextBox;
			if (!int.TryParse(textBox.Text, out var result))
			{
				MessageForm.Show(MessageForm.MessageCode.W02201);
				textBox.Text = FunctionValue.ToString();
				return;
			}
			if (result < 1)
			{
				result = 1;
			}
			else if (result > 15)
			{
				result = 15;
			}
			textBox.Text = result.ToString();
			FunctionValue = result;
		}

		/// <summary>
		/// Refills the value combo for the newly chosen function number; with no selection
		/// SelectedValue is null and the lookup uses 0.
		/// </summary>
		private void comboBoxFunctionNo_Normal_SelectedIndexChanged(object sender, EventArgs e)
		{
			SettingCombo((int)(comboBoxFunctionNo_Nor.SelectedValue ?? 0));
		}

		/// <summary>
		/// Fires for both mode buttons, once for the one turning off and once for the one turning
		/// on. The first call sets the sender's image; the second shows the inputs of whichever
		/// mode is now checked.
		/// </summary>
		private void DispMode_CheckedChanged(object sender, EventArgs e)
		{
			SetMultiSelectAddressControlStatus(sender as RadioButton);
			SetMultiSelectAddressControlStatus(GetCurrentDisplayMode());
		}

		/// <summary>
		/// Asks for a new address, and an unchanged address returns at once. A new address is
		/// accepted only if CheckFunctionItemSetting passes; then both modes are reset to function
		/// 32 and the value just read before Address and the labels change. Otherwise the old
		/// address stays and a message is shown.
		/// </summary>
		private void ChangeAdress(object sender, EventArgs e)
		{
			int num = MainteAppliCommon.CallChangeAdrForm(Address);
			if (Address == num)
			{
				return;
			}
			if (CheckFunctionItemSetting(num, out var value))
			{
				SetFunctionItem(32, value, eDisplayMode.Normal);
				SetFunctionItem(32, value, eDisplayMode.Advanced);
				Address = num;
				SetAddressInfo();
			}
			else
			{
				MessageBox.Show(Resources.BatchAcquisition_UnsupportedMsgForMonitor_UnitFunctionSetting, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// Mirrors the control's list and enables Setting only while at least one address is
		/// checked.
		/// </summary>
		private void AddressChangedEventHandler(object sender, EventArgs e)
		{
			AddressList = multiSelectAddressControl.AddressList;
			buttonSetting.Enabled = false;
			if (AddressList.Count > 0)
			{
				buttonSetting.Enabled = true;
			}
		}

		/// <summary>
		/// Disables the whole form until BackgroundMonitor_RunWorkerCompleted re-enables it, so
		/// Monitor cannot be clicked again while backMonitor is busy. The function number comes
		/// from the visible input, not from the stored FunctionNo.
		/// </summary>
		private void EnableItemsWithButtonMonitor(object sender, EventArgs e)
		{
			Enabled = false;
			int functionNo = GetCurrentDisplayValue(GetCurrentDisplayMode());
			ICFunctionItemMonitorArgs value = new ICFunctionItemMonitorArgs
			{
				Address = Address,
				FunctionNo = functionNo
			};
			backMonitor.RunWorkerAsync(value);
		}

		/// <summary>
		/// Builds the write request from what the current mode shows; a value that is missing, or
		/// not a number in Advanced mode, stops with warning W02202 before anything is disabled.
		/// </summary>
		private void ClickSettingButton(object sender, EventArgs e)
		{
			int functionNo = GetCurrentDisplayValue(GetCurrentDisplayMode());
			int? currentDisplayStatus = GetCurrentDisplayStatus(GetCurrentDisplayMode());
			if (!currentDisplayStatus.HasValue)
			{
				MessageForm.Show(MessageForm.MessageCode.W02202);
				return;
			}
			ICFunctionItemSettingArgs iCFunctionItemSettingArgs = new ICFunctionItemSettingArgs();
			iCFunctionItemSettingArgs.FunctionNo = functionNo;
			iCFunctionItemSettingArgs.FunctionValue = currentDisplayStatus.Value;
			switch (SettingState)
			{
			case EICFunctionItemSettingState.Individual:
				iCFunctionItemSettingArgs.Address.Add(Address);
				break;
			case EICFunctionItemSettingState.Multi:
				iCFunctionItemSettingArgs.Address.AddRange(AddressList);
				break;
			}
			// The form is disabled before the confirmation and re-enabled only if the user does
			// not answer Yes.
			Enabled = false;
			if (MessageForm.Show(MessageForm.MessageCode.Q02201, MainteAppliCommon.GetAddressGroupString(iCFunctionItemSettingArgs.Address)) != DialogResult.Yes)
			{
				Enabled = true;
				return;
			}
			// Multi runs pass true to the wait dialog's constructor. CancelOperation is hooked so
			// the dialog's cancel reaches the worker through the cancel flag.
			WaitMonitorForm = new WaitMonitorForm(SettingState == EICFunctionItemSettingState.Multi);
			WaitMonitorForm.OnNotifyUserCanceled += CancelOperation;
			WaitMonitorForm.SetMessage(MessageManager.GetMessage(MessageManager.MessageCode.M00802));
			WaitMonitorForm.SetProgressBarStyle(ProgressBarStyle.Continuous);
			WaitMonitorForm.SetTitle(MessageManager.GetMessage(MessageManager.MessageCode.M00101));
			// The worker starts before the wait dialog's ShowDialog, which blocks here until
			// BackgroundSetting_RunWorkerCompleted closes it.
			backSetting.RunWorkerAsync(iCFunctionItemSettingArgs);
			WaitMonitorForm.ShowDialog(this);
		}

		/// <summary>
		/// Saves the current display mode through SettingManager so GetFunctionSettingMode restores
		/// it the next time ShowDialog runs.
		/// </summary>
		private void AsCloseButton(object sender, EventArgs e)
		{
			SetFunctionSettingMode(GetCurrentDisplayMode());
			Close();
		}

		/// <summary>
		/// Stores the mode from GetCurrentDisplayMode as an int, which GetFunctionSettingMode casts
		/// back to eDisplayMode.
		/// </summary>
		protected virtual void SetFunctionSettingMode(eDisplayMode model)
		{
			new SettingManager().SetFunctionSettingMode((int)GetCurrentDisplayMode());
		}

		protected virtual eDisplayMode GetFunctionSettingMode()
		{
			return (eDisplayMode)new SettingManager().GetFunctionSettingMode();
		}

		private void CancelOperation(object sender, EventArgs e)
		{
			cancel = true;
		}

		/// <summary>
		/// Runs on the worker thread, so only the library call happens here. The result is packed
		/// for the completed handler, which updates the controls on the UI thread.
		/// </summary>
		private void BackgroundMonitor_DoWork(object sender, DoWorkEventArgs e)
		{
			ICFunctionItemMonitorArgs iCFunctionItemMonitorArgs = e.Argument as ICFunctionItemMonitorArgs;
			bool value = IcFunctionItemSettingLib.ICFunctionItemMonitor(iCFunctionItemMonitorArgs.Address, iCFunctionItemMonitorArgs.FunctionNo, out var functionValue);
			ICFunctionItemMonitorResult iCFunctionItemMonitorResult = new ICFunctionItemMonitorResult();
			iCFunctionItemMonitorResult.Result = value;
			iCFunctionItemMonitorResult.FunctionValue = functionValue;
			e.Result = iCFunctionItemMonitorResult;
		}

		/// <summary>
		/// After an exception in DoWork the form is only re-enabled. Otherwise the value display is
		/// cleared first: a failed or rejected read leaves Advanced blank and Normal unchanged,
		/// because null is ignored there. Only a value that passes IsFunctionItemValid is stored
		/// and shown.
		/// </summary>
		private void BackgroundMonitor_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Error != null)
			{
				Enabled = true;
				return;
			}
			ICFunctionItemMonitorResult iCFunctionItemMonitorResult = e.Result as ICFunctionItemMonitorResult;
			SetFunctionValueDisplay(null, GetCurrentDisplayMode());
			eDisplayMode currentDisplayMode = GetCurrentDisplayMode();
			if (!iCFunctionItemMonitorResult.Result)
			{
				MessageBox.Show(Resources.BatchAcquisition_Monitor_Error, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			else if (!IsFunctionItemValid(GetCurrentDisplayValue(currentDisplayMode), iCFunctionItemMonitorResult.FunctionValue, currentDisplayMode))
			{
				MessageForm.Show(MessageForm.MessageCode.E02204);
			}
			else
			{
				FunctionValue = iCFunctionItemMonitorResult.FunctionValue;
				SetFunctionValueDisplay(iCFunctionItemMonitorResult.FunctionValue, GetCurrentDisplayMode());
			}
			Enabled = true;
		}

		/// <summary>
		/// Runs on the worker thread. A Failure entry is added for each address before dispatching
		/// on SettingState, so every requested address has a result even if the run stops early.
		/// </summary>
		private void BackgroundSetting_DoWork(object sender, DoWorkEventArgs e)
		{
			ICFunctionItemSettingResult iCFunctionItemSettingResult = new ICFunctionItemSettingResult();
			BackgroundWorker backgroundWorker = sender as BackgroundWorker;
			ICFunctionItemSettingArgs iCFunctionItemSettingArgs = e.Argument as ICFunctionItemSettingArgs;
			// Every entry starts as Failure, so an address the run never reaches, such as one
			// after a cancel in SettingMulti, is reported as Failure.
			iCFunctionItemSettingArgs.Address.ForEach(delegate(int a)
			{
				iCFunctionItemSettingResult.SettingResultList.Add(new ICFunctionItemSettingResult.SettingResult
				{
					Address = a,
					Result = MtNetLibrary.OptionalConfiguration.ICFunctionItemSetting.EICFunctionItemSettingResult.Failure
				});
			});
			switch (SettingState)
			{
			case EICFunctionItemSettingState.Individual:
				SettingIndividual(backgroundWorker, iCFunctionItemSettingArgs, ref iCFunctionItemSettingResult);
				break;
			case EICFunctionItemSettingState.Multi:
				SettingMulti(backgroundWorker, iCFunctionItemSettingArgs, ref iCFunctionItemSettingResult);
				break;
			}
			iCFunctionItemSettingResult.SettingArgs = iCFunctionItemSettingArgs;
			e.Result = iCFunctionItemSettingResult;
		}

		/// <summary>
		/// Runs on the UI thread. UserState carries the address being written; for the start and
		/// end reports of a Multi run it is null and only the bar moves.
		/// </summary>
		private void BackgroundSetting_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			WaitMonitorForm.SetProgress(e.ProgressPercentage);
			if (e.UserState != null)
			{
				WaitMonitorForm.SetSubMessage(MessageManager.GetMessage(MessageManager.MessageCode.M00906, string.Format(Resources.ICFunctionItemSettingForm_Address, (int)e.UserState)));
			}
		}

		/// <summary>
		/// Closing the wait dialog ends its modal ShowDialog in ClickSettingButton. The form is
		/// re-enabled before the error check, so it is usable on both paths.
		/// </summary>
		private void BackgroundSetting_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			WaitMonitorForm.Hide();
			WaitMonitorForm.Close();
			Enabled = true;
			if (e.Error != null)
			{
				return;
			}
			ICFunctionItemSettingResult result = e.Result as ICFunctionItemSettingResult;
			SettingResultProc(result);
			cancel = false;
		}

		/// <summary>
		/// Opens the dialog for one address. An address failing CheckFunctionItemSetting shows a
		/// message, closes the form and returns Cancel without opening it. Otherwise the order
		/// matters: the saved display mode is restored first so later per-mode calls reach the
		/// right slots, the function table loads before the combos are filled, and function 32's
		/// value is seeded into both modes before SetAddressInfo fills the labels. Returns OK once
		/// the modal window closes.
		/// </summary>
		public DialogResult ShowDialog(IWin32Window owner, int address)
		{
			if (!CheckFunctionItemSetting(address, out var value))
			{
				MessageBox.Show(Resources.BatchAcquisition_UnsupportedMsgForMonitor_UnitFunctionSetting, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				Close();
				return DialogResult.Cancel;
			}
			SetAction(GetFunctionSettingMode());
			fieldIcFunctionSettingTable = IcFunctionItemSettingLib.GetIcFunctionSettingListTable();
			SetCombo1Source(fieldIcFunctionSettingTable);
			SetCombo2Source();
			// Called directly so the value combo holds the entries for the function selected after
			// SetCombo1Source before SetFunctionItem selects in it.
			comboBoxFunctionNo_Normal_SelectedIndexChanged(null, null);
			SetFunctionItem(32, value, eDisplayMode.Normal);
			SetFunctionItem(32, value, eDisplayMode.Advanced);
			Address = address;
			AddressList.Add(address);
			setAddressStatusDictionary();
			SetAddressInfo();
			base.ShowDialog(owner);
			return DialogResult.OK;
		}

		private void SetActionEnabled(bool flag)
		{
			textBoxFunctionValue_Adv.Enabled = flag;
			textBoxFunctionNo_Adv.Enabled = flag;
			buttonMonitor.Enabled = flag;
			buttonSetting.Enabled = flag;
			buttonChangeAdr.Enabled = flag;
			buttonClose.Enabled = flag;
		}

		/// <summary>
		/// Builds the status map for the grid's buttons 1 to 50. Attribute code 128 without IsIcFu
		/// becomes Target, code 999 gets no entry, and any other code is Invalid. Clearing first
		/// keeps Add from failing on duplicate keys when the method runs again.
		/// </summary>
		protected virtual void setAddressStatusDictionary()
		{
			AddressStatusDictionary.Clear();
			for (int i = 1; i <= 50; i++)
			{
				UnitAttribute unitAttribute = MainProcess.mtNetLibrary.UnitAttributeInfo[i];
				if (unitAttribute.AttributeCode == 128 && !unitAttribute.IsIcFu())
				{
					AddressStatusDictionary.Add(i, MultiSelectAddressControl.EAddressStatus.Target);
				}
				else if (unitAttribute.AttributeCode != 999)
				{
					AddressStatusDictionary.Add(i, MultiSelectAddressControl.EAddressStatus.Invalid);
				}
			}
		}

		/// <summary>
		/// Rejects, in this order, an attribute code other than 128, IsKimukoh or IsMds, IsIcFu,
		/// and KisyuCode 135 or 136; each of these early rejections leaves value at -1. A unit
		/// passing all checks is read, and the result is whether reading function 32 succeeded,
		/// with value holding what was read.
		/// </summary>
		protected virtual bool CheckFunctionItemSetting(int address, out int value)
		{
			value = -1;
			UnitAttribute unitAttribute = MainProcess.mtNetLibrary.UnitAttributeInfo[address];
			if (unitAttribute.AttributeCode != 128)
			{
				return false;
			}
			if (unitAttribute.IsKimukoh() || unitAttribute.IsMds())
			{
				return false;
			}
			if (unitAttribute.IsIcFu())
			{
				return false;
			}
			int kisyuCode = unitAttribute.KisyuCode;
			if (kisyuCode == 135 || kisyuCode == 136)
			{
				return false;
			}
			return IcFunctionItemSettingLib.ICFunctionItemMonitor(address, 32, out value);
		}

		/// <summary>
		/// Shows the unit's attribute name and the address padded to three digits (7 appears as
		/// "007"), then the stored number and value for the current mode.
		/// </summary>
		private void SetAddressInfo()
		{
			gradientLabel3.Text = MainProcess.mtNetLibrary.UnitAttributeInfo[Address].AttributeName;
			gradientLabel2.Text = Address.ToString("000");
			SetFunctionNoDisplay(FunctionNo, GetCurrentDisplayMode());
			SetFunctionValueDisplay(FunctionValue, GetCurrentDisplayMode());
		}

		/// <summary>
		/// Individual hides the address grid and narrows the form by panelMultiAdr's width. Multi
		/// disables the single-address group and Monitor and widens the form by the same amount.
		/// The Visible checks keep the width change from applying twice, for example when Multi is
		/// chosen while the form is already wide.
		/// </summary>
		private void SetSettingEnable()
		{
			buttonSetting.Enabled = true;
			switch (SettingState)
			{
			case EICFunctionItemSettingState.Individual:
				groupBoxSettingRange.Enabled = true;
				buttonMonitor.Enabled = true;
				if (panelMultiAdr.Visible)
				{
					base.Width -= panelMultiAdr.Width;
					panelMultiAdr.Visible = false;
				}
				multiSelectAddressControl.Enabled = false;
				multiSelectAddressControl.Visible = false;
				break;
			case EICFunctionItemSettingState.Multi:
				groupBoxSettingRange.Enabled = false;
				buttonMonitor.Enabled = false;
				if (!panelMultiAdr.Visible)
				{
					base.Width += panelMultiAdr.Width;
					panelMultiAdr.Visible = true;
				}
				multiSelectAddressControl.Enabled = true;
				multiSelectAddressControl.Visible = true;
				break;
			}
		}

		/// <summary>
		/// Writes one address, reporting 0 and 100 percent around the call with the address as
		/// UserState, and stores the outcome in that address's pre-filled entry.
		/// </summary>
		private void SettingIndividual(BackgroundWorker backgroundWorker, ICFunctionItemSettingArgs settingArgs, ref ICFunctionItemSettingResult result)
		{
			int number = settingArgs.Address[0];
			backgroundWorker.ReportProgress(0, number);
			MtNetLibrary.OptionalConfiguration.ICFunctionItemSetting.EICFunctionItemSettingResult eICFunctionItemSettingResult = SetFunctionItemSetting(number, settingArgs.FunctionNo, settingArgs.FunctionValue);
			result.SettingResultList.Find((ICFunctionItemSettingResult.SettingResult a) => a.Address == number).Result = eICFunctionItemSettingResult;
			backgroundWorker.ReportProgress(100, number);
		}

		/// <summary>
		/// Walks the addresses in order and checks cancel before each one; after a cancel the
		/// remaining addresses keep their Failure entry. An address whose MonitorUnitAttribute
		/// result is not OK records that result and is skipped without a write. Progress is the
		/// truncated share of addresses done: with 3 addresses the reports after each one are 33,
		/// 66 and 100.
		/// </summary>
		private void SettingMulti(BackgroundWorker backgroundWorker, ICFunctionItemSettingArgs settingArgs, ref ICFunctionItemSettingResult result)
		{
			backgroundWorker.ReportProgress(0, null);
			int num = 0;
			foreach (int current in settingArgs.Address)
			{
				if (cancel)
				{
					break;
				}
				backgroundWorker.ReportProgress((int)(num / (double)settingArgs.Address.Count * 100.0), current);
				MtNetLibrary.OptionalConfiguration.ICFunctionItemSetting.EICFunctionItemSettingResult eICFunctionItemSettingResult = MonitorUnitAttribute(current);
				if (eICFunctionItemSettingResult != MtNetLibrary.OptionalConfiguration.ICFunctionItemSetting.EICFunctionItemSettingResult.OK)
				{
					result.SettingResultList.Find((ICFunctionItemSettingResult.SettingResult a) => a.Address == current).Result = eICFunctionItemSettingResult;
					num++;
					backgroundWorker.ReportProgress((int)(num / (double)settingArgs.Address.Count * 100.0), current);
					continue;
				}
				MtNetLibrary.OptionalConfiguration.ICFunctionItemSetting.EICFunctionItemSettingResult eICFunctionItemSettingResult2 = SetFunctionItemSetting(current, settingArgs.FunctionNo, settingArgs.FunctionValue);
				result.SettingResultList.Find((ICFunctionItemSettingResult.SettingResult a) => a.Address == current).Result = eICFunctionItemSettingResult2;
				num++;
				backgroundWorker.ReportProgress((int)(num / (double)settingArgs.Address.Count * 100.0), current);
			}
			backgroundWorker.ReportProgress(100, null);
		}

		/// <summary>
		/// Pre-check for each Multi address; virtual, so a derived form can supply its own check.
		/// </summary>
		protected virtual MtNetLibrary.OptionalConfiguration.ICFunctionItemSetting.EICFunctionItemSettingResult MonitorUnitAttribute(int address)
		{
			return IcFunctionItemSettingLib.MonitorUnitAttribute(address);
		}

		/// <summary>
		/// Passes attribute code 128 together with the requested number and value to the library.
		/// </summary>
		protected virtual MtNetLibrary.OptionalConfiguration.ICFunctionItemSetting.EICFunctionItemSettingResult SetFunctionItemSetting(int address, int functionNo, int functionValue)
		{
			return IcFunctionItemSettingLib.SetICFunctionItemSetting(address, 128, functionNo, functionValue);
		}

		/// <summary>
		/// Joins one paragraph per outcome in the fixed order OK, Failure, Error, Busy, Cancel,
		/// skipping outcomes with no addresses, and Trim drops the trailing blank lines. Any Error
		/// entry selects message E02202; otherwise I02201 is used, and no message is shown when the
		/// text is empty.
		/// </summary>
		private void SettingResultProc(ICFunctionItemSettingResult settingResult)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(GetResultString(settingResult, MtNetLibrary.OptionalConfiguration.ICFunctionItemSetting.EICFunctionItemSettingResult.OK, MessageManager.MessageCode.M00901));
			stringBuilder.Append(GetResultString(settingResult, MtNetLibrary.OptionalConfiguration.ICFunctionItemSetting.EICFunctionItemSettingResult.Failure, MessageManager.MessageCode.M00902));
			stringBuilder.Append(GetResultString(settingResult, MtNetLibrary.OptionalConfiguration.ICFunctionItemSetting.EICFunctionItemSettingResult.Error, MessageManager.MessageCode.M00905));
			stringBuilder.Append(GetResultString(settingResult, MtNetLibrary.OptionalConfiguration.ICFunctionItemSetting.EICFunctionItemSettingResult.Busy, MessageManager.MessageCode.M00903));
			stringBuilder.Append(GetResultString(settingResult, MtNetLibrary.OptionalConfiguration.ICFunctionItemSetting.EICFunctionItemSettingResult.Cancel, MessageManager.MessageCode.M00904));
			string text = stringBuilder.ToString().Trim();
			if (!String.IsNullOrEmpty(text))
			{
				if (GetDialogState(settingResult) == MessageBoxIcon.Hand)
				{
					MessageForm.Show(this, MessageForm.MessageCode.E02202, text);
				}
				else
				{
					MessageForm.Show(this, MessageForm.MessageCode.I02201, text);
				}
			}
		}

		/// <summary>
		/// Collects the addresses with the given outcome in list order and formats them with the
		/// function number, value and FormAttribute name. Returns an empty string when none match;
		/// otherwise the text ends with two line breaks to separate paragraphs.
		/// </summary>
		private string GetResultString(ICFunctionItemSettingResult result, MtNetLibrary.OptionalConfiguration.ICFunctionItemSetting.EICFunctionItemSettingResult settingResultCode, MessageManager.MessageCode messageCode)
		{
			List<int> addressList = new List<int>();
			result.SettingResultList.FindAll((ICFunctionItemSettingResult.SettingResult a) => a.Result == settingResultCode).ForEach(delegate(ICFunctionItemSettingResult.SettingResult a)
			{
				addressList.Add(a.Address);
			});
			string text = "";
			if (addressList.Count != 0)
			{
				text = MessageManager.GetMessage(messageCode, AddressToAddressGroup(addressList), result.SettingArgs.FunctionNo, result.SettingArgs.FunctionValue, FormAttribute.ToString());
				text = text + Environment.NewLine + Environment.NewLine;
			}
			return text;
		}

		/// <summary>
		/// The first address uses the Address format and each later one the append format, so
		/// addresses 3 and 5 produce Address(3) followed by AppendStr(5).
		/// </summary>
		private string AddressToAddressGroup(List<int> addressList)
		{
			if (addressList.Count == 0)
			{
				return "";
			}
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(string.Format(Resources.ICFunctionItemSettingForm_Address, addressList[0]));
			for (int i = 1; i < addressList.Count; i++)
			{
				stringBuilder.Append(string.Format(Resources.ICFunctionItemSettingForm_AddressAppendStr, addressList[i]));
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Only an Error entry gives Hand; Failure, Busy or Cancel entries alone leave None.
		/// </summary>
		private MessageBoxIcon GetDialogState(ICFunctionItemSettingResult settingResult)
		{
			MessageBoxIcon result = MessageBoxIcon.None;
			if (settingResult.SettingResultList.Find((ICFunctionItemSettingResult.SettingResult a) => a.Result == MtNetLibrary.OptionalConfiguration.ICFunctionItemSetting.EICFunctionItemSettingResult.Error) != null)
			{
				result = MessageBoxIcon.Hand;
			}
			return result;
		}

		/// <summary>
		/// Checking one mode button unchecks the other and fires DispMode_CheckedChanged, which
		/// swaps the visible inputs.
		/// </summary>
		private void SetAction(eDisplayMode mode)
		{
			if (mode == eDisplayMode.Normal)
			{
				radioButtonDispNormal.Checked = true;
			}
			else
			{
				radioButtonDispAdvanced.Checked = true;
			}
		}

		/// <summary>
		/// Anything other than Normal being checked counts as Advanced, including neither button
		/// being checked.
		/// </summary>
		private eDisplayMode GetCurrentDisplayMode()
		{
			if (!radioButtonDispNormal.Checked)
			{
				return eDisplayMode.Advanced;
			}
			return eDisplayMode.Normal;
		}

		/// <summary>
		/// The table is bound before rows are added, so each row appears in the combo as it is
		/// added; functions with an empty name are left out.
		/// </summary>
		private void SetCombo1Source(MtNetLibrary.OptionalConfiguration.ICFunctionItemSetting.IcFunctionSettingList funcSetList)
		{
			DataTable dataTable = new DataTable();
			dataTable.Columns.AddRange(new DataColumn[2]
			{
				new DataColumn("DisplayMember"),
				new DataColumn("ValueMember", typeof(int))
			});
			comboBoxFunctionNo_Nor.DataSource = dataTable;
			comboBoxFunctionNo_Nor.DisplayMember = "DisplayMember";
			comboBoxFunctionNo_Nor.ValueMember = "ValueMember";
			foreach (MtNetLibrary.OptionalConfiguration.ICFunctionItemSetting.IcFunctionSettingListItem item in funcSetList.Values.Where((MtNetLibrary.OptionalConfiguration.ICFunctionItemSetting.IcFunctionSettingListItem a) => !String.IsNullOrEmpty(a.FuncName)))
			{
				dataTable.Rows.Add(item.FuncName, item.FuncNo);
			}
		}

		private void SetCombo2Source()
		{
			DataTable dataTable = new DataTable();
			dataTable.Columns.AddRange(new DataColumn[2]
			{
				new DataColumn("DisplayMember"),
				new DataColumn("ValueMember", typeof(int))
			});
			comboBoxFunctionValue_Nor.DataSource = dataTable;
			comboBoxFunctionValue_Nor.DisplayMember = "DisplayMember";
			comboBoxFunctionValue_Nor.ValueMember = "ValueMember";
		}

		/// <summary>
		/// Clears and refills the bound table in place, so the binding stays intact; an unknown
		/// funcNo leaves the list empty. The selection is cleared so no value is picked until one
		/// is set.
		/// </summary>
		private void SettingCombo(int funcNo)
		{
			DataTable dataTable = (DataTable)comboBoxFunctionValue_Nor.DataSource;
			dataTable.Rows.Clear();
			if (fieldIcFunctionSettingTable.ContainsKey(funcNo))
			{
				foreach (KeyValuePair<int, string> item in fieldIcFunctionSettingTable[funcNo].ValueNames.Where((KeyValuePair<int, string> a) => !String.IsNullOrEmpty(a.Value)))
				{
					dataTable.Rows.Add(item.Value, item.Key);
				}
			}
			comboBoxFunctionValue_Nor.SelectedItem = null;
		}

		private void SetMultiSelectAddressControlStatus(RadioButton dispModeRadioButton)
		{
			dispModeRadioButton.ImageIndex = (dispModeRadioButton.Checked ? 1 : 0);
		}

		private void SetMultiSelectAddressControlStatus(eDisplayMode mode)
		{
			comboBoxFunctionNo_Nor.Visible = (mode == eDisplayMode.Normal);
			comboBoxFunctionValue_Nor.Visible = (mode == eDisplayMode.Normal);
			textBoxFunctionNo_Adv.Visible = (mode == eDisplayMode.Advanced);
			textBoxFunctionValue_Adv.Visible = (mode == eDisplayMode.Advanced);
		}

		/// <summary>
		/// Normal selects the combo entry whose ValueMember matches; Advanced writes the number as
		/// text, which is empty for null.
		/// </summary>
		private void SetFunctionNoDisplay(int? funcNo, eDisplayMode mode)
		{
			if (mode == eDisplayMode.Normal)
			{
				comboBoxFunctionNo_Nor.SelectedValue = funcNo;
			}
			else
			{
				textBoxFunctionNo_Adv.Text = funcNo.ToString();
			}
		}

		/// <summary>
		/// Reads the function number from the visible input: the combo's value, or 0 with no
		/// selection, in Normal mode, and the parsed text in Advanced mode.
		/// </summary>
		private int GetCurrentDisplayValue(eDisplayMode mode)
		{
			if (mode == eDisplayMode.Normal)
			{
				return (int)(comboBoxFunctionNo_Nor.SelectedValue ?? 0);
			}
			return int.Parse(textBoxFunctionNo_Adv.Text);
		}

		private void SetFunctionValueDisplay(int? funcVal, eDisplayMode mode)
		{
			if (mode == eDisplayMode.Normal)
			{
				if (funcVal.HasValue)
				{
					comboBoxFunctionValue_Nor.SelectedValue = funcVal.Value;
				}
			}
			else
			{
				textBoxFunctionValue_Adv.Text = ((!funcVal.HasValue) ? "" : funcVal.Value.ToString());
			}
		}

		/// <summary>
		/// Returns null when nothing is picked in Normal mode or the text is not a number in
		/// Advanced mode, which ClickSettingButton turns into warning W02202.
		/// </summary>
		private int? GetCurrentDisplayStatus(eDisplayMode mode)
		{
			if (mode == eDisplayMode.Normal)
			{
				return (int?)comboBoxFunctionValue_Nor.SelectedValue;
			}
			if (!int.TryParse(textBoxFunctionValue_Adv.Text, out var result))
			{
				return null;
			}
			return result;
		}

		/// <summary>
		/// Advanced accepts any value. Normal requires a non-empty name for that value under that
		/// function in the table, so a value read from the unit that is missing from the combo's
		/// list is refused.
		/// </summary>
		private bool IsFunctionItemValid(int functionNo, int functionValue, eDisplayMode mode)
		{
			if (mode != eDisplayMode.Normal)
			{
				return true;
			}
			if (fieldIcFunctionSettingTable.ContainsKey(functionNo) && fieldIcFunctionSettingTable[functionNo].ValueNames.ContainsKey(functionValue) && !String.IsNullOrEmpty(fieldIcFunctionSettingTable[functionNo].ValueNames[functionValue]))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Writes the dictionary slots of the given mode directly rather than through the
		/// FunctionNo and FunctionValue properties, so a mode other than the displayed one can be
		/// seeded.
		/// </summary>
		private void SetFunctionItem(int functionNo, int functionVal, eDisplayMode mode)
		{
			dicFunctionNo[mode] = functionNo;
			dicFunctionValue[mode] = functionVal;
			SetFunctionNoDisplay(functionNo, mode);
			SetFunctionValueDisplay(functionVal, mode);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Besides building the controls, this wires every event handler above, enables progress
		/// reports on backSetting only, and lays out the grid as 50 buttons starting at 1 in 10
		/// columns, matching the 1 to 50 loop in setAddressStatusDictionary.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OptionalConfiguration.ICFunctionItemSettingForm));
			backMonitor = new System.ComponentModel.BackgroundWorker();
			backSetting = new System.ComponentModel.BackgroundWorker();
			imageListRadioButton = new System.Windows.Forms.ImageList(components);
			panelFilter = new System.Windows.Forms.Panel();
			groupBox1 = new System.Windows.Forms.GroupBox();
			radioButtonDispAdvanced = new System.Windows.Forms.RadioButton();
			radioButtonDispNormal = new System.Windows.Forms.RadioButton();
			groupBoxSettingRange = new System.Windows.Forms.GroupBox();
			gradientLabel1 = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
			gradientLabel2 = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
			buttonChangeAdr = new System.Windows.Forms.Button();
			gradientLabel3 = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
			gradientLabel5 = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
			groupBoxFunctionInfo = new System.Windows.Forms.GroupBox();
			textBoxFunctionValue_Adv = new System.Windows.Forms.TextBox();
			textBoxFunctionNo_Adv = new System.Windows.Forms.TextBox();
			comboBoxFunctionValue_Nor = new System.Windows.Forms.ComboBox();
			comboBoxFunctionNo_Nor = new System.Windows.Forms.ComboBox();
			labelFunctionNo = new System.Windows.Forms.Label();
			labelFunctionValue = new System.Windows.Forms.Label();
			groupBoxMultiSelectTop = new System.Windows.Forms.GroupBox();
			radioButtonSettingRange_Multi = new System.Windows.Forms.RadioButton();
			radioButtonSettingRange_Individual = new System.Windows.Forms.RadioButton();
			panelMultiAdr = new System.Windows.Forms.Panel();
			groupBoxDispMode = new System.Windows.Forms.GroupBox();
			multiSelectAddressControl = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.MultiSelectAddressControl();
			panelFooter = new System.Windows.Forms.Panel();
			buttonMonitor = new System.Windows.Forms.Button();
			buttonSetting = new System.Windows.Forms.Button();
			buttonClose = new System.Windows.Forms.Button();
			panelFilter.SuspendLayout();
			groupBox1.SuspendLayout();
			groupBoxSettingRange.SuspendLayout();
			groupBoxFunctionInfo.SuspendLayout();
			groupBoxMultiSelectTop.SuspendLayout();
			panelMultiAdr.SuspendLayout();
			groupBoxDispMode.SuspendLayout();
			panelFooter.SuspendLayout();
			SuspendLayout();
			backMonitor.DoWork += new System.ComponentModel.DoWorkEventHandler(BackgroundMonitor_DoWork);
			backMonitor.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(BackgroundMonitor_RunWorkerCompleted);
			backSetting.WorkerReportsProgress = true;
			backSetting.DoWork += new System.ComponentModel.DoWorkEventHandler(BackgroundSetting_DoWork);
			backSetting.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(BackgroundSetting_ProgressChanged);
			backSetting.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(BackgroundSetting_RunWorkerCompleted);
			imageListRadioButton.ImageStream = (System.Windows.Forms.ImageListStreamer)componentResourceManager.GetObject("imageListRadioButton.ImageStream");
			imageListRadioButton.TransparentColor = System.Drawing.Color.Transparent;
			imageListRadioButton.Images.SetKeyName(0, "circle_blank.bmp");
			imageListRadioButton.Images.SetKeyName(1, "circle.bmp");
			panelFilter.Controls.Add(groupBox1);
			panelFilter.Controls.Add(groupBoxSettingRange);
			panelFilter.Controls.Add(groupBoxFunctionInfo);
			panelFilter.Controls.Add(groupBoxMultiSelectTop);
			componentResourceManager.ApplyResources(panelFilter, "panelFilter");
			panelFilter.Name = "panelFilter";
			groupBox1.Controls.Add(radioButtonDispAdvanced);
			groupBox1.Controls.Add(radioButtonDispNormal);
			componentResourceManager.ApplyResources(groupBox1, "groupBoxDisplayMode");
			groupBox1.Name = "groupBoxDisplayMode";
			groupBox1.TabStop = false;
			componentResourceManager.ApplyResources(radioButtonDispAdvanced, "radioButtonDispAdvanced");
			radioButtonDispAdvanced.ImageList = imageListRadioButton;
			radioButtonDispAdvanced.Name = "radioButtonDispAdvanced";
			radioButtonDispAdvanced.UseVisualStyleBackColor = true;
			radioButtonDispAdvanced.CheckedChanged += new System.EventHandler(DispMode_CheckedChanged);
			componentResourceManager.ApplyResources(radioButtonDispNormal, "radioButtonDispNormal");
			radioButtonDispNormal.ImageList = imageListRadioButton;
			radioButtonDispNormal.Name = "radioButtonDispNormal";
			radioButtonDispNormal.UseVisualStyleBackColor = true;
			radioButtonDispNormal.CheckedChanged += new System.EventHandler(DispMode_CheckedChanged);
			groupBoxSettingRange.Controls.Add(gradientLabel1);
			groupBoxSettingRange.Controls.Add(gradientLabel2);
			groupBoxSettingRange.Controls.Add(buttonChangeAdr);
			groupBoxSettingRange.Controls.Add(gradientLabel3);
			groupBoxSettingRange.Controls.Add(gradientLabel5);
			componentResourceManager.ApplyResources(groupBoxSettingRange, "groupBoxSettingRange");
			groupBoxSettingRange.Name = "groupBoxSettingRange";
			groupBoxSettingRange.TabStop = false;
			gradientLabel1.BackColor = System.Drawing.SystemColors.Window;
			gradientLabel1.BackColor2 = System.Drawing.SystemColors.ControlDark;
			componentResourceManager.ApplyResources(gradientLabel1, "gradientLabelAttribute");
			gradientLabel1.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			gradientLabel1.Name = "gradientLabelAttribute";
			gradientLabel2.BackColor = System.Drawing.SystemColors.Window;
			gradientLabel2.BackColor2 = System.Drawing.SystemColors.Window;
			gradientLabel2.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			componentResourceManager.ApplyResources(gradientLabel2, "gradientLabelAddress");
			gradientLabel2.Name = "gradientLabelAddress";
			componentResourceManager.ApplyResources(buttonChangeAdr, "buttonChangeAdr");
			buttonChangeAdr.Name = "buttonChangeAdr";
			buttonChangeAdr.UseVisualStyleBackColor = true;
			buttonChangeAdr.Click += new System.EventHandler(ChangeAdress);
			gradientLabel3.BackColor = System.Drawing.SystemColors.Window;
			gradientLabel3.BackColor2 = System.Drawing.SystemColors.Window;
			gradientLabel3.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			componentResourceManager.ApplyResources(gradientLabel3, "gradientLabel3");
			gradientLabel3.Name = "gradientLabel3";
			gradientLabel5.BackColor = System.Drawing.SystemColors.Window;
			gradientLabel5.BackColor2 = System.Drawing.SystemColors.ControlDark;
			componentResourceManager.ApplyResources(gradientLabel5, "gradientLabel5");
			gradientLabel5.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			gradientLabel5.Name = "gradientLabel5";
			groupBoxFunctionInfo.Controls.Add(textBoxFunctionValue_Adv);
			groupBoxFunctionInfo.Controls.Add(textBoxFunctionNo_Adv);
			groupBoxFunctionInfo.Controls.Add(comboBoxFunctionValue_Nor);
			groupBoxFunctionInfo.Controls.Add(comboBoxFunctionNo_Nor);
			groupBoxFunctionInfo.Controls.Add(labelFunctionNo);
			groupBoxFunctionInfo.Controls.Add(labelFunctionValue);
			componentResourceManager.ApplyResources(groupBoxFunctionInfo, "groupBoxFunctionInfo");
			groupBoxFunctionInfo.Name = "groupBoxFunctionInfo";
			groupBoxFunctionInfo.TabStop = false;
			componentResourceManager.ApplyResources(textBoxFunctionValue_Adv, "textBoxFunctionValue_Adv");
			textBoxFunctionValue_Adv.Name = "textBoxFunctionValue_Adv";
			textBoxFunctionValue_Adv.Validating += new System.ComponentModel.CancelEventHandler(FunctionValueVal);
			componentResourceManager.ApplyResources(textBoxFunctionNo_Adv, "textBoxFunctionNo_Adv");
			textBoxFunctionNo_Adv.Name = "textBoxFunctionNo_Adv";
			textBoxFunctionNo_Adv.Validating += new System.ComponentModel.CancelEventHandler(FunctionNoVal);
			componentResourceManager.ApplyResources(comboBoxFunctionValue_Nor, "comboBoxFunctionValue_Nor");
			comboBoxFunctionValue_Nor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxFunctionValue_Nor.FormattingEnabled = true;
			comboBoxFunctionValue_Nor.Name = "comboBoxFunctionValue_Nor";
			componentResourceManager.ApplyResources(comboBoxFunctionNo_Nor, "comboBoxFunctionNo_Nor");
			comboBoxFunctionNo_Nor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxFunctionNo_Nor.FormattingEnabled = true;
			comboBoxFunctionNo_Nor.Name = "comboBoxFunctionNo_Nor";
			comboBoxFunctionNo_Nor.SelectedIndexChanged += new System.EventHandler(comboBoxFunctionNo_Normal_SelectedIndexChanged);
			componentResourceManager.ApplyResources(labelFunctionNo, "labelFunctionNo");
			labelFunctionNo.Name = "labelFunctionNo";
			componentResourceManager.ApplyResources(labelFunctionValue, "labelFunctionValue");
			labelFunctionValue.Name = "labelFunctionValue";
			groupBoxMultiSelectTop.Controls.Add(radioButtonSettingRange_Multi);
			groupBoxMultiSelectTop.Controls.Add(radioButtonSettingRange_Individual);
			componentResourceManager.ApplyResources(groupBoxMultiSelectTop, "groupBoxMultiSelectTop");
			groupBoxMultiSelectTop.Name = "groupBoxMultiSelectTop";
			groupBoxMultiSelectTop.TabStop = false;
			componentResourceManager.ApplyResources(radioButtonSettingRange_Multi, "radioButtonSettingRange_Multi");
			radioButtonSettingRange_Multi.ImageList = imageListRadioButton;
			radioButtonSettingRange_Multi.Name = "radioButtonSettingRange_Multi";
			radioButtonSettingRange_Multi.UseVisualStyleBackColor = true;
			radioButtonSettingRange_Multi.CheckedChanged += new System.EventHandler(RadioButton_CheckedChanged);
			radioButtonSettingRange_Multi.Click += new System.EventHandler(RadioButtonSettingRange_Multi_Click);
			componentResourceManager.ApplyResources(radioButtonSettingRange_Individual, "radioButtonSettingRange_Individual");
			radioButtonSettingRange_Individual.ImageList = imageListRadioButton;
			radioButtonSettingRange_Individual.Name = "radioButtonSettingRange_Individual";
			radioButtonSettingRange_Individual.UseVisualStyleBackColor = true;
			radioButtonSettingRange_Individual.CheckedChanged += new System.EventHandler(RadioButton_CheckedChanged);
			panelMultiAdr.Controls.Add(groupBoxDispMode);
			componentResourceManager.ApplyResources(panelMultiAdr, "panelMultiAdr");
			panelMultiAdr.Name = "panelMultiAdr";
			groupBoxDispMode.Controls.Add(multiSelectAddressControl);
			componentResourceManager.ApplyResources(groupBoxDispMode, "groupBoxDispMode");
			groupBoxDispMode.Name = "groupBoxDispMode";
			groupBoxDispMode.TabStop = false;
			multiSelectAddressControl.ButtonColumn = 10;
			multiSelectAddressControl.ButtonCount = 50;
			multiSelectAddressControl.ButtonMargin = new System.Drawing.Size(3, 3);
			multiSelectAddressControl.ButtonSize = new System.Drawing.Size(45, 30);
			multiSelectAddressControl.ButtonStart = 1;
			componentResourceManager.ApplyResources(multiSelectAddressControl, "multiSelectAddressControl");
			multiSelectAddressControl.Name = "multiSelectAddressControl";
			multiSelectAddressControl.CheckedChanged += new System.EventHandler(AddressChangedEventHandler);
			componentResourceManager.ApplyResources(panelFooter, "panelFooter");
			panelFooter.Controls.Add(buttonMonitor);
			panelFooter.Controls.Add(buttonSetting);
			panelFooter.Controls.Add(buttonClose);
			panelFooter.Name = "panelFooter";
			componentResourceManager.ApplyResources(buttonMonitor, "buttonMonitor");
			buttonMonitor.Name = "buttonMonitor";
			buttonMonitor.UseVisualStyleBackColor = true;
			buttonMonitor.Click += new System.EventHandler(EnableItemsWithButtonMonitor);
			componentResourceManager.ApplyResources(buttonSetting, "buttonSetting");
			buttonSetting.Name = "buttonSetting";
			buttonSetting.UseVisualStyleBackColor = true;
			buttonSetting.Click += new System.EventHandler(ClickSettingButton);
			componentResourceManager.ApplyResources(buttonClose, "buttonClose");
			buttonClose.Name = "buttonClose";
			buttonClose.UseVisualStyleBackColor = true;
			buttonClose.Click += new System.EventHandler(AsCloseButton);
			componentResourceManager.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(panelFooter);
			Controls.Add(panelFilter);
			Controls.Add(panelMultiAdr);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			Name = "ICFunctionItemSettingForm";
			Shown += new System.EventHandler(ICFunctionItemSettingForm_Shown);
			panelFilter.ResumeLayout(false);
			groupBox1.ResumeLayout(false);
			groupBoxSettingRange.ResumeLayout(false);
			groupBoxFunctionInfo.ResumeLayout(false);
			groupBoxFunctionInfo.PerformLayout();
			groupBoxMultiSelectTop.ResumeLayout(false);
			panelMultiAdr.ResumeLayout(false);
			groupBoxDispMode.ResumeLayout(false);
			panelFooter.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
