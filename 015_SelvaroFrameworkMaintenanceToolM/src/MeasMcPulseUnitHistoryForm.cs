/*
 * Pulse-unit change history screen for one measurement MC. It gives HistoryListForm a title, a
 * failure message and three captions, and reads the rows through MeasMcMonitor for the stored
 * address.
 */
using System.Collections.Generic;
using System.Linq;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 計測MCのパルス単位の変更履歴画面。
    /// </summary>
    public class MeasMcPulseUnitHistoryForm : HistoryListForm
    {
        private readonly int address;
        private readonly MeasMcMonitor monitor = new MeasMcMonitor(MainProcess.mtNetLibrary);

        /// <param name="address">計測MCのアドレス</param>
        public MeasMcPulseUnitHistoryForm(int address)
            : base(nameof(MeasMcPulseUnitHistoryForm), Resources.MeasMcPulseUnitHistoryForm_MonitorFailed, Resources.CaptionDate, Resources.CaptionCh, Resources.CaptionUnit)
        {
            this.address = address;
        }

        protected override bool ReadHistory(out List<string[]> rows)
        {
            bool result = monitor.SendPulseUnitHistoryMonitor(address, out List<PulseUnitHistoryModel> records);
            // Three cells per record: the time, the channel caption followed by the channel number
            // (channel 3 gives CaptionCh then 3), and the pulse unit to two decimals (0.5 gives
            // 0.50).
            rows = records.Select(record => new[] { MainteAppliCommon.ToDateTimeString(record.Time), Resources.CaptionCh + record.ChNo, record.PulseUnit.ToString("0.00") }).ToList();
            return result;
        }
    }
}
