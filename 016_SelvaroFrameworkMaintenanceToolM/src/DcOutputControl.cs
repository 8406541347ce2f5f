/*
 * Reads and writes the output channel states of the device at an address. Each method builds one
 * request with MnetCommandsGenerator, sends it through MonManager.Polling and lets
 * MnetCommandsAnalyzer judge the reply.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// DCの出力(6CH)の状態の読み出しと切り替え。
    /// </summary>
    public class DcOutputControl
    {
        private MainteToolNetLibrary _mtNetPack;

        public DcOutputControl(MainteToolNetLibrary mtNetPack)
        {
            _mtNetPack = mtNetPack;
        }

        /// <summary>出力状態を読み、chState(6CH分)に入れます。</summary>
        public bool SendDcOutputOperationMonitor(int address, ref DcOperationOutputStatusModel[] chState)
        {
            string command = MnetCommandsGenerator.DcOutputOperationMonReq(address).RequestCommand;
            // chState is passed by ref so the analyzer can fill or replace the caller's array. The
            // return value is the analyzer's success flag.
            return MnetCommandsAnalyzer.DcOutputOperationMonReqRes(_mtNetPack.MonManager.Polling(command, address), ref chState);
        }

        /// <summary>CHごとの出力状態を送ります。</summary>
        public bool SendDcOutputOperation(int address, DcOperationOutputStatusModel[] chState)
        {
            string command = MnetCommandsGenerator.DcOutputOperationReq(address, chState).RequestCommand;
            return MnetCommandsAnalyzer.DcOutputOperationReqRes(_mtNetPack.MonManager.Polling(command, address));
        }
    }
}
