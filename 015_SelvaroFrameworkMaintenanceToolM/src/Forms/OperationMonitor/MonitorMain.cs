using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.BatchAcquisition;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Common;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.DriveOperation;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OptionalConfiguration;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperation;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.ErrorReportHistory;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Log;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
	internal partial class MonitorMain : IMonitorMain
	{
		/// <summary>
		/// Event data for MonCycleCompleted; the cycle number is read from the library once, in the
		/// constructor, so a handler sees the number of the cycle that had just completed even if
		/// the library moves on later.
		/// </summary>
		public class MonCycleCompletedEventArgs : EventArgs
		{
			internal MonCycleCompletedEventArgs(OperationMonitorLibrary library)
			{
				this.cycleNo = library.CycleNumber;
			}

			public int CycleNo
			{
				get
				{
					return this.cycleNo;
				}
			}

			/// <summary>
			/// Plain int copy of library.CycleNumber taken at construction; later changes to the
			/// library do not reach it.
			/// </summary>
			private readonly int cycleNo;
		}

		/// <summary>
		/// Used both as an item number (group-number item for attribute code 129, branch-number
		/// item for 137, and the 137 item whose value is replaced by the do-not-use text) and as
		/// the GridNo threshold that splits HB rows into the last grid in addClassicHBDispModel.
		/// </summary>
		public const int ROW_FIXED_HBHS = 16;

		/// <summary>
		/// Backing delegate of MonCycleCompleted, raised from monitorLib_OnMonitorCycleCompleted
		/// with this object as sender.
		/// </summary>
		private EventHandler<MonitorMain.MonCycleCompletedEventArgs> monCycleCompleted;

		/// <summary>
		/// Backing delegate of EndMoitor; Exit, ExitAndInitIfNeeded and
		/// ExitAndInit_RunWorkerCompleted call it directly, so a subscriber is expected before
		/// those paths run.
		/// </summary>
		private MonitorMain.EndEventHandler endMonitor;

		/// <summary>
		/// Backing delegate of PreEndMoitor; called only if non-null, on the end worker's thread,
		/// before MonitorEnd stops the library.
		/// </summary>
		private MonitorMain.EndEventHandler preEndMonitor;

		/// <summary>
		/// Backing delegate of MonitorFormCreated, raised through InvokeMonitorFormCreated each
		/// time monForm is replaced.
		/// </summary>
		private MonitorMain.MonitorFormCreatedHandler monitorFormCreated;

		private OperationMonitorLibrary monitorLib;

		/// <summary>
		/// Unit addresses of this session. ExitAndInitIfNeeded replaces it with only the units
		/// whose table check passed and gives the same array to monitorLib.UnitAddress, keeping
		/// both in the same order as the rows of the display tables.
		/// </summary>
		private int[] unitAddress;

		/// <summary>
		/// Cast to Form in InitMonitorStart, ResumeMonitor and messageBox, so it must be a Form for
		/// those paths.
		/// </summary>
		private IWin32Window owner;

		/// <summary>
		/// Created on first use in OpeDrive and handed by ref to the drive form, which may replace
		/// it; the end worker calls UnlockAll on it when it is set.
		/// </summary>
		private DriveOperationLibrary driveOperationLib;

		/// <summary>
		/// Created on first use in OpeHu and shared with every later humidifier form; the end
		/// worker calls ReleaseFixedLev on it when it is set.
		/// </summary>
		private DriveOperationHVRF driveOperationHVRFLib;

		/// <summary>
		/// When true, the table, cycle, monitor-type and developer-setting dialogs are skipped and
		/// WaitShow leaves the wait form hidden; cancel paths that would need an answer are then
		/// not reached.
		/// </summary>
		private bool suppressMessages;

		/// <summary>
		/// Copied into MonitorTrendForm.ShowManually when the form is created in
		/// ExitAndInit_RunWorkerCompleted.
		/// </summary>
		private bool showMonFormManually;

		/// <summary>
		/// Set to TrendForm by ExitAndInit_DoWork and to the requested mode by SwitchMonitorForm.
		/// </summary>
		private MonitorMain.DispMode dispMode;

		/// <summary>
		/// Whether the library allows the classic form, filled by ExitAndInit_DoWork and exposed as
		/// CanDispClassicForm.
		/// </summary>
		private bool displayClassicForm;

		/// <summary>
		/// Whether the library allows the trend form, filled by ExitAndInit_DoWork and exposed as
		/// CanDispTrendForm.
		/// </summary>
		private bool displayTrendForm;

		private IMonitorForm monForm;

		/// <summary>
		/// Marquee wait dialog created by InitMonitorStart or ResumeMonitor; WaitShow and WaitHide
		/// touch it only after its handle exists, and it is closed or hidden once start-up finishes
		/// or the first cycle completes.
		/// </summary>
		private WaitMonitorForm waitForm;

		/// <summary>
		/// Holds either the initialization worker or the end worker; each new run replaces the
		/// previous instance.
		/// </summary>
		private BackgroundWorker monitorBackWork;

		/// <summary>
		/// Set when the user cancels, when no unit passes the table check or when no monitor type
		/// is usable; ExitAndInit_DoWork resets it to false before its own checks.
		/// </summary>
		private bool isCanceled;

		/// <summary>
		/// Set when MakeMonitorComamnds fails; ExitAndInit_RunWorkerCompleted then shows the
		/// failure message and ends the session.
		/// </summary>
		private bool commandFailed;

		/// <summary>
		/// Trend title per unit index, rebuilt by UpdateUnitTypeNames before each GetDispModel
		/// build and read by the trend builders.
		/// </summary>
		private string[] unitTypeName;

		/// <summary>
		/// Classic display name per unit index, rebuilt together with unitTypeName and read by the
		/// classic builders.
		/// </summary>
		private string[] dispUnitTypeName;

		/// <summary>
		/// Operation chosen by the last Drive/Show call; it must be set before the pause request
		/// because OpeFunc reads it when the library reports the pause.
		/// </summary>
		private MonitorMain.OperationEnum operationEnum;

		/// <summary>
		/// Restore entries collected from every BC and BS operation form; the end worker releases
		/// them newest first and at most once per address.
		/// </summary>
		private List<DriveOperationBcRestoreUnit> bcRestoreUnitList;

		/// <summary>
		/// Per outdoor address, an array of LEV states; the end worker reads 11 entries of each
		/// array and resends the fixed ones as unfixed.
		/// </summary>
		private Dictionary<int, LevStatusModel[]> levStatusModel;

		/// <summary>
		/// Per address compressor-frequency state; entries still marked fixed are resent unfixed by
		/// the end worker.
		/// </summary>
		private Dictionary<int, CompFrequencyOperationModel> compFrequencyOperationModel;

		/// <summary>
		/// When non-null, ExitAndInit_RunWorkerCompleted starts the monitor with these settings,
		/// shows the result and ends the session at once instead of keeping the form open.
		/// </summary>
		private G50MonitorMailSettingModel monitorSettings;

		/// <summary>
		/// Chooses a Fix or Auto cycle for G50 connections; false by default, so Auto is used
		/// unless SetMonitorInterval was called.
		/// </summary>
		private bool isCycleFixed;

		/// <summary>
		/// Fixed cycle value handed to the library for G50 connections when isCycleFixed is true.
		/// </summary>
		private int fixedMonitorInterval;

		/// <summary>
		/// Non-null while a LEV diagnosis form is open; OpeLevDiag refuses to open a second one and
		/// the completion handler clears it.
		/// </summary>
		private LevDiagnosisForm levDiagnosisForm;

		private BCAutoDiagnosisForm bcAutoDiagForm;

		/// <summary>
		/// Created on first use by addClassicEstimateSpurtTemperature and reused for every later
		/// cycle, so its stabilization tracking persists across builds.
		/// </summary>
		private EstimateSpurtTemperature estimateSpurtTemperature;

		/// <summary>
		/// Table buffer fetched once from GetMonitorDispTbl(false) and reused as the target of
		/// every later offline record read.
		/// </summary>
		private MonitorDispTbl[][] monitorDispTblAll;

		/// <summary>
		/// Output folder of realtime conversion; null means disabled, which
		/// IsRealtimeConversionEnabled reports.
		/// </summary>
		private string realtimeConversionOutputDirPath;

		/// <summary>
		/// Created on the first completed cycle after realtime conversion is enabled and reused
		/// afterwards.
		/// </summary>
		private RealtimeTextConvert realtimeTextConvert;

		/// <summary>
		/// LEV diagnosis callback run after each completed cycle under levDiagLock; it is cleared
		/// when it returns false.
		/// </summary>
		private LevDiagnosisForm.LevDiagFunc levDiagEvt;

		/// <summary>
		/// Filled by the finish dialog; the error-data worker reads its choices and the user's
		/// comment, area, customer and system names.
		/// </summary>
		private MonitorFinishInfoModel monFinishModel;

		/// <summary>
		/// Cancel flag of the error-data collection, set from the wait form's cancel notification
		/// and polled by the worker; separate from isCanceled.
		/// </summary>
		private bool isCancel;

		private BackgroundWorker bgErrorMonitorWorker;

		/// <summary>
		/// Addresses whose error data reported data collecting; duplicates are removed only when
		/// the message is built.
		/// </summary>
		private List<int> dataCollectingAdrs;

		/// <summary>
		/// Addresses whose error data reported no data; duplicates are removed only when the
		/// message is built.
		/// </summary>
		private List<int> dataNothingAdrs;

		/// <summary>
		/// Path of the first error-history CSV written; when set it replaces the DIP switch folder
		/// as the item Explorer selects.
		/// </summary>
		private string exportedFile;

		private WaitMonitorForm waitErrorMonitorForm;

		/// <summary>
		/// Exception of the error-data worker, copied from RunWorkerCompleted so the finish handler
		/// can show its message.
		/// </summary>
		private Exception errorMonitorError;

		/// <summary>
		/// Set by ResumeMonitor; makes ExitAndInit_DoWork skip MakeMonitorComamnds and
		/// ExitAndInit_RunWorkerCompleted keep an existing form and skip its own MonitorStart call.
		/// </summary>
		public bool IsResumeMode;

		/// <summary>
		/// Item numbers 6 and 7 whose column name becomes the balancing-valve text for attribute
		/// code 128 units in replaceSpecialIcColumnName.
		/// </summary>
		private readonly int BALANCINGVALVE = 6;

		private readonly int BALANCINGVALVE_2 = 7;

		/// <summary>
		/// Same item numbers 6 and 7 as used by replaceBalanceingValve for attribute code 137
		/// units.
		/// </summary>
		private readonly int BALANCINGVALVE_OLD = 6;

		private readonly int BALANCINGVALVE_OLD_2 = 7;

		/// <summary>
		/// Item numbers 51 and 52 whose column name becomes the balancing-valve text for attribute
		/// code 129 units.
		/// </summary>
		private readonly int ACCUM_LEVEL_START = 51;

		private readonly int ACCUM_LEVEL_END = 52;

		/// <summary>
		/// Starts as an empty delegate, so the handler attached to the trend form's Shown event is
		/// never null.
		/// </summary>
		private EventHandler monitorFormShown = delegate(object sender, EventArgs e)
		{
		};

		/// <summary>
		/// Sliding window of past records for the spread view; each entry maps unit address to
		/// copied spread rows, and Next trims the front while Prev and plain reads trim the back.
		/// </summary>
		private List<Dictionary<int, MonitorDispSpreadTbl[]>> pastMonitorDispModelDictionary = new List<Dictionary<int, MonitorDispSpreadTbl[]>>();

		/// <summary>
		/// Guards levDiagEvt between the cycle handler and LEV diagnosis start and completion.
		/// </summary>
		private object levDiagLock = new object();

		/// <summary>
		/// Event accessors use a compare-and-swap loop: read the delegate, build the combined one,
		/// and retry if another thread changed the field in between; EndMoitor, PreEndMoitor,
		/// MonitorFormCreated and MonitorFormShown use the same pattern.
		/// </summary>
		public event EventHandler<MonitorMain.MonCycleCompletedEventArgs> MonCycleCompleted
		{
			add
			{
				EventHandler<MonitorMain.MonCycleCompletedEventArgs> eventHandler = this.monCycleCompleted;
				EventHandler<MonitorMain.MonCycleCompletedEventArgs> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					// Delegate.Combine returns a new delegate, so the stored list is replaced as a
					// whole and a raise already under way keeps its old copy.
					EventHandler<MonitorMain.MonCycleCompletedEventArgs> value2 = (EventHandler<MonitorMain.MonCycleCompletedEventArgs>)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<MonitorMain.MonCycleCompletedEventArgs>>(ref this.monCycleCompleted, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			remove
			{
				EventHandler<MonitorMain.MonCycleCompletedEventArgs> eventHandler = this.monCycleCompleted;
				EventHandler<MonitorMain.MonCycleCompletedEventArgs> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<MonitorMain.MonCycleCompletedEventArgs> value2 = (EventHandler<MonitorMain.MonCycleCompletedEventArgs>)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<MonitorMain.MonCycleCompletedEventArgs>>(ref this.monCycleCompleted, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		public event MonitorMain.EndEventHandler EndMoitor
		{
			add
			{
				MonitorMain.EndEventHandler endEventHandler = this.endMonitor;
				MonitorMain.EndEventHandler endEventHandler2;
				do
				{
					endEventHandler2 = endEventHandler;
					MonitorMain.EndEventHandler value2 = (MonitorMain.EndEventHandler)Delegate.Combine(endEventHandler2, value);
					endEventHandler = Interlocked.CompareExchange<MonitorMain.EndEventHandler>(ref this.endMonitor, value2, endEventHandler2);
				}
				while (endEventHandler != endEventHandler2);
			}
			remove
			{
				MonitorMain.EndEventHandler endEventHandler = this.endMonitor;
				MonitorMain.EndEventHandler endEventHandler2;
				do
				{
					endEventHandler2 = endEventHandler;
					MonitorMain.EndEventHandler value2 = (MonitorMain.EndEventHandler)Delegate.Remove(endEventHandler2, value);
					endEventHandler = Interlocked.CompareExchange<MonitorMain.EndEventHandler>(ref this.endMonitor, value2, endEventHandler2);
				}
				while (endEventHandler != endEventHandler2);
			}
		}

		public event MonitorMain.EndEventHandler PreEndMoitor
		{
			add
			{
				MonitorMain.EndEventHandler endEventHandler = this.preEndMonitor;
				MonitorMain.EndEventHandler endEventHandler2;
				do
				{
					endEventHandler2 = endEventHandler;
					MonitorMain.EndEventHandler value2 = (MonitorMain.EndEventHandler)Delegate.Combine(endEventHandler2, value);
					endEventHandler = Interlocked.CompareExchange<MonitorMain.EndEventHandler>(ref this.preEndMonitor, value2, endEventHandler2);
				}
				while (endEventHandler != endEventHandler2);
			}
			remove
			{
				MonitorMain.EndEventHandler endEventHandler = this.preEndMonitor;
				MonitorMain.EndEventHandler endEventHandler2;
				do
				{
					endEventHandler2 = endEventHandler;
					MonitorMain.EndEventHandler value2 = (MonitorMain.EndEventHandler)Delegate.Remove(endEventHandler2, value);
					endEventHandler = Interlocked.CompareExchange<MonitorMain.EndEventHandler>(ref this.preEndMonitor, value2, endEventHandler2);
				}
				while (endEventHandler != endEventHandler2);
			}
		}

		public event MonitorMain.MonitorFormCreatedHandler MonitorFormCreated
		{
			add
			{
				MonitorMain.MonitorFormCreatedHandler monitorFormCreatedHandler = this.monitorFormCreated;
				MonitorMain.MonitorFormCreatedHandler monitorFormCreatedHandler2;
				do
				{
					monitorFormCreatedHandler2 = monitorFormCreatedHandler;
					MonitorMain.MonitorFormCreatedHandler value2 = (MonitorMain.MonitorFormCreatedHandler)Delegate.Combine(monitorFormCreatedHandler2, value);
					monitorFormCreatedHandler = Interlocked.CompareExchange<MonitorMain.MonitorFormCreatedHandler>(ref this.monitorFormCreated, value2, monitorFormCreatedHandler2);
				}
				while (monitorFormCreatedHandler != monitorFormCreatedHandler2);
			}
			remove
			{
				MonitorMain.MonitorFormCreatedHandler monitorFormCreatedHandler = this.monitorFormCreated;
				MonitorMain.MonitorFormCreatedHandler monitorFormCreatedHandler2;
				do
				{
					monitorFormCreatedHandler2 = monitorFormCreatedHandler;
					MonitorMain.MonitorFormCreatedHandler value2 = (MonitorMain.MonitorFormCreatedHandler)Delegate.Remove(monitorFormCreatedHandler2, value);
					monitorFormCreatedHandler = Interlocked.CompareExchange<MonitorMain.MonitorFormCreatedHandler>(ref this.monitorFormCreated, value2, monitorFormCreatedHandler2);
				}
				while (monitorFormCreatedHandler != monitorFormCreatedHandler2);
			}
		}

		public OperationMonitorLibrary MonitorLib
		{
			get
			{
				return this.monitorLib;
			}
		}

		public IMonitorForm MonForm
		{
			get
			{
				return this.monForm;
			}
		}

		public bool Canceled
		{
			get
			{
				return this.isCanceled;
			}
		}

		public bool SuppressMessages
		{
			get
			{
				return this.suppressMessages;
			}
			set
			{
				this.suppressMessages = value;
			}
		}

		public bool ShowMonFormManually
		{
			get
			{
				return this.showMonFormManually;
			}
			set
			{
				this.showMonFormManually = value;
			}
		}

		public event EventHandler MonitorFormShown
		{
			add
			{
				EventHandler eventHandler = this.monitorFormShown;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.monitorFormShown, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			remove
			{
				EventHandler eventHandler = this.monitorFormShown;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.monitorFormShown, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		/// <summary>
		/// Constructor for a live session over the given addresses; cycle start and completion from
		/// the library are routed to this object's handlers, and the LEV and compressor
		/// dictionaries start empty.
		/// </summary>
		internal MonitorMain(int[] unitAddress, IWin32Window owner)
		{
			// Operational mode comes from the global function behavior; the null request ID means
			// no stored monitor data is loaded.
			this.monitorLib = new OperationMonitorLibrary(MainProcess.mtNetLibrary, MainProcess.FunctionBehavior.IFunctionDriveMonitor.GetOperationalMode(), null);
			this.monitorLib.OnMonitorCycleCompleted += this.monitorLib_OnMonitorCycleCompleted;
			this.monitorLib.OnMonitorCycleStarted += this.monitorLib_OnMonitorCycleStarted;
			this.unitAddress = unitAddress;
			this.owner = owner;
			this.unitTypeName = null;
			this.dispUnitTypeName = null;
			this.bcRestoreUnitList = new List<DriveOperationBcRestoreUnit>();
			this.levStatusModel = new Dictionary<int, LevStatusModel[]>();
			this.compFrequencyOperationModel = new Dictionary<int, CompFrequencyOperationModel>();
			this.levDiagnosisForm = null;
		}

		/// <summary>
		/// Constructor for the settings path: stores the G50 settings model that makes the start
		/// handler run MonitorStart with those settings, and attaches no cycle handlers.
		/// </summary>
		internal MonitorMain(int[] unitAddress, G50MonitorMailSettingModel monitorSettings, IWin32Window owner)
		{
			this.monitorLib = new OperationMonitorLibrary(MainProcess.mtNetLibrary, MainProcess.FunctionBehavior.IFunctionDriveMonitor.GetOperationalMode(), null);
			this.unitAddress = unitAddress;
			this.owner = owner;
			this.unitTypeName = null;
			this.dispUnitTypeName = null;
			this.bcRestoreUnitList = new List<DriveOperationBcRestoreUnit>();
			this.monitorSettings = monitorSettings;
		}

		/// <summary>
		/// Constructor over a stored request: loads the monitor information from the database and
		/// takes the unit address list from it.
		/// </summary>
		internal MonitorMain(string requestID, IWin32Window owner)
		{
			this.monitorLib = new OperationMonitorLibrary(MainProcess.mtNetLibrary, MainProcess.FunctionBehavior.IFunctionDriveMonitor.GetOperationalMode(), requestID);
			this.monitorLib.SetMonitorInfoFromDB();
			this.unitAddress = this.monitorLib.UnitAddress;
			this.owner = owner;
			this.unitTypeName = null;
			this.dispUnitTypeName = null;
			this.bcRestoreUnitList = new List<DriveOperationBcRestoreUnit>();
		}

		/// <summary>
		/// Builds an instance for resuming a stored monitor; ResumeMonitor is expected to be called
		/// on the result.
		/// </summary>
		public static MonitorMain CreateResume(string requestID, IWin32Window owner)
		{
			MonitorMain monitorMain = new MonitorMain(requestID, owner);
			// Replaces the library made by the constructor with a fresh one that has this object's
			// cycle handlers attached before the database load.
			monitorMain.monitorLib = new OperationMonitorLibrary(MainProcess.mtNetLibrary, MainProcess.FunctionBehavior.IFunctionDriveMonitor.GetOperationalMode(), requestID);
			monitorMain.monitorLib.OnMonitorCycleCompleted += monitorMain.monitorLib_OnMonitorCycleCompleted;
			monitorMain.monitorLib.OnMonitorCycleStarted += monitorMain.monitorLib_OnMonitorCycleStarted;
			monitorMain.monitorLib.SetMonitorInfoFromDB();
			monitorMain.monitorLib.SetLumpMonitor();
			monitorMain.unitAddress = monitorMain.monitorLib.UnitAddress;
			monitorMain.owner = owner;
			monitorMain.unitTypeName = null;
			monitorMain.dispUnitTypeName = null;
			monitorMain.bcRestoreUnitList = new List<DriveOperationBcRestoreUnit>();
			monitorMain.levStatusModel = new Dictionary<int, LevStatusModel[]>();
			monitorMain.compFrequencyOperationModel = new Dictionary<int, CompFrequencyOperationModel>();
			// The global mode is switched to offline only around MakeMonitorComamnds and is set to
			// online afterwards whatever it was before.
			MainProcess.mtNetLibrary.OpeMode.OnOffModeInfo = OperateMode.OnOffModeInfomation.OfflineMode;
			monitorMain.monitorLib.MakeMonitorComamnds();
			MainProcess.mtNetLibrary.OpeMode.OnOffModeInfo = OperateMode.OnOffModeInfomation.OnlineMode;
			return monitorMain;
		}

		/// <summary>
		/// Prepares the wait form and runs the table check and initialization; online, the
		/// remaining start-up happens when the worker finishes.
		/// </summary>
		internal void InitMonitorStart()
		{
			this.waitForm = new WaitMonitorForm(false);
			this.waitForm.SetProgressBarStyle(ProgressBarStyle.Marquee);
			this.waitForm.SetOwner((Form)this.owner);
			// Online this returns after starting the background worker; offline it runs
			// ExitAndInit_DoWork directly.
			this.ExitAndInitIfNeeded();
		}

		/// <summary>
		/// Resumes a stored monitor: shows the stored cycles in a trend form, then keeps monitoring
		/// online.
		/// </summary>
		internal void ResumeMonitor()
		{
			this.IsResumeMode = true;
			this.waitForm = new WaitMonitorForm(false);
			this.waitForm.SetProgressBarStyle(ProgressBarStyle.Marquee);
			this.waitForm.SetOwner((Form)this.owner);
			this.ExitAndInitIfNeeded();
			// In online mode the initialization worker runs asynchronously, so this check sees
			// only cancellations made before it was started.
			if (this.isCanceled)
			{
				return;
			}
			// Loads the oldest stored cycle; on failure the E00103 message is shown and the wait
			// form closed.
			if (this.SetOfflineData(this.CycleNumberMin))
			{
				// ShowManually stays true while the last stored data is shown and the form is
				// switched to online, and is reset afterwards.
				this.monForm = new MonitorTrendForm(this, this.owner);
				this.InvokeMonitorFormCreated();
				((MonitorTrendForm)this.monForm).ShowManually = true;
				this.monForm.UpdateMonitorStatus(false, false);
				((MonitorTrendForm)this.monForm).ShowLastData();
				((MonitorTrendForm)this.monForm).SetOnlineMode();
				((MonitorTrendForm)this.monForm).ShowManually = false;
				// Sets the library's cycle to the highest stored cycle before monitoring starts
				// again.
				this.monitorLib.CycleNumber = this.monitorLib.CycleNumberMax;
				this.monitorLib.MonitorStart();
				return;
			}
			MessageBox.Show(MessageForm.Resource.GetString("E00103"));
			this.waitForm.Close();
		}

		/// <summary>
		/// Offline viewer entry: checks tables, loads the oldest stored cycle and opens a trend
		/// form without starting monitoring.
		/// </summary>
		internal void OpenOfflineForm()
		{
			this.ExitAndInitIfNeeded();
			if (this.isCanceled)
			{
				return;
			}
			if (this.SetOfflineData(this.CycleNumberMin))
			{
				this.monForm = new MonitorTrendForm(this, this.owner);
				this.InvokeMonitorFormCreated();
				this.monForm.UpdateMonitorStatus(false, false);
				return;
			}
			MessageBox.Show(MessageForm.Resource.GetString("E00103"));
		}

		/// <summary>
		/// Runs only the table check and initialization and returns true unless they were canceled.
		/// </summary>
		internal bool StartAbunormalStatusList()
		{
			this.ExitAndInitIfNeeded();
			return !this.isCanceled;
		}

		public bool SetOfflineData(int cycleNumber)
		{
			return this.monitorLib.SetOfflineData(cycleNumber);
		}

		public int GetCycleNoFromTime(DateTime key)
		{
			return this.monitorLib.GetCycleNoFromTime(key);
		}

		public DateTime GetMonitorTime(bool online)
		{
			return this.monitorLib.GetMonitorTime(online);
		}

		public IEnumerable<DateTime> GetTimeList(int cycleFrom, int cycleTo)
		{
			return this.monitorLib.GetTimeList(cycleFrom, cycleTo);
		}

		/// <summary>
		/// Reads the newest PAGE_MAX identities; with 250 identities and a PAGE_MAX of 100,
		/// Skip(150) leaves the last 100, and Math.Max keeps the skip at 0 when there are fewer.
		/// </summary>
		public void ReadLatestIdetifies(Action<int, int> callbackPerID)
		{
			IEnumerable<int> identities = this.monitorLib.GetIdentities();
			if (!identities.Any<int>())
			{
				return;
			}
			// Count and Skip both enumerate the identity sequence again.
			IEnumerable<int> ids = identities.Skip(Math.Max(identities.Count<int>() - OperationMonitorLibrary.PAGE_MAX, 0));
			this.ReadIdetifies(ids, callbackPerID);
		}

		/// <summary>
		/// For each identity, reads that record into the cached table; AddPastMonitorDispModel
		/// appends a snapshot to the past-data window, then the callback gets the record-number
		/// range.
		/// </summary>
		public void ReadIdetifies(IEnumerable<int> ids, Action<int, int> callbackPerID)
		{
			if (this.monitorDispTblAll == null)
			{
				this.monitorDispTblAll = this.monitorLib.GetMonitorDispTbl(false);
			}
			foreach (int identity in ids)
			{
				int num = 0;
				bool flag = false;
				// The delete count and hidden flag returned here are not used; only the snapshot
				// callback matters.
				this.monitorLib.GetOfflineData_TargetID(this.monitorDispTblAll, new int?(identity), ref num, ref flag, new Action<MonitorDispTbl[][], int>(this.AddPastMonitorDispModel), false, false);
				int minRecNo = this.monitorLib.GetMinRecNo();
				int maxRecNo = this.monitorLib.GetMaxRecNo();
				callbackPerID.Invoke(minRecNo, maxRecNo);
			}
		}

		/// <summary>
		/// Reads the next, previous or initial page of stored records and keeps
		/// pastMonitorDispModelDictionary as a window whose size the library controls through
		/// delCnt.
		/// </summary>
		public bool GetPastMonitorDispModelData(ref int minNo, ref int maxNo, ref int delCnt, ref bool isExistHidden, bool isNext = false, bool isPrev = false)
		{
			if (this.monitorDispTblAll == null)
			{
				this.monitorDispTblAll = this.monitorLib.GetMonitorDispTbl(false);
			}
			List<Dictionary<int, MonitorDispSpreadTbl[]>> pastData = new List<Dictionary<int, MonitorDispSpreadTbl[]>>();
			// Snapshots are collected in pastData and committed only when the read succeeds, so a
			// failed read leaves the window unchanged.
			bool flag = this.monitorLib.GetOfflineData_TargetID(this.monitorDispTblAll, ref delCnt, ref isExistHidden, delegate(MonitorDispTbl[][] dispTbl, int ident)
			{
				Dictionary<int, MonitorDispSpreadTbl[]> dictionary = new Dictionary<int, MonitorDispSpreadTbl[]>();
				for (int i = 0; i < this.UnitAddress.Length; i++)
				{
					// Row i of dispTbl belongs to UnitAddress[i]; the same ordering rule holds
					// everywhere in this class.
					dictionary[this.UnitAddress[i]] = new MonitorDispSpreadTbl[dispTbl[i].Length];
					for (int k = 0; k < dispTbl[i].Length; k++)
					{
						dictionary[this.UnitAddress[i]][k] = new MonitorDispSpreadTbl(dispTbl[i][k]);
					}
				}
				pastData.Add(dictionary);
			}, isNext, isPrev);
			if (flag)
			{
				if (delCnt > 0)
				{
					// Next removes the oldest delCnt entries from the front; Prev and plain reads
					// remove them from the end. With 100 entries and delCnt 10, Prev removes
					// indexes 90 to 99 and then inserts the new page at 0.
					int index = isNext ? 0 : (this.pastMonitorDispModelDictionary.Count - delCnt);
					this.pastMonitorDispModelDictionary.RemoveRange(index, delCnt);
				}
				if (isPrev)
				{
					this.pastMonitorDispModelDictionary.InsertRange(0, pastData);
				}
				else
				{
					this.pastMonitorDispModelDictionary.AddRange(pastData);
				}
				minNo = this.monitorLib.GetMinRecNo();
				maxNo = this.monitorLib.GetMaxRecNo();
			}
			return flag;
		}

		public void SetPastMonitorDispModelData(Dictionary<int, MonitorDispSpreadTbl[]> pastData)
		{
			this.pastMonitorDispModelDictionary.Add(pastData);
		}

		public IEnumerable<Dictionary<int, MonitorDispSpreadTbl[]>> GetPastMonitorDispModelDictionary()
		{
			return this.pastMonitorDispModelDictionary;
		}

		public bool SetOnlineID(int cycle, DateTime txTime)
		{
			return this.monitorLib.SetOnlineID(cycle, txTime);
		}

		public bool GetPastMonitorDispModel_Next(ref int minNo, ref int maxNo, ref int delCnt, ref bool isExistHidden)
		{
			return this.GetPastMonitorDispModelData(ref minNo, ref maxNo, ref delCnt, ref isExistHidden, true, false);
		}

		public bool GetPastMonitorDispModel_Prev(ref int minNo, ref int maxNo, ref int delCnt, ref bool isExistHidden)
		{
			return this.GetPastMonitorDispModelData(ref minNo, ref maxNo, ref delCnt, ref isExistHidden, false, true);
		}

		public int GetFirstDispModelCnt()
		{
			return this.monitorLib.GetMinRecCnt();
		}

		public int GetLastDispModelCnt()
		{
			return this.monitorLib.GetMaxRecCnt();
		}

		public int GetAllDispModelCnt()
		{
			return this.monitorLib.GetAllRecCnt();
		}

		/// <summary>
		/// Builds the display models for the requested form mode. idUnitCountIndex maps a unit type
		/// key to {model index, next row}, so units of one type share a grid with one row each.
		/// </summary>
		public List<MonitorDispModel> GetDispModel(MonitorMain.DispMode dispType, bool online)
		{
			MonitorDispTbl[][] monitorDispTbl = this.monitorLib.GetMonitorDispTbl(online);
			List<MonitorDispModel> list = new List<MonitorDispModel>();
			Dictionary<string, int[]> idUnitCountIndex = new Dictionary<string, int[]>();
			// Starts at -1 with an empty list; each builder increments it just before adding a
			// model, so it always equals dispModelList.Count - 1.
			int index = -1;
			// Must run before the builders because they read unitTypeName and dispUnitTypeName by
			// unit index.
			this.UpdateUnitTypeNames(monitorDispTbl);
			for (int i = 0; i < this.unitAddress.Length; i++)
			{
				MonitorMain.UnitDispType unitDispType = MonitorMain.UnitDispType.TrendType;
				// Units that can show neither a trend nor a classic monitor are skipped and get no
				// model.
				if (this.CanUseDispType(dispType, monitorDispTbl, i, out unitDispType))
				{
					if (unitDispType == MonitorMain.UnitDispType.TrendType)
					{
						this.GetTrendDispModel(monitorDispTbl, ref list, ref idUnitCountIndex, ref index, i, online);
					}
					else
					{
						this.GetClassicDispModel(monitorDispTbl, ref list, ref idUnitCountIndex, ref index, i);
					}
				}
			}
			return list;
		}

		public Dictionary<int, MonitorDispTbl[]> GetMonitorDispTblAllDictionary(bool online)
		{
			return this.monitorLib.GetMonitorDispTblAllDictionary(online);
		}

		/// <summary>
		/// Maps each unit address to its row set, leaving out units that support neither monitor
		/// form.
		/// </summary>
		public Dictionary<int, MonitorDispTbl[]> GetMonitorDispModelDictionary(bool online)
		{
			Dictionary<int, MonitorDispTbl[]> dictionary = new Dictionary<int, MonitorDispTbl[]>();
			MonitorDispTbl[][] monitorDispTbl = this.monitorLib.GetMonitorDispTbl(online);
			for (int i = 0; i < this.UnitAddress.Length; i++)
			{
				MonitorMain.UnitDispType unitDispType;
				if (this.CanUseDispType(MonitorMain.DispMode.TrendForm, monitorDispTbl, i, out unitDispType))
				{
					dictionary[this.UnitAddress[i]] = monitorDispTbl[i];
				}
			}
			return dictionary;
		}

		/// <summary>
		/// Builds one trend model for a single unit by temporarily replacing unitAddress and
		/// unitTypeName with one-element arrays, so the builder's index 0 addresses that unit; both
		/// fields are restored before returning.
		/// </summary>
		public MonitorDispModel GetDispModelTrend(IEnumerable<MonitorDispTbl> dspTbl, int address, string unitName = "")
		{
			int[] array = this.unitAddress;
			string[] array2 = this.unitTypeName;
			this.unitAddress = new int[]
			{
				address
			};
			this.unitTypeName = new string[]
			{
				unitName
			};
			MonitorDispTbl[][] monitorDispTbl = new MonitorDispTbl[][]
			{
				dspTbl.ToArray<MonitorDispTbl>()
			};
			int index = 0;
			List<MonitorDispModel> list = new List<MonitorDispModel>();
			Dictionary<string, int[]> idUnitCountIndex = new Dictionary<string, int[]>();
			int index2 = -1;
			this.GetTrendDispModel(monitorDispTbl, ref list, ref idUnitCountIndex, ref index2, index, false);
			this.unitAddress = array;
			this.unitTypeName = array2;
			// Returns the first model built, which for a single unit is that unit's grid.
			return list[0];
		}

		public void UpdateUnitInfoToDB(UnitAttribute unitAtr)
		{
			this.monitorLib.UpdateUnitInfoToDB(unitAtr);
		}

		/// <summary>
		/// Builds remote-controller style operation data for every unit from the full table set;
		/// type names are computed here without changing unitTypeName.
		/// </summary>
		public List<RcOpeDataDispModel> GetRcOpeDataDispModel(bool isOnline)
		{
			MonitorDispTbl[][] monitorDispTblAll = this.monitorLib.GetMonitorDispTblAll(isOnline);
			string[] array = this.updateUnitTypeNames(monitorDispTblAll);
			List<RcOpeDataDispModel> list = new List<RcOpeDataDispModel>();
			for (int i = 0; i < this.unitAddress.Count<int>(); i++)
			{
				UnitAttribute unitAttribute = MainProcess.mtNetLibrary.UnitAttributeInfo[this.unitAddress[i]];
				RcOpeDataDispModel rcOpeDataDispModel = new RcOpeDataDispModel(this.unitAddress[i], unitAttribute.AttributeName, array[i]);
				string tableNameForRefrigerantCircuit = MonitorMain.GetTableNameForRefrigerantCircuit(unitAttribute);
				// For units where IsPumyUnit is true, item and conversion numbers and the enabled
				// flag are re-applied before the rows are read.
				this.updateDispTbl(monitorDispTblAll[i], unitAttribute, tableNameForRefrigerantCircuit);
				foreach (MonitorDispTbl monitorDispTbl in monitorDispTblAll[i])
				{
					string itemValue = monitorDispTbl.ItemValue;
					string itemValue2 = monitorDispTbl.ItemValue2;
					// Error items show the omitted marker in both value slots; DispType None
					// blanks only the first value and keeps ItemValue2.
					if (monitorDispTbl.DispType == MonitorDispTbl.DispTypes.Error)
					{
						itemValue2 = (itemValue = RcOpeDataDispModelItem.OmitedValue);
					}
					else if (monitorDispTbl.DispType == MonitorDispTbl.DispTypes.None)
					{
						itemValue = "";
					}
					rcOpeDataDispModel.AddOpeData(new RcOpeDataDispModelItem(tableNameForRefrigerantCircuit, monitorDispTbl.ConvTableFileNo, monitorDispTbl.ItemNo, monitorDispTbl.ItemName, itemValue, itemValue2, monitorDispTbl.DispEnabled, monitorDispTbl.PosY, monitorDispTbl.PosX));
				}
				// Adds the identification items after the table rows, so they come last in each
				// model.
				this.updateOpeDataIdentificationUnit(rcOpeDataDispModel, unitAttribute);
				list.Add(rcOpeDataDispModel);
			}
			return list;
		}

		public MonitorDispTbl[][] GetMonitorDispTblRefAll(bool online, out Dictionary<int, int> adrMap)
		{
			return this.MonitorLib.GetMonitorDispTblRefAll(online, out adrMap);
		}

		/// <summary>
		/// Returns the table name used for refrigerant-circuit items; units where IsPumyUnit is
		/// true get the literal "NAN".
		/// </summary>
		public static string GetTableNameForRefrigerantCircuit(UnitAttribute unitAtr)
		{
			if (unitAtr.IsPumyUnit())
			{
				return "NAN";
			}
			return unitAtr.TableAttributeName;
		}

		/// <summary>
		/// Only units where IsPumyUnit is true are changed; each row gets its item number and
		/// conversion table number from the MDP data, then its enabled flag from the CONV table
		/// named by convTableFileNo.
		/// </summary>
		private void updateDispTbl(IEnumerable<MonitorDispTbl> monitorTbl, UnitAttribute unitAtr, string convTableFileNo)
		{
			if (unitAtr.IsPumyUnit())
			{
				foreach (MonitorDispTbl tbl in monitorTbl)
				{
					this.monitorLib.ApplyItemNoAndConvTblNoFromMDP(tbl, unitAtr);
					this.monitorLib.ApplyDispEnabledFromCONV(tbl, convTableFileNo, unitAtr);
				}
			}
		}

		/// <summary>
		/// Adds branch number, group number and capacity items for units whose table attribute name
		/// is IND or SLM in any letter case.
		/// </summary>
		private void updateOpeDataIdentificationUnit(RcOpeDataDispModel opeData, UnitAttribute unitAtr)
		{
			// ToUpper makes the IND/SLM comparison case-insensitive.
			if (unitAtr.TableAttributeName.ToUpper() == "IND" || unitAtr.TableAttributeName.ToUpper() == "SLM")
			{
				IIndoorSeries indoorSeries = unitAtr as IIndoorSeries;
				if (indoorSeries != null)
				{
					opeData.AddOpeData(new RcOpeDataDispModelItem(unitAtr.TableAttributeName, 1, 18, Resources.OperationMonitor_ColName_BranchNo, indoorSeries.BranchNo.ToString(), true));
					opeData.AddOpeData(new RcOpeDataDispModelItem(unitAtr.TableAttributeName, 1, 17, Resources.OperationMonitor_ColName_GroupNo, indoorSeries.GroupNo.ToString(), true));
				}
				IOperationStatus operationStatus = unitAtr as IOperationStatus;
				if (operationStatus != null)
				{
					int capacity = operationStatus.Capacity;
					int itemValue = capacity;
					if (this.isDisplayCapacityUL(unitAtr))
					{
						itemValue = new ValueDisplayType(MainProcess.mtNetLibrary).ConvertCapacityValueCapaToULModel(capacity);
					}
					// The shown value may be the UL-converted capacity while the second value
					// always keeps the raw capacity.
					opeData.AddOpeData(new RcOpeDataDispModelItem(unitAtr.TableAttributeName, 1, 1, Resources.OperationMonitor_ColName_Kw, itemValue.ToString(), capacity.ToString(), true, 0, 0));
				}
			}
		}

		/// <summary>
		/// True only for attribute code 128 units while the global capacity display type is UL.
		/// </summary>
		private bool isDisplayCapacityUL(UnitAttribute unitAtr)
		{
			return unitAtr.AttributeCode == 128 && MainProcess.valueDisplayType.CapacityDispType == ValueDisplayTypeModel.CapacityDisplayType.UL;
		}

		/// <summary>
		/// Builds the slim grid per slim unit present in this session; only rows whose ClassicDspX
		/// is above 90 are used.
		/// </summary>
		public SlimDispModel[] GetSlimDispModel(bool online)
		{
			List<SlimDispModel> list = new List<SlimDispModel>();
			MonitorDispTbl[][] monitorDispTbl = this.monitorLib.GetMonitorDispTbl(online);
			foreach (int num in this.monitorLib.GetSlimUnitAdrs())
			{
				// Slim units that were filtered out of unitAddress are skipped.
				int num2 = Array.IndexOf<int>(this.unitAddress, num);
				if (num2 > -1)
				{
					SlimDispModel slimDispModel = new SlimDispModel();
					foreach (MonitorDispTbl monitorDispTbl2 in monitorDispTbl[num2])
					{
						slimDispModel.Adr = num;
						if (monitorDispTbl2.ClassicDspX > 90)
						{
							// Columns above 90 map to grid positions: ClassicDspX 93 and
							// ClassicDspY 2 give Values[2, 1]; positions outside the array are
							// dropped.
							int num3 = monitorDispTbl2.ClassicDspX - 91;
							int num4 = monitorDispTbl2.ClassicDspY - 1;
							if (num3 < slimDispModel.Values.GetLength(0) && num4 < slimDispModel.Values.GetLength(1))
							{
								slimDispModel.Values[num3, num4] = monitorDispTbl2.ItemValue;
							}
						}
					}
					list.Add(slimDispModel);
				}
			}
			return list.ToArray();
		}

		/// <summary>
		/// Lists the items each unit offers for graph and spreadsheet views; units with no such
		/// item are left out, so the outer array is not indexed like unitAddress and each item
		/// carries its own Adr.
		/// </summary>
		public GraphAndSpreadSheetItemModel[][] GetGraphAndSpreadItemModel()
		{
			MonitorDispTbl[][] monitorDispTbl = this.monitorLib.GetMonitorDispTbl(false);
			string[] spreadProhibitTable = this.monitorLib.GetSpreadProhibitTable();
			string[] graphProhibitTable = this.monitorLib.GetGraphProhibitTable();
			List<GraphAndSpreadSheetItemModel[]> list = new List<GraphAndSpreadSheetItemModel[]>();
			for (int i = 0; i < this.unitAddress.Length; i++)
			{
				UnitAttribute unitAttribute = MainProcess.mtNetLibrary.UnitAttributeInfo[this.unitAddress[i]];
				List<GraphAndSpreadSheetItemModel> list2 = new List<GraphAndSpreadSheetItemModel>();
				// Attribute codes 131 and 155 with a KisyuCode of 66 to 74 take item names from
				// the GDP table; all other units except attribute code 127 use the classic titles.
				if ((unitAttribute.AttributeCode == 131 || unitAttribute.AttributeCode == 155) && unitAttribute.KisyuCode >= 66 && unitAttribute.KisyuCode <= 74)
				{
					GraphDispTbl[] gdpTable = this.monitorLib.GetGdpTable(unitAttribute);
					if (gdpTable != null)
					{
						for (int j = 0; j < gdpTable.Length; j++)
						{
							string text = gdpTable[j].ItemName;
							// GDP item numbers are 1-based, so item 1 refers to display row 0.
							int num = gdpTable[j].ItemNo - 1;
							// Only rows with no ItemName of their own are offered, under the GDP
							// name.
							if (text != "" && num >= 0 && num < monitorDispTbl[i].Length && string.IsNullOrEmpty(monitorDispTbl[i][num].ItemName))
							{
								bool graphEnabled = false;
								bool spreadEnabled = false;
								// Graph is allowed only for items the spreadsheet already allows;
								// an item on the spreadsheet prohibit list gets neither.
								if (Array.IndexOf<string>(spreadProhibitTable, text) == -1)
								{
									spreadEnabled = true;
									if (Array.IndexOf<string>(graphProhibitTable, text) == -1)
									{
										graphEnabled = true;
									}
								}
								if (spreadEnabled || graphEnabled)
								{
									GraphAndSpreadSheetItemModel item = new GraphAndSpreadSheetItemModel
									{
										Adr = this.unitAddress[i],
										AtrName = MainProcess.mtNetLibrary.UnitAttributeInfo[this.unitAddress[i]].AttributeName,
										DispTblPos = num,
										ItemName = text,
										spreadEnabled = spreadEnabled,
										graphEnabled = graphEnabled
									};
									list2.Add(item);
								}
							}
						}
					}
				}
				else if (unitAttribute.AttributeCode != 127)
				{
					// Rows with an ItemName are skipped; the others are named after their classic
					// title with quotes and commas removed.
					for (int k = 0; k < monitorDispTbl[i].Length; k++)
					{
						MonitorDispTbl monitorDispTbl2 = monitorDispTbl[i][k];
						string text2 = "";
						bool graphEnabled2 = false;
						bool spreadEnabled2 = false;
						if (string.IsNullOrEmpty(monitorDispTbl[i][k].ItemName))
						{
							if (monitorDispTbl2.ClassicDspTitle != null && monitorDispTbl2.ClassicDspTitle != "")
							{
								text2 = monitorDispTbl2.ClassicDspTitle.Replace("'", "").Replace(",", "").Trim();
							}
							if (text2 != "")
							{
								// The title matching the OperationMonitor_pCodePonitHB resource is
								// excluded for attribute codes 132, 166, 167 and 168 only.
								if (!(text2 == Resources.OperationMonitor_pCodePonitHB) || (unitAttribute.AttributeCode != 132 && unitAttribute.AttributeCode != 166 && unitAttribute.AttributeCode != 167 && unitAttribute.AttributeCode != 168))
								{
									if (Array.IndexOf<string>(spreadProhibitTable, text2) == -1)
									{
										spreadEnabled2 = true;
										if (Array.IndexOf<string>(graphProhibitTable, text2) == -1)
										{
											graphEnabled2 = true;
										}
									}
									if (spreadEnabled2 || graphEnabled2)
									{
										GraphAndSpreadSheetItemModel item2 = new GraphAndSpreadSheetItemModel
										{
											Adr = this.unitAddress[i],
											AtrName = MainProcess.mtNetLibrary.UnitAttributeInfo[this.unitAddress[i]].AttributeName,
											DispTblPos = k,
											ItemName = text2,
											spreadEnabled = spreadEnabled2,
											graphEnabled = graphEnabled2
										};
										list2.Add(item2);
									}
								}
							}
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
		/// Returns the latest online value of one item; the value stays 0 when the address is not
		/// in the session or the position is beyond the unit's rows.
		/// </summary>
		public void GetItemsRecentData(int adrs, int itemPos, out DateTime txTime, out double value)
		{
			value = 0.0;
			MonitorDispTbl[][] monitorDispTbl = this.monitorLib.GetMonitorDispTbl(true);
			int num = Array.IndexOf<int>(this.unitAddress, adrs);
			if (num != -1 && itemPos < monitorDispTbl[num].Length)
			{
				// Conversion.Val reads the leading numeric part of the text, so "12.5abc" gives
				// 12.5 and non-numeric text gives 0.
				value = Conversion.Val(monitorDispTbl[num][itemPos].ItemValue);
			}
			txTime = this.monitorLib.GetMonitorTime(true);
		}

		/// <summary>
		/// Reads the chosen items for every stored cycle from CycleNumberMin to CycleNumberMax
		/// inclusive, one array entry per cycle.
		/// </summary>
		public void GetItemsOfflineData(int[] adrs, int[] itemPos, out DateTime[] txTime, out double[][] values, Action<int> progress)
		{
			int cycleNumberMin = this.monitorLib.CycleNumberMin;
			int cycleNumberMax = this.monitorLib.CycleNumberMax;
			// With cycles 3 to 7, num is 5 and array index 0 holds cycle 3.
			int num = cycleNumberMax - cycleNumberMin + 1;
			DateTime[] array = new DateTime[num];
			double[][] array2 = new double[num][];
			for (int i = cycleNumberMin; i <= cycleNumberMax; i++)
			{
				int num2 = i - cycleNumberMin;
				// Loads each cycle into the library, so after the loop the library holds the last
				// cycle's data.
				this.SetOfflineData(i);
				array[num2] = this.monitorLib.GetMonitorTime(false);
				MonitorDispTbl[][] monitorDispTbl = this.monitorLib.GetMonitorDispTbl(false);
				array2[num2] = new double[adrs.Length];
				for (int j = 0; j < adrs.Length; j++)
				{
					int num3 = Array.IndexOf<int>(this.unitAddress, adrs[j]);
					if (num3 != -1 && itemPos[j] < monitorDispTbl[num3].Length)
					{
						array2[num2][j] = Conversion.Val(monitorDispTbl[num3][itemPos[j]].ItemValue);
					}
				}
				// Progress runs from 0 to 100 evenly: 5 cycles report 0, 25, 50, 75 and 100; a
				// single cycle reports 100 at once.
				progress.Invoke((num <= 1) ? 100 : ((int)(num2 / (double)(num - 1) * 100.0)));
			}
			txTime = array;
			values = array2;
		}

		/// <summary>
		/// Tells the library the result was shown and updates the form's progress indicator for the
		/// current mode and connect device.
		/// </summary>
		public void MonitorResultDisplayed()
		{
			this.monitorLib.MonitorResultDisplayed();
			if (MainProcess.mtNetLibrary.OpeMode.OnOffModeInfo == OperateMode.OnOffModeInfomation.OnlineMode)
			{
				// Online with a device other than MnConverter or G50, the progress display is left as
				// it is.
				if (MainProcess.mtNetLibrary.OpeMode.ConnectDevice == OperateMode.ConnectDeviceType.MnConverter)
				{
					this.monForm.SetMonitorProgress(MonitorProgess.Waiting);
					return;
				}
				if (MainProcess.mtNetLibrary.OpeMode.ConnectDevice == OperateMode.ConnectDeviceType.G50)
				{
					this.monForm.SetMonitorProgress(MonitorProgess.Monitoring);
					return;
				}
			}
			else
			{
				this.monForm.SetMonitorProgress(MonitorProgess.Offline);
			}
		}

		/// <summary>
		/// Replaces the monitor form with one of the requested kind; the old form is disposed
		/// first.
		/// </summary>
		public void SwitchMonitorForm(MonitorMain.DispMode dspMode)
		{
			this.dispMode = dspMode;
			this.monForm.Dispose();
			if (dspMode == MonitorMain.DispMode.TrendForm)
			{
				this.monForm = new MonitorTrendForm(this, this.owner);
			}
			else if (dspMode == MonitorMain.DispMode.ClassicForm)
			{
				this.monForm = new MonitorClassicForm(this, this.owner);
			}
			// Subscribers are told about every new form, including forms made by switching.
			this.InvokeMonitorFormCreated();
			if (MainProcess.mtNetLibrary.OpeMode.OnOffModeInfo == OperateMode.OnOffModeInfomation.OnlineMode)
			{
				this.monForm.UpdateMonitorStatus(true, false);
				return;
			}
			this.monForm.UpdateMonitorStatus(false, false);
		}

		/// <summary>
		/// Ends the session; returns true once ending has begun and false when the user declines
		/// the online confirmation.
		/// </summary>
		public bool Exit()
		{
			if (MainProcess.mtNetLibrary.OpeMode.OnOffModeInfo == OperateMode.OnOffModeInfomation.OnlineMode)
			{
				// Online, the user must confirm; the end work then runs on a background worker.
				if (MessageBox.Show(monForm, Resources.MonitorMain_004, "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
				{
					this.waitForm.SetMessage(Resources.MonitorMain_005);
					this.waitForm.SetOwner((Form)this.monForm);
					// Lets the wait form repaint with its new message before the worker starts.
					Application.DoEvents();
					this.monitorBackWork = new BackgroundWorker();
					this.monitorBackWork.DoWork += this.monitorEndBackWork_DoWork;
					this.monitorBackWork.RunWorkerCompleted += this.monitorEndBackWork_RunWorkerCompleted;
					this.monitorBackWork.RunWorkerAsync();
					// EndMoitor subscribers are called as soon as the worker starts, before the
					// end work and the finish dialog run.
					this.endMonitor();
					return true;
				}
			}
			else
			{
				// Offline there is nothing to stop on the devices, so form and library are
				// disposed at once.
				this.monForm.Dispose();
				this.monitorLib.Dispose();
				return true;
			}
			return false;
		}

		public string GetTableFileName(int adr)
		{
			return this.monitorLib.GetTableFileName(adr);
		}

		/// <summary>
		/// Read only for G50 connections, and only if set before ExitAndInitIfNeeded runs.
		/// </summary>
		public void SetMonitorInterval(bool isFixed, int monInterval)
		{
			this.isCycleFixed = isFixed;
			this.fixedMonitorInterval = monInterval;
		}

		/// <summary>
		/// Writes a TSV report for the stored request; nothing is written when requestID is null or
		/// empty.
		/// </summary>
		public void OutputReportDataFile(MainteToolNetLibrary mtNetLib, string requestID, IEnumerable<int> targetAddressList, IEnumerable<DateTime> outputTimeList, string outputDirPath, string filename)
		{
			if (string.IsNullOrEmpty(requestID))
			{
				return;
			}
			// Works on a separate offline library built for the request, so the global library is
			// not touched.
			MainteToolNetLibrary monitorDataMtNetLibrary = MonitorMain.CreateMtNetLibraryOffline(mtNetLib, requestID);
			Directory.CreateDirectory(outputDirPath);
			TextConvert textConvert = new TextConvert(monitorDataMtNetLibrary, MainProcess.FunctionBehavior.IFunctionDriveMonitor.GetOperationalMode(), requestID, MainProcess.FunctionBehavior.IFunctionDriveMonitor.CanEstimateSpurtTemperature(), false);
			SettingManager settingManager = new SettingManager();
			textConvert.StabilizationWaitTime = settingManager.GetDewTempCheckWaitTime();
			textConvert.ProgressChanged += delegate(int progress)
			{
			};
			// Keeps only addresses that both the converter offers and the caller asked for, in the
			// converter's order.
			List<int> list = (from m in textConvert.GetUnitModels(MainProcess.FunctionBehavior.IFunctionOfflineMain.GetTextConvertMode())
			select m.Address).ToList<int>();
			list = list.Intersect(targetAddressList).ToList<int>();
			int progressCalc;
			// One zero is passed per address; the output file is filename.tsv in the output
			// folder, and the returned progress value is not used.
			textConvert.RunTsv(list.ToArray(), Enumerable.Repeat<int>(0, list.Count<int>()).ToArray<int>(), outputTimeList.ToList<DateTime>(), Path.Combine(outputDirPath, string.Format("{0}.tsv", filename)), out progressCalc);
		}

		public void AppendAdditionalReportData(MainteToolNetLibrary mtNetLib, string requestID, string path, TsvAdditionalInfo info)
		{
			new TextConvert(MonitorMain.CreateMtNetLibraryOffline(mtNetLib, requestID), MainProcess.FunctionBehavior.IFunctionDriveMonitor.GetOperationalMode(), requestID, MainProcess.FunctionBehavior.IFunctionDriveMonitor.CanEstimateSpurtTemperature(), false).AppendAdditionalTsv(path, info);
		}

		/// <summary>
		/// Builds an offline MainteToolNetLibrary over the same folders and options as mtNetLib,
		/// with its name stamped to the second, and loads the request's monitor information into
		/// it.
		/// </summary>
		public static MainteToolNetLibrary CreateMtNetLibraryOffline(MainteToolNetLibrary mtNetLib, string requestID)
		{
			MainteToolNetLibrary result = new MainteToolNetLibrary("Monitor_" + DateTime.Now.ToString("yyyyMMdd_HHmmss"), mtNetLib.BaseDirectory, mtNetLib.DataDirectory, MainProcess.FunctionBehavior.IsEnglish, MainProcess.FunctionBehavior.Options.IsDevelop, MainProcess.FunctionBehavior.Options.IsUS, MainProcess.FunctionBehavior.ExternalOptions.IsAnalysisToolAuth, MtNetModeKind.MainteTool);
			result.InitializeUnitInfoManager();
			result.SetValueDispTypeModel(MainProcess.valueDisplayType);
			result.SetOperateMode(new OperateMode
			{
				OnOffModeInfo = OperateMode.OnOffModeInfomation.OfflineMode
			});
			result.CreateMonitorDataFileLoader();
			// This OperationMonitorLibrary is not kept; it only runs SetMonitorInfoFromDB against
			// the new library.
			new OperationMonitorLibrary(result, MainProcess.FunctionBehavior.IFunctionDriveMonitor.GetOperationalMode(), requestID).SetMonitorInfoFromDB();
			return result;
		}

		/// <summary>
		/// Chooses trend or classic display for one unit. Returns false only when the unit supports
		/// neither; otherwise useType follows the requested mode when the unit supports it and
		/// falls back to the other type when it does not.
		/// </summary>
		private bool CanUseDispType(MonitorMain.DispMode dspType, MonitorDispTbl[][] monitorTbl, int i, out MonitorMain.UnitDispType useType)
		{
			MonitorMain.UnitDispType unitDispType = MonitorMain.UnitDispType.TrendType;
			UnitAttribute unitAttribute = MainProcess.mtNetLibrary.UnitAttributeInfo[this.unitAddress[i]];
			if (!unitAttribute.CanTrendOperationMonitor && !unitAttribute.CanClassicOperationMonitor)
			{
				useType = unitDispType;
				return false;
			}
			MonitorMain.DispMode mode = dspType;
			// A classic request for a unit that is not a classic panel unit is treated as a trend
			// request.
			if (mode == MonitorMain.DispMode.ClassicForm && !this.IsClassicPanelUnit(unitAttribute, monitorTbl[i]))
			{
				mode = MonitorMain.DispMode.TrendForm;
			}
			// Example: a trend request for a unit that cannot trend but can show classic yields
			// ClassicType; a classic request for a panel unit that cannot show classic yields
			// TrendType.
			if (mode == MonitorMain.DispMode.TrendForm)
			{
				if (!unitAttribute.CanTrendOperationMonitor)
				{
					unitDispType = MonitorMain.UnitDispType.ClassicType;
				}
			}
			else if (unitAttribute.CanClassicOperationMonitor)
			{
				unitDispType = MonitorMain.UnitDispType.ClassicType;
			}
			useType = unitDispType;
			return true;
		}

		/// <summary>
		/// A unit is a classic panel unit when it is not lump monitored, has no display type name
		/// and its IC table is not multi-line.
		/// </summary>
		private bool IsClassicPanelUnit(UnitAttribute unitAttribute, MonitorDispTbl[] dispTbl)
		{
			if (unitAttribute.IsLumpMonitoredVentilationUnit())
			{
				return false;
			}
			bool isMultiLine;
			// Non-short-circuit OR; GetDispUnitTypeName runs first and sets isMultiLine either
			// way.
			return !(!string.IsNullOrEmpty(this.GetDispUnitTypeName(unitAttribute, dispTbl, out isMultiLine)) | isMultiLine);
		}

		private void UpdateUnitTypeNames(MonitorDispTbl[][] dispTbl)
		{
			this.unitTypeName = this.updateUnitTypeNames(dispTbl);
			this.dispUnitTypeName = this.updateDispUnitTypeNames(dispTbl);
		}

		/// <summary>
		/// Trend title for each unit, taken from the library for the unit's attribute and rows.
		/// </summary>
		private string[] updateUnitTypeNames(MonitorDispTbl[][] dispTbl)
		{
			string[] array = new string[this.unitAddress.Length];
			for (int i = 0; i < this.unitAddress.Length; i++)
			{
				array[i] = this.monitorLib.GetTrendTitleName(MainProcess.mtNetLibrary.UnitAttributeInfo[this.unitAddress[i]], dispTbl[i]);
			}
			return array;
		}

		/// <summary>
		/// Classic display name for each unit: the library's name for lump-monitored units and
		/// units without a type name, "HVV" for multi-line IC tables, else the type name.
		/// </summary>
		private string[] updateDispUnitTypeNames(MonitorDispTbl[][] dispTbl)
		{
			string[] array = new string[this.unitAddress.Length];
			for (int i = 0; i < this.unitAddress.Length; i++)
			{
				UnitAttribute unitAttribute = MainProcess.mtNetLibrary.UnitAttributeInfo[this.unitAddress[i]];
				if (unitAttribute.IsLumpMonitoredVentilationUnit())
				{
					array[i] = this.monitorLib.GetDispUnitTypeName(this.unitAddress[i]);
				}
				else
				{
					bool flag;
					string dispUnitTypeName = this.GetDispUnitTypeName(unitAttribute, dispTbl[i], out flag);
					if (flag)
					{
						array[i] = "HVV";
					}
					else if (string.IsNullOrEmpty(dispUnitTypeName))
					{
						array[i] = this.monitorLib.GetDispUnitTypeName(this.unitAddress[i]);
					}
					else
					{
						array[i] = dispUnitTypeName;
					}
				}
			}
			return array;
		}

		/// <summary>
		/// Adds unit i to the trend models. Named unit types are grouped into one shared grid with
		/// one row per unit; other units each get their own grid laid out by their table.
		/// </summary>
		private void GetTrendDispModel(MonitorDispTbl[][] monitorTbl, ref List<MonitorDispModel> dispModelList, ref Dictionary<string, int[]> idUnitCountIndex, ref int currentIndex, int i, bool online)
		{
			UnitAttribute unitAttribute = MainProcess.mtNetLibrary.UnitAttributeInfo[this.unitAddress[i]];
			// An attribute code 131 unit closes all open groups, so same-type units after it start
			// new grids instead of joining earlier ones.
			if (unitAttribute.AttributeCode == 131)
			{
				idUnitCountIndex.Clear();
			}
			// Lump-monitored units and units without a type name take the per-unit path below.
			bool flag = unitAttribute.IsLumpMonitoredVentilationUnit();
			bool flag2;
			string dispUnitTypeName = this.GetDispUnitTypeName(unitAttribute, monitorTbl[i], out flag2);
			if (string.IsNullOrEmpty(dispUnitTypeName))
			{
				flag = true;
			}
			// Attribute code 172 units share an SV grid that holds only the table-driven columns,
			// without the fixed address and capacity columns.
			if (unitAttribute.AttributeCode == 172)
			{
				if (!idUnitCountIndex.ContainsKey(dispUnitTypeName))
				{
					// A new group grid is added only for the first unit of a type; its index is
					// stored with a next row of 0.
					currentIndex++;
					MonitorDispModel monitorDispModel = new MonitorDispModel();
					monitorDispModel.UnitName = this.unitTypeName[i];
					monitorDispModel.ModelType = MonitorDispModel.ModelTypes.Trend;
					monitorDispModel.DispType = MonitorDispModel.DispTypes.Grid;
					monitorDispModel.GridType = MonitorDispModel.GridTypes.SV;
					dispModelList.Add(monitorDispModel);
					idUnitCountIndex.Add(dispUnitTypeName, new int[]
					{
						currentIndex,
						0
					});
				}
				int num = idUnitCountIndex[dispUnitTypeName][0];
				int num2 = idUnitCountIndex[dispUnitTypeName][1];
				int gridRowCount = 0;
				// Column counting starts at 0 because no fixed columns are added for this type.
				this.addClassicSecondLineModel(monitorTbl, i, unitAttribute, num, num2, ref dispModelList, ref gridRowCount);
				// A new array with the row incremented is stored, so the next unit of this type
				// fills the next row.
				idUnitCountIndex[dispUnitTypeName] = new int[]
				{
					num,
					++num2
				};
				return;
			}
			// Named types other than SV share an IC grid; each unit fills one row.
			if (!flag)
			{
				if (!idUnitCountIndex.ContainsKey(dispUnitTypeName))
				{
					currentIndex++;
					MonitorDispModel monitorDispModel2 = new MonitorDispModel();
					monitorDispModel2.UnitName = this.unitTypeName[i];
					monitorDispModel2.ModelType = MonitorDispModel.ModelTypes.Trend;
					monitorDispModel2.DispType = MonitorDispModel.DispTypes.Grid;
					monitorDispModel2.GridType = MonitorDispModel.GridTypes.IC;
					dispModelList.Add(monitorDispModel2);
					idUnitCountIndex.Add(dispUnitTypeName, new int[]
					{
						currentIndex,
						0
					});
				}
				int num = idUnitCountIndex[dispUnitTypeName][0];
				int num2 = idUnitCountIndex[dispUnitTypeName][1];
				// 999 marks a missing capacity, group or branch number; the column helpers show it
				// as empty.
				int num3 = 999;
				int num4 = 999;
				int num5 = 999;
				if (unitAttribute is IOperationStatus)
				{
					num3 = ((IOperationStatus)unitAttribute).Capacity;
				}
				if (unitAttribute is IIndoorSeries)
				{
					num4 = ((IIndoorSeries)unitAttribute).GroupNo;
					num5 = ((IIndoorSeries)unitAttribute).BranchNo;
				}
				// Column counter shared by the helpers below, so each helper's columns follow the
				// previous ones in this order.
				int num6 = 0;
				this.addClassicDispAddress(unitAttribute, i, num, num2, ref dispModelList, ref num6);
				this.addClassicKwStaticInitializerAddress(i, unitAttribute, num, num2, num3, ref dispModelList, ref num6);
				this.addClassicGroupNoAddress(i, unitAttribute, num, num2, num4, ref dispModelList, ref num6);
				this.addClassicBranchNoAddress(i, unitAttribute, num, num2, num5, ref dispModelList, ref num6);
				this.addClassicSecondLineModel(monitorTbl, i, unitAttribute, num, num2, ref dispModelList, ref num6);
				this.addClassicEstimateSpurtTemperature(monitorTbl, i, unitAttribute, num, num2, online, ref dispModelList, ref num6);
				idUnitCountIndex[dispUnitTypeName] = new int[]
				{
					num,
					++num2
				};
				return;
			}
			// Per-unit grid: the index is advanced first because the chosen builder adds the new
			// model itself.
			currentIndex++;
			int attributeCode = unitAttribute.AttributeCode;
			// BC and HB attribute codes get their own multi-grid layouts; every other code uses
			// the common layout.
			switch (attributeCode)
			{
			case 132:
			case 166:
				this.addClassicBCDispModel(monitorTbl, currentIndex, i, ref dispModelList);
				return;
			case 167:
			case 168:
				this.addClassicHBDispModel(monitorTbl, currentIndex, i, ref dispModelList);
				return;
			}
			this.addClassicCommonDispModel(monitorTbl, unitAttribute, currentIndex, i, ref dispModelList);
		}

		/// <summary>
		/// Adds the attribute-name column for attribute code 137, or 128 with TypeCode 127, and
		/// advances the counter; the ref parameter named gridRowCount is used as the next column
		/// index.
		/// </summary>
		private void addClassicDispAddress(UnitAttribute unitAt, int j, int total, int current, ref List<MonitorDispModel> dispModelList, ref int gridRowCount)
		{
			if (unitAt.AttributeCode == 137 || (unitAt.AttributeCode == 128 && unitAt.TypeCode == 127))
			{
				dispModelList[total].Info.Add(new GridDispInfo
				{
					Adr = this.unitAddress[j],
					GridNo = 0,
					Row = current,
					Col = gridRowCount,
					Name = Resources.OperationMonitor_ColName_Attribute,
					Value = unitAt.AttributeName
				});
				gridRowCount++;
			}
		}

		/// <summary>
		/// Adds the capacity column except for attribute code 129 and RAC M series units; it is
		/// tied to table 1, item 1.
		/// </summary>
		private void addClassicKwStaticInitializerAddress(int j, UnitAttribute unitAt, int total, int current, int capacity, ref List<MonitorDispModel> dispModelList, ref int gridRowCount)
		{
			if (unitAt.AttributeCode == 129)
			{
				return;
			}
			if (unitAt.IsRAC_MSeries())
			{
				return;
			}
			GridDispInfo gridDispInfo = new GridDispInfo();
			gridDispInfo.Adr = this.unitAddress[j];
			gridDispInfo.GridNo = 0;
			gridDispInfo.Row = current;
			gridDispInfo.Col = gridRowCount;
			gridDispInfo.Name = Resources.OperationMonitor_ColName_Kw;
			// 999 means no capacity is known and is shown as an empty cell.
			gridDispInfo.Value = ((capacity == 999) ? "" : capacity.ToString());
			gridDispInfo.TableNo = 1;
			gridDispInfo.ItemNo = 1;
			// Attribute code 128 under UL display gets the standard-cooling capacity caption and
			// the converted value.
			if (unitAt.AttributeCode == 128 && MainProcess.valueDisplayType.CapacityDispType == ValueDisplayTypeModel.CapacityDisplayType.UL)
			{
				ValueDisplayType valueDisplayType = new ValueDisplayType(MainProcess.mtNetLibrary);
				gridDispInfo.Name = Resources.OperationMonitor_ColName_CapacityAtTheTimeOfStandardCooling;
				gridDispInfo.Value = ((capacity == 999) ? "" : valueDisplayType.ConvertCapacityValueCapaToULModel(capacity).ToString());
			}
			dispModelList[total].Info.Add(gridDispInfo);
			gridRowCount++;
		}

		/// <summary>
		/// Adds the group-number column unless the unit is MDS, RAC M series, or attribute code 128
		/// with KisyuCode 27.
		/// </summary>
		private void addClassicGroupNoAddress(int j, UnitAttribute unitAt, int total, int current, int group, ref List<MonitorDispModel> dispModelList, ref int gridRowCount)
		{
			if (unitAt.IsMds())
			{
				return;
			}
			if (unitAt.IsRAC_MSeries())
			{
				return;
			}
			if (unitAt.AttributeCode == 128 && unitAt.KisyuCode == 27)
			{
				return;
			}
			GridDispInfo item = new GridDispInfo
			{
				Adr = this.unitAddress[j],
				GridNo = 0,
				Row = current,
				Col = gridRowCount,
				Name = Resources.OperationMonitor_ColName_GroupNo,
				Value = ((group == 999) ? "" : group.ToString()),
				TableNo = 1
			};
			// The group number is tied to item 16 for attribute code 129, 15 for 137 and 17 for
			// all others, all in table 1.
			switch (unitAt.AttributeCode)
			{
			case 129:
				item.ItemNo = MonitorMain.ROW_FIXED_HBHS;
				break;
			case 137:
				item.ItemNo = 15;
				break;
			default:
				item.ItemNo = 17;
				break;
			}
			dispModelList[total].Info.Add(item);
			gridRowCount++;
		}

		/// <summary>
		/// Adds the branch-number column except for attribute code 129, MDS and RAC M series units,
		/// and attribute code 128 units with KisyuCode 25, 27, 30 or 31.
		/// </summary>
		private void addClassicBranchNoAddress(int j, UnitAttribute unitAt, int total, int current, int branchNo, ref List<MonitorDispModel> dispModelList, ref int gridRowCount)
		{
			if (unitAt.AttributeCode == 129)
			{
				return;
			}
			if (unitAt.IsMds())
			{
				return;
			}
			if (unitAt.IsRAC_MSeries())
			{
				return;
			}
			if (unitAt.AttributeCode == 128)
			{
				switch (unitAt.KisyuCode)
				{
				case 25:
				case 27:
				case 30:
				case 31:
					return;
				}
			}
			GridDispInfo item = new GridDispInfo
			{
				Adr = this.unitAddress[j],
				GridNo = 0,
				Row = current,
				Col = gridRowCount,
				Name = Resources.OperationMonitor_ColName_BranchNo,
				Value = ((branchNo == 999) ? "" : branchNo.ToString()),
				TableNo = 1
			};
			// Attribute code 137 ties the branch number to item 16, every other code to item 18.
			if (unitAt.AttributeCode == 137)
			{
				item.ItemNo = MonitorMain.ROW_FIXED_HBHS;
			}
			else
			{
				item.ItemNo = 18;
			}
			dispModelList[total].Info.Add(item);
			gridRowCount++;
		}

		/// <summary>
		/// Adds the estimated spurt-temperature column for attribute code 128 units when the
		/// function allows it; the column is added even when no value can be given.
		/// </summary>
		private void addClassicEstimateSpurtTemperature(MonitorDispTbl[][] dispTbl, int j, UnitAttribute unitAtt, int total, int current, bool online, ref List<MonitorDispModel> dispModelList, ref int gridRowCount)
		{
			if (!MainProcess.FunctionBehavior.IFunctionDriveMonitor.CanEstimateSpurtTemperature())
			{
				return;
			}
			if (unitAtt.AttributeCode != 128)
			{
				return;
			}
			if (this.estimateSpurtTemperature == null)
			{
				SettingManager settingManager = new SettingManager();
				this.estimateSpurtTemperature = new EstimateSpurtTemperature(MainProcess.mtNetLibrary, this.monitorLib, settingManager.GetDewTempCheckWaitTime());
			}
			// Starts as the omitted marker, which stays when the unit is not a calculation unit,
			// the calculation fails or stabilization is still pending.
			string value = RcOpeDataDispModelItem.OmitedValue;
			if (this.estimateSpurtTemperature.IsCalcUnit(unitAtt.Address))
			{
				MonitorDispTbl[] tbl = dispTbl[j];
				double temperature;
				// Stabilization waiting is judged by unit address against the online or offline
				// monitor time of the data shown.
				if (this.estimateSpurtTemperature.Calc(tbl, out temperature) && !this.estimateSpurtTemperature.IsStabilizationWaiting(unitAtt.Address, this.GetMonitorTime(online)))
				{
					// One decimal place: 23.46 becomes "23.5".
					value = temperature.ToString("0.0");
				}
			}
			GridDispInfo item = new GridDispInfo
			{
				Adr = this.unitAddress[j],
				GridNo = 0,
				Row = current,
				Col = gridRowCount,
				Name = EstimateSpurtTemperature.Caption,
				Value = value
			};
			dispModelList[total].Info.Add(item);
			gridRowCount++;
		}

		/// <summary>
		/// Appends the table's columns after the fixed columns already placed on the row, renaming
		/// some items for attribute codes 128, 137 and 129 first.
		/// </summary>
		private void addClassicSecondLineModel(MonitorDispTbl[][] dispTbl, int j, UnitAttribute unitAtt, int total, int current, ref List<MonitorDispModel> dispModelList, ref int gridRowCount)
		{
			// Table columns are 1-based, so column 1 is placed at startCol.
			int startCol = gridRowCount;
			foreach (MonitorDispTbl dispTbl2 in dispTbl[j])
			{
				string itemName = dispTbl2.ItemName;
				string value = dispTbl2.ItemValue;
				switch (unitAtt.AttributeCode)
				{
				case 128:
					this.replaceSpecialIcColumnName(unitAtt, dispTbl2, ref itemName);
					break;
				case 137:
					this.replaceBalanceingValve(dispTbl2, ref itemName, ref value);
					break;
				case 129:
					this.replaceHBHSName(dispTbl2, ref itemName);
					break;
				}
				// Rows with column 0 or DispType None are not shown.
				if (dispTbl2.Col > 0 && dispTbl2.DispType != MonitorDispTbl.DispTypes.None)
				{
					GridDispInfo gridDispInfo = new GridDispInfo();
					gridDispInfo.Adr = this.unitAddress[j];
					gridDispInfo.GridNo = 0;
					gridDispInfo.Row = current;
					// With three fixed columns (startCol 3), table column 1 lands at 3 and column
					// 4 at 6.
					gridDispInfo.Col = dispTbl2.Col + (startCol - 1);
					// Keeps the counter past the right-most column placed, whatever order the rows
					// come in.
					gridRowCount = Math.Max(gridRowCount, gridDispInfo.Col + 1);
					gridDispInfo.Name = itemName;
					gridDispInfo.Value = value;
					gridDispInfo.TableNo = dispTbl2.ConvTableFileNo;
					gridDispInfo.ItemNo = dispTbl2.ItemNo;
					// Error rows are flagged so the grid shows their value as text.
					gridDispInfo.IsStringValue = (dispTbl2.DispType == MonitorDispTbl.DispTypes.Error);
					dispModelList[total].Info.Add(gridDispInfo);
				}
			}
		}

		/// <summary>
		/// Renames items 6 and 7 to the balancing-valve caption, except for units with
		/// IsIdentificationAIC set and KisyuCode 25, 27, 30 and 31.
		/// </summary>
		private void replaceSpecialIcColumnName(UnitAttribute unitAt, MonitorDispTbl dispTbls, ref string columnName)
		{
			if (unitAt.IsIdentificationAIC)
			{
				return;
			}
			switch (unitAt.KisyuCode)
			{
			case 25:
			case 27:
			case 30:
			case 31:
				return;
			}
			if (dispTbls.ItemNo == this.BALANCINGVALVE || dispTbls.ItemNo == this.BALANCINGVALVE_2)
			{
				columnName = Resources.OperationMonitor_ColName_BalancingValve;
			}
		}

		/// <summary>
		/// For attribute code 137: renames items 6 and 7 to the balancing-valve caption and
		/// replaces the value of item 16 with the do-not-use text.
		/// </summary>
		private void replaceBalanceingValve(MonitorDispTbl dispTbls, ref string columnName, ref string value)
		{
			if (dispTbls.ItemNo == this.BALANCINGVALVE_OLD || dispTbls.ItemNo == this.BALANCINGVALVE_OLD_2)
			{
				columnName = Resources.OperationMonitor_ColName_BalancingValve;
			}
			if (dispTbls.ItemNo == MonitorMain.ROW_FIXED_HBHS)
			{
				value = Resources.OperationMonitor_ColName_DoNotUseValue;
			}
		}

		/// <summary>
		/// For attribute code 129: renames items 51 and 52 to the balancing-valve caption.
		/// </summary>
		private void replaceHBHSName(MonitorDispTbl dispTbls, ref string columnName)
		{
			if (dispTbls.ItemNo == this.ACCUM_LEVEL_START || dispTbls.ItemNo == this.ACCUM_LEVEL_END)
			{
				columnName = Resources.OperationMonitor_ColName_BalancingValve;
			}
		}

		/// <summary>
		/// BC layout: one model whose rows are spread over three grids by the table's GridNo.
		/// </summary>
		private void addClassicBCDispModel(MonitorDispTbl[][] dispTbl, int currentIndex, int unitIndex, ref List<MonitorDispModel> dispModelList)
		{
			MonitorDispModel monitorDispModel = new MonitorDispModel();
			monitorDispModel.UnitName = this.unitTypeName[unitIndex];
			monitorDispModel.ModelType = MonitorDispModel.ModelTypes.Trend;
			monitorDispModel.DispType = MonitorDispModel.DispTypes.Grid;
			monitorDispModel.GridType = MonitorDispModel.GridTypes.BC;
			dispModelList.Add(monitorDispModel);
			foreach (MonitorDispTbl monitorDispTbl in dispTbl[unitIndex])
			{
				if (monitorDispTbl.Col > 0 && monitorDispTbl.DispType != MonitorDispTbl.DispTypes.None)
				{
					GridDispInfo gridDispInfo = new GridDispInfo();
					gridDispInfo.Adr = this.unitAddress[unitIndex];
					// GridNo 1 and 2 become grids 0 and 1 with 1-based rows made 0-based.
					if (monitorDispTbl.GridNo < 3)
					{
						gridDispInfo.GridNo = monitorDispTbl.GridNo - 1;
						gridDispInfo.Row = monitorDispTbl.Row - 1;
					}
					else
					{
						// GridNo 3 and above all go to grid 2, one row per GridNo: GridNo 5
						// becomes row 2.
						gridDispInfo.Row = monitorDispTbl.GridNo - 3;
						gridDispInfo.GridNo = 2;
					}
					gridDispInfo.Col = monitorDispTbl.Col - 1;
					gridDispInfo.Name = monitorDispTbl.ItemName;
					gridDispInfo.Value = monitorDispTbl.ItemValue;
					gridDispInfo.TableNo = monitorDispTbl.ConvTableFileNo;
					gridDispInfo.ItemNo = monitorDispTbl.ItemNo;
					gridDispInfo.IsStringValue = (monitorDispTbl.DispType == MonitorDispTbl.DispTypes.Error);
					dispModelList[currentIndex].Info.Add(gridDispInfo);
				}
			}
		}

		/// <summary>
		/// HB layout: like the BC layout but with the split at ROW_FIXED_HBHS.
		/// </summary>
		private void addClassicHBDispModel(MonitorDispTbl[][] dispTbl, int currentIndex, int unitIndex, ref List<MonitorDispModel> dispModelList)
		{
			MonitorDispModel monitorDispModel = new MonitorDispModel();
			monitorDispModel.UnitName = this.unitTypeName[unitIndex];
			monitorDispModel.ModelType = MonitorDispModel.ModelTypes.Trend;
			monitorDispModel.DispType = MonitorDispModel.DispTypes.Grid;
			monitorDispModel.GridType = MonitorDispModel.GridTypes.HB;
			dispModelList.Add(monitorDispModel);
			foreach (MonitorDispTbl monitorDispTbl in dispTbl[unitIndex])
			{
				if (monitorDispTbl.Col > 0 && monitorDispTbl.DispType != MonitorDispTbl.DispTypes.None)
				{
					GridDispInfo gridDispInfo = new GridDispInfo();
					gridDispInfo.Adr = this.unitAddress[unitIndex];
					// GridNo 1 to 15 become grids 0 to 14 with their own rows.
					if (monitorDispTbl.GridNo < MonitorMain.ROW_FIXED_HBHS)
					{
						gridDispInfo.GridNo = monitorDispTbl.GridNo - 1;
						gridDispInfo.Row = monitorDispTbl.Row - 1;
					}
					else
					{
						// GridNo 16 and above go to grid 15, one row each: GridNo 18 becomes row
						// 2.
						gridDispInfo.GridNo = 15;
						gridDispInfo.Row = monitorDispTbl.GridNo - MonitorMain.ROW_FIXED_HBHS;
					}
					gridDispInfo.Col = monitorDispTbl.Col - 1;
					gridDispInfo.Name = monitorDispTbl.ItemName;
					gridDispInfo.Value = monitorDispTbl.ItemValue;
					gridDispInfo.TableNo = monitorDispTbl.ConvTableFileNo;
					gridDispInfo.ItemNo = monitorDispTbl.ItemNo;
					gridDispInfo.IsStringValue = (monitorDispTbl.DispType == MonitorDispTbl.DispTypes.Error);
					dispModelList[currentIndex].Info.Add(gridDispInfo);
				}
			}
		}

		/// <summary>
		/// Common per-unit layout: one model whose rows keep their table grid, row and column, made
		/// 0-based.
		/// </summary>
		private void addClassicCommonDispModel(MonitorDispTbl[][] dispTbl, UnitAttribute unitAttribute, int currentIndex, int index, ref List<MonitorDispModel> dispModelList)
		{
			MonitorDispModel monitorDispModel = new MonitorDispModel();
			// Multi-line IC tables get the fixed address, capacity, group and branch columns as
			// well, like lump-monitored units.
			bool flag = OperationMonitorLibrary.IsMultiLineIcDspTbl(unitAttribute, dispTbl[index]);
			// Attribute codes 192 and 193 are cast to IIndoorSeries, so their attributes must
			// implement it; a branch number of 999 shows the substitute resource text.
			if (unitAttribute.AttributeCode == 192 || unitAttribute.AttributeCode == 193)
			{
				int branchNo = ((IIndoorSeries)unitAttribute).BranchNo;
				monitorDispModel.UnitName = string.Format(Resources.ColName_KimukohBrand, this.unitTypeName[index], (branchNo != 999) ? branchNo.ToString() : Resources.ColName_AquarangeRightHand);
			}
			else
			{
				monitorDispModel.UnitName = this.unitTypeName[index];
			}
			monitorDispModel.ModelType = MonitorDispModel.ModelTypes.Trend;
			monitorDispModel.DispType = MonitorDispModel.DispTypes.Grid;
			monitorDispModel.GridType = MonitorDispModel.GridTypes.OC;
			dispModelList.Add(monitorDispModel);
			int gridRowCount = 0;
			// Fixed columns go on row 0 of grid 0 only.
			if (unitAttribute.IsLumpMonitoredVentilationUnit() | flag)
			{
				int capacity = 999;
				int groupNo = 999;
				int branchNo2 = 999;
				if (unitAttribute is IOperationStatus)
				{
					capacity = ((IOperationStatus)unitAttribute).Capacity;
				}
				if (unitAttribute is IIndoorSeries)
				{
					groupNo = ((IIndoorSeries)unitAttribute).GroupNo;
					branchNo2 = ((IIndoorSeries)unitAttribute).BranchNo;
				}
				this.addClassicDispAddress(unitAttribute, index, currentIndex, 0, ref dispModelList, ref gridRowCount);
				this.addClassicKwStaticInitializerAddress(index, unitAttribute, currentIndex, 0, capacity, ref dispModelList, ref gridRowCount);
				this.addClassicGroupNoAddress(index, unitAttribute, currentIndex, 0, groupNo, ref dispModelList, ref gridRowCount);
				this.addClassicBranchNoAddress(index, unitAttribute, currentIndex, 0, branchNo2, ref dispModelList, ref gridRowCount);
			}
			foreach (MonitorDispTbl monitorDispTbl in dispTbl[index])
			{
				if (monitorDispTbl.Col > 0 && monitorDispTbl.DispType != MonitorDispTbl.DispTypes.None)
				{
					if (unitAttribute.IsKimukoh() | flag)
					{
						// Passes the row object's ItemName field by ref, so the new name stays on
						// that MonitorDispTbl object after this call.
						this.replaceSpecialIcColumnName(unitAttribute, monitorDispTbl, ref monitorDispTbl.ItemName);
					}
					GridDispInfo gridDispInfo = new GridDispInfo();
					gridDispInfo.Adr = this.unitAddress[index];
					gridDispInfo.GridNo = monitorDispTbl.GridNo - 1;
					int num2 = monitorDispTbl.Col - 1;
					// Only grid 0 is shifted past the fixed columns: with three fixed columns,
					// table column 2 becomes column 4, while other grids keep column 1.
					gridDispInfo.Col = ((gridDispInfo.GridNo == 0) ? (num2 + gridRowCount) : num2);
					gridDispInfo.Row = monitorDispTbl.Row - 1;
					gridDispInfo.Name = monitorDispTbl.ItemName;
					gridDispInfo.Value = monitorDispTbl.ItemValue;
					gridDispInfo.TableNo = monitorDispTbl.ConvTableFileNo;
					gridDispInfo.ItemNo = monitorDispTbl.ItemNo;
					gridDispInfo.IsStringValue = (monitorDispTbl.DispType == MonitorDispTbl.DispTypes.Error);
					dispModelList[currentIndex].Info.Add(gridDispInfo);
				}
			}
		}

		/// <summary>
		/// Adds unit i to the classic models: lump-monitored units get a grid group, named types a
		/// shared IC row, everything else a text panel.
		/// </summary>
		private void GetClassicDispModel(MonitorDispTbl[][] monitorTbl, ref List<MonitorDispModel> dispModelList, ref Dictionary<string, int[]> idUnitCountIndex, ref int currentIndex, int i)
		{
			UnitAttribute unitAttribute = MainProcess.mtNetLibrary.UnitAttributeInfo[this.unitAddress[i]];
			// Attribute code 131 closes open groups here too, as in the trend builder.
			if (unitAttribute.AttributeCode == 131)
			{
				idUnitCountIndex.Clear();
			}
			if (unitAttribute.IsLumpMonitoredVentilationUnit())
			{
				this.AddClassicLumpModel(monitorTbl, dispModelList, ref currentIndex, i, unitAttribute);
				return;
			}
			bool isMultiLine;
			if (!string.IsNullOrEmpty(this.GetDispUnitTypeName(unitAttribute, monitorTbl[i], out isMultiLine)))
			{
				this.AddClassicIcModel(monitorTbl, dispModelList, ref currentIndex, i, idUnitCountIndex, unitAttribute);
				return;
			}
			this.AddClassicPanelModel(monitorTbl, dispModelList, ref currentIndex, i);
		}

		/// <summary>
		/// Adds unit i as one row of its type's shared classic IC grid: address, optional attribute
		/// name, capacity, then each item at its ClassicDspX column.
		/// </summary>
		private void AddClassicIcModel(MonitorDispTbl[][] monitorTbl, List<MonitorDispModel> dispModelList, ref int currentIndex, int i, Dictionary<string, int[]> idUnitCountIndex, UnitAttribute unitAttribute)
		{
			bool isMultiLine;
			string typeName = this.GetDispUnitTypeName(unitAttribute, monitorTbl[i], out isMultiLine);
			// The "_Classic" suffix keeps classic groups apart from trend groups in the same
			// dictionary.
			string key = typeName + "_Classic";
			if (!idUnitCountIndex.ContainsKey(key))
			{
				currentIndex++;
				MonitorDispModel monitorDispModel = new MonitorDispModel();
				monitorDispModel.UnitName = this.dispUnitTypeName[i];
				monitorDispModel.ModelType = MonitorDispModel.ModelTypes.Classic;
				monitorDispModel.DispType = MonitorDispModel.DispTypes.Grid;
				monitorDispModel.GridType = MonitorDispModel.GridTypes.IC;
				dispModelList.Add(monitorDispModel);
				idUnitCountIndex.Add(key, new int[]
				{
					currentIndex,
					0
				});
			}
			int total = idUnitCountIndex[key][0];
			int row = idUnitCountIndex[key][1];
			int capacity = 999;
			if (MainProcess.mtNetLibrary.UnitAttributeInfo[this.unitAddress[i]] is IOperationStatus)
			{
				capacity = ((IOperationStatus)unitAttribute).Capacity;
			}
			// Column 0 holds the unit address under the type name as caption.
			int col = 0;
			GridDispInfo addressInfo = new GridDispInfo();
			addressInfo.Adr = this.unitAddress[i];
			addressInfo.GridNo = 0;
			addressInfo.Row = row;
			addressInfo.Col = col;
			addressInfo.Name = typeName;
			addressInfo.Value = this.unitAddress[i].ToString();
			dispModelList[total].Info.Add(addressInfo);
			col++;
			if (unitAttribute.AttributeCode == 137 || (unitAttribute.AttributeCode == 128 && unitAttribute.TypeCode == 127))
			{
				GridDispInfo attributeInfo = new GridDispInfo();
				attributeInfo.Adr = this.unitAddress[i];
				attributeInfo.GridNo = 0;
				attributeInfo.Row = row;
				attributeInfo.Col = col;
				attributeInfo.Name = Resources.OperationMonitor_ColName_Attribute;
				attributeInfo.Value = unitAttribute.AttributeName;
				dispModelList[total].Info.Add(attributeInfo);
				col++;
			}
			GridDispInfo capacityInfo = new GridDispInfo();
			capacityInfo.Adr = this.unitAddress[i];
			capacityInfo.GridNo = 0;
			capacityInfo.Row = row;
			capacityInfo.Col = col;
			if (unitAttribute.AttributeCode == 128 && MainProcess.valueDisplayType.CapacityDispType == ValueDisplayTypeModel.CapacityDisplayType.UL)
			{
				ValueDisplayType valueDisplayType = new ValueDisplayType(MainProcess.mtNetLibrary);
				capacityInfo.Name = Resources.OperationMonitor_ColName_CapacityAtTheTimeOfStandardCooling;
				capacityInfo.Value = valueDisplayType.ConvertCapacityValueCapaToULModel(capacity).ToString();
			}
			else
			{
				capacityInfo.Name = Resources.OperationMonitor_ColName_Kw;
				capacityInfo.Value = capacity.ToString();
			}
			dispModelList[total].Info.Add(capacityInfo);
			// Unlike the trend layouts, rows with column 0 are also taken here, and each value is
			// placed at its absolute ClassicDspX column.
			foreach (MonitorDispTbl monitorDispTbl in monitorTbl[i])
			{
				if (monitorDispTbl.Col >= 0 && monitorDispTbl.DispType != MonitorDispTbl.DispTypes.None)
				{
					GridDispInfo gridDispInfo = new GridDispInfo();
					gridDispInfo.Adr = this.unitAddress[i];
					gridDispInfo.GridNo = 0;
					gridDispInfo.Row = row;
					gridDispInfo.Col = monitorDispTbl.ClassicDspX;
					gridDispInfo.Name = "";
					if (unitAttribute.AttributeCode == 137 && monitorDispTbl.ItemNo == MonitorMain.ROW_FIXED_HBHS)
					{
						gridDispInfo.Value = Resources.OperationMonitor_ColName_DoNotUseValue;
					}
					else
					{
						gridDispInfo.Value = monitorDispTbl.ItemValue;
					}
					gridDispInfo.TableNo = monitorDispTbl.ConvTableFileNo;
					gridDispInfo.ItemNo = monitorDispTbl.ItemNo;
					gridDispInfo.IsStringValue = (monitorDispTbl.DispType == MonitorDispTbl.DispTypes.Error);
					dispModelList[total].Info.Add(gridDispInfo);
				}
			}
			// Stores the next row for the following unit of this type.
			idUnitCountIndex[key] = new int[]
			{
				total,
				++row
			};
		}

		/// <summary>
		/// Adds a grid-group model for a lump-monitored unit: fixed columns on row 0, then every
		/// row at its table grid, row and column made 0-based.
		/// </summary>
		private void AddClassicLumpModel(MonitorDispTbl[][] monitorTbl, List<MonitorDispModel> dispModelList, ref int currentIndex, int i, UnitAttribute unitAttribute)
		{
			currentIndex++;
			MonitorDispModel monitorDispModel = new MonitorDispModel();
			monitorDispModel.ModelType = MonitorDispModel.ModelTypes.Classic;
			monitorDispModel.UnitName = this.dispUnitTypeName[i];
			monitorDispModel.DispType = MonitorDispModel.DispTypes.GridGroup;
			monitorDispModel.GridType = MonitorDispModel.GridTypes.OC;
			dispModelList.Add(monitorDispModel);
			int capacity = 999;
			if (MainProcess.mtNetLibrary.UnitAttributeInfo[this.unitAddress[i]] is IOperationStatus)
			{
				capacity = ((IOperationStatus)unitAttribute).Capacity;
			}
			int groupNo = 999;
			int branchNo = 999;
			if (unitAttribute is IIndoorSeries)
			{
				groupNo = ((IIndoorSeries)unitAttribute).GroupNo;
				branchNo = ((IIndoorSeries)unitAttribute).BranchNo;
			}
			int gridRowCount = 0;
			this.addClassicDispAddress(unitAttribute, i, currentIndex, 0, ref dispModelList, ref gridRowCount);
			this.addClassicKwStaticInitializerAddress(i, unitAttribute, currentIndex, 0, capacity, ref dispModelList, ref gridRowCount);
			this.addClassicGroupNoAddress(i, unitAttribute, currentIndex, 0, groupNo, ref dispModelList, ref gridRowCount);
			this.addClassicBranchNoAddress(i, unitAttribute, currentIndex, 0, branchNo, ref dispModelList, ref gridRowCount);
			foreach (MonitorDispTbl monitorDispTbl in monitorTbl[i])
			{
				if (monitorDispTbl.Col >= 0 && monitorDispTbl.DispType != MonitorDispTbl.DispTypes.None)
				{
					GridDispInfo gridDispInfo = new GridDispInfo();
					gridDispInfo.Adr = this.unitAddress[i];
					// Items are added to the model object itself, which is the same object as
					// dispModelList[currentIndex].
					gridDispInfo.GridNo = monitorDispTbl.GridNo - 1;
					gridDispInfo.Row = monitorDispTbl.Row - 1;
					gridDispInfo.Col = monitorDispTbl.Col - 1;
					gridDispInfo.Name = monitorDispTbl.ItemName;
					gridDispInfo.Value = monitorDispTbl.ItemValue;
					if (unitAttribute.AttributeCode == 137 && monitorDispTbl.ItemNo == MonitorMain.ROW_FIXED_HBHS)
					{
						gridDispInfo.Value = Resources.OperationMonitor_ColName_DoNotUseValue;
					}
					gridDispInfo.TableNo = monitorDispTbl.ConvTableFileNo;
					gridDispInfo.ItemNo = monitorDispTbl.ItemNo;
					gridDispInfo.IsStringValue = (monitorDispTbl.DispType == MonitorDispTbl.DispTypes.Error);
					monitorDispModel.Info.Add(gridDispInfo);
				}
			}
		}

		/// <summary>
		/// Renders unit i as two fixed-width text panels, one per DispType value 0 and 1, stored in
		/// DispData[0] and DispData[1]; each line is 100 columns counted in Shift_JIS bytes.
		/// </summary>
		private void AddClassicPanelModel(MonitorDispTbl[][] monitorTbl, List<MonitorDispModel> dispModelList, ref int currentIndex, int i)
		{
			currentIndex++;
			MonitorDispModel monitorDispModel = new MonitorDispModel();
			// Shift_JIS byte counts give display width: single-byte characters take one column and
			// double-byte characters two.
			Encoding encoding = Encoding.GetEncoding("Shift_JIS");
			monitorDispModel.UnitName = this.dispUnitTypeName[i];
			monitorDispModel.ModelType = MonitorDispModel.ModelTypes.Classic;
			monitorDispModel.DispType = MonitorDispModel.DispTypes.ClassicPanel;
			monitorDispModel.GridType = MonitorDispModel.GridTypes.OC;
			// The line count comes from the library; items on lines at or beyond it are dropped.
			monitorDispModel.RowCount = this.monitorLib.GetUnitDispLineCount(this.unitAddress[i]);
			monitorDispModel.DispData = new string[2];
			for (int dispType = 0; dispType < 2; dispType++)
			{
				StringBuilder[] lines = new StringBuilder[monitorDispModel.RowCount];
				StringBuilder text = new StringBuilder();
				foreach (MonitorDispTbl monitorDispTbl in monitorTbl[i])
				{
					if (dispType == (int)monitorDispTbl.DispType && monitorDispTbl.ClassicDspX > 0 && monitorDispTbl.ClassicDspY > 0 && monitorDispTbl.ClassicDspX <= 90)
					{
						string item = "";
						int posX = monitorDispTbl.ClassicDspX - 1;
						int posY = monitorDispTbl.ClassicDspY - 1;
						int separator = -1;
						int part = -1;
						// Runs once for a title without a comma and twice for a title with one:
						// the first part goes on the row's own line, the rest plus the value on
						// the next line.
						do
						{
							separator = monitorDispTbl.ClassicDspTitle.IndexOf(",");
							part++;
							if (separator == -1)
							{
								item = monitorDispTbl.ClassicDspTitle + monitorDispTbl.ItemValue;
							}
							else if (part == 0)
							{
								// Part 0 of a split title is written without the value.
								item = monitorDispTbl.ClassicDspTitle.Substring(0, separator);
							}
							else
							{
								string rest = monitorDispTbl.ClassicDspTitle.Substring(separator + 1);
								// The second part moves one line down, so the value follows the
								// rest of the title on that line.
								posY++;
								item = rest + monitorDispTbl.ItemValue;
							}
							if (!string.IsNullOrEmpty(item))
							{
								// The item's byte width decides how many characters it overwrites,
								// keeping the line width: a two-character double-byte label of 4
								// bytes replaces four spaces.
								int byteCount = encoding.GetByteCount(item);
								if (posY < monitorDispModel.RowCount)
								{
									// Each new line starts as 100 spaces.
									if (lines[posY] == null)
									{
										lines[posY] = new StringBuilder();
										lines[posY].Append(new string(' ', 100));
									}
									int bytes = 0;
									int start = 0;
									// Finds the first character whose cumulative byte count passes
									// posX: on an all-space line, posX 4 gives start 4; after one
									// double-byte character, posX 4 gives start 3.
									for (int k = 0; k < lines[posY].Length; k++)
									{
										bytes += encoding.GetByteCount(lines[posY][k].ToString());
										if (bytes > posX)
										{
											start = k;
											break;
										}
									}
									// The replaced span is capped at the end of the line.
									int count = Math.Min(byteCount, lines[posY].Length - start);
									string oldValue = lines[posY].ToString(start, count);
									lines[posY].Replace(oldValue, item, start, count);
									// Pads back to 100 characters when double-byte text shortened
									// the line.
									if (lines[posY].Length < 100)
									{
										lines[posY].Append(new string(' ', 100 - lines[posY].Length));
									}
								}
							}
						}
						while (separator > -1 && part == 0);
					}
				}
				// Missing lines are filled with 100 spaces so every panel has RowCount lines.
				for (int row = 0; row < monitorDispModel.RowCount; row++)
				{
					if (lines[row] != null)
					{
						text.AppendLine(lines[row].ToString());
					}
					else
					{
						text.AppendLine(new string(' ', 100));
					}
				}
				monitorDispModel.DispData[dispType] = text.ToString();
			}
			dispModelList.Add(monitorDispModel);
		}

		/// <summary>
		/// Returns the type name used to group units: the IC type for attribute code 128, "OA" for
		/// 137, "HB" for 129, "SV" for 172 and empty otherwise. Empty means the unit is laid out on
		/// its own.
		/// </summary>
		private string GetDispUnitTypeName(UnitAttribute unitAttribute, MonitorDispTbl[] dispTbl, out bool isMultiLine)
		{
			isMultiLine = false;
			switch (unitAttribute.AttributeCode)
			{
			case 128:
			{
				string icTypeName = this.GetIcTypeName(unitAttribute);
				// A multi-line IC table gets an empty name with isMultiLine set, so such units are
				// never grouped.
				if (OperationMonitorLibrary.IsMultiLineIcDspTbl(unitAttribute, dispTbl))
				{
					isMultiLine = true;
					return "";
				}
				return icTypeName;
			}
			case 137:
				return "OA";
			case 129:
				return "HB";
			case 172:
				return "SV";
			default:
				return "";
			}
		}

		/// <summary>
		/// Names the IC type of an attribute code 128 unit; the Kimukoh, HVRF and MDS checks come
		/// before the KisyuCode switch and win over it.
		/// </summary>
		private string GetIcTypeName(UnitAttribute unitAttribute)
		{
			if (unitAttribute.IsKimukoh())
			{
				return "KIM";
			}
			if (unitAttribute.IsHVRFIC())
			{
				return "HVRF";
			}
			if (unitAttribute.IsMds())
			{
				return "MDS";
			}
			// Listed KisyuCodes get their own names or an empty name; other codes fall through to
			// the TypeCode test.
			switch (unitAttribute.KisyuCode)
			{
			case 27:
				return "K27";
			case 30:
				return "K30";
			case 25:
				return "K25";
			case 31:
				return "K31";
			// KisyuCode 135 is ungrouped only with TypeCode 148; other TypeCodes fall through.
			case 135:
				if (unitAttribute.TypeCode == 148)
				{
					return "";
				}
				break;
			case 33:
			case 34:
			case 35:
			case 36:
			case 48:
			case 81:
			case 82:
			case 87:
			case 122:
			case 136:
			case 139:
			case 239:
				return "";
			}
			// TypeCode 127 shares the "OA" name, so these units join the same group as attribute
			// code 137 units.
			if (unitAttribute.TypeCode == 127)
			{
				return "OA";
			}
			return "IND";
		}

		/// <summary>
		/// Shows a message box on the owner's UI thread; when called from a worker it re-invokes
		/// itself through the owner form and returns the answer.
		/// </summary>
		private DialogResult messageBox(IWin32Window owner, string text, MessageBoxButtons button, MessageBoxIcon icon)
		{
			// The thread test uses the stored owner, while the owner parameter is the dialog's
			// parent.
			if (((Form)this.owner).InvokeRequired)
			{
				MonitorMain.messageBoxDelegate method = new MonitorMain.messageBoxDelegate(this.messageBox);
				return (DialogResult)((Form)this.owner).Invoke(method, new object[]
				{
					owner,
					text,
					button,
					icon
				});
			}
			return MessageBox.Show(owner, text, "", button, icon);
		}

		/// <summary>
		/// Shows the wait form unless messages are suppressed or the form has no handle yet; runs
		/// synchronously on the form's thread.
		/// </summary>
		private void WaitShow()
		{
			if (!this.SuppressMessages && this.waitForm != null && this.waitForm.IsHandleCreated)
			{
				this.waitForm.Invoke(new MethodInvoker(this.waitFormVisibleTrue));
			}
		}

		/// <summary>
		/// Hides the wait form whenever its handle exists, whether messages are suppressed or not.
		/// </summary>
		private void WaitHide()
		{
			if (this.waitForm != null && this.waitForm.IsHandleCreated)
			{
				this.waitForm.Invoke(new MethodInvoker(this.waitFormVisibleFalse));
			}
		}

		/// <summary>
		/// Each operation request sets operationEnum, marks the form as waiting and asks the
		/// library to pause; OpeFunc runs when the pause takes effect.
		/// </summary>
		public void DriveOperation()
		{
			this.operationEnum = MonitorMain.OperationEnum.DriveOperate;
			this.monForm.SetOperationWaiting();
			this.monitorLib.ForcedPauseMonitor(new MonitorPausedHandler(this.OpeFunc));
		}

		public void DriveOperationAuBu()
		{
			this.operationEnum = MonitorMain.OperationEnum.AuBuOpetate;
			this.monForm.SetOperationWaiting();
			this.monitorLib.ForcedPauseMonitor(new MonitorPausedHandler(this.OpeFunc));
		}

		public void DriveOperationBc()
		{
			this.operationEnum = MonitorMain.OperationEnum.BcOperate;
			this.monForm.SetOperationWaiting();
			this.monitorLib.ForcedPauseMonitor(new MonitorPausedHandler(this.OpeFunc));
		}

		public void DriveOperationBs()
		{
			this.operationEnum = MonitorMain.OperationEnum.BsOperate;
			this.monForm.SetOperationWaiting();
			this.monitorLib.ForcedPauseMonitor(new MonitorPausedHandler(this.OpeFunc));
		}

		public void DriveOperationHVRF()
		{
			this.operationEnum = MonitorMain.OperationEnum.HvrfOpetate;
			this.monForm.SetOperationWaiting();
			this.monitorLib.ForcedPauseMonitor(new MonitorPausedHandler(this.OpeFunc));
		}

		public void DriveOperationCe()
		{
			this.operationEnum = MonitorMain.OperationEnum.CeOperate;
			this.monForm.SetOperationWaiting();
			this.monitorLib.ForcedPauseMonitor(new MonitorPausedHandler(this.OpeFunc));
		}

		public void DriveOperationHu()
		{
			this.operationEnum = MonitorMain.OperationEnum.HuOperate;
			this.monForm.SetOperationWaiting();
			this.monitorLib.ForcedPauseMonitor(new MonitorPausedHandler(this.OpeFunc));
		}

		public void DriveOperationOcLev()
		{
			this.operationEnum = MonitorMain.OperationEnum.OcLevOperate;
			this.monForm.SetOperationWaiting();
			this.monitorLib.ForcedPauseMonitor(new MonitorPausedHandler(this.OpeFunc));
		}

		public void ShowLEVDiagSetting()
		{
			this.operationEnum = MonitorMain.OperationEnum.LevDiagSetting;
			this.monForm.SetOperationWaiting();
			this.monitorLib.ForcedPauseMonitor(new MonitorPausedHandler(this.OpeFunc));
		}

		public void ShowLEVDiag()
		{
			this.operationEnum = MonitorMain.OperationEnum.LevDiag;
			this.monForm.SetOperationWaiting();
			this.monitorLib.ForcedPauseMonitor(new MonitorPausedHandler(this.OpeFunc));
		}

		/// <summary>
		/// BC auto diagnosis does not pause the monitor; the form runs beside it and its completion
		/// handler releases the waiting state.
		/// </summary>
		public void ShowBCAutoDiag()
		{
			this.bcAutoDiagForm = new BCAutoDiagnosisForm();
			this.bcAutoDiagForm.TopMost = true;
			this.bcAutoDiagForm.BCAutoDiagCompleted += this.bcAutoDiagForm_BCAutoDiagCompleted;
			this.bcAutoDiagForm.ShowBCAutoDiagnosisForm(this.monForm, this.unitAddress, this.monitorLib);
			this.monForm.SetOperationWaiting();
		}

		/// <summary>
		/// Manual commands use PauseMonitor instead of ForcedPauseMonitor; OpeFunc still resumes
		/// afterwards.
		/// </summary>
		public void SendManualCommand()
		{
			this.operationEnum = MonitorMain.OperationEnum.ManualCommand;
			this.monForm.SetOperationWaiting();
			this.monitorLib.PauseMonitor(new MonitorPausedHandler(this.OpeFunc));
		}

		public void CompFrequencyOperation()
		{
			this.operationEnum = MonitorMain.OperationEnum.CompFrequencyOperation;
			this.monForm.SetOperationWaiting();
			this.monitorLib.ForcedPauseMonitor(new MonitorPausedHandler(this.OpeFunc));
		}

		public void ShowOptionalSetting()
		{
			this.operationEnum = MonitorMain.OperationEnum.OptionalSetting;
			this.monForm.SetOperationWaiting();
			this.monitorLib.ForcedPauseMonitor(new MonitorPausedHandler(this.OpeFunc));
		}

		public void ShowMaintenanceData()
		{
			this.operationEnum = MonitorMain.OperationEnum.MaintenanceData;
			this.monForm.SetOperationWaiting();
			this.monitorLib.ForcedPauseMonitor(new MonitorPausedHandler(this.OpeFunc));
		}

		/// <summary>
		/// True for an attribute code 177 unit that can be operated.
		/// </summary>
		public bool CheckCanCeOperation(int adr)
		{
			return MainProcess.mtNetLibrary.UnitAttributeInfo[adr].AttributeCode == 177 && MainProcess.mtNetLibrary.UnitAttributeInfo[adr].IUnitEnables.CanOperate();
		}

		/// <summary>
		/// True for an attribute code 169 unit that can be operated.
		/// </summary>
		public bool CheckCanHuOperation(int adr)
		{
			return MainProcess.mtNetLibrary.UnitAttributeInfo[adr].AttributeCode == 169 && MainProcess.mtNetLibrary.UnitAttributeInfo[adr].IUnitEnables.CanOperate();
		}

		/// <summary>
		/// Runs when the library starts a cycle; the form shows the monitoring state.
		/// </summary>
		private void monitorLib_OnMonitorCycleStarted()
		{
			this.monForm.SetMonitorProgress(MonitorProgess.Monitoring);
		}

		/// <summary>
		/// Runs when the library completes a cycle: subscribers first, then hiding the wait form,
		/// realtime output, the form refresh and finally the LEV diagnosis callback.
		/// </summary>
		private void monitorLib_OnMonitorCycleCompleted()
		{
			EventHandler<MonitorMain.MonCycleCompletedEventArgs> handler = this.monCycleCompleted;
			if (handler != null)
			{
				handler(this, new MonitorMain.MonCycleCompletedEventArgs(this.monitorLib));
			}
			// The wait form stays up until the first cycle completes.
			if (this.waitForm.Visible)
			{
				this.waitForm.Visible = false;
			}
			// Writes this cycle's TSV line when realtime conversion is enabled.
			this.OutputRealtimeConversion();
			this.monForm.SetMonitorProgress(MonitorProgess.Analyzing);
			this.monForm.UpdateMonitorStatus(true, false);
			// The lock keeps LEV diagnosis start and completion from changing the callback while
			// it runs.
			lock (this.levDiagLock)
			{
				if (this.levDiagEvt != null)
				{
					MonitorDispTbl[][] monitorDispTbl = this.monitorLib.GetMonitorDispTbl(true);
					bool continues = false;
					// The callback gets the cycle number, the library's addresses and the online
					// tables; returning false ends the diagnosis feed.
					if (this.levDiagEvt != null)
					{
						continues = this.levDiagEvt(this.monitorLib.CycleNumber, this.monitorLib.UnitAddress, monitorDispTbl);
					}
					if (!continues)
					{
						this.levDiagEvt = null;
					}
				}
			}
		}

		/// <summary>
		/// Static check of whether realtime conversion is available at all.
		/// </summary>
		public static bool IsRealtimeConversionAvailable
		{
			get
			{
				return RealtimeTextConvert.IsAvailable;
			}
		}

		public bool IsRealtimeConversionEnabled
		{
			get
			{
				return this.realtimeConversionOutputDirPath != null;
			}
		}

		/// <summary>
		/// Enables realtime conversion to this folder; the converter is built on the next completed
		/// cycle and keeps the folder it was built with.
		/// </summary>
		public void EnableRealtimeConversion(string outputDirPath)
		{
			this.realtimeConversionOutputDirPath = outputDirPath;
		}

		/// <summary>
		/// Appends the current cycle's online data for all units to the realtime TSV output.
		/// </summary>
		private void OutputRealtimeConversion()
		{
			if (!this.IsRealtimeConversionEnabled)
			{
				return;
			}
			if (this.realtimeTextConvert == null)
			{
				this.realtimeTextConvert = this.CreateRealtimeTextConvert(this.realtimeConversionOutputDirPath, MainProcess.mtNetLibrary, this.monitorLib.RequestID);
			}
			DateTime monitorTime = this.GetMonitorTime(true);
			MonitorDispTbl[][] monitorDispTblAll = this.monitorLib.GetMonitorDispTblAll(true);
			this.realtimeTextConvert.Output(monitorTime, this.CycleNumber, this.unitAddress, monitorDispTblAll, TextConvert.TxRxDataOutFormat.Tsv);
		}

		/// <summary>
		/// The realtime converter works on its own offline library built for this request.
		/// </summary>
		private RealtimeTextConvert CreateRealtimeTextConvert(string outputDirPath, MainteToolNetLibrary mtNetLib, string requestID)
		{
			MainteToolNetLibrary offlineLib = MonitorMain.CreateMtNetLibraryOffline(mtNetLib, requestID);
			return new RealtimeTextConvert(outputDirPath, offlineLib, MainProcess.FunctionBehavior.IFunctionDriveMonitor.GetOperationalMode(), requestID, false);
		}

		/// <summary>
		/// Keeps only units whose table file checks out, then sets lump monitoring and the cycle
		/// settings and runs the initialization, on a worker when online.
		/// </summary>
		private void ExitAndInitIfNeeded()
		{
			List<int> list2 = new List<int>();
			MonitorTableLoader.CheckTableResult resultCheckTable = default(MonitorTableLoader.CheckTableResult);
			for (int i = 0; i < this.unitAddress.Length; i++)
			{
				string confirmUnitMessage = "";
				string unitAddressError = "";
				// Units passing the check are kept; a NoItem failure asks the user, other failures
				// drop the unit silently.
				if (this.monitorLib.CheckTableFile(this.unitAddress[i], ref confirmUnitMessage, ref unitAddressError, out resultCheckTable))
				{
					list2.Add(this.unitAddress[i]);
				}
				else if (!this.SuppressMessages && resultCheckTable == MonitorTableLoader.CheckTableResult.NoItem)
				{
					this.WaitHide();
					// Cancel returns before unitAddress is replaced, so the session keeps its
					// original address list; online the session is also ended.
					if (this.messageBox(this.owner, string.Format(Resources.MonitorMain_001, confirmUnitMessage, this.unitAddress[i], unitAddressError), MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
					{
						if (MainProcess.mtNetLibrary.OpeMode.OnOffModeInfo == OperateMode.OnOffModeInfomation.OnlineMode)
						{
							this.endMonitor();
						}
						// Marks the start as canceled for ResumeMonitor, OpenOfflineForm and
						// StartAbunormalStatusList.
						this.isCanceled = true;
						return;
					}
					this.WaitShow();
				}
			}
			// From here the session and the library work on the filtered addresses.
			this.unitAddress = list2.ToArray();
			this.monitorLib.UnitAddress = this.unitAddress;
			// With no unit left the start is abandoned after an optional message.
			if (list2.Count == 0)
			{
				this.WaitHide();
				if (!this.SuppressMessages)
				{
					this.messageBox(this.owner, Resources.MonitorMain_002, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				if (MainProcess.mtNetLibrary.OpeMode.OnOffModeInfo == OperateMode.OnOffModeInfomation.OnlineMode)
				{
					this.endMonitor();
				}
				this.isCanceled = true;
				return;
			}
			// Lump monitoring is decided for the filtered address list.
			this.monitorLib.SetLumpMonitor();
			if (MainProcess.mtNetLibrary.OpeMode.OnOffModeInfo == OperateMode.OnOffModeInfomation.OnlineMode)
			{
				// The developer settings dialog needs a MnConverter connection, the monitor-setting
				// function, the develop option and messages enabled.
				if (MainProcess.mtNetLibrary.OpeMode.ConnectDevice == OperateMode.ConnectDeviceType.MnConverter && MainProcess.FunctionBehavior.IFunctionDriveMonitor.CanMonitorSetting() && MainProcess.FunctionBehavior.Options.IsDevelop && !this.SuppressMessages)
				{
					SettingManager settingManager = new SettingManager();
					// When this setting is true the developer dialog opens prefilled with an Auto
					// cycle and a fixed value of 60; otherwise the setting is stored as false.
					if (settingManager.LatestMonitorCapacity())
					{
						MonitorSettingForDeveloperFormResultModel monitorSettingForDeveloperFormResultModel = new MonitorSettingForDeveloperFormResultModel();
						monitorSettingForDeveloperFormResultModel.CycleFixedValue = 60;
						monitorSettingForDeveloperFormResultModel.CycleSettingMode = MonitorCycleType.Auto;
						// The arrays are cloned so dialog edits reach the library only after the
						// user confirms.
						monitorSettingForDeveloperFormResultModel.TargetUnitAddressList = (int[])this.monitorLib.UnitAddress.Clone();
						monitorSettingForDeveloperFormResultModel.CanLumpMonitorList = (bool[])this.monitorLib.IsLumpMonitor.Clone();
						this.WaitHide();
						MonitorSettingForDeveloperForm monitorSettingForDeveloperForm = new MonitorSettingForDeveloperForm();
						// Cancel in the developer dialog ends the session.
						if (monitorSettingForDeveloperForm.StartMonitorSetting(this.owner, ref monitorSettingForDeveloperFormResultModel) == DialogResult.Cancel)
						{
							this.endMonitor();
							this.isCanceled = true;
							return;
						}
						this.monitorLib.IsLumpMonitor = (bool[])monitorSettingForDeveloperFormResultModel.CanLumpMonitorList.Clone();
						this.monitorLib.CycleType = monitorSettingForDeveloperFormResultModel.CycleSettingMode;
						this.monitorLib.FixedCycleValue = monitorSettingForDeveloperFormResultModel.CycleFixedValue;
						this.WaitShow();
					}
					else
					{
						settingManager.SetLatestMonitor(false);
					}
				}
				else if (MainProcess.mtNetLibrary.OpeMode.ConnectDevice == OperateMode.ConnectDeviceType.G50)
				{
					// G50 takes its interval from SetMonitorInterval.
					this.monitorLib.CycleType = (this.isCycleFixed ? MonitorCycleType.Fix : MonitorCycleType.Auto);
					this.monitorLib.FixedCycleValue = this.fixedMonitorInterval;
				}
				// The worker's completion handler creates the form and starts monitoring.
				this.monitorBackWork = new BackgroundWorker();
				this.monitorBackWork.DoWork += this.ExitAndInit_DoWork;
				this.monitorBackWork.RunWorkerCompleted += this.ExitAndInit_RunWorkerCompleted;
				this.monitorBackWork.RunWorkerAsync();
				return;
			}
			// Offline, initialization runs on the caller's thread and
			// ExitAndInit_RunWorkerCompleted is not called, so no monitor form is created here.
			this.ExitAndInit_DoWork(null, null);
		}

		/// <summary>
		/// Private event over levDiagEvt; OpeLevDiag subscribes the diagnosis form's function and
		/// the completion handler removes it.
		/// </summary>
		private event LevDiagnosisForm.LevDiagFunc _levDiagEvt
		{
			add
			{
				LevDiagnosisForm.LevDiagFunc levDiagFunc = this.levDiagEvt;
				LevDiagnosisForm.LevDiagFunc levDiagFunc2;
				do
				{
					levDiagFunc2 = levDiagFunc;
					LevDiagnosisForm.LevDiagFunc value2 = (LevDiagnosisForm.LevDiagFunc)Delegate.Combine(levDiagFunc2, value);
					levDiagFunc = Interlocked.CompareExchange<LevDiagnosisForm.LevDiagFunc>(ref this.levDiagEvt, value2, levDiagFunc2);
				}
				while (levDiagFunc != levDiagFunc2);
			}
			remove
			{
				LevDiagnosisForm.LevDiagFunc levDiagFunc = this.levDiagEvt;
				LevDiagnosisForm.LevDiagFunc levDiagFunc2;
				do
				{
					levDiagFunc2 = levDiagFunc;
					LevDiagnosisForm.LevDiagFunc value2 = (LevDiagnosisForm.LevDiagFunc)Delegate.Remove(levDiagFunc2, value);
					levDiagFunc = Interlocked.CompareExchange<LevDiagnosisForm.LevDiagFunc>(ref this.levDiagEvt, value2, levDiagFunc2);
				}
				while (levDiagFunc != levDiagFunc2);
			}
		}

		/// <summary>
		/// Makes the monitor commands, sets the monitor cycle for the chosen cycle type and checks
		/// that a monitor type can be used; runs on a worker online and inline offline.
		/// </summary>
		private void ExitAndInit_DoWork(object sender, DoWorkEventArgs e)
		{
			// Worker threads get the main thread's culture so resources and number formats match
			// the UI.
			Thread.CurrentThread.CurrentCulture = MainProcess.mtNetLibrary.MainThreadCulture;
			Thread.CurrentThread.CurrentUICulture = MainProcess.mtNetLibrary.MainThreadCulture;
			int num = 0;
			int num2 = 0;
			this.isCanceled = false;
			this.commandFailed = false;
			// A resumed monitor already made its commands in CreateResume, so they are not made
			// again.
			if (!this.IsResumeMode && !this.monitorLib.MakeMonitorComamnds())
			{
				this.commandFailed = true;
				return;
			}
			// The cycle is only computed online; offline the stored data needs none.
			if (MainProcess.mtNetLibrary.OpeMode.OnOffModeInfo == OperateMode.OnOffModeInfomation.OnlineMode)
			{
				switch (this.monitorLib.CycleType)
				{
				case MonitorCycleType.Auto:
					num = this.monitorLib.CalculateMonitorCycle(true);
					this.monitorLib.MonitorCycle = num;
					// num2 stays 0, so the warning depends only on a cycle above 60 and on no unit
					// with attribute code 127 being present.
					if (num > 60 && num2 == 0)
					{
						bool flag = false;
						for (int i = 0; i < this.monitorLib.UnitAddress.Length; i++)
						{
							if (MainProcess.mtNetLibrary.UnitAttributeInfo[this.monitorLib.UnitAddress[i]].AttributeCode == 127)
							{
								flag = true;
							}
						}
						// The user can refuse the long cycle, which cancels the start.
						if (!this.SuppressMessages && !flag)
						{
							this.WaitHide();
							if (this.messageBox(this.owner, string.Format(Resources.MonitorMain_003, num), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
							{
								this.isCanceled = true;
								return;
							}
							this.WaitShow();
						}
					}
					break;
				// Fix uses the value from the developer dialog or SetMonitorInterval.
				case MonitorCycleType.Fix:
					this.monitorLib.MonitorCycle = this.monitorLib.FixedCycleValue;
					break;
				case MonitorCycleType.Normal:
				{
					// Normal mode computes the cycle with a timestamped name down to the second.
					string path = "Monitor_" + DateTime.Now.ToString("yyyyMMdd_HHmmss");
					num = this.monitorLib.CalculateMonitorCycle(false, path);
					this.monitorLib.MonitorCycle = num;
					break;
				}
				}
			}
			// When no monitor type can be used, the start is canceled after an optional message.
			if (!this.monitorLib.SetCanUseMonitorType())
			{
				this.WaitHide();
				if (!this.SuppressMessages)
				{
					this.messageBox(this.owner, Resources.MonitorMain_006, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				this.isCanceled = true;
				return;
			}
			this.displayClassicForm = this.monitorLib.CanUseMonitorClassicForm();
			this.displayTrendForm = this.monitorLib.CanUseMonitorTrendForm();
			this.dispMode = MonitorMain.DispMode.TrendForm;
		}

		/// <summary>
		/// Runs on the UI thread after initialization: on success creates the form and starts
		/// monitoring, otherwise closes the wait form and ends the session.
		/// </summary>
		private void ExitAndInit_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (!this.isCanceled && !this.commandFailed)
			{
				if (MainProcess.mtNetLibrary.OpeMode.OnOffModeInfo != OperateMode.OnOffModeInfomation.OfflineMode)
				{
					// A resumed session keeps the form it already created.
					if (!this.IsResumeMode || this.monForm == null)
					{
						this.monForm = new MonitorTrendForm(this, this.owner);
					}
					this.InvokeMonitorFormCreated();
					((MonitorTrendForm)this.monForm).ShowManually = this.ShowMonFormManually;
					((MonitorTrendForm)this.monForm).Shown += this.monitorFormShown;
					this.monForm.SetMonitorProgress(MonitorProgess.Monitoring);
					// Settings start: monitors with the given settings, reports the result, then
					// ends the session at once.
					if (this.monitorSettings != null)
					{
						bool canStart = this.monitorLib.MonitorStart(this.monitorSettings);
						this.waitForm.Close();
						if (!canStart)
						{
							MessageBox.Show(Resources.MonitorMain_007, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						else
						{
							MessageBox.Show(Resources.MonitorMain_004, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							MonitorFinishInfoModel monitorFinishInfoModel = new MonitorFinishInfoModel();
							monitorFinishInfoModel.MonitorName = "M-NET_Monitor_" + DateTime.Now.ToString("yyyyMMdd_HHmmss");
							new MonitorFinishDialogForm(MonitorFinishDialog.MonitorTypeEnum.Monitor, ref monitorFinishInfoModel)
							{
								CancelEnabled = false
							}.ShowDialog(monForm);
							// Saves under the default name the dialog was given, with application
							// and OS version information.
							this.monitorLib.SaveMonitorSetting(monitorFinishInfoModel.MonitorName, monitorFinishInfoModel.Comment, monitorFinishInfoModel.AreaName, monitorFinishInfoModel.CustomerName, monitorFinishInfoModel.SystemName, string.Format("{0}({1})", MainProcess.appInfo.AppVersion, MainProcess.appInfo.AppDispVersion), MainProcess.appInfo.OSVersion, MainProcess.appInfo.AppOperateMode, false);
						}
						this.endMonitor();
						return;
					}
					// A resumed session was already started by ResumeMonitor, so it is not started
					// again here.
					if (!this.IsResumeMode)
					{
						this.monitorLib.MonitorStart();
						return;
					}
				}
				else
				{
					// When the connect device is Offline, the monitor starts with MainProcess.dataStorageManager
					// and ends at once.
					this.waitForm.Close();
					this.monitorLib.MonitorStart(MainProcess.dataStorageManager);
					this.endMonitor();
				}
				return;
			}
			// A command failure shows the failure message unless suppressed; a plain cancel just
			// closes and ends.
			if (this.commandFailed)
			{
				if (!this.SuppressMessages)
				{
					MessageBox.Show(this.owner, Resources.MonitorMain_007, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				this.waitForm.Close();
				this.endMonitor();
				return;
			}
			this.waitForm.Close();
			this.endMonitor();
		}

		/// <summary>
		/// Stops monitoring and returns every device state this session fixed to normal, then saves
		/// the operation log; runs on a background worker.
		/// </summary>
		private void monitorEndBackWork_DoWork(object sender, DoWorkEventArgs e)
		{
			Thread.CurrentThread.CurrentCulture = MainProcess.mtNetLibrary.MainThreadCulture;
			Thread.CurrentThread.CurrentUICulture = MainProcess.mtNetLibrary.MainThreadCulture;
			// PreEndMoitor subscribers run on this worker thread, before the library stops.
			if (this.preEndMonitor != null)
			{
				this.preEndMonitor();
			}
			this.monitorLib.MonitorEnd(false);
			if (this.driveOperationLib != null)
			{
				this.driveOperationLib.UnlockAll();
			}
			if (this.driveOperationHVRFLib != null)
			{
				this.driveOperationHVRFLib.ReleaseFixedLev();
			}
			// Releases BC and BS restore entries newest first, once per address: entries A1, B, A2
			// release A2 and B, and A1 is skipped.
			if (this.bcRestoreUnitList.Count > 0)
			{
				DriveOperationBc driveOperationBc = new DriveOperationBc(MainProcess.mtNetLibrary);
				List<int> list = new List<int>();
				for (int i = this.bcRestoreUnitList.Count - 1; i >= 0; i--)
				{
					// The local list records addresses already released.
					if (list.IndexOf(this.bcRestoreUnitList[i].Address) == -1)
					{
						if (this.bcRestoreUnitList[i] is DriveOperationNewBcRestoreUnit)
						{
							new DriveOperationNewBc(MainProcess.mtNetLibrary).ReleaseAll((DriveOperationNewBcRestoreUnit)this.bcRestoreUnitList[i]);
						}
						else
						{
							driveOperationBc.ReleseAll(this.bcRestoreUnitList[i]);
						}
						list.Add(this.bcRestoreUnitList[i].Address);
					}
				}
			}
			// Resends every fixed LEV state as unfixed and saves each address's status afterwards.
			if (this.levStatusModel.Count > 0)
			{
				OcLevOperation ocLevOperation = new OcLevOperation(MainProcess.mtNetLibrary);
				// The copy shares the same arrays as levStatusModel, so marking entries unfixed
				// also changes the arrays held by the session; only elements change, so the
				// enumeration goes on.
				Dictionary<int, LevStatusModel[]> dictionary = new Dictionary<int, LevStatusModel[]>(this.levStatusModel);
				foreach (KeyValuePair<int, LevStatusModel[]> keyValuePair in this.levStatusModel)
				{
					// Each LEV array is read for 11 entries, so it must hold at least 11.
					for (int j = 0; j < 11; j++)
					{
						// An entry is marked unfixed only when the unfixed send succeeds.
						if (keyValuePair.Value[j].IsFixed && ocLevOperation.SendOcLevData(keyValuePair.Key, j, keyValuePair.Value[j].LevLevel, false))
						{
							dictionary[keyValuePair.Key][j].IsFixed = false;
							dictionary[keyValuePair.Key][j].LevLevel = keyValuePair.Value[j].LevLevel;
						}
					}
					// Status is saved for every address, whether or not any entry changed.
					OcLevOperationForm.SaveLevStatus(keyValuePair.Key, dictionary[keyValuePair.Key]);
				}
			}
			if (this.compFrequencyOperationModel.Count > 0)
			{
				CompFrequencyOperation compFrequencyOperation = new CompFrequencyOperation(MainProcess.mtNetLibrary);
				foreach (KeyValuePair<int, CompFrequencyOperationModel> keyValuePair2 in this.compFrequencyOperationModel)
				{
					// Fixed compressor frequencies are resent at the same frequency with the fixed
					// flag cleared.
					if (keyValuePair2.Value.IsFixed)
					{
						CompFrequencyOperationModel model = new CompFrequencyOperationModel
						{
							Frequency = keyValuePair2.Value.Frequency,
							IsFixed = false
						};
						compFrequencyOperation.SendCompFrequency(keyValuePair2.Key, model);
					}
				}
			}
			this.monitorLib.SaveOperationLog();
		}

		/// <summary>
		/// After the end work: asks for a monitor name and options, then saves the data, DIP switch
		/// information and chosen error data, or deletes the monitor data; the form and library are
		/// always disposed.
		/// </summary>
		private void monitorEndBackWork_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (this.waitForm.Visible)
			{
				this.waitForm.Visible = false;
			}
			this.monFinishModel = new MonitorFinishInfoModel();
			string format = Resources.MonitorMain_005;
			// The default name comes from the MonitorMain_005 format with a timestamp.
			this.monFinishModel.MonitorName = string.Format(format, DateTime.Now.ToString("yyyyMMdd_HHmmss"));
			MonitorFinishDialogForm monitorFinishDialogForm = new MonitorFinishDialogForm(MonitorFinishDialog.MonitorTypeEnum.Monitor, ref this.monFinishModel);
			monitorFinishDialogForm.PreErrorDataEnabled = true;
			monitorFinishDialogForm.ErrorHistoryEnabled = true;
			// Both error-data options start enabled and may be switched off for USB-serial
			// connections.
			this.BeforeOpenMonitorFinishDialog(monitorFinishDialogForm);
			monitorFinishDialogForm.ShowDialog(monForm);
			if (this.monFinishModel.SaveMonitor)
			{
				this.monitorLib.SaveMonitorSetting(this.monFinishModel.MonitorName, this.monFinishModel.Comment, this.monFinishModel.AreaName, this.monFinishModel.CustomerName, this.monFinishModel.SystemName, string.Format("{0}({1})", MainProcess.appInfo.AppVersion, MainProcess.appInfo.AppDispVersion), MainProcess.appInfo.OSVersion, MainProcess.appInfo.AppOperateMode, true);
				// Characters not allowed in Windows file names are replaced before the name is
				// used as a folder name.
				string text = MainteAppliCommon.ReplaceWindowsNGCharacter(this.monFinishModel.MonitorName) + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss");
				string path = Path.Combine(Path.GetFullPath("UserData"), text);
				// Returns whether the DIP switch CSV was written, which decides the extra message
				// and what Explorer selects.
				bool dipSwitchCsvExported = this.monitorLib.SaveDipSwitchInfo(path);
				List<string> list = new List<string>();
				string text2 = dipSwitchCsvExported ? Path.Combine("UserData", path) : "";
				// Error data is collected only when at least one of the two options was chosen.
				if (this.monFinishModel.GetPreErrorData || this.monFinishModel.GetErrorHistory)
				{
					this.isCancel = false;
					this.exportedFile = "";
					this.errorMonitorError = null;
					this.dataCollectingAdrs = new List<int>();
					this.dataNothingAdrs = new List<int>();
					this.waitErrorMonitorForm = new WaitMonitorForm(true);
					this.waitErrorMonitorForm.SetProgressBarStyle(ProgressBarStyle.Continuous);
					this.waitErrorMonitorForm.SetTitle(MessageManager.GetMessage(MessageManager.MessageCode.M00101, new object[0]));
					// Canceling the wait form only sets the flag; the worker stops at its next
					// check.
					this.waitErrorMonitorForm.OnNotifyUserCanceled += delegate(object sender2, EventArgs tmp)
					{
						this.isCancel = true;
					};
					this.bgErrorMonitorWorker = new BackgroundWorker
					{
						WorkerReportsProgress = true,
						WorkerSupportsCancellation = true
					};
					this.bgErrorMonitorWorker.DoWork += this.bgErrorMonitorWorker_DoWork;
					this.bgErrorMonitorWorker.ProgressChanged += this.bgErrorMonitorWorker_ProgressChanged;
					this.bgErrorMonitorWorker.RunWorkerCompleted += this.bgErrorMonitorWorker_RunWorkerCompleted;
					this.bgErrorMonitorWorker.RunWorkerAsync();
					// Blocks until the worker's completion handler closes the wait form.
					this.waitErrorMonitorForm.ShowDialog();
					// Cancel takes precedence over a worker error, and a worker error over the
					// success messages.
					if (this.isCancel)
					{
						string name = Enum.GetName(typeof(MessageForm.MessageCode), MessageForm.MessageCode.I01604);
						string item = MessageForm.Resource.GetString(name);
						list.Add(item);
					}
					else if (this.errorMonitorError != null)
					{
						list.Add(this.errorMonitorError.Message);
					}
					else
					{
						if (this.monFinishModel.GetPreErrorData)
						{
							string name2 = Enum.GetName(typeof(MessageForm.MessageCode), MessageForm.MessageCode.I01601);
							string item2 = MessageForm.Resource.GetString(name2);
							list.Add(item2);
						}
						if (this.monFinishModel.GetErrorHistory)
						{
							string name3 = Enum.GetName(typeof(MessageForm.MessageCode), MessageForm.MessageCode.I01602);
							string item3 = string.Format(MessageForm.Resource.GetString(name3), Path.GetFullPath("UserData"));
							list.Add(item3);
						}
						if (this.dataCollectingAdrs.Any<int>())
						{
							string addressGroupString = MainteAppliCommon.GetAddressGroupString(this.dataCollectingAdrs.Distinct<int>().ToList<int>());
							string name4 = Enum.GetName(typeof(MessageForm.MessageCode), MessageForm.MessageCode.E01603);
							string item4 = string.Format(MessageForm.Resource.GetString(name4), addressGroupString);
							list.Add(item4);
						}
						if (this.dataNothingAdrs.Any<int>())
						{
							string addressGroupString2 = MainteAppliCommon.GetAddressGroupString(this.dataNothingAdrs.Distinct<int>().ToList<int>());
							string name5 = Enum.GetName(typeof(MessageForm.MessageCode), MessageForm.MessageCode.E01604);
							string item5 = string.Format(MessageForm.Resource.GetString(name5), addressGroupString2);
							list.Add(item5);
						}
						// A written error-history CSV replaces the DIP switch folder as the item
						// Explorer selects.
						if (!string.IsNullOrEmpty(this.exportedFile))
						{
							text2 = this.exportedFile;
						}
					}
				}
				if (dipSwitchCsvExported)
				{
					string name6 = Enum.GetName(typeof(MessageForm.MessageCode), MessageForm.MessageCode.I01605);
					string item6 = string.Format(MessageForm.Resource.GetString(name6), Path.GetFullPath(Path.Combine("UserData", path)));
					list.Add(item6);
				}
				// All messages are joined with ";\r\n" into one box, then Explorer opens with the
				// chosen file or folder selected.
				if (list.Any<string>())
				{
					string text3 = "";
					foreach (string value in list)
					{
						if (!string.IsNullOrEmpty(text3))
						{
							text3 += ";\r\n";
						}
						text3 += value;
					}
					MessageBox.Show(text3, MessageForm.Resource.GetString("Message"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					if (!string.IsNullOrEmpty(text2))
					{
						// Quotes are removed from the path so the quoted /select argument stays
						// well formed.
						Process.Start("EXPLORER.EXE", "/select,\"" + text2.Replace("\"", "") + "\"");
					}
				}
			}
			else
			{
				// Without saving, the session's monitor data is deleted.
				this.monitorLib.DeleteMonitorData();
			}
			this.monForm.Dispose();
			this.monitorLib.Dispose();
		}

		/// <summary>
		/// Collects pre-error data and error history per unit in ascending address order, reporting
		/// progress in equal slots per task and polling the cancel flag between steps.
		/// </summary>
		private void bgErrorMonitorWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			Thread.CurrentThread.CurrentCulture = MainProcess.mtNetLibrary.MainThreadCulture;
			Thread.CurrentThread.CurrentUICulture = MainProcess.mtNetLibrary.MainThreadCulture;
			// One task per unit, or two when both kinds are chosen.
			int count = (this.monFinishModel.GetPreErrorData && this.monFinishModel.GetErrorHistory) ? (this.unitAddress.Count<int>() * 2) : this.unitAddress.Count<int>();
			// Integer slot size: 3 units with both kinds give 6 tasks and a slot of 16; zero tasks
			// give 100.
			int step = (count == 0) ? 100 : (100 / count);
			int done = 0;
			PreErrorDataMonitor preErrorDataMonitor = new PreErrorDataMonitor(MainProcess.mtNetLibrary, MainProcess.FunctionBehavior.IFunctionDriveMonitor.GetOperationalMode(), true);
			ErrorReportHistoryLibrary errorReportHistoryLibrary = new ErrorReportHistoryLibrary(MainProcess.mtNetLibrary);
			errorReportHistoryLibrary.ProgressChanged += delegate(int progress)
			{
			};
			bool isCollecting = false;
			bool isNothing = false;
			foreach (int adr in this.unitAddress.OrderBy((int tmp) => tmp))
			{
				for (int kind = 0; kind < 2; kind++)
				{
					if (this.isCancel)
					{
						return;
					}
					// Kind 0 is pre-error data and kind 1 error history; a kind not chosen is
					// skipped without a progress step.
					if (kind == 0 && this.monFinishModel.GetPreErrorData)
					{
						this.bgErrorMonitorWorker.ReportProgress(done * step, MessageManager.GetMessage(MessageManager.MessageCode.M01703, new object[]
						{
							adr
						}));
						done++;
						preErrorDataMonitor.UnitAddress = adr;
						// Only units that support pre-error monitoring and answer the identify
						// request are read.
						if (MainProcess.mtNetLibrary.UnitAttributeInfo[adr].IUnitEnables.CanPreErrorMonitor() && preErrorDataMonitor.GetFuncitonIdentify())
						{
							int retentionSum = preErrorDataMonitor.GetPreErrorDataRetentionSum(adr);
							// Sub-step within the slot: a slot of 16 and 3 stored records give 5,
							// so the records report 0, 5 and 10 past the slot start.
							int subStep = step / retentionSum;
							for (int no = 1; no <= retentionSum; no++)
							{
								if (this.isCancel)
								{
									return;
								}
								this.bgErrorMonitorWorker.ReportProgress((done - 1) * step + subStep * (no - 1), null);
								preErrorDataMonitor.RequestID = null;
								// With one stored record no record-select request is sent; with
								// more, a record is read only when its select request succeeds.
								if (retentionSum <= 1 || preErrorDataMonitor.SendSettingPreErrData(adr, no))
								{
									PreErrorDataMonitorModel preErrorDataMonitorModel;
									PreErrorDataMonitor.GetPreErrorDataResult result = preErrorDataMonitor.GetPreErrorData(out preErrorDataMonitorModel);
									// A failed read notes collecting or no-data addresses and
									// deletes its partial monitor data.
									if (result != PreErrorDataMonitor.GetPreErrorDataResult.OK)
									{
										if (result == PreErrorDataMonitor.GetPreErrorDataResult.NG_DataCollecting)
										{
											this.dataCollectingAdrs.Add(adr);
										}
										if (result == PreErrorDataMonitor.GetPreErrorDataResult.NG_DataNothing)
										{
											this.dataNothingAdrs.Add(adr);
										}
										preErrorDataMonitor.DeleteMonitorData();
									}
									else
									{
										// Saved as address_timestamp, with _2, _3 and so on added
										// for records 2 and above.
										preErrorDataMonitor.SaveMonitorSetting(adr, string.Format("{0}_{1:yyyyMMdd_HHmmss}{2}", adr, DateTime.Now, (no >= 2) ? ("_" + no.ToString()) : ""), this.monFinishModel.Comment, this.monFinishModel.AreaName, this.monFinishModel.CustomerName, this.monFinishModel.SystemName, string.Format("{0}({1})", MainProcess.appInfo.AppVersion, MainProcess.appInfo.AppDispVersion), MainProcess.appInfo.OSVersion, MainProcess.appInfo.AppOperateMode);
									}
								}
							}
						}
					}
					else if (kind == 1 && this.monFinishModel.GetErrorHistory)
					{
						this.bgErrorMonitorWorker.ReportProgress(done * step, MessageManager.GetMessage(MessageManager.MessageCode.M01704, new object[]
						{
							adr
						}));
						done++;
						if (MainProcess.mtNetLibrary.UnitAttributeInfo[adr].IUnitEnables.CanErrorHistory())
						{
							// An empty CSV means no history; the collecting and no-data flags
							// decide which list gets the address.
							string csv = errorReportHistoryLibrary.MakeCsvString(adr, ",", ref isCollecting, ref isNothing);
							if (string.IsNullOrEmpty(csv))
							{
								if (isCollecting)
								{
									this.dataCollectingAdrs.Add(adr);
								}
								if (isNothing)
								{
									this.dataNothingAdrs.Add(adr);
								}
							}
							else
							{
								// Files go to UserData named by a three-digit address and a
								// timestamp; the first one written is remembered for Explorer.
								string filePath = Path.Combine("UserData", string.Format("{0}.csv", adr.ToString("000") + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss")));
								if (string.IsNullOrEmpty(this.exportedFile))
								{
									this.exportedFile = filePath;
								}
								// Written in Shift_JIS; FileMode.Create overwrites a file of the
								// same name.
								using (StreamWriter streamWriter = new StreamWriter(File.Open(filePath, FileMode.Create), Encoding.GetEncoding("Shift_JIS")))
								{
									streamWriter.Write(csv);
								}
							}
						}
					}
				}
			}
			// A final 100 is sent and held for 300 ms so the full bar is visible before the form
			// closes.
			if (!this.isCancel)
			{
				this.bgErrorMonitorWorker.ReportProgress(100, null);
				Thread.Sleep(300);
			}
		}

		/// <summary>
		/// Runs on the UI thread; a null UserState updates only the bar.
		/// </summary>
		private void bgErrorMonitorWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			string message = (string)e.UserState;
			this.waitErrorMonitorForm.SetProgress(e.ProgressPercentage);
			if (message != null)
			{
				this.waitErrorMonitorForm.SetMessage(message);
			}
		}

		private void bgErrorMonitorWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// The error is stored before the form closes, so the finish handler sees it when
			// ShowDialog returns.
			this.errorMonitorError = e.Error;
			this.waitErrorMonitorForm.Close();
			this.waitErrorMonitorForm.Dispose();
		}

		/// <summary>
		/// Error-data options are switched off when a USB-serial conversion connection is active.
		/// </summary>
		private void BeforeOpenMonitorFinishDialog(MonitorFinishDialogForm monitorFinishDialogForm)
		{
			if (MainProcess.mtNetLibrary.OpeMode.UsbSerialConversionInformation.IsActive)
			{
				monitorFinishDialogForm.PreErrorDataEnabled = false;
				monitorFinishDialogForm.ErrorHistoryEnabled = false;
			}
		}

		/// <summary>
		/// Runs the operation recorded in operationEnum while the monitor is paused, then resumes
		/// it and releases the form's waiting state.
		/// </summary>
		private void OpeFunc(object sender, EventArgs e)
		{
			switch (this.operationEnum)
			{
			case MonitorMain.OperationEnum.DriveOperate:
				this.OpeDrive();
				break;
			case MonitorMain.OperationEnum.AuBuOpetate:
				this.OpeAuBu();
				break;
			case MonitorMain.OperationEnum.BcOperate:
				this.OpeBc();
				break;
			case MonitorMain.OperationEnum.BsOperate:
				this.OpeBs();
				break;
			case MonitorMain.OperationEnum.HvrfOpetate:
				this.OpeHvrf();
				break;
			case MonitorMain.OperationEnum.CeOperate:
				this.OpeCe();
				break;
			case MonitorMain.OperationEnum.HuOperate:
				this.OpeHu();
				break;
			case MonitorMain.OperationEnum.OcLevOperate:
				this.OpeOcLev();
				break;
			case MonitorMain.OperationEnum.LevDiagSetting:
				this.OpeLevDiagSetting();
				break;
			case MonitorMain.OperationEnum.LevDiag:
				this.OpeLevDiag();
				break;
			case MonitorMain.OperationEnum.ManualCommand:
				this.OpeManualCommand();
				break;
			case MonitorMain.OperationEnum.CompFrequencyOperation:
				this.OpeCompFrequencyOperation();
				break;
			case MonitorMain.OperationEnum.OptionalSetting:
				this.OpeOptionalSetting();
				break;
			case MonitorMain.OperationEnum.MaintenanceData:
				this.OpeMaintenanceData();
				break;
			}
			// OpeLevDiag resumes the monitor itself on every path, so it is not resumed again
			// here.
			if (this.operationEnum == MonitorMain.OperationEnum.LevDiag)
			{
				return;
			}
			this.monitorLib.ResumeMonitor();
			this.monForm.ReleaseOperationWaiting();
		}

		/// <summary>
		/// Returns the first address in the session with attribute code 131, or -1 when there is
		/// none.
		/// </summary>
		private int GetHighLowPressUnitAdrs()
		{
			for (int i = 0; i < this.unitAddress.Length; i++)
			{
				if (MainProcess.mtNetLibrary.UnitAttributeInfo[this.unitAddress[i]].AttributeCode == 131)
				{
					return this.unitAddress[i];
				}
			}
			return -1;
		}

		/// <summary>
		/// Chooses a unit for the drive operation form and shows it modally over the monitor form.
		/// </summary>
		private void OpeDrive()
		{
			int dispadr = -1;
			int ocAdr = this.GetHighLowPressUnitAdrs();
			if (ocAdr != -1)
			{
				// Among units connected to the first attribute code 131 unit, the last listed one
				// with an operable listed attribute code that is in this session wins.
				foreach (Units units in MainProcess.mtNetLibrary.UnitAttributeInfo[ocAdr].ConnectInfo.UnitList)
				{
					int attributeCode = units.AttributeCode;
					if (attributeCode == 128 || attributeCode == 129 || attributeCode == 130 || attributeCode == 137 || attributeCode == 138 || attributeCode == 145 || attributeCode == 146)
					{
						if (Array.IndexOf<int>(this.unitAddress, units.Address) > -1 && MainProcess.mtNetLibrary.UnitAttributeInfo[units.Address].IUnitEnables.CanOperate())
						{
							dispadr = units.Address;
						}
					}
				}
			}
			// Fallback: the first operable session unit whose attribute code is not 132, 166, 167,
			// 168, 192 or 193.
			if (dispadr == -1)
			{
				for (int i = 0; i < this.unitAddress.Length; i++)
				{
					UnitAttribute unitAttribute = MainProcess.mtNetLibrary.UnitAttributeInfo[this.unitAddress[i]];
					if (unitAttribute.IUnitEnables.CanOperate() && unitAttribute.AttributeCode != 132 && unitAttribute.AttributeCode != 166 && unitAttribute.AttributeCode != 167 && unitAttribute.AttributeCode != 168 && unitAttribute.AttributeCode != 193 && unitAttribute.AttributeCode != 192)
					{
						dispadr = unitAttribute.Address;
						break;
					}
				}
			}
			if (dispadr != -1)
			{
				if (this.driveOperationLib == null)
				{
					this.driveOperationLib = new DriveOperationLibrary(MainProcess.mtNetLibrary);
				}
				// The shared drive library is passed by ref so the form can replace it; it is kept
				// for UnlockAll at the end.
				Forms.DriveOperation.DriveOperationForm driveOperationForm = new Forms.DriveOperation.DriveOperationForm(dispadr, true, ref this.driveOperationLib);
				driveOperationForm.ShowDialog(monForm);
				driveOperationForm.Dispose();
			}
		}

		/// <summary>
		/// Same choice as OpeDrive but for attribute codes 192 and 193, with a form that gets no
		/// shared drive library.
		/// </summary>
		private void OpeAuBu()
		{
			int dispadr = -1;
			int ocAdr = this.GetHighLowPressUnitAdrs();
			if (ocAdr != -1)
			{
				foreach (Units units in MainProcess.mtNetLibrary.UnitAttributeInfo[ocAdr].ConnectInfo.UnitList)
				{
					int attributeCode = units.AttributeCode;
					if ((attributeCode == 193 || attributeCode == 192) && Array.IndexOf<int>(this.unitAddress, units.Address) > -1 && MainProcess.mtNetLibrary.UnitAttributeInfo[units.Address].IUnitEnables.CanOperate())
					{
						dispadr = units.Address;
					}
				}
			}
			if (dispadr == -1)
			{
				for (int i = 0; i < this.unitAddress.Length; i++)
				{
					UnitAttribute unitAttribute = MainProcess.mtNetLibrary.UnitAttributeInfo[this.unitAddress[i]];
					if (unitAttribute.IUnitEnables.CanOperate())
					{
						int attributeCode2 = unitAttribute.AttributeCode;
						if (attributeCode2 == 193 || attributeCode2 == 192)
						{
							dispadr = unitAttribute.Address;
							break;
						}
					}
				}
			}
			if (dispadr != -1)
			{
				Forms.DriveOperation.DriveOperationForm driveOperationForm = new Forms.DriveOperation.DriveOperationForm(dispadr, true);
				driveOperationForm.ShowDialog(monForm);
				driveOperationForm.Dispose();
			}
		}

		/// <summary>
		/// Opens the newer or older BC form for the first operable attribute code 132 unit and
		/// keeps its restore entries for the end of the session.
		/// </summary>
		private void OpeBc()
		{
			int num = -1;
			for (int i = 0; i < this.unitAddress.Length; i++)
			{
				if (MainProcess.mtNetLibrary.UnitAttributeInfo[this.unitAddress[i]].IUnitEnables.CanOperate() && MainProcess.mtNetLibrary.UnitAttributeInfo[this.unitAddress[i]].AttributeCode == 132)
				{
					num = this.unitAddress[i];
					break;
				}
			}
			if (num != -1)
			{
				if (DriveOperationNewBcForm.IsTargetUnit(MainProcess.mtNetLibrary.UnitAttributeInfo[num]))
				{
					using (DriveOperationNewBcForm driveOperationNewBcForm = new DriveOperationNewBcForm(num, true, this.owner))
					{
						driveOperationNewBcForm.ShowDialog(monForm);
						// Restore entries are collected after the dialog closes, while the form
						// still exists.
						this.bcRestoreUnitList.AddRange(driveOperationNewBcForm.GetRestoreUnit());
						return;
					}
				}
				Forms.DriveOperation.DriveOperationBcForm driveOperationBcForm = new Forms.DriveOperation.DriveOperationBcForm(num, true);
				driveOperationBcForm.ShowDialog(monForm);
				this.bcRestoreUnitList.AddRange(driveOperationBcForm.GetRestoreUnits());
				driveOperationBcForm.Dispose();
			}
		}

		/// <summary>
		/// Same as OpeBc for the first operable attribute code 166 unit.
		/// </summary>
		private void OpeBs()
		{
			int num = -1;
			for (int i = 0; i < this.unitAddress.Length; i++)
			{
				if (MainProcess.mtNetLibrary.UnitAttributeInfo[this.unitAddress[i]].IUnitEnables.CanOperate() && MainProcess.mtNetLibrary.UnitAttributeInfo[this.unitAddress[i]].AttributeCode == 166)
				{
					num = this.unitAddress[i];
					break;
				}
			}
			if (num != -1)
			{
				if (DriveOperationNewBcForm.IsTargetUnit(MainProcess.mtNetLibrary.UnitAttributeInfo[num]))
				{
					using (DriveOperationNewBcForm driveOperationNewBcForm = new DriveOperationNewBcForm(num, true, this.owner))
					{
						driveOperationNewBcForm.ShowDialog(monForm);
						this.bcRestoreUnitList.AddRange(driveOperationNewBcForm.GetRestoreUnit());
						return;
					}
				}
				Forms.DriveOperation.DriveOperationBcForm driveOperationBcForm = new Forms.DriveOperation.DriveOperationBcForm(num, true);
				driveOperationBcForm.ShowDialog(monForm);
				this.bcRestoreUnitList.AddRange(driveOperationBcForm.GetRestoreUnits());
				driveOperationBcForm.Dispose();
			}
		}

		/// <summary>
		/// Opens the HVRF form for the first operable unit with attribute code 167 or 168.
		/// </summary>
		private void OpeHvrf()
		{
			int dispadr = -1;
			for (int i = 0; i < this.unitAddress.Length; i++)
			{
				if (MainProcess.mtNetLibrary.UnitAttributeInfo[this.unitAddress[i]].IUnitEnables.CanOperate() && (MainProcess.mtNetLibrary.UnitAttributeInfo[this.unitAddress[i]].AttributeCode == 167 || MainProcess.mtNetLibrary.UnitAttributeInfo[this.unitAddress[i]].AttributeCode == 168))
				{
					dispadr = this.unitAddress[i];
					break;
				}
			}
			if (dispadr != -1)
			{
				Forms.DriveOperation.DriveOperationHVRFForm driveOperationHVRFForm = new Forms.DriveOperation.DriveOperationHVRFForm(dispadr);
				driveOperationHVRFForm.ShowDialog(monForm);
				driveOperationHVRFForm.Dispose();
			}
		}

		/// <summary>
		/// Opens the CE form for the first unit passing both checks, or shows error E03202 when
		/// none does.
		/// </summary>
		private void OpeCe()
		{
			int num = -1;
			for (int i = 0; i < this.unitAddress.Length; i++)
			{
				if (this.CheckCanCeOperation(this.unitAddress[i]) && DriveOperationCeForm.CheckCanOperate(MainProcess.mtNetLibrary.UnitAttributeInfo[this.unitAddress[i]], false))
				{
					num = this.unitAddress[i];
					break;
				}
			}
			if (num != -1)
			{
				DriveOperationCeForm driveOperationCeForm = new DriveOperationCeForm(num);
				driveOperationCeForm.ShowDialog(monForm);
				driveOperationCeForm.Dispose();
				return;
			}
			this.messageBox(this.owner, MessageForm.Resource.GetString(Enum.GetName(typeof(MessageForm.MessageCode), MessageForm.MessageCode.E03202)), MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}

		/// <summary>
		/// Opens the humidifier form for the first qualifying unit with the shared HVRF library, or
		/// shows error E01503 when none qualifies.
		/// </summary>
		private void OpeHu()
		{
			int num = -1;
			for (int i = 0; i < this.unitAddress.Length; i++)
			{
				if (this.CheckCanHuOperation(this.unitAddress[i]))
				{
					num = this.unitAddress[i];
					break;
				}
			}
			if (num != -1)
			{
				if (this.driveOperationHVRFLib == null)
				{
					this.driveOperationHVRFLib = new DriveOperationHVRF(MainProcess.mtNetLibrary);
				}
				using (DriveOperationHuForm driveOperationHuForm = new DriveOperationHuForm(num, this.driveOperationHVRFLib, false))
				{
					driveOperationHuForm.ShowDialog(monForm);
					return;
				}
			}
			this.messageBox(this.owner, MessageForm.Resource.GetString(Enum.GetName(typeof(MessageForm.MessageCode), MessageForm.MessageCode.E01503)), MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}

		/// <summary>
		/// Opens the outdoor LEV form for the first attribute code 131 unit, when its
		/// compressor-frequency check passes.
		/// </summary>
		private void OpeOcLev()
		{
			int num = -1;
			if ((num = this.GetHighLowPressUnitAdrs()) != -1)
			{
				OcLevOperationForm ocLevOperationForm = new OcLevOperationForm(num, this.levStatusModel, this.compFrequencyOperationModel);
				if (ocLevOperationForm.CheckCompFrequencyMonitor(num))
				{
					ocLevOperationForm.ShowDialog(monForm);
					// The form's returned states replace the session's, so the end worker restores
					// what the form fixed.
					this.levStatusModel = ocLevOperationForm.GetSendedFixedStatus();
					this.compFrequencyOperationModel = ocLevOperationForm.GetCompFrequencyStatus();
					ocLevOperationForm.Dispose();
				}
			}
		}

		/// <summary>
		/// Edits the LEV diagnosis conditions in a modal dialog.
		/// </summary>
		private void OpeLevDiagSetting()
		{
			using (LevDiagnosisConditionForm levDiagnosisConditionForm = new LevDiagnosisConditionForm(LevDiagnosisConditionForm.eDisplayType.Editable))
			{
				levDiagnosisConditionForm.ShowDialog(monForm);
			}
		}

		/// <summary>
		/// Starts LEV diagnosis when the units qualify; the form runs beside the monitor and gets
		/// each cycle through levDiagEvt.
		/// </summary>
		private void OpeLevDiag()
		{
			int unitAdrs = this.GetHighLowPressUnitAdrs();
			if (!this.CheckLevDiagUnit(unitAdrs))
			{
				this.monitorLib.ResumeMonitor();
				this.monForm.ReleaseOperationWaiting();
				return;
			}
			// Only one diagnosis runs at a time.
			if (this.levDiagnosisForm != null)
			{
				this.monitorLib.ResumeMonitor();
				this.monForm.ReleaseOperationWaiting();
				return;
			}
			this.levDiagnosisForm = new LevDiagnosisForm(this.monitorLib.CycleNumber, this.monitorLib.MonitorCycle, unitAdrs);
			this.levDiagnosisForm.TopMost = true;
			this.levDiagnosisForm.LevDiagCompleted += this.levDiagForm_LevDiagCompleted;
			this._levDiagEvt += this.levDiagnosisForm.LevDiagFunction;
			// The monitor is resumed and the waiting state reset before being set again, so
			// monitoring continues while the form keeps operations blocked.
			this.monitorLib.ResumeMonitor();
			this.monForm.ReleaseOperationWaiting();
			this.monForm.SetOperationWaiting();
			this.levDiagnosisForm.Show(monForm);
		}

		/// <summary>
		/// Manual commands target the first session unit; with no units nothing opens.
		/// </summary>
		private void OpeManualCommand()
		{
			if (this.unitAddress.Length != 0)
			{
				SendManualCommandForm sendManualCommandForm = new SendManualCommandForm(this.unitAddress[0]);
				sendManualCommandForm.ShowDialog(monForm);
				sendManualCommandForm.Dispose();
			}
		}

		private void OpeCompFrequencyOperation()
		{
			CompFrequencyOperationForm compFrequencyOperationForm = new CompFrequencyOperationForm(MainProcess.mtNetLibrary);
			// Passed by ref so the form can replace the LEV and frequency states that the end
			// worker restores.
			compFrequencyOperationForm.ShowCompFrequencyOperationForm(this.monForm, this.unitAddress, ref this.levStatusModel, ref this.compFrequencyOperationModel);
			compFrequencyOperationForm.Dispose();
		}

		/// <summary>
		/// Opens the optional configuration for the first session unit, modal without an owner.
		/// </summary>
		private void OpeOptionalSetting()
		{
			OptionalConfigurationForm optionalConfigurationForm = new OptionalConfigurationForm(this.unitAddress[0]);
			optionalConfigurationForm.ShowDialog();
			optionalConfigurationForm.Dispose();
		}

		private void OpeMaintenanceData()
		{
			BatchAcquisitionMainForm batchAcquisitionMainForm = new BatchAcquisitionMainForm(MainProcess.mtNetLibrary);
			batchAcquisitionMainForm.ShowDialog();
			batchAcquisitionMainForm.Dispose();
		}

		/// <summary>
		/// Checks in turn that LEV diagnosis can run and shows a specific message for the first
		/// failing check; the later checks run only while all earlier ones pass.
		/// </summary>
		private bool CheckLevDiagUnit(int adr)
		{
			MonitorTableLoader.CheckTableResult resultCheckTable = default(MonitorTableLoader.CheckTableResult);
			bool result = true;
			int num = 0;
			for (int i = 0; i < this.unitAddress.Length; i++)
			{
				if (MainProcess.mtNetLibrary.UnitAttributeInfo[this.unitAddress[i]].AttributeCode == 131)
				{
					num++;
				}
			}
			// Exactly one attribute code 131 unit must be in the session.
			if (num != 1)
			{
				result = false;
			}
			if (result)
			{
				// Collects the other session units that support status monitoring.
				List<int> list = new List<int>();
				for (int j = 0; j < this.unitAddress.Length; j++)
				{
					if (this.unitAddress[j] != adr && MainProcess.mtNetLibrary.UnitAttributeInfo[this.unitAddress[j]].IUnitEnables.CanStatusMonitor())
					{
						list.Add(this.unitAddress[j]);
					}
				}
				int num2 = 0;
				// Every status-monitorable connected unit with a valid table must be in the
				// session, and the counts must match: session {10, 11} passes with connected {10,
				// 11} but fails with {10, 11, 12} or {10}.
				foreach (Units units in MainProcess.mtNetLibrary.UnitAttributeInfo[adr].ConnectInfo.UnitList)
				{
					string empty = "";
					string empty2 = "";
					if (MainProcess.mtNetLibrary.UnitAttributeInfo[units.Address].IUnitEnables.CanStatusMonitor() && this.monitorLib.CheckTableFile(units.Address, ref empty, ref empty2, out resultCheckTable))
					{
						if (!list.Contains(units.Address))
						{
							result = false;
							break;
						}
						num2++;
					}
				}
				if (result && num2 != list.Count)
				{
					result = false;
				}
			}
			if (!result)
			{
				this.messageBox(this.owner, Resources.MonitorMain_010, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			// Online tables are read even when an earlier check failed.
			MonitorDispTbl[][] monitorDispTbl = this.monitorLib.GetMonitorDispTbl(true);
			if (result)
			{
				bool flag = false;
				for (int k = 0; k < this.unitAddress.Length; k++)
				{
					if (this.unitAddress[k] == adr)
					{
						if (k >= monitorDispTbl.GetLength(0))
						{
							break;
						}
						foreach (MonitorDispTbl monitorDispTbl2 in monitorDispTbl[k])
						{
							// The outdoor unit's rows must include an item named "63HS".
							if (monitorDispTbl2.ItemName.Trim().Equals("63HS"))
							{
								flag = true;
								break;
							}
						}
						break;
					}
				}
				if (!flag)
				{
					result = false;
				}
				if (!result)
				{
					this.messageBox(this.owner, Resources.MonitorMain_011, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
			List<int> list2 = new List<int>();
			if (result)
			{
				foreach (Units units2 in MainProcess.mtNetLibrary.UnitAttributeInfo[adr].ConnectInfo.UnitList)
				{
					// At least two connected attribute code 128 units that support status
					// monitoring are needed.
					if (units2.AttributeCode == 128 && MainProcess.mtNetLibrary.UnitAttributeInfo[units2.Address].IUnitEnables.CanStatusMonitor())
					{
						list2.Add(units2.Address);
					}
				}
				if (list2.Count < 2)
				{
					result = false;
				}
				if (!result)
				{
					this.messageBox(this.owner, Resources.MonitorMain_012, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
			if (result)
			{
				// Each of those units must be in the session and have an "03HS38" value of at
				// least LowerLimitTH1.
				int lowerLimitTH = new LevDiagCondSettingManager().GetLevDiagCondSetr2().LowerLimitTH1;
				for (int l = 0; l < this.unitAddress.Length; l++)
				{
					if (list2.Contains(this.unitAddress[l]))
					{
						// Found units are removed, so any left afterwards are not in the session
						// and fail the check.
						list2.Remove(this.unitAddress[l]);
						bool flag2 = false;
						if (l < monitorDispTbl.GetLength(0))
						{
							foreach (MonitorDispTbl monitorDispTbl3 in monitorDispTbl[l])
							{
								if (monitorDispTbl3.ItemName.Trim().Equals("03HS38"))
								{
									// Conversion.Val gives 0 for non-numeric text, which fails the
									// limit when it is above 0.
									if (!(Conversion.Val(monitorDispTbl3.ItemValue) >= lowerLimitTH))
									{
										break;
									}
									flag2 = true;
									break;
								}
							}
						}
						if (!flag2)
						{
							result = false;
							break;
						}
					}
				}
				if (list2.Count > 0)
				{
					result = false;
				}
				if (!result)
				{
					this.messageBox(this.owner, string.Format(Resources.MonitorMain_013, lowerLimitTH), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
			return result;
		}

		/// <summary>
		/// Stops feeding cycles to the diagnosis form and clears it so a new diagnosis can start.
		/// </summary>
		private void levDiagForm_LevDiagCompleted(object sender, LevDiagCompletedArgs e)
		{
			this._levDiagEvt -= this.levDiagnosisForm.LevDiagFunction;
			this.levDiagnosisForm = null;
			this.monForm.ReleaseOperationWaiting();
		}

		private void bcAutoDiagForm_BCAutoDiagCompleted(object sender, EventArgs e)
		{
			this.bcAutoDiagForm = null;
			this.monForm.ReleaseOperationWaiting();
		}

		/// <summary>
		/// Raises MonitorFormCreated with the current form, reading the delegate once before the
		/// null check.
		/// </summary>
		protected virtual void InvokeMonitorFormCreated()
		{
			MonitorMain.MonitorFormCreatedHandler monitorFormCreatedHandler = this.monitorFormCreated;
			if (monitorFormCreatedHandler == null)
			{
				return;
			}
			monitorFormCreatedHandler(this.MonForm);
		}

		public bool CanDispClassicForm
		{
			get
			{
				return this.displayClassicForm;
			}
		}

		public bool CanDispTrendForm
		{
			get
			{
				return this.displayTrendForm;
			}
		}

		public List<int> GetSlimUnitAdrs
		{
			get
			{
				return this.monitorLib.GetSlimUnitAdrs();
			}
		}

		public int CycleNumber
		{
			get
			{
				return this.monitorLib.CycleNumber;
			}
		}

		public int CycleNumberMin
		{
			get
			{
				return this.monitorLib.CycleNumberMin;
			}
		}

		public int CycleNumberMax
		{
			get
			{
				return this.monitorLib.CycleNumberMax;
			}
		}

		public int CycleNumberOffline
		{
			get
			{
				return this.monitorLib.CycleNumberOffline;
			}
			set
			{
				this.monitorLib.CycleNumberOffline = value;
			}
		}

		public int MonitorCycle
		{
			get
			{
				return this.monitorLib.MonitorCycle;
			}
		}

		public string MonitorName
		{
			get
			{
				return this.monitorLib.MonitorName;
			}
		}

		public int[] UnitAddress
		{
			get
			{
				return this.unitAddress;
			}
		}

		/// <summary>
		/// True when any session unit has attribute code 131 or 155.
		/// </summary>
		public bool CanUseOcLevOperation
		{
			get
			{
				int[] array = this.unitAddress;
				for (int i = 0; i < array.Length; i++)
				{
					int num = array[i];
					if (MainProcess.mtNetLibrary.UnitAttributeInfo[num].AttributeCode == 131 || MainProcess.mtNetLibrary.UnitAttributeInfo[num].AttributeCode == 155)
					{
						return true;
					}
				}
				return false;
			}
		}

		/// <summary>
		/// True when any session unit has one of the listed attribute codes and can be operated.
		/// </summary>
		public bool CanUseIcOperation
		{
			get
			{
				int[] array = this.unitAddress;
				for (int i = 0; i < array.Length; i++)
				{
					int num = array[i];
					if ((MainProcess.mtNetLibrary.UnitAttributeInfo[num].AttributeCode == 128 || MainProcess.mtNetLibrary.UnitAttributeInfo[num].AttributeCode == 145 || MainProcess.mtNetLibrary.UnitAttributeInfo[num].AttributeCode == 146 || MainProcess.mtNetLibrary.UnitAttributeInfo[num].AttributeCode == 130 || MainProcess.mtNetLibrary.UnitAttributeInfo[num].AttributeCode == 138 || MainProcess.mtNetLibrary.UnitAttributeInfo[num].AttributeCode == 137) && MainProcess.mtNetLibrary.UnitAttributeInfo[num].IUnitEnables.CanOperate())
					{
						return true;
					}
				}
				return false;
			}
		}

		/// <summary>
		/// True when any session unit has attribute code 192 or 193.
		/// </summary>
		public bool CanUseAuBuOperation
		{
			get
			{
				int[] array = this.unitAddress;
				for (int i = 0; i < array.Length; i++)
				{
					int num = array[i];
					if (MainProcess.mtNetLibrary.UnitAttributeInfo[num].AttributeCode == 193 || MainProcess.mtNetLibrary.UnitAttributeInfo[num].AttributeCode == 192)
					{
						return true;
					}
				}
				return false;
			}
		}

		public bool CanUseBcOperation
		{
			get
			{
				int[] array = this.unitAddress;
				for (int i = 0; i < array.Length; i++)
				{
					if (MainProcess.mtNetLibrary.UnitAttributeInfo[array[i]].AttributeCode == 132)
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
				int[] array = this.unitAddress;
				for (int i = 0; i < array.Length; i++)
				{
					if (MainProcess.mtNetLibrary.UnitAttributeInfo[array[i]].AttributeCode == 166)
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
				int[] array = this.unitAddress;
				for (int i = 0; i < array.Length; i++)
				{
					int num = array[i];
					if (MainProcess.mtNetLibrary.UnitAttributeInfo[num].AttributeCode == 167 || MainProcess.mtNetLibrary.UnitAttributeInfo[num].AttributeCode == 168)
					{
						return true;
					}
				}
				return false;
			}
		}

		/// <summary>
		/// True when any session unit passes CheckCanCeOperation.
		/// </summary>
		public bool CanUseCeOperation
		{
			get
			{
				return this.unitAddress.Any((int tmp) => this.CheckCanCeOperation(tmp));
			}
		}

		public bool CanUseHuOperation
		{
			get
			{
				return this.unitAddress.Any(new Func<int, bool>(this.CheckCanHuOperation));
			}
		}

		/// <summary>
		/// True when slim units exist and none of them has IsIdentificationAIC set.
		/// </summary>
		public bool CanUseSlimFunction
		{
			get
			{
				List<int> getSlimUnitAdrs = this.monitorLib.GetSlimUnitAdrs();
				return getSlimUnitAdrs.Count > 0 && !getSlimUnitAdrs.Where((int unitAdr) => MainProcess.mtNetLibrary.UnitAttributeInfo[unitAdr].IsIdentificationAIC).Any<int>();
			}
		}

		/// <summary>
		/// Snapshot callback of ReadIdetifies: copies every unit's rows into spread rows and
		/// appends them to the past-data window.
		/// </summary>
		private void AddPastMonitorDispModel(MonitorDispTbl[][] dispTbl, int ident)
		{
			Dictionary<int, MonitorDispSpreadTbl[]> dictionary = new Dictionary<int, MonitorDispSpreadTbl[]>();
			for (int i = 0; i < this.UnitAddress.Length; i++)
			{
				dictionary[this.UnitAddress[i]] = new MonitorDispSpreadTbl[dispTbl[i].Length];
				for (int k = 0; k < dispTbl[i].Length; k++)
				{
					dictionary[this.UnitAddress[i]][k] = new MonitorDispSpreadTbl(dispTbl[i][k]);
				}
			}
			this.pastMonitorDispModelDictionary.Add(dictionary);
		}

		/// <summary>
		/// Invoked on the wait form's thread by WaitShow.
		/// </summary>
		private void waitFormVisibleTrue()
		{
			this.waitForm.Show();
		}

		private void waitFormVisibleFalse()
		{
			this.waitForm.Hide();
		}

		internal enum DispMode
		{
			TrendForm,
			ClassicForm
		}

		/// <summary>
		/// Signature of EndMoitor and PreEndMoitor subscribers.
		/// </summary>
		public delegate void EndEventHandler();

		public delegate void MonitorFormCreatedHandler(IMonitorForm form);

		/// <summary>
		/// Operations OpeFunc can run; None is never assigned in the code shown.
		/// </summary>
		private enum OperationEnum
		{
			DriveOperate,
			AuBuOpetate,
			BcOperate,
			BsOperate,
			OcLevOperate,
			HvrfOpetate,
			CeOperate,
			LevDiagSetting,
			LevDiag,
			ManualCommand,
			CompFrequencyOperation,
			OptionalSetting,
			MaintenanceData,
			HuOperate,
			None
		}

		internal enum UnitDispType
		{
			TrendType,
			ClassicType
		}

		/// <summary>
		/// Matches messageBox, so the method can re-invoke itself through Control.Invoke.
		/// </summary>
		private delegate DialogResult messageBoxDelegate(IWin32Window owner, string text, MessageBoxButtons button, MessageBoxIcon icon);
	}
}
