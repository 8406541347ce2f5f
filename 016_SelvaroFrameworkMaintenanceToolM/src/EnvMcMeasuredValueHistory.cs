/*
 * Reads the MC's measurement history one index at a time, from 0 to HistoryCount - 1. Each record
 * is parsed with the current temperature unit and the channel settings given at construction.
 */
using System.Collections.Generic;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 環境計測MCの計測履歴の読み出し。履歴番号0から順に、空の記録か最後の番号まで読みます。
    /// </summary>
    public class EnvMcMeasuredValueHistory
    {
        /// <summary>履歴の数(履歴番号は16進1桁)</summary>
        internal const int HistoryCount = 16;

        private MainteToolNetLibrary _mtNetPack;
        private EnvMcSettingModel _mcSetting;

        public EnvMcMeasuredValueHistory(MainteToolNetLibrary mtNetPack, EnvMcSettingModel mcSetting)
        {
            _mtNetPack = mtNetPack;
            _mcSetting = mcSetting;
        }

        /// <summary>計測履歴を読み、historyに入れ直します。</summary>
        public bool SendMeasuredValueHistoryMonitor(int address, ref List<MeasureHistoryModel> history)
        {
            history = new List<MeasureHistoryModel>();
            for (int index = 0; index < HistoryCount; index++)
            {
                MeasureHistoryModel data = new MeasureHistoryModel();
                string command = MnetCommandsGenerator.MeasureHistoryMonReq(address, index).RequestCommand;
                // The parser fills data through ref. A failed parse returns false, with history
                // holding the records read so far.
                if (!MnetCommandsAnalyzer.MeasureHistoryMonReqRes(_mtNetPack.MonManager.Polling(command, address), _mtNetPack.ValueDispType.TempDispType, _mcSetting.ChSetting, ref data))
                {
                    return false;
                }
                if (data == null)
                {
                    // A null record ends the read, so no index after the first empty record is
                    // requested.
                    break;
                }
                history.Add(data);
            }
            return true;
        }
    }
}
