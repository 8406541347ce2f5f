/*
 * Builds the PT100 detection request for an address and polls it through the shared MonManager.
 * MnetCommandsAnalyzer then fills the caller's measuredValue array, and its bool is returned
 * unchanged.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 環境計測MCの周囲温度検知(PT100)の読み出し。
    /// </summary>
    public class EnvMcPt100Detection
    {
        private MainteToolNetLibrary _mtNetPack;

        public EnvMcPt100Detection(MainteToolNetLibrary mtNetPack)
        {
            _mtNetPack = mtNetPack;
        }

        /// <summary>検知温度(表示文字列)をmeasuredValueに入れます。</summary>
        public bool SendPt100DetectionMonitor(int address, ref string[] measuredValue)
        {
            string command = MnetCommandsGenerator.Pt100DetectionMonReq(address).RequestCommand;
            return MnetCommandsAnalyzer.Pt100DetectionMonReqRes(_mtNetPack.MonManager.Polling(command, address), ref measuredValue);
        }
    }
}
