/*
 * Reads and writes per-channel operation prohibition for the unit at one address. Each method
 * builds its request with MnetCommandsGenerator, sends it through MonManager.Polling, and returns
 * the analyzer's success flag. The monitor call passes chStatus by ref, so the array the caller
 * gets back may be a different one from the array passed in.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// インターロックの一時禁止(CHごとの運転禁止)の読み出しと設定。
    /// </summary>
    public class InterlockTemporaryProhibition
    {
        private MainteToolNetLibrary _mtNetPack;

        public InterlockTemporaryProhibition(MainteToolNetLibrary mtNetPack)
        {
            _mtNetPack = mtNetPack;
        }

        /// <summary>CHごとの禁止状態を読み、chStatusに入れます。</summary>
        public bool SendProhibitionSettingStatusMonitor(int address, ref ProhibitionStatusModel[] chStatus)
        {
            string command = MnetCommandsGenerator.OperationProhibitionMonReq(address).RequestCommand;
            return MnetCommandsAnalyzer.OperationProhibitionMonReqRes(_mtNetPack.MonManager.Polling(command, address), ref chStatus);
        }

        /// <summary>CHごとの禁止状態を送ります。</summary>
        public bool SendInterlockOperationProhibition(int address, ProhibitionStatusModel[] chStatus)
        {
            string command = MnetCommandsGenerator.OperationProhibitionReq(address, chStatus).RequestCommand;
            return MnetCommandsAnalyzer.OperationProhibitionReqRes(_mtNetPack.MonManager.Polling(command, address));
        }
    }
}
