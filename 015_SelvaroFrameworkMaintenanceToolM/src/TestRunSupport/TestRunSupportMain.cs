/*
 * Runs a guided test run for outdoor units, from choosing target units to a live monitor session
 * that ends by saving result files. The caller constructs the object and calls Run. Run scans
 * candidate addresses, asks for settings until preparation succeeds, then opens the monitor. Each
 * monitor cycle pauses the monitor, feeds every per-unit logic object on a background worker, and
 * then resumes. The status field, the pause flag and a static lock make the final stop and the log
 * save happen once, whichever path (last cycle, graph closed, monitor ended) reaches them first.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Graph;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.TestRunSupport;
using Selvaro.Framework.CommunicationEngine.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunSupport
{
    using MonitorMain = Forms.OperationMonitor.MonitorMain;

    /// <summary>
    /// One instance drives one test run; its fields hold per-run state that the monitor and graph
    /// callbacks share.
    /// </summary>
    public class TestRunSupportMain
    {
        /// <summary>
        /// One logic object per selected address, created in Start and used by every later cycle,
        /// the stop step and the log save.
        /// </summary>
        List<IRefCheckProcessor> monitorLogic;
        MainteToolNetLibrary cMainteToolNet;
        Form ownerForm;
        /// <summary>
        /// Placeholder file held open in the save folder while monitoring runs; whichever of
        /// CompleteMonitor or the monitor end handler runs first closes and deletes it, and then
        /// sets the field to null.
        /// </summary>
        FileStream fsTmpFile = null;
        private const string SAVE_TMP_FILE_NAME = "dammy";
        ILogOutput logWriter;
        /// <summary>
        /// Once true, PreMonitorMainProcess returns early, so the extra display rows are added only
        /// on the first paused cycle.
        /// </summary>
        bool isFirstMonitoring;
        /// <summary>
        /// True while a cycle is being processed inside a forced pause, so the stop paths do not
        /// request a second pause.
        /// </summary>
        bool isPausing;
        DateTime startTime;
        int lastCycle;
        /// <summary>
        /// Moves None to Running in Run, to Finalizing when a stop is requested, and to Finalized
        /// when CompleteMonitor finishes.
        /// </summary>
        Status status = Status.None;
        /// <summary>
        /// Wait dialog shown when the graph window is closing; CompleteMonitor closes it.
        /// </summary>
        WaitMonitorForm finalizeForm = null;
        /// <summary>
        /// Stays null when the graph is not shown, which turns UpdateGraph into a no-op.
        /// </summary>
        GraphForm2 gForm = null;
        TestRunGraphData testRunGraphData;

        /// <summary>
        /// Cycle number at which monitoring completes automatically; Start replaces this default
        /// with the parameter's final cycle number.
        /// </summary>
        int MaxCycleNo = 60;
        /// <summary>
        /// Both events start with an empty handler, so they can be raised without a null check.
        /// </summary>
        public event EventHandler<IndividualMonitorCompletedEventArgs> OnIndividualMonitorCompleted = (s, e) => { };
        public event EventHandler<EventArgs> OnTestRunCompleted = (s, e) => { };

        /// <summary>
        /// Run lifecycle used to stop cycle processing and to make the final stop step run once.
        /// </summary>
        enum Status
        {
            None,
            Running,
            Finalizing,
            Finalized
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="lib"></param>
        /// <param name="owner"></param>
        public TestRunSupportMain(MainteToolNetLibrary lib, Form owner)
        {
            // Stores the shared library whose unit attribute table is read and updated throughout
            // the run.
            this.cMainteToolNet = lib;
            this.ownerForm = owner;
            this.logWriter = LogManager.GetLogOutputInstance(LogType.File);
        }

        /// <summary>
        /// テスト運転サポート処理
        /// </summary>
        public void Run()
        {
            // Running must be set before any cycle runs, because MainProc skips real processing in
            // any other state.
            this.status = Status.Running;
            this.startTime = DateTime.Now;

            // A fresh Parameter decides which judging algorithm is used, and the same instance
            // later supplies the thresholds used by Start.
            Parameter refCheckParameter = new Parameter();
            // A null result selects the built-in TestRunSupportLib logic path everywhere below.
            IRefCheckExLib exLib = CreateRefCheckExLib(refCheckParameter);

            IEnumerable<int> selectedAddress;
            // Cancel in the scan progress dialog ends the run at once and still raises the
            // completion event.
            if (SelectedAddressTarget(exLib, out selectedAddress) == DialogResult.Cancel)
            {
                this.OnTestRunCompleted(this, new EventArgs());
                return;
            }

            // Defaults for the first settings dialog; the scanned addresses are preselected and
            // the folder and property name start empty.
            TestRunSettingForm.Setting initSetting = new TestRunSettingForm.Setting()
            {
                SelectedAddress = selectedAddress.ToList(),
                Mode = eDriveMode.Standard,
                Folder = "",
                PropertyName = "",
                UnitParams = new Dictionary<int, TestRunSupportLib.UnitParam>()
            };

            TestRunSettingForm.Setting setting;
            // The settings dialog is shown again after each failed start until preparation
            // succeeds or the user cancels.
            while (true)
            {
                if (this.DialogSetting(selectedAddress, initSetting, out setting, exLib) == DialogResult.Cancel)
                {
                    this.OnTestRunCompleted(this, new EventArgs());
                    return;
                }

                try
                {
                    // Keeps a deep copy of the settings just entered, so a retry after an error
                    // reopens the dialog with the user's values.
                    initSetting = MntCommon.DeepCopy(setting);
                    this.Start(setting, refCheckParameter, exLib);
                    break;
                }
                catch (Exception e)
                {
                    // A TestRunException shows its own message; any other error shows a generic
                    // message, and then the loop repeats.
                    this.logWriter.OutputLog(e.Message);
                    if (e is TestRunException)
                        MessageBox.Show(e.Message);
                    else
                        MessageBox.Show(Properties.Resources.TestRunSupport_Message_Error);
                }
            }

            // 監視画面表示
            this.DispMonitorForm(setting, exLib);
        }

        /// <summary>
        /// 判定アルゴリズム別の評価ロジッククラスのオブジェクトを生成
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        private IRefCheckExLib CreateRefCheckExLib(Parameter param)
        {
            // Only algorithm value 2 gets an external evaluation library; every other value
            // returns null.
            return (param.RefJudgeAlgorithm == 2) ? new RefCheck_AlgoB_Lib(this.logWriter, param) : (IRefCheckExLib)null;
        }

        /// <summary>
        /// 対象１次アドレスの選択
        /// </summary>
        /// <returns></returns>
        private DialogResult SelectedAddressTarget(IRefCheckExLib exLib, out IEnumerable<int> selectedAddress)
        {
            // The out list is the same list the worker fills, so the caller sees the addresses
            // added by the background function.
            List<int> tmp = new List<int>();
            selectedAddress = tmp;
            using (TestRunProgressForm form = new TestRunProgressForm())
            {
                form.Function += (a) =>
                {
                    // Scans the 50 addresses 51 through 100.
                    IEnumerable<int> query = Enumerable.Range(51, 50);
                    tmp.AddRange(this.SelectedAddressTarget(query, exLib, a));
                };

                // The scan starts before the modal dialog opens; the dialog result tells whether
                // it finished or was cancelled.
                form.RunAsync();
                return form.ShowDialog();
            }
        }

        /// <summary>
        /// 搭載確認で 監視中(2)、 監視しきい値内(3)、 四方弁不要(4) のＯＣのみをフィルター
        /// </summary>
        /// <param name="units"></param>
        /// <returns></returns>
        private IEnumerable<int> SelectedAddressTarget(IEnumerable<int> addrs, IRefCheckExLib exLib, AsyncManager form)
        {
            // Only used as a progress accumulator passed to the progress form.
            IdentifyMonitorStatus result = new IdentifyMonitorStatus();

            List<int> addr1List = new List<int>();

            // Read from a new Parameter instance, not from the one built in Run.
            bool noModelJudge = (new Parameter().NoModelJudge);

            foreach (int addr1 in addrs)
            {

                // On cancel, an empty list is returned, so no addresses are added even if some
                // already passed the filter.
                if (form.CancellationPending)
                    return new List<int>();

                // Creates the unit entry before its attributes are read below.
                if (!this.cMainteToolNet.UnitAttributeInfo[addr1].ExistsUnit)
                    this.cMainteToolNet.UnitInfoManager.CreateUnit(addr1);

                // An AL unit is reported before the target check when the external library needs
                // its individual monitor first.
                if (exLib != null &&
                    exLib.NeedsIndividualMonitorFirst &&
                    this.cMainteToolNet.UnitAttributeInfo[addr1].AttributeCode == UnitAttribute.Code.AL)
                {
                    this.OnIndividualMonitorCompleted(
                        this,
                        new IndividualMonitorCompletedEventArgs()
                        {
                            UnitAttr = this.cMainteToolNet.UnitInfoManager.GetOrCreateUnitAttribute(addr1, IndividualMonitorMode.OC)
                        });
                }

                // The external library's target test is used when present; otherwise the built-in
                // static test decides.
                if (exLib != null ? exLib.IsTargetOC(this.cMainteToolNet.UnitAttributeInfo[addr1], noModelJudge) :
                                    TestRunSupportLib.IsTargetOC(this.cMainteToolNet.UnitAttributeInfo[addr1], noModelJudge))
                {
                    addr1List.Add(addr1);

                    // A selected unit is reported as individually monitored, then each BC unit in
                    // its connection list is reported the same way.
                    this.OnIndividualMonitorCompleted(
                        this,
                        new IndividualMonitorCompletedEventArgs()
                        {
                            UnitAttr = this.cMainteToolNet.UnitInfoManager.GetOrCreateUnitAttribute(addr1, IndividualMonitorMode.OC)
                        });

                    //搭載確認
                    this.cMainteToolNet.UnitAttributeInfo[addr1].ConnectInfo.UnitList
                                            .Where(p => p.AttributeCode == UnitAttribute.Code.BC)
                                            .ToList()
                                            .ForEach(p =>
                                                this.OnIndividualMonitorCompleted(
                                                            this,
                                                            new IndividualMonitorCompletedEventArgs()
                                                            {
                                                                UnitAttr = this.cMainteToolNet.UnitInfoManager.GetOrCreateUnitAttribute(p.Address, IndividualMonitorMode.OC)
                                                            }));
                }

                // Each address adds an equal share of 100 percent; with 50 addresses, each step
                // adds 2.
                result.AddProgress(100f / addrs.Count());
                form.UpdateProgress(result);
            }

            return addr1List;
        }

        /// <summary>
        /// テスト運転サポート処理の開始条件設定の表示
        /// </summary>
        /// <returns></returns>
        private DialogResult DialogSetting(IEnumerable<int> selectedAddress, TestRunSettingForm.Setting setting, out TestRunSettingForm.Setting result, IRefCheckExLib refCheckExLib)
        {
            // Result stays an empty Setting unless the dialog returns OK; callers only use it
            // after OK.
            result = new TestRunSettingForm.Setting();
            using (TestRunSettingForm testRunForm = new TestRunSettingForm())
            {
                testRunForm.Initialize(selectedAddress, setting, refCheckExLib);
                DialogResult res = testRunForm.ShowDialog();

                if (res == DialogResult.OK)
                {
                    result.SelectedAddress = testRunForm.SelectedAddressList;
                    result.Mode = testRunForm.Mode;
                    result.PropertyName = testRunForm.PropertyName;
                    result.Folder = testRunForm.SaveFolder;
                    result.UnitParams = testRunForm.UnitParams;
                }
                return res;
            }
        }

        /// <summary>
        /// テスト運転サポートの開始処理
        /// </summary>
        /// <param name="setting"></param>
        /// <param name="param"></param>
        private void Start(TestRunSettingForm.Setting setting, Parameter param, IRefCheckExLib exLib)
        {
            //ロジック生成
            this.monitorLogic = new List<IRefCheckProcessor>();
            // External algorithm path: the library is initialised with the per-unit parameters and
            // one processor is created per selected address.
            if (exLib != null)
            {
                this.MaxCycleNo = param.FinalCycleNo;
                exLib.Init(setting.UnitParams);

                this.monitorLogic.AddRange(setting.SelectedAddress.Select(p => CreateRefCheckProcessor(p, exLib)));
            }
            else
            {
                // Built-in path: copies the thresholds from Parameter into one Param object that
                // is shared by every per-address TestRunSupportLib.
                TestRunSupportLib.Param libParam = new TestRunSupportLib.Param()
                {
                    //TemMonitorOp2After = 冷房立上がり時間(OP2) + 冷房立上がり時間(OP3u) + 冷房立上がり時間(OP4)
                    TemMonitorOp2After = param.Tem_OP2 + param.Tem_OP3 + param.Tem_OP4,
                    ThresholdFCount = param.ThresholdFCount,
                    FinalCycleNo = param.FinalCycleNo,
                    LEV1_Fix_TH7 = param.LEV1_Fix_TH7,
                    LEV1_Fix_DeltaLEV1_1 = param.LEV1_Fix_DeltaLEV1_1,
                    LEV1_Fix_DeltaLEV1_2 = param.LEV1_Fix_DeltaLEV1_2,
                    LEV1_Fix_DeltaLEV1_3 = param.LEV1_Fix_DeltaLEV1_3,
                    SHm_Fix_TH4 = param.SHm_Fix_TH4,
                    SHm_Fix_DeltaSHm_1 = param.SHm_Fix_DeltaSHm_1,
                    SHm_Fix_DeltaSHm_2 = param.SHm_Fix_DeltaSHm_2,
                    SHm_Fix_DeltaSHm_3 = param.SHm_Fix_DeltaSHm_3,
                    AL_GRAC_TH5_MIN = param.AL_GRAC_TH5_MIN,
                    AL_GRAC_TH5_MAX = param.AL_GRAC_TH5_MAX,
                    AL_GRAC_TH5_DEF = param.AL_GRAC_TH5_DEF,
                    AL_GRAC_ALPHA_1 = param.AL_GRAC_ALPHA_1,
                    AL_GRAC_ALPHA_2 = param.AL_GRAC_ALPHA_2,
                    AL_GRAC_ALPHA_3 = param.AL_GRAC_ALPHA_3,
                    AL_DTCH_1 = param.AL_DTCH_1,
                    AL_DTCH_2 = param.AL_DTCH_2,
                    AL_DTCH_3 = param.AL_DTCH_3,
                    AL_DTCH_4 = param.AL_DTCH_4,
                    AL_HL_1 = param.AL_HL_1,
                    AL_HL_2 = param.AL_HL_2,
                    AL_AL_1 = param.AL_AL_1,
                    AL_MOV_AVE_NUM = param.AL_MOV_AVE_NUM,
                    FAN_FIX_VALUE = param.FAN_FIX_VALUE,
                    SV5b_FIX_VALUE = param.SV5b_FIX_VALUE,
                    SV8_FIX_VALUE = param.SV8_FIX_VALUE,
                    Threshold_Judge = (int)param.Threshold_Judge == 1,
                    ControlStartCount = param.ControlStartCount,
                    NoModelJudge = param.NoModelJudge,
                    LEV2Fix = param.LEV2Fix,
                    FourWayValveFix = param.FourWayValveFix,
                    RefJudgeAlgorithm = param.RefJudgeAlgorithm,
                    UnitParams = setting.UnitParams
                };

                // Both paths use the parameter's final cycle number as the automatic stop cycle.
                this.MaxCycleNo = param.FinalCycleNo;
                this.monitorLogic.AddRange(
                    setting.SelectedAddress.Select(p => new TestRunSupportLib(this.cMainteToolNet, p, this.logWriter, libParam)));
            }

            //事前準備処理
            using (var waitForm = new WaitMonitorForm(false))
            {
                // Error and the result flag are written by the worker and read only after the
                // modal wait dialog has closed.
                Exception error = null;
                bool capaRet = true;
                // Preparation runs off the UI thread while a marquee wait dialog blocks the owner
                // form.
                System.ComponentModel.BackgroundWorker bgw = new System.ComponentModel.BackgroundWorker();

                bgw.DoWork += (o, ea) =>
                {
                    try
                    {
                    // Preparation stops at the first unit that fails, and the remaining units are
                    // not prepared.
                    this.logWriter.OutputLog(Properties.Resources.TestRunSupport_Message_StartPreprocess);
                    foreach (var mLogic in this.monitorLogic)
                    {
                        // 個別監視完了通知設定
                        mLogic.OnIndividualMonitorCompleted += this.OnIndividualMonitorCompleted;

                        // The only non-TestRunSupportLib logic that Start creates is the AlgoB
                        // processor, so the cast matches what CreateRefCheckProcessor builds.
                        if (!(mLogic is TestRunSupportLib))
                        {
                            if (!((RefCheck_AlgoB_Processor)mLogic).Prepare(setting.Mode, out error))
                            {
                                capaRet = false;
                                break;
                            }
                            continue;
                        }

                        // Built-in preparation: initialise for the chosen mode, run the IC
                        // operation, then check capacity; a false capacity result fails the start.
                        TestRunSupportLib lib = mLogic as TestRunSupportLib;
                        lib.Init(setting.Mode);

                        lib.OperateIC();
                        if (!lib.CapacityMonitor())
                        {
                            capaRet = false;
                            break;
                        }
                    }
                    }
                    catch (Exception ex)
                    {
                        // Any exception fails the start and is rethrown on the UI thread after the
                        // dialog closes.
                        error = ex;
                        capaRet = false;
                    }
                    finally
                    {
                        // The dialog is closed through Invoke because this runs on the worker
                        // thread; finally closes it on success and on failure alike.
                        waitForm.Invoke(new Action(waitForm.Close));
                    }
                };
                // The worker starts only once the dialog is shown, so the dialog exists before the
                // worker closes it.
                waitForm.Shown += (s, ea) =>
                {
                    bgw.RunWorkerAsync();
                };
                waitForm.SetProgressBarStyle(ProgressBarStyle.Marquee);
                waitForm.ShowDialog(this.ownerForm);

                // A failure with no exception becomes TestRunMonitorPrepareException; Run catches
                // either one and reopens the settings dialog.
                if (!capaRet)
                {
                    if (error != null)
                        throw error;
                    else
                        throw new TestRunMonitorPrepareException();
                }
            }
        }

        /// <summary>
        /// チェック用ロジッククラスを生成
        /// </summary>
        /// <param name="address"></param>
        /// <param name="exLib"></param>
        /// <returns></returns>
        private IRefCheckProcessor CreateRefCheckProcessor(int address, IRefCheckExLib exLib)
        {
            // Only the AlgoB library is supported; any other type, or null, throws with the type
            // name in the message.
            if (exLib is RefCheck_AlgoB_Lib)
                return new RefCheck_AlgoB_Processor(cMainteToolNet, address, this.logWriter, exLib as RefCheck_AlgoB_Lib);

            throw new Exception($"想定外の型です。({exLib?.GetType()}");
        }

        /// <summary>
        /// 監視画面を表示する
        /// </summary>
        /// <param name="setting"></param>
        /// <param name="fileName"></param>
        private void DispMonitorForm(TestRunSettingForm.Setting setting, IRefCheckExLib refCheckExLib)
        {
            // FileMode.Create replaces any existing file of the same name in the chosen folder.
            this.fsTmpFile = new FileStream(Path.Combine(setting.Folder, SAVE_TMP_FILE_NAME), FileMode.Create);

            #region 監視の準備

            //監視対象PCBのリストアップ
            List<List<int>> targetPCB = new List<List<int>>();
            // Each logic object contributes its own address list; the monitor library sorts them
            // and the result is flattened into one array.
            targetPCB.AddRange(this.monitorLogic.Select(p => p.TargetAddressList));

            IEnumerable<int> monitorAddresses = new OperationMonitorLibrary(this.cMainteToolNet).GetSortedAddressListForMonitor(targetPCB)
                                                                                                .SelectMany(p => p);

            MonitorMain monMain = new MonitorMain(monitorAddresses.ToArray(), ownerForm);
            // Messages from the monitor are suppressed while it is driven by the test run.
            monMain.SuppressMessages = true;

            // The handlers are kept in variables so PreEndMoitor can unsubscribe the same
            // instances.
            EventHandler<MonitorTrendForm.MonitorPreUpdateEventArgs> preUpdateEventHandler =
                    (s, e) => this.MonMain_PreUpdate(e, setting);

            EventHandler<MonitorTrendForm.OnlineMonitorCycleCompletedEventArgs> onlineCycleCompletedHandler =
                    (s, e) => this.MonMain_OnlineMonitorCycleCompleted(e, setting, refCheckExLib);

            monMain.MonitorFormCreated += (s) =>
            {
                ((MonitorTrendForm)s).MonitorPreUpdate += preUpdateEventHandler;
            };

            monMain.MonitorFormShown += (s, e) =>
            {
                // When the library says no graph, the exit button is enabled and no graph opens;
                // with no library the comparison is false, so the graph is shown and the exit
                // button stays hidden.
                this.ChangeMonitorFormEnableOffline((MonitorTrendForm)monMain.MonForm, false, refCheckExLib?.CanDispGraph == false);
                if (!(refCheckExLib?.CanDispGraph == false))
                {
                    this.ShowGraph(monMain, setting, refCheckExLib);
                    // Draws the graph for cycle 1 from the monitor form's current data time before
                    // any cycle completes.
                    this.UpdateGraph(monMain, 1, ((MonitorTrendForm)monMain.MonForm).CurrentDataTime, refCheckExLib);
                }
                ((MonitorTrendForm)monMain.MonForm).OnlineMonitorCycleCompleted += onlineCycleCompletedHandler;
            };

            // Without a graph window, no PreClose handler exists to trigger the stop, so it is
            // done here with operation controls left disabled.
            monMain.PreEndMoitor += () =>
            {
                if (refCheckExLib?.CanDispGraph == false)
                    this.StopTestRun(monMain, setting, false);
                this.logWriter.OutputLog(Properties.Resources.TestRunSupport_Monitoring_End);
                (monMain.MonForm as MonitorTrendForm).MonitorPreUpdate -= preUpdateEventHandler;
                (monMain.MonForm as MonitorTrendForm).OnlineMonitorCycleCompleted -= onlineCycleCompletedHandler;
            };

            bool isCompleted = false;
            monMain.EndMoitor += () =>
            {
                isCompleted = true;
                this.CloseIfNotOcUnit(monMain);
                this.logWriter.OutputLog(Properties.Resources.TestRunSupport_Monitoring_MoitorCompleted);
                // The temporary file may already be gone if CompleteMonitor ran, so it is only
                // closed and deleted while the field is still set.
                if (this.fsTmpFile != null)
                {
                    this.fsTmpFile.Close();
                    this.fsTmpFile.Dispose();
                    File.Delete(Path.Combine(setting.Folder, SAVE_TMP_FILE_NAME));
                    this.fsTmpFile = null;
                }
                this.OnTestRunCompleted(this, new EventArgs());
            };

            #endregion

            // All handlers are attached before monitoring starts, so the first form and cycle
            // events are not missed.
            monMain.InitMonitorStart();
        }

        /// <summary>
        /// 現在の監視タイプによる制約付きの通常監視画面を表示する。
        /// </summary>
        /// <param name="form"></param>
        /// <param name="minimizeEnabled"></param>
        /// <param name="isEnableExitButton"></param>
        private void ChangeMonitorFormEnableOffline(MonitorTrendForm form, bool minimizeEnabled, bool isEnableExitButton = true)
        {
            // With minimizeEnabled false, the form is limited to cycle controls and an optional
            // exit control; passing true after the stop restores the menu and the minimize box.
            form.ResetControlVisible();
            form.SetMenuVisibility(minimizeEnabled, false);
            form.MinimizeBox = minimizeEnabled;

            if (minimizeEnabled == false)
            {
                form.ShowToolStripCycleControls();
                if (isEnableExitButton)
                    form.ShowToolStripExitControl();
            }
        }

        /// <summary>
        /// 監視プレート情報画面を表示する
        /// </summary>
        private void ShowGraph(MonitorMain monMain, TestRunSettingForm.Setting setting, IRefCheckExLib refCheckExLib)
        {
            // グラフデータ束ねる
            this.testRunGraphData = new TestRunGraphData(this.cMainteToolNet,
                                                         this.monitorLogic.SelectMany(logic => logic.TargetAttributeList),
                                                         refCheckExLib);

            // グラフ画面生成
            this.gForm = new GraphForm2();
            // The graph is set up from every graph setting of every group in the data set.
            this.gForm.Initialize(this.testRunGraphData.GraphSettingList.SelectMany(p => p.Value));
            // Closing the graph counts as a stop request; the wait form shown here stays open
            // until CompleteMonitor closes it.
            this.gForm.PreClose += (s, ea) =>
            {
                this.status = Status.Finalizing;
                this.logWriter.OutputLog(Properties.Resources.TestRunSupport_Message_Stop);
                this.finalizeForm = new WaitMonitorForm(false);
                this.finalizeForm.SetMessage(Properties.Resources.TestRunSupport_Stop);
                this.finalizeForm.SetSubMessage(Properties.Resources.TestRunSupport_Stop_Sub);
                finalizeForm.SetProgressBarStyle(ProgressBarStyle.Marquee);
                this.finalizeForm.SetOwner(monMain.MonForm as Form);
                // If a cycle is already being processed in a pause, no new pause is requested;
                // MonMain_PreUpdate will see Finalizing and complete the run.
                if (!this.isPausing)
                    monMain.MonitorLib.PauseMonitor((object obj, EventArgs ea2) =>
                    {
                        this.CompleteMonitor(monMain, setting, true);
                        monMain.MonitorLib.ResumeMonitor();
                    });
            };
            // Graph messages are hidden on the external library path.
            if (refCheckExLib != null)
                gForm.IsMessageVisible = false;
            gForm.Show(monMain.MonForm);
        }

        /// <summary>
        /// テスト運転を停止する
        /// </summary>
        /// <param name="monMain"></param>
        /// <param name="setting"></param>
        /// <param name="canOperate"></param>
        private void StopTestRun(MonitorMain monMain, TestRunSettingForm.Setting setting, bool canOperate = true)
        {
            // Finalizing is set first so that a cycle already paused completes the run itself.
            this.status = Status.Finalizing;
            this.logWriter.OutputLog(Properties.Resources.TestRunSupport_Message_Stop);
            if (this.isPausing)
                return;

            // The event blocks the caller until the paused callback has completed the stop and
            // resumed the monitor.
            System.Threading.ManualResetEvent mre = new System.Threading.ManualResetEvent(false);
            monMain.MonitorLib.PauseMonitor((obj, ea) =>
            {
                this.CompleteMonitor(monMain, setting, canOperate);
                monMain.MonitorLib.ResumeMonitor();
                mre.Set();
            });
            mre.WaitOne();
        }

        /// <summary>
        /// グラフ表示の更新
        /// </summary>
        /// <param name="monMain"></param>
        /// <param name="cycle"></param>
        /// <param name="dateTime"></param>
        /// <param name="refCheckExLib"></param>
        private void UpdateGraph(MonitorMain monMain, int cycle, DateTime dateTime, IRefCheckExLib refCheckExLib)
        {
            // Returns without work when no graph was created.
            if (this.gForm == null)
                return;

            // Builds operation data from the attributes of the monitored addresses and their
            // display tables for this cycle, then updates the data set before the form redraws.
            UnitAttribute[] attrs = monMain.UnitAddress.Select(p => this.cMainteToolNet.UnitAttributeInfo[p]).ToArray();
            Dictionary<int, MonitorDispTbl[]> dspTbl = monMain.GetMonitorDispModelDictionary(true);
            MtNetLibrary.TestRunSupport.OpeData opeData = new MtNetLibrary.TestRunSupport.OpeData(attrs, cycle, dspTbl, refCheckExLib);
            this.testRunGraphData.Update(opeData, cycle, dateTime);
            this.gForm.UpdateGraph();
        }

        /// <summary>
        /// 監視サイクル更新前の処理
        /// </summary>
        /// <param name="e"></param>
        /// <param name="setting"></param>
        private void MonMain_PreUpdate(MonitorTrendForm.MonitorPreUpdateEventArgs e, TestRunSettingForm.Setting setting)
        {
            // Local flag set by the worker's completion event; the wait loop below polls it.
            bool isCompleted = false;
            if (e.IsCycleComplete)
            {
                this.logWriter.OutputLog($"サイクル{e.MonMain.CycleNumber}完了");

                //一時停止中の照会は無視する
                if (this.isPausing)
                {
                    this.logWriter.OutputLog(Properties.Resources.TestRunSupport_Message_AlreadyStopped);
                    return;
                }

                // Set before pausing so that stop requests and re-entrant cycle events can see
                // that processing is under way.
                this.isPausing = true;

                //モニタ一時停止
                e.MonMain.MonitorLib.ForcedPauseMonitor((s, e2) =>
                {
                    this.logWriter.OutputLog($"  一時停止完了");
                    // Runs inside the pause callback: adds display rows once, takes the display
                    // tables, and then processes every logic object on a worker.
                    this.PreMonitorMainProcess(e.MonMain);

                    Dictionary<int, MonitorDispTbl[]> dspTbl = e.MonMain.GetMonitorDispTblAllDictionary(true);
                    //テスト運転処理
                    BackgroundWorker bgw = new BackgroundWorker();
                    bgw.DoWork += new DoWorkEventHandler((obj, ea) =>
                    {
                        foreach (var mLogic in this.monitorLogic)
                            this.MainProc(e.MonMain.CycleNumber, mLogic, dspTbl);
                        //サイクル更新
                        this.UpdateCycleNo(e.MonMain.CycleNumber, true, e.MonMain);
                    });

                    bgw.RunWorkerCompleted += (obj, ea) =>
                    {
                        isCompleted = true;
                    };

                    bgw.RunWorkerAsync();
                });

                // Keeps the UI message loop running in 100 ms steps until the worker finishes, so
                // the pause callback and the forms stay responsive.
                while (!isCompleted)
                {
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                }
                //テスト運転、監視停止処理
                if (e.MonMain.CycleNumber == this.MaxCycleNo || this.status == Status.Finalizing)
                {
                    this.CompleteMonitor(e.MonMain, setting, true);

                    //グラフを閉じる
                    this.gForm?.Close();
                }

                //モニタ再開
                e.MonMain.MonitorLib.ResumeMonitor();

                // Cleared after resuming, so later cycle completions are processed again.
                this.isPausing = false;
            }

            //オフラインモニタ用に一時データサイクルを進める
            this.UpdateCycleNo(e.MonMain.CycleNumberOffline, false, e.MonMain);
        }

        /// <summary>
        /// プロセス
        /// </summary>
        /// <param name="cycle"></param>
        /// <param name="logic"></param>
        private void MainProc(int cycle, IRefCheckProcessor logic, Dictionary<int, MonitorDispTbl[]> dspTbl)
        {
            // Remembered for the result file written by OutputTestRunLog.
            this.lastCycle = cycle;
            TestRunSupportLib lib = logic as TestRunSupportLib;
            // External processors only take part while Running; after a stop they get no cycle
            // data.
            if (lib == null) // 判定ロジック未搭載
            {
                if (this.status != Status.Running)
                    return;
                logic.CycleUpdate(cycle, dspTbl);
            }
            else // 判定ロジック搭載
            {
                // After a stop, built-in logic still records the cycle, but through the blank
                // update.
                if (this.status != Status.Running)
                {
                    lib.CycleUpdateBlank(cycle, dspTbl);
                    return;
                }

                // Past the final cycle, only the calculation runs; for example, with a limit of
                // 60, cycle 61 skips monitoring and control.
                if (cycle > MaxCycleNo)
                {
                    lib.Calc(cycle, dspTbl);
                    return;
                }
                // Order matters: both monitors run and the cycle is recorded before the control
                // start check, and actuators are fixed only once control has started.
                lib.TemMonitor(cycle);
                lib.SHmMonitor(cycle);

                //サイクル更新
                lib.CycleUpdate(cycle, dspTbl);

                if (!lib.JudgeCtrlStart(dspTbl))
                    return;

                lib.FixActuator(dspTbl);
                lib.FixSHm(cycle, dspTbl);
            }
        }

        /// <summary>
        /// Looks up each address's table row through the address map and stores that row in the
        /// unit's extended data under the given cycle number.
        /// </summary>
        private void UpdateCycleNo(int cycle, bool isAfterModelDetec, MonitorMain monMain)
        {
            MonitorDispTbl[][] dspTbl = monMain.GetMonitorDispTblRefAll(isAfterModelDetec, out Dictionary<int, int> adrMap);
            adrMap.Keys.Select(p => this.cMainteToolNet.UnitAttributeInfo[p])
                       .ToList()
                       .ForEach(p => ((IOperationMonitorUnitAttrExtended)p.ExtendedData).SetMonitorDispTbl(cycle, dspTbl[adrMap[p.Address]]));
        }

        /// <summary>
        /// 監視の一時停止中に監視表示テーブルへ行を追加する
        /// </summary>
        /// <param name="monMain"></param>
        private void PreMonitorMainProcess(MonitorMain monMain)
        {
            if (this.isFirstMonitoring)
                return;

            // Both online and offline tables are extended, so the two views keep the same rows.
            MonitorDispTbl[][] onlineTbl = monMain.GetMonitorDispTblRefAll(true, out Dictionary<int, int> dictionary1);
            MonitorDispTbl[][] offlineTbl = monMain.GetMonitorDispTblRefAll(false, out Dictionary<int, int> dictionary2);

            foreach (var item in dictionary1.Keys.Select(p => this.cMainteToolNet.UnitAttributeInfo[p]))
            {

                MonitorDispTbl[] targetDspTbl = onlineTbl[dictionary1[item.Address]].Where(p => p.DispEnabled).ToArray();
                // Units with no enabled rows are skipped.
                if (targetDspTbl.Any())
                {
                    // New rows start after the highest enabled grid number; for example, a highest
                    // of 7 gives a start of 8.
                    int maxGridNo = targetDspTbl.Max(p => p.GridNo) + 1;
                    // Separate counters are used because each call advances its own counter.
                    int addr = 1;
                    int addr2 = 1;
                    ((IOperationMonitorUnitAttrExtended)item.ExtendedData).AddMonitorDispTblItems(item, dictionary1, ref onlineTbl, maxGridNo, ref addr);
                    ((IOperationMonitorUnitAttrExtended)item.ExtendedData).AddMonitorDispTblItems(item, dictionary2, ref offlineTbl, maxGridNo, ref addr2);
                }
            }

            this.isFirstMonitoring = true;
        }

        /// <summary>
        /// オンライン監視サイクル完了時の処理
        /// </summary>
        /// <param name="e"></param>
        /// <param name="setting"></param>
        /// <param name="refCheckExLib"></param>
        private void MonMain_OnlineMonitorCycleCompleted(MonitorTrendForm.OnlineMonitorCycleCompletedEventArgs e, TestRunSettingForm.Setting setting, IRefCheckExLib refCheckExLib)
        {
            // After a stop request, the graph is no longer updated.
            if (this.status == Status.Running)
                this.UpdateGraph(e.MonMain, e.Cycle, e.CurrentDateTime, refCheckExLib);
        }

        /// <summary>
        /// Static, so the lock is shared by every instance of this class.
        /// </summary>
        private static object objLockObj=new object();
        /// <summary>
        /// テスト運転監視停止時の処理
        /// </summary>
        /// <param name="monMain"></param>
        /// <param name="setting"></param>
        /// <param name="canOperate"></param>
        private void CompleteMonitor(MonitorMain monMain, TestRunSettingForm.Setting setting, bool canOperate = true)
        {
            // The last cycle, graph close and monitor end can each reach this point; the lock and
            // the Finalized check let only the first one run.
            lock (objLockObj)
            {
                if (this.status == Status.Finalized)
                    return;

                // Every logic object stops its IC operation before the results are saved.
                this.monitorLogic.ForEach(logic => logic.StopIC());

                //ログ出力
                this.OutputTestRunLog(monMain, setting, this.startTime);

                if (fsTmpFile != null)
                {
                    fsTmpFile.Close();
                    fsTmpFile.Dispose();
                    File.Delete(Path.Combine(setting.Folder, SAVE_TMP_FILE_NAME));
                    fsTmpFile = null;
                }

                // canOperate decides whether the form's menus and minimize box come back after the
                // stop.
                this.ChangeMonitorFormEnableOffline((monMain.MonForm as MonitorTrendForm), canOperate);

                if (finalizeForm != null)
                {
                    finalizeForm.Close();
                    finalizeForm = null;
                }
                // Set last, so a caller that returns early sees that every step above has
                // finished.
                this.status = Status.Finalized;
            }
        }

        /// <summary>
        /// テスト運転ログの保存
        /// </summary>
        /// <param name="monMain"></param>
        /// <param name="setting"></param>
        /// <param name="startTime"></param>
        private void OutputTestRunLog(MonitorMain monMain, TestRunSettingForm.Setting setting, DateTime startTime)
        {
            try
            {
                // Results go to a subfolder of the save folder named after the run's start time in
                // the yyyy_MM_dd_HH_mm_ss pattern; the file names combine a resource prefix, that
                // time and the property name.
                string dateString = startTime.ToString("yyyy_MM_dd_HH_mm_ss");
                string folder = Path.Combine(setting.Folder, dateString);
                string first = string.Format("{0}_{1}_{2}.csv", Properties.Resources.TestRunSupport_Result_File_Name6, dateString, setting.PropertyName);
                // Writes the monitor data results, then the per-cycle test run result up to the
                // last processed cycle, then the MTLZ file next to it.
                TestRunSupportLib.SaveResultFiles(this.cMainteToolNet, this.monitorLogic, monMain.MonitorLib, folder, first);

                first = string.Format("{0}_{1}_{2}.csv", Properties.Resources.TestRunSupport_Result_File_Name7, dateString, setting.PropertyName);
                TestRunSupportLib.SaveTestRunResultFile(this.monitorLogic, this.lastCycle, folder, first);
                MonitorFinishDialog.SaveMTLZFile(folder, first);
            }
            catch (Exception e)
            {
                // Save errors are only logged, so the stop sequence still completes.
                this.logWriter.OutputLog($"ログ保存処理時にエラー発生{e.Message}");
            }
        }

        /// <summary>
        /// 接続ＯＣがないメッセージを表示しグラフ画面も閉じる。
        /// </summary>
        /// <param name="monitorMain"></param>
        private void CloseIfNotOcUnit(MonitorMain monitorMain)
        {

            // Shows a message when the monitor ended with no monitored addresses.
            if (!monitorMain.MonitorLib.UnitAddress.Any())
            {
                MessageBox.Show(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorMain_002);
            }
            
            // The graph is closed in every case; when it is still open, this goes through its
            // PreClose stop handler.
            gForm?.Close();
        }
    }
}
