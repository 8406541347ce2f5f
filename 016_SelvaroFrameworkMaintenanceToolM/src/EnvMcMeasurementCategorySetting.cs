/*
 * Reads the MC's measurement-category setting history one index at a time, stopping at the first
 * empty record. It also maps a category to its localized display text.
 */
using System.Collections.Generic;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 環境計測MCの計測区分設定履歴の読み出し。履歴番号0から順に、空の記録か最後の番号まで読みます。
    /// </summary>
    public class EnvMcMeasurementCategorySetting
    {
        private MainteToolNetLibrary _mtNetPack;

        public EnvMcMeasurementCategorySetting(MainteToolNetLibrary mtNetPack)
        {
            _mtNetPack = mtNetPack;
        }

        /// <summary>計測区分設定履歴を読み、historyに入れ直します。</summary>
        public bool SendMeasureUnitHistoryMonitor(int address, ref List<MeasureCategorySetHistoryModel> history)
        {
            history = new List<MeasureCategorySetHistoryModel>();
            // The index range is shared with the measured-value history: 0 to
            // EnvMcMeasuredValueHistory.HistoryCount - 1, the same number of requests at most.
            for (int index = 0; index < EnvMcMeasuredValueHistory.HistoryCount; index++)
            {
                MeasureCategorySetHistoryModel data = new MeasureCategorySetHistoryModel();
                string command = MnetCommandsGenerator.MeasureUnitSetMonReq(address, index).RequestCommand;
                // A failed parse returns false, with history holding what was read. A null record
                // ends the loop as a normal finish with true.
                if (!MnetCommandsAnalyzer.MeasureUnitSetMonReqRes(_mtNetPack.MonManager.Polling(command, address), ref data))
                {
                    return false;
                }
                if (data == null)
                {
                    break;
                }
                history.Add(data);
            }
            return true;
        }

        /// <summary>計測区分の表示文字列(温度/湿度、なしは空)を返します。</summary>
        public string UnitCodeToString(EnvMcMeasurementCategory category)
        {
            // Only Temperature and Humidity have text, taken from the resources for the current
            // culture. Any other value gives an empty string.
            switch (category)
            {
                case EnvMcMeasurementCategory.Temperature:
                    return Properties.Resources.EnvMcMeasurementCategorySettingForm_CategoryTemp;
                case EnvMcMeasurementCategory.Humidity:
                    return Properties.Resources.EnvMcMeasurementCategorySettingForm_CategoryHumidity;
                default:
                    return string.Empty;
            }
        }
    }
}
