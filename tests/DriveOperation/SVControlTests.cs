/*
 * Checks that SVControl.Initialize sets the caption of its private btnMV button from the MV level
 * it is given. The button is read by reflection through FormDriver.Field.
 */
using System.Threading;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Xunit;
using Res = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources;

namespace MaintenanceTool.Tests.DriveOperation
{
    public class SVControlTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test's thread gets a Windows Forms
        /// synchronization context before the control is created.
        /// </summary>
        public SVControlTests() => SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());

        /// <summary>
        /// A fully closed valve (level 85) shows the Close caption and a fully open one (level 1600) the Open caption.
        /// </summary>
        [Fact]
        public void ClosedAndOpenValvesShowTheirOwnCaptions()
        {
            using (var control = new SVControl())
            {
                control.Initialize(new DriveOperationHVRF.SVSettingModel { MVLevel = 85, FCVLevel = 85 }, 0);
                Assert.Equal(Res.SVControl_ValveStateCloseLabel, ((Button)FormDriver.Field(control, "btnMV")).Text);

                // Initializing the same control again shows that Initialize rewrites the caption
                // rather than setting it only once.
                control.Initialize(new DriveOperationHVRF.SVSettingModel { MVLevel = 1600, FCVLevel = 85 }, 0);
                Assert.Equal(Res.SVControl_ValveStateOpenLabel, ((Button)FormDriver.Field(control, "btnMV")).Text);
            }
        }
    }
}
