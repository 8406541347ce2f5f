/*
 * Periodically watches one outdoor unit's two compressors and its control mode in the background,
 * and raises Flag_ctrl_toAbort when either looks wrong. Start stores the unit and starts the base
 * process at the configured monitor interval. Each process call reads both compressor frequencies
 * and then the control mode. A per-compressor CountTimer starts once that compressor's frequency
 * exceeds the threshold, and its tick counts are exposed as F1_sec and F2_sec; the fan and
 * heat-exchanger processes read F2_sec as an elapsed-time gate. After construction
 * Flag_ctrl_toAbort is only ever set to true, so once raised it stays raised for this instance.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.TestTool;


namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.IncorrectAddressSettingCheck
{
    public class CompressorFrequencyMonitor : AbsParallelProcess
    {
        private OCInfo _OcInfo;
        /// <summary>
        /// Holds one counter per compressor number, 1 and 2. The counters are started in
        /// monitorCompFreqStatus and read by F1_sec and F2_sec.
        /// </summary>
        private CountTimer _CmpTim;

        // 判定に使用
        public int F1_sec { get { return _CmpTim.GetTickCount(1); } }

        // ステータス確認用
        public int F2_sec { get { return _CmpTim.GetTickCount(2); } }

        // 制御モード監視を行うかどうか
        public bool IsUpdatedByControlMode_Flag_ctrl { get; set; }

        // 中断処理に使用
        public bool Flag_ctrl_toAbort { get; private set; } = false;

        public CompressorFrequencyMonitor(TestToolLibrary lib, OperationMonitorManager opeMonMng) : base(lib, opeMonMng)
        {
            _CmpTim = new CountTimer();
            Flag_ctrl_toAbort = false;
            IsUpdatedByControlMode_Flag_ctrl = false;
        }

        public void Start(OCInfo ocInfo)
        {
            _OcInfo = ocInfo;
            base.Start(TestToolParameter.MonitorCompressorFrequency_MonitorInterval);
        }

        public new void Stop()
        {
            base.Stop();
        }

        protected override void process()
        {
            // 圧縮機周波数監視
            int F1_tmp = monitorCompFreqStatus(_OcInfo.Address, 1);
            // Both readings are taken every cycle, and a frequency violation can set the abort
            // flag independently of the control-mode check below.
            int F2_tmp = monitorCompFreqStatus(_OcInfo.Address, 2);

            // 制御モード監視
            OCControlMode cntMod;
            if (m_testToolLib.MonitorControlMode(this._OcInfo.Address, out cntMod))
            {
                outputLog(S_TestRunTool_IASC.COMP, _OcInfo.Address,
                    S_TestRunTool_IASC.CURRENT_CONTROLMODE + cntMod.ToString());

                // An unexpected mode aborts only while IsUpdatedByControlMode_Flag_ctrl is true;
                // otherwise the mode is only logged.
                if (IsUpdatedByControlMode_Flag_ctrl)
                {
                    // 想定外の制御モードの場合は中断させる
                    bool ctrlMode_NotWork = true;
                    // Only EC and HPC count as working modes, and any other enum value sets the
                    // abort flag.
                    switch (cntMod.CtrlMode)
                    {
                        case eControlMode.EC:
                        case eControlMode.HPC:
                            {
                                ctrlMode_NotWork = false;
                                break;
                            }
                    }

                    if (ctrlMode_NotWork)
                    {
                        outputLog(S_TestRunTool_IASC.COMP, _OcInfo.Address, S_TestRunTool_IASC.CURRENT_CONTROLMODE_CHANGED);
                        Flag_ctrl_toAbort = true;
                        return;
                    }
                }
            }
            else
            {
                // A failed mode read is logged but never triggers an abort.
                outputLog(S_TestRunTool_IASC.COMP, _OcInfo.Address, S_TestRunTool_IASC.GET_DATA_ERROR + S_TestRunTool_IASC.MONITOR_ERROR);
            }
        }

        // 圧縮機周波数監視
        private int monitorCompFreqStatus(int address, int compNo)
        {
            // Reads one compressor's frequency without retry. On a failed read it logs and returns
            // whatever the out parameter holds, skipping the counter and violation checks.
            int Compfrq;

            // リトライを行わない。
            if (!m_testToolLib.MonitorCompFreqStatus(address, compNo, out Compfrq))
            {
                outputLog(S_TestRunTool_IASC.COMP, _OcInfo.Address, S_TestRunTool_IASC.GET_DATA_ERROR_COMP_FREQ + compNo);
                return Compfrq;
            }

            outputLog(S_TestRunTool_IASC.COMP, _OcInfo.Address, S_TestRunTool_IASC.MONITOR_COMP_FREQ_STATUS,
                compNo, Compfrq, _CmpTim.GetTickCount(compNo));

            // StartCount is called on every cycle in which the frequency is above the threshold,
            // not only the first.
            if (Compfrq > TestToolParameter.MonitorCompressorFrequency_FrequencyThreshold)
            {
                _CmpTim.StartCount(compNo);
            }

            // A compressor counts as a violation when its counter has started (GetTickCount above
            // 0) and it now reads exactly 0. For example, readings 25 then 0 against a threshold
            // of 10 raise the flag, while a compressor reading 0 throughout never starts its
            // counter and never does.
            if (_CmpTim.GetTickCount(compNo) > 0 && Compfrq == 0)
            {
                outputLog(S_TestRunTool_IASC.COMP, _OcInfo.Address, S_TestRunTool_IASC.COMP_FREQ_VIOLATES);
                Flag_ctrl_toAbort = true;
            }
            return Compfrq;
        }
    }
}
