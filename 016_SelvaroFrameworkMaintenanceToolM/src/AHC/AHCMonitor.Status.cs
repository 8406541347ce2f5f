/*
 * Reads live values from an AHC unit: input ports, output ports, analog outputs and one remote I/O
 * number at a time. Each method sends a single monitor request through the shared Send in
 * AHCMonitor and hands the reply to the matching MnetCommandsAnalyzer method. It then returns that
 * method's success flag along with the values it parsed.
 */
using System.Collections.Generic;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHC.AHCStatusMonitor;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHC
{
    /// <summary>
    /// AHCの状態モニタ（入出力ポート・アナログ出力・リモートI/O）
    /// </summary>
    public partial class AHCMonitor
    {
        /// <summary>入力ポート(1～20)の状態を読みます。</summary>
        public bool MonitorInputPortStatus(int address, out List<AHCPortStatusValueModel> inputPortStatus)
        {
            return MnetCommandsAnalyzer.AHCInputPortStatusMonRes(Send(address, MnetSendCommands.AHCInputPortStatusMon, new int[0]), out inputPortStatus);
        }

        /// <summary>出力ポート(1～20)の状態を読みます。</summary>
        public bool MonitorOutputPortStatus(int address, out List<AHCPortStatusValueModel> outputPortStatus)
        {
            return MnetCommandsAnalyzer.AHCOutputPortStatusMonRes(Send(address, MnetSendCommands.AHCOutputPortStatusMon, new int[0]), out outputPortStatus);
        }

        /// <summary>アナログ出力1と2の値を読みます。</summary>
        public bool MonitorOutputAnalogStatus(int address, out List<AHCOutputAnalogStatusValueModel> outputAnalogStatus)
        {
            return MnetCommandsAnalyzer.AHCOutputAnalogStatusMonRes(Send(address, MnetSendCommands.AHCOutputAnalogStatusMon, new int[0]), out outputAnalogStatus);
        }

        /// <summary>リモートI/O番号ごとの現在値を読みます。</summary>
        public bool MonitorRemoteIOStatus(int address, int remoteIONo, out AHCRemoteIOStatusValueModel remoteIOStatus)
        {
            // The remote I/O number is both the only operand sent and the value passed to the
            // analyzer, which tags the parsed value with it.
            return MnetCommandsAnalyzer.AHCRemoteIOStatusMonRes(Send(address, MnetSendCommands.AHCRemoteIOStatusMon, new[] { remoteIONo }), remoteIONo, out remoteIOStatus);
        }
    }
}
