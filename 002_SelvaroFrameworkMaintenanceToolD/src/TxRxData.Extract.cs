using System.Collections.Generic;
using System.Linq;

namespace Selvaro.Framework.MaintenanceTool.Database
{
    public partial class TxRxData
    {
        /// <summary>
        /// Copies the records of one system (the interface unit and its connected units, with the
        /// cycle marker rows) into the request's sub-request "&lt;requestID&gt;_&lt;address, 3 digits&gt;",
        /// whose monitor and unit records the caller registers.
        /// </summary>
        public bool ExtractSystemMonitorData(string requestID, int ifUnitAdrs, int[] connectUnitAdrs)
        {
            int min = GetMinRecordNumber(requestID);
            int max = GetMaxRecordNumber(requestID);
            List<int> adrsList = new[] { ifUnitAdrs }.Concat(connectUnitAdrs).ToList();
            // Each address's read brings the marker rows (address 0) too: they are kept once.
            List<TxRxDataModel> records = adrsList.SelectMany(adrs => GetRecordsByAddress(requestID, adrs, min, max))
                .GroupBy(m => new { m.TxDateTime, m.No }).Select(g => g.First()).OrderBy(m => m.TxDateTime).ThenBy(m => m.No).ToList();
            return Create(string.Format("{0}_{1:D3}", requestID, ifUnitAdrs), records);
        }
    }
}
