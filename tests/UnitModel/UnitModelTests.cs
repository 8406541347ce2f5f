using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunSupport;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Xunit;

namespace MaintenanceTool.Tests.UnitModel
{
    public class UnitModelTests
    {
        /// <summary>Mono posts every Windows Forms completion to the thread that first makes this context (as Program.Main does).</summary>
        public UnitModelTests() => SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());

        static MainteToolNetLibrary Build()
        {
            string dir = Path.Combine(Path.GetTempPath(), "mtunit" + Path.GetRandomFileName());
            return new MainteToolNetLibrary("MT" + DateTime.Now.ToString("yyyyMMddHH"), dir, dir, false, false, false, false, MtNetModeKind.MainteTool);
        }

        /// <summary>
        /// Test-run support reads its parameters through the first commit's hidden-text accessors (which read spans of a table
        /// that holds no text): it starts, searches the outdoor addresses and opens its settings screen, whose cancel ends it.
        /// </summary>
        [Fact]
        public void TestRunSupportStartsAndOpensItsSettingsScreen()
        {
            MainteToolNetLibrary lib = Build();
            var mode = new OperateMode { Simulator = new MonitorManagerSimulator() };
            lib.SetOperateMode(mode);
            Assert.Equal(0, lib.CreateMnetParam(mode, "", out _));
            lib.Connect();
            MainteToolNetLibrary startedLibrary = MainProcess.mtNetLibrary;
            MainProcess.mtNetLibrary = lib;
            bool completed = false;
            Form settings = null;
            bool ended = false;
            // The run's screens are modal: a helper cancels the settings screen once it shows, and the run goes on this thread,
            // which made the Windows Forms context (the progress screen's completion is posted to it).
            var user = new Thread(() =>
            {
                SpinWait.SpinUntil(() => ended || (settings = Application.OpenForms.Cast<Form>().ToArray().FirstOrDefault(f => f is TestRunSettingForm && f.Visible)) != null, TimeSpan.FromSeconds(60));
                settings?.BeginInvoke(new Action(() => ((Button)settings.CancelButton).PerformClick()));
                // Bounded wait: a run stuck in its progress screen is released (and the test fails on the missing settings screen).
                foreach (Form stuck in Application.OpenForms.Cast<Form>().ToArray().Where(f => !ended && settings == null && f.GetType().Name == "TestRunProgressForm"))
                {
                    stuck.BeginInvoke(new Action(stuck.Close));
                }
            }) { IsBackground = true };
            user.Start();
            try
            {
                Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.Language.LanguageManager.Load();
                var process = new TestRunSupportMain(lib, null);
                process.OnTestRunCompleted += (sender, e) => completed = true;
                process.Run();
                Assert.True(user.Join(TimeSpan.FromSeconds(60)));
                Assert.NotNull(settings);
                Assert.True(completed);
            }
            finally
            {
                ended = true;
                user.Join(TimeSpan.FromSeconds(60));
                MainProcess.mtNetLibrary = startedLibrary;
                lib.Disconnect();
            }
        }
    }
}
