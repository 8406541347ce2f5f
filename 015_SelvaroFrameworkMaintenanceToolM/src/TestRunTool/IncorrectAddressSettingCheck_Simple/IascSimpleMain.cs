using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using MtNetLibrary = Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using ProgressTimer = Selvaro.Framework.MaintenanceTool.MtNetLibrary.Diagnostics.Common.ProgressTimer;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.IncorrectAddressSettingCheck_Simple
{
    /// <summary>
    /// 誤接続チェック処理の本体
    /// </summary>
    internal partial class IascSimpleMain : AbsProcessBase
    {
        /// <summary>室外機で取得した外気温度</summary>
        private double iriJoruonda;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="lib">TestToolLibrary</param>
        /// <param name="opeMonMng">OperationMonitorManager</param>
        /// <param name="setting">TestRunSettings</param>
        /// <param name="status">TestRunStatus</param>
        public IascSimpleMain(MtNetLibrary.TestTool.TestToolLibrary lib, OperationMonitorManager opeMonMng, TestRunSettings setting, TestRunStatus status)
            : base(lib, opeMonMng, status)
        {

        }

        /// <summary>
        /// 温度表示単位がFahrenheitであるか
        /// </summary>
        private bool IsFahrenheit
        {
            // Compares the library's current temperature display type, so each pipe check reads
            // this on every call and picks the Fahrenheit or Celsius threshold parameter to match
            // the units of the monitored values.
            get { return (m_mtNetLibrary.ValueDispType.TempDispType == MtNetLibrary.ValueDisplayTypeModel.TempDisplayType.Fahrenheit); }
        }

        /// <summary>
        /// Running state of air cooling and water cooling
        /// </summary>
        /// <remarks>Key : OC Info, Value : eCooling State</remarks>
        private Dictionary<OCInfo, eCooling> OcCoolingStatus = new Dictionary<OCInfo, eCooling>(); // #7247

        /// <summary>
        /// Per-outdoor-unit cooling type, written by monitorSystemInformation and read by Run. Air
        /// takes the outdoor-fan and outdoor-temperature path to pick the test mode; Water picks
        /// the mode from the indoor units' current drive modes.
        /// </summary>
        enum eCooling
        {
            Air = 0, // CMB冷却
            Water // WCB冷却
        }

        /// <summary>
        /// 誤接続チェックの結果を保持するクラス
        /// </summary>
        private IascSimple_Result m_result = new IascSimple_Result();

        /// <summary>
        /// 拠点制御運転行う
        /// </summary>
        private bool IsUsedBaceHeat = true;

        /// <summary>
        /// 誤接続チェック処理を開始する
        /// </summary>
        /// <param name="result">誤接続チェック結果</param>
        /// <param name="ocInfo">室外機情報</param>
        /// <param name="onProgress">進捗状況のコールバック処理</param>
        public void Run(IascSimple_Result result, OCInfo ocInfo, Action<TestRunStatus> onProgress)
        {
            string funcName = MethodBase.GetCurrentMethod().Name;
            // Paired with the Set in the finally block, so this object is signalled again on every
            // exit from Run, including exits by exception.
            m_compeledObj.Reset();
            try
            {
                // Stored before any progress update, because updateProgress and the final
                // OnProgress call after the finally block both report through it.
                OnProgress = onProgress;
                checkAbortion();

                updateProgress(eTestProcessDetail.IncorrectAddressCheck_Simple);

                // システム構成をチェック
                monitorSystemInformation(ocInfo);
                // Group building happens inside monitorSystemInformation, so m_result.GroupList is
                // already filled when this progress step is reported.
                updateProgress(m_testStatus.IascStatus, ocInfo.Address, 10);
                // Hands the freshly built groups to the caller's result object before any group
                // has been run.
                result.Merge(m_result.GroupList);


                MtNetLibrary.eDriveMode mode;

                // The dictionary indexer throws KeyNotFoundException if no entry exists for this
                // ocInfo. monitorSystemInformation always either adds an entry or throws
                // NotTargetUnitException, so normally the entry is there.
                if (OcCoolingStatus[ocInfo] == eCooling.Air) // #7247
                {
                    startupOutdoor(ocInfo);
                    updateProgress(m_testStatus.IascStatus, ocInfo.Address, 20);
                    // Strictly greater means a reading equal to the threshold selects Heat. For
                    // example, with a threshold of 20 a reading of 20.5 gives Cool and a reading
                    // of 20 gives Heat. The raw reading is compared, with no unit conversion.
                    mode = iriJoruonda > TestToolParameter.IASCs_OutTempThreshold ? MtNetLibrary.eDriveMode.Cool : MtNetLibrary.eDriveMode.Heat;
                }
                else // 水冷却の場合、直接IC
                {
                    // For water-cooled units no outdoor fan is run and no outdoor temperature is
                    // read; operateIc starts the operation monitor itself and returns the majority
                    // mode.
                    mode = operateIc(ocInfo);
                }

                // Every indoor unit is switched on in fan mode before any group starts, so
                // only the group under test is asked to run.
                operateIcStop(ocInfo);
                updateProgress(m_testStatus.IascStatus, ocInfo.Address, 15);


                // The progress value reached before the group loop; the remaining range up to 99
                // is split evenly across the groups.
                int progressBefore = m_testStatus.IascStatus.Progress;
                // Example: with progress at 15 and 4 groups, each group gets (99 - 15) / 4 = 21
                // points, so the loop ends at 99 and only the finally block reports 100.
                double percentPerGroup = (99d - progressBefore) / m_result.GroupList.Count(); // 全体100%、そのうち拠点グループ処理中で使用可能な進捗は99%までとする 
                // Running total of the shares of groups already finished, added to progressBefore
                // for every update inside the loop.
                double groupProgressSum = 0;

                foreach (var item in m_result.GroupList)
                {
                    // Published on the shared status so progress reports name the group being
                    // worked on; it is cleared after the loop only when every group completes
                    // without an exception.
                    m_testStatus.IascStatus.CurrentGroupNo = item.GroupNo;

                    // The callback turns elapsed time into an estimated share of this group's
                    // points, so progress keeps moving during long waits. The using block limits
                    // the timer to this group's two steps.
                    using (var estimated = new ProgressTimer((_, elapsedTime) =>
                    {
                        // Linear estimate against the expected time per group. Example: 21 points
                        // per group and 600 s expected, after 300 s gives 10.5. Math.Max with 1
                        // avoids dividing by zero if the expected time is under one second.
                        double estimatedProgress = elapsedTime.TotalSeconds * percentPerGroup / Math.Max(TestRunSettings.TIME_INCORRECT_ADR_CHECK_PER_GROUP.TotalSeconds, 1);
                        // If the group runs longer than expected, the estimate stays at this
                        // group's share and does not spill into the next group's range.
                        estimatedProgress = Math.Min(estimatedProgress, percentPerGroup); // 誤差による100%を防止のため超えないようにする
                        updateProgress(m_testStatus.IascStatus, ocInfo.Address, (int)(estimatedProgress + groupProgressSum + progressBefore));
                    }))
                    {
                        // operateIcGroup marks the group Aborded when it cancels. Only groups that
                        // are not Aborded get the pipe-temperature diagnosis, which sets the final
                        // OK or NG result.
                        operateIcGroup(ocInfo, item, mode);
                        if (item.Result != eGroupResult.Aborded)
                        {
                            checkIcPipeTemp(ocInfo, item, mode);
                        }
                    }

                    // After each group the estimate is replaced by the exact boundary. Example:
                    // after 2 of 4 groups at 21 points each, starting from 15, progress is 15 + 42
                    // = 57.
                    groupProgressSum += percentPerGroup;
                    updateProgress(m_testStatus.IascStatus, ocInfo.Address, (int)(groupProgressSum + progressBefore));
                }
                m_testStatus.IascStatus.CurrentGroupNo = null;

            }
            finally
            {
                // 運転モニタ終了
                m_opeMonManager.ResumeOperationMonitor(this);
                // The earlier steps leave the monitor paused after each cycle, so it is resumed
                // before it is ended.
                m_opeMonManager.EndOperationMonitor();

                // 室内機停止
                outputLog(funcName, ocInfo.Address, @"Stop OC FAN");
                // Every indoor unit known for this outdoor unit is switched off, even when Run is
                // leaving through an exception. Return values are not checked, so one failed unit
                // does not keep the others running. If the list was never filled, nothing is sent.
                foreach(var ic in ocInfo.ICInfoList)
                {
                    m_testToolLib.SetDriveState(ic.Address, MtNetLibrary.eDriveState.Off);                    
                }

                // Reported on every exit path, so a failed or aborted run still shows 100 percent.
                updateProgress(m_testStatus.IascStatus, ocInfo.Address, 100);
                m_compeledObj.Set();
            }

            // 室外機の試験状態を設定

            TestRunStatus.eState state = m_result.GroupList.All(item => item.Result == eGroupResult.Finished_OK) ? TestRunStatus.eState.Finished_OK : TestRunStatus.eState.Error;
            // This runs only when no exception escaped, because an exception propagates right
            // after the finally block. The outdoor unit is Finished_OK only if every group ended
            // Finished_OK; any NG or Aborded group makes it Error. An empty group list would also
            // give Finished_OK, since All is true on an empty sequence.
            m_testStatus.IascStatus.SetOcState(ocInfo.Address, state);
            // Final status notification after the outdoor unit's state is set; progress updates
            // made inside the finally block come before it.
            OnProgress(m_testStatus);
        }

        /// <summary>
        /// システム構成監視にて、接続ユニットの収集を行う
        /// </summary>
        /// <param name="ocInfo">室外機情報</param>
        /// <param name="isPreparationBeforeStart">試験開始前の準備(true)、試験開始中の誤接続チェック(false)</param>
        public void monitorSystemInformation(OCInfo ocInfo, bool isPreparationBeforeStart = false)
        {
            // Method name used as the prefix for every log line this method writes.
            string funcName = MethodBase.GetCurrentMethod().Name;
            int caType;
            int attributeCode;
            // The attribute read decides whether this outdoor unit is a target at all, so a
            // communication failure here stops the run before anything is switched on.
            if (!m_testToolLib.MonitorUnitAttribute(ocInfo.Address, out caType, out attributeCode))
            {
                outputLog(funcName, ocInfo.Address, @"Fail to check unit attribute.");
                throw new CommErrorException(ocInfo.Address);
            }
            outputLog(funcName, ocInfo.Address, @"Unit Attribute : 0x" + attributeCode.ToString(@"X4"));
            checkAbortion();

            // The two library checks decide the cooling type: an R2 outdoor unit is treated as
            // air-cooled, a WR2 outdoor unit as water-cooled, and anything else ends the run with
            // NotTargetUnitException before the connection list is read.
            if (MtNetLibrary.TestTool.TestToolLibrary.IsR2OutdoorUnit(caType, attributeCode))
            {
                OcCoolingStatus[ocInfo] = eCooling.Air; // #7247
                outputLog(funcName, ocInfo.Address, @"Verify as CMB unit.");
            }
            else if (MtNetLibrary.TestTool.TestToolLibrary.IsWR2OutdoorUnit(caType, attributeCode))
            {
                OcCoolingStatus[ocInfo] = eCooling.Water; // #7247
                outputLog(funcName, ocInfo.Address, @"Verify as WCB unit.");
            }
            else
            {
                outputLog(funcName, ocInfo.Address, @"Not target unit.");
                throw new NotTargetUnitException();
            }

            checkAbortion();


            MtNetLibrary.ConnectInfo connectInfo;
            // The connection list gives the attribute code and address of each unit connected to
            // this outdoor unit; a failed read is treated as a communication error.
            if (!m_testToolLib.MonitorConnectionInfo(ocInfo.Address, out connectInfo))
            {
                outputLog(funcName, ocInfo.Address, @"Fail to check system configuration.");
                throw new CommErrorException(ocInfo.Address);
            }
            // Logs each connected unit as attribute code in four hex digits, a colon, and the
            // address, all joined by commas.
            outputLog(funcName, ocInfo.Address, @"Connect List : " + string.Join(@" , ", connectInfo.UnitList.Select(a => a.AttributeCode.ToString("X4") + ":" + a.Address.ToString()).ToArray()));
            checkAbortion();


            // Sorts the connected units by attribute code. The two BC codes share one branch. Any
            // other code is added as an indoor unit only if IsTargetIndoorUnit accepts it, so
            // units of unknown type are dropped. The lists are appended to here and are not
            // cleared first.
            foreach (MtNetLibrary.Units item in connectInfo.UnitList)
            {
                switch (item.AttributeCode)
                {
                    case 0x009b: // OS
                        ocInfo.OSInfoList.Add(new OSInfo(item.Address, item.AttributeCode));
                        break;
                    case 0x0084: // BC
                    case 0x00a6:
                        ocInfo.BCInfoList.Add(new BCInfo(item.Address, item.AttributeCode));
                        break;
                    default: // IC
                        if (IncorrectAddressSettingCheck_Simple.IsTargetIndoorUnit(item.AttributeCode))
                        {
                            ocInfo.ICInfoList.Add(new ICInfo(item.Address, item.AttributeCode));
                        }
                        break;
                }
            }
            // In preparation mode the method stops after collecting units. The IC and BC presence
            // checks, grouping and BC-IC connection setup are skipped, so m_result gets no groups.
            if (isPreparationBeforeStart)
            {
                return;
            }

            // 接続しているIC、BC情報の確認
            if (!ocInfo.ICInfoList.Any())
            {
                // Without any indoor unit or any branch controller there is nothing to test. Both
                // cases end as FailureException rather than a communication error.
                outputLog(funcName, ocInfo.Address, @"No IC.");
                throw new FailureException();
            }
            if (!ocInfo.BCInfoList.Any())
            {
                outputLog(funcName, ocInfo.Address, @"No BC.");
                throw new FailureException();
            }

            // グループを作成する
            operateGrouping(ocInfo);
            // Group number 0 is logged as Unknown; each group's member addresses are listed after
            // it.
            foreach (var item in m_result.GroupList)
            {
                outputLog(funcName, ocInfo.Address, string.Format(@"Group NO {0} : {1}", item.GroupNo != 0 ? item.GroupNo.ToString() : @"Unknown", string.Join(@" , ", item.GroupUnitAddresses.Select(a => a.ToString()).ToArray())));
            }
            // #7342
            ocInfo.InitializeBcIcConnection(m_mtNetLibrary);
        }

        /// <summary>
        /// グループ化を行う
        /// </summary>
        /// <param name="ocInfo">室外機情報</param>
        private void operateGrouping(OCInfo ocInfo)
        {
            // The grouping routine takes a map from outdoor address to indoor addresses; here it
            // holds only this outdoor unit and its indoor units.
            var targetIndoors = new Dictionary<int, IEnumerable<int>>();
            targetIndoors.Add(ocInfo.Address, ocInfo.ICInfoList.Select(a => a.Address).ToArray());
            // The grouping shares m_waitObj with this class, and its checkAbortion event is wired
            // to this class's check, so grouping can be interrupted the same way as the rest of
            // the run.
            var grouping = new MtNetLibrary.Diagnostics.Common.Grouping(m_mtNetLibrary, m_waitObj);
            grouping.checkAbortion += checkAbortion;
            var groupingResult = grouping.Start(targetIndoors);
            // Every indoor unit must appear in the grouping result. Example: 5 indoor units but
            // groups that cover only 4 in total throws CommErrorException, and no group is added.
            if (ocInfo.ICInfoList.Count() != groupingResult.SelectMany(a => a.TargetIndoors).Count())
            {
                throw new CommErrorException(ocInfo.Address);
            }
            foreach (var item in groupingResult)
            {
                // Only the indoor units listed as having no error become members of the stored
                // group; other units in a group's target list are left out of testing.
                m_result.AddGroup(ocInfo.Address, item.GroupNo, item.IndoorsWithNoError.Select(e => e.Me.Address));
            }
        }

        /// <summary>
        /// 室内機をサーモOFF運転にする
        /// </summary>
        /// <param name="ocInfo">室外機情報</param>
        public void operateIcStop(OCInfo ocInfo)
        {
            string funcName = MethodBase.GetCurrentMethod().Name;
            // Public overload that puts every indoor unit of this outdoor unit into fan operation,
            // logging under this method's name.
            operateIcStop(funcName, ocInfo.ICInfoList.Select(a => a.Address));
        }

        /// <summary>
        /// 水冷の室外機：運転モニタで読んだ室内機の運転モードの多数決で冷房か暖房かを決める（同数は冷房）
        /// </summary>
        /// <param name="ocInfo">室外機情報</param>
        /// <returns>試験の運転モード</returns>
        private MtNetLibrary.eDriveMode operateIc(OCInfo ocInfo)
        {
            string funcName = MethodBase.GetCurrentMethod().Name;
            outputLog(funcName, ocInfo.Address, "Start OperationMonitor.");
            // Unlike the air-cooled path, this is where the operation monitor starts for
            // water-cooled units; failing to start ends the run with FailureException.
            if (!startOperationMonitor(ocInfo))
            {
                outputLog(funcName, ocInfo.Address, "Fail to start Operation Monitor.");
                throw new FailureException();
            }
            checkAbortion();
            // Pausing right after the start keeps the monitor from advancing on its own; the
            // display data read below is what it has already collected.
            m_opeMonManager.PauseOperationMonitor(this);
            checkAbortion();

            // Display tables keyed by unit address; each indoor unit's drive mode is looked up in
            // them.
            var dispTbls = m_opeMonManager.GetDispModel();
            int coolNum = 0, heatNum = 0;
            foreach (var ic in ocInfo.ICInfoList)
            {
                MtNetLibrary.MonitorDispTbl[] tbls;
                // 表1の項目12：運転モード
                var item = dispTbls.TryGetValue(ic.Address, out tbls) ? tbls.FirstOrDefault(a => a.ConvTableFileNo == 1 && a.ItemNo == 12) : null;
                // An indoor unit with no table, or no drive-mode item, ends the whole vote with
                // CommErrorException instead of being skipped.
                if (item == null)
                {
                    outputLog(funcName, ic.Address, "Fail to monitor drive mode.");
                    throw new CommErrorException(ic.Address);
                }
                // A value that cannot be converted counts toward neither side.
                try
                {
                    var mode = MtNetLibrary.CommandValueConverter.CommandValueConverter.DriveModeConvTable.ToValue(item.ItemValue);
                    outputLog(funcName, ic.Address, "Drive Mode = " + mode);
                    // Cool, AutoCool and Dry count as cooling; Heat and AutoHeat count as heating.
                    // Any other mode, such as Fan, counts toward neither side.
                    if (new[] { MtNetLibrary.eDriveMode.Cool, MtNetLibrary.eDriveMode.AutoCool, MtNetLibrary.eDriveMode.Dry }.Contains(mode)) coolNum++;
                    else if (new[] { MtNetLibrary.eDriveMode.Heat, MtNetLibrary.eDriveMode.AutoHeat }.Contains(mode)) heatNum++;
                }
                catch (Exception)
                {
                }
            }
            // Ties go to Cool. Example: 2 cooling and 2 heating gives Cool, 1 cooling and 3
            // heating gives Heat. If no unit reports a cooling or heating mode (0 to 0), the
            // result is also Cool.
            outputLog(funcName, ocInfo.Address, coolNum >= heatNum ? "Cool mode." : "Heat mode.");
            return coolNum >= heatNum ? MtNetLibrary.eDriveMode.Cool : MtNetLibrary.eDriveMode.Heat;
        }

        /// <summary>
        /// 室内機をサーモOFF運転にする
        /// </summary>
        /// <param name="funcName">動作ログに出力する処理名</param>
        /// <param name="icInfoAddress">室内機アドレスリスト</param>
        private void operateIcStop(string funcName, IEnumerable<int> icInfoAddress)
        {
            // Each unit is first sent On, then Fan mode. Units handled before a failure stay in
            // fan operation; the finally block in Run later switches them off.
            foreach (var ic in icInfoAddress)
            {
                // The second call only happens if On succeeded. The first failure throws and
                // leaves the remaining units unchanged.
                if (!m_testToolLib.SetDriveState(ic, MtNetLibrary.eDriveState.On) || !m_testToolLib.SetDriveMode(ic, MtNetLibrary.eDriveMode.Fan))
                {
                    outputLog(funcName, ic, "Fail to set IC drive.");
                    throw new CommErrorException(ic);
                }
                outputLog(funcName, ic, "Success to set ic drive.");
                // Checked after each unit, so a stop request takes effect part way through a long
                // list.
                checkAbortion();
            }
        }

        /// <summary>
        /// 室外機ファンを運転し、運転モニタを開始して外気温度を取得する
        /// </summary>
        /// <param name="ocInfo">室外機情報</param>
        private void startupOutdoor(OCInfo ocInfo)
        {
            string funcName = MethodBase.GetCurrentMethod().Name;

            // OUTファン運転指令運転
            if (!m_testToolLib.OperateFan(ocInfo.Address, MtNetLibrary.eFanOperation.SetValueAndFix, 1, TestToolParameter.IASCs_OcFanOperationValue))
            {
                outputLog(funcName, ocInfo.Address, @"Fail to operate fan");
                throw new CommErrorException(ocInfo.Address);
            }
            // Order of the air-cooled startup: run the outdoor fan at the configured fixed value,
            // start and show the operation monitor, pause it, wait, then read the outdoor
            // temperature.
            outputLog(funcName, ocInfo.Address, @"Success to operate fan");
            checkAbortion();

            outputLog(funcName, ocInfo.Address, "Start OperationMonitor.");
            // For air-cooled units the operation monitor is started here instead of in operateIc;
            // a failed start ends the run with FailureException.
            if (!startOperationMonitor(ocInfo))
            {
                outputLog(funcName, ocInfo.Address, "Fail to start Operation Monitor.");
                throw new FailureException();
            }
            checkAbortion();
            m_opeMonManager.ShowMonitorForm();
            m_opeMonManager.ShowToolStripCycleControls();
            // Left paused after showing the form, so the monitor only advances when
            // operateSendDisable resumes it for a set number of cycles.
            m_opeMonManager.PauseOperationMonitor(this);
            checkAbortion();

            // The parameter is in seconds and WaitOne takes milliseconds. For example, 30 becomes
            // 30000. The wait gives the outdoor fan time to run before the temperature is read.
            m_waitObj.WaitOne(TestToolParameter.IASCs_WaitSec_AfterOcFanOperation * 1000);
            checkAbortion();

            double outdoorTemp;
            if (!m_testToolLib.MonitorOutdoorTemp(ocInfo.Address, out outdoorTemp))
            {
                outputLog(funcName, ocInfo.Address, "Fail to get outdoor temp.");
                throw new CommErrorException(ocInfo.Address);
            }
            outputLog(funcName, ocInfo.Address, "Outdoor Temp = " + outdoorTemp.ToString());

            // Stored for Run, which compares it against the outdoor-temperature threshold to
            // choose cooling or heating.
            iriJoruonda = outdoorTemp;
            checkAbortion();
        }

        /// <summary>
        /// IC出力を行う
        /// </summary>
        /// <param name="ocInfo">室外機情報</param>
        /// <param name="groupInfo">誤接続チェック結果情報</param>
        /// <param name="driveMode">IC運転モード</param>
        private void operateIcGroup(OCInfo ocInfo, IascSimple_GroupInfo groupInfo, MtNetLibrary.eDriveMode driveMode)
        {
            // The log prefix gets _CoolingTest only for Cool; Heat, and any other mode, gets
            // _HeatingTest.
            string funcName = MethodBase.GetCurrentMethod().Name + (driveMode == MtNetLibrary.eDriveMode.Cool ? "_CoolingTest" : "_HeatingTest");

            // Puts the group's indoor units into test run in the chosen mode, then waits until
            // they report thermo on and the monitored outdoor unit is operating.
            operateIcStartup(funcName, groupInfo, driveMode);
            // Whether it returns true or times out, the wait loop below runs next and makes its
            // own checks on the outdoor unit.
            operateBcStartup(funcName, ocInfo, groupInfo);

            // After startup, every indoor unit outside the group is set On in fan mode, so only
            // this group is in test run while the loop watches the outdoor unit.
            checkAbortion();
            // 対象グループ以外の室内機を停止する
            operateIcStop(funcName, ocInfo.ICInfoList.Select(ic => ic.Address).Where(address => !groupInfo.GroupUnitAddresses.Contains(address)));

            // タイマ初期化
            var timerTotal = new Stopwatch();
            // Overall timer for the wait loop, checked against the diagnosis-cancel timeout in
            // minutes.
            timerTotal.Start();

            // Only one of these two timers runs at a time. Switching state resets the other, so
            // each measures how long the current operating or not-operating state has lasted
            // without a break.
            var timerThermoOn = new Stopwatch();
            var timerThermoOff = new Stopwatch();

            // 運転中の待機時間は暖房試験で拠点制御運転を行う場合のみ設ける
            var waitoffCooling = IsUsedBaceHeat && driveMode == MtNetLibrary.eDriveMode.Heat
                ? TestToolParameter.IASCs_ThermoOnWaitMin_Heat : -1;

            // waitoffCooling is the configured wait in minutes only for a heating test while
            // IsUsedBaceHeat is still true; otherwise it is -1, and elapsed >= -1 holds on the
            // first pass that sees the outdoor unit operating. Example: with a 10-minute setting,
            // the first heating group must see 10 minutes of continuous operation, and later
            // groups return on their first operating pass.
            while (true)
            {
                // With no OS connected this is the outdoor unit's own address; otherwise it comes
                // from the operation monitor, and a negative value means no outdoor unit was
                // found.
                var addressOfOcSideIsMonitored = operateOperationMonitor(funcName, ocInfo); // 監視する接続先室外機アドレス取得                
                MtNetLibrary.OCControlMode modeOcSideIsMonitored = new MtNetLibrary.OCControlMode();
                // A negative address becomes ErrorStop, which isNotUnitCondition treats as
                // out of scope, so the group is cancelled on this pass.
                if (addressOfOcSideIsMonitored < 0)
                {
                    outputLog(funcName, ocInfo.Address, "Can't Find OC for Operation Monitor.");
                    modeOcSideIsMonitored.CtrlMode = MtNetLibrary.eControlMode.ErrorStop;
                }
                else if (!operateControlMode(funcName, addressOfOcSideIsMonitored, out modeOcSideIsMonitored))
                {
                    // A failed read counts as Stop, so it starts or continues the not-operating
                    // timer instead of cancelling the group on this pass.
                    modeOcSideIsMonitored.CtrlMode = MtNetLibrary.eControlMode.Stop;
                }
                // Started before the state checks, so the 60-second spacing at the bottom of the
                // loop includes the time spent on this pass's monitor cycle.
                var timerStepRetry = new Stopwatch();
                timerStepRetry.Start();

                if (isUnderOperating(modeOcSideIsMonitored))
                {
                    timerThermoOn.Start();
                    timerThermoOff.Reset();
                }
                else
                {
                    timerThermoOn.Reset();
                    timerThermoOff.Start();
                }

                // 運転中が待機時間以上続いた場合は次ステップへ進む
                if (timerThermoOn.IsRunning)
                {
                    // Minutes of continuous operating state compared against the wait; reaching it
                    // ends the wait and lets the group go on to the pipe check.
                    if (timerThermoOn.Elapsed.TotalMinutes >= waitoffCooling)
                    {
                        // Cleared for the rest of this object's life after any return through this
                        // branch, so later groups, cooling or heating, use -1 and do not wait
                        // again.
                        IsUsedBaceHeat = false;
                        outputGroupLog(funcName, groupInfo, "Timeout. Turned on thermo.");
                        return;
                    }
                }

                // A thermo-off outdoor unit also ends the wait without setting a result, so the
                // group still goes on to checkIcPipeTemp, where thermo off is judged as NG.
                if (isThermoOff(modeOcSideIsMonitored))
                {
                    outputGroupLog(funcName, groupInfo, "Turn off thermo.");
                    return;
                }
                // 停止継続・試験タイムアウト・対象外の状態の場合は試験を中止する
                bool isCheckThermoOff = timerThermoOff.Elapsed.TotalMinutes >= TestToolParameter.IASCs_ThermoOffMin_DiagCancel;                // 温調OFF停止     
                bool isCheckTimeout = timerTotal.Elapsed.TotalMinutes >= TestToolParameter.IASCs_TimeoutMin_DiagCancel;                        // 試験TOトリガー
                bool isNotUnit = isNotUnitCondition(modeOcSideIsMonitored);                                                                  // 対象外の状態かどうか
                // Any of three conditions cancels the group: not operating for the configured
                // minutes, the overall timeout, or a control state outside operating, stop and
                // thermo off. The group is marked Aborded and a ThermoError entry is added, so Run
                // skips its pipe check.
                if (isCheckThermoOff || isCheckTimeout || isNotUnit)
                {
                    outputGroupLog(funcName, groupInfo, "Cancel diagnosis.");
                    groupInfo.Result = eGroupResult.Aborded;
                    m_testStatus.IascStatus.ErrorList.Add(new TestRunStatus.ErrorInfo(ocInfo.Address, ocInfo.Address, groupInfo, TestRunStatus.eErrorCodes.ThermoError));
                    return;
                }

                // 1サイクル分運転モニタを動かし、60秒ごとに確認する
                operateSendDisable(funcName, ocInfo, 1);
                // Polls every 100 ms until 60 s have passed since the start of this pass. Example:
                // if the monitor cycle took 45 s, about 15 s more are spent here; if it took over
                // 60 s, the loop exits at once.
                for (;;)
                {
                    if (timerStepRetry.Elapsed.TotalSeconds >= 60) break;
                    System.Threading.Thread.Sleep(100);
                    checkAbortion();
                }
            }
        }

        /// <summary>
        /// グループ内の室内機の運転を開始する
        /// </summary>
        /// <param name="funcName">動作ログに出力する処理名</param>
        /// <param name="groupInfo">誤接続チェック結果情報</param>
        /// <param name="driveMode">IC運転モード</param>
        private void operateIcStartup(string funcName, IascSimple_GroupInfo groupInfo, MtNetLibrary.eDriveMode driveMode)
        {
            // The first unit that fails to accept test run or the mode throws CommErrorException.
            // Units already set stay in test run until the finally block in Run switches them off.
            foreach (int ic in groupInfo.GroupUnitAddresses)
            {
                // 試運転を実施
                if (!m_testToolLib.SetDriveState(ic, MtNetLibrary.eDriveState.TestRun) || !m_testToolLib.SetDriveMode(ic, driveMode))
                {
                    outputGroupLog(funcName, groupInfo, ic, "Fail to set IC drive.");
                    throw new CommErrorException(ic);
                }
                outputGroupLog(funcName, groupInfo, ic, "Success to set ic drive.");
                checkAbortion();
            }
        }

        /// <summary>
        /// グループ内の室内機がサーモONとなり、接続先の室外機が運転中となるまで待つ
        /// タイムアウトまでに条件を満たさない場合は失敗とする
        /// </summary>
        /// <param name="funcName">動作ログに出力する処理名</param>
        /// <param name="ocInfo">室外機情報</param>
        /// <param name="groupInfo">誤接続チェック結果情報</param>
        /// <returns>条件を満たしたか</returns>
        private bool operateBcStartup(string funcName, OCInfo ocInfo, IascSimple_GroupInfo groupInfo)
        {
            // Measures the whole wait against the timeout, which is in seconds.
            var stopwatch = new Stopwatch();
            stopwatch.Start();
            for (;;)
            {
                // True only if every unit in the group reports thermo on; the first failed read or
                // thermo-off unit makes it false.
                bool isSuccessoperateIcState = operateIcInfo(funcName, groupInfo); // IC制御状態
                int addressOfOcSideIsMonitored = operateOperationMonitor(funcName, ocInfo);

                // #7342
                bool isOcOperating = false;
                MtNetLibrary.OCControlMode modeOcSideIsMonitored;
                // A negative monitored address, or a failed control-mode read, leaves
                // isOcOperating false, so that pass cannot succeed.
                if (addressOfOcSideIsMonitored >= 0 && operateControlMode(funcName, addressOfOcSideIsMonitored, out modeOcSideIsMonitored))
                {
                    isOcOperating = isUnderOperating(modeOcSideIsMonitored);
                }

                if (isSuccessoperateIcState && isOcOperating)
                {
                    outputGroupLog(funcName, groupInfo, "Success to startup BC.");
                    return true;
                }
                // The timeout is checked once per pass, after the state checks, so success on the
                // pass that crosses the limit still wins.
                if (stopwatch.Elapsed.TotalSeconds >= TestToolParameter.IASCs_TimeoutSec_WaitAfterIcDrive)
                {
                    outputGroupLog(funcName, groupInfo, "Timeout.");
                    return false;
                }

                // Each pass advances the monitor one cycle; the loop has no other delay, so this
                // sets the polling rate.
                operateSendDisable(funcName, ocInfo, 1);
            }
        }

        /// <summary>
        /// グループ内の全室内機がサーモONであるかを判定する
        /// </summary>
        /// <param name="funcName">動作ログに出力する処理名</param>
        /// <param name="groupInfo">誤接続チェック結果情報</param>
        /// <returns>全室内機がサーモONか</returns>
        private bool operateIcInfo(string funcName, IascSimple_GroupInfo groupInfo)
        {
            // One status value is reused for every unit, filled through ref on each read.
            MtNetLibrary.OperationStatus operationStatus = default(MtNetLibrary.OperationStatus);
            foreach (int ic in groupInfo.GroupUnitAddresses)
            {
                // A failed read makes the whole group count as not thermo on for this pass; the
                // caller retries on its next cycle.
                if (!m_testToolLib.MonitorOperationStatus(ic, ref operationStatus))
                {
                    outputGroupLog(funcName, groupInfo, ic, "Fail to operate IC info.");
                    return false;
                }
                outputGroupLog(funcName, groupInfo, ic, "ThermoOnOff : " + operationStatus.OnOff_Thermo.ToString());

                // The first unit found thermo off ends the check, so later units are not read or
                // logged on this pass. An empty group returns true.
                if (operationStatus.OnOff_Thermo == false)
                {
                    return false;
                }
                checkAbortion();
            }
            return true;
        }

        /// <summary>
        /// 制御状態を監視する室外機のアドレスを取得する
        /// </summary>
        /// <param name="funcName">動作ログに出力する処理名</param>
        /// <param name="ocInfo">室外機情報</param>
        /// <returns>監視する室外機アドレス</returns>
        private int operateOperationMonitor(string funcName, OCInfo ocInfo)
        {
            // OSが接続されていない場合は自身のアドレス
            if (!ocInfo.OSInfoList.Any())
            {
                // With no OS connected, the outdoor unit under test is the one whose control state
                // is watched.
                return ocInfo.Address;
            }

            // With an OS connected, the address comes from the operation monitor manager; callers
            // treat a negative value as no outdoor unit found.
            return m_opeMonManager.GetStartupOutdoorAddress(m_mtNetLibrary);
        }

        /// <summary>
        /// 室外機の制御状態を取得する
        /// </summary>
        /// <param name="funcName">動作ログに出力する処理名</param>
        /// <param name="address">室外機アドレス</param>
        /// <param name="ctrlMode">制御状態</param>
        /// <returns>取得できたか</returns>
        private bool operateControlMode(string funcName, int address, out MtNetLibrary.OCControlMode ctrlMode)
        {
            // On a failed read the out value is set to Stop before returning false, so a caller
            // that uses it without checking sees a stopped unit.
            if (!m_testToolLib.MonitorControlMode(address, out ctrlMode))
            {
                ctrlMode.CtrlMode = MtNetLibrary.eControlMode.Stop;
                outputLog(funcName, address, string.Format(@"Fail to monitor controlMode."));
                return false;
            }
            // Reverse lookup for the log: if the control mode is a value in the conversion table,
            // the first element of its key is logged; otherwise the enum name is logged, with the
            // numeric value after it.
            var dic = MtNetLibrary.CommandValueConverter.CommandValueConverter.ControlModeConvTable;
            MtNetLibrary.eControlMode ctrlModeOfSWBc = ctrlMode.CtrlMode;
            outputLog(funcName, address, @"Control Mode = {0} : {1}", (dic.ContainsValue(ctrlModeOfSWBc) ? dic.First(cmde => cmde.Value == ctrlModeOfSWBc).Key[0] : ctrlModeOfSWBc.ToString()), (int)ctrlModeOfSWBc);
            return true;
        }

        /// <summary>
        /// 制御状態が運転中かどうか
        /// </summary>
        /// <param name="ctrlMode">制御状態</param>
        /// <returns>運転中か</returns>
        private bool isUnderOperating(MtNetLibrary.OCControlMode ctrlMode)
        {
            // Defrosting, condensing-temperature detection and test run all count as operating, as
            // well as the plain and temperature-difference operating states.
            switch (ctrlMode.CtrlMode)
            {
                case MtNetLibrary.eControlMode.Operating:                    // 運転中
                case MtNetLibrary.eControlMode.Operating_DifOutTemp:         // 運転中(出口温度差)
                case MtNetLibrary.eControlMode.Operating_LowOa:              // 運転中(低外気)
                case MtNetLibrary.eControlMode.Operating_LowOa_DifOutTemp:   // 運転中(低外気+出口温度差)
                case MtNetLibrary.eControlMode.Operating_DifIcOutTemp:       // 運転中(吐出温度差)
                case MtNetLibrary.eControlMode.Operating_DifIcOutTemp_DifOutTemp:    // 運転中(吐出温度差+出口温度差)
                case MtNetLibrary.eControlMode.Operating_Defrost:            // 運転中(デフロ)
                case MtNetLibrary.eControlMode.Defrost:                   // デフロ運転中
                case MtNetLibrary.eControlMode.Defrosting_LowOa:             // デフロ(低外気)
                case MtNetLibrary.eControlMode.CondTempDetecting: // 凝縮温度検出中
                case MtNetLibrary.eControlMode.HotTest:  // 試運転中
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// 制御状態が停止中かどうか
        /// </summary>
        /// <param name="ctrlMode">制御状態</param>
        /// <returns>停止中か</returns>
        private bool isOperateStop(MtNetLibrary.OCControlMode ctrlMode)
        {
            // Both Stop and Waiting count as stopped; checkIcPipeTemp treats either one as an NG
            // result.
            switch (ctrlMode.CtrlMode)
            {
                case MtNetLibrary.eControlMode.Stop:             // 停止中
                case MtNetLibrary.eControlMode.Waiting:          // 待機中
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// 制御状態がサーモOFFかどうか
        /// </summary>
        /// <param name="ctrlMode">制御状態</param>
        /// <returns>サーモOFFか</returns>
        private bool isThermoOff(MtNetLibrary.OCControlMode ctrlMode)
        {
            // Only the single ThermoOff state matches here.
            if (ctrlMode.CtrlMode == MtNetLibrary.eControlMode.ThermoOff)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 制御状態が運転中・停止中・サーモOFFのいずれでもないかどうか
        /// </summary>
        /// <param name="ctrlMode">制御状態</param>
        /// <returns>対象外の状態か</returns>
        private bool isNotUnitCondition(MtNetLibrary.OCControlMode ctrlMode)
        {
            // A state counts as outside the test's scope when it is none of operating, stopped or
            // thermo off; ErrorStop is one example. Callers cancel the group in that case.
            if (isUnderOperating(ctrlMode)
                || isOperateStop(ctrlMode)
                || isThermoOff(ctrlMode))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 配管温度からIC,BCの接続を診断する
        /// </summary>
        /// <param name="ocInfo">室外機情報</param>
        /// <param name="groupInfo">誤接続チェック結果情報</param>
        /// <param name="DriveMode">IC運転モード</param>
        private void checkIcPipeTemp(OCInfo ocInfo, IascSimple_GroupInfo groupInfo, MtNetLibrary.eDriveMode DriveMode)
        {
            // The log prefix marks cooling or heating the same way as in operateIcGroup.
            string funcName = MethodBase.GetCurrentMethod().Name + (DriveMode == MtNetLibrary.eDriveMode.Cool ? "_CoolingTest" : "_HeatingTest");

            // タイマ初期化
            var timerTotal = new Stopwatch();
            // Overall timer for the diagnosis, used both for the settling wait and for the final
            // timeout, both in seconds.
            timerTotal.Start();

            // チェックにて正常状態を検出し続けた回数
            int successCount = 0;
            // Counts control-mode read failures in a row; a good read sets it back to zero.
            int failureCount = 0;
            for (;;)
            {
                // In a cooling test, the solenoid valves of the BCs feeding indoor units outside
                // the group are fixed again on every pass, and released after the loop.
                if (DriveMode == MtNetLibrary.eDriveMode.Cool)
                {
                    operateFixBcSV(funcName, getIcInfoOperateBctoOc(ocInfo, groupInfo));
                }
                int addressOfOcSideIsMonitored = operateOperationMonitor(funcName, ocInfo); // 監視する接続先室外機アドレス取得
                // With a negative address the state checks and pipe checks are skipped for this
                // pass, and only the timeout below can end the loop.
                if (addressOfOcSideIsMonitored >= 0)
                {
                    MtNetLibrary.OCControlMode modeOcSideIsMonitored;
                    if (!operateControlMode(funcName, addressOfOcSideIsMonitored, out modeOcSideIsMonitored))
                    {
                        // 通信の乱れを考慮し、連続失敗回数をカウントする
                        failureCount++;

                        // A failed read is treated as Operating, so one glitch neither ends nor
                        // cancels the diagnosis. Example: three failed reads in a row make
                        // failureCount 3 and abort the group.
                        modeOcSideIsMonitored.CtrlMode = MtNetLibrary.eControlMode.Operating;
                    }
                    else
                    {
                        failureCount = 0;
                    }

                    // サーモOFFもしくは停止中の場合は異常として診断を終了する
                    groupInfo.IsOcError = isThermoOff(modeOcSideIsMonitored) || isOperateStop(modeOcSideIsMonitored);
                    // IsOcError is written on every pass. Thermo off, stop or waiting ends the
                    // group as Finished_NG, switches its indoor units on and then off, and leaves
                    // the loop by break, so the valve release below still runs.
                    if (groupInfo.IsOcError)
                    {
                        outputGroupLog(funcName, groupInfo, "Cancel diagnosis by IC-BC or OC-BC error.");
                        groupInfo.Result = eGroupResult.Finished_NG;
                        bcOff(funcName, ocInfo, groupInfo);
                        break;
                    }

                    // States outside operating, stop and thermo off, or three read failures in a
                    // row, abort the group with a ThermoError entry.
                    if (isNotUnitCondition(modeOcSideIsMonitored) || failureCount >= 3)
                    {
                        // 対象外の状態もしくは通信失敗が続いた場合は診断を中止する
                        outputGroupLog(funcName, groupInfo, "Cancel diagnosis.");
                        groupInfo.Result = eGroupResult.Aborded;
                        m_testStatus.IascStatus.ErrorList.Add(new TestRunStatus.ErrorInfo(ocInfo.Address, ocInfo.Address, groupInfo, TestRunStatus.eErrorCodes.ThermoError));
                        return;
                    }

                    // Until the settling time has passed, the pass only advances the monitor. The
                    // continue skips the overall timeout test at the bottom, so that test is not
                    // made while this branch runs.
                    if (timerTotal.Elapsed.TotalSeconds < TestToolParameter.IASCs_WaitSec_BeforeDiag)
                    {
                        // 配管温度が安定するまで待つ
                        operateSendDisable(funcName, ocInfo, 1);
                        checkAbortion();
                        continue;
                    }

                    // successCount counts passing checks in a row. Example with 3 required: ok,
                    // ok, ng, ok, ok, ok gives Finished_OK on the sixth check.
                    if (operateCheckPipeTemp(funcName, groupInfo, DriveMode))
                    {
                        successCount++;
                    }
                    else
                    {
                        successCount = 0; // 正常判定が途切れたら正常カウントをゼロクリアする
                    }

                    if (successCount >= TestToolParameter.IASCs_Times_CheckPipeTemp)
                    {
                        outputGroupLog(funcName, groupInfo, "Finish diagnosis.");
                        groupInfo.Result = eGroupResult.Finished_OK;
                        break;
                    }
                }

                // 設定時間内に判定できない場合は離脱する
                if (timerTotal.Elapsed.TotalSeconds >= TestToolParameter.IASCs_TimeoutSec_ForCheckPipeTemp)
                {
                    // Running out of time is judged as Finished_NG, not Aborded, and adds no error
                    // entry.
                    outputGroupLog(funcName, groupInfo, "Timeout");
                    groupInfo.Result = eGroupResult.Finished_NG;
                    break;
                }

                // One monitor cycle per pass, so each new pipe check sees freshly collected data.
                operateSendDisable(funcName, ocInfo, 1);
            }

            // 冷却試験の場合は固定したBC_SVを解放する
            if (DriveMode == MtNetLibrary.eDriveMode.Cool)
            {
                // The valve fixes applied on each cooling pass are released for the same set of
                // indoor units once the loop ends by break.
                operateBcSvStop(funcName, getIcInfoOperateBctoOc(ocInfo, groupInfo));
            }
        }

        /// <summary>
        /// 対象グループ以外の室内機情報を取得する
        /// </summary>
        /// <param name="ocInfo">室外機情報</param>
        /// <param name="targetGroupInfo">誤接続チェック結果情報</param>
        /// <returns>対象グループ以外の室内機情報</returns>
        private IEnumerable<ICInfo> getIcInfoOperateBctoOc(OCInfo ocInfo, IascSimple_GroupInfo targetGroupInfo)
        {
            // Returns a lazy filter, so the membership test runs again each time the result is
            // enumerated.
            return ocInfo.ICInfoList.Where(info => !targetGroupInfo.GroupUnitAddresses.Contains(info.Address));
        }

        /// <summary>
        /// 指定した室内機が接続するBCのSVを固定する
        /// </summary>
        /// <param name="funcName">実行関数名</param>
        /// <param name="icInfo">室内機情報</param>
        private void operateFixBcSV(string funcName, IEnumerable<ICInfo> icInfo)
        {
            // Indoor units are grouped by the address of the BC they connect to, so each BC gets a
            // single command covering all of its affected branches.
            foreach (var icConnectBcInfo in icInfo.GroupBy(ic => ic.ConnectBCInfo.Address))
            {
                // Branch numbers of every indoor unit on this BC, flattened; each one is used as
                // an index into SVStates.
                var icAddress = icConnectBcInfo.SelectMany(ic => ic.BranchNoList).ToArray();
                var svState = new MtNetLibrary.BcSvStates();
                foreach (int address in icAddress)
                {
                    // Each listed branch is enabled with A, B and C all off. Branches not listed
                    // keep the default state of a new BcSvStates.
                    svState.SVStates[address].Enabled = true;
                    svState.SVStates[address].A = false;
                    svState.SVStates[address].B = false;
                    svState.SVStates[address].C = false;
                }

                // One fix command per BC; its return value is not checked.
                m_testToolLib.FixBcSv(icConnectBcInfo.Key, svState);
                outputLog(funcName, icConnectBcInfo.Key, "FIX SV: " + string.Join(@" , ", icAddress.Select(a => a.ToString()).ToArray()));
            }
        }

        /// <summary>
        /// 指定した室内機が接続するBCのSV固定を解放する
        /// </summary>
        /// <param name="funcName">実行関数名</param>
        /// <param name="icInfo">室内機情報</param>
        private void operateBcSvStop(string funcName, IEnumerable<ICInfo> icInfo)
        {
            foreach (var icConnectBcInfo in icInfo.GroupBy(ic => ic.ConnectBCInfo.Address))
            {
                // Keeps the per-unit branch lists, flattened below both for the state and for the
                // log.
                var icAddress = icConnectBcInfo.Select(ic => ic.BranchNoList);
                var svState = new MtNetLibrary.BcSvStates();
                foreach (int address in icAddress.SelectMany(ic => ic))
                {
                    // For a release only Enabled is set on each listed branch; A, B and C keep
                    // their default values.
                    svState.SVStates[address].Enabled = true;
                }

                m_testToolLib.RleaseBcSv(icConnectBcInfo.Key, svState);
                outputLog(funcName, icConnectBcInfo.Key, "RELEASE SV: " + string.Join(@" , ", icAddress.SelectMany(ic => ic.Select(a => a.ToString()).ToArray())));
            }
        }

        /// <summary>
        /// グループ内の全室内機の配管温度が正常であるかを判定する
        /// </summary>
        /// <param name="funcName">動作ログに出力する処理名</param>
        /// <param name="groupInfo">グループ情報</param>
        /// <param name="driveMode">IC運転モード</param>
        /// <returns>全室内機が正常か</returns>
        private bool operateCheckPipeTemp(string funcName, IascSimple_GroupInfo groupInfo, MtNetLibrary.eDriveMode driveMode)
        {
            // One snapshot of the monitor data is taken for the whole group, so every indoor unit
            // in the group is judged on values from the same cycle.
            OperationMonitorManager.DispModel opeMonDispInfo = m_opeMonManager.GetCurrentIcPipeTemp(); // #7238 運転モニタから一括で取得する
            // The first indoor unit that fails, or whose data cannot be read, makes the whole
            // group fail this pass. An empty group passes.
            foreach (int ic in groupInfo.GroupUnitAddresses)
            {
                try
                {
                    bool result = driveMode == MtNetLibrary.eDriveMode.Cool
                        ? checkPipeTempCooling(funcName, opeMonDispInfo, groupInfo, ic)
                        : checkPipeTempHeating(funcName, opeMonDispInfo, groupInfo, ic);
                    if (!result)
                    {
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    outputGroupLog(funcName, groupInfo, ic, "Fail to check pipe temp : " + ex.Message);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 冷却試験時の配管温度を判定する
        /// </summary>
        /// <param name="funcName">動作ログに出力する処理名</param>
        /// <param name="opeMonDispInfo">運転モニタの表示情報</param>
        /// <param name="groupInfo">グループ情報</param>
        /// <param name="ic">室内機アドレス</param>
        /// <returns>正常か</returns>
        private bool checkPipeTempCooling(string funcName, OperationMonitorManager.DispModel opeMonDispInfo, IascSimple_GroupInfo groupInfo, int ic)
        {
            decimal pipeHeatTemp = opeMonDispInfo.GetDecimal(ic, (int)OperationMonitorManager.DispModel.PipeColumnIndex.HeatGas);
            decimal pipeByte = opeMonDispInfo.GetDecimal(ic, (int)OperationMonitorManager.DispModel.PipeColumnIndex.Water);
            int pipeTemOffset = IsFahrenheit ? TestToolParameter.IASCs_CheckValue_PipeTempCool_F : TestToolParameter.IASCs_CheckValue_PipeTempCool;
            // First condition: the gas-pipe reading minus the offset must be above the liquid-pipe
            // reading. Example: 30 - 5 = 25 > 20 passes; with a liquid reading of 26 it fails.
            bool result = ((pipeHeatTemp) - pipeTemOffset) > pipeByte;
            outputGroupLog(funcName, groupInfo, ic, "Water: {0} , Gas: {1} , Delta: {2} , Condition: {3}", pipeHeatTemp, pipeByte, pipeTemOffset, (result ? "ok" : "ng"));

            decimal iriInTemp = opeMonDispInfo.GetDecimal(ic, (int)OperationMonitorManager.DispModel.PipeColumnIndex.IntakeTemp);
            int pipeTemOffset2 = IsFahrenheit ? TestToolParameter.IASCs_CheckValue_PipeTempCool2_F : TestToolParameter.IASCs_CheckValue_PipeTempCool2;
            string Operator = TestToolParameter.IASCs_Operator_PipeTempCool2;                                                            // 演算子、大小比較を切り替える #7240
            // Second condition: the gas-pipe reading minus the intake temperature is compared with
            // the offset, using the operator string from the parameters. Both conditions are
            // worked out and logged even if the first already failed.
            bool result2 = Utility.OperateBySign((pipeHeatTemp) - iriInTemp, pipeTemOffset2, Operator); // #7240
            outputGroupLog(funcName, groupInfo, ic, "CMB Water: {0} , WCB Water: {1} , Operator: {2} , Delta: {3} , Condition: {4}", pipeHeatTemp, iriInTemp, Operator, pipeTemOffset2, (result2 ? "ok" : "ng"));
            // The unit passes only when both conditions hold.
            return result && result2;
        }

        /// <summary>
        /// 暖房試験時の配管温度を判定する
        /// </summary>
        /// <param name="funcName">動作ログに出力する処理名</param>
        /// <param name="opeMonDispInfo">運転モニタの表示情報</param>
        /// <param name="groupInfo">グループ情報</param>
        /// <param name="ic">室内機アドレス</param>
        /// <returns>正常か</returns>
        private bool checkPipeTempHeating(string funcName, OperationMonitorManager.DispModel opeMonDispInfo, IascSimple_GroupInfo groupInfo, int ic)
        {
            decimal pipeHeatTemp = opeMonDispInfo.GetDecimal(ic, (int)OperationMonitorManager.DispModel.PipeColumnIndex.HeatGas);
            decimal iriInTemp = opeMonDispInfo.GetDecimal(ic, (int)OperationMonitorManager.DispModel.PipeColumnIndex.IntakeTemp);
            int pipeTemOffset = IsFahrenheit ? TestToolParameter.IASCs_CheckValue_PipeTempHeat_F : TestToolParameter.IASCs_CheckValue_PipeTempHeat;
            // Heating passes when the gas-pipe reading plus the offset is below the intake
            // temperature. Example: 18 + 3 = 21 < 24 passes; a reading of 22 gives 25, which
            // fails.
            bool result = ((pipeHeatTemp) + pipeTemOffset) < iriInTemp;
            if (result)
            {
                outputGroupLog(funcName, groupInfo, ic, "Water: {0} , InTemp: {1} , Delta: {2} , Condition: ok", pipeHeatTemp, iriInTemp, pipeTemOffset);
            }
            else
            {
                outputGroupLog(funcName, groupInfo, ic, "Water: {0} , InTemp: {1} , Delta: {2} , Condition: ng", pipeHeatTemp, iriInTemp, pipeTemOffset);
            }
            return result;
        }

        /// <summary>
        /// グループ内の室内機を停止する（異常発生時）
        /// </summary>
        /// <param name="funcName">動作ログに出力する処理名</param>
        /// <param name="ocInfo">室外機情報</param>
        /// <param name="groupInfo">誤接続チェック結果情報</param>
        private void bcOff(string funcName, OCInfo ocInfo, IascSimple_GroupInfo groupInfo)
        {
            // Each unit is sent On and then Off, which stops the group's indoor units after an NG
            // result.
            foreach (int ic in groupInfo.GroupUnitAddresses)
            {
                // Return values are ignored, so a failed unit does not stop the rest from being
                // sent On and Off.
                m_testToolLib.SetDriveState(ic, MtNetLibrary.eDriveState.On);
                m_testToolLib.SetDriveState(ic, MtNetLibrary.eDriveState.Off);
                outputGroupLog(funcName, groupInfo, ic, "Stop IC-BC.");
            }
        }

        /// <summary>
        /// 運転モニタを指定サイクル分動かす
        /// </summary>
        /// <param name="funcName">実行関数名</param>
        /// <param name="ocInfo">室外機情報</param>
        /// <param name="waitCount">待機する運転モニタのサイクル数</param>
        private void operateSendDisable(string funcName, OCInfo ocInfo, int waitCount)
        {
            // Resumes the paused monitor, waits the given number of cycles on m_waitObj, then
            // pauses it again, so monitor data changes only while this method runs.
            outputLog(funcName, ocInfo.Address, string.Format(@"Send {0} cycle Enable -> Disable.", waitCount));
            m_opeMonManager.ResumeOperationMonitor(this);
            m_opeMonManager.WaitSpecifiedCycles(waitCount, m_waitObj);
            m_opeMonManager.PauseOperationMonitor(this);
            checkAbortion();
        }

        /// <summary>
        /// グループ単位の動作ログ
        /// </summary>
        /// <param name="funcName"></param>
        /// <param name="groupInfo"></param>
        /// <param name="format"></param>
        /// <param name="param"></param>
        protected void outputGroupLog(string funcName, IascSimple_GroupInfo groupInfo, string format, params object[] param)
        {
            // The message is formatted with its own arguments first and then prefixed with the
            // method name and group number. Example: "operateIcGroup_CoolingTest GroupNo 2 Turn
            // off thermo."
            m_processLog.OutputLog(string.Format(@"{0} GroupNo {1} {2}", funcName, groupInfo.GroupNo, string.Format(format, param)));
        }

        /// <summary>
        /// 個別動作ログ
        /// </summary>
        /// <param name="funcName"></param>
        /// <param name="groupInfo"></param>
        /// <param name="address"></param>
        /// <param name="format"></param>
        /// <param name="param"></param>
        protected void outputGroupLog(string funcName, IascSimple_GroupInfo groupInfo, int address, string format, params object[] param)
        {
            // Same format as the group log, with the indoor unit address inserted after "IU ="
            // before the message.
            m_processLog.OutputLog(string.Format(@"{0} GroupNo {1} IU = {2} {3}", funcName, groupInfo.GroupNo, address, string.Format(format, param)));
        }
    }
}
