/*
 * Checks that IDLibrary gives the same ID for the same version string and a different ID when only
 * the last version part changes.
 */
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Edition.FunctionManager.Behavior;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.ID;
using Xunit;

namespace MaintenanceTool.Tests.Start
{
    public class StartPiecesTests
    {
        [Fact]
        public void MachineIdChangesWithTheVersion()
        {
            Assert.Equal(new IDLibrary("1.0.0.0").ID, new IDLibrary("1.0.0.0").ID);
            Assert.NotEqual(new IDLibrary("1.0.0.0").ID, new IDLibrary("1.0.0.1").ID);
        }
    }
}
