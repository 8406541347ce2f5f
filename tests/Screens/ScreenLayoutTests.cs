/*
 * Opens the DC interlock authentication form and checks its visible top-level controls. There must
 * be exactly the Certification and Close buttons, each control must lie inside the client area,
 * and none may overlap another.
 */
using System.Linq;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet;
using Xunit;

namespace MaintenanceTool.Tests.Screens
{
    public class ScreenLayoutTests
    {
        [Fact]
        public void ScreenShowsItsLabelledControlsApartInsideTheWindow()
        {
            using (var form = new DcInterlockAuthenticationForm(0))
            {
                form.Show();
                // Lets the shown form process its pending messages, so the bounds read next come
                // from the laid-out form.
                Application.DoEvents();
                var shown = form.Controls.Cast<Control>().Where(c => c.Visible).ToList();

                Assert.Equal(new[] { "Certification", "Close" }, shown.OfType<Button>().Select(b => b.Text).OrderBy(t => t));
                foreach (var control in shown)
                {
                    Assert.True(form.ClientRectangle.Contains(control.Bounds), control.Name);
                    Assert.DoesNotContain(shown, other => other != control && other.Bounds.IntersectsWith(control.Bounds));
                }
            }
        }
    }
}
