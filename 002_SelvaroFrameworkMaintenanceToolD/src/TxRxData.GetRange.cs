using System;
using System.Collections.Generic;
using System.Linq;

namespace Selvaro.Framework.MaintenanceTool.Database
{
    public partial class TxRxData
    {
        /// <summary>
        /// The records of the given unit addresses sent from start up to (not including) end, with
        /// the cycle marker rows, which have address 0, in record order.
        /// </summary>
        public List<TxRxDataModel> Get(string requestID, DateTime start, DateTime end, int[] unitAdrs)
        {
            List<(string Column, object Value)> values = new List<(string Column, object Value)> { ("FROM", start), ("TO", end) };
            values.AddRange(unitAdrs.Select((adrs, index) => (UNIT_ADRS + index, (object)adrs)));
            string addressList = string.Join(", ", new[] { "0" }.Concat(unitAdrs.Select((adrs, index) => "@" + UNIT_ADRS + index)));
            return EachFile(requestID, (con, table) => ReadAll(con, table, " WHERE TxDateTime >= @FROM AND TxDateTime < @TO AND UnitAdrs IN (" + addressList + ")", values.ToArray()))
                .SelectMany(records => records).ToList();
        }
    }
}
