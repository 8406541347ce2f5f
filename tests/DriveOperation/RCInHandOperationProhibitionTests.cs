using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.DriveOperation;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperation;
using Xunit;

namespace MaintenanceTool.Tests.DriveOperation
{
    public class RCInHandOperationProhibitionTests
    {
        public RCInHandOperationProhibitionTests() => SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());

        /// <summary>
        /// M-NET that records each request and answers the units in Replies (others stay silent); with a Gate, it answers once the
        /// gate opens (at most 10 s later), as a line that takes its time.
        /// </summary>
        class ReplyingManager : MonitorManager
        {
            public readonly List<string> Sent = new List<string>();
            public readonly Dictionary<int, string> Replies = new Dictionary<int, string>();
            public ManualResetEventSlim Gate;
            public ReplyingManager() : base(null, null, OperateMode.ConnectDeviceType.MnConverter, null) { }
            public override string Polling(string cmd, int address)
            {
                Gate?.Wait(TimeSpan.FromSeconds(10));
                Sent.Add(address + ":" + cmd);
                return Replies.TryGetValue(address, out string reply) ? reply : null;
            }
        }

        static MainteToolNetLibrary Library(ReplyingManager manager)
        {
            string dir = Path.Combine(Path.GetTempPath(), "mtrcinhand" + Path.GetRandomFileName());
            var lib = new MainteToolNetLibrary("MT" + DateTime.Now.ToString("yyyyMMddHH"), dir, dir, false, false, false, false, MtNetModeKind.MainteTool);
            typeof(MainteToolNetLibrary).GetField("MonManager", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(lib, manager);
            return lib;
        }

        static List<T> Find<T>(Control parent) where T : Control
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Find<Control>(c))).OfType<T>().ToList();
        }

        /// <summary>
        /// Monitor as its button runs it: each connected indoor unit is asked for its prohibition state and the status window lists
        /// the answers (prohibited ×, allowed ○); a silent unit is left out.
        /// </summary>
        [Fact]
        public void MonitorAsksTheIndoorUnitsAndListsTheirProhibitionStates()
        {
            // The units answer once the wait window is up: a run ended before its window shows leaves that window open under Mono.
            var manager = new ReplyingManager { Gate = new ManualResetEventSlim() };
            // OP3 bit 0 (ON/OFF) and bit 5 (timer) prohibited.
            manager.Replies[3] = "0000" + "00" + "00" + "21";
            MainteToolNetLibrary lib = Library(manager);
            lib.UnitInfoManager.CreateUnit(3, 128, 0, 0);
            lib.UnitInfoManager.CreateUnit(4, 128, 0, 0);
            MainteToolNetLibrary startedLibrary = MainProcess.mtNetLibrary;
            MainProcess.mtNetLibrary = lib;
            string[][] rows = null;
            // The screen's worker reports to the context it starts under: the Windows Forms one, as on the program's UI thread
            // (xunit runs the test body under its own).
            SynchronizationContext testContext = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            try
            {
                using (var form = new RCInHandOperationProhibitionForm())
                {
                    form.Show();
                    Assert.Equal("RC In Hand Operation Prohibition", form.Text);
                    Assert.Equal(new[] { "Close", "Monitor", "Setting" }, Find<Button>(form).Select(b => b.Text).Where(t => new[] { "Close", "Monitor", "Setting" }.Contains(t)).OrderBy(t => t));
                    FormDriver.WhenOpen<WaitMonitorForm>(wait => manager.Gate.Set());
                    FormDriver.WhenOpen<RCInHandProhibitionStatusForm>(status =>
                    {
                        var grid = Find<DataGridView>(status).Single();
                        rows = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => (string)c.Value).ToArray()).ToArray();
                        status.Close();
                    });
                    Find<Button>(form).Single(b => b.Text == "Monitor").PerformClick();
                    // The status window opens from the form's message queue once the wait window is gone.
                    var watch = System.Diagnostics.Stopwatch.StartNew();
                    while (rows == null && watch.Elapsed < TimeSpan.FromSeconds(30))
                    {
                        Application.DoEvents();
                        Thread.Sleep(10);
                    }
                }
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(testContext);
                MainProcess.mtNetLibrary = startedLibrary;
            }

            Assert.Equal(new[] { 3, 4 }, manager.Sent.Select(s => int.Parse(s.Split(':')[0])));
            Assert.NotNull(rows);
            Assert.Equal(new[] { "003", "×", "○", "○", "○", "○", "×" }, Assert.Single(rows));
        }

        /// <summary>
        /// Setting sends each unit the prohibition request with the ticked items' bits and the time in minutes, and sorts the
        /// units by their answers: accepted, refused, silent.
        /// </summary>
        [Fact]
        public void SettingSendsTheTickedItemsAndTimeAndSortsTheUnitsByTheirAnswers()
        {
            var manager = new ReplyingManager();
            manager.Replies[1] = "0000" + "00";
            manager.Replies[2] = "0000" + "80";
            var library = new RCInHandOperationProhibition(Library(manager));
            library.StartSetting(new List<int> { 1, 2, 3 }, new OperationProhibitionStatusModel { OnOffOperationProhibitionStatus = true, WindDirectionOperationProhibitionStatus = true }, 60);

            RCInHandOperationProhibitionResultModel result = library.RCInHandOperationProhibitionMain();

            Assert.Equal(RCInHandOperationProhibitionResultModel.ResultKind.SettingOk, result.Result);
            Assert.False(result.IsCancel);
            // ON/OFF is bit 0, wind direction bit 7: 0x81; 60 minutes is 0x3C. The send code holds no text here.
            Assert.Equal(new[] { "1:813C", "2:813C", "3:813C" }, manager.Sent);
            Assert.Equal(new[] { 1 }, library.SetOKAddressList);
            Assert.Equal(new[] { 2 }, library.SetNGAddressList);
            Assert.Equal(new[] { 3 }, library.SetCommErrorAddressList);
        }
    }
}
