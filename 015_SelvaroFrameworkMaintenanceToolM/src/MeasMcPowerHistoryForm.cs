/*
 * Power outage and restore history screen for one measurement MC. It passes its title, failure
 * message and two column captions to HistoryListForm. It supplies ReadHistory, which asks
 * MeasMcMonitor for the records at the stored address.
 */
using System.Collections.Generic;
using System.Linq;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 計測MCの停電/復電履歴画面。
    /// </summary>
    public class MeasMcPowerHistoryForm : HistoryListForm
    {
        private readonly int address;
        private readonly MeasMcMonitor monitor = new MeasMcMonitor(MainProcess.mtNetLibrary);

        /// <param name="address">計測MCのアドレス</param>
        public MeasMcPowerHistoryForm(int address)
            : base(nameof(MeasMcPowerHistoryForm), Resources.MeasMcPowerHistoryForm_MonitorFailed, Resources.MeasMcPowerHistoryForm_DateTime, Resources.MeasMcPowerHistoryForm_PowerCategory)
        {
            this.address = address;
        }

        protected override bool ReadHistory(out List<string[]> rows)
        {
            bool result = monitor.SendPowerHistoryMonitor(address, out List<PowerHistoryModel> records);
            // Each row has two cells in caption order: the formatted time, then the power category
            // text from the monitor. The monitor's bool is returned unchanged.
            rows = records.Select(record => new[] { MainteAppliCommon.ToDateTimeString(record.Time), monitor.PowerCategoryToString(record) }).ToList();
            return result;
        }
    }
}
