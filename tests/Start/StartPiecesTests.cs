using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Edition.FunctionManager.Behavior;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.ID;
using Xunit;

namespace MaintenanceTool.Tests.Start
{
    public class StartPiecesTests
    {
        [Fact]
        public void DomesticEditionTurnsOffTheSystemDiagramTheSimpleEditionKeeps()
        {
            var options = new ActivateOptions();
            IFunctionOnlineMain simple = new FunctionOnlineMainForeignSimple(options);
            IFunctionOnlineMain domestic = new FunctionOnlineMainDomesticMHIOEM(options);

            Assert.True(simple.CanDisplaySystemDiagram());
            Assert.False(domestic.CanDisplaySystemDiagram());
        }

        [Fact]
        public void MachineIdChangesWithTheVersion()
        {
            Assert.Equal(new IDLibrary("1.0.0.0").ID, new IDLibrary("1.0.0.0").ID);
            Assert.NotEqual(new IDLibrary("1.0.0.0").ID, new IDLibrary("1.0.0.1").ID);
        }
    }
}
