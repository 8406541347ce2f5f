/*
 * Checks three parts of the stored monitor data. Transmit/receive records are read back either by
 * cycle or one day page at a time. SystemInfo.Save must store the login password as the library
 * holds it. Operation-data lookups work by item key and through a branch controller's address map.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RefrigerantCircuitDiagramLibrary;
using Selvaro.Framework.MaintenanceTool.Database;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Xunit;

namespace MaintenanceTool.Tests.MonitorRecord
{
    /// <summary>Reading a recorded monitor back by cycle and by day page, the login check, and the circuit-diagram data lookup.</summary>
    public class MonitorRecordTests
    {
        static readonly DateTime Start = new DateTime(2024, 5, 1, 10, 0, 0);

        /// <summary>
        /// Builds one record of the given cycle, time and unit address. Every other field is
        /// identical, so only cycle, day and address tell records apart.
        /// </summary>
        static TxRxDataModel Record(int recordNo, DateTime time, byte adrs) => new TxRxDataModel
        {
            MoniRecordNo = recordNo, TxDateTime = time, RxDateTime = time, SelfAdrs = 0xFC, UnitAdrs = adrs, HDCMOP = "0102", TxOrRx = 1, Updated = time
        };

        [Fact]
        public void TxRxData_ReadsOneCycleAndPagesThroughTheDayFiles()
        {
            // A random temp folder gives each run an empty database.
            string dir = Path.Combine(Path.GetTempPath(), "monrec" + Path.GetRandomFileName());
            var db = new DatabaseManager(dir, dir, "MonitorRecordTests");
            db.MonitorInfo.Set(new MonitorInfoModel { RequestID = "R1", MoniType = "M", StartDateTime = Start, CurTxDateTime = Start, Updated = Start });
            // Five records over three days give day pages 0, 1 and 2. Day 0 holds cycle 1 at
            // addresses 0 and 5, and cycle 2. Day 1 holds cycle 3 and day 2 holds cycle 4.
            db.TxRxData.Create("R1", new List<TxRxDataModel> { Record(1, Start, 0), Record(1, Start.AddMinutes(1), 5), Record(2, Start.AddMinutes(2), 5),
                Record(3, Start.AddDays(1), 5), Record(4, Start.AddDays(2), 5) });

            // Reading by cycle 1 returns both of its records, one per address.
            Assert.Equal(new[] { 0, 5 }, db.TxRxData.Get("R1", 1, true).Select(r => (int)r.UnitAdrs));

            // A null page starts at the first day. After each call, page holds the day returned
            // and hidden tells whether a later day exists: true after pages 0 and 1, false after
            // page 2.
            int? page = null;
            bool hidden = false;
            Assert.Equal(new[] { 1, 1, 2 }, db.TxRxData.Get("R1", ref page, ref hidden, false, false).Select(r => r.MoniRecordNo));
            Assert.Equal((0, true), (page.Value, hidden));
            Assert.Equal(new[] { 3 }, db.TxRxData.Get("R1", ref page, ref hidden, true, false).Select(r => r.MoniRecordNo));
            Assert.Equal((1, true), (page.Value, hidden));
            Assert.Equal(new[] { 4 }, db.TxRxData.Get("R1", ref page, ref hidden, true, false).Select(r => r.MoniRecordNo));
            Assert.False(hidden);
            // Moving forward past the last day returns nothing and leaves page at 2.
            Assert.Empty(db.TxRxData.Get("R1", ref page, ref hidden, true, false));
            Assert.Equal(2, page);
            // With the second flag set instead, the cursor moves back one day, to page 1 and
            // record 3.
            Assert.Equal(new[] { 3 }, db.TxRxData.Get("R1", ref page, ref hidden, false, true).Select(r => r.MoniRecordNo));
            Assert.Equal((1, true), (page.Value, hidden));
        }

        [Fact]
        public void MonitorRecords_KeepTheLoginPasswordInTheFormItIsHeld()
        {
            string dir = Path.Combine(Path.GetTempPath(), "monrec" + Path.GetRandomFileName());
            var lib = new MainteToolNetLibrary("MT" + DateTime.Now.ToString("yyyyMMddHH"), dir, dir, false, false, false, false, MtNetModeKind.MainteTool);
            lib.IsPasswordMode = true;
            lib.LoginPassword = "held";

            new SystemInfo(lib) { RequestID = "S1" }.Save("name", "", "", "", "", null, null, null, new int[0]);

            // A separate DatabaseManager on the same folder reads the row, so the password was
            // written in its held form.
            Assert.Equal("held", new DatabaseManager(dir, dir, "MonitorRecordTests").MonitorInfo.Get("S1").LoginPassword);
        }

        [Fact]
        public void OperationData_SameItemReplacesAndIndoorUnitFindsItsBranchController()
        {
            var data = new OperationDataDictionary();
            data[new ConvTableItemID("IC", 1, 5)] = new OperationData(null, "a", "1", "1", true);
            // Assigning to the same key replaces the earlier value.
            data[new ConvTableItemID("IC", 1, 5)] = new OperationData(null, "a", "2", "2", true);
            Assert.Equal("2", data.Find(new ConvTableItemID("IC", 1, 5)).Value_Inner);
            // The same numbers under another attribute form a different key.
            Assert.Null(data.Find(new ConvTableItemID("BC", 1, 5)));

            var ic = new OperationDataContainer(21, "IC", "", "", false, data, null, null, null, 255);
            var bc = new OperationDataContainer(52, "BC", "", "", false, new OperationDataDictionary(), null, null,
                new Dictionary<int?, List<int?>> { { 52, new List<int?> { 20 } }, { 53, new List<int?> { 21 } } }, 1);
            Assert.Null(ic.ConnectBcBsAddress);
            ic.RelationUnitDatas = new[] { bc };
            // Address 21 is listed under key 53 in the controller's map, so the connected address
            // is 53, not the controller's own 52.
            Assert.Equal(53, ic.ConnectBcBsAddress);
        }
    }
}
