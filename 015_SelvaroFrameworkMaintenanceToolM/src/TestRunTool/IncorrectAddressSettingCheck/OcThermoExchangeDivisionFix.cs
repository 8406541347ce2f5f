/*
 * Fixes the heat-exchanger valves, two LEVs and a fan on each OS unit once compressor 2 has run
 * long enough. StartOsOperation copies the OS list and starts the periodic process. Each cycle
 * does nothing until the compressor monitor's F2_sec passes the configured start time; it then
 * applies ProcFixOperation to every OS and requests cancellation of its worker. ProcFixOperation
 * is public and can also be called for a single address.
 */
using System.Collections.Generic;
using System.Linq;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.TestTool;


namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.IncorrectAddressSettingCheck
{
    public class OcThermoExchangeDivisionFix : AbsParallelProcess
    {
        private List<OSInfo> _OsInfoList;
        private CompressorFrequencyMonitor _CompMon;
        public OcThermoExchangeDivisionFix(TestToolLibrary lib, OperationMonitorManager opeMonMng, CompressorFrequencyMonitor compMon) : base(lib, opeMonMng)
        {
            _CompMon = compMon;
        }

        // 室外側熱交換の固定とLEV,室外側ファンの制御
        public void StartOsOperation(IEnumerable<OSInfo> osInfoList)
        {
            // The list is copied, so later changes to the caller's sequence do not affect the
            // cycle.
            _OsInfoList = osInfoList.ToList();
            base.Start(10);
        }

        public new void Stop()
        {
            base.Stop();
        }

        protected override void process()
        {
            if(_CompMon.F2_sec > TestToolParameter.SetOutdoorUnitExchangerSeparate_OSFixControlStartSec)
            {
                foreach (var os in _OsInfoList)
                {
                    ProcFixOperation(os.Address);
                    // キャンセル
                    if (m_bgw.CancellationPending)
                    {
                        return;
                    }
                }
                // After one full pass, cancellation is requested on the worker; this is the same
                // CancellationPending flag the loops here check.
                m_bgw.CancelAsync();
            }
        }

        public void ProcFixOperation(int address)
        {
            eFixRelease pFix = default(eFixRelease);
            eValveOnOff ValveState = default(eValveOnOff);
            int[] valueIndex_TmpHashi = {
                (int)eValveRegion.HASHI1_OPC_LEV1, (int)eValveRegion.HASHI1_OPC_LEV2,
                (int)eValveRegion.HASHI2_OPC_LEV1, (int)eValveRegion.HASHI2_OPC_LEV2
            };
            // Each of the four valves is read first and then fixed at the state just read. A valve
            // whose read fails is left untouched.
            foreach (eValveRegion ered in valueIndex_TmpHashi)
            {
                if (m_testToolLib.MonitorValve(address, ered, ref pFix, ref ValveState))
                {
                    // 値取得に成功した場合に操作処理をする
                    // さしあたってログは実装なしとする
                    m_testToolLib.OperateValve(address, ered, eFixRelease.Fix, ValveState);
                }
                // キャンセル
                if (m_bgw.CancellationPending)
                {
                    // A cancel stops before the LEV and fan steps for this unit.
                    return;
                }
            }
            // Both LEVs are set to 0 and fixed, and fan 2 is then set to 0 and fixed, whether or
            // not the valve reads succeeded.
            m_testToolLib.OperateLev(address, eValveNo.RV_OPC_LEV1, 0, eLevOperation.SetValueAndFix);
            m_testToolLib.OperateLev(address, eValveNo.RV_OPC_LEV2, 0, eLevOperation.SetValueAndFix);

            // 室外ファンの設定
            m_testToolLib.OperateFan(address, eFanOperation.SetValueAndFix, 2, 0);

            outputLog(S_TestRunTool_IASC.OS002, address, S_TestRunTool_IASC.FIXING_AND_CONTROL_ACTUATOR + S_TestRunTool_IASC.PROCESS);
            return;

        }
    }
}
