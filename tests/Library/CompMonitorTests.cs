/*
 * Builds a library over a fresh temporary folder with a key stamped with the current hour and
 * creates a unit with attribute code 131 at address 51. It then checks that the monitor factory
 * returns a CompMonitor that accepts that unit. One run carrying two records is stored, listed
 * back as a single entry, exported to CSV and deleted. Every step goes through the same monitor
 * instance, so each one sees what the previous step wrote.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Xunit;

namespace MaintenanceTool.Tests.Library
{
    public class CompMonitorTests
    {
        /// <summary>An outdoor unit gets the outdoor compressor monitor; a stored run is listed once, exported one row per unit, and deleted.</summary>
        [Fact]
        public void OutdoorRunIsStoredListedExportedAndDeleted()
        {
            string dir = Path.Combine(Path.GetTempPath(), "compmon" + Path.GetRandomFileName());
            // The same folder serves both paths. The key is "MT" and the current hour as
            // yyyyMMddHH, which the library's key check accepts.
            var lib = new MainteToolNetLibrary("MT" + DateTime.Now.ToString("yyyyMMddHH"), dir, dir, false, false, false, false, MtNetModeKind.MainteTool);
            lib.UnitInfoManager.CreateUnit(51, 131, 18, 3);
            AbstractCompMonitor monitor = CompMonitor.GetMonitorLibrary(lib, lib.UnitAttributeInfo[51]);
            Assert.IsType<CompMonitor>(monitor);
            Assert.True(monitor.IsTargetUnit(lib.UnitAttributeInfo[51]));

            var run = new CompMonitorModel(0) { RequestId = "CM1", MonitorDate = DateTime.Now, Comment = "before repair" };
            foreach (int address in new[] { 51, 52 })
            {
                var record = new CompMonitorRecord { Address = address, Attribute = "83", Comp1TotalTime = "1200", Comp2TotalTime = "800" };
                run.Records.Add(record);
            }
            monitor.StoreDataBase(run);

            Assert.Equal(1, monitor.GetListFromDatabase(out List<AbstractCompMonitorModel> list));
            Assert.Equal(new[] { "CM1" }, list.Select(m => m.RequestId));
            string csv = Path.Combine(dir, "comp.csv");
            monitor.OutputCsv(csv, "CM1");
            string[] lines = File.ReadAllLines(csv);
            // Two records give three lines: one line ahead of one row per record.
            Assert.Equal(3, lines.Length);
            // Row 1 is the record for address 51: OC, then its two total times, then an empty last
            // field.
            Assert.Equal("51,OC,1200,800,", lines[1]);
            // The count returned is 2, the two records stored under CM1.
            Assert.Equal(2, monitor.DeleteRecord("CM1"));
        }
    }
}
