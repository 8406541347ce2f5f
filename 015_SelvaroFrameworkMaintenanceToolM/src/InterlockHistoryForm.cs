/*
 * Supplies HistoryListForm with the interlock history of one address. ReadHistory calls
 * SendInterlockHistoryMonitor and turns each record into No, formatted time and the texts from
 * ToDisplayTexts, matching the five captions passed to the base. The clear button calls
 * SendInterlockHistoryReset with the same address and the given attribute.
 */
using System.Collections.Generic;
using System.Linq;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// MC/DCのインターロック履歴画面。
    /// </summary>
    public class InterlockHistoryForm : HistoryListForm
    {
        private readonly int address;
        private readonly InterlockHistory history = new InterlockHistory(MainProcess.mtNetLibrary);

        /// <param name="address">MC/DCのアドレス</param>
        /// <param name="attribute">MCかDCか(履歴消去の区分)</param>
        public InterlockHistoryForm(int address, MCDDCAttribute attribute)
            : base(nameof(InterlockHistoryForm), Resources.InterlockHistoryForm_MonitorFailed, Resources.CaptionNo, Resources.CaptionDate, "Output", "Response", "Result")
        {
            this.address = address;
            // The lambda captures the constructor arguments, so each clear uses this window's
            // address and attribute.
            AddClearButton(Resources.InterlockHistoryForm_ClearHistoryConfirm, Resources.InterlockHistoryForm_ClearHistorySuccess, Resources.InterlockHistoryForm_ClearHistoryFailed,
                () => history.SendInterlockHistoryReset(address, attribute));
        }

        protected override bool ReadHistory(out List<string[]> rows)
        {
            bool result = history.SendInterlockHistoryMonitor(address, out List<InterlockHistoryModel> records);
            // Rows are built even when the read fails; the base then shows the failure message and
            // ignores them.
            rows = records.Select(record => new[] { record.No.ToString(), MainteAppliCommon.ToDateTimeString(record.Time) }.Concat(history.ToDisplayTexts(record)).ToArray()).ToList();
            return result;
        }
    }
}
