/*
 * Builds SelectItemControl, InspectSatusForm and CircuitInspectForm directly, then checks which
 * check boxes and buttons are enabled after each state change or check. It also checks whether the
 * reference sensor group box is visible. Private fields are read through FormDriver.Field, and
 * nested controls are found with the recursive Descendants walk.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.ShutOffValveTool;
using Xunit;

namespace MaintenanceTool.Tests.FormsControls
{
    public class FormsControlsTests
    {
        private static IEnumerable<Control> Descendants(Control parent)
        {
            // Walks depth first, each child followed by its own descendants, with the parent
            // itself left out; a panel P holding boxes A and B yields P, A, B.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }

        [Fact]
        public void CircuitPickerOffersOnlyTheBoxesThatExist()
        {
            using (var control = new SelectItemControl())
            {
                control.UpdateDisplay(new Dictionary<string, SelectItemControl.EItemStatus>
                {
                    { "51", SelectItemControl.EItemStatus.Exist },
                    { "52", SelectItemControl.EItemStatus.NotExist },
                }, new List<string> { "51", "52" });

                // The boxes sit below the control's top level, so the whole tree is searched;
                // Single below also requires exactly one box per caption.
                var boxes = Descendants(control).OfType<CheckBox>().ToList();
                Assert.True(boxes.Single(b => b.Text == "51").Enabled);
                Assert.False(boxes.Single(b => b.Text == "52").Enabled);
            }
        }

        [Fact]
        public void InspectionDialogOffersStartOnlyBeforeTheFirstStepAndHoldsButtonsWhileStopping()
        {
            using (var form = new InspectSatusForm("51", "A", false, true))
            {
                // Takes only the form's own top-level buttons, in Controls order; the final check
                // relies on that order and on there being exactly two.
                var buttons = form.Controls.OfType<Button>().ToList();
                Assert.Equal(InspectSatusForm.InspectStateList.Init, form.InspectState);
                Assert.All(buttons, b => Assert.True(b.Enabled));

                form.SetInspectState(InspectSatusForm.InspectStateList.Stop, "stopping");
                Assert.All(buttons, b => Assert.False(b.Enabled));
                Assert.Contains(form.Controls.OfType<Label>(), l => l.Text.EndsWith("stopping"));

                form.SetInspectState(InspectSatusForm.InspectStateList.Cancel, "");
                // After Cancel the first button stays disabled and the second is enabled again.
                Assert.Equal(new[] { false, true }, buttons.Select(b => b.Enabled));
            }
        }

        [Fact]
        public void CheckingAllCircuitsRightAfterOpeningListsTheSensorTargets()
        {
            using (var form = new CircuitInspectForm(new Selvaro.Framework.MaintenanceTool.MtNetLibrary.ShutOffValveTool.ShutOffValveData(null)))
            {
                // The form is shown first because a child control's Visible reads false while its
                // form is hidden.
                form.Show();
                ((CheckBox)FormDriver.Field(form, "allCircuitCheckBox")).Checked = true;
                Assert.True(((GroupBox)FormDriver.Field(form, "refSensorGroupBox")).Visible);
            }
        }

        [Fact]
        public void PickingAListedBsWithoutKitInfoListsTheSensorTargets()
        {
            var svData = new Selvaro.Framework.MaintenanceTool.MtNetLibrary.ShutOffValveTool.ShutOffValveData(null);
            ((SortedDictionary<int, List<int>>)FormDriver.Field(svData, "_svAdrDict")).Add(151, new List<int>());
            using (var form = new CircuitInspectForm(svData))
            {
                form.Show();
                Descendants((Control)FormDriver.Field(form, "circuitSelectItem")).OfType<CheckBox>().Single(b => b.Text == "151").Checked = true;
                Assert.True(((GroupBox)FormDriver.Field(form, "refSensorGroupBox")).Visible);
            }
        }
    }
}
