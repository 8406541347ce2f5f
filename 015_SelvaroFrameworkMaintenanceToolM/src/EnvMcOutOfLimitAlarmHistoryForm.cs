/*
 * Alarm history screen for one environment measurement unit. It fills the shared history list from
 * the unit's limit alarm records and offers a clear action. Both the read and the clear go through
 * one history object for the same address.
 */
using System.Collections.Generic;
using System.Linq;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 環境計測MCの上下限警報履歴画面。
    /// </summary>
    public class EnvMcOutOfLimitAlarmHistoryForm : HistoryListForm
    {
        private readonly int address;
        private readonly EnvMcOutOfLimitAlarmHistory history = new EnvMcOutOfLimitAlarmHistory(MainProcess.mtNetLibrary);

        /// <param name="address">環境計測MCのアドレス</param>
        /// <param name="mcSetting">環境計測MCの設定(計測値は履歴の計測区分で表示単位にするため使いません)</param>
        public EnvMcOutOfLimitAlarmHistoryForm(int address, EnvMcSettingModel mcSetting)
            : base(nameof(EnvMcOutOfLimitAlarmHistoryForm), Resources.EnvMcOutOfLimitAlarmHistoryForm_MonitorFailed, Resources.CaptionDate, Resources.CaptionCh, "Detection", "Limit", "Value", "Output")
        {
            this.address = address;
            // The clear action captures the constructor's address, the same value ReadHistory
            // uses.
            AddClearButton(Resources.EnvMcOutOfLimitAlarmHistoryForm_ClearConfirm, Resources.EnvMcOutOfLimitAlarmHistoryForm_ClearSuccess, Resources.EnvMcOutOfLimitAlarmHistoryForm_ClearFailed,
                () => history.SendLimitAlarmHistoryClear(address));
        }

        protected override bool ReadHistory(out List<string[]> rows)
        {
            bool result = history.SendLimitAlarmHistoryMonitor(address, out List<KeyValuePair<int, LimitAlarmHistoryModel>> records);
            // Each record becomes one row: the date, then the channel caption joined to the key
            // (key 3 gives CaptionCh followed by 3), then the history's display texts. Rows are
            // built whatever the result flag says.
            rows = records.Select(record => new[] { MainteAppliCommon.ToDateTimeString(record.Value.Time), Resources.CaptionCh + record.Key }.Concat(history.ToDisplayTexts(record.Value)).ToArray()).ToList();
            return result;
        }
    }
}
