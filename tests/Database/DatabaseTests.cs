/*
 * Checks DatabaseManager's table accessors against SQLite files in a fresh temporary folder per
 * test, writing models built by the static helpers and reading them back. The helpers share the
 * Start time and the request ID R1, so the units and records line up with the monitor info. Write
 * methods are expected to return row counts, or -1 when the main database file is missing or
 * locked; reads then give null or nothing. Transmit and receive records are spread over one file
 * per day and counted back through their identities.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using Selvaro.Framework.MaintenanceTool.Database;
using Xunit;

namespace MaintenanceTool.Tests.Database
{
    /// <summary>The monitoring data of the jobs written to and read back from SQLite files through DatabaseManager.</summary>
    public class DatabaseTests
    {
        /// <summary>
        /// A fixed time lets values that are read back be compared exactly.
        /// </summary>
        static readonly DateTime Start = new DateTime(2024, 5, 1, 10, 0, 0);

        static DatabaseManager NewDb()
        {
            string dir = Path.Combine(Path.GetTempPath(), "dbtest" + Path.GetRandomFileName());
            // A new random folder per call keeps tests from sharing database files; MainDbPath
            // points into it.
            return new DatabaseManager(dir, dir, "DatabaseTests");
        }

        static MonitorInfoModel Monitor(string requestID) => new MonitorInfoModel
        {
            RequestID = requestID, MonitorName = "name", MoniType = "M", StartDateTime = Start, EndDateTime = Start.AddHours(1),
            CurTxDateTime = Start, SendInterval = 30, PopAccessInterval = 5, IsFlexibleCycle = 1, Updated = Start, AnotherInfo1 = "x"
        };

        /// <summary>
        /// adrs serves as both unit number and address, and lump sets LumpMonitorEnabled; each unit
        /// carries one indirect unit with its own address.
        /// </summary>
        static UnitInfoModel Unit(byte adrs, short lump) => new UnitInfoModel
        {
            RequestID = "R1", UnitNo = adrs, UnitAdrs = adrs, UnitAttrCode = 1, UnitKisyuCode = 18, UnitTypeCode = 5, UnitCapa = 26, LocationCode = 3,
            MNETver = 200, RomVerMain = "A1", RomVerSub = "B", UnitType = "OC", Comment = "1,2", Updated = Start, LumpMonitorEnabled = lump, MonCommGene = 1.5f,
            IndirectUnitInfo = { new IndirectUnitInfoModel { RequestID = "R1", UnitAdrs = adrs } }
        };

        /// <summary>
        /// Every record has self address 0xFC; only the record number, time and unit address vary.
        /// </summary>
        static TxRxDataModel Record(int recordNo, DateTime time, byte adrs) => new TxRxDataModel
        {
            MoniRecordNo = recordNo, TxDateTime = time, RxDateTime = time, SelfAdrs = 0xFC, UnitAdrs = adrs, HDCMOP = "0102", TxOrRx = 1, Updated = time
        };

        [Fact]
        public void MonitorInfo_IsSetReadUpdatedAndDeleted()
        {
            DatabaseManager db = NewDb();
            Assert.Equal(1, db.MonitorInfo.Set(Monitor("R1")));
            MonitorInfoModel read = db.MonitorInfo.Get("R1");
            // PopAccessInterval and IsFlexibleCycle read back as short and byte, so the expected
            // values are cast to match.
            Assert.Equal(new object[] { "name", Start, 30, (short)5, (byte)1, "x" },
                new object[] { read.MonitorName, read.StartDateTime, read.SendInterval, read.PopAccessInterval, read.IsFlexibleCycle, read.AnotherInfo1 });

            read.MonitorName = "renamed";
            Assert.Equal(1, db.MonitorInfo.SetName(read));
            // GetAll filters by MoniType, and R1 is the only M monitor at this point.
            Assert.Equal("renamed", db.MonitorInfo.GetAll("M").Single().MonitorName);

            // A first SetDateTimeRecordNumber inserts a short row that still reads back.
            Assert.Equal(1, db.MonitorInfo.SetDateTimeRecordNumber(new MonitorInfoModel { RequestID = "R2", MoniType = "M", CurTxDateTime = Start, CurMoniRecordNo = 7, Updated = Start }));
            Assert.Equal(7, db.MonitorInfo.Get("R2").CurMoniRecordNo);

            Assert.Equal(1, db.MonitorInfo.Delete("R1"));
            Assert.Null(db.MonitorInfo.Get("R1"));
        }

        [Fact]
        public void UnitInfo_WithIndirectUnits_IsCreatedReadUpdatedAndDeleted()
        {
            DatabaseManager db = NewDb();
            // Create returns the number of units written.
            Assert.Equal(2, db.UnitInfo.Create(new List<UnitInfoModel> { Unit(1, -1), Unit(2, 0) }));
            List<UnitInfoModel> read = db.UnitInfo.Get("R1");
            Assert.Equal(new[] { 1, 2 }, read.Select(u => (int)u.UnitAdrs));
            // The comment "1,2" is expected back as seven comma-separated fields, and unit 1 with
            // its one indirect unit.
            Assert.Equal(new object[] { (short)18, "A1", "1,2,,,,,", 1.5f, 1 }, new object[] { read[0].UnitKisyuCode, read[0].RomVerMain, read[0].Comment, read[0].MonCommGene, read[0].IndirectUnitInfo.Count });

            UnitInfoModel changed = Unit(2, -3);
            changed.UnitTypeName = "new";
            // Set replaces unit 2's row, changing its LumpMonitorEnabled from 0 to -3.
            Assert.Equal(1, db.UnitInfo.Set(new List<UnitInfoModel> { changed }));
            Assert.Equal("new", db.UnitInfo.Get("R1")[1].UnitTypeName);
            UnitInfo.UnitKeys[] keys = db.UnitInfo.GetUnitKeysFromLumpMonitorUnit("R1").ToArray();
            // Both units are expected from the lump-monitor lookup now that neither has 0.
            Assert.Equal(new[] { "1205A3C8", "1205A3C8" }, keys.Select(k => k.UnitKey));
            Assert.Equal(new[] { 1, 2 }, keys.Select(k => k.UnitAdrs));

            Assert.Equal(2, db.UnitInfo.Delete("R1"));
            Assert.Empty(db.UnitInfo.Get("R1"));
            // Deleting the units also leaves no indirect unit for address 1.
            Assert.Empty(db.IndirectUnitInfo.Get("R1", 1));
        }

        [Fact]
        public void UnitInfo_IncidentStatusUpdate_IsStored()
        {
            DatabaseManager db = NewDb();
            db.UnitInfo.Create(new List<UnitInfoModel> { Unit(1, 0) });
            UnitInfoModel changed = Unit(1, 0);
            changed.IncidentStatus = "2";
            Assert.Equal(1, db.UnitInfo.UpdateIncidentStatus(new List<UnitInfoModel> { changed }));
            Assert.Equal("2", db.UnitInfo.Get("R1").Single().IncidentStatus);
        }

        [Fact]
        public void PreProblemPackage_IsImportedUnderTheHeadersDataRequestID()
        {
            DatabaseManager db = NewDb();
            string dir = Path.Combine(Path.GetTempPath(), "dbimport" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            // The header names request P1, but TANKYUTYPE and the MonitorInfo table carry D1; the
            // import is expected to report and store under D1.
            File.WriteAllText(Path.Combine(dir, "PackageInfo.txt"), "File.Version=2\r\nREQUESTID=P1\r\nFile.TimeZone=+09:00\r\nFile.TANKYUTYPE=D1\r\n");
            File.WriteAllText(Path.Combine(dir, "MonitorInfo.tbl"), "[REQUESTID]\t[MONITORNAME]\t[STARTDATETIME]\r\nD1\tname\t2024/05/01 10:00:00\r\n");
            // The handlers are empty because only the import's result is checked.
            db.MonitorInfo.CancelAvailableChanged += available => { };
            db.MonitorInfo.ProgressChanged += (value, state) => { };
            Assert.True(db.MonitorInfo.Import(dir, out string requestID));
            Assert.Equal("D1", requestID);
            Assert.Equal("name", db.MonitorInfo.Get("D1").MonitorName);
        }

        [Fact]
        public void FrameAndMasterTables_AreWrittenReplacedReadAndDeleted()
        {
            DatabaseManager db = NewDb();
            var frames = new List<MonTxRxFrameModel>
            {
                new MonTxRxFrameModel { UnitKey = "K", SWVer1 = "A1", SWVer2 = "B", No = 1, TxFrame = "T1", RxFrame = "R1", Updated = Start },
                new MonTxRxFrameModel { UnitKey = "K", SWVer1 = "A1", SWVer2 = "B", No = 2, TxFrame = "T2", RxFrame = "R2", Updated = Start }
            };
            Assert.Equal(2, db.MonTxRxFrame.Set(frames));
            frames[1].RxFrame = "R2new";
            // Setting frame 2 again replaces its row instead of adding one, so two rows remain and
            // frame 2 has the new RxFrame.
            db.MonTxRxFrame.Set(frames.Skip(1).ToList());
            // SWVer1 is passed as "A1 " with a trailing space and is still expected to find the
            // rows stored as "A1".
            Assert.Equal(new[] { "R1", "R2new" }, db.MonTxRxFrame.Get("K", "A1 ", "B").Select(f => f.RxFrame));
            Assert.Equal(2, db.MonTxRxFrame.Delete("K", "A1", "B"));
            Assert.Empty(db.MonTxRxFrame.Get("K", "A1", "B"));

            Assert.Equal(1, db.MonDspMaster.Set(new List<MonDspMasterModel> { new MonDspMasterModel { UnitKey = "K", SWVer1 = "A1", SWVer2 = "B", ItemNo = 3, TrendName = "T", Updated = Start } }));
            Assert.Equal(1, db.ErrTxFrame.Set(new List<ErrTxFrameModel> { new ErrTxFrameModel { UnitKey = "K", SWVer1 = "A1", SWVer2 = "B", TxFrameNo = 1, StartAddr = "10", Updated = Start } }));
            Assert.Equal(1, db.ErrDspMaster.Set(new List<ErrDspMasterModel> { new ErrDspMasterModel { UnitKey = "K", SWVer1 = "A1", SWVer2 = "B", ConversionTbl = -1, Updated = Start } }));
            Assert.Equal((short)3, db.MonDspMaster.Get("K", "A1", "B").Single().ItemNo);
            Assert.Equal("10", db.ErrTxFrame.Get("K", "A1", "B").Single().StartAddr);
            Assert.Equal(Start, db.ErrDspMaster.Get("K", "A1", "B").Single().Updated);
            // A different SWVer2 gives an empty list, not null.
            Assert.Empty(db.ErrDspMaster.Get("K", "A1", "C"));
            Assert.Equal(1, db.ErrTxFrame.Delete("K", "A1", "B"));
            Assert.Empty(db.ErrTxFrame.Get("K", "A1", "B"));
        }

        [Fact]
        public void TxRxData_GoesToOneFilePerDayAndIsReadBackAndDeleted()
        {
            DatabaseManager db = NewDb();
            db.MonitorInfo.Set(Monitor("R1"));
            // Three records fall on the first day and one a day later, which gives identities 0
            // and 1 and record numbers up to 2.
            Assert.True(db.TxRxData.Create("R1", new List<TxRxDataModel> { Record(1, Start, 0), Record(1, Start.AddMinutes(1), 5), Record(1, Start.AddMinutes(1), 6), Record(2, Start.AddDays(1), 5) }));

            Assert.Equal(new[] { 0, 1 }, db.TxRxData.GetIdentities("R1"));
            Assert.Equal(2, db.TxRxData.GetMaxRecordNumber("R1"));
            // A time between record 1 and record 2 is expected to give record number 1.
            Assert.Equal(1, db.TxRxData.Get("R1", Start.AddHours(2)));
            // Address 5 appears in records 1 and 2, so both numbers come back within the two-day
            // range.
            Assert.Equal(new[] { 1, 2 }, db.TxRxData.Get("R1", Start, Start.AddDays(2), 5).Select(r => r.MoniRecordNo));
            // Record 1 for address 6 is expected to include that record's row for address 0 as
            // well.
            Assert.Equal(new[] { 0, 6 }, db.TxRxData.GetRecordsByAddress("R1", 6, 1, 1).Select(r => (int)r.UnitAdrs));
            // One time per record is expected; for record 1 it is the earlier of its two times.
            Assert.Equal(new[] { Start, Start.AddDays(1) }, db.TxRxData.GetTxTimeList("R1", 1, 2));

            var frame = new MonTxRxFrameModel { UnitKey = "K", SWVer1 = "A1", SWVer2 = "B", No = 1, TxFrame = "T", RxFrame = "R", Updated = Start };
            Assert.Equal(1, db.TxRxData.SetMonTxRxFrame("R1", 5, new List<MonTxRxFrameModel> { frame }));
            Assert.True(db.TxRxData.MakeExportTxRxFrameString("R1", new List<UnitInfo.UnitKeys> { new UnitInfo.UnitKeys { UnitAdrs = 5 } }, out string export));
            Assert.StartsWith("[UnitAdrs]\t[UnitKey]", export);
            db.TxRxData.SetErrTxFrame("R1", 5, new List<ErrTxFrameModel> { new ErrTxFrameModel { UnitKey = "K", SWVer1 = "A1", SWVer2 = "B", TxFrame = "F" } });
            Assert.Equal("F", db.TxRxData.GetErrTxFrame("R1", 5, "K", "A1", "B").Single().TxFrame);
            // Error frames are kept per unit address, so address 6 has none.
            Assert.Empty(db.TxRxData.GetErrTxFrame("R1", 6, "K", "A1", "B"));

            // Two are deleted, matching the two days the records spanned.
            Assert.Equal(2, db.TxRxData.Delete("R1"));
            Assert.False(db.TxRxData.Exists("R1"));
        }

        [Fact]
        public void MissingMainDb_WritesReturnErrorAndReadsReturnNothing()
        {
            DatabaseManager db = NewDb();
            // With the main database file gone, writes are expected to return -1 and reads null,
            // without throwing.
            File.Delete(db.MainDbPath);
            Assert.Equal(-1, db.MonitorInfo.Set(Monitor("R1")));
            Assert.Null(db.MonitorInfo.Get("R1"));
            Assert.Equal(-1, db.UnitInfo.Create(new List<UnitInfoModel> { Unit(1, 0) }));
            Assert.Equal(-1, db.MonTxRxFrame.Set(new List<MonTxRxFrameModel> { new MonTxRxFrameModel { UnitKey = "K", SWVer1 = "", SWVer2 = "" } }));
            // CanAccessMainDb throws instead of answering false, and does not create the missing
            // file.
            Assert.Throws<SQLiteException>(() => db.CanAccessMainDb(db.MainDbPath));
            Assert.False(File.Exists(db.MainDbPath));
        }

        [Fact]
        public void LockedMainDb_WriteReturnsErrorAndLeavesNoRow()
        {
            DatabaseManager db = NewDb();
            using (var other = new SQLiteConnection("Data Source=" + db.MainDbPath))
            {
                other.Open();
                // The other connection holds an exclusive lock until the using block disposes it.
                using (var begin = new SQLiteCommand("BEGIN EXCLUSIVE", other)) begin.ExecuteNonQuery();
                Assert.Equal(-1, db.MonitorInfo.Set(Monitor("R1")));
            }
            // The failed write left no row, and once the lock is gone the same write succeeds.
            Assert.Null(db.MonitorInfo.Get("R1"));
            Assert.Equal(1, db.MonitorInfo.Set(Monitor("R1")));
        }
    }
}
