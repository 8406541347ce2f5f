/*
 * Runs one monitoring session for a set of unit addresses. It drops units whose table file check
 * fails, picks the monitor cycle, starts the OperationMonitor and turns its per-unit
 * MonitorDispTbl rows into grid or text models for a trend or classic form. Startup goes from a
 * constructor to InitializeMonitorForm or ShowMonitorForm, which call SetOwnedForm; that runs
 * _WorkMonitorStart on a BackgroundWorker when online or directly when offline, and
 * _WorkEndMonitorStart then builds the form and starts monitoring. Operation requests record an
 * OperationEnum, mark the form waiting and pause the monitor, and _PausedMonitor opens the
 * matching dialog and resumes. Exit ends monitoring on a worker, releases stored BC restore lines
 * and fixed LEV settings, then offers to save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
	internal partial class MonitorMain : IMonitorMain
	{
		public delegate void EndEventHandler();

		internal enum DispMode
		{
			TrendForm,
			ClassicForm
		}

		/// <summary>
		/// Signature of MessageBoxForShowDialog, so that it can re-invoke itself on the owner
		/// window's thread.
		/// </summary>
		private delegate DialogResult messageBoxDelegate(IWin32Window owner, string text, MessageBoxButtons button, MessageBoxIcon icon);

		/// <summary>
		/// Set by each public operation method before pausing; _PausedMonitor reads it to choose
		/// which dialog to open.
		/// </summary>
		private enum OperationEnum
		{
			DriveOperate,
			AuBuOpetate,
			BcOperate,
			BsOperate,
			OcLevOperate,
			HvrfOpetate,
			LevDiagSetting,
			LevDiag,
			ManualCommand,
			None
		}

		/// <summary>
		/// Raised when the session ends or is abandoned: on a cancel during setup, after a
		/// mail-setting or no-device start, and as soon as an online Exit is confirmed.
		/// </summary>
		public event EndEventHandler EndMoitor;

		/// <summary>
		/// Has a handler only while a LEV diagnosis form is open; each completed cycle calls it
		/// under lockObject, and a false result clears it.
		/// </summary>
		private event LevDiagnosisForm.LevDiagFunc _levDiagEvt;

		private OperationMonitor mMoniInfo;

		/// <summary>
		/// Narrowed in SetOwnedForm to the addresses whose table file passed the check, and the
		/// same array is handed to the monitor, so position i here matches row i of
		/// GetMonitorDispTbl.
		/// </summary>
		private int[] mMoniUnitAdrs;

		private IWin32Window mMoniOwnerWindow;

		/// <summary>
		/// Chosen in _WorkMonitorStart; when both forms are usable TrendForm wins because it is
		/// tested last.
		/// </summary>
		private DispMode mCurrentDispMode;

		private bool mUseTrendForm;

		private bool mUseClassicForm;

		private IMonitorForm mMoniForm;

		private WaitMonitorForm mWaitMonitorForm;

		private BackgroundWorker mBWMonitor;

		/// <summary>
		/// Set when the user declines a prompt or no unit remains; ShowMonitorForm,
		/// ShowNotExistMonitorForm and _WorkEndMonitorStart check it before going on.
		/// </summary>
		private bool mMonitorCanceled;

		/// <summary>
		/// True when MakeMonitorComamnds fails, so _WorkEndMonitorStart shows an error instead of
		/// treating it as a plain cancel.
		/// </summary>
		private bool mStartCalcException;

		/// <summary>
		/// Filled on the first trend build and reused afterwards, one title per position in
		/// mMoniUnitAdrs.
		/// </summary>
		private string[] mTrendTitleNames;

		/// <summary>
		/// Same lazy cache for the classic build, holding the group name or else the unit type
		/// name.
		/// </summary>
		private string[] mClassicFormTitleNames;

		private OperationEnum mCurrentOperationType;

		/// <summary>
		/// Gathers the restore lines returned by each BC or BS operation dialog; _MonitoringEnd
		/// releases them when monitoring ends.
		/// </summary>
		private List<DriveOperationBcRestoreUnit> mMoniBCRestoreLineList;

		/// <summary>
		/// Keyed by the address given to the OC LEV dialog and replaced by that dialog's result
		/// each time; _MonitoringEnd reads five entries per key.
		/// </summary>
		private Dictionary<int, LevStatusModel[]> mOcLevFixInfo;

		private G50MonitorMailSettingModel mG50SendMailSetting;

		private LevDiagnosisForm mLevDiagForm;

		/// <summary>
		/// ItemNo values whose title is replaced by mCommaSpace in trend grids for code 128 units;
		/// the Au pair below does the same for code 137.
		/// </summary>
		private readonly int mTimeStartRawIndex = 6;

		private readonly int mTimeEndRawIndex = 7;

		private readonly int mAuTimeStartRawIndex = 6;

		private readonly int mAuTimeEndRawIndex = 7;

		/// <summary>
		/// Guards the read, call and clearing of _levDiagEvt in the cycle-completed callback.
		/// </summary>
		private object lockObject = new object();

		public bool CanDispTrendForm
		{
			get
			{
				return mUseTrendForm;
			}
		}

		public bool CanDispClassicForm
		{
			get
			{
				return mUseClassicForm;
			}
		}

		public int[] GetSlimUnitAdrs
		{
			get
			{
				return mMoniInfo.GetSlimUnitAdrs();
			}
		}

		public int CycleNumber
		{
			get
			{
				return mMoniInfo.CycleNumber;
			}
		}

		public int CycleNumberMin
		{
			get
			{
				return mMoniInfo.CycleNumberMin;
			}
		}

		public int CycleNumberMax
		{
			get
			{
				return mMoniInfo.CycleNumberMax;
			}
		}

		public int CycleNumberOffline
		{
			get
			{
				return mMoniInfo.CycleNumberOffline;
			}
			set
			{
				mMoniInfo.CycleNumberOffline = value;
			}
		}

		public int MonitorCycle
		{
			get
			{
				return mMoniInfo.MonitorCycle;
			}
		}

		public string MonitorName
		{
			get
			{
				return mMoniInfo.MonitorName;
			}
		}

		public int[] UnitAddress
		{
			get
			{
				return mMoniUnitAdrs;
			}
		}

		/// <summary>
		/// True when any monitored unit has attribute code 131 or 155; an empty address list gives
		/// false.
		/// </summary>
		public bool CanUseOcLevOperation
		{
			get
			{
				foreach (int adr in mMoniUnitAdrs)
				{
					if (MainProcess.ief.UnitAttributeInfo[adr].AttributeCode == 131 || MainProcess.ief.UnitAttributeInfo[adr].AttributeCode == 155)
					{
						return true;
					}
				}
				return false;
			}
		}

		/// <summary>
		/// Besides the attribute codes, the unit must also report CanOperate, which no other CanUse
		/// check here requires.
		/// </summary>
		public bool CanUseIcOperation
		{
			get
			{
				foreach (int adr in mMoniUnitAdrs)
				{
					UnitAttribute unitAttribute = MainProcess.ief.UnitAttributeInfo[adr];
					if ((unitAttribute.AttributeCode == 128 || unitAttribute.AttributeCode == 145 || unitAttribute.AttributeCode == 146 || unitAttribute.AttributeCode == 130 || unitAttribute.AttributeCode == 138 || unitAttribute.AttributeCode == 137) && unitAttribute.IUnitEnables.CanOperate())
					{
						return true;
					}
				}
				return false;
			}
		}

		public bool CanUseAuBuOperation
		{
			get
			{
				foreach (int adr in mMoniUnitAdrs)
				{
					if (MainProcess.ief.UnitAttributeInfo[adr].AttributeCode == 193 || MainProcess.ief.UnitAttributeInfo[adr].AttributeCode == 192)
					{
						return true;
					}
				}
				return false;
			}
		}

		/// <summary>
		/// These single-code checks only say a unit type is present; _PausedMonitor still needs a
		/// unit that reports CanOperate before it opens the BC, BS or HVRF dialog.
		/// </summary>
		public bool CanUseBcOperation
		{
			get
			{
				foreach (int adr in mMoniUnitAdrs)
				{
					if (MainProcess.ief.UnitAttributeInfo[adr].AttributeCode == 132)
					{
						return true;
					}
				}
				return false;
			}
		}

		public bool CanUseBsOperation
		{
			get
			{
				foreach (int adr in mMoniUnitAdrs)
				{
					if (MainProcess.ief.UnitAttributeInfo[adr].AttributeCode == 166)
					{
						return true;
					}
				}
				return false;
			}
		}

		public bool CanUseHvrfOperation
		{
			get
			{
				foreach (int adr in mMoniUnitAdrs)
				{
					if (MainProcess.ief.UnitAttributeInfo[adr].AttributeCode == 167)
					{
						return true;
					}
				}
				return false;
			}
		}

		/// <summary>
		/// True when the monitor reports at least one slim unit address.
		/// </summary>
		public bool CanUseSlimFunction
		{
			get
			{
				int[] slimUnitAdrs = mMoniInfo.GetSlimUnitAdrs();
				if (slimUnitAdrs.Length > 0)
				{
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Live-monitor constructor; the cycle handlers it subscribes use mMoniForm and
		/// mWaitMonitorForm, and both are created before MonitorStart is called.
		/// </summary>
		internal MonitorMain(int[] adrs, IWin32Window ownerWindow)
		{
			mMoniInfo = new OperationMonitor(MainProcess.ief, MainProcess.FunctionBehavior.IFunctionDriveMonitor.GetOperationalMode(), null);
			mMoniInfo.OnMonitorCycleCompleted += mMoniInfo_OnMonitorCycleCompleted;
			mMoniInfo.OnMonitorCycleStarted += mMoniInfo_OnMonitorCycleStarted;
			mMoniUnitAdrs = adrs;
			mMoniOwnerWindow = ownerWindow;
			mTrendTitleNames = null;
			mClassicFormTitleNames = null;
			mMoniBCRestoreLineList = new List<DriveOperationBcRestoreUnit>();
			mOcLevFixInfo = new Dictionary<int, LevStatusModel[]>();
			mLevDiagForm = null;
		}

		/// <summary>
		/// Stores a mail setting; when it is non-null, _WorkEndMonitorStart starts the monitor with
		/// it, saves the setting and ends the session at once instead of keeping a live form.
		/// </summary>
		internal MonitorMain(int[] adrs, G50MonitorMailSettingModel setting, IWin32Window ownerWindow)
		{
			mMoniInfo = new OperationMonitor(MainProcess.ief, MainProcess.FunctionBehavior.IFunctionDriveMonitor.GetOperationalMode(), null);
			mMoniUnitAdrs = adrs;
			mMoniOwnerWindow = ownerWindow;
			mTrendTitleNames = null;
			mClassicFormTitleNames = null;
			mMoniBCRestoreLineList = new List<DriveOperationBcRestoreUnit>();
			mG50SendMailSetting = setting;
		}

		/// <summary>
		/// Opens stored monitor data from filePath; the unit addresses come from the stored record
		/// rather than from the caller.
		/// </summary>
		internal MonitorMain(string filePath, IWin32Window ownerWindow)
		{
			mMoniInfo = new OperationMonitor(MainProcess.ief, MainProcess.FunctionBehavior.IFunctionDriveMonitor.GetOperationalMode(), filePath);
			mMoniInfo.SetMonitorInfoFromDB();
			mMoniUnitAdrs = mMoniInfo.UnitAddress;
			mMoniOwnerWindow = ownerWindow;
			mTrendTitleNames = null;
			mClassicFormTitleNames = null;
			mMoniBCRestoreLineList = new List<DriveOperationBcRestoreUnit>();
		}

		/// <summary>
		/// Creates a marquee wait form owned by the owner window, which must be a Form for the
		/// cast, then runs SetOwnedForm, which starts the background setup when online.
		/// </summary>
		internal void InitializeMonitorForm()
		{
			mWaitMonitorForm = new WaitMonitorForm();
			mWaitMonitorForm.SetProgressBarStyle(ProgressBarStyle.Marquee);
			mWaitMonitorForm.SetOwner((Form)mMoniOwnerWindow);
			SetOwnedForm();
		}

		/// <summary>
		/// Path for viewing stored data: SetOwnedForm runs setup synchronously when offline, so
		/// mCurrentDispMode is already chosen when the form is built here.
		/// </summary>
		internal void ShowMonitorForm()
		{
			SetOwnedForm();
			if (!mMonitorCanceled)
			{
				// Loads the earliest stored cycle; false shows mStr0003 and no form is created.
				if (SetOfflineData(mMoniInfo.CycleNumberMin))
				{
					if (mCurrentDispMode == DispMode.TrendForm)
					{
						mMoniForm = new MonitorTrendForm(this, mMoniOwnerWindow);
					}
					else if (mCurrentDispMode == DispMode.ClassicForm)
					{
						mMoniForm = new MonitorClassicForm(this, mMoniOwnerWindow);
					}
					mMoniForm.UpdateMonitorStatus();
				}
				else
				{
					MessageBox.Show(mStr0003);
				}
			}
		}

		/// <summary>
		/// Runs the same unit check and setup but builds no form; returns false if the user
		/// cancelled or no unit passed.
		/// </summary>
		internal bool ShowNotExistMonitorForm()
		{
			SetOwnedForm();
			if (mMonitorCanceled)
			{
				return false;
			}
			return true;
		}

		public bool SetOfflineData(int cycleNumber)
		{
			return mMoniInfo.SetOfflineData(cycleNumber);
		}

		public int GetCycleNoFromTime(DateTime key)
		{
			int cycleNoFromTime = mMoniInfo.GetCycleNoFromTime(key);
			return cycleNoFromTime;
		}

		public DateTime GetMonitorTime(bool online)
		{
			return mMoniInfo.GetMonitorTime(online);
		}

		/// <summary>
		/// Reads the table for the online flag and converts it for the requested form; a mode other
		/// than the two known ones gives null.
		/// </summary>
		public MonitorDispModel[] GetDispModel(DispMode dispType, bool online)
		{
			MonitorDispTbl[][] monitorDispTbl = mMoniInfo.GetMonitorDispTbl(online);
			if (dispType == DispMode.TrendForm)
			{
				return GetDispTrendModel(monitorDispTbl);
			}
			if (dispType == DispMode.ClassicForm)
			{
				return GetDispClassicModel(monitorDispTbl);
			}
			return null;
		}

		/// <summary>
		/// Collects slim cells: rows whose ClassicDspX is above 90 land in SlimValues at [X - 91, Y
		/// - 1], so X 92 and Y 3 fill [1, 2]. Cells beyond the array bounds are dropped, as are
		/// slim addresses not in mMoniUnitAdrs.
		/// </summary>
		public SlimDispModel[] GetSlimDispModel(bool online)
		{
			List<SlimDispModel> list = new List<SlimDispModel>();
			MonitorDispTbl[][] monitorDispTbl = mMoniInfo.GetMonitorDispTbl(online);
			int[] slimUnitAdrs = mMoniInfo.GetSlimUnitAdrs();
			foreach (int num in slimUnitAdrs)
			{
				// The position in mMoniUnitAdrs selects the matching row of the table.
				int num2 = Array.IndexOf(mMoniUnitAdrs, num);
				if (num2 <= -1)
				{
					continue;
				}
				SlimDispModel slimDispModel = new SlimDispModel();
				MonitorDispTbl[] array = monitorDispTbl[num2];
				foreach (MonitorDispTbl monitorDispTbl2 in array)
				{
					slimDispModel.UnitAdrs = num;
					if (monitorDispTbl2.ClassicDspX > 90)
					{
						int num3 = monitorDispTbl2.ClassicDspX - 91;
						int num4 = monitorDispTbl2.ClassicDspY - 1;
						if (num3 < slimDispModel.SlimValues.GetLength(0) && num4 < slimDispModel.SlimValues.GetLength(1))
						{
							slimDispModel.SlimValues[num3, num4] = monitorDispTbl2.ItemValue;
						}
					}
				}
				list.Add(slimDispModel);
			}
			return list.ToArray();
		}

		/// <summary>
		/// Lists, per unit, the items offered for spreadsheet and graph output, read from the
		/// offline table. An item is listed when its name is absent from the spread prohibit table,
		/// and CanGraph also needs it absent from the graph prohibit table, so CanGraph is never
		/// true without CanSpread. Units with no listed item are left out, so the outer index need
		/// not match positions in mMoniUnitAdrs.
		/// </summary>
		public GraphAndSpreadSheetItemModel[][] GetGraphAndSpreadItemModel()
		{
			MonitorDispTbl[][] monitorDispTbl = mMoniInfo.GetMonitorDispTbl(false);
			string[] spreadProhibitTable = mMoniInfo.GetSpreadProhibitTable();
			string[] graphProhibitTable = mMoniInfo.GetGraphProhibitTable();
			List<GraphAndSpreadSheetItemModel[]> list = new List<GraphAndSpreadSheetItemModel[]>();
			for (int i = 0; i < mMoniUnitAdrs.Length; i++)
			{
				UnitAttribute unitAttribute = MainProcess.ief.UnitAttributeInfo[mMoniUnitAdrs[i]];
				List<GraphAndSpreadSheetItemModel> list2 = new List<GraphAndSpreadSheetItemModel>();
				// For code 131 or 155 units with KisyuCode 66 to 74 the item list comes from the
				// GDP table, whose ItemNo is 1-based: ItemNo 1 maps to row 0, and numbers beyond
				// the unit's row count are skipped.
				if ((unitAttribute.AttributeCode == 131 || unitAttribute.AttributeCode == 155) && unitAttribute.KisyuCode >= 66 && unitAttribute.KisyuCode <= 74)
				{
					GraphDispTbl[] gdpTable = mMoniInfo.GetGdpTable(unitAttribute);
					if (gdpTable != null)
					{
						// These flags are reset for each item, so every item is judged on its own.
						bool flag = false;
						bool flag2 = false;
						for (int j = 0; j < gdpTable.Length; j++)
						{
							flag = false;
							flag2 = false;
							string itemName = gdpTable[j].ItemName;
							int num = gdpTable[j].ItemNo - 1;
							if (itemName != "" && num >= 0 && num < monitorDispTbl[i].Length)
							{
								if (Array.IndexOf(spreadProhibitTable, itemName) == -1)
								{
									flag2 = true;
									if (Array.IndexOf(graphProhibitTable, itemName) == -1)
									{
										flag = true;
									}
								}
								if (flag2 || flag)
								{
									GraphAndSpreadSheetItemModel graphAndSpreadSheetItemModel = new GraphAndSpreadSheetItemModel();
									graphAndSpreadSheetItemModel.UnitAdrs = mMoniUnitAdrs[i];
									graphAndSpreadSheetItemModel.UnitName = MainProcess.ief.UnitAttributeInfo[mMoniUnitAdrs[i]].AttributeName;
									graphAndSpreadSheetItemModel.ItemNo = num;
									graphAndSpreadSheetItemModel.ItemName = itemName;
									graphAndSpreadSheetItemModel.CanSpread = flag2;
									graphAndSpreadSheetItemModel.CanGraph = flag;
									list2.Add(graphAndSpreadSheetItemModel);
								}
							}
						}
					}
				}
				else
				{
					// Units with attribute code 127 offer no items.
					if (unitAttribute.AttributeCode == 127)
					{
						continue;
					}
					for (int k = 0; k < monitorDispTbl[i].Length; k++)
					{
						MonitorDispTbl monitorDispTbl2 = monitorDispTbl[i][k];
						string itemName = "";
						bool flag3 = false;
						bool flag;
						// The name falls back to the classic title with mPartSlash and mLF
						// removed; a row with neither name yields an empty string and is skipped.
						if (monitorDispTbl2.ItemName != null && monitorDispTbl2.ItemName != "")
						{
							itemName = monitorDispTbl2.ItemName.Trim();
						}
						else if (monitorDispTbl2.ClassicDspTitle != null && monitorDispTbl2.ClassicDspTitle != "")
						{
							itemName = monitorDispTbl2.ClassicDspTitle.Replace(mPartSlash, "").Replace(mLF, "")
								.Trim();
						}
						if (!(itemName != ""))
						{
							continue;
						}
						// The power saving restriction item is hidden for attribute codes 132,
						// 166, 167 and 168.
						if (itemName == Resources.OperationMonitor_PowerSaving_Restriction && (unitAttribute.AttributeCode == 132 || unitAttribute.AttributeCode == 166 || unitAttribute.AttributeCode == 167 || unitAttribute.AttributeCode == 168))
						{
							continue;
						}
						flag = false;
						flag3 = false;
						if (Array.IndexOf(spreadProhibitTable, itemName) == -1)
						{
							flag3 = true;
							if (Array.IndexOf(graphProhibitTable, itemName) == -1)
							{
								flag = true;
							}
						}
						if (flag3 || flag)
						{
							GraphAndSpreadSheetItemModel graphAndSpreadSheetItemModel2 = new GraphAndSpreadSheetItemModel();
							graphAndSpreadSheetItemModel2.UnitAdrs = mMoniUnitAdrs[i];
							graphAndSpreadSheetItemModel2.UnitName = MainProcess.ief.UnitAttributeInfo[mMoniUnitAdrs[i]].AttributeName;
							// ItemNo holds the zero-based row position k, the same form as ItemNo
							// - 1 in the GDP branch.
							graphAndSpreadSheetItemModel2.ItemNo = k;
							graphAndSpreadSheetItemModel2.ItemName = itemName;
							graphAndSpreadSheetItemModel2.CanSpread = flag3;
							graphAndSpreadSheetItemModel2.CanGraph = flag;
							list2.Add(graphAndSpreadSheetItemModel2);
						}
					}
				}
				if (list2.Count > 0)
				{
					list.Add(list2.ToArray());
				}
			}
			return list.ToArray();
		}

		/// <summary>
		/// Returns 0 when the address is not monitored or itemPos is beyond the unit's rows.
		/// Conversion.Val reads the leading number of the text, so "12.5abc" gives 12.5 and
		/// non-numeric text gives 0.
		/// </summary>
		public void GetItemsRecentData(int adrs, int itemPos, out DateTime txTime, out double value)
		{
			value = 0.0;
			MonitorDispTbl[][] monitorDispTbl = mMoniInfo.GetMonitorDispTbl(true);
			int num = Array.IndexOf(mMoniUnitAdrs, adrs);
			if (num != -1 && itemPos < monitorDispTbl[num].Length)
			{
				value = Conversion.Val(monitorDispTbl[num][itemPos].ItemValue);
			}
			txTime = mMoniInfo.GetMonitorTime(true);
		}

		/// <summary>
		/// Loads every stored cycle from CycleNumberMin to CycleNumberMax in turn, so the last
		/// cycle stays loaded in the monitor afterwards. With min 3 and max 7 both arrays get 5
		/// slots, and a value stays 0 when its address or itemPos does not match.
		/// </summary>
		public void GetItemsOfflineData(int[] adrs, int[] itemPos, out DateTime[] txTime, out double[][] values, Action<int> progress)
		{
			int cycleNumberMin = mMoniInfo.CycleNumberMin;
			int cycleNumberMax = mMoniInfo.CycleNumberMax;
			DateTime[] array = new DateTime[cycleNumberMax - cycleNumberMin + 1];
			double[][] array2 = new double[cycleNumberMax - cycleNumberMin + 1][];
			for (int i = cycleNumberMin; i <= cycleNumberMax; i++)
			{
				SetOfflineData(i);
				// Slots are indexed by i - CycleNumberMin, so the first cycle fills slot 0.
				array[i - cycleNumberMin] = mMoniInfo.GetMonitorTime(false);
				MonitorDispTbl[][] monitorDispTbl = mMoniInfo.GetMonitorDispTbl(false);
				array2[i - cycleNumberMin] = new double[adrs.Length];
				for (int j = 0; j < adrs.Length; j++)
				{
					int num = Array.IndexOf(mMoniUnitAdrs, adrs[j]);
					if (num != -1 && itemPos[j] < monitorDispTbl[num].Length)
					{
						array2[i - cycleNumberMin][j] = Conversion.Val(monitorDispTbl[num][itemPos[j]].ItemValue);
					}
				}
				// The percent is i over CycleNumberMax, so with max 10 the fifth cycle reports 50.
				progress((int)((double)i / (double)cycleNumberMax * 100.0));
			}
			txTime = array;
			values = array2;
		}

		/// <summary>
		/// Picks the progress state by connection: G50 shows Waiting, ELIS shows Monitoring and
		/// offline shows Offline; other online devices keep the current state.
		/// </summary>
		public void MonitorResultDisplayed()
		{
			mMoniInfo.MonitorResultDisplayed();
			if (MainProcess.ief.OpeMode.OnOffModeInfo == OperateMode.OnOffModeInfomation.Online)
			{
				if (MainProcess.ief.OpeMode.ConnectDevice == OperateMode.ConnectDeviceType.G50)
				{
					mMoniForm.SetMonitorProgress(MonitorProgess.Waiting);
				}
				else if (MainProcess.ief.OpeMode.ConnectDevice == OperateMode.ConnectDeviceType.ELIS)
				{
					mMoniForm.SetMonitorProgress(MonitorProgess.Monitoring);
				}
			}
			else
			{
				mMoniForm.SetMonitorProgress(MonitorProgess.Offline);
			}
		}

		/// <summary>
		/// Disposes the current form first, so callers must not use the old reference afterwards;
		/// online, the refresh passes showAutostart.
		/// </summary>
		public void SwitchMonitorForm(DispMode dspMode)
		{
			mMoniForm.Dispose();
			if (dspMode == DispMode.TrendForm)
			{
				mMoniForm = new MonitorTrendForm(this, mMoniOwnerWindow);
			}
			else if (dspMode == DispMode.ClassicForm)
			{
				mMoniForm = new MonitorClassicForm(this, mMoniOwnerWindow);
			}
			if (MainProcess.ief.OpeMode.OnOffModeInfo == OperateMode.OnOffModeInfomation.Online)
			{
				mMoniForm.UpdateMonitorStatus(showAutostart: true);
			}
			else
			{
				mMoniForm.UpdateMonitorStatus();
			}
		}

		/// <summary>
		/// Online, asks for confirmation, and on Yes starts _MonitoringEnd on a new worker and
		/// raises EndMoitor at once without waiting for the worker; No returns false. Offline, it
		/// disposes the form and the monitor immediately.
		/// </summary>
		public bool Exit()
		{
			if (MainProcess.ief.OpeMode.OnOffModeInfo == OperateMode.OnOffModeInfomation.Online)
			{
				if (MessageBox.Show((IWin32Window)mMoniForm, Resources.MonitorMain_004, "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
				{
					mWaitMonitorForm.SetWaitingMessage(Resources.MonitorMain_005);
					mWaitMonitorForm.SetOwner((Form)mMoniForm);
					mBWMonitor = new BackgroundWorker();
					mBWMonitor.DoWork += _MonitoringEnd;
					mBWMonitor.RunWorkerCompleted += _WorkEndMonitoring;
					mBWMonitor.RunWorkerAsync();
					this.EndMoitor();
					return true;
				}
			}
			else
			{
				mMoniForm.Dispose();
				mMoniInfo.Dispose();
				return true;
			}
			return false;
		}

		public string GetTableFileName(int adr)
		{
			return mMoniInfo.GetTableFileName(adr);
		}

		/// <summary>
		/// Builds the trend form models. Units that map to a group name share one IC grid with one
		/// row per unit, tracked in the dictionary as group name to [model index, next row]; every
		/// other unit gets its own grid. A code 131 unit clears the dictionary, so codes 131, 128,
		/// 128, 131, 128 with one group name give an OC grid, an IC grid with rows 0 and 1, another
		/// OC grid and a new IC grid starting at row 0.
		/// </summary>
		private MonitorDispModel[] GetDispTrendModel(MonitorDispTbl[][] monitorDisp)
		{
			List<MonitorDispModel> list = new List<MonitorDispModel>();
			Dictionary<string, int[]> dictionary = new Dictionary<string, int[]>();
			// Index of the last model added; grouped units look up their own model index in the
			// dictionary instead.
			int num = -1;
			if (mTrendTitleNames == null)
			{
				mTrendTitleNames = new string[mMoniUnitAdrs.Length];
				for (int i = 0; i < mMoniUnitAdrs.Length; i++)
				{
					mTrendTitleNames[i] = mMoniInfo.GetTrendTitleName(MainProcess.ief.UnitAttributeInfo[mMoniUnitAdrs[i]]);
				}
			}
			for (int j = 0; j < mMoniUnitAdrs.Length; j++)
			{
				UnitAttribute unitAttribute = MainProcess.ief.UnitAttributeInfo[mMoniUnitAdrs[j]];
				if (unitAttribute.AttributeCode == 131)
				{
					dictionary.Clear();
				}
				string groupName = GetGroupName(unitAttribute);
				if (groupName != "")
				{
					if (!dictionary.ContainsKey(groupName))
					{
						num++;
						MonitorDispModel monitorDispModel = new MonitorDispModel();
						monitorDispModel.DispTitle = mTrendTitleNames[j];
						monitorDispModel.Type = MonitorDispModel.DispTypes.Grid;
						monitorDispModel.GridType = MonitorDispModel.GridTypes.IC;
						list.Add(monitorDispModel);
						dictionary.Add(groupName, new int[2]
						{
							num,
							0
						});
					}
					int num2 = dictionary[groupName][0];
					int num3 = dictionary[groupName][1];
					// 999 marks a value the unit type does not supply and becomes an empty cell.
					int num4 = 999;
					int num5 = 999;
					int num6 = 999;
					if (unitAttribute is IOperationStatus)
					{
						num4 = ((IOperationStatus)unitAttribute).Capacity;
					}
					if (unitAttribute is IIndoorSeries)
					{
						num5 = ((IIndoorSeries)unitAttribute).GroupNo;
						num6 = ((IIndoorSeries)unitAttribute).BranchNo;
					}
					// Count of fixed leading columns written before the table items: attribute,
					// capacity, group number and branch number, each written only for some codes.
					int num7 = 0;
					if (unitAttribute.AttributeCode == 137 || (unitAttribute.AttributeCode == 128 && unitAttribute.TypeCode == 127))
					{
						GridDispInfo item = new GridDispInfo
						{
							UnitAdrs = mMoniUnitAdrs[j],
							GridNo = 0,
							Row = num3,
							Col = num7,
							ItemName = Resources.OperationMonitor_ColName_Attribute,
							ItemValue = unitAttribute.AttributeName
						};
						list[num2].GridInfo.Add(item);
						num7++;
					}
					if (unitAttribute.AttributeCode != 129)
					{
						GridDispInfo gridDispInfo = new GridDispInfo();
						gridDispInfo.UnitAdrs = mMoniUnitAdrs[j];
						gridDispInfo.GridNo = 0;
						gridDispInfo.Row = num3;
						gridDispInfo.Col = num7;
						if (unitAttribute.AttributeCode == 128)
						{
							// The Capa display setting converts the capacity through
							// ValueDisplayType; other settings show the raw number.
							if (MainProcess.ier.CapacityDispType == ValueDisplayTypeModel.CapacityDisplayType.Capa)
							{
								ValueDisplayType valueDisplayType = new ValueDisplayType(MainProcess.ief);
								gridDispInfo.ItemName = mStr0007;
								gridDispInfo.ItemValue = ((num4 != 999) ? valueDisplayType.ConvertCapacityValueCapaToULModel(num4).ToString() : "");
							}
							else
							{
								gridDispInfo.ItemName = mStr0006;
								gridDispInfo.ItemValue = ((num4 == 999) ? "" : num4.ToString());
							}
						}
						else
						{
							gridDispInfo.ItemName = mStr0006;
							gridDispInfo.ItemValue = ((num4 == 999) ? "" : num4.ToString());
						}
						list[num2].GridInfo.Add(gridDispInfo);
						num7++;
					}
					if (unitAttribute.AttributeCode != 128 || unitAttribute.KisyuCode != 27)
					{
						GridDispInfo gridDispInfo2 = new GridDispInfo
						{
							UnitAdrs = mMoniUnitAdrs[j],
							GridNo = 0,
							Row = num3,
							Col = num7
						};
						gridDispInfo2.ItemName = mStr0008;
						gridDispInfo2.ItemValue = ((num5 == 999) ? "" : num5.ToString());
						list[num2].GridInfo.Add(gridDispInfo2);
						num7++;
					}
					if (unitAttribute.AttributeCode != 129 && (unitAttribute.AttributeCode != 128 || unitAttribute.KisyuCode != 27) && (unitAttribute.AttributeCode != 128 || unitAttribute.KisyuCode != 30))
					{
						GridDispInfo gridDispInfo3 = new GridDispInfo();
						gridDispInfo3.UnitAdrs = mMoniUnitAdrs[j];
						gridDispInfo3.GridNo = 0;
						gridDispInfo3.Row = num3;
						gridDispInfo3.Col = num7;
						gridDispInfo3.ItemName = mStr0009;
						gridDispInfo3.ItemValue = ((num6 == 999) ? "" : num6.ToString());
						list[num2].GridInfo.Add(gridDispInfo3);
						num7++;
					}
					MonitorDispTbl[] array = monitorDisp[j];
					foreach (MonitorDispTbl monitorDispTbl in array)
					{
						string itemName = monitorDispTbl.ItemName;
						// Rows with the time start and end item numbers get mCommaSpace as their
						// title for these units.
						if (unitAttribute.AttributeCode == 128 && unitAttribute.KisyuCode != 30 && unitAttribute.KisyuCode != 27 && (monitorDispTbl.ItemNo == mTimeStartRawIndex || monitorDispTbl.ItemNo == mTimeEndRawIndex))
						{
							itemName = mCommaSpace;
						}
						if (unitAttribute.AttributeCode == 137 && (monitorDispTbl.ItemNo == mAuTimeStartRawIndex || monitorDispTbl.ItemNo == mAuTimeEndRawIndex))
						{
							itemName = mCommaSpace;
						}
						// Table Col is 1-based and placed after the fixed columns: with three
						// fixed columns, Col 1 becomes column 3.
						if (monitorDispTbl.Col > 0 && (int)monitorDispTbl.DispType != -1)
						{
							GridDispInfo item2 = new GridDispInfo
							{
								UnitAdrs = mMoniUnitAdrs[j],
								GridNo = 0,
								Row = num3,
								Col = monitorDispTbl.Col + (num7 - 1),
								ItemName = itemName
							};
							// Item 16 of code 137 units shows mLowPressure instead of the table
							// value.
							if (unitAttribute.AttributeCode == 137 && monitorDispTbl.ItemNo == 16)
							{
								item2.ItemValue = mLowPressure;
							}
							else
							{
								item2.ItemValue = monitorDispTbl.ItemValue;
							}
							item2.ItemNo = monitorDispTbl.ItemNo;
							list[num2].GridInfo.Add(item2);
						}
					}
					// Advances the group's next row, so the next unit in the same group goes one
					// row lower.
					dictionary[groupName] = new int[2]
					{
						num2,
						++num3
					};
				}
				else if (unitAttribute.AttributeCode == 132 || unitAttribute.AttributeCode == 166)
				{
					// Codes 132 and 166 get a BC grid: GridNo 1 and 2 map to grids 0 and 1 with
					// Row - 1, while GridNo 3 and up all go to grid 2 with the row taken from
					// GridNo, so GridNo 4 lands on row 1.
					num++;
					MonitorDispModel monitorDispModel2 = new MonitorDispModel();
					monitorDispModel2.DispTitle = mTrendTitleNames[j];
					monitorDispModel2.Type = MonitorDispModel.DispTypes.Grid;
					monitorDispModel2.GridType = MonitorDispModel.GridTypes.BC;
					list.Add(monitorDispModel2);
					MonitorDispTbl[] array = monitorDisp[j];
					foreach (MonitorDispTbl monitorDispTbl2 in array)
					{
						if (monitorDispTbl2.Col > 0 && (int)monitorDispTbl2.DispType != -1)
						{
							GridDispInfo gridDispInfo4 = new GridDispInfo();
							gridDispInfo4.UnitAdrs = mMoniUnitAdrs[j];
							if (monitorDispTbl2.GridNo < 3)
							{
								gridDispInfo4.GridNo = monitorDispTbl2.GridNo - 1;
								gridDispInfo4.Row = monitorDispTbl2.Row - 1;
							}
							else
							{
								gridDispInfo4.Row = monitorDispTbl2.GridNo - 3;
								gridDispInfo4.GridNo = 2;
							}
							gridDispInfo4.Col = monitorDispTbl2.Col - 1;
							gridDispInfo4.ItemName = monitorDispTbl2.ItemName;
							gridDispInfo4.ItemValue = monitorDispTbl2.ItemValue;
							gridDispInfo4.ItemNo = monitorDispTbl2.ItemNo;
							list[num].GridInfo.Add(gridDispInfo4);
						}
					}
				}
				else if (unitAttribute.AttributeCode == 167)
				{
					// Code 167 gets an HB grid the same way with a cutoff of 6: GridNo 1 to 5 map
					// to grids 0 to 4, and GridNo 7 goes to grid 5, row 1.
					num++;
					MonitorDispModel monitorDispModel3 = new MonitorDispModel();
					monitorDispModel3.DispTitle = mTrendTitleNames[j];
					monitorDispModel3.Type = MonitorDispModel.DispTypes.Grid;
					monitorDispModel3.GridType = MonitorDispModel.GridTypes.HB;
					list.Add(monitorDispModel3);
					MonitorDispTbl[] array = monitorDisp[j];
					foreach (MonitorDispTbl monitorDispTbl3 in array)
					{
						if (monitorDispTbl3.Col > 0 && (int)monitorDispTbl3.DispType != -1)
						{
							GridDispInfo gridDispInfo5 = new GridDispInfo();
							gridDispInfo5.UnitAdrs = mMoniUnitAdrs[j];
							if (monitorDispTbl3.GridNo < 6)
							{
								gridDispInfo5.GridNo = monitorDispTbl3.GridNo - 1;
								gridDispInfo5.Row = monitorDispTbl3.Row - 1;
							}
							else
							{
								gridDispInfo5.GridNo = 5;
								gridDispInfo5.Row = monitorDispTbl3.GridNo - 6;
							}
							gridDispInfo5.Col = monitorDispTbl3.Col - 1;
							gridDispInfo5.ItemName = monitorDispTbl3.ItemName;
							gridDispInfo5.ItemValue = monitorDispTbl3.ItemValue;
							gridDispInfo5.ItemNo = monitorDispTbl3.ItemNo;
							list[num].GridInfo.Add(gridDispInfo5);
						}
					}
				}
				else
				{
					// All other units get an OC grid whose GridNo, Row and Col are the table
					// values minus one; Type is left at its default here.
					num++;
					MonitorDispModel monitorDispModel4 = new MonitorDispModel();
					monitorDispModel4.DispTitle = mTrendTitleNames[j];
					monitorDispModel4.GridType = MonitorDispModel.GridTypes.OC;
					list.Add(monitorDispModel4);
					MonitorDispTbl[] array = monitorDisp[j];
					foreach (MonitorDispTbl monitorDispTbl4 in array)
					{
						if (monitorDispTbl4.Col > 0 && (int)monitorDispTbl4.DispType != -1)
						{
							GridDispInfo gridDispInfo6 = new GridDispInfo();
							gridDispInfo6.UnitAdrs = mMoniUnitAdrs[j];
							gridDispInfo6.GridNo = monitorDispTbl4.GridNo - 1;
							gridDispInfo6.Col = monitorDispTbl4.Col - 1;
							gridDispInfo6.Row = monitorDispTbl4.Row - 1;
							gridDispInfo6.ItemName = monitorDispTbl4.ItemName;
							gridDispInfo6.ItemValue = monitorDispTbl4.ItemValue;
							gridDispInfo6.ItemNo = monitorDispTbl4.ItemNo;
							list[num].GridInfo.Add(gridDispInfo6);
						}
					}
				}
			}
			return list.ToArray();
		}

		/// <summary>
		/// Builds the classic form models. Grouped units share a grid as in the trend build, with
		/// the group name and unit address in column 0 and table items at their ClassicDspX column.
		/// Ungrouped units become two fixed-width text pages.
		/// </summary>
		private MonitorDispModel[] GetDispClassicModel(MonitorDispTbl[][] monitorDisp)
		{
			List<MonitorDispModel> list = new List<MonitorDispModel>();
			Dictionary<string, int[]> dictionary = new Dictionary<string, int[]>();
			int num = -1;
			if (mClassicFormTitleNames == null)
			{
				mClassicFormTitleNames = new string[mMoniUnitAdrs.Length];
				for (int i = 0; i < mMoniUnitAdrs.Length; i++)
				{
					string groupName = GetGroupName(MainProcess.ief.UnitAttributeInfo[mMoniUnitAdrs[i]]);
					if (groupName != "")
					{
						mClassicFormTitleNames[i] = groupName;
					}
					else
					{
						mClassicFormTitleNames[i] = mMoniInfo.GetDispUnitTypeName(mMoniUnitAdrs[i]);
					}
				}
			}
			for (int j = 0; j < mMoniUnitAdrs.Length; j++)
			{
				UnitAttribute unitAttribute = MainProcess.ief.UnitAttributeInfo[mMoniUnitAdrs[j]];
				if (unitAttribute.AttributeCode == 131)
				{
					dictionary.Clear();
				}
				string groupName = GetGroupName(unitAttribute);
				MonitorDispModel monitorDispModel;
				int num4;
				if (groupName != "")
				{
					if (!dictionary.ContainsKey(groupName))
					{
						num++;
						monitorDispModel = new MonitorDispModel();
						monitorDispModel.DispTitle = mClassicFormTitleNames[j];
						monitorDispModel.Type = MonitorDispModel.DispTypes.Grid;
						monitorDispModel.GridType = MonitorDispModel.GridTypes.IC;
						list.Add(monitorDispModel);
						dictionary.Add(groupName, new int[2]
						{
							num,
							0
						});
					}
					int num2 = dictionary[groupName][0];
					int num3 = dictionary[groupName][1];
					num4 = 999;
					if (MainProcess.ief.UnitAttributeInfo[mMoniUnitAdrs[j]] is IOperationStatus)
					{
						num4 = ((IOperationStatus)unitAttribute).Capacity;
					}
					int num5 = 0;
					GridDispInfo gridDispInfo = new GridDispInfo();
					gridDispInfo.UnitAdrs = mMoniUnitAdrs[j];
					gridDispInfo.GridNo = 0;
					gridDispInfo.Row = num3;
					gridDispInfo.Col = num5;
					gridDispInfo.ItemName = groupName;
					gridDispInfo.ItemValue = mMoniUnitAdrs[j].ToString();
					list[num2].GridInfo.Add(gridDispInfo);
					num5++;
					if (unitAttribute.AttributeCode == 137 || (unitAttribute.AttributeCode == 128 && unitAttribute.TypeCode == 127))
					{
						GridDispInfo item = new GridDispInfo
						{
							UnitAdrs = mMoniUnitAdrs[j],
							GridNo = 0,
							Row = num3,
							Col = num5,
							ItemName = Resources.OperationMonitor_ColName_Attribute,
							ItemValue = unitAttribute.AttributeName
						};
						list[num2].GridInfo.Add(item);
						num5++;
					}
					GridDispInfo gridDispInfo2 = new GridDispInfo();
					gridDispInfo2.UnitAdrs = mMoniUnitAdrs[j];
					gridDispInfo2.GridNo = 0;
					gridDispInfo2.Row = num3;
					gridDispInfo2.Col = num5;
					if (unitAttribute.AttributeCode == 128)
					{
						if (MainProcess.ier.CapacityDispType == ValueDisplayTypeModel.CapacityDisplayType.Capa)
						{
							ValueDisplayType valueDisplayType = new ValueDisplayType(MainProcess.ief);
							gridDispInfo2.ItemName = mStr0007;
							gridDispInfo2.ItemValue = valueDisplayType.ConvertCapacityValueCapaToULModel(num4).ToString();
						}
						else
						{
							gridDispInfo2.ItemName = mStr0006;
							gridDispInfo2.ItemValue = num4.ToString();
						}
					}
					else
					{
						gridDispInfo2.ItemName = mStr0006;
						gridDispInfo2.ItemValue = num4.ToString();
					}
					list[num2].GridInfo.Add(gridDispInfo2);
					MonitorDispTbl[] array = monitorDisp[j];
					foreach (MonitorDispTbl monitorDispTbl in array)
					{
						// Every row whose DispType is not -1 goes in, whatever its Col.
						if ((int)monitorDispTbl.DispType != -1)
						{
							GridDispInfo gridDispInfo3 = new GridDispInfo();
							gridDispInfo3.UnitAdrs = mMoniUnitAdrs[j];
							gridDispInfo3.GridNo = 0;
							gridDispInfo3.Row = num3;
							gridDispInfo3.Col = monitorDispTbl.ClassicDspX;
							gridDispInfo3.ItemName = "";
							if (unitAttribute.AttributeCode == 137 && monitorDispTbl.ItemNo == 16)
							{
								gridDispInfo3.ItemValue = mLowPressure;
							}
							else
							{
								gridDispInfo3.ItemValue = monitorDispTbl.ItemValue;
							}
							gridDispInfo3.ItemNo = monitorDispTbl.ItemNo;
							list[num2].GridInfo.Add(gridDispInfo3);
						}
					}
					dictionary[groupName] = new int[2]
					{
						num2,
						++num3
					};
					continue;
				}
				num++;
				monitorDispModel = new MonitorDispModel();
				// Column widths are counted in bytes of this encoding, so a character that encodes
				// to two bytes takes two columns.
				Encoding encoding = Encoding.GetEncoding(mEncodingName);
				monitorDispModel.DispTitle = mClassicFormTitleNames[j];
				monitorDispModel.Type = MonitorDispModel.DispTypes.Classic;
				// The text is drawn into DispRowCount lines of at least 100 characters, one string
				// per DispType value 0 and 1.
				monitorDispModel.DispRowCount = mMoniInfo.GetUnitDispLineCount(mMoniUnitAdrs[j]);
				monitorDispModel.ClassicModel = new string[2];
				for (int k = 0; k < 2; k++)
				{
					StringBuilder[] array2 = new StringBuilder[monitorDispModel.DispRowCount];
					StringBuilder stringBuilder = new StringBuilder();
					MonitorDispTbl[] array = monitorDisp[j];
					foreach (MonitorDispTbl monitorDispTbl2 in array)
					{
						// Only rows of the current page with X from 1 to 90 are drawn; X above 90
						// is the slim area read by GetSlimDispModel.
						if (k == (int)monitorDispTbl2.DispType && monitorDispTbl2.ClassicDspX > 0 && monitorDispTbl2.ClassicDspY > 0 && monitorDispTbl2.ClassicDspX <= 90)
						{
							string text = "";
							int num6 = monitorDispTbl2.ClassicDspX - 1;
							int num7 = monitorDispTbl2.ClassicDspY - 1;
							int num8 = -1;
							int num9 = -1;
							// A title containing mLF is drawn in two passes: its first part alone
							// on row Y, then the rest followed by the value on the next row.
							// Without mLF the loop runs once and writes title plus value on row Y.
							do
							{
								num8 = monitorDispTbl2.ClassicDspTitle.IndexOf(mLF);
								num9++;
								if (num8 == -1)
								{
									text = monitorDispTbl2.ClassicDspTitle + monitorDispTbl2.ItemValue;
								}
								else if (num9 == 0)
								{
									text = monitorDispTbl2.ClassicDspTitle.Substring(0, num8);
								}
								else
								{
									string text2 = monitorDispTbl2.ClassicDspTitle.Substring(num8 + 1);
									num7++;
									text = text2 + monitorDispTbl2.ItemValue;
								}
								if (text != null && text != "")
								{
									int byteCount = encoding.GetByteCount(text);
									if (num7 < monitorDispModel.DispRowCount)
									{
										if (array2[num7] == null)
										{
											array2[num7] = new StringBuilder();
											array2[num7].Append(new string(' ', 100));
										}
										int num10 = 0;
										int num11 = 0;
										// Finds the character index where the running byte count
										// first passes the target column: with single-byte spaces
										// and X 5 the target is 4 and the index found is 4. If the
										// line never passes it, the index stays 0.
										for (int num12 = 0; num12 < array2[num7].Length; num12++)
										{
											num10 += encoding.GetByteCount(array2[num7][num12].ToString());
											if (num10 > num6)
											{
												num11 = num12;
												break;
											}
										}
										// Overwrites as many characters as the new text has bytes,
										// clipped to the line end, so "ABC" at index 4 covers
										// characters 4 to 6; Replace swaps that exact slice for
										// the text.
										int num14 = Math.Min(byteCount, array2[num7].Length - num11);
										string value = array2[num7].ToString(num11, num14);
										array2[num7].Replace(value, text, num11, num14);
										// Lines that got shorter are padded back to 100
										// characters; longer ones are kept as they are.
										if (array2[num7].Length < 100)
										{
											array2[num7].Append(new string(' ', 100 - array2[num7].Length));
										}
									}
								}
							}
							while (num8 > -1 && num9 == 0);
						}
					}
					// Rows never written still print as 100 spaces, so every page has DispRowCount
					// lines.
					for (int num13 = 0; num13 < monitorDispModel.DispRowCount; num13++)
					{
						if (array2[num13] != null)
						{
							stringBuilder.AppendLine(array2[num13].ToString());
						}
						else
						{
							stringBuilder.AppendLine(new string(' ', 100));
						}
					}
					monitorDispModel.ClassicModel[k] = stringBuilder.ToString();
				}
				list.Add(monitorDispModel);
			}
			return list.ToArray();
		}

		/// <summary>
		/// Maps a unit to the group label used by both builds; an empty string means the unit is
		/// not grouped. The checks run in order, and code 128 with KisyuCode 27 or 30 would also
		/// satisfy the general indoor rule, so those two come first. Code 128 units with TypeCode
		/// 127 join the same group as code 137.
		/// </summary>
		private string GetGroupName(UnitAttribute uAttr)
		{
			if (uAttr.AttributeCode == 128 && uAttr.KisyuCode == 27)
			{
				return Resources.OperationMonitor_UnitGroup_Name_TotalIndoor;
			}
			if (uAttr.AttributeCode == 128 && uAttr.KisyuCode == 30)
			{
				return Resources.OperationMonitor_UnitGroup_Name_TotalHEX;
			}
			if (uAttr.AttributeCode == 128 && uAttr.KisyuCode != 239 && (uAttr.KisyuCode < 33 || uAttr.KisyuCode > 36) && uAttr.KisyuCode != 81 && uAttr.KisyuCode != 48 && uAttr.TypeCode != 127)
			{
				return Resources.OperationMonitor_UnitGroup_Name_IU;
			}
			if (uAttr.AttributeCode == 137 || (uAttr.AttributeCode == 128 && uAttr.TypeCode == 127))
			{
				return Resources.OperationMonitor_UnitGroup_Name_MU;
			}
			if (uAttr.AttributeCode == 129)
			{
				return Resources.OperationMonitor_UnitGroup_Name_HE;
			}
			return "";
		}

		/// <summary>
		/// Called from worker threads during setup; off the owner's thread it re-invokes itself
		/// there through Invoke and passes the result back. The caption is empty.
		/// </summary>
		private DialogResult MessageBoxForShowDialog(IWin32Window owner, string text, MessageBoxButtons button, MessageBoxIcon icon)
		{
			if (((Form)mMoniOwnerWindow).InvokeRequired)
			{
				return (DialogResult)((Form)mMoniOwnerWindow).Invoke(new messageBoxDelegate(MessageBoxForShowDialog), owner, text, button, icon);
			}
			return MessageBox.Show(owner, text, "", button, icon);
		}

		/// <summary>
		/// Does nothing if the wait form has no handle yet; otherwise it shows the form on the
		/// form's own thread.
		/// </summary>
		private void ShowWaitForm()
		{
			if (mWaitMonitorForm != null && mWaitMonitorForm.IsHandleCreated)
			{
				mWaitMonitorForm.Invoke(new MethodInvoker(ShowAction));
			}
		}

		private void HideWaitForm()
		{
			if (mWaitMonitorForm != null && mWaitMonitorForm.IsHandleCreated)
			{
				mWaitMonitorForm.Invoke(new MethodInvoker(HideAction));
			}
		}

		/// <summary>
		/// Every operation method follows this pattern: PauseMonitor is given _PausedMonitor as its
		/// handler, which opens the dialog for the type stored here and then resumes the monitor.
		/// </summary>
		public void DriveOperation()
		{
			mCurrentOperationType = OperationEnum.DriveOperate;
			mMoniForm.SetOperationWaiting();
			mMoniInfo.PauseMonitor(_PausedMonitor);
		}

		/// <summary>
		/// The dialog targets the first operable connected unit with code 193 or 192, or else the
		/// first operable monitored unit with either code.
		/// </summary>
		public void DriveOperationAuBu()
		{
			mCurrentOperationType = OperationEnum.AuBuOpetate;
			mMoniForm.SetOperationWaiting();
			mMoniInfo.PauseMonitor(_PausedMonitor);
		}

		/// <summary>
		/// Targets the first monitored code 132 unit that reports CanOperate; the restore lines it
		/// used are kept for release at the end.
		/// </summary>
		public void DriveOperationBc()
		{
			mCurrentOperationType = OperationEnum.BcOperate;
			mMoniForm.SetOperationWaiting();
			mMoniInfo.PauseMonitor(_PausedMonitor);
		}

		/// <summary>
		/// Same as BC, but for a code 166 unit.
		/// </summary>
		public void DriveOperationBs()
		{
			mCurrentOperationType = OperationEnum.BsOperate;
			mMoniForm.SetOperationWaiting();
			mMoniInfo.PauseMonitor(_PausedMonitor);
		}

		/// <summary>
		/// Targets the first monitored code 167 unit that reports CanOperate.
		/// </summary>
		public void DriveOperationHVRF()
		{
			mCurrentOperationType = OperationEnum.HvrfOpetate;
			mMoniForm.SetOperationWaiting();
			mMoniInfo.PauseMonitor(_PausedMonitor);
		}

		/// <summary>
		/// Opens for the first code 131 unit with the current fix info and stores the status the
		/// dialog returns.
		/// </summary>
		public void DriveOperationOcLev()
		{
			mCurrentOperationType = OperationEnum.OcLevOperate;
			mMoniForm.SetOperationWaiting();
			mMoniInfo.PauseMonitor(_PausedMonitor);
		}

		/// <summary>
		/// Opens the editable LEV diagnosis condition form.
		/// </summary>
		public void ShowLEVDiagSetting()
		{
			mCurrentOperationType = OperationEnum.LevDiagSetting;
			mMoniForm.SetOperationWaiting();
			mMoniInfo.PauseMonitor(_PausedMonitor);
		}

		/// <summary>
		/// Checks the conditions first, then keeps the monitor running while the diagnosis form is
		/// open.
		/// </summary>
		public void ShowLEVDiag()
		{
			mCurrentOperationType = OperationEnum.LevDiag;
			mMoniForm.SetOperationWaiting();
			mMoniInfo.PauseMonitor(_PausedMonitor);
		}

		/// <summary>
		/// Opens the manual command form for the first monitored address.
		/// </summary>
		public void SendManualCommand()
		{
			mCurrentOperationType = OperationEnum.ManualCommand;
			mMoniForm.SetOperationWaiting();
			mMoniInfo.PauseMonitor(_PausedMonitor);
		}

		private void mMoniInfo_OnMonitorCycleStarted()
		{
			mMoniForm.SetMonitorProgress(MonitorProgess.Monitoring);
		}

		/// <summary>
		/// Runs after each cycle: hides the wait form left open by _WorkEndMonitorStart, marks the
		/// form as analysing and refreshes it, then feeds the online table to the LEV diagnosis
		/// hook.
		/// </summary>
		private void mMoniInfo_OnMonitorCycleCompleted()
		{
			if (mWaitMonitorForm.Visible)
			{
				mWaitMonitorForm.Visible = false;
			}
			mMoniForm.SetMonitorProgress(MonitorProgess.Analyzing);
			mMoniForm.UpdateMonitorStatus(showAutostart: true);
			lock (lockObject)
			{
				if (_levDiagEvt == null)
				{
					return;
				}
				MonitorDispTbl[][] monitorDispTbl = mMoniInfo.GetMonitorDispTbl(online: true);
				bool flag = false;
				if (_levDiagEvt != null)
				{
					// The hook gets the cycle number, the unit addresses and the table; a false
					// result detaches every handler by clearing the event.
					flag = _levDiagEvt(mMoniInfo.CycleNumber, mMoniInfo.UnitAddress, monitorDispTbl);
				}
				if (!flag)
				{
					_levDiagEvt = null;
				}
			}
		}

		/// <summary>
		/// Checks each unit's table file. A failure asks OK or Cancel with the error, address and
		/// comment: OK drops that unit and goes on, Cancel stops the session. If no unit is left it
		/// warns and cancels; otherwise it marks lump monitoring and runs setup, directly when
		/// offline and on a BackgroundWorker when online.
		/// </summary>
		private void SetOwnedForm()
		{
			List<int> list = new List<int>();
			for (int i = 0; i < mMoniUnitAdrs.Length; i++)
			{
				string error = "";
				string comment = "";
				if (mMoniInfo.CheckTableFile(mMoniUnitAdrs[i], ref error, ref comment))
				{
					list.Add(mMoniUnitAdrs[i]);
					continue;
				}
				// The wait form is hidden around each prompt so it cannot cover the message box,
				// and is shown again after OK.
				HideWaitForm();
				DialogResult dialogResult = MessageBoxForShowDialog(mMoniOwnerWindow, string.Format(Resources.MonitorMain_001, error, mMoniUnitAdrs[i], comment), MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
				if (dialogResult == DialogResult.Cancel)
				{
					if (MainProcess.ief.OpeMode.OnOffModeInfo == OperateMode.OnOffModeInfomation.Online)
					{
						// EndMoitor is raised only online; offline callers learn of the cancel
						// through mMonitorCanceled.
						this.EndMoitor();
					}
					mMonitorCanceled = true;
					return;
				}
				ShowWaitForm();
			}
			// The monitor gets the same filtered array, keeping the table rows aligned with
			// mMoniUnitAdrs.
			mMoniUnitAdrs = list.ToArray();
			mMoniInfo.UnitAddress = mMoniUnitAdrs;
			if (list.Count == 0)
			{
				HideWaitForm();
				MessageBoxForShowDialog(mMoniOwnerWindow, Resources.MonitorMain_002, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				if (MainProcess.ief.OpeMode.OnOffModeInfo == OperateMode.OnOffModeInfomation.Online)
				{
					this.EndMoitor();
				}
				mMonitorCanceled = true;
				return;
			}
			mMoniInfo.SetLumpMonitor();
			if (MainProcess.ief.OpeMode.OnOffModeInfo != OperateMode.OnOffModeInfomation.Online)
			{
				// Offline, setup runs synchronously on the calling thread, and
				// _WorkEndMonitorStart is not called from here.
				_WorkMonitorStart(null, null);
				return;
			}
			// A developer option on a G50 connection lets the user set the cycle mode and per-unit
			// lump monitoring before the start.
			if (MainProcess.ief.OpeMode.ConnectDevice == OperateMode.ConnectDeviceType.G50 && MainProcess.FunctionBehavior.IFunctionDriveMonitor.CanMonitorSetting() && MainProcess.FunctionBehavior.Options.IsDevelop)
			{
				SettingManager settingManager = new SettingManager();
				if (settingManager.SettingOption())
				{
					// The defaults are Auto mode with a fixed value of 60; the clones keep the
					// monitor's arrays untouched until the dialog is accepted.
					MonitorSettingForDeveloperFormResultModel monitorSettingResult = new MonitorSettingForDeveloperFormResultModel
					{
						CycleFixedValue = 60,
						CycleSettingMode = MonitorCycleType.Auto,
						TargetUnitAddressList = (int[])mMoniInfo.UnitAddress.Clone(),
						CanLumpMonitorList = (bool[])mMoniInfo.IsLumpMonitor.Clone()
					};
					HideWaitForm();
					MonitorSettingForDeveloperForm monitorSettingForDeveloperForm = new MonitorSettingForDeveloperForm();
					DialogResult dialogResult = monitorSettingForDeveloperForm.StartMonitorSetting(mMoniOwnerWindow, ref monitorSettingResult);
					if (dialogResult == DialogResult.Cancel)
					{
						this.EndMoitor();
						mMonitorCanceled = true;
						return;
					}
					mMoniInfo.IsLumpMonitor = (bool[])monitorSettingResult.CanLumpMonitorList.Clone();
					mMoniInfo.CycleType = monitorSettingResult.CycleSettingMode;
					mMoniInfo.FixedCycleValue = monitorSettingResult.CycleFixedValue;
					ShowWaitForm();
				}
				else
				{
					settingManager.SettingOption(useSetting: false);
				}
			}
			// The worker runs _WorkMonitorStart, then _WorkEndMonitorStart when it completes.
			mBWMonitor = new BackgroundWorker();
			mBWMonitor.DoWork += _WorkMonitorStart;
			mBWMonitor.RunWorkerCompleted += _WorkEndMonitorStart;
			mBWMonitor.RunWorkerAsync();
		}

		/// <summary>
		/// Prepares monitoring: builds the commands, sets the cycle for the chosen cycle type and
		/// decides which forms can show the data. Failures and refusals are reported through
		/// mStartCalcException and mMonitorCanceled for _WorkEndMonitorStart to act on.
		/// </summary>
		private void _WorkMonitorStart(object sender, DoWorkEventArgs e)
		{
			// The worker thread gets the main thread's culture, so formatting and resource lookups
			// match the UI.
			Thread.CurrentThread.CurrentCulture = MainProcess.ief.MainThreadCulture;
			Thread.CurrentThread.CurrentUICulture = MainProcess.ief.MainThreadCulture;
			int num = 0;
			int num2 = 0;
			// Both flags are reset on each run, clearing any earlier cancel.
			mMonitorCanceled = false;
			mStartCalcException = false;
			if (!mMoniInfo.MakeMonitorComamnds())
			{
				mStartCalcException = true;
			}
			else
			{
				if (MainProcess.ief.OpeMode.OnOffModeInfo == OperateMode.OnOffModeInfomation.Online)
				{
					switch (mMoniInfo.CycleType)
					{
					case MonitorCycleType.Auto:
					{
						// The Auto cycle is computed without a send test; a cycle of 60 or less is
						// accepted silently.
						num = mMoniInfo.CalculateMonitorCycle(noSendTest: true);
						mMoniInfo.MonitorCycle = num;
						if (num <= 60 || num2 != 0)
						{
							break;
						}
						// Above 60 the user is asked to confirm unless any monitored unit has code
						// 127; No cancels the session.
						bool flag = false;
						for (int i = 0; i < mMoniInfo.UnitAddress.Length; i++)
						{
							UnitAttribute unitAttribute = MainProcess.ief.UnitAttributeInfo[mMoniInfo.UnitAddress[i]];
							if (unitAttribute.AttributeCode == 127)
							{
								flag = true;
							}
						}
						if (!flag)
						{
							HideWaitForm();
							if (MessageBoxForShowDialog(mMoniOwnerWindow, string.Format(Resources.MonitorMain_003, num), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
							{
								mMonitorCanceled = true;
								return;
							}
							ShowWaitForm();
						}
						break;
					}
					case MonitorCycleType.Fixed:
						mMoniInfo.MonitorCycle = mMoniInfo.FixedCycleValue;
						break;
					case MonitorCycleType.DefinedVisit:
					{
						// Measured cycle times are written under a name made of a fixed prefix and
						// the current time as yyyyMMdd_HHmmss.
						string cSVPath = "サイクル実測値保存_" + DateTime.Now.ToString("yyyyMMdd_HHmmss");
						num = mMoniInfo.CalculateMonitorCycle(noSendTest: false, cSVPath);
						mMoniInfo.MonitorCycle = num;
						break;
					}
					}
				}
				// Classic is checked first and trend second, so trend becomes the mode when both
				// are usable.
				if (mMoniInfo.CanUseMonitorClassicForm())
				{
					mUseClassicForm = true;
					mCurrentDispMode = DispMode.ClassicForm;
				}
				if (mMoniInfo.CanUseMonitorTrendForm())
				{
					mUseTrendForm = true;
					mCurrentDispMode = DispMode.TrendForm;
				}
				// With neither form usable there is nothing to display, so setup cancels.
				if (!mUseClassicForm && !mUseTrendForm)
				{
					HideWaitForm();
					MessageBoxForShowDialog(mMoniOwnerWindow, Resources.MonitorMain_006, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					mMonitorCanceled = true;
				}
			}
		}

		/// <summary>
		/// Acts on the setup result. A plain cancel closes the wait form and ends, and a
		/// command-build failure shows an error first. With no connected device the monitor starts
		/// with MainProcess.ies and the session ends without a form; otherwise the form is built
		/// and monitoring starts, either once with the mail setting or as a live session.
		/// </summary>
		private void _WorkEndMonitorStart(object sender, RunWorkerCompletedEventArgs e)
		{
			if (mMonitorCanceled && !mStartCalcException)
			{
				mWaitMonitorForm.Close();
				this.EndMoitor();
			}
			else
			{
				if (mStartCalcException)
				{
					MessageBox.Show(mMoniOwnerWindow, Resources.MonitorMain_007, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					mWaitMonitorForm.Close();
					this.EndMoitor();
					return;
				}
				if (MainProcess.ief.OpeMode.ConnectDevice != OperateMode.ConnectDeviceType.NONE)
				{
					if (mCurrentDispMode == DispMode.TrendForm)
					{
						mMoniForm = new MonitorTrendForm(this, mMoniOwnerWindow);
					}
					else if (mCurrentDispMode == DispMode.ClassicForm)
					{
						mMoniForm = new MonitorClassicForm(this, mMoniOwnerWindow);
					}
					mMoniForm.SetMonitorProgress(MonitorProgess.Monitoring);
					// With a mail setting the monitor starts with it and the session ends here; on
					// success a finish dialog without Cancel collects the names, and the setting
					// is saved in every case.
					if (mG50SendMailSetting != null)
					{
						bool num = mMoniInfo.MonitorStart(mG50SendMailSetting);
						mWaitMonitorForm.Close();
						if (!num)
						{
							MessageBox.Show(Resources.MonitorMail_UnsupportedMonitail, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						else
						{
							MessageBox.Show(Resources.MonitorMail_MonitorStarted, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							MonitorFinishInfoModel monitorFinishInfo = new MonitorFinishInfoModel
							{
								MonitorName = Resources.MonitorMail_MonitorNameHeader + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")
							};
							MonitorFinishDialogForm monitorFinishDialogForm = new MonitorFinishDialogForm(MonitorFinishDialog.MonitorTypeEnum.FormMonitor, ref monitorFinishInfo);
							monitorFinishDialogForm.CancelEnabled = false;
							monitorFinishDialogForm.ShowDialog((IWin32Window)mMoniForm);
							mMoniInfo.SaveMonitorSetting(monitorFinishInfo.MonitorName, monitorFinishInfo.Comment, monitorFinishInfo.AreaName, monitorFinishInfo.CustomerName, monitorFinishInfo.SystemName, string.Format(Resources.MonitorSaveRevision, MainProcess.iel.AppVersion, MainProcess.iel.AppDispVersion), MainProcess.iel.OSVersion, MainProcess.iel.AppOperateMode);
						}
						this.EndMoitor();
					}
					else
					{
						// Live start: the wait form stays up until the first completed cycle hides
						// it.
						mMoniInfo.MonitorStart();
					}
				}
				else
				{
					mWaitMonitorForm.Close();
					mMoniInfo.MonitorStart(MainProcess.ies);
					this.EndMoitor();
				}
			}
		}

		/// <summary>
		/// Runs on a worker after Exit. After MonitorEnd it releases BC restore lines newest first,
		/// once per address: for entries A, B, A it releases index 2 for A and index 1 for B and
		/// skips index 0. Then, for each OC LEV entry, slots 0 to 4 that are still fixed are sent
		/// again with fixCommand false; a slot that sent is marked unfixed in the copy, and the
		/// copy's entry is saved with SaveLevStatus.
		/// </summary>
		private void _MonitoringEnd(object sender, DoWorkEventArgs e)
		{
			Thread.CurrentThread.CurrentCulture = MainProcess.ief.MainThreadCulture;
			Thread.CurrentThread.CurrentUICulture = MainProcess.ief.MainThreadCulture;
			mMoniInfo.MonitorEnd();
			if (mMoniBCRestoreLineList.Count > 0)
			{
				DriveOperationBc driveOperationBc = new DriveOperationBc(MainProcess.ief);
				List<int> list = new List<int>();
				for (int num = mMoniBCRestoreLineList.Count - 1; num >= 0; num--)
				{
					if (list.IndexOf(mMoniBCRestoreLineList[num].Address) == -1)
					{
						driveOperationBc.ReleseAll(mMoniBCRestoreLineList[num]);
						list.Add(mMoniBCRestoreLineList[num].Address);
					}
				}
			}
			if (mOcLevFixInfo.Count <= 0)
			{
				return;
			}
			OcLevOperation ocLevOperation = new OcLevOperation(MainProcess.ief);
			Dictionary<int, LevStatusModel[]> dictionary = new Dictionary<int, LevStatusModel[]>(mOcLevFixInfo);
			foreach (KeyValuePair<int, LevStatusModel[]> item in mOcLevFixInfo)
			{
				for (int i = 0; i < 5; i++)
				{
					if (item.Value[i].IsFixed && ocLevOperation.SendOcLevData(item.Key, i, item.Value[i].LevLevel, fixCommand: false))
					{
						dictionary[item.Key][i].IsFixed = false;
						dictionary[item.Key][i].LevLevel = item.Value[i].LevLevel;
					}
				}
				OcLevOperationForm.SaveLevStatus(item.Key, dictionary[item.Key]);
			}
		}

		/// <summary>
		/// The finish dialog offers saving plus pre-error data and error history. Saving stores the
		/// setting and may open those forms for the first code 131 unit, or for the first monitored
		/// unit if there is none; not saving deletes the recorded data. The form and the monitor
		/// are disposed either way.
		/// </summary>
		private void _WorkEndMonitoring(object sender, RunWorkerCompletedEventArgs e)
		{
			if (mWaitMonitorForm.Visible)
			{
				mWaitMonitorForm.Visible = false;
			}
			MonitorFinishInfoModel monitorFinishInfo = new MonitorFinishInfoModel
			{
				MonitorName = string.Format(Resources.MonitorMain_008, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"))
			};
			MonitorFinishDialogForm monitorFinishDialogForm = new MonitorFinishDialogForm(MonitorFinishDialog.MonitorTypeEnum.FormMonitor, ref monitorFinishInfo);
			monitorFinishDialogForm.PreErrorDataEnabled = true;
			monitorFinishDialogForm.ErrorHistoryEnabled = true;
			monitorFinishDialogForm.ShowDialog((IWin32Window)mMoniForm);
			if (monitorFinishInfo.SaveMonitor)
			{
				mMoniInfo.SaveMonitorSetting(monitorFinishInfo.MonitorName, monitorFinishInfo.Comment, monitorFinishInfo.AreaName, monitorFinishInfo.CustomerName, monitorFinishInfo.SystemName, string.Format(Resources.MonitorSaveRevision, MainProcess.iel.AppVersion, MainProcess.iel.AppDispVersion), MainProcess.iel.OSVersion, MainProcess.iel.AppOperateMode);
				if (monitorFinishInfo.GetPreErrorData || monitorFinishInfo.GetErrorHistory)
				{
					int num = -1;
					foreach (int adr in mMoniUnitAdrs)
					{
						if (MainProcess.ief.UnitAttributeInfo[adr].AttributeCode == 131)
						{
							num = adr;
							break;
						}
					}
					if (num == -1 && mMoniUnitAdrs.Length > 0)
					{
						num = mMoniUnitAdrs[0];
					}
					if (num != -1 && monitorFinishInfo.GetPreErrorData)
					{
						new PreErrorDataMonitorForm(num).ShowDialog();
					}
					if (num != -1 && monitorFinishInfo.GetErrorHistory)
					{
						new ErrorReportHistoryForm(num).ShowDialog();
					}
				}
			}
			else
			{
				mMoniInfo.DeleteMonitorData();
			}
			mMoniForm.Dispose();
			mMoniInfo.Dispose();
		}

		/// <summary>
		/// Runs with the monitor paused: picks the target unit for the stored operation, opens its
		/// modal dialog, then resumes and releases the waiting state. LevDiag is the exception and
		/// returns early.
		/// </summary>
		private void _PausedMonitor(object sender, EventArgs e)
		{
			int num = -1;
			int num2 = -1;
			switch (mCurrentOperationType)
			{
			case OperationEnum.DriveOperate:
			{
				// The first code 131 unit anchors the search: its connected units with the listed
				// codes are tried first, and only those that are also monitored and operable
				// count.
				for (int i = 0; i < mMoniUnitAdrs.Length; i++)
				{
					if (MainProcess.ief.UnitAttributeInfo[mMoniUnitAdrs[i]].AttributeCode == 131)
					{
						num2 = mMoniUnitAdrs[i];
						break;
					}
				}
				if (num2 != -1)
				{
					Units[] unitList = MainProcess.ief.UnitAttributeInfo[num2].ConnectInfo.UnitList;
					foreach (Units units in unitList)
					{
						if ((units.AttributeCode == 128 || units.AttributeCode == 137 || units.AttributeCode == 145 || units.AttributeCode == 146 || units.AttributeCode == 130 || units.AttributeCode == 138 || units.AttributeCode == 129) && Array.IndexOf(mMoniUnitAdrs, units.Address) > -1)
						{
							UnitAttribute unitAttribute = MainProcess.ief.UnitAttributeInfo[units.Address];
							if (unitAttribute.IUnitEnables.CanOperate())
							{
								num = units.Address;
								break;
							}
						}
					}
				}
				// The fallback takes the first operable monitored unit outside codes 132, 166,
				// 167, 193 and 192; if none is found, no dialog opens.
				if (num == -1)
				{
					for (int j = 0; j < mMoniUnitAdrs.Length; j++)
					{
						UnitAttribute unitAttribute2 = MainProcess.ief.UnitAttributeInfo[mMoniUnitAdrs[j]];
						if (unitAttribute2.IUnitEnables.CanOperate() && unitAttribute2.AttributeCode != 132 && unitAttribute2.AttributeCode != 166 && unitAttribute2.AttributeCode != 167 && unitAttribute2.AttributeCode != 193 && unitAttribute2.AttributeCode != 192)
						{
							num = unitAttribute2.Address;
							break;
						}
					}
				}
				if (num != -1)
				{
					DriveOperationForm driveOperationForm = new DriveOperationForm(num, bFromMonitor: true);
					driveOperationForm.ShowDialog((IWin32Window)mMoniForm);
					driveOperationForm.Dispose();
				}
				break;
			}
			case OperationEnum.AuBuOpetate:
			{
				for (int k = 0; k < mMoniUnitAdrs.Length; k++)
				{
					if (MainProcess.ief.UnitAttributeInfo[mMoniUnitAdrs[k]].AttributeCode == 131)
					{
						num2 = mMoniUnitAdrs[k];
						break;
					}
				}
				if (num2 != -1)
				{
					Units[] unitList = MainProcess.ief.UnitAttributeInfo[num2].ConnectInfo.UnitList;
					foreach (Units units2 in unitList)
					{
						if ((units2.AttributeCode == 193 || units2.AttributeCode == 192) && Array.IndexOf(mMoniUnitAdrs, units2.Address) > -1)
						{
							UnitAttribute unitAttribute3 = MainProcess.ief.UnitAttributeInfo[units2.Address];
							if (unitAttribute3.IUnitEnables.CanOperate())
							{
								num = units2.Address;
								break;
							}
						}
					}
				}
				if (num == -1)
				{
					for (int l = 0; l < mMoniUnitAdrs.Length; l++)
					{
						UnitAttribute unitAttribute4 = MainProcess.ief.UnitAttributeInfo[mMoniUnitAdrs[l]];
						if (unitAttribute4.IUnitEnables.CanOperate() && (unitAttribute4.AttributeCode == 193 || unitAttribute4.AttributeCode == 192))
						{
							num = unitAttribute4.Address;
							break;
						}
					}
				}
				if (num != -1)
				{
					DriveOperationForm driveOperationForm = new DriveOperationForm(num, bFromMonitor: true);
					driveOperationForm.ShowDialog((IWin32Window)mMoniForm);
					driveOperationForm.Dispose();
				}
				break;
			}
			case OperationEnum.BcOperate:
			{
				for (int m = 0; m < mMoniUnitAdrs.Length; m++)
				{
					if (MainProcess.ief.UnitAttributeInfo[mMoniUnitAdrs[m]].IUnitEnables.CanOperate() && MainProcess.ief.UnitAttributeInfo[mMoniUnitAdrs[m]].AttributeCode == 132)
					{
						num = mMoniUnitAdrs[m];
						break;
					}
				}
				if (num != -1)
				{
					DriveOperationBcForm driveOperationBcForm = new DriveOperationBcForm(num, bFromMonitor: true);
					driveOperationBcForm.ShowDialog((IWin32Window)mMoniForm);
					// Restore lines used in the dialog are kept for _MonitoringEnd; the same
					// address may be added more than once.
					mMoniBCRestoreLineList.AddRange(driveOperationBcForm.GetUsedRestoreLine());
					driveOperationBcForm.Dispose();
				}
				break;
			}
			case OperationEnum.BsOperate:
			{
				for (int num3 = 0; num3 < mMoniUnitAdrs.Length; num3++)
				{
					if (MainProcess.ief.UnitAttributeInfo[mMoniUnitAdrs[num3]].IUnitEnables.CanOperate() && MainProcess.ief.UnitAttributeInfo[mMoniUnitAdrs[num3]].AttributeCode == 166)
					{
						num = mMoniUnitAdrs[num3];
						break;
					}
				}
				if (num != -1)
				{
					DriveOperationBcForm driveOperationBcForm2 = new DriveOperationBcForm(num, bFromMonitor: true);
					driveOperationBcForm2.ShowDialog((IWin32Window)mMoniForm);
					mMoniBCRestoreLineList.AddRange(driveOperationBcForm2.GetUsedRestoreLine());
					driveOperationBcForm2.Dispose();
				}
				break;
			}
			case OperationEnum.HvrfOpetate:
			{
				for (int num4 = 0; num4 < mMoniUnitAdrs.Length; num4++)
				{
					if (MainProcess.ief.UnitAttributeInfo[mMoniUnitAdrs[num4]].IUnitEnables.CanOperate() && MainProcess.ief.UnitAttributeInfo[mMoniUnitAdrs[num4]].AttributeCode == 167)
					{
						num = mMoniUnitAdrs[num4];
						break;
					}
				}
				if (num != -1)
				{
					DriveOperationHVRFForm driveOperationHVRFForm = new DriveOperationHVRFForm(num);
					driveOperationHVRFForm.ShowDialog((IWin32Window)mMoniForm);
					driveOperationHVRFForm.Dispose();
				}
				break;
			}
			case OperationEnum.OcLevOperate:
			{
				for (int num5 = 0; num5 < mMoniUnitAdrs.Length; num5++)
				{
					if (MainProcess.ief.UnitAttributeInfo[mMoniUnitAdrs[num5]].AttributeCode == 131)
					{
						num2 = mMoniUnitAdrs[num5];
						break;
					}
				}
				if (num2 != -1)
				{
					// The dialog starts from the fix info gathered so far, and its returned status
					// replaces it for _MonitoringEnd to restore later.
					OcLevOperationForm ocLevOperationForm = new OcLevOperationForm(num2, mOcLevFixInfo);
					ocLevOperationForm.ShowDialog((IWin32Window)mMoniForm);
					mOcLevFixInfo = ocLevOperationForm.GetSendedFixedStatus();
					ocLevOperationForm.Dispose();
				}
				break;
			}
			case OperationEnum.LevDiagSetting:
			{
				for (int n = 0; n < mMoniUnitAdrs.Length; n++)
				{
					if (MainProcess.ief.UnitAttributeInfo[mMoniUnitAdrs[n]].AttributeCode == 131)
					{
						num2 = mMoniUnitAdrs[n];
						break;
					}
				}
				LevDiagnosisConditionForm levDiagnosisConditionForm = new LevDiagnosisConditionForm(LevDiagnosisConditionForm.eDisplayType.Editable);
				levDiagnosisConditionForm.ShowDialog((IWin32Window)mMoniForm);
				levDiagnosisConditionForm.Dispose();
				break;
			}
			case OperationEnum.LevDiag:
			{
				for (int num6 = 0; num6 < mMoniUnitAdrs.Length; num6++)
				{
					if (MainProcess.ief.UnitAttributeInfo[mMoniUnitAdrs[num6]].AttributeCode == 131)
					{
						num2 = mMoniUnitAdrs[num6];
						break;
					}
				}
				// While a diagnosis form is already open, mLevDiagForm is not null, so a second
				// request only resumes the monitor at the end.
				if (ConditionCheckForLevDiag(num2) && mLevDiagForm == null)
				{
					mLevDiagForm = new LevDiagnosisForm(mMoniInfo.CycleNumber, mMoniInfo.MonitorCycle, num2);
					mLevDiagForm.TopMost = true;
					mLevDiagForm.LevDiagCompleted += _levDiagCompleted;
					_levDiagEvt += mLevDiagForm.LevDiagFunction;
					// The monitor resumes so that cycles keep feeding the diagnosis form through
					// _levDiagEvt. The waiting state is reset and set again so operations stay
					// blocked until _levDiagCompleted releases it, and the return skips the shared
					// resume below.
					mMoniInfo.ResumeMonitor();
					mMoniForm.ReleaseOperationWaiting();
					mMoniForm.SetOperationWaiting();
					mLevDiagForm.Show((IWin32Window)mMoniForm);
					return;
				}
				break;
			}
			case OperationEnum.ManualCommand:
			{
				if (mMoniUnitAdrs.Length > 0)
				{
					SendManualCommandForm sendManualCommandForm = new SendManualCommandForm(mMoniUnitAdrs[0]);
					sendManualCommandForm.ShowDialog((IWin32Window)mMoniForm);
					sendManualCommandForm.Dispose();
				}
				break;
			}
			}
			mMoniInfo.ResumeMonitor();
			mMoniForm.ReleaseOperationWaiting();
		}

		/// <summary>
		/// Runs the diagnosis preconditions in sequence; each failure shows its own message and
		/// blocks the later checks. Exactly one code 131 unit must be monitored, and the other
		/// monitored units must match its connected units that can status-monitor and pass the
		/// table check. Its table must have the MonitorMain_010 item, at least two connected code
		/// 128 units must be able to status-monitor, and each must be monitored with a
		/// MonitorMain_015 value of at least LowerLimitTH1.
		/// </summary>
		private bool ConditionCheckForLevDiag(int ocAdrs)
		{
			bool flag = true;
			int num = 0;
			for (int i = 0; i < mMoniUnitAdrs.Length; i++)
			{
				if (MainProcess.ief.UnitAttributeInfo[mMoniUnitAdrs[i]].AttributeCode == 131)
				{
					num++;
				}
			}
			if (num != 1)
			{
				flag = false;
			}
			if (flag)
			{
				List<int> list = new List<int>();
				for (int j = 0; j < mMoniUnitAdrs.Length; j++)
				{
					if (mMoniUnitAdrs[j] != ocAdrs && MainProcess.ief.UnitAttributeInfo[mMoniUnitAdrs[j]].IUnitEnables.CanStatusMonitor())
					{
						list.Add(mMoniUnitAdrs[j]);
					}
				}
				int num2 = 0;
				// Every connected unit that qualifies must be monitored; the count check after the
				// loop catches monitored units that are not connected to this one.
				foreach (Units units in MainProcess.ief.UnitAttributeInfo[ocAdrs].ConnectInfo)
				{
					string error = "";
					string comment = "";
					if (MainProcess.ief.UnitAttributeInfo[units.Address].IUnitEnables.CanStatusMonitor() && mMoniInfo.CheckTableFile(units.Address, ref error, ref comment))
					{
						if (!list.Contains(units.Address))
						{
							flag = false;
							break;
						}
						num2++;
					}
				}
				if (flag && num2 != list.Count)
				{
					flag = false;
				}
			}
			if (!flag)
			{
				MessageBoxForShowDialog(mMoniOwnerWindow, Resources.MonitorMain_009, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			// Read even when a check has already failed; the later blocks use it only while flag
			// is still true.
			MonitorDispTbl[][] monitorDispTbl = mMoniInfo.GetMonitorDispTbl(online: true);
			if (flag)
			{
				bool flag2 = false;
				for (int k = 0; k < mMoniUnitAdrs.Length; k++)
				{
					if (mMoniUnitAdrs[k] != ocAdrs)
					{
						continue;
					}
					if (k >= monitorDispTbl.GetLength(0))
					{
						break;
					}
					foreach (MonitorDispTbl monitorDispTbl2 in monitorDispTbl[k])
					{
						if (monitorDispTbl2.ItemName.Trim().Equals(Resources.MonitorMain_010))
						{
							flag2 = true;
							break;
						}
					}
					break;
				}
				if (!flag2)
				{
					flag = false;
				}
				if (!flag)
				{
					MessageBoxForShowDialog(mMoniOwnerWindow, Resources.MonitorMain_011, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
			List<int> list2 = new List<int>();
			if (flag)
			{
				foreach (Units item in MainProcess.ief.UnitAttributeInfo[ocAdrs].ConnectInfo)
				{
					if (item.AttributeCode == 128 && MainProcess.ief.UnitAttributeInfo[item.Address].IUnitEnables.CanStatusMonitor())
					{
						list2.Add(item.Address);
					}
				}
				// Fewer than two qualifying connected code 128 units fails the check.
				if (list2.Count < 2)
				{
					flag = false;
				}
				if (!flag)
				{
					MessageBoxForShowDialog(mMoniOwnerWindow, Resources.MonitorMain_013, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
			if (flag)
			{
				LevDiagCondSettingManager levDiagCondSettingManager = new LevDiagCondSettingManager();
				int lowerLimitTH = levDiagCondSettingManager.GetLevDiagConditionOption().LowerLimitTH1;
				for (int num3 = 0; num3 < mMoniUnitAdrs.Length; num3++)
				{
					if (!list2.Contains(mMoniUnitAdrs[num3]))
					{
						continue;
					}
					// Removing each matched address means any addresses left over are connected
					// units that are not monitored.
					list2.Remove(mMoniUnitAdrs[num3]);
					bool flag3 = false;
					if (num3 < monitorDispTbl.GetLength(0))
					{
						foreach (MonitorDispTbl monitorDispTbl3 in monitorDispTbl[num3])
						{
							if (monitorDispTbl3.ItemName.Trim().Equals(Resources.MonitorMain_015))
							{
								// With a threshold of 10, a value of 8 fails and 10 passes; a unit
								// without the item also fails.
								if (Conversion.Val(monitorDispTbl3.ItemValue) >= (double)lowerLimitTH)
								{
									flag3 = true;
								}
								break;
							}
						}
					}
					if (!flag3)
					{
						flag = false;
						break;
					}
				}
				if (list2.Count > 0)
				{
					flag = false;
				}
				if (!flag)
				{
					MessageBoxForShowDialog(mMoniOwnerWindow, string.Format(Resources.MonitorMain_014, lowerLimitTH), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
			return flag;
		}

		/// <summary>
		/// Detaches the form's handler and clears the reference so that a new diagnosis can start,
		/// then releases the waiting state set when the form opened.
		/// </summary>
		private void _levDiagCompleted(object sender, LevDiagCompletedArgs e)
		{
			_levDiagEvt -= mLevDiagForm.LevDiagFunction;
			mLevDiagForm = null;
			mMoniForm.ReleaseOperationWaiting();
		}

		/// <summary>
		/// Run through Invoke so that the wait form is touched only on its own thread.
		/// </summary>
		private void ShowAction()
		{
			mWaitMonitorForm.Show();
		}

		private void HideAction()
		{
			mWaitMonitorForm.Hide();
		}
	}
}
