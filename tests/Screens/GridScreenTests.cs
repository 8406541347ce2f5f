using System;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Xunit;
using Resources = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources;

namespace MaintenanceTool.Tests.Screens
{
    public class GridScreenTests
    {
        /// <summary>Mono posts every Windows Forms completion to the thread that first makes this context, as Program.Main makes it on
        /// the main thread: here the test thread, which outlives the UI threads this class starts.</summary>
        public GridScreenTests() => SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());

        /// <summary>
        /// The DC I/O monitor as the main window opens it for a DC (attribute 138, model 244), connected through the library's
        /// own simulator: it reads DO, DI and hour meters of the six channels and fills one row per channel.
        /// The hidden command codes are empty, so the empty replies are the DC's answer: stopped, normal, 0 hours.
        /// </summary>
        [Fact]
        public void DcIoMonitorFillsOneRowPerChannelFromItsReads()
        {
            string dir = Path.Combine(Path.GetTempPath(), "mtgrid" + Path.GetRandomFileName());
            var lib = new MainteToolNetLibrary("MT" + DateTime.Now.ToString("yyyyMMddHH"), dir, dir, false, false, false, false, MtNetModeKind.MainteTool);
            lib.UnitInfoManager.CreateUnit(5, 138, 244, 3);
            var mode = new OperateMode { Simulator = new MonitorManagerSimulator() };
            lib.SetOperateMode(mode);
            Assert.Equal(0, lib.CreateMnetParam(mode, "", out _));
            lib.Connect();
            // The state MainteToolMain has set up by then: the function behaviour and the connected library.
            FieldInfo behavior = typeof(MainProcess).GetField("functionBehavior", BindingFlags.Static | BindingFlags.NonPublic);
            object startedBehavior = behavior.GetValue(null);
            behavior.SetValue(null, startedBehavior ?? new FunctionBehaviorFactory().dfk());
            MainteToolNetLibrary startedLibrary = MainProcess.mtNetLibrary;
            MainProcess.mtNetLibrary = lib;
            string[][] cells = null;
            string[] labels = null;
            var screen = new Thread(() =>
            {
                using (var form = new DcInputOutputStatusMonitorForm(5))
                {
                    form.Shown += (sender, e) =>
                    {
                        var grid = (C1.Win.C1FlexGrid.C1FlexGrid)form.Controls.Find("flexGridDoDiInfo", true).Single();
                        cells = Enumerable.Range(0, grid.Rows.Count).Select(r => Enumerable.Range(0, 6).Select(c => grid[r, c] as string).ToArray()).ToArray();
                        labels = new[] { "labelAddress", "labelAddressName" }.Select(name => form.Controls.Find(name, true).Single().Text).ToArray();
                        form.Close();
                    };
                    form.ShowDialog();
                }
            }) { IsBackground = true };
            screen.SetApartmentState(ApartmentState.STA);
            screen.Start();
            bool closed = screen.Join(TimeSpan.FromSeconds(60));
            if (!closed) screen.Abort();
            MainProcess.mtNetLibrary = startedLibrary;
            behavior.SetValue(null, startedBehavior);
            lib.Disconnect();

            Assert.True(closed, "the screen did not close");
            Assert.Equal(new[] { "005", lib.UnitAttributeInfo[5].AttributeName }, labels);
            Assert.Equal(7, cells.Length);
            var stopped = new DcOperationInputStatusModel();
            for (int ch = 1; ch <= 6; ch++)
            {
                Assert.Equal(new[] { Resources.CaptionCh + ch, new DcOperationOutputStatusModel().OutputStateToString(), stopped.IntputStateToString(), stopped.AbnormalStateToString(), "0", "0" }, cells[ch]);
            }
        }
    }
}
