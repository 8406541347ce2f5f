using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation;
using Xunit;
using Res = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources;

namespace MaintenanceTool.Tests.DriveOperation
{
    public class VBSettingControlTests
    {
        public VBSettingControlTests() => SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());

        /// <summary>
        /// The VBp valve panel as the HVRF drive operation screen builds it: each valve starts at level 0, the cooling side, so its
        /// direction button shows the cooling caption.
        /// </summary>
        [Fact]
        public void VBValvesStartOnTheCoolingSideAndShowTheCoolingCaption()
        {
            using (var panel = new VBpSettingControl())
            {
                VBControl[] valves = panel.Controls.Find("settingPanel", false).Single().Controls.OfType<VBControl>().ToArray();

                Assert.Equal(8, valves.Length);
                Assert.All(valves, valve => Assert.Equal(Res.VBControl_VBStateCoolingLabel, ((Button)FormDriver.Field(valve, "btnCH")).Text));
            }
        }
    }
}
