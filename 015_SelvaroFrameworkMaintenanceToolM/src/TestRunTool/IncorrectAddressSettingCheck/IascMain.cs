/*
 * Checks the branch port settings of one outdoor unit by fixing BC solenoid valves in patterns and
 * judging refrigerant flow at each indoor unit. RunBranchForcedControlPreparation comes first: it
 * sets flag_ms from the outdoor temperature, starts compressor frequency monitoring, the OS heat
 * exchanger fix and the fan control, switches every indoor unit on and runs the all-closed test.
 * Each search method then builds its patterns and hands them to runPatterns. For every pattern,
 * runPatterns fixes the valves, waits through the operation monitor, measures flow, and passes it
 * to a recording callback that fills the result object. flag_ms is shared by every pattern
 * conversion, flow judgment and Abort.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.TestTool;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.IncorrectAddressSettingCheck
{
    /// <summary>
    /// 室外機1台の分岐ポート誤設定チェック：BCの電磁弁をパターン毎に固定して室内機を運転し、
    /// 室内機の吸込温度と配管温度から冷媒の流れ（冷房／暖房）を判定して、パターンと照合する。
    /// </summary>
    internal class IascMain : AbsProcessBase
    {
        /// <summary>圧縮機周波数の監視（中止の判定）</summary>
        public CompressorFrequencyMonitor CompFreqMon { get; private set; }

        /// <summary>OSの熱交分割固定</summary>
        public OcThermoExchangeDivisionFix OcFixThermoExchgDiv { get; private set; }

        /// <summary>暖房時の室外ファン制御</summary>
        private readonly OcFanOperationAtBranchSearchHeat ocFanOperation;

        /// <summary>閉ポート確認の結果</summary>
        public Flag_msc_Values Flag_msc { get; private set; }

        /// <summary>運転モード（外気温度で決める）</summary>
        private Flag_ms_Values flag_ms = Flag_ms_Values._1_Cool;

        /// <summary>
        /// The thermo exchange fix and the fan control receive the same CompFreqMon instance, so
        /// all three share one compressor frequency monitor.
        /// </summary>
        public IascMain(TestToolLibrary lib, OperationMonitorManager opeMonMng, TestRunSettings settings, TestRunStatus status)
            : base(lib, opeMonMng, status)
        {
            CompFreqMon = new CompressorFrequencyMonitor(lib, opeMonMng);
            OcFixThermoExchgDiv = new OcThermoExchangeDivisionFix(lib, opeMonMng, CompFreqMon);
            ocFanOperation = new OcFanOperationAtBranchSearchHeat(lib, opeMonMng, CompFreqMon);
        }

        /// <summary>
        /// Stops the fan control with the current flag_ms after the base abort; before the
        /// preparation has run, flag_ms still holds its initial cooling value.
        /// </summary>
        public override void Abort()
        {
            base.Abort();
            ocFanOperation.Stop(flag_ms);
        }

        /// <summary>
        /// 強制制御の準備：外気温度で冷房／暖房を決め、監視と室外機側の制御を始め、室内機を運転して、
        /// 全ポートを閉じた時に流れの出る室内機が無いかを確認する（Flag_msc）
        /// </summary>
        public void RunBranchForcedControlPreparation(OCInfo ocInfo, Action<TestRunStatus> onProgress)
        {
            string funcName = MethodBase.GetCurrentMethod().Name;
            OnProgress = onProgress;
            // Abort is checked before any command goes to the units.
            checkAbortion();

            double outdoorTemp;
            // A failed outdoor temperature read throws CommErrorException with the outdoor unit
            // address before any monitoring or control has started.
            if (!m_testToolLib.MonitorOutdoorTemp(ocInfo.Address, out outdoorTemp))
            {
                throw new CommErrorException(ocInfo.Address);
            }
            // Only a temperature strictly above the threshold chooses cooling; a temperature equal
            // to it chooses heating.
            flag_ms = outdoorTemp > TestToolParameter.IASCs_OutTempThreshold ? Flag_ms_Values._1_Cool : Flag_ms_Values._2_Heat;
            outputLog(funcName, ocInfo.Address, "{0}", flag_ms);

            // The compressor monitor starts before the two controls that were built on it.
            CompFreqMon.Start(ocInfo);
            OcFixThermoExchgDiv.StartOsOperation(ocInfo.OSInfoList);
            ocFanOperation.Start(ocInfo, flag_ms);
            // Every indoor unit gets the mode matching flag_ms and is then switched on.
            foreach (ICInfo ic in ocInfo.ICInfoList)
            {
                m_testToolLib.SetDriveMode(ic.Address, flag_ms == Flag_ms_Values._1_Cool ? eDriveMode.Cool : eDriveMode.Heat);
                m_testToolLib.SetDriveState(ic.Address, eDriveState.On);
            }

            // One pattern covers all branch ports of all indoor units; the key list is copied
            // first so the loop does not enumerate the collection it writes to.
            var allClosed = new PatternGroup<eMtxPtnOpenClose>(ocInfo.ICInfoList.SelectMany(ic => ic.BranchList));
            foreach (BranchPort port in allClosed.Keys.ToList())
            {
                allClosed[port] = eMtxPtnOpenClose.Close;
            }
            // Each BC gets its valve states from the all-closed pattern converted for the current
            // mode.
            fixBcSv(ocInfo, bc => allClosed.ToBcSvStates(bc, flag_ms));
            runOperationMonitor(ocInfo, TestToolParameter.BranchIncorrectSearchClosePort_WaitSec_afterFixBcEv);
            Dictionary<ICInfo, bool> flows = measureFlow(ocInfo.ICInfoList);
            // Flow at any indoor unit with every port closed gives NG; with no indoor units Any is
            // false and the result is OK.
            Flag_msc = flows.Values.Any(flow => flow) ? Flag_msc_Values._2_ClosePort_NG : Flag_msc_Values._1_ClosePort_OK_All;
            outputLog(funcName, ocInfo.Address, "{0}", Flag_msc);
            // Preparation reports 20, the point from which runPatterns counts up to 100.
            updateProgress(m_testStatus.IascStatus, ocInfo.Address, 20);
        }

        /// <summary>閉ポートの探索：ポート毎に開閉のパターンを与え、流れの有無を記録する</summary>
        public ChkRsltBpClose RunBranchIncorrectSearchClosePort(OCInfo ocInfo, Action<TestRunStatus> onProgress)
        {
            // Only the branch ports of indoor units in IC1PortList take part.
            var ports = ocInfo.IC1PortList.SelectMany(ic => ic.BranchList).ToList();
            var result = new ChkRsltBpClose(new PatternMatrix<eMtxPtnOpenClose>(ports, eMtxPtnOpenClose.Open, eMtxPtnOpenClose.Close));
            // For pattern i, each port is marked Open when its indoor unit showed flow, else
            // Close; port.IC must be among ocInfo.ICInfoList, because flows is keyed by those
            // units only.
            runPatterns(ocInfo, onProgress, result.PprXfp, TestToolParameter.BranchIncorrectSearchClosePort_WaitSec_afterFixBcEv,
                (group, bc) => new PatternGroup<eMtxPtnOpenClose>(group).ToBcSvStates(bc, flag_ms),
                (i, flows) => ports.ForEach(port => result.ICprXfp[i][port] = flows[port.IC] ? eMtxPtnOpenClose.Open : eMtxPtnOpenClose.Close));
            return result;
        }

        /// <summary>開ポートの探索：ポート毎に冷房／暖房のパターンを与え、室内機の流れの向きを記録する</summary>
        public ChkRsltBpOpen RunBranchIncorrectSearchOpenPort(OCInfo ocInfo, Action<TestRunStatus> onProgress)
        {
            var ports = ocInfo.IC1PortList.SelectMany(ic => ic.BranchList).ToList();
            var result = new ChkRsltBpOpen(new PatternMatrix<eMtxPtnCoolHeat>(ports, eMtxPtnCoolHeat.Cool, eMtxPtnCoolHeat.Heat));
            runPatterns(ocInfo, onProgress, result.PprXfp, TestToolParameter.BranchIncorrectSearchOpenPort_WaitSec_afterFixBcEv,
                (group, bc) => new PatternGroup<eMtxPtnCoolHeat>(group).ToBcSvStates(bc, flag_ms),
                (i, flows) =>
                {
                    // Ignores the mode-based flows and rereads the pipe temperatures, judging
                    // every port with the cooling check alone: flow under cooling marks Cool,
                    // anything else Heat.
                    OperationMonitorManager.DispModel temps = m_opeMonManager.GetCurrentIcPipeTemp();
                    ports.ForEach(port => result.ICprXfp[i][port] = IcFlowChecker.CheckFlowRefrigerant_Cool(readTemp(temps, port.IC, OperationMonitorManager.DispModel.PipeColumnIndex.IntakeTemp),
                        readTemp(temps, port.IC, OperationMonitorManager.DispModel.PipeColumnIndex.HeatGas)) ? eMtxPtnCoolHeat.Cool : eMtxPtnCoolHeat.Heat);
                });
            return result;
        }

        /// <summary>2ポート室内機の開側探索：ポートを1つずつ開き、流れの出た2ポート室内機にそのポートを記録する</summary>
        public ChkRslt2PortOpen RunBranchIncorrectSearch2Port_1(OCInfo ocInfo, Action<TestRunStatus> onProgress)
        {
            // Only the branch ports of indoor units in IC2PortList take part.
            var ports = ocInfo.IC2PortList.SelectMany(ic => ic.BranchList).ToList();
            var result = new ChkRslt2PortOpen(ports);
            var matrix = new PatternMatrix2port<eMtxPtnOpenClose>(ports, eMtxPtnOpenClose.Open, eMtxPtnOpenClose.Close);
            // Patterns come from PatternMatrix2port with Open as the first value; First throws
            // InvalidOperationException if a pattern has no Open port, and every IC2PortList unit
            // that flows under pattern i gets that open port recorded.
            runPatterns(ocInfo, onProgress, matrix.Patterns.ToArray(), TestToolParameter.BranchIncorrectSearchOpenPort_WaitSec_afterFixBcEv,
                (group, bc) => new PatternGroup<eMtxPtnOpenClose>(group).ToBcSvStates(bc, flag_ms),
                (i, flows) => recordFlows(result, ocInfo.IC2PortList, flows, matrix[i].First(kv => kv.Value == eMtxPtnOpenClose.Open).Key));
            return result;
        }

        /// <summary>2ポート室内機の閉側探索：ポートを1つずつ閉じ（他は開く）、そのポートの室内機に流れが残れば記録する</summary>
        public ChkRslt2PortClose RunBranchIncorrectSearch2Port_2(OCInfo ocInfo, Action<TestRunStatus> onProgress)
        {
            var ports = ocInfo.IC2PortList.SelectMany(ic => ic.BranchList).ToList();
            var result = new ChkRslt2PortClose(ports);
            var matrix = new PatternMatrix2port<eMtxPtnOpenClose>(ports, eMtxPtnOpenClose.Close, eMtxPtnOpenClose.Open);
            // Close is the first value here, so each pattern is searched for its closed port.
            runPatterns(ocInfo, onProgress, matrix.Patterns.ToArray(), TestToolParameter.BranchIncorrectSearchClosePort_WaitSec_afterFixBcEv,
                (group, bc) => new PatternGroup<eMtxPtnOpenClose>(group).ToBcSvStates(bc, flag_ms),
                (i, flows) =>
                {
                    // First throws InvalidOperationException if a pattern has no Close port; only
                    // the closed port's own indoor unit is checked, and it gets that port recorded
                    // when it still flows.
                    BranchPort closed = matrix[i].First(kv => kv.Value == eMtxPtnOpenClose.Close).Key;
                    recordFlows(result, new[] { closed.IC }, flows, closed);
                });
            return result;
        }

        /// <summary>
        /// パターン毎に：BCの電磁弁を固定し、待って運転モニタを取り、室内機の流れを測って記録する。最後に電磁弁を解除する
        /// </summary>
        private void runPatterns<pT>(OCInfo ocInfo, Action<TestRunStatus> onProgress, Dictionary<BranchPort, pT>[] patterns, int waitSec,
            Func<Dictionary<BranchPort, pT>, int, BcSvStates> toStates, Action<int, Dictionary<ICInfo, bool>> record)
        {
            string funcName = MethodBase.GetCurrentMethod().Name;
            OnProgress = onProgress;
            try
            {
                // With an empty pattern array the loop does nothing and only the release in
                // finally runs.
                for (int i = 0; i < patterns.Length; i++)
                {
                    // Abort is checked before each pattern; an exception from it, or from a valve
                    // or monitor call, ends the loop and goes straight to the release.
                    checkAbortion();
                    // The lambda reads i synchronously inside fixBcSv, so it always sees the
                    // current pattern.
                    fixBcSv(ocInfo, bc => toStates(patterns[i], bc));
                    runOperationMonitor(ocInfo, waitSec);
                    record(i, measureFlow(ocInfo.ICInfoList));
                    outputLog(funcName, ocInfo.Address, "{0}/{1}", i + 1, patterns.Length);
                    // Progress uses integer math: with 3 patterns it reports 20+80*1/3=46, then
                    // 73, then 100; multiplying before dividing makes the last step exactly 100.
                    updateProgress(m_testStatus.IascStatus, ocInfo.Address, 20 + 80 * (i + 1) / patterns.Length);
                }
            }
            finally
            {
                // 解除は対象の分岐だけ有効にする
                foreach (var bcPorts in ocInfo.ICInfoList.SelectMany(ic => ic.BranchList).GroupBy(port => port.BC.Address))
                {
                    // Ports are grouped by BC address, so each BC gets one release that enables
                    // only its own ports among all indoor units' branches; PortNo must be a valid
                    // SVStates index.
                    var svState = new BcSvStates();
                    foreach (BranchPort port in bcPorts)
                    {
                        svState.SVStates[port.PortNo].Enabled = true;
                    }
                    m_testToolLib.RleaseBcSv(bcPorts.Key, svState);
                }
            }
        }

        /// <summary>
        /// Stops at the first BC that fails, with CommErrorException; BCs already fixed stay fixed
        /// until a release, which runPatterns does in its finally.
        /// </summary>
        private void fixBcSv(OCInfo ocInfo, Func<int, BcSvStates> states)
        {
            foreach (BCInfo bc in ocInfo.BCInfoList)
            {
                if (!m_testToolLib.FixBcSv(bc.Address, states(bc.Address)))
                {
                    throw new CommErrorException(bc.Address);
                }
            }
        }

        /// <summary>
        /// flows must contain every unit in ics or the indexer throws KeyNotFoundException; each
        /// flowing unit gets port added as an open branch port.
        /// </summary>
        private static void recordFlows(AbsRsltBp2port result, IEnumerable<ICInfo> ics, Dictionary<ICInfo, bool> flows, BranchPort port)
        {
            foreach (ICInfo ic in ics.Where(ic => flows[ic]))
            {
                result.AddOpenBranchPort_ICp2Xpr(ic, port);
            }
        }

        /// <summary>
        /// 運転モニタの室内機の吸込温度と配管温度から、運転モードでの冷媒の流れの有無を判定する（読めない室内機は流れ無し）
        /// </summary>
        private Dictionary<ICInfo, bool> measureFlow(IEnumerable<ICInfo> ics)
        {
            // One temperature snapshot serves all indoor units, and the judgment uses flag_ms, so
            // the preparation must have set the mode first.
            OperationMonitorManager.DispModel temps = m_opeMonManager.GetCurrentIcPipeTemp();
            return ics.ToDictionary(ic => ic, ic => IcFlowChecker.CheckFlowRefrigerant(flag_ms,
                readTemp(temps, ic, OperationMonitorManager.DispModel.PipeColumnIndex.IntakeTemp),
                readTemp(temps, ic, OperationMonitorManager.DispModel.PipeColumnIndex.HeatGas)));
        }

        private static double? readTemp(OperationMonitorManager.DispModel temps, ICInfo ic, OperationMonitorManager.DispModel.PipeColumnIndex column)
        {
            try
            {
                // The decimal reading is converted to double; only the three caught exception
                // types become null, and any other exception reaches the caller.
                return (double)temps.GetDecimal(ic.Address, (int)column);
            }
            catch (Exception ex) when (ex is InvalidOperationException || ex is FormatException || ex is ArgumentNullException)
            {
                return null;
            }
        }
    }
}
