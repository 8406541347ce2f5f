/*
 * Drives a test-run session through a fixed sequence of dialogs and background jobs: discover the
 * units at addresses 51 to 100, collect settings and confirmation, identify monitoring targets,
 * run the selected checks, then save and show the results. RunTestRunMain holds the sequence as a
 * small state machine. Each step sets procState to the step that follows and returns OK to keep
 * the loop going; any other result ends it. The steps share the settings, status and target-unit
 * fields, so each depends on the earlier ones having filled them. AsyncManager carries progress
 * reports and cancellation between the background jobs and the progress forms.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.FaultyWiringCheck;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.IncorrectAddressSettingCheck_Simple;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.Language;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool
{
    /// <summary>試運転時・動作環境評価支援ツール・試運転モードの一連の制御を行うクラス</summary>
    public class TestRunMain
    {
        /// <summary>
        /// Owner form passed to OperationMonitorManager in the monitoring step; only
        /// RunBranchPortCheck assigns it.
        /// </summary>
        private Form opeMonFormOwner;
        private TestRunSettingForm.eMode testRunMode;
        private ILogOutput logOut;
        private MainteToolNetLibrary lib;
        /// <summary>
        /// Monitoring targets chosen in step 3 through an out argument and read by step 4, which
        /// works on a copy of them.
        /// </summary>
        private IEnumerable<UnitAttribute> monitORTgtUas;
        /// <summary>
        /// Kept across loop passes, so a repeated settings dialog starts from the values entered
        /// last time.
        /// </summary>
        private TestRunSettings testRunSettings;
        /// <summary>
        /// Rebuilt from testRunSettings on every confirmation attempt and then filled in by the
        /// checks.
        /// </summary>
        private TestRunStatus testRunStatus;
        private ProcState procState;

        /// <summary>個別監視モードが完了した時に発生するイベントを表す</summary>
        public event EventHandler<IndividualMonitorCompletedEventArgs> OnIndividualMonitorCompleted = (_,__) => { };
        /// <summary>IndividualMonitorを使用可能なUnitAttributeの監視が完了したときに発生するイベントの可変長引数を表す</summary>
        public class IndividualMonitorCompletedEventArgs : EventArgs
        {
            /// <summary>IndividualMonitorを使用可能なUnitAttributeを取得/設定する</summary>
            public UnitAttribute UnitAttr { get; set; }
        }

        /// <summary>テストラン時の主処理クラスのインスタンスを生成する</summary>
        /// <param name="lib">メンテナンスツール側のライブラリクラスのインスタンス</param>
        public TestRunMain(MainteToolNetLibrary lib)
        {
            this.lib = lib;
            // Log output is taken once here and used by every catch block in the class.
            this.logOut = LogManager.GetLogOutputInstance(LogType.Office);
        }

        /// <summary>テストラン処理を開始する</summary>
        public DialogResult Run()
        {
            DialogResult ret = DialogResult.OK;
            // The unit info manager is reset both before the run and in the finally block, so the
            // session starts and ends from a fresh state even when an exception occurs.
            lib.InitializeUnitInfoManager();
            try
            {
                // Exceptions are logged, not rethrown; ret then keeps its initial OK value.
                ret = this.RunTestRunMain();
            }
            catch(Exception ex)
            {
                logOut.OutputLog(StringLoader.Item.TESTRUN_2 + ex.ToString());
            }
            finally
            {
                lib.InitializeUnitInfoManager();
            }
            return ret;
        }
        /// <summary>テストラン処理(枝番号チェックのみ)を開始する</summary>
        public bool RunBranchPortCheck(Form opeMonFormOwner)
        {
            // The mode chosen here decides which settings form layout and confirmation form
            // InputTestRunSettings shows.
            this.testRunMode = TestRunSettingForm.eMode.BranchPortCheckOnly;
            this.opeMonFormOwner = opeMonFormOwner;
            // 全ユニットの番地、接続先を取得する
            var allAddresses = Enumerable.Range(51, 50).ToArray();
            // Records which addresses had no completed attribute monitor before the run, so the
            // finally block resets only those.
            var unknownUnits = allAddresses.Where(a => !this.lib.UnitInfoManager.IsUnitAttributeMonitorCompleted(a)).ToArray();
            try
            {
                // The result is true only when the step loop ends with OK.
                return this.RunTestRunMain() == DialogResult.OK;
            }
            catch (Exception ex)
            {
                logOut.OutputLog(StringLoader.Item.TESTRUN_3 + ex.ToString());
                return false;
            }
            finally
            {
                // 全ユニットを初期化
                foreach (var address in allAddresses.Where(a => unknownUnits.Contains(a) && !this.lib.UnitAttributeInfo[a].IsSearched))
                {
                    // Resets a unit that was unknown before the run and still has not been
                    // searched, so addresses the run only touched go back to their earlier state.
                    this.lib.UnitInfoManager.InitializeUnit(address);
                }
            }
        }

        /// <summary>テストラン時の各プロセスを実行する</summary>
        /// <returns>リターン値</returns>
        private DialogResult RunTestRunMain()
        {
            // Maps each state to the method that runs it; a state with no entry would throw
            // KeyNotFoundException at the lookup below.
            Dictionary<ProcState, TestRunProc> procDic = new Dictionary<ProcState, TestRunProc>()
            {
                { ProcState.TestRunProgressFormA, this.TestRunProgressFormA },
                { ProcState.TestRunSettingForm, this.InputTestRunSettings },
                { ProcState.TestRunProgressFormB, this.TestRunProgressFormB },
                { ProcState.TestRunMonitorForm, this.TestRunMonitorForm },
                { ProcState.TestRunResultForm, this.TestRunResultForm },
            };

            this.procState = ProcState.TestRunProgressFormA;
            DialogResult ret;
            do
            {
                // Each step returns OK after moving procState forward. Cancel, from step 1 or the
                // settings dialog, and Abort, from the result form, stop the loop. The result step
                // sends control back to the settings step, so several runs can follow one another.
                ret = procDic[this.procState]();
            } while (ret == DialogResult.OK);
            return ret;
        }

        /// <summary>プロセス１：
        /// ユニット情報取得を実行する</summary>
        private DialogResult TestRunProgressFormA()
        {
            using (var form = new TestRunProgressForm())
            {
                form.Function += TestRunStartProc;
                // Starts TestRunStartProc in the background before the modal dialog blocks this
                // thread.
                form.RunAsync();
                // Cancel here ends the whole session, because RunTestRunMain stops on any result
                // other than OK.
                if (form.ShowDialog() == DialogResult.Cancel)
                    return DialogResult.Cancel;
            }
            // 次の処理へ
            this.procState = ProcState.TestRunSettingForm;
            return DialogResult.OK;
        }

        /// <summary>プロセス２：
        /// 試運転設定の入力</summary>
        private DialogResult InputTestRunSettings()
        {
            // A deferred query over units whose attribute code is OC, so each pass of the loop
            // reads the unit data as it is at that moment.
            var cassets = lib.UnitAttributeInfo.Where(ua => ua.AttributeCode == (int)AttributeCodes.OC);
            DialogResult ret;
            do
            {
                var form = new TestRunSettingForm(this.testRunMode);
                if (this.testRunSettings != null)
                    form.SetSettings(this.testRunSettings);     // 前回値をコピー
                form.OcAddresses = cassets.Select(ua => ua.Address);
                if (form.ShowDialog() == DialogResult.Cancel)
                    return DialogResult.Cancel;
                // Settings and status are replaced on every pass, so a rejected confirmation
                // simply reopens the form with the latest values.
                testRunSettings = form.GetSettings();

                testRunStatus = CreateTestRunStatus(this.testRunSettings);

                // show confirmation form
                Form frm;
                if (this.testRunMode == TestRunSettingForm.eMode.BranchPortCheckOnly)
                {
                    // In branch-port-check-only mode the confirmation form is created without the
                    // status object.
                    frm = new TestRunConfirmForm2();
                }
                else
                {
                    frm = new TestRunConfirmForm(this.testRunStatus);
                }

                using (frm)
                {
                    ret = frm.ShowDialog();
                }
            } while (ret != DialogResult.OK);

            // finalize settings
            this.testRunSettings.SetStartDateTime();           // モードA判定時間取得を開始した時間
            // 次の処理へ： モードA判定時間取得
            this.procState = ProcState.TestRunProgressFormB;
            // The start time is set only after confirmation returns OK, so it marks the point the
            // user accepted.
            return DialogResult.OK;
        }

        /// <summary>プロセス３：
        /// テストラン処理を実行する</summary>
        private DialogResult TestRunProgressFormB()
        {
            // create result folder
            Directory.CreateDirectory(testRunSettings.OutputFolderPath);

            using (var progressForm = new TestRunProgressForm())
            {
                // Background job: the selected OCs are processed first and count for 10 percent of
                // the progress weight, then every unit connected to them counts for 90 percent.
                progressForm.Function += a=>
                {
                    var identStatus = new IdentifyMonitorStatus();

                    // pre-initialization occupies 10% of the process
                    while (!progressForm.IsHandleCreated) ;
                    // Spins until the progress form's window handle exists, then sends the first
                    // progress report.
                    a.UpdateProgress(identStatus);

                    identStatus.ProgressWeight = 0.1;
                    var selectedOCs = testRunSettings.SelectedAddresses;
                    // Every selected OC passes the check, and the result is written straight into
                    // the monitORTgtUas field that step 4 reads.
                    IdentifyMonitorTargetIDUs(selectedOCs, out this.monitORTgtUas, ua => true, identStatus, a);

                    // the rest is for other monitor-target units
                    identStatus.ProgressWeight = 0.9;
                    // Flattens each selected OC's connected unit list into addresses.
                    var idus = selectedOCs.SelectMany(oc => GetUnitsOf(oc)).Select(u => u.Address);
                    IEnumerable<UnitAttribute> otherUas;
                    // Only addresses 1 to 100 are individually monitored here, and the list
                    // produced is not stored, so step 4 works only on the OCs found above.
                    IdentifyMonitorTargetIDUs(idus, out otherUas, ua => (1 <= ua.Address) && (ua.Address <= 100), identStatus, a);
                };
                progressForm.OnCanceled += e =>
                {
                    // Answering No sets e.Cancel, and the job goes on; answering Yes lets the
                    // cancellation proceed.
                    if (MessageBox.Show(progressForm, LanguageManager.Get(TestRunSettingForm.LangID, StringLoader.Item.TESTRUN_7).Text, "", MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        e.Cancel = true;
                        return;
                    }
                };
                progressForm.RunAsync();
                // A cancelled dialog returns to the settings step with OK, so the loop reopens the
                // settings form instead of ending the session.
                if (progressForm.ShowDialog() == DialogResult.Cancel)
                {
                    this.procState = ProcState.TestRunSettingForm;
                    return DialogResult.OK;
                }

                // モードA判定時間取得設定初期化
                IncorrectAddressSettingCheck_Simple.IncorrectAddressSettingCheck_Simple.InitializeTestRunStatus(testRunSettings, testRunStatus, this.lib, testRunSettings.SelectedAddresses);
            }


            // 次の処理へ： モードA判定時間取得
            this.procState = ProcState.TestRunMonitorForm;
            return DialogResult.OK;
        }

        /// <summary>プロセス４：
        /// テストラン処理を実行する</summary>
        private DialogResult TestRunMonitorForm()
        {
            using (var progressForm = new TestRunProgressForm())
            {
                // Shows the status built in step 2 before the background job reports anything.
                progressForm.UpdateProgress(this.testRunStatus);
                var opeMonMng = new OperationMonitorManager(progressForm, this.opeMonFormOwner);

                progressForm.Function += a =>
                {
                    // Copies the target list so the removals below do not change the field.
                    var monitORTgtUas = new List<UnitAttribute>(this.monitORTgtUas);

                    if (this.testRunSettings.DoesConnectionCheck)
                    {
                        var fwc = new FaultyWiringCheck.FaultyWiringCheck(
                            mtNetLibrary: this.lib,
                            opeMonMng: opeMonMng);

                        fwc.Run(monitORTgtUas, this.testRunSettings, this.testRunStatus, a);

                        // An OC that failed or errored in the wiring check is dropped before the
                        // later stages, so they run only on OCs that passed it.
                        monitORTgtUas.RemoveAll(this.IsFailure);
                        monitORTgtUas.RemoveAll(this.IsErrored);
                    }

                    // Cancellation is checked only between stages, so a stage that has started
                    // runs its own course.
                    if (a.CancellationPending) return;

                    if (this.testRunSettings.DoesIncorrectAddressCheck)
                    {
                        // Marks as out of target every OC in the status list that is no longer in
                        // the working list, for example an OC removed after the wiring check.
                        this.testRunStatus.IascStatus.SetOcStateOutofTarget(this.testRunStatus.IascStatus.StatusList.Keys.Except(monitORTgtUas.Select(ua => ua.Address)));

                        var iasc = new IncorrectAddressSettingCheck_Simple.IncorrectAddressSettingCheck_Simple(
                            mtNetLibrary: this.lib,
                            opeMonMng: opeMonMng);

                        iasc.Run(monitORTgtUas, this.testRunSettings, this.testRunStatus, a);

                        monitORTgtUas.RemoveAll(this.IsIncorrectFailure);
                        monitORTgtUas.RemoveAll(this.IsIncorrectErrored);
                    }

                    if (a.CancellationPending) return;

                    if (this.testRunSettings.DoesDriveDataCollection)
                    {
                        var ddc = new DriveDataCollection(
                            mtNetLibrary: this.lib,
                            opeMonMng: opeMonMng);

                        // Drive data is collected only for OCs that survived both earlier checks,
                        // when those checks were enabled.
                        ddc.Run(monitORTgtUas, this.testRunSettings, this.testRunStatus, a);
                    }
                };
                progressForm.OnCanceled += e =>
                {
                    if (MessageBox.Show(progressForm, LanguageManager.Get(TestRunSettingForm.LangID, StringLoader.Item.TESTRUN_7).Text, "", MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        e.Cancel = true;
                        return;
                    }
                };
                progressForm.RunAsync();
                // The dialog result is ignored, so a cancelled monitoring run still goes on to the
                // result step.
                progressForm.ShowDialog();
            }

            // 次の処理へ： 判定結果出力
            this.procState = ProcState.TestRunResultForm;
            return DialogResult.OK;
        }

        /// <summary>プロセス５：
        /// テストラン処理結果を出力する</summary>
        private DialogResult TestRunResultForm()
        {
            try
            {
                // A failed save is logged, and the result form is still shown.
                MonitorFinishDialog.SaveMTLZFile(testRunSettings.OutputFolderPath, testRunSettings.OutputFileNameHeader);
            }
            catch(Exception ex)
            {
                logOut.OutputLog(StringLoader.Item.TESTRUN_4 + ex.ToString());
            }

            // Result Form
            var resultForm = new TestRunResultForm(this.testRunSettings, this.testRunStatus);
            var dr = resultForm.ShowDialog();
            // Abort is the one way to leave the loop from this step; any other result starts a new
            // pass at the settings form.
            if (dr == DialogResult.Abort)
                return DialogResult.Abort;

            // 次の処理へ： 終了
            this.procState = ProcState.TestRunSettingForm;
            return DialogResult.OK;
        }

        /// <summary>UnitAttributeManager内の管理Unit情報から判断モニタリング対象機器の番地を取得する</summary>
        /// <param name="addresses">調べる番地</param>
        /// <param name="monitORTgtUas">モニタリング対象機器</param>
        /// <param name="checkFunc">モニタリング対象かどうかの判定</param>
        private void IdentifyMonitorTargetIDUs(IEnumerable<int> addresses, out IEnumerable<UnitAttribute> monitORTgtUas, Func<UnitAttribute, bool> checkFunc,
             IdentifyMonitorStatus identStatus, AsyncManager asyncManager)
        {
            var monitORTgtUasBuff = new List<UnitAttribute>();
            // The out value is set before the loop, so a cancellation that returns early still
            // hands back the units gathered so far.
            monitORTgtUas = monitORTgtUasBuff;
            foreach (var address in addresses)
            {
                if (asyncManager.CancellationPending)
                    return;

                var ua = this.lib.UnitAttributeInfo[address];
                // An address with no unit gets one created, and its attribute is read again so the
                // check below sees the new entry.
                if (ua.AttributeCode == (int)AttributeCodes.NONE_UNIT)
                {
                    this.lib.UnitInfoManager.CreateUnit(address);
                    ua = lib.UnitAttributeInfo[address];
                }

                if (checkFunc(ua))
                {
                    // Individual monitoring is run only for units that pass checkFunc, and
                    // subscribers are told after each one.
                    this.lib.UnitAttributeInfo[address].IndividualMonitor(IndividualMonitorMode.Normal);
                    monitORTgtUasBuff.Add(ua);
                    OnIndividualMonitorCompleted(this, new IndividualMonitorCompletedEventArgs { UnitAttr = ua });
                }

                // Each address adds an equal share of 100; with 4 addresses every one adds 25.
                // Count() enumerates addresses again on each pass.
                identStatus.AddProgress(100f / addresses.Count());
                asyncManager.UpdateProgress(identStatus);
            }
        }

        /// <summary>テストラン状態インスタンスを生成する</summary>
        private TestRunStatus CreateTestRunStatus(TestRunSettings testRunSettings)
        {
            TestRunStatus ret = new TestRunStatus();

            // Create status for selected functions
            if (testRunSettings.DoesConnectionCheck)
            {
                // create members of target StatusList lately
                ret.FwcStatus.InitializeToWaiting(TestRunSettings.TIME_FAULTY_WIRING_CHECK, testRunSettings.SelectedAddresses);
            }
            if (testRunSettings.DoesIncorrectAddressCheck)
            {
                // create members of target StatusList lately
                ret.IascStatus.InitializeToWaiting(TestRunSettings.TIME_INCORRECT_ADR_CHECK_PER_GROUP, testRunSettings.SelectedAddresses);
            }
            if (testRunSettings.DoesDriveDataCollection)
            {
                var ddcSettings = testRunSettings.DdcSettings;
                if (ddcSettings.DoesDriveCooling)
                {
                    // Cooling and heating are timed separately with the durations in the settings.
                    ret.DdcStatusCool.InitializeToWaiting(ddcSettings.TimeCoolingDrive);
                }
                if (ddcSettings.DoesDriveHeating)
                {
                    ret.DdcStatusHeat.InitializeToWaiting(ddcSettings.TimeHeatingDrive);
                }
            }

            return ret;
        }

        private IEnumerable<Units> GetUnitsOf(int address)
        {
            // Returns the units listed in the connection info of the unit at this address.
            return this.lib.UnitAttributeInfo[address].ConnectInfo.UnitList;
        }

        private bool IsFailure(UnitAttribute ua)
        {
            // These four predicates test whether an OC's address is in the failure or error list
            // of the wiring check or of the incorrect-address check; step 4 passes them to
            // RemoveAll.
            return testRunStatus.FwcStatus.GetFailureOCs.Contains(ua.Address);
        }
        private bool IsErrored(UnitAttribute ua)
        {
            return testRunStatus.FwcStatus.GetErrorOCs.Contains(ua.Address);
        }
        private bool IsIncorrectFailure(UnitAttribute ua)
        {
            return testRunStatus.IascStatus.GetFailureOCs.Contains(ua.Address);
        }
        private bool IsIncorrectErrored(UnitAttribute ua)
        {
            return testRunStatus.IascStatus.GetErrorOCs.Contains(ua.Address);
        }

        /// <summary>
        /// The states are the keys of the dispatch table in RunTestRunMain.
        /// </summary>
        private enum ProcState { TestRunProgressFormA, TestRunSettingForm, TestRunProgressFormB,
            TestRunMonitorForm, TestRunResultForm }
        private delegate DialogResult TestRunProc();

        private void TestRunStartProc(AsyncManager ari)
        {
            IdentifyMonitorStatus identStatus;

            identStatus = new IdentifyMonitorStatus();
            IEnumerable<UnitAttribute> identifiedUas;
            // A predicate that always returns false means units are only created for empty
            // addresses among 51 to 100, with no monitoring and no targets collected.
            IdentifyMonitorTargetIDUs(Enumerable.Range(51, 50), out identifiedUas, ua => false, identStatus, ari);
        }
    }

    public static class Utility
    {
        /// <summary>
        /// 比較演算子を受けて、比較を行う
        /// </summary>
        /// <param name="val1">左辺値</param>
        /// <param name="val2">右辺値</param>
        /// <param name="operateSign">演算子記号</param>
        /// <returns>val1とval2の演算結果</returns>
        public static bool OperateBySign(decimal val1, decimal val2, string operateSign)
        {
            // The sign is trimmed first, so " <= " works. Only "<=" and ">=" are recognised; any
            // other sign, "<" included, gives false, and a null sign throws when Trim is called.
            switch (operateSign.Trim())
            {
                case "<=":
                    return (val1 <= val2);
                case ">=":
                    return (val1 >= val2);
                default:
                    return false;
            }
        }
    }

    public class AsyncManager
    {
        /// <summary>
        /// The empty default handler means the event can be raised even when nobody has subscribed.
        /// </summary>
        public event Action<IStatus> OnProgress = _ => { };
        public event Action OnCanceled
        {
            add
            {
                m_onCanceled += value;
                // A handler added after cancellation runs at once, so late subscribers still learn
                // of it.
                if (this.CancellationPending)
                    value();
            }
            remove
            {
                m_onCanceled -= value;
            }
        }
        private event Action m_onCanceled = () => { };

        public bool CancellationPending {  get; private set; }

        public AsyncManager()
        {
            this.CancellationPending = false;
        }
        public void CancelAsync()
        {
            // The flag is set before the handlers run, so any handler reading CancellationPending
            // sees true. Each call runs the handlers again.
            this.CancellationPending = true;
            this.m_onCanceled();
        }
        /// <summary>
        /// Runs the progress handlers on the calling thread.
        /// </summary>
        public void UpdateProgress(IStatus status) { this.OnProgress(status); }
    }
}
