/*
 * Checks the main window's library side with no connection and its screen capture. The first test
 * fills a library's unit-info manager with two units, one managing the other, and reads the
 * system-info line and the managed-unit list through MainFormLib. The second test shows a form
 * with one child panel, routes a ScreenPrinter's paint events to the form's own paint methods
 * through PaintedForm, and checks pixels of the captured bitmap.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Xunit;

namespace MaintenanceTool.Tests.MainWindow
{
    public class MainWindowTests
    {
        static MainteToolNetLibrary Build()
        {
            // Each call gets its own random directory under the temp path, so tests never share
            // library files.
            string dir = Path.Combine(Path.GetTempPath(), "mtmain" + Path.GetRandomFileName());
            return new MainteToolNetLibrary("MT" + DateTime.Now.ToString("yyyyMMddHH"), dir, dir, false, false, false, false, MtNetModeKind.MainteTool);
        }

        /// <summary>The system-info line: each value sits under its own title, and each managed unit gives address, name and type name.</summary>
        [Fact]
        public void UnitInfoValuesLineUpWithTheirTitlesAndManagedUnitsAreListed()
        {
            MainteToolNetLibrary lib = Build();
            lib.UnitInfoManager.CreateUnit(9, 131, 18, 3);
            lib.UnitInfoManager.CreateUnit(3, 132, 18, 3);
            // Adding address 3 to unit 9's indirect addresses makes 9 manage 3, which
            // GetIndirectInfo reports below.
            lib.UnitAttributeInfo[9].IndirectUnits.Addresses.Add(3);
            MainFormLib mainLib = new MainFormLib(lib);

            string[] titles = mainLib.GetIndividualInfoTitle();
            string[] values = mainLib.GetIndividualInfo(9);
            // The lookups below index values by a title's position, so they hold only while both
            // arrays run in parallel.
            Assert.Equal(titles.Length, values.Length);
            Assert.Equal("9", values[Array.IndexOf(titles, "Address")]);
            Assert.Equal("131", values[Array.IndexOf(titles, "AttributeCode")]);
            Assert.Equal("18", values[Array.IndexOf(titles, "KisyuCode")]);

            // Single fails unless exactly one managed unit comes back; 3 is the only address added
            // to unit 9.
            string[] managed = mainLib.GetIndirectInfo(lib.UnitAttributeInfo[9]).Single();
            Assert.Equal(new[] { "3", lib.UnitAttributeInfo[3].AttributeName, lib.UnitAttributeInfo[3].UnitTypeName }, managed);
        }

        /// <summary>
        /// InvokePaint and InvokePaintBackground are protected Control members, so only a subclass
        /// can hand them to the printer's events.
        /// </summary>
        class PaintedForm : Form
        {
            internal void Hook(ScreenPrinter printer)
            {
                printer.InvokePaint += InvokePaint;
                printer.InvokePaintBackground += InvokePaintBackground;
            }
        }

        /// <summary>The capture draws the form and its children at their places, and stacks several screens from top to bottom.</summary>
        [Fact]
        public void CaptureDrawsChildrenInPlaceAndStacksScreens()
        {
            using (PaintedForm form = new PaintedForm { BackColor = Color.Blue, ClientSize = new Size(200, 30) })
            using (Panel panel = new Panel { BackColor = Color.Red, Location = new Point(10, 10), Size = new Size(20, 10) })
            {
                form.Controls.Add(panel);
                form.Show();
                ScreenPrinter printer = new ScreenPrinter();
                form.Hook(printer);

                // The form is passed twice to get two stacked copies: a 200x30 client area gives a
                // 200x60 image.
                using (Bitmap image = printer.GetCaptureImage(new Control[] { form, form }, true))
                {
                    Assert.Equal(new Size(form.ClientSize.Width, form.ClientSize.Height * 2), image.Size);
                    Assert.Equal(Color.Blue.ToArgb(), image.GetPixel(5, 5).ToArgb());
                    // The panel at (10,10) sized 20x10 covers x 10 to 29 and y 10 to 19, so
                    // (15,15) is red; (15,45) is that point in the second copy, 30 lower, and
                    // (35,45) lies right of the panel, so blue.
                    Assert.Equal(Color.Red.ToArgb(), image.GetPixel(15, 15).ToArgb());
                    Assert.Equal(Color.Red.ToArgb(), image.GetPixel(15, form.ClientSize.Height + 15).ToArgb());
                    Assert.Equal(Color.Blue.ToArgb(), image.GetPixel(35, form.ClientSize.Height + 15).ToArgb());
                }
            }
        }
    }
}
