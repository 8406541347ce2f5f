/*
 * Builds a database with one monitor and six TxRx records, then reads a one-day window for units 5
 * and 7 and checks which records come back and in what order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Selvaro.Framework.MaintenanceTool.Database;
using Xunit;

namespace MaintenanceTool.Tests.TextConvert
{
    /// <summary>The records the text conversion reads for a time window and a set of units.</summary>
    public class TextConvertRecordTests
    {
        [Fact]
        public void TxRxData_WindowForUnits_KeepsCycleMarkersAndDropsOtherUnitsAndTimes()
        {
            DateTime start = new DateTime(2024, 5, 1, 10, 0, 0);
            string dir = Path.Combine(Path.GetTempPath(), "tctest" + Path.GetRandomFileName());
            var db = new DatabaseManager(dir, dir, "TextConvertRecordTests");
            db.MonitorInfo.Set(new MonitorInfoModel { RequestID = "R1", MonitorName = "name", MoniType = "M", StartDateTime = start, CurTxDateTime = start, Updated = start });
            TxRxDataModel Record(int cycle, int minutes, byte adrs) => new TxRxDataModel
            {
                MoniRecordNo = cycle, TxDateTime = start.AddMinutes(minutes), RxDateTime = start.AddMinutes(minutes), SelfAdrs = 0xFC, UnitAdrs = adrs, HDCMOP = "0102", TxOrRx = 1, Updated = start
            };
            // Cycle 1 falls at minutes 0 and 1 and has records for unit 0 and for units 5, 6 and
            // 7. Cycle 2 begins at minute 1440, exactly one day later, with units 0 and 5.
            db.TxRxData.Create("R1", new List<TxRxDataModel> { Record(1, 0, 0), Record(1, 1, 5), Record(1, 1, 6), Record(1, 1, 7), Record(2, 1440, 0), Record(2, 1441, 5) });

            var records = db.TxRxData.Get("R1", start, start.AddDays(1), new[] { 5, 7 });

            // Only cycle 1 remains: unit 6 was not asked for, and the cycle-2 records lie at or
            // past the window end. The unit-0 record is kept even though 0 is not in the unit
            // list.
            Assert.Equal(new[] { 0, 5, 7 }, records.Select(r => (int)r.UnitAdrs));
        }
    }
}
