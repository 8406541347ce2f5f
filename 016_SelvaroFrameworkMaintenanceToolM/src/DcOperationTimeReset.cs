/*
 * Resets the accumulated operating-time counters on the device at an address. The two public
 * methods turn an output or input channel into one request channel number. SendReset then builds
 * an operation time reset request, polls it once through MonManager and returns the analyzer's
 * verdict.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// DCの運転アワーメータ(積算)のリセット。リセット要求のCH番号は1から12で、
    /// 出力1から6がCH1から6、入力1から6がCH7から12です。
    /// </summary>
    public class DcOperationTimeReset
    {
        /// <summary>入力のCH番号の前にある出力の数</summary>
        internal const int OutputCount = 6;

        private MainteToolNetLibrary _mtNetPack;

        public DcOperationTimeReset(MainteToolNetLibrary mtNetPack)
        {
            _mtNetPack = mtNetPack;
        }

        /// <summary>出力chNo(1から6)の運転時間をリセットします。</summary>
        public bool SendOutputOperationTimeReset(int address, int chNo)
        {
            return SendReset(address, chNo);
        }

        /// <summary>入力chNo(1から6)の運転時間をリセットします。</summary>
        public bool SendInputOperationTimeReset(int address, int chNo)
        {
            // Inputs come after the six outputs, so input 1 becomes request channel 7 and input 6
            // becomes 12. No range check is made here.
            return SendReset(address, OutputCount + chNo);
        }

        private bool SendReset(int address, int chNo)
        {
            string command = MnetCommandsGenerator.OperationTimeResetReq(address, DcOperationTimeModel.TimeCategory.SummaryCurrent, chNo).RequestCommand;
            return MnetCommandsAnalyzer.OperationTimeResetReqRes(_mtNetPack.MonManager.Polling(command, address));
        }
    }
}
