/*
 * Provides a base dialog for editing the AHC initial settings on three tabs (connection, I/O port
 * assignment and I/O data), for saving them to and loading them from a settings file, and for
 * printing the current values. The constructor creates the AHC library helpers first and then
 * builds the controls, so the tab controls exist only after InitializeComponent has run. Saving
 * writes the data from all three controls in the file version chosen by IsFlexible. Loading
 * detects the version from the file, lets a subclass reject the data through CompareCheck, then
 * sets IsFlexible, calls SetMode and pushes the data into the controls. Printing turns the same
 * control data into rows for PrintGridForm.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.AHC;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHC;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.AHC
{
	/// <summary>
	/// Subclasses change its behaviour through the virtual CompareCheck, SetMode and button
	/// handlers and through the protected library properties.
	/// </summary>
	public class AbstractAHCInitializeSettingForm : AbstractForm
	{
		/// <summary>
		/// The values 0 to 2 follow the order in which InitializeComponent adds the tab pages, so
		/// IODataSetting equals the index 2 tested in
		/// initialSettingTabControl_SelectedIndexChanged.
		/// </summary>
		public enum TabPages
		{
			[EnumString("接続設定")]
			ConnectionSetting,
			[EnumString("I/O割付")]
			IOSetting,
			[EnumString("I/Oデータ")]
			IODataSetting
		}

		/// <summary>
		/// The {0} slot receives the current date, formatted as year-month-day, when the save
		/// dialog proposes a default name.
		/// </summary>
		private const string FILE_NAME_FORMAT = "ahcInit_{0}.set";

		/// <summary>
		/// Chooses the file version used for saving, the model series printed in the header and
		/// whether redundant I/O data rows are flagged when printing; loading overwrites it with
		/// the flag read from the file.
		/// </summary>
		private bool isFlexible;

		private AHCMonitor ahcMonitorLibrary;

		private AHCRemoteIOSettingTable ahcTableLibrary;

		private AHCIOSettingTable ahcIOTableLibrary;

		private AHCFileManager ahcFileLibrary;

		private IContainer components;

		private Button deleteButton;

		private Button readButton;

		private Button cancelButton;

		private TabControl initialSettingTabControl;

		private TabPage tabConnectionSetting;

		private TabPage tabIOPortSetting;

		private TabPage tabIODataSetting;

		private ConnectionSettingControl connectionControl;

		private IOPortSettingControl ioPortControl;

		private IODataSettingControl ioDataControl;

		private Button printButton;

		public bool IsFlexible
		{
			get
			{
				return isFlexible;
			}
			set
			{
				isFlexible = value;
			}
		}

		/// <summary>
		/// The setters are protected so that derived forms can replace the helpers created in
		/// InitializeAHCSetting.
		/// </summary>
		protected AHCMonitor AHCMonitorLibrary
		{
			get
			{
				return ahcMonitorLibrary;
			}
			set
			{
				ahcMonitorLibrary = value;
			}
		}

		protected AHCRemoteIOSettingTable AHCTableLibrary
		{
			get
			{
				return ahcTableLibrary;
			}
			set
			{
				ahcTableLibrary = value;
			}
		}

		protected AHCIOSettingTable AHCIOTableLibrary
		{
			get
			{
				return ahcIOTableLibrary;
			}
			set
			{
				ahcIOTableLibrary = value;
			}
		}

		protected AHCFileManager AHCFileLibrary
		{
			get
			{
				return ahcFileLibrary;
			}
			set
			{
				ahcFileLibrary = value;
			}
		}

		protected ConnectionSettingControl ConnectionControl => connectionControl;

		protected IOPortSettingControl IOPortControl => ioPortControl;

		protected IODataSettingControl IODataControl => ioDataControl;

		/// <summary>
		/// The order matters: InitializeAHCSetting must not touch the tab controls, because
		/// InitializeComponent creates them.
		/// </summary>
		public AbstractAHCInitializeSettingForm()
		{
			InitializeAHCSetting();
			InitializeComponent();
		}

		protected void InitializeAHCSetting()
		{
			base.Text = Resources.AHCInitializeSettingForm_Title;
			base.Size = new System.Drawing.Size(1032, 772);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			// This is created outside the try block, so a failure here propagates out of the
			// constructor.
			AHCMonitorLibrary = new AHCMonitor(MainProcess.mtNetLibrary);
			try
			{
				// If either constructor throws, the error dialog is shown and the form carries on
				// with the failing property, and any later property in this block, left null.
				AHCTableLibrary = new AHCRemoteIOSettingTable();
				AHCIOTableLibrary = new AHCIOSettingTable(MainProcess.mtNetLibrary);
			}
			catch (Exception ex)
			{
				new ExceptionMessageForm(9998, ex, MessageForm.Resource.GetString(Enum.GetName(typeof(MessageForm.MessageCode), MessageForm.MessageCode.C00102))).ShowDialog();
			}
			// This runs even after a table failure, so saving and loading still have a file
			// manager.
			AHCFileLibrary = new AHCFileManager();
		}

		/// <summary>
		/// Hook that lets a derived form reject loaded data before any of it is applied. Returning
		/// false makes loadAHCSetting return silently, with no message and the controls unchanged.
		/// The base version accepts everything.
		/// </summary>
		protected virtual bool CompareCheck(List<AHCMonitor.ConnectionSettingModel> connectionSettingList, AHCMonitor.IOPortSettingModel ioPortSetting, List<AHCRemoteIOSettingTable.RemoteIOTableModel> ioDataSettingList)
		{
			return true;
		}

		/// <summary>
		/// loadAHCSetting calls this right after IsFlexible takes the value from the file and
		/// before the controls are filled, so an override sees the new mode.
		/// </summary>
		protected virtual void SetMode()
		{
		}

		private void SaveAHCInitializeSetting(string fileName)
		{
			// Sorts the control's own list in place with SortIoNo, so the file is written in that
			// order and the control's list keeps that order afterwards.
			IODataControl.IODataSettingList.Sort(AHCRemoteIOSettingTable.RemoteIOTableModel.SortIoNo);
			bool result = false;
			// Flexible mode writes the SINGLE_2 format and any other mode writes EXW151; both
			// branches pass the same three data sets.
			if (IsFlexible)
			{
				result = AHCFileLibrary.SelectVersion(AHCFileManager.AHCFileVersion.SINGLE_2).SaveAHCInitializeSettingFile(fileName, ConnectionControl.ConnectionSettingList, IOPortControl.IOPortSetting, IODataControl.IODataSettingList);
			}
			else
			{
				result = AHCFileLibrary.SelectVersion(AHCFileManager.AHCFileVersion.EXW151).SaveAHCInitializeSettingFile(fileName, ConnectionControl.ConnectionSettingList, IOPortControl.IOPortSetting, IODataControl.IODataSettingList);
			}
			// Success or failure is reported only through MessageForm, and the caller gets no
			// result.
			if (result)
			{
				MessageForm.Show(MessageForm.MessageCode.I00201);
			}
			else
			{
				MessageForm.Show(MessageForm.MessageCode.E00201);
			}
		}

		protected void loadAHCSetting(string fileName)
		{
			List<AHCMonitor.ConnectionSettingModel> connectionSettingList = default(List<AHCMonitor.ConnectionSettingModel>);
			AHCMonitor.IOPortSettingModel ioPortSetting = default(AHCMonitor.IOPortSettingModel);
			List<AHCRemoteIOSettingTable.RemoteIOTableModel> ioDataSettingList = default(List<AHCRemoteIOSettingTable.RemoteIOTableModel>);
			bool isSingle = false;
			// The version is read from the file itself rather than taken from IsFlexible, so a
			// file in either format can be opened in either mode.
			AHCFileManager.AHCFileVersion fileVersion = AHCFileLibrary.GetFileVersion(fileName);
			if (AHCFileLibrary.SelectVersion(fileVersion).LoadAHCInitializeSettingFile(fileName, out connectionSettingList, out ioPortSetting, out ioDataSettingList, out isSingle))
			{
				if (!CompareCheck(connectionSettingList, ioPortSetting, ioDataSettingList))
				{
					return;
				}
				// The mode comes from the isSingle flag in the file and replaces whatever mode the
				// form was in.
				IsFlexible = isSingle;
				SetMode();
				ConnectionControl.SetConnectionSetting(connectionSettingList);
				IOPortControl.SetIOPortSetting(ioPortSetting, isLoadFile: true);
				// The control is initialized with the new mode before the loaded rows are assigned
				// to it.
				IODataControl.Initialize(IsFlexible);
				IODataControl.IODataSettingList = ioDataSettingList;
				MessageForm.Show(MessageForm.MessageCode.I00202);
			}
			else
			{
				MessageForm.Show(MessageForm.MessageCode.E00202);
			}
		}

		/// <summary>
		/// Builds the printout as a list of rows. Each row is a PrintModel whose Color marks it as
		/// a title, section or default row and whose ItemList holds its cells. A row with an empty
		/// ItemList serves as a blank line between blocks. The blocks come in this order: header
		/// rows, connection block, I/O port block, then I/O data block.
		/// </summary>
		private List<PrintGridForm.PrintModel> CreatePrintModel()
		{
			List<PrintGridForm.PrintModel> list = new List<PrintGridForm.PrintModel>();
			List<PrintGridForm.PrintModel.ItemModel> list2 = new List<PrintGridForm.PrintModel.ItemModel>();
			list2.Add(new PrintGridForm.PrintModel.ItemModel(Resources.AHC_Setting, isPrint: true));
			list2.Add(new PrintGridForm.PrintModel.ItemModel("", isPrint: false));
			list2.Add(new PrintGridForm.PrintModel.ItemModel(Resources.AHCInitializeSettingForm_Filter, isPrint: true));
			list.Add(new PrintGridForm.PrintModel
			{
				Color = PrintGridForm.PrintModel.ColorSetting.Title,
				ItemList = list2
			});
			list2 = new List<PrintGridForm.PrintModel.ItemModel>();
			list2.Add(new PrintGridForm.PrintModel.ItemModel(IsFlexible ? Resources.ModelSeries50HzFlexible : Resources.ModelSeries50Hz, isPrint: true));
			// A Kisyu value whose text equals Resources.FilterNone prints as an empty cell instead
			// of that text.
			list2.Add(new PrintGridForm.PrintModel.ItemModel((IOPortControl.IOPortSetting.DIAIFlagSetting.Kisyu.ToString() == Resources.FilterNone) ? "" : IOPortControl.IOPortSetting.DIAIFlagSetting.Kisyu.ToString(), isPrint: true));
			list2.Add(new PrintGridForm.PrintModel.ItemModel(IOPortControl.IOPortSetting.DIAIFlagSetting.ExpandModule.ToString(), isPrint: true));
			list.Add(new PrintGridForm.PrintModel
			{
				Color = PrintGridForm.PrintModel.ColorSetting.Default,
				ItemList = list2
			});
			list.Add(new PrintGridForm.PrintModel
			{
				Color = PrintGridForm.PrintModel.ColorSetting.Default,
				ItemList = new List<PrintGridForm.PrintModel.ItemModel>()
			});
			list2 = new List<PrintGridForm.PrintModel.ItemModel>();
			list2.Add(new PrintGridForm.PrintModel.ItemModel(Resources.AHCInitializeSettingForm_TabPageName, isPrint: true));
			list.Add(new PrintGridForm.PrintModel
			{
				Color = PrintGridForm.PrintModel.ColorSetting.Section,
				ItemList = list2
			});
			list2 = new List<PrintGridForm.PrintModel.ItemModel>();
			list2.Add(new PrintGridForm.PrintModel.ItemModel(Resources.AHCInitializeSettingForm_ConnectAttrName, isPrint: true));
			list2.Add(new PrintGridForm.PrintModel.ItemModel(Resources.AHCInitializeSettingForm_ConnectAddr, isPrint: true));
			list.Add(new PrintGridForm.PrintModel
			{
				Color = PrintGridForm.PrintModel.ColorSetting.Title,
				ItemList = list2
			});
			// The connection data rows are appended under the two-column header added just above.
			SetConnectionSettingToPrintModel(ref list);
			list.Add(new PrintGridForm.PrintModel
			{
				Color = PrintGridForm.PrintModel.ColorSetting.Default,
				ItemList = new List<PrintGridForm.PrintModel.ItemModel>()
			});
			list2 = new List<PrintGridForm.PrintModel.ItemModel>();
			list2.Add(new PrintGridForm.PrintModel.ItemModel(Resources.AHCInitializeSettingForm_IOSetting, isPrint: true));
			list.Add(new PrintGridForm.PrintModel
			{
				Color = PrintGridForm.PrintModel.ColorSetting.Section,
				ItemList = list2
			});
			list2 = new List<PrintGridForm.PrintModel.ItemModel>();
			list2.Add(new PrintGridForm.PrintModel.ItemModel(Resources.AHCInitializeSettingForm_IOPortNo, isPrint: true));
			list2.Add(new PrintGridForm.PrintModel.ItemModel(Resources.AHCInitializeSettingForm_DD, isPrint: true));
			list2.Add(new PrintGridForm.PrintModel.ItemModel(Resources.AHCInitializeSettingForm_IOUse, isPrint: true));
			list2.Add(new PrintGridForm.PrintModel.ItemModel(Resources.AHCInitializeSettingForm_Function, isPrint: true));
			list.Add(new PrintGridForm.PrintModel
			{
				Color = PrintGridForm.PrintModel.ColorSetting.Title,
				ItemList = list2
			});
			// The port groups print in the fixed order AI, DI, EI, DO, EO, AO, all under the
			// single four-column header above.
			SetIOPortSettingToPrintModel("AI", IOPortControl.IOPortSetting.AISettingList, ref list);
			SetIOPortSettingToPrintModel("DI", IOPortControl.IOPortSetting.DISettingList, ref list);
			SetIOPortSettingToPrintModel("EI", IOPortControl.IOPortSetting.EISettingList, ref list);
			SetIOPortSettingToPrintModel("DO", IOPortControl.IOPortSetting.DOSettingList, ref list);
			SetIOPortSettingToPrintModel("EO", IOPortControl.IOPortSetting.EOSettingList, ref list);
			SetIOPortSettingToPrintModel("AO", IOPortControl.IOPortSetting.AOSettingList, ref list);
			list.Add(new PrintGridForm.PrintModel
			{
				Color = PrintGridForm.PrintModel.ColorSetting.Default,
				ItemList = new List<PrintGridForm.PrintModel.ItemModel>()
			});
			list2 = new List<PrintGridForm.PrintModel.ItemModel>();
			list2.Add(new PrintGridForm.PrintModel.ItemModel(Resources.AHCInitializeSettingForm_IODataSetting, isPrint: true));
			list.Add(new PrintGridForm.PrintModel
			{
				Color = PrintGridForm.PrintModel.ColorSetting.Section,
				ItemList = list2
			});
			list2 = new List<PrintGridForm.PrintModel.ItemModel>();
			list2.Add(new PrintGridForm.PrintModel.ItemModel(Resources.AHCInitializeSettingForm_IONo, isPrint: true));
			list2.Add(new PrintGridForm.PrintModel.ItemModel(Resources.AHCInitializeSettingForm_Name, isPrint: true));
			list2.Add(new PrintGridForm.PrintModel.ItemModel(Resources.AHCInitializeSettingForm_DataType, isPrint: true));
			list2.Add(new PrintGridForm.PrintModel.ItemModel(Resources.AHCInitializeSettingForm_AndOr, isPrint: true));
			list2.Add(new PrintGridForm.PrintModel.ItemModel(Resources.AHCInitializeSettingForm_ContentsName, isPrint: true));
			list2.Add(new PrintGridForm.PrintModel.ItemModel(Resources.AHCInitializeSettingForm_ValueType, isPrint: true));
			list2.Add(new PrintGridForm.PrintModel.ItemModel(Resources.AHCInitializeSettingForm_ValueName, isPrint: true));
			list.Add(new PrintGridForm.PrintModel
			{
				Color = PrintGridForm.PrintModel.ColorSetting.Title,
				ItemList = list2
			});
			// Appends seven cells per row, matching the seven headers added just above.
			SetIODataSettingToPrintModel(ref list);
			return list;
		}

		/// <summary>
		/// Adds one two-cell row per connection, in the order of the control's list. The address
		/// cell passes IsAddressAvailable as its isPrint flag, while the name cell always passes
		/// true.
		/// </summary>
		private void SetConnectionSettingToPrintModel(ref List<PrintGridForm.PrintModel> modelList)
		{
			foreach (AHCMonitor.ConnectionSettingModel connectionSetting in ConnectionControl.ConnectionSettingList)
			{
				List<PrintGridForm.PrintModel.ItemModel> list = new List<PrintGridForm.PrintModel.ItemModel>();
				list.Add(new PrintGridForm.PrintModel.ItemModel(connectionSetting.AttributeName, isPrint: true));
				list.Add(new PrintGridForm.PrintModel.ItemModel(connectionSetting.Address, connectionSetting.IsAddressAvailable));
				modelList.Add(new PrintGridForm.PrintModel
				{
					Color = PrintGridForm.PrintModel.ColorSetting.Default,
					ItemList = list
				});
			}
		}

		/// <summary>
		/// Ports whose IOUse is NotUse are skipped, but each label keeps its position in the full
		/// list: if the first two DI entries are unused and the third is used, the row reads DI(3).
		/// </summary>
		private void SetIOPortSettingToPrintModel(string name, List<AHCMonitor.IOPortSettingModel.PortSettingModel> settingList, ref List<PrintGridForm.PrintModel> modelList)
		{
			for (int i = 0; i < settingList.Count; i++)
			{
				AHCMonitor.IOPortSettingModel.PortSettingModel portSettingModel = settingList[i];
				if (portSettingModel.IOUse != AHCIOSettingTable.IOUse.NotUse)
				{
					List<PrintGridForm.PrintModel.ItemModel> list = new List<PrintGridForm.PrintModel.ItemModel>();
					list.Add(new PrintGridForm.PrintModel.ItemModel($"{name}({i + 1})", isPrint: true));
					list.Add(new PrintGridForm.PrintModel.ItemModel(portSettingModel.IODA.ToString(), isPrint: true));
					list.Add(new PrintGridForm.PrintModel.ItemModel(portSettingModel.IOUse.ToString(), isPrint: true));
					list.Add(new PrintGridForm.PrintModel.ItemModel(portSettingModel.GetFunctionName(), isPrint: true));
					modelList.Add(new PrintGridForm.PrintModel
					{
						Color = PrintGridForm.PrintModel.ColorSetting.Default,
						ItemList = list
					});
				}
			}
		}

		/// <summary>
		/// Sorts the control's list in place before printing, so printing also reorders the data
		/// held by the I/O data control.
		/// </summary>
		private void SetIODataSettingToPrintModel(ref List<PrintGridForm.PrintModel> modelList)
		{
			IODataControl.IODataSettingList.Sort(AHCRemoteIOSettingTable.RemoteIOTableModel.SortIoNo);
			// Both checks run once over the whole sorted list, and each row then searches their
			// outputs. A redundant group is a list of I/O numbers; a duplicate entry names an I/O
			// number together with the numbers that share its address.
			AHCRemoteIOSettingTable.IsRedundantSettings(IODataControl.IODataSettingList, out List<List<int>> redundantSettingsList);
			AHCRemoteIOSettingTable.HasDuplicateAddressSettings(IODataControl.IODataSettingList, out List<AHCRemoteIOSettingTable.DuplicateAddressIONoInfoModel> errorIONoList);
			foreach (AHCRemoteIOSettingTable.RemoteIOTableModel ioDataSetting in IODataControl.IODataSettingList)
			{
				List<PrintGridForm.PrintModel.ItemModel> list = new List<PrintGridForm.PrintModel.ItemModel>();
				// Looks for a redundant group that contains the I/O number of this row.
				List<int> redundantSettings = redundantSettingsList.Find((List<int> x) => x.Find((int y) => y == ioDataSetting.IONo) == ioDataSetting.IONo);
				int num;
				// Redundancy counts only in flexible mode, while an address duplicate counts in
				// either mode.
				if (IsFlexible && redundantSettings != null)
				{
					num = 1;
				}
				else
				{
					num = 0;
				}
				// The row is flagged when it owns a duplicate entry or appears in the
				// DuplicateAddressIONoList of one.
				bool flag = errorIONoList.Find((AHCRemoteIOSettingTable.DuplicateAddressIONoInfoModel a) => a.IONo == ioDataSetting.IONo || a.DuplicateAddressIONoList.Contains(ioDataSetting.IONo)) != null;
				// flag2 is true when either condition holds, and every cell of such a row is then
				// passed isPrint false.
				bool flag2 = (num | (flag ? 1 : 0)) != 0;
				list.Add(new PrintGridForm.PrintModel.ItemModel(ioDataSetting.IONo.ToString(), !flag2));
				list.Add(new PrintGridForm.PrintModel.ItemModel(ioDataSetting.Name, !flag2));
				list.Add(new PrintGridForm.PrintModel.ItemModel(ioDataSetting.IODisp, !flag2));
				list.Add(new PrintGridForm.PrintModel.ItemModel(ioDataSetting.IsAndOrDisp ? ioDataSetting.AndOr.ToString() : "", !flag2));
				// The contents-name cell is filled only when the kind is neither Unset nor Custom
				// and the AND/OR column is shown; otherwise an empty cell keeps the columns
				// aligned.
				if (ioDataSetting.Contents.ContentsKind != AHCRemoteIOSettingTable.PropertyKind.Unset && ioDataSetting.Contents.ContentsKind != AHCRemoteIOSettingTable.PropertyKind.Custom)
				{
					if (ioDataSetting.IsAndOrDisp)
					{
						list.Add(new PrintGridForm.PrintModel.ItemModel(ioDataSetting.Contents.ContentsNameDisp, !flag2));
					}
					else
					{
						list.Add(new PrintGridForm.PrintModel.ItemModel("", !flag2));
					}
				}
				else
				{
					list.Add(new PrintGridForm.PrintModel.ItemModel("", !flag2));
				}
				// Rows with IsRC print the name of the AHC attribute code instead of an address.
				// For other rows, the address cell is also passed isPrint false when the address
				// is not available in the current mode.
				if (ioDataSetting.IsRC)
				{
					list.Add(new PrintGridForm.PrintModel.ItemModel(AttributeCodes.AHC.ToString(), !flag2));
				}
				else
				{
					list.Add(new PrintGridForm.PrintModel.ItemModel(ioDataSetting.GetAddressSettingFromList(), !flag2 && ioDataSetting.IsAvailableAddress(IsFlexible)));
				}
				// The value-name cell shows ContentsNameDisp for the Custom, Analog, Digital and
				// Both kinds. A Custom row therefore leaves the contents-name cell empty but fills
				// this one.
				if (ioDataSetting.Contents.ContentsKind == AHCRemoteIOSettingTable.PropertyKind.Custom || ioDataSetting.Contents.ContentsKind == AHCRemoteIOSettingTable.PropertyKind.Analog || ioDataSetting.Contents.ContentsKind == AHCRemoteIOSettingTable.PropertyKind.Digital || ioDataSetting.Contents.ContentsKind == AHCRemoteIOSettingTable.PropertyKind.Both)
				{
					list.Add(new PrintGridForm.PrintModel.ItemModel(ioDataSetting.Contents.ContentsNameDisp, !flag2));
				}
				else
				{
					list.Add(new PrintGridForm.PrintModel.ItemModel("", !flag2));
				}
				modelList.Add(new PrintGridForm.PrintModel
				{
					Color = PrintGridForm.PrintModel.ColorSetting.Default,
					ItemList = list
				});
			}
		}

		/// <summary>
		/// InitializeComponent binds this handler to readButton. It is virtual so derived forms can
		/// replace the save flow. Cancelling the dialog does nothing.
		/// </summary>
		protected virtual void saveFileButton_Click(object sender, EventArgs e)
		{
			using (SaveFileDialog saveFileDialog = new SaveFileDialog())
			{
				saveFileDialog.InitialDirectory = MntFile.DataDirectory;
				saveFileDialog.FileName = string.Format(FILE_NAME_FORMAT, DateTime.Now.ToString("yyy-MM-dd"));
				saveFileDialog.Filter = Resources.AHCInitializeSettingForm_FileFilter;
				if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
				{
					SaveAHCInitializeSetting(saveFileDialog.FileName);
				}
			}
		}

		/// <summary>
		/// InitializeComponent binds this handler to the button named deleteButton. The chosen path
		/// goes to loadAHCSetting, which detects the version and shows its own messages.
		/// </summary>
		protected virtual void loadFileButton_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog openFileDialog = new OpenFileDialog())
			{
				openFileDialog.InitialDirectory = MntFile.DataDirectory;
				openFileDialog.Filter = Resources.AHCInitializeSettingForm_FileFilter;
				if (openFileDialog.ShowDialog(this) == DialogResult.OK)
				{
					loadAHCSetting(openFileDialog.FileName);
				}
			}
		}

		private void closeButton_Click(object sender, EventArgs e)
		{
			// The form closes only when the Q00201 confirmation returns Yes; any other answer
			// keeps it open.
			if (MessageForm.Show(MessageForm.MessageCode.Q00201) == DialogResult.Yes)
			{
				Close();
			}
		}

		private void printButton_Click(object sender, EventArgs e)
		{
			// The print rows are rebuilt from the controls on each click, so the printout reflects
			// the current, possibly unsaved, values.
			PrintGridForm.ShowPrintGrid(CreatePrintModel(), Resources.AHCInitializeSettingForm_PrintTitle);
		}

		private void initialSettingTabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index 2 is the I/O data tab. Setting ScrollBars to None and then back to the saved
			// value assigns the control's scroll bar setting again each time that tab is selected.
			if (initialSettingTabControl.SelectedIndex == 2)
			{
				ScrollBars scrollBars = IODataControl.ScrollBars;
				IODataControl.ScrollBars = ScrollBars.None;
				IODataControl.ScrollBars = scrollBars;
			}
		}

		/// <summary>
		/// Disposes the designer container only when called through Dispose, then lets the base
		/// class dispose the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: creates the four buttons and the three tab pages, each page docking one
		/// settings control, and wires the handlers. readButton runs the save handler, deleteButton
		/// runs the load handler, and the tab control's SelectedIndexChanged event runs the scroll
		/// bar refresh.
		/// </summary>
		private void InitializeComponent()
		{
			deleteButton = new System.Windows.Forms.Button();
			readButton = new System.Windows.Forms.Button();
			cancelButton = new System.Windows.Forms.Button();
			initialSettingTabControl = new System.Windows.Forms.TabControl();
			tabConnectionSetting = new System.Windows.Forms.TabPage();
			connectionControl = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.AHC.ConnectionSettingControl();
			tabIOPortSetting = new System.Windows.Forms.TabPage();
			ioPortControl = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.AHC.IOPortSettingControl();
			tabIODataSetting = new System.Windows.Forms.TabPage();
			ioDataControl = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.AHC.IODataSettingControl();
			printButton = new System.Windows.Forms.Button();
			initialSettingTabControl.SuspendLayout();
			tabConnectionSetting.SuspendLayout();
			tabIOPortSetting.SuspendLayout();
			tabIODataSetting.SuspendLayout();
			base.SuspendLayout();
			deleteButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			deleteButton.Font = new System.Drawing.Font("ＭＳ ゴシック", 9f);
			deleteButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			deleteButton.Location = new System.Drawing.Point(661, 687);
			deleteButton.Name = "deleteButton";
			deleteButton.Size = new System.Drawing.Size(120, 31);
			deleteButton.TabIndex = 4;
			deleteButton.Text = "部分読込";
			deleteButton.UseVisualStyleBackColor = true;
			deleteButton.Click += new System.EventHandler(loadFileButton_Click);
			readButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			readButton.Font = new System.Drawing.Font("ＭＳ ゴシック", 9f);
			readButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			readButton.Location = new System.Drawing.Point(535, 687);
			readButton.Name = "readButton";
			readButton.Size = new System.Drawing.Size(120, 31);
			readButton.TabIndex = 3;
			readButton.Text = "初期設定送信";
			readButton.UseVisualStyleBackColor = true;
			readButton.Click += new System.EventHandler(saveFileButton_Click);
			cancelButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			cancelButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			cancelButton.Location = new System.Drawing.Point(876, 687);
			cancelButton.Name = "cancelButton";
			cancelButton.Size = new System.Drawing.Size(120, 31);
			cancelButton.TabIndex = 5;
			cancelButton.Text = "閉じる";
			cancelButton.UseVisualStyleBackColor = true;
			cancelButton.Click += new System.EventHandler(closeButton_Click);
			initialSettingTabControl.Controls.Add(tabConnectionSetting);
			initialSettingTabControl.Controls.Add(tabIOPortSetting);
			initialSettingTabControl.Controls.Add(tabIODataSetting);
			initialSettingTabControl.ItemSize = new System.Drawing.Size(330, 24);
			initialSettingTabControl.Location = new System.Drawing.Point(-1, 53);
			initialSettingTabControl.Name = "initialSettingTabControl";
			initialSettingTabControl.SelectedIndex = 0;
			initialSettingTabControl.Size = new System.Drawing.Size(1010, 624);
			initialSettingTabControl.SizeMode = TabSizeMode.Fixed;
			initialSettingTabControl.TabIndex = 6;
			initialSettingTabControl.SelectedIndexChanged += new System.EventHandler(initialSettingTabControl_SelectedIndexChanged);
			tabConnectionSetting.BackColor = System.Drawing.SystemColors.Control;
			tabConnectionSetting.Controls.Add(connectionControl);
			tabConnectionSetting.Location = new System.Drawing.Point(4, 28);
			tabConnectionSetting.Name = "tabConnectionSetting";
			tabConnectionSetting.Padding = new System.Windows.Forms.Padding(3);
			tabConnectionSetting.Size = new System.Drawing.Size(1002, 592);
			tabConnectionSetting.TabIndex = 0;
			tabConnectionSetting.Text = "接続設定";
			connectionControl.Dock = System.Windows.Forms.DockStyle.Fill;
			connectionControl.Location = new System.Drawing.Point(3, 3);
			connectionControl.Name = "ConnectionControl";
			connectionControl.Size = new System.Drawing.Size(996, 586);
			connectionControl.TabIndex = 0;
			tabIOPortSetting.AutoScroll = true;
			tabIOPortSetting.BackColor = System.Drawing.SystemColors.Control;
			tabIOPortSetting.Controls.Add(ioPortControl);
			tabIOPortSetting.Location = new System.Drawing.Point(4, 28);
			tabIOPortSetting.Name = "tabIOPortSetting";
			tabIOPortSetting.Padding = new System.Windows.Forms.Padding(3);
			tabIOPortSetting.Size = new System.Drawing.Size(1002, 592);
			tabIOPortSetting.TabIndex = 1;
			tabIOPortSetting.Text = "I/O割付";
			ioPortControl.Dock = System.Windows.Forms.DockStyle.Fill;
			ioPortControl.Font = new System.Drawing.Font("MS UI Gothic", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			ioPortControl.Location = new System.Drawing.Point(3, 3);
			ioPortControl.Name = "IOPortControl";
			ioPortControl.Size = new System.Drawing.Size(996, 586);
			ioPortControl.TabIndex = 0;
			tabIODataSetting.BackColor = System.Drawing.SystemColors.Control;
			tabIODataSetting.Controls.Add(ioDataControl);
			tabIODataSetting.Location = new System.Drawing.Point(4, 28);
			tabIODataSetting.Name = "tabIODataSetting";
			tabIODataSetting.Padding = new System.Windows.Forms.Padding(3);
			tabIODataSetting.Size = new System.Drawing.Size(1002, 592);
			tabIODataSetting.TabIndex = 2;
			tabIODataSetting.Text = "I/Oデータ";
			ioDataControl.Dock = System.Windows.Forms.DockStyle.Fill;
			ioDataControl.Font = new System.Drawing.Font("MS UI Gothic", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			ioDataControl.IODataSettingList = null;
			ioDataControl.Location = new System.Drawing.Point(3, 3);
			ioDataControl.Name = "IODataControl";
			ioDataControl.Size = new System.Drawing.Size(996, 586);
			ioDataControl.TabIndex = 0;
			printButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			printButton.Font = new System.Drawing.Font("ＭＳ ゴシック", 9f);
			printButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			printButton.Location = new System.Drawing.Point(409, 687);
			printButton.Name = "printButton";
			printButton.Size = new System.Drawing.Size(120, 31);
			printButton.TabIndex = 3;
			printButton.Text = "印刷";
			printButton.UseVisualStyleBackColor = true;
			printButton.Click += new System.EventHandler(printButton_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(1008, 730);
			base.Controls.Add(initialSettingTabControl);
			base.Controls.Add(deleteButton);
			base.Controls.Add(printButton);
			base.Controls.Add(readButton);
			base.Controls.Add(cancelButton);
			base.Name = "AHCInitializeSettingForm";
			Text = "AHCInitializeSettingForm";
			initialSettingTabControl.ResumeLayout(performLayout: false);
			tabConnectionSetting.ResumeLayout(performLayout: false);
			tabIOPortSetting.ResumeLayout(performLayout: false);
			tabIODataSetting.ResumeLayout(performLayout: false);
			base.ResumeLayout(performLayout: false);
		}
	}
}
