/*
 * Reads a DC unit's output states, input states and per-channel run times over M-NET. Output
 * states go through DcOutputControl, and input states take one poll. Run times take two polls per
 * channel: one for the output time and one for the input time. Each method reports success as a
 * bool and fills its out value from the parsed replies.
 */
using System.Collections.Generic;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// DCのDO/DI状態と動作時間(6CH)の読み出し。
    /// </summary>
    public class DcInputOutputStatusMonitor
    {
        private MainteToolNetLibrary _mtNetPack;

        public DcInputOutputStatusMonitor(MainteToolNetLibrary mtNetPack)
        {
            _mtNetPack = mtNetPack;
        }

        /// <summary>DO状態(6CH)を読みます。</summary>
        public bool SendDcOutputOperationMonitor(int address, out DcOperationOutputStatusModel[] outputStatus)
        {
            // The array is pre-filled with empty models, one per output channel, because
            // DcOutputControl receives it by ref and fills those slots.
            outputStatus = new DcOperationOutputStatusModel[DcOperationTimeReset.OutputCount];
            for (int i = 0; i < outputStatus.Length; i++)
            {
                outputStatus[i] = new DcOperationOutputStatusModel();
            }
            return new DcOutputControl(_mtNetPack).SendDcOutputOperationMonitor(address, ref outputStatus);
        }

        /// <summary>DI状態(6CH)を読みます。</summary>
        public bool SendDcInputOperationMonitor(int address, out List<DcOperationInputStatusModel> inputStatus)
        {
            string command = MnetCommandsGenerator.DcInputOperationMonReq(address).RequestCommand;
            return MnetCommandsAnalyzer.DcInputOperationMonRes(_mtNetPack.MonManager.Polling(command, address), out inputStatus);
        }

        /// <summary>CHごとの出力と入力の積算動作時間(6CH)を読みます。出力はCH1から6、入力はCH7から12です。</summary>
        public bool SendOperationTimeMonitor(int address, out DcOperationTimeModel[] operationTime)
        {
            operationTime = new DcOperationTimeModel[DcOperationTimeReset.OutputCount];
            for (int ch = 1; ch <= operationTime.Length; ch++)
            {
                int outputTime = 0;
                int inputTime = 0;
                // Pass ch pairs output channel ch with input channel OutputCount+ch. With six
                // channels, ch 2 reads channels 2 and 8. The input read is skipped when the output
                // read fails, and the first failure returns false with later slots still null.
                if (!ReadOperationTime(address, ch, ref outputTime) || !ReadOperationTime(address, DcOperationTimeReset.OutputCount + ch, ref inputTime))
                {
                    return false;
                }
                operationTime[ch - 1] = new DcOperationTimeModel { OutputTime = outputTime, InputTime = inputTime };
            }
            return true;
        }

        private bool ReadOperationTime(int address, int chNo, ref int time)
        {
            string command = MnetCommandsGenerator.DcOperationTimeMonReq(address, DcOperationTimeModel.TimeCategory.SummaryCurrent, chNo).RequestCommand;
            return MnetCommandsAnalyzer.DcOperationTimeMonRes(_mtNetPack.MonManager.Polling(command, address), ref time);
        }
    }

    /// <summary>DO/DI状態と動作時間のモニタ結果</summary>
    public class DcIOStatusModel
    {
        public DcOperationOutputStatusModel[] OutputStatus;
        public List<DcOperationInputStatusModel> InputStatus;
        public DcOperationTimeModel[] OperationTime;
    }
}
