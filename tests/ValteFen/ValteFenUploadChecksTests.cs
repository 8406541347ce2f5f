/*
 * Records a monitor with two units and three cycles in a temporary folder. It then builds a
 * ValteFenLibrary on a MainteToolNetLibrary given the same folder and checks what it reads back
 * for request R1.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Selvaro.Framework.MaintenanceTool.Database;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.ValteFen;
using Xunit;

namespace MaintenanceTool.Tests.ValteFen
{
    /// <summary>What the ValteFen upload checks read from a recorded monitor.</summary>
    public class ValteFenUploadChecksTests
    {
        [Fact]
        public void UploadChecks_ReadTheRecordedUnitsNameStartAndCycleCount()
        {
            DateTime start = new DateTime(2024, 5, 1, 10, 0, 0);
            string dir = Path.Combine(Path.GetTempPath(), "valtefen" + Path.GetRandomFileName());
            var lib = new MainteToolNetLibrary("MT" + DateTime.Now.ToString("yyyyMMddHH"), dir, dir, false, false, false, false, MtNetModeKind.MainteTool);
            var db = new DatabaseManager(dir, dir, "ValteFenUploadChecksTests");
            db.MonitorInfo.Set(new MonitorInfoModel { RequestID = "R1", MonitorName = "site", MoniType = "M", StartDateTime = start, CurTxDateTime = start, Updated = start });
            // The two units differ only in address and unit number; GetAddresses must return them
            // in ascending order.
            UnitInfoModel Unit(byte adrs) => new UnitInfoModel { RequestID = "R1", UnitNo = adrs, UnitAdrs = adrs, UnitAttrCode = 1, UnitKisyuCode = 18, UnitType = "OC", Updated = start };
            db.UnitInfo.Create(new List<UnitInfoModel> { Unit(5), Unit(7) });
            TxRxDataModel Record(int cycle) => new TxRxDataModel
            {
                MoniRecordNo = cycle, TxDateTime = start.AddMinutes(cycle), RxDateTime = start.AddMinutes(cycle), SelfAdrs = 0xFC, UnitAdrs = 5, HDCMOP = "0102", TxOrRx = 1, Updated = start
            };
            // Three records for unit 5 in cycles 2, 3 and 4, so the expected count of 3 differs
            // from the highest cycle number, 4.
            db.TxRxData.Create("R1", new List<TxRxDataModel> { Record(2), Record(3), Record(4) });

            var valteFen = new ValteFenLibrary(lib);

            Assert.Equal(new[] { 5, 7 }, valteFen.GetAddresses("R1"));
            Assert.Equal("site", valteFen.GetMonitorName("R1"));
            // The start time comes back as the StartDateTime stored in MonitorInfo.
            Assert.Equal(start, valteFen.GetStartDateTime("R1"));
            Assert.Equal(3, valteFen.GetCycleCount("R1"));
        }
    }
}
