/*
 * Drives the outdoor fans during the heating branch search, keeping the lowest condensing
 * temperature inside a band by stepping a fan value up or down each cycle. Start and Stop act only
 * when given the heating flag, so Stop must receive the same value Start did to end the process.
 * Each cycle polls the outdoor unit, plus its OS units once the compressor monitor's F2_sec passes
 * the configured start time. It takes the minimum successful reading, adjusts _FanValue, and
 * writes that value to every polled unit. The compressor monitor is passed in and is only read
 * here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.TestTool;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.IncorrectAddressSettingCheck
{
    public class OcFanOperationAtBranchSearchHeat : AbsParallelProcess
    {
        private OCInfo _OcInfo;
        private CompressorFrequencyMonitor _CompMon;
        /// <summary>
        /// Set by Start, so that the first cycle with a usable temperature applies the initial fan
        /// value instead of adjusting.
        /// </summary>
        private bool _Flag_firstCycle = false;
        /// <summary>
        /// Carried between cycles, so each adjustment is relative to the previous cycle's value.
        /// </summary>
        private int _FanValue;
        public OcFanOperationAtBranchSearchHeat(TestToolLibrary lib, OperationMonitorManager opeMonMng, CompressorFrequencyMonitor compMon) : base(lib, opeMonMng)
        {
            _CompMon = compMon;
        }

        public void Start(OCInfo ocInfo, Flag_ms_Values flag_ms)
        {
            _OcInfo = ocInfo;
            if (flag_ms == Flag_ms_Values._2_Heat)
            {
                // 暖房運転制御のみ実施
                _Flag_firstCycle = true;
                base.Start(TestToolParameter.OcFanOperationAtBranchSearchHeat_CycleSec);
            }
        }

        public void Stop(Flag_ms_Values flag_ms)
        {
            if (flag_ms == Flag_ms_Values._2_Heat)
            {
                base.Stop();
            }
        }

        protected override void process()
        {
            // The OC is always polled. OS units are added only after compressor 2's timer passes
            // the threshold.
            var addsList = new List<int>(){ _OcInfo.Address };
            // 指定時間経過後にOSを追加する
            if (_CompMon.F2_sec > TestToolParameter.OcFanOperationAtBranchSearchHeat_OSFanControlStartSec)
            {
                addsList.AddRange(_OcInfo.OSInfoList.Select(a => a.Address));
            }

            // ファン温度モニタリング
            double? runModeTempValue = null;
            double dblTmp_etmin = 0.0;
            foreach (var addst in addsList)
            {
                bool flg_tmp = m_testToolLib.MonitorCondenseTemp(addst, ref dblTmp_etmin);
                if (flg_tmp)
                {
                    // runModeTempValue keeps the lowest reading among units whose read succeeded;
                    // double.MaxValue only seeds the first comparison.
                    runModeTempValue = Math.Min(runModeTempValue ?? double.MaxValue, dblTmp_etmin);
                }
                // 取得に失敗した母機は除外されるが処理は継続
                outputLog(S_TestRunTool_IASC.FAN, addst, (flg_tmp ? S_TestRunTool_IASC.MONITOR_SUCCESS : S_TestRunTool_IASC.MONITOR_FAILURE)
                        + S_TestRunTool_IASC.MONITOR_CONDENSE_TEMP + dblTmp_etmin);
                // キャンセル
                if (m_bgw.CancellationPending)
                {
                    // Cancellation is checked after each unit. Returning here skips the fan update
                    // for this cycle.
                    return;
                }
            }
            // If no unit gave a reading, the cycle ends without touching the fans, and a pending
            // first cycle stays pending.
            if(runModeTempValue == null) return;

            // ファン温度によるファン運転系
            if (_Flag_firstCycle)
            {
                _FanValue = TestToolParameter.OcFanOperationAtBranchSearchHeat_FanValueInit;
                _Flag_firstCycle = false;
            }
            else
            {
                // Below the lower threshold the value rises by FanValueAdd, capped at FanValueMax;
                // with add 10 and max 50, 45 becomes 55 and then 50. Above the upper threshold it
                // falls by FanValueSubtract, floored at FanValueMin. Between the two thresholds it
                // is unchanged.
                if(runModeTempValue < TestToolParameter.OcFanOperationAtBranchSearchHeat_EtminThresholdToAddFanValue)
                {
                    _FanValue += TestToolParameter.OcFanOperationAtBranchSearchHeat_FanValueAdd;
                    _FanValue = Math.Min(_FanValue, TestToolParameter.OcFanOperationAtBranchSearchHeat_FanValueMax);
                }
                else if(runModeTempValue > TestToolParameter.OcFanOperationAtBranchSearchHeat_EtminThresholdToSubtractFanValue)
                {
                    _FanValue -= TestToolParameter.OcFanOperationAtBranchSearchHeat_FanValueSubtract;
                    _FanValue = Math.Max(_FanValue, TestToolParameter.OcFanOperationAtBranchSearchHeat_FanValueMin);
                }
            }

            // The same value goes to every polled unit, including units whose temperature read
            // failed.
            foreach (int addrsTmp in addsList)
            {
                // 故障した母機にファン制御をしても制御できないだけなので処理は継続
                bool flg_tmp = m_testToolLib.OperateFan(
                    addrsTmp, eFanOperation.SetValueAndFix, 1, _FanValue);
                outputLog(S_TestRunTool_IASC.FAN, addrsTmp, (flg_tmp ? S_TestRunTool_IASC.MONITOR_SUCCESS : S_TestRunTool_IASC.MONITOR_FAILURE)
                    + S_TestRunTool_IASC.OPERATE_FAN_VALUE + _FanValue);
                // キャンセル
                if (m_bgw.CancellationPending)
                {
                    // Returning here can leave the new value applied only to the units handled so
                    // far.
                    return;
                }
            }
        }
    }
}
