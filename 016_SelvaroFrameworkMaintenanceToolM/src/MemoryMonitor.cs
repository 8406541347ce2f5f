/*
 * Reads one unit's memory. It turns a hex address into a memory-monitor request, sends it through
 * SendManualCommand.DebugPoll and parses only the first received frame.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using System.Text;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// ユニットのメモリ参照
    /// </summary>
    public class MemoryMonitor
    {
        private MainteToolNetLibrary _mtNetPack;

        public MemoryMonitor(MainteToolNetLibrary mtNetPack)
        {
            _mtNetPack = mtNetPack;
        }

        /// <summary>
        /// メモリアドレス（16進6桁、拡張は8桁）の値を読む。送受信は応答の有無によらず返す
        /// </summary>
        public bool SendMonitor(int address, string memAddr, out string value, out ManualCommandModel trxModel)
        {
            // 下位バイトから送る（6桁は MnetCommandsGenerator.MemoryMonReq と同じ並び）
            StringBuilder reqCmd = new StringBuilder(MnetSendCommands.MemoryMon);
            // Pairs are taken from the end. "123456" appends "56", "34" and then "12". The address
            // must have an even length, because with an odd length the leading character is not
            // sent.
            for (int i = memAddr.Length - 2; i >= 0; i -= 2)
            {
                reqCmd.Append(memAddr, i, 2);
            }
            // The request goes from the monitor manager's own address to the target unit.
            trxModel = new SendManualCommand(_mtNetPack).DebugPoll(new ManualCommandModel(address, _mtNetPack.MonManager.SelfMnetAddress, reqCmd.ToString()));
            return MnetCommandsAnalyzer.MemoryMonReqRes(trxModel.RxCommands[0], out value);
        }
    }
}
