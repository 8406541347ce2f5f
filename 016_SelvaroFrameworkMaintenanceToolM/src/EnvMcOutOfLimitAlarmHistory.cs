/*
 * Reads an environment-measurement unit's limit-alarm history, erases it, and turns one record
 * into display strings. Each read request is built by MnetCommandsGenerator and polled through the
 * shared library's MonManager. The reply goes to MnetCommandsAnalyzer together with the current
 * temperature display type. ToDisplayTexts uses the same display type to pick the unit text for a
 * record's value.
 */
using System.Collections.Generic;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 環境計測MCの上下限警報履歴の読み出しと消去。履歴番号0から順に、空の記録か最後の番号まで読みます。
    /// </summary>
    public class EnvMcOutOfLimitAlarmHistory
    {
        /// <summary>
        /// Shared library object that supplies the poller and the temperature display type; the
        /// constructor sets it once.
        /// </summary>
        private MainteToolNetLibrary _mtNetPack;

        public EnvMcOutOfLimitAlarmHistory(MainteToolNetLibrary mtNetPack)
        {
            _mtNetPack = mtNetPack;
        }

        /// <summary>警報履歴を(CH番号, 記録)の並びで読みます。</summary>
        public bool SendLimitAlarmHistoryMonitor(int address, out List<KeyValuePair<int, LimitAlarmHistoryModel>> history)
        {
            // History is created before the loop, so on a false return the caller still gets the
            // records added before the failing index.
            history = new List<KeyValuePair<int, LimitAlarmHistoryModel>>();
            // The loop bound is EnvMcMeasuredValueHistory.HistoryCount, the same count the
            // measured-value history uses.
            for (int index = 0; index < EnvMcMeasuredValueHistory.HistoryCount; index++)
            {
                LimitAlarmHistoryModel data = new LimitAlarmHistoryModel();
                int chNo = 0;
                string command = MnetCommandsGenerator.LimitAlarmHistoryMonReq(address, index).RequestCommand;
                // A failed analysis ends the whole read with false. The analyzer fills data and
                // chNo by ref for this index.
                if (!MnetCommandsAnalyzer.LimitAlarmHistoryMonReqRes(_mtNetPack.MonManager.Polling(command, address), _mtNetPack.ValueDispType.TempDispType, ref data, ref chNo))
                {
                    return false;
                }
                // After a successful analysis, a null record ends the read with true; if index 3
                // comes back null, history holds indexes 0 to 2.
                if (data == null)
                {
                    break;
                }
                // Each record is keyed by the channel number the analyzer returned. Because this
                // is a list of pairs, two records may share a channel number.
                history.Add(new KeyValuePair<int, LimitAlarmHistoryModel>(chNo, data));
            }
            return true;
        }

        /// <summary>警報履歴を消去します。</summary>
        public bool SendLimitAlarmHistoryClear(int address)
        {
            string command = MnetCommandsGenerator.LimitAlarmHistoryClearReq(address).RequestCommand;
            return MnetCommandsAnalyzer.LimitAlarmHistoryClearReqRes(_mtNetPack.MonManager.Polling(command, address));
        }

        /// <summary>記録の表示文字列: 検知/解除、上限/下限、計測値と単位、接点出力。</summary>
        public string[] ToDisplayTexts(LimitAlarmHistoryModel data)
        {
            // A measured value of 23.46 becomes "23.5" followed by the unit text for its category
            // in the current display type. A record without a value gives an empty string.
            string value = data.MeasuredValue.HasValue
                ? data.MeasuredValue.Value.ToString("f1") + EnvMcUtility.getMeasurementCategoryUnitStr(_mtNetPack.ValueDispType.TempDispType, data.MeasureCategory)
                : string.Empty;
            // The order is fixed: [0] detection or release, [1] upper or lower, [2] value, [3]
            // contact output. Category values other than the two matched give empty strings in [0]
            // and [1], and any OutputCategory other than Output shows the no-output text.
            return new[]
            {
                data.DRCategory == LimitAlarmHistoryModel.DetectionRelease.Detection ? Properties.Resources.EnvMcOutOfLimitAlarmHistory_Detection
                    : data.DRCategory == LimitAlarmHistoryModel.DetectionRelease.Release ? Properties.Resources.EnvMcOutOfLimitAlarmHistory_Cancellation : string.Empty,
                data.MinMaxCategory == LimitAlarmHistoryModel.LimitCategory.Maximum ? Properties.Resources.EnvMcOutOfLimitAlarmHistory_UpperAlarm
                    : data.MinMaxCategory == LimitAlarmHistoryModel.LimitCategory.Minimum ? Properties.Resources.EnvMcOutOfLimitAlarmHistory_LowerAlarm : string.Empty,
                value,
                data.OutputCategory == LimitAlarmHistoryModel.SwitchOutput.Output ? Properties.Resources.EnvMcOutOfLimitAlarmHistory_OnOutput : Properties.Resources.EnvMcOutOfLimitAlarmHistory_NoOutput,
            };
        }
    }
}
