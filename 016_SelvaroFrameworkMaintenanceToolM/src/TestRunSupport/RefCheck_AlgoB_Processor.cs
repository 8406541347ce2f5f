/*
 * Runs a refrigerant-quantity check for the outdoor units reached from one representative address.
 * Prepare resets the run state, collects the monitorable units, checks their model data, puts
 * every indoor unit into test run and reads each outdoor capacity. CycleUpdate then reads monitor
 * values into a fresh CalcValues each cycle, derives pressures, area shares, densities and the
 * condenser mass Mcond, and judges F1 and Mcond stability over recent cycles. It stores rounded
 * results in each unit's RefCheckUnitInfo_Algo2 and counts satisfied start conditions; once the
 * count is reached, every later cycle holds valves and superheat. The latched first TH7, the
 * stability counters and ControlSatisfiedCount carry over between cycles, so Prepare must run
 * before the first CycleUpdate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.LinearInterpolation;
using System.Windows;


namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.TestRunSupport {
    /// <summary>
    /// Refcheck_AlgoA取込1号機の稼働に必要な処理を提供するクラス。
    /// </summary>
    public class RefCheck_AlgoB_Processor : IRefCheckProcessor {
        /// <summary>
        /// MainteToolNetLibraryクラスのインスタンス。
        /// </summary>
        private MainteToolNetLibrary m_lib;
        /// <summary>
        /// TestRunSupportLibのインスタンス。
        /// </summary>
        private RefCheck_AlgoB_Lib m_refCheckLib;

        /// <summary>
        /// Sink for every logWrite line; UpdateTables also hands it to each RefCheck_AlgoB_Tables
        /// it creates.
        /// </summary>
        private ILogOutput _processLog;

        /// <summary>
        /// パラメータ情報。
        /// </summary>
        private Parameter m_testParam { get { return m_refCheckLib.TestToolParam; } }
        /// <summary>
        /// 計算によって使用する台数分の各テーブル。
        /// </summary>
        private RefCheck_AlgoB_Tables m_tbls { get { return m_refCheckLib.Tbls; } }

        /// <summary>
        /// 代表アドレスを取得または設定する。
        /// </summary>
        public int RepresentativeAddress { get; private set; }


        /// <summary>
        /// 判定サイクル動作開始が成立しているかを取得する。
        /// </summary>
        public bool JudgeControlStarted { get; protected set; }
        /// <summary>
        /// 判定サイクル動作開始条件で使用する、条件を満たした回数を取得する。
        /// </summary>
        public int ControlSatisfiedCount { get; protected set; }
        /// <summary>
        /// 対象のアドレス一覧。
        /// </summary>
        public List<int> TargetAddressList { get { return _targetAttrs.Select(b => b.Address).ToList(); } }
        /// <summary>
        /// 対象の機器の一覧。
        /// </summary>
        private IEnumerable<UnitAttribute> getTargets(params AttributeCodes[] codes) {
            // Returns the members of _targetAttrs that match the given codes. Callers pass OC and
            // OS for the outdoor side and IC for the indoor side. Because initialize replaces
            // _targetAttrs, the result always reflects the latest Prepare.
            return TestRunSupportLib.getAtts(_targetAttrs, codes);
        }
        /// <summary>
        /// Hands out the live list rather than a copy, so a caller that edits it changes which
        /// units every later cycle processes.
        /// </summary>
        public List<UnitAttribute> TargetAttributeList { get { return _targetAttrs; } }
        /// <summary>
        /// Outdoor and indoor targets together; the filter is evaluated again on each read, so it
        /// follows later changes to _targetAttrs.
        /// </summary>
        public IEnumerable<UnitAttribute> TextConvertAttributeList { get { return getTargets(AttributeCodes.OC, AttributeCodes.OS, AttributeCodes.IC); } }

        /// <summary>
        /// Refrigerant-specific tables keyed by refrigerant name, filled by UpdateTables and read
        /// by GetTablesByRef. The first unit seen with a given refrigerant supplies the entry, and
        /// initialize does not clear this cache, so entries outlive a new Prepare.
        /// </summary>
        private Dictionary<string, RefCheck_AlgoB_Tables> m_tblsByRef = new Dictionary<string, RefCheck_AlgoB_Tables>();

        /// <summary>
        /// 対象の機器。
        /// </summary>
        private List<UnitAttribute> _targetAttrs = new List<UnitAttribute>();
        /// <summary>
        /// 運転モード。
        /// </summary>
        private eDriveMode _driveMode { get; set; } = eDriveMode.Cool;
        /// <summary>
        /// 1回目のTH7値。
        /// </summary>
        private double m_firstTh7 = double.NaN;

        /// <summary>
        /// Consecutive in-band counts per outdoor address, created on first use. initialize
        /// clears these two dictionaries, so counts start again if Prepare runs again on the same
        /// instance.
        /// </summary>
        private Dictionary<int, int> m_f1_stableCount = new Dictionary<int, int>();
        private Dictionary<int, int> m_Mcond_stableCount = new Dictionary<int, int>();

        /// <summary>
        /// 個別監視データが取得された場合の処理イベント。
        /// </summary>
        public event System.EventHandler<IndividualMonitorCompletedEventArgs> OnIndividualMonitorCompleted = delegate { };

        /// <summary>
        /// RefCheck_AlgoB_Processorクラスのコンストラクタ。
        /// </summary>
        /// <param name="lib">MainteToolNetLibraryのインスタンス。</param>
        public RefCheck_AlgoB_Processor(MainteToolNetLibrary lib, int repAddr, ILogOutput logger, RefCheck_AlgoB_Lib param) {
            // The constructor only stores references; no unit is contacted until Prepare. repAddr
            // is used both to find the unit group and as the prefix of every log line.
            m_lib = lib;
            RepresentativeAddress = repAddr;
            _processLog = logger;
            m_refCheckLib = param;
        }


        /// <summary>
        /// 準備を行う。
        /// </summary>
        /// <param name="error">例外エラー内容。</param>
        /// <returns>正常終了したかどうか。</returns>
        public bool Prepare(eDriveMode mode, out System.Exception error) {
            // Assigned first so the out parameter is also null on the false returns that involve
            // no exception.
            error = null;
            try {
                // Order matters: initialize fills _targetAttrs and attaches ExtendedData, which
                // every later step reads. checkKisyuInfo runs before any command is sent, so an
                // unsupported model stops Prepare without touching the indoor units.
                initialize(mode);
                if (!checkKisyuInfo()) { return false; }
                // Command results are only logged here; a refused command does not stop Prepare.
                startIcTestRun();
                // A capacity read failure returns false, but indoor units already switched to test
                // run stay in that state until StopIC is called.
                if (!CapacityMonitor()) { return false; }
                return true;
            } catch (System.Exception ex) {
                error = ex;
                logWrite(ex.ToString());
                return false;
            }
        }


        /// <summary>
        /// Checks every outdoor unit without stopping at the first failure, so each unsupported
        /// unit gets its own log line; the result is false if any unit has a NaN Vcond or
        /// Mcond_base. Both values are later cast to decimal in calcMcond and setMcondBase, where a
        /// NaN would throw.
        /// </summary>
        private bool checkKisyuInfo() {
            var result = true;
            foreach (var unit in getTargets(AttributeCodes.OC, AttributeCodes.OS)) {
                var kisyu = m_refCheckLib.GetKisyuInfo(unit);
                logWrite($"[adr:{unit.Address}]  Vcond:{kisyu.Vcond}    Mcond_base:{kisyu.Mcond_base}    Row:{kisyu.Row}}}");
                if (double.IsNaN(kisyu.Vcond) || double.IsNaN(kisyu.Mcond_base)) {
                    logWrite($"[adr:{unit.Address}] この機種の冷媒量算出制御は未対応です！");
                    result = false;
                }
            }
            return result;
        }


        /// <summary>
        /// Resets everything that carries over between cycles, announces the representative and its
        /// group through OnIndividualMonitorCompleted, then rebuilds the target list and tables.
        /// Calling Prepare again therefore restarts stability counting, the start count and the TH7
        /// latch.
        /// </summary>
        private void initialize(eDriveMode mode) {
            _driveMode = mode;
            JudgeControlStarted = default(bool);
            ControlSatisfiedCount = 0;
            m_firstTh7 = double.NaN;
            m_f1_stableCount.Clear();
            m_Mcond_stableCount.Clear();
            // The representative is announced before the group lookup. The event is initialised
            // with an empty delegate, so it is never null and can be raised with no subscribers.
            OnIndividualMonitorCompleted(this, new IndividualMonitorCompletedEventArgs() { UnitAttr = m_lib.UnitInfoManager.GetOrCreateUnitAttribute(RepresentativeAddress, IndividualMonitorMode.Normal) });
            var monitorLib = new OperationMonitorLibrary(m_lib);
            // The groups returned are flattened into one address list; the grouping itself is not
            // used further.
            var addressGroups = monitorLib.GetAddressListForMonitor(new List<int>() { RepresentativeAddress }, false);
            var addresses = addressGroups.SelectMany(it => it).ToList();
            // getOrCreateUnitAttribute registers attributes for addresses not yet known, which the
            // plain indexer lookup in getUnitAttribute depends on a few lines below.
            foreach (var attr in addresses.Select(getOrCreateUnitAttribute)) {
                OnIndividualMonitorCompleted(this, new IndividualMonitorCompletedEventArgs() { UnitAttr = attr });
            }

            // The flat list is wrapped as a single group so GetSortedAddressListForMonitor can
            // order it; only that first group is read back.
            var sorted = new List<List<int>>();
            sorted.Add(addresses);
            sorted = new OperationMonitorLibrary(m_lib).GetSortedAddressListForMonitor(sorted);
            // Units that cannot be status-monitored are dropped here and so receive no
            // ExtendedData, no calculations and no commands.
            _targetAttrs = sorted[0].Select(getUnitAttribute).Where(it => it.IUnitEnables.CanStatusMonitor()).ToList();
            foreach (var target in _targetAttrs) {
                // A new RefCheckUnitInfo_Algo2 per Prepare discards earlier cycle data;
                // saveCycleData writes to it and the two stability judgements read past cycles
                // from it.
                target.ExtendedData = new RefCheckUnitInfo_Algo2(m_lib);
                overrideMonitorItemNames(target);
            }
            // Must follow the target rebuild, because UpdateTables walks the outdoor targets to
            // decide which refrigerant tables to load.
            UpdateTables();

        }


        /// <summary>
        /// Renames four monitor items of the cycle data so their displayed names carry the
        /// configured stability rates. The properties come from cycle 1 data and are looked up by
        /// item name; the null-conditional calls skip any name that is not found.
        /// </summary>
        private void overrideMonitorItemNames(UnitAttribute unit) {
            var props = OperationMonitorExtendedData.GetMonitorItemProperties(((RefCheckUnitInfo_Algo2)unit.ExtendedData).GetCycleData(1)).AsAttributeCachedProperty(unit.ExtendedData);
            // Both Mcond names share one format and differ only in the rate passed; the two F1
            // names below follow the same pattern with the F1 rates.
            var mcondMaxName = string.Format(Selvaro.Framework.CommunicationEngine.Mnet.yu.hlo(), m_testParam.MCOND_STABLE_MAX_RATE);
            var mcondMinName = string.Format(Selvaro.Framework.CommunicationEngine.Mnet.yu.hlo(), m_testParam.MCOND_STABLE_MIN_RATE);
            var f1MaxName = string.Format(Selvaro.Framework.CommunicationEngine.Mnet.yu.hlp(), m_testParam.F1_MAX_RATE);
            var f1MinName = string.Format(Selvaro.Framework.CommunicationEngine.Mnet.yu.hlp(), m_testParam.F1_MIN_RATE);

            props.GetAttribute<MonitorItemAttribute>("判定凝縮平均A")?.OverrideName(mcondMaxName);
            props.GetAttribute<MonitorItemAttribute>("判定凝縮平均BL")?.OverrideName(mcondMinName);
            props.GetAttribute<MonitorItemAttribute>("F1判定平均A")?.OverrideName(f1MaxName);
            props.GetAttribute<MonitorItemAttribute>("F1判定平均BL")?.OverrideName(f1MinName);
        }


        /// <summary>
        /// Sends three commands to each indoor target in order: test-run state, the drive mode
        /// given to Prepare, then fan speed High2. Each result is logged and otherwise ignored, so
        /// a refused command leaves that unit partly set up.
        /// </summary>
        private void startIcTestRun() {
            CommandSender.CommandSender _sender = new CommandSender.CommandSender(m_lib);
            foreach (var ii in getTargets(AttributeCodes.IC)) {
                var queryResult = _sender.SetDriveState(ii.Address, eDriveState.TestRun);
                logWrite(string.Format(Selvaro.Framework.CommunicationEngine.Mnet.yu.hlk(), ii.Address, TestRunSupportLib.toOkNg(queryResult), 3, eDriveState.TestRun.ToString()));

                queryResult = _sender.SetDriveMode(ii.Address, _driveMode);
                logWrite(string.Format(Selvaro.Framework.CommunicationEngine.Mnet.yu.hlm(), ii.Address, TestRunSupportLib.toOkNg(queryResult), (int)_driveMode, _driveMode.ToString()));

                queryResult = _sender.SetFanSpeedValue(ii.Address, eFanSpeedValue.High2);
                logWrite(string.Format(Selvaro.Framework.CommunicationEngine.Mnet.yu.hln(), ii.Address, TestRunSupportLib.toOkNg(queryResult), 7, eFanSpeedValue.High2.ToString()));
            }
        }


        /// <summary>
        /// 容量情報を取得する。
        /// </summary>
        /// <returns>正常に取得できたかどうか。</returns>
        public bool CapacityMonitor() {
            // Reads each outdoor unit's capacity into its RefCheckUnitInfo_Algo2, so it requires
            // initialize to have attached that object. It stops at the first failed read, leaving
            // later units with no capacity stored.
            CommandSender.CommandSender sender = new CommandSender.CommandSender(m_lib);
            foreach (var u in getTargets(AttributeCodes.OC, AttributeCodes.OS)) {
                int capacity;
                bool isOk = sender.MonitorCapacity(u.Address, out capacity);
                // The capacity is logged before the result is checked, so a failed read still
                // produces a log line with whatever value came back.
                logWrite(string.Format(Selvaro.Framework.CommunicationEngine.Mnet.yu.hll(), u.Address, TestRunSupportLib.toOkNg(isOk), TestRunSupportLib.toDbStr(capacity)));
                if (!isOk) { return false; }
                ((RefCheckUnitInfo_Algo2)u.ExtendedData).Capacity = capacity;
            }
            return true;
        }



        /// <summary>
        /// ICの試運転を終了させる。
        /// <para>if文なしで無条件に実行するので用途に注意。</para>
        /// </summary>
        public void StopIC() {
            // Switches every indoor target off and logs each result; it does not release the
            // valve, LEV or superheat settings held by FixActuator and FixSHm.
            CommandSender.CommandSender sender = new CommandSender.CommandSender(m_lib);
            foreach (var u in getTargets(AttributeCodes.IC)) {
                bool isOk = sender.SetDriveState(u.Address, eDriveState.Off);
                logWrite(string.Format(Selvaro.Framework.CommunicationEngine.Mnet.yu.hlk(), u.Address, TestRunSupportLib.toOkNg(isOk), 0, eDriveState.Off.ToString()));
            }
        }


        /// <summary>
        /// サイクルの更新処理。引数はサイクル数で、1から始める。
        /// 各種計算処理を実行してrefCheckInfo.CycleData[i]に保存する。
        /// </summary>
        public void CycleUpdate(int cycle, Dictionary<int, MonitorDispTbl[]> dspTbl) {
            // The three steps run in order and an exception skips the rest: a NaN input, for
            // example, throws in checkNaN, so that cycle saves no data and neither raises nor
            // leaves unchanged the start count beyond what had already run. All exceptions are
            // logged and swallowed so the caller's cycle loop keeps going.
            try {
                var calcVal = calculate(cycle, dspTbl);
                saveCycleData(cycle, calcVal);
                checkJudgeControlStart(dspTbl, calcVal);
            } catch (TestRunException ex) {
                logWrite(ex.Message);
            } catch (System.DivideByZeroException ex) {
                logWrite(ex.Message);
            } catch (System.Exception ex) {
                logWrite(ex.ToString());
            }

            // 判定サイクル動作中の場合
            if (JudgeControlStarted) {
                // Runs even when this cycle's calculation threw, as long as an earlier cycle set
                // JudgeControlStarted. Since ControlSatisfiedCount only grows, the holds are
                // re-sent every cycle until Prepare runs again.
                FixActuator(dspTbl);
                FixSHm(cycle);
            }
        }


        /// <summary>
        /// Builds a new CalcValues each cycle and fills it in dependency order: raw values, then
        /// Pd, Ps and ηc, which the ACC step needs; liquid area sets Δhcon, which gas area reuses;
        /// AL and AG feed ATP; all of these feed Mcond, which the Mcond judgement and the sums use.
        /// The retention step needs ΔTacc and Ps from earlier steps.
        /// </summary>
        private RefCheck_AlgoB_Processor.CalcValues calculate(int cycle, Dictionary<int, MonitorDispTbl[]> dspTbl) {
            var calcVal = new RefCheck_AlgoB_Processor.CalcValues();
            loadMonitorValues(calcVal, dspTbl);
            calcCompressorEfficiency(calcVal);
            calcAccTemperature(calcVal);
            calcLiquidArea(calcVal);
            calcGasArea(calcVal);
            calcTwoPhaseArea(calcVal);
            calcMcond(calcVal);
            // Runs before the sums and uses only this unit's Mcond and its own stored history, so
            // its result does not depend on other units.
            judgeMcondStable(calcVal, cycle);
            setMcondBase(calcVal);
            sumMcond(calcVal);
            sumMcondBase(calcVal);
            calcMcondGuessRange(calcVal);
            judgeF1Stable(calcVal, cycle);
            judgeRefrigerantRetention(calcVal);


            logWrite($"以下、中間変数");
            var digits = 8;
            foreach (var ii in getTargets(AttributeCodes.OC, AttributeCodes.OS)) {
                // The indexer would create an empty entry for an unknown address, but every
                // outdoor entry already exists from loadMonitorValues.
                var v = calcVal[ii.Address];
                logWrite($"[adr:{ii.Address}] {ii.ProductBrandUnitTypeName}");
                logWrite($"TH7_1st = {TestRunEx.Str(m_firstTh7, digits)}");
                logWrite($"F1 = {TestRunEx.Str(v.F1, digits)}");
                logWrite($"TH4 = {TestRunEx.Str(v.TH4, digits)}");
                logWrite($"TH3 = {TestRunEx.Str(v.TH3, digits)}");
                logWrite($"TH5 = {TestRunEx.Str(v.TH5, digits)}");
                logWrite($"63LS = {TestRunEx.Str(v._63LS, digits)}");
                logWrite($"Pd = {TestRunEx.Str(v.Pd, digits)}");
                logWrite($"63HS1 = {TestRunEx.Str(v._63HS1, digits)}");
                logWrite($"Ps = {TestRunEx.Str(v.Ps, digits)}");
                logWrite($"Tc = {TestRunEx.Str(v.Tc, digits)}");
                logWrite($"Te = {TestRunEx.Str(v.Te, digits)}");
                logWrite("");

                logWrite($"Sc = {TestRunEx.Str(v.Sc, digits)}");
                // isScCorrection is evaluated again on the same values, so this line matches the
                // branch taken in calcLiquidArea and calcMcond.
                logWrite(string.Concat(Selvaro.Framework.CommunicationEngine.Mnet.yu.hjt(), isScCorrection(v) ? "Sc=6のときの計算を続けている。" : "Sc=6のときの計算ではない。"));
                logWrite("");

                logWrite($"Sc = {TestRunEx.Str(v.Sc, digits)}");
                logWrite($"ΔTc = {TestRunEx.Str(v.dTc, digits)}");
                logWrite($"Cpl = {TestRunEx.Str(v.Cpl, digits)}");
                logWrite($"Cpl_s = {TestRunEx.Str(v.Cpl_s, digits)}");
                logWrite($"Cpl_ave = {TestRunEx.Str(v.Cpl_ave, digits)}");
                logWrite($"hd = {TestRunEx.Str(v.hd, digits)}");
                logWrite($"hl = {TestRunEx.Str(v.hl, digits)}");
                logWrite($"Δhcon = {TestRunEx.Str(v.Δhcon, digits)}");
                logWrite($"AL = {TestRunEx.Str(v.AL, digits)}");
                logWrite("");

                logWrite($"SHd = {TestRunEx.Str(v.SHd, digits)}");
                logWrite($"Cpg = {TestRunEx.Str(v.Cpg, digits)}");
                logWrite($"Cpg_s = {TestRunEx.Str(v.Cpg_s, digits)}");
                logWrite($"Cpg_ave = {TestRunEx.Str(v.Cpg_ave, digits)}");
                logWrite($"AG = {TestRunEx.Str(v.AG, digits)}");
                logWrite("");

                logWrite($"ATP = {TestRunEx.Str(v.ATP, digits)}");
                logWrite("");

                logWrite($"ρl = {TestRunEx.Str(v.ρl, digits)}");
                logWrite($"ρl_s = {TestRunEx.Str(v.ρl_s, digits)}");
                logWrite($"ρl_ave = {TestRunEx.Str(v.ρl_ave, digits)}");
                logWrite($"ρg = {TestRunEx.Str(v.ρg, digits)}");
                logWrite($"ρg_s = {TestRunEx.Str(v.ρg_s, digits)}");
                logWrite($"ρg_ave = {TestRunEx.Str(v.ρg_ave, digits)}");
                logWrite($"ρtp_ave = {TestRunEx.Str(v.ρtp_ave, digits)}");
                logWrite($"ρm = {TestRunEx.Str(v.ρm, digits)}");
                logWrite($"xco = {TestRunEx.Str(v.xco, digits)}");
                logWrite("");

                logWrite($"Mcond = {TestRunEx.Str(v.Mcond, digits)}");
                logWrite("");
                logWrite($"ΔTacc_base = {TestRunEx.Str(v.ΔTacc_base, digits)}");
                logWrite($"hs = {TestRunEx.Str(v.hs, digits)}");
                logWrite($"Ss = {TestRunEx.Str(v.Ss, digits)}");
                logWrite($"hid = {TestRunEx.Str(v.hid, digits)}");
                logWrite($"ηc = {TestRunEx.Str(v.ηc, digits)}");
                logWrite($"hd_acc = {TestRunEx.Str(v.hd_acc, digits)}");
                logWrite($"Td_acc = {TestRunEx.Str(v.Td_acc, digits)}");
                logWrite($"ΔTd_acc = {TestRunEx.Str(v.ΔTd_acc, digits)}");
                logWrite($"ΔTacc = {TestRunEx.Str(v.ΔTacc, digits)}");
                // The value printed under this label is computed only for the log, as TH5 minus
                // ΔTacc minus Te; it is not stored anywhere.
                logWrite($"Te = {TestRunEx.Str(v.TH5 - (double)v.ΔTacc - v.Te, digits)}");
            }

            return calcVal;
        }


        /// <summary>
        /// Copies the cycle's results into each outdoor unit's cycle slot. Decimals go through
        /// round3, so stored values have three decimals, while F1 is stored as read. The sum and
        /// range values are system-wide and copied identically to every unit. Flags become 0 or 1;
        /// ACC滞留有無 is 1 when retention is present, the inverse of NoRefrigerantRetention.
        /// </summary>
        private void saveCycleData(int cycle, RefCheck_AlgoB_Processor.CalcValues calcVal) {
            foreach (var d in getTargets(AttributeCodes.OC, AttributeCodes.OS)) {
                var info = d.ExtendedData as RefCheckUnitInfo_Algo2;
                var v = calcVal[d.Address];
                info.SetCycleData(cycle, f => {
                    f.AL = round3(v.AL);
                    f.AG = round3(v.AG);
                    f.ATP = round3(v.ATP);
                    f.Mcond = round3(v.Mcond);
                    f.Mcond_ave = round3(v.Mcond_ave);
                    f.abs_Mcond_ave_min = round3(v.abs_Mcond_ave_min);
                    f.abs_Mcond_ave_max = round3(v.abs_Mcond_ave_max);
                    f.M_sum = round3(calcVal.Mcond_guess_sum);
                    f.M_base = round3(v.Mcond_base);
                    f.M_g_sum_max = round3(calcVal.Mcond_guess_sum_Max);
                    f.M_g_sum_min = round3(calcVal.Mcond_guess_sum_Min);
                    f.ΔTacc = round3(v.ΔTacc);
                    f.ΔTacc_base = round3(v.ΔTacc_base);
                    f.ACC滞留有無 = v.NoRefrigerantRetention ? 0 : 1;
                    f.F1_ave = round3(v.F1_ave);
                    f.abs_F1_ave_min = round3(v.abs_F1_ave_min);
                    f.abs_F1_ave = round3(v.abs_F1_ave);
                    f.F1判定結果 = v.IsStable ? 1 : 0;
                    f.Mcond安定判定 = v.IsMcondStable ? 1 : 0;
                    f.F1 = v.F1;
                });
            }
        }


        /// <summary>
        /// For each outdoor unit, builds and loads a table set; when the unit's model names a
        /// refrigerant not yet cached, it also loads that refrigerant's tables and caches the set.
        /// With two units reporting the same refrigerant, only the first unit's set is kept, and
        /// units with no refrigerant name build a set that is discarded.
        /// </summary>
        public void UpdateTables() {
            foreach (var u in getTargets(AttributeCodes.OC, AttributeCodes.OS)) {
                var tbls = new RefCheck_AlgoB_Tables(_processLog);
                var kisyu = m_refCheckLib.GetKisyuInfo(u);
                tbls.LoadTables();
                if (!string.IsNullOrEmpty(kisyu.Refrigerant) && !m_tblsByRef.ContainsKey(kisyu.Refrigerant)) {
                    tbls.LoadTablesByRef(kisyu.Refrigerant);
                    m_tblsByRef[kisyu.Refrigerant] = tbls;
                }
            }
        }


        public RefCheck_AlgoB_Tables GetTablesByRef(UnitAttribute unit) {
            // A unit whose model names a refrigerant gets the cached set from m_tblsByRef, which
            // throws KeyNotFoundException if UpdateTables never cached that name; a unit with no
            // refrigerant name falls back to the shared m_refCheckLib.Tbls.
            return string.IsNullOrEmpty(m_refCheckLib.GetKisyuInfo(unit).Refrigerant) == false ? (m_tblsByRef[m_refCheckLib.GetKisyuInfo(unit).Refrigerant]) : (m_refCheckLib.Tbls);
        }


        /// <summary>
        /// 個別計算を行う。
        /// 型式依存の補正計算は行わない。
        /// </summary>
        private void loadMonitorValues(RefCheck_AlgoB_Processor.CalcValues calcVal, Dictionary<int, MonitorDispTbl[]> c) {
            // Copies this cycle's raw readings for each outdoor unit and Li for each indoor unit
            // into calcVal, then rejects the whole cycle if any needed value is NaN.
            var digits = 8;
            logWrite("以下、TBL転送時のACC位置における圧力・密度・CPなど");
            foreach (var ii in getTargets(AttributeCodes.OC, AttributeCodes.OS)) {
                var r = calcVal[ii.Address];
                r.F1 = TestRunSupportLib.getValue(c, ii.Address, MonDspID.OC_F1);
                r._63HS1 = TestRunSupportLib.getValue(c, ii.Address, MonDspID.OC_63HS1);
                r._63LS = TestRunSupportLib.getValue(c, ii.Address, MonDspID.OC_63LS);
                r.TH3 = TestRunSupportLib.getValue(c, ii.Address, MonDspID.OC_TH3);
                r.TH4 = TestRunSupportLib.getValue(c, ii.Address, MonDspID.OC_TH4);
                r.TH5 = TestRunSupportLib.getValue(c, ii.Address, MonDspID.OC_TH5);
                r.TH7 = TestRunSupportLib.getValue(c, ii.Address, MonDspID.OC_TH7);
                r.Tc = TestRunSupportLib.getValue(c, ii.Address, MonDspID.OC_Tc);
                // Te is read here but used only as a table key; the log in calculate prints a
                // value derived from it under the same label.
                r.Te = TestRunSupportLib.getValue(c, ii.Address, MonDspID.OC_Te);
                // TH7 is latched once, from the first outdoor unit that reports a number, and then
                // shared by every unit for ΔTc. It is reset in initialize.
                if (double.IsNaN(m_firstTh7) && !double.IsNaN(r.TH7)) {
                    m_firstTh7 = r.TH7;
                }
                logWrite($"[adr:{ii.Address}]");
                logWrite($"F1 = {TestRunEx.Str(r.F1, digits)}");
                logWrite($"63HS1 = {TestRunEx.Str(r._63HS1, digits)}");
                logWrite($"63LS = {TestRunEx.Str(r._63LS, digits)}");
                logWrite($"TH3 = {TestRunEx.Str(r.TH3, digits)}");
                logWrite($"TH4 = {TestRunEx.Str(r.TH4, digits)}");
                logWrite($"TH5 = {TestRunEx.Str(r.TH5, digits)}");
                logWrite($"TH7_1st = {TestRunEx.Str(m_firstTh7, digits)}");
                logWrite($"Tc = {TestRunEx.Str(r.Tc, digits)}");
                logWrite($"Te = {TestRunEx.Str(r.Te, digits)}");
            }
            foreach (var ii in getTargets(AttributeCodes.IC)) {
                var r = calcVal[ii.Address];
                r.Li = TestRunSupportLib.getValue(c, ii.Address, MonDspID.IC_Li);
                logWrite($"[adr:{ii.Address}]");
                logWrite($"Li = {TestRunEx.Str(r.Li, digits)}");
            }
            
            // Runs after both loops, so one unreadable value on any unit aborts the calculation
            // for every unit in this cycle.
            checkNaN(calcVal);
        }


        /// <summary>
        /// Gathers, across all targets, whether any value the formulas need is NaN and throws a
        /// TestRunException if so. The current TH7 is not checked, only the latched m_firstTh7, so
        /// if no outdoor unit has ever reported TH7 every cycle is rejected here.
        /// </summary>
        private void checkNaN(RefCheck_AlgoB_Processor.CalcValues calcVal) {
            var nanList = false;
            foreach (var ii in getTargets(AttributeCodes.OC, AttributeCodes.OS)) {
                var r = calcVal[ii.Address];
                var vs = new[] { r.F1, r._63HS1, r._63LS, r.TH3, r.TH4, r.TH5, m_firstTh7, r.Tc, r.Te };
                var vsNaN = vs.Where(it => double.IsNaN(it)).ToArray();
                nanList |= vsNaN.Any();
            }
            foreach (var ii in getTargets(AttributeCodes.IC)) {
                var r = calcVal[ii.Address];
                var vs = new[] { r.Li };
                var vsNaN = vs.Where(it => double.IsNaN(it)).ToArray();
                nanList |= vsNaN.Any();
            }

            if (nanList)
            {
                throw new TestRunException("演算に使用した数値にエラー値が含まれています。演算処理を中断します。");
            }
        }


        /// <summary>
        /// Converts 63HS1 and 63LS to absolute pressures Pd and Ps, then evaluates ηc as a quartic
        /// in Pd/Ps whose coefficients come from the per-address table selected by F1. Example:
        /// with a, b and c zero, d = 0.1, e = 0.5 and Pd/Ps = 3, ηc = 0.3 + 0.5 = 0.8.
        /// </summary>
        private void calcCompressorEfficiency(RefCheck_AlgoB_Processor.CalcValues calcVal) {
            foreach (var ii in getTargets(AttributeCodes.OC, AttributeCodes.OS)) {
                logWrite($"[adr:{ii.Address}]");
                var r = calcVal[ii.Address];

                var assyukukiKouritsuTbl = m_refCheckLib.GetAssyukukiKouritsuTbl(ii.Address).Calc(r.F1);
                r.Pd = TestRunSupportLib.ToAbsPressure((decimal)r._63HS1);
                logWrite($"Pd = Lib[{TestRunEx.Str(r.Pd, 0)}] = TestRunSupportLib.ToAbsPressure({TestRunEx.Str(r._63HS1, 0)})");
                r.Ps = TestRunSupportLib.ToAbsPressure((decimal)r._63LS);
                logWrite($"Ps = Lib[{TestRunEx.Str(r.Ps, 0)}] = TestRunSupportLib.ToAbsPressure({TestRunEx.Str(r._63LS, 0)})");

                logWrite($"(2.1[Pd] -> 2.2) = Pd / Ps = ({TestRunEx.Str(r.Pd, 0)} / {TestRunEx.Str(r.Ps, 0)})");
                // The decimal division throws DivideByZeroException when Ps is 0; the ratio is
                // converted to double only for Math.Pow.
                var pressureRate = (double)(r.Pd / r.Ps);
                logWrite($"(2.1[Pd] -> 2.2) = {TestRunEx.Str(pressureRate, 0)}");

                logWrite($"式({m_refCheckLib.UnitParams[ii.Address].Model.ToString()}) = a×(Pd / Ps)^4 + b×(Pd / Ps)^3 + c×(Pd / Ps)^2 + d×(Pd / Ps)^1 + e " +
                    $"= {TestRunEx.Str(r.F1, 0)}");

                logWrite($"a{assyukukiKouritsuTbl.a.ToString().PadLeft(8)}");
                logWrite($"b{assyukukiKouritsuTbl.b.ToString().PadLeft(8)}");
                logWrite($"c{assyukukiKouritsuTbl.c.ToString().PadLeft(8)}");
                logWrite($"d{assyukukiKouritsuTbl.d.ToString().PadLeft(8)}");
                logWrite($"e{assyukukiKouritsuTbl.e.ToString().PadLeft(8)}");

                // Converting the double result to decimal throws OverflowException if the
                // polynomial gives NaN or infinity; CycleUpdate logs it with its full text.
                r.ηc = (decimal)(assyukukiKouritsuTbl.a * System.Math.Pow(pressureRate, 4)
                    + assyukukiKouritsuTbl.b * System.Math.Pow(pressureRate, 3)
                    + assyukukiKouritsuTbl.c * System.Math.Pow(pressureRate, 2)
                    + assyukukiKouritsuTbl.d * System.Math.Pow(pressureRate, 1)
                    + assyukukiKouritsuTbl.e);

                logWrite($"圧縮機効率※限界値検討なしで固定ηc = {TestRunEx.Str(r.ηc, 0)} = " +
                    $"{TestRunEx.Str(pressureRate, 0)}^4 * a + " +
                    $"{TestRunEx.Str(pressureRate, 0)}^3 * b + " +
                    $"{TestRunEx.Str(pressureRate, 0)}^2 * c + " +
                    $"{TestRunEx.Str(pressureRate, 0)}^1 * d + e");
            }
        }

        /// <summary>
        /// Derives ΔTacc for each outdoor unit. hs and Ss come from tables keyed by Te and TH5, hid
        /// from Tc and Ss, and hd_acc = hs + (hid − hs) / ηc; Td_acc is then looked up from Tc and
        /// hd_acc. Example: hs = 420, hid = 450, ηc = 0.75 gives hd_acc = 420 + 30 / 0.75 = 460.
        /// </summary>
        private void calcAccTemperature(RefCheck_AlgoB_Processor.CalcValues calcVal) {

            foreach (var ii in getTargets(AttributeCodes.OC, AttributeCodes.OS)) {
                logWrite($"[adr:{ii.Address}]");
                var tbls = GetTablesByRef(ii);
                var r = calcVal[ii.Address];
                r.hs = Lerp.Calc(tbls.hs, (decimal)r.Te, (decimal)r.TH5);
                logWrite($"hs = Lib[{TestRunEx.Str(r.hs, 0)}] = Lib(hs, {TestRunEx.Str(r.TH5, 0)}, {TestRunEx.Str(r.Te, 0)})");

                r.Ss = Lerp.Calc(tbls.Ss, (decimal)r.Te, (decimal)r.TH5);
                logWrite($"Ss = Lib[{TestRunEx.Str(r.Ss, 0)}] = Lib(hs, {TestRunEx.Str(r.TH5, 0)}, {TestRunEx.Str(r.Te, 0)})");

                r.hid = Lerp.Calc(tbls.hid, (decimal)r.Tc, r.Ss);
                logWrite($"hid = Lib[{TestRunEx.Str(r.hid, 0)}] = Lib(hs, {TestRunEx.Str(r.Ss, 0)}, {TestRunEx.Str(r.Tc, 0)})");

                logWrite($"hs = {TestRunEx.Str(r.hs, 0)}, hid = {TestRunEx.Str(r.hid, 0)} " +
                    $"→ hd_acc = {TestRunEx.Str(r.hs, 0)} + " +
                    $"( {TestRunEx.Str(r.hid, 0)} - {TestRunEx.Str(r.hs, 0)} ) / {TestRunEx.Str(r.ηc, 0)} = ");

                // ηc of 0 throws DivideByZeroException here, which ends the cycle's calculation
                // for all units.
                r.hd_acc = r.hs + ((r.hid - r.hs) / r.ηc);
                logWrite($"hd_acc = {TestRunEx.Str(r.hd_acc, 0)}");

                r.Td_acc = Lerp.Calc(tbls.Td_acc, (decimal)r.Tc, r.hd_acc);
                logWrite($"Td_acc = Lib[{TestRunEx.Str(r.Td_acc, 0)}] = Lib(Td_acc, {TestRunEx.Str(r.hd_acc, 0)}, {TestRunEx.Str(r.Tc, 0)})");

                // Positive when TH4 reads above the table value Td_acc.
                r.ΔTd_acc = (decimal)r.TH4 - r.Td_acc;
                logWrite($"ΔTd_acc = {TestRunEx.Str(r.Td_acc, 0)} - {TestRunEx.Str(r.TH4, 0)} = -{TestRunEx.Str(r.Td_acc, 0)}");

                logWrite($"(2.1[Pd] -> 2.2) = Pd / Ps = ({TestRunEx.Str(r.Pd, 0)} / {TestRunEx.Str(r.Ps, 0)})");

                var pressureRate = r.Pd / r.Ps;
                logWrite($"(2.1[Pd] -> 2.2) = {TestRunEx.Str(pressureRate, 0)}");

                // The correction comes from a three-key table over ΔTd_acc, Pd/Ps and ηc. Example:
                // ΔTd_acc = 5 and a correction of 1.5 give ΔTacc = 3.5, which
                // judgeRefrigerantRetention later compares with ΔTacc_base.
                var correction = (decimal)Lerp.Calc(tbls.ACCdeiriguchi_ondohosei, (double)r.ΔTd_acc, (double)pressureRate, (double)r.ηc);
                r.ΔTacc = r.ΔTd_acc - correction;
                logWrite($"ΔTacc = Lib[{TestRunEx.Str(r.ΔTacc, 0)}] = Lib(ACCdeiriguchi_ondohosei, {TestRunEx.Str(r.ΔTd_acc, 0)}, {TestRunEx.Str(pressureRate, 0)}, {TestRunEx.Str(r.ΔTd_acc, 0)}, {TestRunEx.Str(r.ηc, 0)}, {TestRunEx.Str(correction, 0)}) ");
            }
        }

        /// <summary>
        /// Computes the liquid share AL for each outdoor unit. Δhcon = hd − hl and Cpl_ave averages
        /// Cpl at (Tc, TH3) and at (Tc, Tc); NTUR is looked up from Sc / ΔTc, and AL = NTUR × ΔTc ×
        /// Cpl_ave / Δhcon × 100. Example: NTUR 0.5, ΔTc 10, Cpl_ave 1.5, Δhcon 150 gives 0.5 × 10
        /// × 0.01 × 100 = 5.
        /// </summary>
        private void calcLiquidArea(RefCheck_AlgoB_Processor.CalcValues calcVal) {
            foreach (var ii in getTargets(AttributeCodes.OC, AttributeCodes.OS)) {
                logWrite($"[adr:{ii.Address}]");
                var tbls = GetTablesByRef(ii);
                var r = calcVal[ii.Address];
                {
                    r.hl = Lerp.Calc(tbls.hl, (decimal)r.Tc, (decimal)r.TH3);
                    logWrite($"hl = Lib[{TestRunEx.Str(r.hl, 0)}] = Lib(hl, {TestRunEx.Str(r.TH3, 0)}, {TestRunEx.Str(r.Tc, 0)})");
                    r.hd = Lerp.Calc(tbls.hd, (decimal)r.Tc, (decimal)r.TH4);
                    logWrite($"hd = Lib[{TestRunEx.Str(r.hd, 0)}] = Lib(hd, {TestRunEx.Str(r.TH4, 0)}, {TestRunEx.Str(r.Tc, 0)})");
                    // Δhcon is also the divisor of AG in calcGasArea, so this method must run
                    // first.
                    r.Δhcon = r.hd - r.hl;
                    logWrite($"Δhcon = {TestRunEx.Str(r.Δhcon, 0)} = {TestRunEx.Str(r.hd, 0)} - {TestRunEx.Str(r.hl, 0)}");
                }
                {
                    r.Cpl = Lerp.Calc(tbls.Cpl, (decimal)r.Tc, (decimal)r.TH3);
                    logWrite($"Cpl = Lib[{TestRunEx.Str(r.Cpl, 0)}] = Lib(Cpl, {TestRunEx.Str(r.TH3, 0)}, {TestRunEx.Str(r.Tc, 0)})");
                    // Both keys are Tc, giving the value at Tc itself, which is then averaged with
                    // the TH3 value.
                    r.Cpl_s = Lerp.Calc(tbls.Cpl, (decimal)r.Tc, (decimal)r.Tc);
                    logWrite($"Cpl_s = Lib[{TestRunEx.Str(r.Cpl_s, 0)}] = Lib(Cpl, {TestRunEx.Str(r.Tc, 0)}, {TestRunEx.Str(r.Tc, 0)})");
                    r.Cpl_ave = (r.Cpl_s + r.Cpl) / 2;
                    logWrite($"Cpl_ave = ({TestRunEx.Str(r.Cpl_s, 0)} + {TestRunEx.Str(r.Cpl_s, 0)}) / 2 = {TestRunEx.Str(r.Cpl, 0)}");

                    //液管温度 - Tc0
                    r.dTc = (decimal)(r.Tc - m_firstTh7);
                    logWrite($"ΔTc = {TestRunEx.Str(r.dTc, 0)} = {TestRunEx.Str(r.Tc, 0)} - {TestRunEx.Str(m_firstTh7, 0)}");
                    //凝縮過冷却度 = Tc - TH3
                    r.Sc = (decimal)(r.Tc - r.TH3);
                    logWrite($"Sc = {TestRunEx.Str(r.Sc, 0)} = {TestRunEx.Str(r.Tc, 0)} - {TestRunEx.Str(r.TH3, 0)}");
                    logWrite($"Sc / ΔTc = {TestRunEx.Str(r.Sc, 0)} / {TestRunEx.Str(r.dTc, 0)}");
                    // ΔTc is Tc minus the first TH7 latched in this run, not this cycle's TH7. When Tc
                    // equals that value, ΔTc is 0 and this decimal division throws
                    // DivideByZeroException, which CycleUpdate logs.
                    var rateScDtc = (r.Sc / r.dTc);
                    logWrite($"Sc / ΔTc = {TestRunEx.Str(rateScDtc, 0)}");

                    // NTUR is read from the table with the ratio Sc / ΔTc as its key.
                    r.NTUR = (decimal)Lerp.Calc(new NturLerpConvertTable(), (double)rateScDtc, 4.5, 4.5);
                    logWrite($"式(上側AL) = Lib({TestRunEx.Str(r.NTUR, 0)}) = NTUR");

                    // When Tc − TH3 is below 2 the liquid share is forced to 0, so ATP takes up
                    // that part. Example: Tc 40, TH3 38.5 gives 1.5, and AL becomes 0.
                    if (isScCorrection(r)) {
                        r.AL = 0;
                        logWrite($"AL = {TestRunEx.Str(r.AL, 0)}");
                    } else {
                        logWrite($"式(上側AL) = {TestRunEx.Str(r.NTUR, 0)} × ({TestRunEx.Str(r.dTc, 0)} × {TestRunEx.Str(r.Cpl_ave, 0)}) / {TestRunEx.Str(r.Δhcon, 0)}");
                        // A Δhcon of 0 throws DivideByZeroException here unless the branch above
                        // was taken.
                        r.AL = r.NTUR * r.dTc * (r.Cpl_ave / r.Δhcon) * 100;
                        logWrite($"AL = {TestRunEx.Str(r.AL, 0)}");
                    }
                }
            }
        }
        /// <summary>
        /// Computes the gas share AG for each outdoor unit. Cpg_ave averages Cpg at (Tc, TH4) and
        /// (Tc, Tc), SHd = TH4 − Tc, NTUR_AG comes from SHd / ΔTc, and AG = NTUR_AG × 1.33 ×
        /// Cpg_ave × ΔTc / Δhcon × 100. Example: NTUR_AG 0.2, Cpg_ave 1.0, ΔTc 10, Δhcon 150 gives
        /// about 1.773.
        /// </summary>
        private void calcGasArea(RefCheck_AlgoB_Processor.CalcValues calcVal) {
            foreach (var ii in getTargets(AttributeCodes.OC, AttributeCodes.OS)) {
                logWrite($"[adr:{ii.Address}]");
                var tbls = GetTablesByRef(ii);
                var r = calcVal[ii.Address];
                {
                    r.Cpg = Lerp.Calc(tbls.Cpg, (decimal)r.Tc, (decimal)r.TH4);
                    logWrite($"Cpg = Lib[{TestRunEx.Str(r.Cpg, 0)}] = Lib(Cpg, {TestRunEx.Str(r.TH4, 0)}, {TestRunEx.Str(r.Tc, 0)})");
                    r.Cpg_s = Lerp.Calc(tbls.Cpg, (decimal)r.Tc, (decimal)r.Tc);
                    logWrite($"Cpg_s = Lib[{TestRunEx.Str(r.Cpg_s, 0)}] = Lib(Cpg, {TestRunEx.Str(r.Tc, 0)}, {TestRunEx.Str(r.Tc, 0)})");
                    r.Cpg_ave = (r.Cpg_s + r.Cpg) / 2;
                    logWrite($"Cpg_ave = {TestRunEx.Str(r.Cpg_ave, 0)} = ({TestRunEx.Str(r.Cpg_s, 0)} + {TestRunEx.Str(r.Cpg, 0)}) / 2");

                    //凝縮器出口温度 - Tc0
                    r.dTc = (decimal)(r.Tc - m_firstTh7);
                    logWrite($"{TestRunEx.Str(r.dTc, 0)} = {TestRunEx.Str(r.Tc, 0)} - {TestRunEx.Str(m_firstTh7, 0)}");
                    //凝縮器出口過熱度 = TH4 - TC
                    r.SHd = (decimal)(r.TH4 - r.Tc);
                    logWrite($"{TestRunEx.Str(r.SHd, 0)} = {TestRunEx.Str(r.TH4, 0)} - {TestRunEx.Str(r.Tc, 0)}");
                    logWrite($"{TestRunEx.Str(r.SHd, 0)} / {TestRunEx.Str(r.dTc, 0)}");

                    // ΔTc is recomputed the same way as in calcLiquidArea, which already ran for
                    // every unit, so a zero ΔTc has thrown before this line is reached.
                    var rateShdDtc = (r.SHd / r.dTc);
                    logWrite($"{TestRunEx.Str(rateShdDtc, 0)}");

                    r.NTUR_AG = (decimal)Lerp.Calc(new NturLerpConvertTable_AG(), (double)rateShdDtc, 1.7, 1.7);
                    logWrite($"NTUR {TestRunEx.Str(r.NTUR_AG, 0)}");

                    logWrite($"NTUR_AG_ave = {TestRunEx.Str(r.NTUR_AG, 0)} × ( 133 × 10^−2 × {TestRunEx.Str(r.Cpg_ave, 0)} × {TestRunEx.Str(r.dTc, 0)} ) / {TestRunEx.Str(r.Δhcon, 0)} * 100");

                    r.AG = (r.NTUR_AG * ((decimal)1.33 * r.Cpg_ave * r.dTc / r.Δhcon)) * 100;
                    logWrite($"AG = {TestRunEx.Str(r.AG, 0)}");
                }
            }
        }

        private void calcTwoPhaseArea(RefCheck_AlgoB_Processor.CalcValues calcVal) {
            foreach (var ii in getTargets(AttributeCodes.OC, AttributeCodes.OS)) {
                logWrite($"[adr:{ii.Address}]");
                var r = calcVal[ii.Address];
                // The two-phase share is whatever remains of 100 and is not clamped, so it goes
                // negative when AL + AG exceed 100. Example: AL 5 and AG 1.773 give ATP 93.227.
                r.ATP = 100 - r.AL - r.AG;
                logWrite($"ATP = 100 - ({TestRunEx.Str(r.SHd, 0)} + {TestRunEx.Str(r.AL, 0)} + {TestRunEx.Str(r.AG, 0)})");
            }
        }


        /// <summary>
        /// Computes Mcond for each outdoor unit: gas and liquid densities at the outlet and at
        /// saturation, the density ratio ρl_s/ρg_s, a quality xco (fixed or from calcXco), the
        /// two-phase density from a table, and finally the share-weighted mean density times Vcond.
        /// </summary>
        private void calcMcond(RefCheck_AlgoB_Processor.CalcValues calcVal) {
            foreach (var ii in getTargets(AttributeCodes.OC, AttributeCodes.OS)) {
                logWrite($"[adr:{ii.Address}]");
                var tbls = GetTablesByRef(ii);
                var r = calcVal[ii.Address];

                r.Vcond = (decimal)m_refCheckLib.GetKisyuInfo(ii).Vcond;

                var speSC = isScCorrection(r);
                //凝縮器内ガス密度
                r.ρg = Lerp.Calc(tbls.rho_g, (decimal)r.Tc, (decimal)r.TH4);
                logWrite($"ρg = Lib[{TestRunEx.Str(r.ρg, 0)}] = Lib(rho_g, {TestRunEx.Str(r.TH4, 0)}, {TestRunEx.Str(r.Tc, 0)})");
                if (speSC) {
                    // Under Sc correction the saturation densities are taken at TH3 instead of Tc;
                    // they feed ρl_g, calcXco and ρl_ave.
                    r.ρg_s = Lerp.Calc(tbls.rho_g, (decimal)r.TH3, (decimal)r.TH3);
                    logWrite($"ρg_s = Lib[{TestRunEx.Str(r.ρg_s, 0)}] = Lib(rho_g, {TestRunEx.Str(r.TH3, 0)}, {TestRunEx.Str(r.TH3, 0)})");
                } else {
                    r.ρg_s = Lerp.Calc(tbls.rho_g, (decimal)r.Tc, (decimal)r.Tc);
                    logWrite($"ρg_s = Lib[{TestRunEx.Str(r.ρg_s, 0)}] = Lib(rho_g, {TestRunEx.Str(r.Tc, 0)}, {TestRunEx.Str(r.Tc, 0)})");
                }


                // ρg_ave always uses the density at Tc, whatever the Sc correction, unlike ρl_ave
                // below, which uses the ρl_s chosen above.
                var ρg_s_not_correction = Lerp.Calc(tbls.rho_g, (decimal)r.Tc, (decimal)r.Tc);
                logWrite($"補正無しのものを取っておく。補正前ρg_s = Lib[{TestRunEx.Str(r.ρg_s, 0)}] = Lib(rho_g, {TestRunEx.Str(r.Tc, 0)}, {TestRunEx.Str(r.Tc, 0)}) ");

                r.ρg_ave = (ρg_s_not_correction + r.ρg) / 2;
                logWrite($"ρg_ave = ({TestRunEx.Str(r.ρg_ave, 0)} + {ρg_s_not_correction} + {TestRunEx.Str(r.ρg, 0)}) / 2");

                //凝縮器内液密度
                r.ρl = Lerp.Calc(tbls.rho_l, (decimal)r.Tc, (decimal)r.TH3);
                logWrite($"ρl = Lib[{TestRunEx.Str(r.ρl, 0)}] = Lib(rho_l, {TestRunEx.Str(r.TH3, 0)}, {TestRunEx.Str(r.Tc, 0)})");
                if (speSC) {
                    r.ρl_s = Lerp.Calc(tbls.rho_l, (decimal)r.TH3, (decimal)r.TH3);
                    logWrite($"ρl_s = Lib[{TestRunEx.Str(r.ρl_s, 0)}] = Lib(rho_l, {TestRunEx.Str(r.TH3, 0)}, {TestRunEx.Str(r.TH3, 0)})");
                } else {
                    r.ρl_s = Lerp.Calc(tbls.rho_l, (decimal)r.Tc, (decimal)r.Tc);
                    logWrite($"ρl_s = Lib[{TestRunEx.Str(r.ρl_s, 0)}] = Lib(rho_l, {TestRunEx.Str(r.Tc, 0)}, {TestRunEx.Str(r.Tc, 0)})");
                }

                r.ρl_ave = (r.ρl_s + r.ρl) / 2;
                logWrite($"ρl_ave = ({TestRunEx.Str(r.ρl_ave, 0)} + {TestRunEx.Str(r.ρl_s, 0)} + {TestRunEx.Str(r.ρl, 0)}) / N");

                //二層部ガス量の検討及び密度の算出
                logWrite($"{TestRunEx.Str(r.ρl_s, 0)} / {TestRunEx.Str(r.ρg_s, 0)}");
                // A ρg_s of 0 throws DivideByZeroException here.
                r.ρl_g = r.ρl_s / r.ρg_s;
                logWrite($"ρl_s={TestRunEx.Str(r.ρl_s, 0)}");

                // XCO_MODE 0 uses a fixed quality of 0.001; any other value computes it from flow
                // in calcXco.
                if (m_testParam.XCO_MODE == 0) {
                    r.xco = 0.001m;
                    logWrite($"式(xco) = {TestRunEx.Str(r.xco, 0)}");
                } else {
                    calcXco(calcVal, r, tbls);
                }

                r.ρtp_ave = Lerp.Calc(tbls.rho_tp_ave, r.xco, r.ρl_g);
                logWrite($"式(31) = Lib[{TestRunEx.Str(r.ρtp_ave, 0)}] = Lib(ρtp_ave, {TestRunEx.Str(r.ρl_g, 0)}, {TestRunEx.Str(r.xco, 0)})");

                // The trailing term adds nothing. Example: AL 5, ρl_ave 1000, ATP 93.227, ρtp_ave
                // 200, AG 1.773, ρg_ave 80, Vcond 0.01 gives (5000 + 18645.4 + 141.84) / 100 ×
                // 0.01 ≈ 2.3787.
                r.Mcond = (r.AL * r.ρl_ave + r.ATP * r.ρtp_ave + r.AG * r.ρg_ave) / 100 * r.Vcond + 1 * 0;

                logWrite($"式(6) = {TestRunEx.Str(r.Mcond, 0)} = ( {r.AL} × {TestRunEx.Str(r.ρl_ave, 0)} + {TestRunEx.Str(r.ATP, 0)} × {TestRunEx.Str(r.ρtp_ave, 0)} + {TestRunEx.Str(r.AG, 0)} × {TestRunEx.Str(r.ρg_ave, 0)} ) / 100 ) × {r.Vcond} + (1超＝０) × 0");

            }
        }

        /// <summary>
        /// Derives xco for one outdoor unit from flow. ΔP is the absolute pressure from TH3 via
        /// R410APhysics_PressureTable minus the absolute 63LS; Cv sums Cvn of every indoor unit; ηv
        /// is a quartic in Pd/Ps from the per-address table chosen by F1; St and ρs follow. ρm =
        /// (F1 × ρs × St × ηv × 3600 / (86.4 × Cv))² / ΔP, and xco = ρg_s(ρl_s + ρm) / (ρm(ρl_s +
        /// ρg_s)).
        /// </summary>
        private void calcXco(RefCheck_AlgoB_Processor.CalcValues calcVal, RefCheck_AlgoB_Processor.CalcValues.values c, RefCheck_AlgoB_Tables d) {
            logWrite($"[xcoの計算を行う]");

            var taisekikouritsu = m_refCheckLib.GetTaisekikouritsuTbl(c.Address).Calc(c.F1);
            var TH3_absP = (decimal)Lerp.Calc(new R410APhysics_PressureTable(), c.TH3);
            logWrite($"TH3_absP= {TestRunEx.Str(TH3_absP, 0)} = Lerp[R410APhysics_PressureTable]({TestRunEx.Str(c.TH3, 0)})");
            c.ΔP = TH3_absP - TestRunSupportLib.ToAbsPressure((decimal)c._63LS);
            logWrite($"ΔP = {TestRunEx.Str(c.ΔP, 0)} = {TestRunEx.Str(TH3_absP, 0)} - TestRunSupportLib.ToAbsPressure({TestRunEx.Str(c._63LS, 0)})");

            var cvn_array = new List<decimal>();
            foreach (var ii in getTargets(AttributeCodes.IC)) {
                // Each indoor unit's Cvn comes from its own table keyed by Li and is stored on
                // that indoor unit's entry; with several outdoor units it is recomputed with the
                // same inputs for each.
                calcVal[ii.Address].Cvn = Lerp.Calc(d.Cvn.GetTable(ii), (decimal)calcVal[ii.Address].Li);
                logWrite($"Cvn[IC{ii.Address}] = Lib({TestRunEx.Str(calcVal[ii.Address].Cvn, 0)}) = Lib(Cvn, {TestRunEx.Str(calcVal[ii.Address].Li, 0)})");
                cvn_array.Add(calcVal[ii.Address].Cvn);
            }

            // Only an empty indoor list is caught here; a list whose values sum to 0 passes and
            // surfaces as DivideByZeroException in the ρm formula.
            if (!cvn_array.Any())
            {
                throw new TestRunException("IU容量合計値がゼロです。演算処理を中断します。処理を終了してください");
            }

            c.Cv = cvn_array.Sum();
            logWrite($"Cv = {TestRunEx.Str(c.Cv, 0)} = " + string.Join(" + ", cvn_array.Select(it => TestRunEx.Str(it, 0))));


            logWrite($"式({m_refCheckLib.UnitParams[c.Address].Model.ToString()}) = a×(Pd / Ps)^4 + b×(Pd / Ps)^3 + c×(Pd / Ps)^2 + d×(Pd / Ps)^1 + e " +
                    $"= {TestRunEx.Str(c.F1, 0)}");

            logWrite($"a{taisekikouritsu.a.ToString().PadLeft(8)}");
            logWrite($"b{taisekikouritsu.b.ToString().PadLeft(8)}");
            logWrite($"c{taisekikouritsu.c.ToString().PadLeft(8)}");
            logWrite($"d{taisekikouritsu.d.ToString().PadLeft(8)}");
            logWrite($"e{taisekikouritsu.e.ToString().PadLeft(8)}");

            // Pd and Ps were set by calcCompressorEfficiency, which runs earlier in the same
            // cycle.
            var pressurePerPsOc = (double)(c.Pd / c.Ps);
            c.ηv = (decimal)(taisekikouritsu.a * System.Math.Pow(pressurePerPsOc, 4)
                + taisekikouritsu.b * System.Math.Pow(pressurePerPsOc, 3)
                + taisekikouritsu.c * System.Math.Pow(pressurePerPsOc, 2)
                + taisekikouritsu.d * System.Math.Pow(pressurePerPsOc, 1)
                + taisekikouritsu.e);

            logWrite($"式(9) = {TestRunEx.Str(c.ηv, 0)} = " +
                $"{TestRunEx.Str(pressurePerPsOc, 0)}^4 * a + " +
                $"{TestRunEx.Str(pressurePerPsOc, 0)}^3 * b + " +
                $"{TestRunEx.Str(pressurePerPsOc, 0)}^2 * c + " +
                $"{TestRunEx.Str(pressurePerPsOc, 0)}^1 * d + e");

            //吸入密度の計算
            c.St = getStrokeVolume(c.Address);
            logWrite($"初期過熱度(SV5bのON/OFF位置判定まで使う) St = {c.St} " +
                $"-→  吸入密度テーブルが55℃・35℃で値が傾きで分かれていて" +
                $"凝縮器～LEV2までは過冷却が取れている部分があって、" +
                $"LEV2前後の所の密度を取ってくる必要があった。 " +
                $"-→  SV5bが入っている機種の場合はそちらを使って判定する。 " +
                $"-→ 役割としては、NTURの計算時に使用する流入側の過熱度 " +
                $"-→ LEV Passの初期値の過冷却度");

            c.ρs = Lerp.Calc(d.rho_s, (decimal)c.Te, (decimal)c.TH5);
            logWrite($"ρs = Lib[{TestRunEx.Str(c.ρs, 0)}] = Lib(rho_s, {TestRunEx.Str(c.TH5, 0)}, {TestRunEx.Str(c.Te, 0)})");

            //流量算出
            logWrite($"F1 = {TestRunEx.Str(c.F1, 0)}, ρs = {TestRunEx.Str(c.ρs, 0)}, " +
                $"St = {c.St}, ηv = {TestRunEx.Str(c.ηv, 0)}, Cv = {TestRunEx.Str(c.Cv, 0)}, ΔP = {TestRunEx.Str(c.ΔP, 0)}");
            // Example: F1 50, ρs 30, St 62×10⁻⁶, ηv 0.9, Cv 1 gives 301.32 / 86.4 = 3.4875,
            // squared 12.163; with ΔP 2, ρm ≈ 6.081. A ΔP of 0 throws when the reciprocal is
            // taken.
            c.ρm = (decimal)System.Math.Pow((double)(((decimal)(c.F1) * c.ρs * c.St * c.ηv * 3600) / (86.4m * c.Cv)), 2) * (1.0m / c.ΔP);
            logWrite($"式(8) = {TestRunEx.Str(c.ρm, 0)}");

            logWrite($"{TestRunEx.Str(c.ρg_s, 0)} * ({TestRunEx.Str(c.ρl_s, 0)} + {TestRunEx.Str(c.ρm, 0)}) / ({TestRunEx.Str(c.ρm, 0)} * ({TestRunEx.Str(c.ρl_s, 0)} + {TestRunEx.Str(c.ρg_s, 0)}))");
            // A ρm of 0 throws DivideByZeroException here.
            c.xco = (c.ρg_s * (c.ρl_s + c.ρm)) / (c.ρm * (c.ρl_s + c.ρg_s));
            logWrite($"式(33) {TestRunEx.Str(c.xco, 0)}");
        }


        /// <summary>
        /// Maps the five listed compressor models to 62, 83, 62, 85 or 97 times 10⁻⁶; ENB62 gives
        /// 0.000062. Any other model throws a TestRunException, which CycleUpdate logs as a
        /// message.
        /// </summary>
        private decimal getStrokeVolume(int address) {
            var model = m_refCheckLib.UnitParams[address].Model;
            if (model == eCompressorModel.ENB62)
                return 62 * (decimal)System.Math.Pow(10, -6);
            else if (model == eCompressorModel.HNB83)
                return 83 * (decimal)System.Math.Pow(10, -6);
            else if (model == eCompressorModel.EVK62)
                return 62 * (decimal)System.Math.Pow(10, -6);
            else if (model == eCompressorModel.HVK85FA)
                return 85 * (decimal)System.Math.Pow(10, -6);
            else if (model == eCompressorModel.HVK97FB)
                return 97 * (decimal)System.Math.Pow(10, -6);
            else throw new TestRunException($"想定外の機種コードブロック値です code={model}");
        }


        /// <summary>
        /// True when Tc − TH3 is strictly below 2; Tc 40 and TH3 38 give exactly 2 and so no
        /// correction. calcLiquidArea, calcMcond and the log in calculate all use this same test.
        /// </summary>
        private bool isScCorrection(RefCheck_AlgoB_Processor.CalcValues.values v) {
            return (v.Tc - v.TH3) < 2;//SC補正（Sc<2のとき）あり
        }


        /// <summary>
        /// Copies each unit's reference Mcond_base from its model data; checkKisyuInfo in Prepare
        /// has already ensured it is not NaN, which the decimal cast would reject.
        /// </summary>
        private void setMcondBase(RefCheck_AlgoB_Processor.CalcValues calcVal) {
            foreach (var ii in getTargets(AttributeCodes.OC, AttributeCodes.OS)) {
                var r = calcVal[ii.Address];
                r.Mcond_base = (decimal)m_refCheckLib.GetKisyuInfo(ii).Mcond_base;
                logWrite($"[adr:{ii.Address}]Mcond_base:{TestRunEx.Str(r.Mcond_base, 0)}");
            }
        }


        /// <summary>
        /// Adds every outdoor unit's Mcond into Mcond_guess_sum, which starts at 0 because
        /// calculate creates a new CalcValues each cycle.
        /// </summary>
        private void sumMcond(RefCheck_AlgoB_Processor.CalcValues calcVal) {
            logWrite($"〔EXVを3000パルスにした時のMcond〕");
            foreach (var ii in getTargets(AttributeCodes.OC, AttributeCodes.OS)) {
                var v = calcVal[ii.Address];
                calcVal.Mcond_guess_sum += v.Mcond;
                logWrite($"Mcond[adr:{ii.Address}] = " +
                        $"{TestRunEx.Str(v.Mcond, 0)}");
            }
            logWrite($"Mcond_guess_sum = " +
                    $"{TestRunEx.Str(calcVal.Mcond_guess_sum, 0)} (各台分を合計した値)");
        }


        /// <summary>
        /// Same accumulation for the reference values, giving the system-wide base used by
        /// calcMcondGuessRange.
        /// </summary>
        private void sumMcondBase(RefCheck_AlgoB_Processor.CalcValues calcVal) {
            logWrite($"[TBL作成時のEXV開度で計算された各機種のMcondを合計する]");
            foreach (var ii in getTargets(AttributeCodes.OC, AttributeCodes.OS)) {
                var v = calcVal[ii.Address];
                calcVal.Mcond_guess_base += v.Mcond_base;
                logWrite($"Mcond_base[adr:{ii.Address}] = " +
                        $"{TestRunEx.Str(v.Mcond_base, 0)}");
            }
            logWrite($"Mcond_guess_base =     " +
            $"{TestRunEx.Str(calcVal.Mcond_guess_base, 0)} (各台分を合計した値)");
        }


        /// <summary>
        /// Scales the summed base by the two configured rates. Example: base 10 with MCOND_MAX_RATE
        /// 1.1 gives a maximum of 11. Both bounds are only stored with the cycle data, not compared
        /// with anything here.
        /// </summary>
        private void calcMcondGuessRange(RefCheck_AlgoB_Processor.CalcValues calcVal) {
            calcVal.Mcond_guess_sum_Max = calcVal.Mcond_guess_base * (decimal)m_testParam.MCOND_MAX_RATE;
            calcVal.Mcond_guess_sum_Min = calcVal.Mcond_guess_base * (decimal)m_testParam.MCOND_MIN_RATE;
            logWrite($"Mcond_guess_sum_Max =  " +
            $"{TestRunEx.Str(calcVal.Mcond_guess_sum_Max, 0)}");
            logWrite($"Mcond_guess_sum_Min =  " +
            $"{TestRunEx.Str(calcVal.Mcond_guess_sum_Min, 0)}");
        }


        /// <summary>
        /// Averages F1 over a window of at most ControlStartCountB cycles ending at the current
        /// one, then counts consecutive cycles whose F1 falls inside |average × F1_MIN_RATE| to
        /// |average × F1_MAX_RATE|. The unit counts as stable once that run reaches
        /// ControlStartCountB.
        /// </summary>
        private void judgeF1Stable(RefCheck_AlgoB_Processor.CalcValues calcVal, int cycle) {
            foreach (var ii in getTargets(AttributeCodes.OC, AttributeCodes.OS)) {
                logWrite($"<F1判定開始 {m_testParam.F1_MIN_RATE} <= F1/F1平均 <=  {m_testParam.F1_MAX_RATE} の判定:[ adr:{ii.Address}]>");


                var v = calcVal[ii.Address];
                var info = (RefCheckUnitInfo_Algo2)ii.ExtendedData;
                // 必要情報整形
                var logs = Enumerable.Range(cycle - m_testParam.ControlStartCountB + 1, m_testParam.ControlStartCountB).Where(it => 1 <= it && it <= cycle - 1).Select(it => info.GetCycleData(it)).Select(it => it.F1).ToList();

                logs.Add(v.F1);
                logWrite($"F1演算利用サイクル値(x=順に13回)={string.Join("/", logs.Select(it => TestRunEx.Str(it, 0)))}");
                v.F1_ave = (decimal)averageF1(logs);
                logWrite($"F1開度平均 = {TestRunEx.Str(v.F1_ave, 0)}");

                // Both bounds go through Math.Abs, so a negative average still gives a band of
                // positive limits.
                v.abs_F1_ave_min = System.Math.Abs(v.F1_ave * (decimal)m_testParam.F1_MIN_RATE);
                logWrite(string.Format(Selvaro.Framework.CommunicationEngine.Mnet.yu.hcf(), m_testParam.F1_MIN_RATE, TestRunEx.Str(v.abs_F1_ave_min, 0), TestRunEx.Str(v.F1_ave, 0), m_testParam.F1_MIN_RATE));
                v.abs_F1_ave = System.Math.Abs(v.F1_ave * (decimal)m_testParam.F1_MAX_RATE);
                logWrite(string.Format(Selvaro.Framework.CommunicationEngine.Mnet.yu.hcf(), m_testParam.F1_MAX_RATE, TestRunEx.Str(v.abs_F1_ave, 0), TestRunEx.Str(v.F1_ave, 0), m_testParam.F1_MAX_RATE));

                if (!m_f1_stableCount.ContainsKey(ii.Address)) {
                    m_f1_stableCount[ii.Address] = 0;
                }

                // Bounds are inclusive. Example: average 50, F1_MIN_RATE 0.9, F1_MAX_RATE 1.1
                // accepts any F1 from 45 to 55.
                if (v.abs_F1_ave_min <= (decimal)v.F1 && (decimal)v.F1 <= v.abs_F1_ave) {
                    m_f1_stableCount[ii.Address]++;
                } else {
                    m_f1_stableCount[ii.Address] = 0;
                }
                // One cycle outside the band resets the run to 0; a cycle that throws before this
                // step leaves the count unchanged.
                v.IsStable = m_f1_stableCount[ii.Address] >= m_testParam.ControlStartCountB; 
            }
        }


        /// <summary>
        /// Same windowed average and consecutive-run count as judgeF1Stable, applied to Mcond with
        /// the MCOND_STABLE rates. Past values come from stored cycle data, which saveCycleData
        /// rounded to three decimals, while the current value keeps full precision.
        /// </summary>
        private void judgeMcondStable(RefCheck_AlgoB_Processor.CalcValues calcVal, int cycle) {
            foreach (var ii in getTargets(AttributeCodes.OC, AttributeCodes.OS)) {
                logWrite($"<Mcond判定開始 {m_testParam.MCOND_STABLE_MIN_RATE} <= Mcond/Mcond平均 <=  {m_testParam.MCOND_STABLE_MAX_RATE} の判定:[ adr:{ii.Address}]>");

                var v = calcVal[ii.Address];
                var info = (RefCheckUnitInfo_Algo2)ii.ExtendedData;
                // 必要情報整形
                var logs = Enumerable.Range(cycle - m_testParam.ControlStartCountB + 1, m_testParam.ControlStartCountB).Where(it => 1 <= it && it <= cycle - 1).Select(it => info.GetCycleData(it)).Select(it => it.Mcond).ToList();

                logs.Add((double)v.Mcond);
                logWrite($"計算された各Cycle値(後10回分だけ計算に利用) ={string.Join("/", logs.Select(it => TestRunEx.Str(it, 0)))}");
                v.Mcond_ave = (decimal)averageMcond(logs);
                logWrite($"Mcond平均 = {TestRunEx.Str(v.Mcond_ave, 0)}");

                v.abs_Mcond_ave_min = System.Math.Abs(v.Mcond_ave * (decimal)m_testParam.MCOND_STABLE_MIN_RATE);
                logWrite(string.Format(Selvaro.Framework.CommunicationEngine.Mnet.yu.hcb(), m_testParam.MCOND_STABLE_MIN_RATE, TestRunEx.Str(v.abs_Mcond_ave_min, 0), TestRunEx.Str(v.Mcond_ave, 0), m_testParam.MCOND_STABLE_MIN_RATE));
                v.abs_Mcond_ave_max = System.Math.Abs(v.Mcond_ave * (decimal)m_testParam.MCOND_STABLE_MAX_RATE);
                logWrite(string.Format(Selvaro.Framework.CommunicationEngine.Mnet.yu.hcb(), m_testParam.MCOND_STABLE_MAX_RATE, TestRunEx.Str(v.abs_Mcond_ave_max, 0), TestRunEx.Str(v.Mcond_ave, 0), m_testParam.MCOND_STABLE_MAX_RATE));

                if (!m_Mcond_stableCount.ContainsKey(ii.Address)) {
                    m_Mcond_stableCount[ii.Address] = 0;
                }

                if (v.abs_Mcond_ave_min <= v.Mcond && v.Mcond <= v.abs_Mcond_ave_max) {
                    m_Mcond_stableCount[ii.Address]++;
                } else {
                    m_Mcond_stableCount[ii.Address] = 0;
                }
                v.IsMcondStable = m_Mcond_stableCount[ii.Address] >= m_testParam.ControlStartCountB;
            }
        }

        /// <summary>
        /// Looks up ΔTacc_base from the per-address table keyed by TH5, Ps and F1, and marks no
        /// retention only when ΔTacc is strictly below it.
        /// </summary>
        private void judgeRefrigerantRetention(RefCheck_AlgoB_Processor.CalcValues calcVal) {
            foreach (var ii in getTargets(AttributeCodes.OC, AttributeCodes.OS)) {
                logWrite($"[adr:{ii.Address}]");
                var r = calcVal[ii.Address];

                var tbl = m_refCheckLib.GetTacc_baseTbl(ii.Address);
                r.ΔTacc_base = (decimal)Lerp.Calc(tbl, r.TH5, (double)r.Ps, r.F1);
                logWrite($"ΔTacc_base = {TestRunEx.Str(r.ΔTacc_base, 0)} = Lib({TestRunEx.Str(r.Ps, 0)}, {TestRunEx.Str(r.TH5, 0)}, {TestRunEx.Str(r.F1, 0)})");

                r.NoRefrigerantRetention = r.ΔTacc < r.ΔTacc_base;
            }
        }


        /// <summary>
        /// Requires the representative's TH7 to be a number of at least 0 and every outdoor unit's
        /// control mode to be Time. The F1 and retention lines are only logged and do not enter
        /// ret.
        /// </summary>
        private bool checkJudgeControlStart(Dictionary<int, MonitorDispTbl[]> b, RefCheck_AlgoB_Processor.CalcValues c) {
            logWrite($"<判定サイクル動作開始条件確認>");
            var ret = true;

            var th7 = TestRunSupportLib.getValue(b, RepresentativeAddress, MonDspID.OC_TH7);
            bool th7Cond = !double.IsNaN(th7) && th7 >= 0;
            ret &= th7Cond;
            logWrite($"TH7温度取得=OK={TestRunSupportLib.toOkNg(th7Cond)} v={TestRunSupportLib.toDbStr(th7)}");
            foreach (var ii in getTargets(AttributeCodes.OC, AttributeCodes.OS)) {
                logWrite($"【アドレス{ii.Address}】");

                var r = c[ii.Address];

                // The monitor value is cast through int to eControlMode before the comparison with
                // Time.
                var controlMode = (eControlMode)(int)TestRunSupportLib.getValue(b, ii.Address, MonDspID.OC_CtlMode);

                var controlModeCond = controlMode == eControlMode.Time;
                ret &= controlModeCond;
                logWrite($"制御モード={TestRunSupportLib.toOkNg(controlModeCond)} v={TestRunSupportLib.joinCtlMode(new[] { controlMode })}(通常制御)");

                int f1StableCount;
                m_f1_stableCount.TryGetValue(ii.Address, out f1StableCount);
                logWrite($"F1判定=OK={TestRunSupportLib.toOkNg(r.IsStable)} v下限={TestRunEx.Str(r.abs_F1_ave_min, 0)} F1値={TestRunEx.Str(r.F1, 0)} v上限={TestRunEx.Str(r.abs_F1_ave, 0)} カウント={f1StableCount} 必要数={m_testParam.ControlStartCountB}");
                logWrite($"Mcond判定=OK={TestRunSupportLib.toOkNg(r.NoRefrigerantRetention)} v={TestRunEx.Str(r.ΔTacc, 0)}/推測範囲={TestRunEx.Str(r.ΔTacc_base, 0)}");
            }
            logWrite($"-- 判定{TestRunSupportLib.toOkNg(ret)} --");

            // Counts satisfied cycles in total, not in a row: a failing cycle does not reset it.
            // Example with ControlStartCount 5: satisfied at cycles 1 and 2, failed at 3,
            // satisfied at 4 to 6 reaches 5 at cycle 6.
            if (ret)
                ControlSatisfiedCount += 1;

            // Because the count never decreases, this stays true once reached, until initialize
            // resets it.
            JudgeControlStarted = ControlSatisfiedCount >= m_testParam.ControlStartCount;
            logWrite($"判定サイクル動作={TestRunSupportLib.toOkNg(JudgeControlStarted)} v継続数≥必要数 {ControlSatisfiedCount}/{m_testParam.ControlStartCount}");

            // CycleUpdate ignores this return value and reads JudgeControlStarted instead.
            return JudgeControlStarted;
        }

        /// <summary>
        /// 各アクチュエーターの値を時間制御画面から取得した値に強制的に変更する。
        /// <para>LEV2, 4way valve, SV5b, SV8</para>
        /// </summary>
        /// <param name="dspTbl">モニタデータテーブル配列。</param>
        public void FixActuator(Dictionary<int, MonitorDispTbl[]> dspTbl) {
            // For each outdoor unit, the LEV and four-way holds depend on their parameter flags,
            // while the SV hold is always sent. CycleUpdate calls this every cycle after the
            // start, so the commands are repeated each cycle.
            foreach (var u in getTargets(AttributeCodes.OC, AttributeCodes.OS)) {
                //LEV

                if (m_testParam.LEV2Fix) { fixLev(u); }

                //4way
                if (m_testParam.FourWayValveFix) { fix4Way(u); }

                //SV
                fixSv(u);
            }

        }


        /// <summary>
        /// SHm値を現在のSHm値に保つ。
        /// </summary>
        public void FixSHm(int cycle) {
            // Sends the configured SHm with eFixRelease.Fix to every indoor unit and logs each
            // result; nothing here reads back the current SHm.
            CommandSender.CommandSender _sender = new CommandSender.CommandSender(m_lib);
            foreach (var ii in getTargets(AttributeCodes.IC)) {
                logWrite($"[ic:{ii.Address}] ※平均 = {TestRunSupportLib.toDbStr(m_testParam.SHm)})");

                bool res = _sender.OperateTargetShScFix(ii.Address, eFixRelease.Fix, m_testParam.SHm, null);
                logWrite($"アドレス{ii.Address}:SHm固定完了{TestRunSupportLib.toOkNg(res)}");
            }
        }


        /// <summary>
        /// Sends an opening of 3000 to LEV numbers 2, 8 and 5 in that order, each logged by whether
        /// the analyzer result was OK.
        /// </summary>
        private void fixLev(UnitAttribute b) {
            var sender = new CommandSender.CommandSender(m_lib);

            var r = sender.SendOcLev(b.Address, 2, 3000, true);
            logWrite($"LEV2[adr:{b.Address}]の開度を3000に変更 {TestRunSupportLib.toOkNg(r == MnetCommandAnalyzerResult.OK)}");

            r = sender.SendOcLev(b.Address, 8, 3000, true);
            logWrite($"LEV8[adr:{b.Address}]の開度を3000に変更 {TestRunSupportLib.toOkNg(r == MnetCommandAnalyzerResult.OK)}");

            r = sender.SendOcLev(b.Address, 5, 3000, true);
            logWrite($"LEV5[adr:{b.Address}]の開度を1000に変更 {TestRunSupportLib.toOkNg(r == MnetCommandAnalyzerResult.OK)}");
        }

        /// <summary>
        /// Each valve command runs inside its log expression, so 21S4a, 21S4b and 21S4c are set to
        /// OFF in the order the lines appear.
        /// </summary>
        private void fix4Way(UnitAttribute b) {

            var sender = new CommandSender.CommandSender(m_lib);
            logWrite($"4wayValve[adr:{b.Address}]の値を21S4aをOFFに固定 ={TestRunSupportLib.toOkNg(sender.OperateValve(b.Address, eValveRegion._21S4a, eFixRelease.Fix, eValveOnOff.OFF))}");
            logWrite($"4wayValve[adr:{b.Address}]の値を21S4bをOFFに固定 ={TestRunSupportLib.toOkNg(sender.OperateValve(b.Address, eValveRegion._21S4b, eFixRelease.Fix, eValveOnOff.OFF))}");
            logWrite($"4wayValve[adr:{b.Address}]の値を21S4cをOFFに固定 ={TestRunSupportLib.toOkNg(sender.OperateValve(b.Address, eValveRegion._21S4c, eFixRelease.Fix, eValveOnOff.OFF))}");
        }

        /// <summary>
        /// SV5b and SV8 are held at the configured values, cast directly to eValveOnOff.
        /// </summary>
        private void fixSv(UnitAttribute b) {
            var sender = new CommandSender.CommandSender(m_lib);
            logWrite($"SV5b[adr:{b.Address}]の値を{m_testParam.SV5b_FIX_VALUE} ={TestRunSupportLib.toOkNg(sender.OperateValve(b.Address, eValveRegion.SV5b, eFixRelease.Fix, (eValveOnOff)m_testParam.SV5b_FIX_VALUE))}({m_testParam.SV5b_FIX_VALUE})を固定");
            logWrite($"SV8[adr:{b.Address}]の値を{m_testParam.SV8_FIX_VALUE} ={TestRunSupportLib.toOkNg(sender.OperateValve(b.Address, eValveRegion.SV8, eFixRelease.Fix, (eValveOnOff)m_testParam.SV8_FIX_VALUE))}({m_testParam.SV8_FIX_VALUE})を固定");
        }

        #region member

        /// <summary>
        /// Prefixes every line with the representative address so logs from several processors can
        /// be told apart.
        /// </summary>
        protected void logWrite(string msg) {
            _processLog.OutputLog($"[adr:{RepresentativeAddress}]{msg}");
        }

        #endregion

        /// <summary>
        /// Used by initialize to register an attribute for each group address before
        /// getUnitAttribute looks it up.
        /// </summary>
        private UnitAttribute getOrCreateUnitAttribute(int address) {
            return m_lib.UnitInfoManager.GetOrCreateUnitAttribute(address, IndividualMonitorMode.Normal);
        }


        /// <summary>
        /// Plain indexer lookup; it relies on initialize having registered the address through
        /// getOrCreateUnitAttribute first.
        /// </summary>
        private UnitAttribute getUnitAttribute(int address) {
            return m_lib.UnitAttributeInfo[address];
        }


        /// <summary>
        /// Scratch results for one cycle. The four decimal fields hold system-wide totals and start
        /// at 0; per-address values live in items and are created on first access.
        /// </summary>
        public class CalcValues {
            public decimal Mcond_guess_sum;
            public decimal Mcond_guess_base;
            public decimal Mcond_guess_sum_Max;
            public decimal Mcond_guess_sum_Min;
            /// <summary>
            /// An unknown address yields a new zeroed entry rather than an error, so a wrong
            /// address produces zeros instead of an exception.
            /// </summary>
            public values this[int address] {
                get {
                    values v;
                    if (!items.TryGetValue(address, out v)) {
                        items[address] = v = new values(address);
                    }
                    return v;
                }
            }
            /// <summary>
            /// Per-address results: raw monitor readings are doubles that may be NaN, and
            /// everything derived is decimal, where division by zero throws rather than giving
            /// infinity.
            /// </summary>
            public class values {
                public values(int adr) {
                    Address = adr;
                }
                public int Address;
                /// <summary>
                /// Raw readings filled by loadMonitorValues; outdoor entries use these, indoor
                /// entries only use Li.
                /// </summary>
                public double _63HS1;
                public double _63LS;
                public double F1;
                public double TH3;
                public double TH4;
                public double TH5;
                public double TH7;
                public double Tc;
                public double Te;
                public double Li;
                public decimal Pd;
                public decimal Ps;
                public decimal ηc;
                public decimal ΔTd_acc;
                public decimal Td_acc;
                public decimal hd_acc;
                public decimal hid;
                public decimal Ss;
                public decimal hs;
                public decimal ΔTacc;
                public decimal hl;
                public decimal hd;
                public decimal Δhcon;
                public decimal Cpl;
                public decimal Cpl_s;
                public decimal Cpl_ave;
                /// <summary>
                /// Shared by the liquid and gas calculations, which both set it to Tc minus the
                /// latched first TH7.
                /// </summary>
                public decimal dTc;
                public decimal Sc;
                public decimal NTUR;
                public decimal AL;
                public decimal AG;
                public decimal NTUR_AG;
                public decimal SHd;
                public decimal Cpg_ave;
                public decimal Cpg_s;
                public decimal Cpg;
                public decimal ATP;
                public decimal Mcond;
                public decimal Mcond_ave;
                public decimal abs_Mcond_ave_min;
                public decimal abs_Mcond_ave_max;
                public decimal ρl_ave;
                public decimal ρl_s;
                public decimal ρl;
                public decimal ρg_ave;
                public decimal ρg_s;
                public decimal ρg;
                public decimal ρtp_ave;
                public decimal ρl_g;
                public decimal xco;
                public decimal ρm;
                public decimal ρs;
                public decimal St;
                public decimal ηv;
                public decimal Cv;
                /// <summary>
                /// Cvn is set on indoor entries and Cv on the outdoor entry that sums them.
                /// </summary>
                public decimal Cvn;
                public decimal ΔP;
                public decimal Vcond;
                public decimal Mcond_base;
                public decimal ΔTacc_base;
                public decimal F1_ave;
                public decimal abs_F1_ave_min;
                public decimal abs_F1_ave;

                /// <summary>
                /// IsStable is the F1 judgement; IsMcondStable is the Mcond judgement.
                /// </summary>
                public bool IsStable;
                public bool IsMcondStable;
                public bool NoRefrigerantRetention;
            }
            private Dictionary<int, values> items = new Dictionary<int, values>();
        }

        /// <summary>
        /// Converts to double first and then rounds to three places, with exact midpoints going
        /// away from zero; 1.23456 becomes 1.235.
        /// </summary>
        internal static double round3(decimal value) {
            return System.Math.Round((double)value, 3, MidpointRounding.AwayFromZero);
        }


        /// <summary>
        /// Throws when every value is NaN, which includes an empty list; otherwise averages the
        /// remaining values. Example: 50, NaN, 54 gives 52. The callers always add the current
        /// value, so the list is never empty there.
        /// </summary>
        internal static double averageF1(List<double> values) {
            if (values.All(double.IsNaN)) { throw new System.Exception("F1平均値を取る値に使われた項目が無いようです。"); }
            return values.Where(it => !double.IsNaN(it)).Average();
        }


        /// <summary>
        /// Same rule as averageF1, applied to the Mcond window built by judgeMcondStable.
        /// </summary>
        internal static double averageMcond(List<double> values) {
            if (values.All(double.IsNaN)) { throw new System.Exception("Mcond_ave平均値を取る値に使われた項目が無いようです。"); }
            return values.Where(it => !double.IsNaN(it)).Average();
        }
    }
}
