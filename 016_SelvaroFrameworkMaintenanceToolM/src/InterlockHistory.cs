/*
 * Reads a unit's interlock history one index at a time and sends the request that clears it. Each
 * index gets its own request through MonManager.Polling, and MnetCommandsAnalyzer parses the reply
 * into an InterlockHistoryModel. ToDisplayTexts turns one parsed record into three resource
 * strings for display.
 */
using System.Collections.Generic;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// MC/DCのインターロック履歴の読み出しと消去。履歴番号0から順に、空の記録か最後の番号まで読みます。
    /// </summary>
    public class InterlockHistory
    {
        private MainteToolNetLibrary _mtNetPack;

        public InterlockHistory(MainteToolNetLibrary mtNetPack)
        {
            _mtNetPack = mtNetPack;
        }

        public bool SendInterlockHistoryMonitor(int address, out List<InterlockHistoryModel> history)
        {
            history = new List<InterlockHistoryModel>();
            // The upper bound is EnvMcMeasuredValueHistory.HistoryCount, so no more records than
            // that shared count are ever read.
            for (int index = 0; index < EnvMcMeasuredValueHistory.HistoryCount; index++)
            {
                InterlockHistoryModel data = new InterlockHistoryModel();
                string command = MnetCommandsGenerator.InterlockHistoryMonReq(address, index).RequestCommand;
                // A parse failure at any index returns false, but history already holds the
                // records read before it, and the caller receives that partial list through the
                // out parameter.
                if (!MnetCommandsAnalyzer.InterlockHistoryMonReqRes(_mtNetPack.MonManager.Polling(command, address), ref data))
                {
                    return false;
                }
                // The analyzer can set data to null through the ref argument; that ends the loop
                // and counts as success with the records gathered so far.
                if (data == null)
                {
                    break;
                }
                history.Add(data);
            }
            return true;
        }

        public bool SendInterlockHistoryReset(int address, MCDDCAttribute attribute)
        {
            string command = MnetCommandsGenerator.InterlockHistoryResetReq(address, attribute).RequestCommand;
            return MnetCommandsAnalyzer.InterlockHistoryResetReqRes(_mtNetPack.MonManager.Polling(command, address));
        }

        /// <summary>記録の表示文字列: 出力区分(M-NET/接点)、M-NET出力の応答(正常/異常)、出力結果(連動/解除)。</summary>
        public string[] ToDisplayTexts(InterlockHistoryModel data)
        {
            // The response and result texts are empty for values other than the two named ones,
            // while the category falls back to the contact text for anything but MNET.
            return new[]
            {
                data.OutputCategory == InterlockHistoryModel.InterlockOutputCategory.MNET ? Properties.Resources.InterlockHistory_MNetInterlock : Properties.Resources.InterlockHistory_ContactInterlock,
                data.MOutputRes == InterlockHistoryModel.MNETOutputResponse.Normal ? Properties.Resources.InterlockHistory_Normal
                    : data.MOutputRes == InterlockHistoryModel.MNETOutputResponse.Abnormal ? Properties.Resources.InterlockHistory_Error : string.Empty,
                data.OutputResult == InterlockHistoryModel.InterlockOutputResult.Link ? Properties.Resources.IOStatus_ON
                    : data.OutputResult == InterlockHistoryModel.InterlockOutputResult.Unlink ? Properties.Resources.IOStatus_OFF : string.Empty,
            };
        }
    }
}
