/*
 * Creates two outdoor units at addresses 1 and 51 and a unit with attribute 128 at address 10,
 * then links that unit only to unit 1. The whole-system diagram should hold one series per outdoor
 * unit in address order, each listing only the units linked to it.
 */
using System;
using System.IO;
using System.Linq;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Xunit;

namespace MaintenanceTool.Tests.MainForm
{
    public class SystemDiagramAllTests
    {
        [Fact]
        public void WholeDiagramHasOneSeriesPerOutdoorUnitWithItsOwnIndoorUnits()
        {
            string dir = Path.Combine(Path.GetTempPath(), "mtlib" + Path.GetRandomFileName());
            var lib = new MainteToolNetLibrary("MT" + DateTime.Now.ToString("yyyyMMddHH"), dir, dir, false, false, false, false, MtNetModeKind.MainteTool);
            lib.UnitInfoManager.CreateUnit(1, 131, 18, 3);
            lib.UnitInfoManager.CreateUnit(51, 131, 18, 3);
            lib.UnitInfoManager.CreateUnit(10, 128, 1, 1);
            // Only unit 1's connection list names address 10, so the series for unit 51 ends up
            // with no indoor line.
            lib.UnitAttributeInfo[1].ConnectInfo.Add(10, 128);

            SystemDiagramDispModel model = new SystemDiagram(lib).GetAllModel();

            // The first OcLineUnits entry of each series is that series' outdoor unit.
            Assert.Equal(new[] { 1, 51 }, model.SeriesList.Select(s => s.OcLineUnits[0].Unit.Address));
            Assert.Equal(10, model.SeriesList[0].IcLineUnits.Single().Unit.Address);
            Assert.Empty(model.SeriesList[1].IcLineUnits);
        }
    }
}
