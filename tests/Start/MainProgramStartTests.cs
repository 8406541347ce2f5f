/*
 * Runs the program start through the threads that StartSta and RunOnSta create, and watches
 * Application.OpenForms to see which windows appear. StartAndCancelAuthentication runs
 * MainteToolMain, polls for the authentication form, cancels it and checks that the title screen
 * is gone; both tests call it first. The second test then repeats the later start steps itself,
 * reaching private MainProcess members through reflection. It picks a page in the mode selection
 * form, then closes the offline main window to read what ShowOfflineMain returns. Each WhenOpen
 * handler is set up before the modal call that shows its form, because that call does not return
 * until the form closes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Xunit;
using static MaintenanceTool.Tests.FormDriver;

namespace MaintenanceTool.Tests.Start
{
    public class MainProgramStartTests : IDisposable
    {
        /// <summary>Mono posts every Windows Forms completion to the thread that first makes this context, as Program.Main makes it on
        /// the main thread: here the test thread, which outlives the UI threads this class starts.</summary>
        public MainProgramStartTests() => SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());

        /// <summary>The start leaves the process-wide wait cursor on, which stops Mono from running later tests' posted completions.</summary>
        public void Dispose() => Application.UseWaitCursor = false;

        /// <summary>
        /// Upper bound on how long the start is polled for the authentication form; after it the
        /// poll gives up and auth stays null.
        /// </summary>
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(60);

        [Fact]
        public void StartShowsTitleThenAuthenticationAndCancelEndsTheProgram()
        {
            // seen holds the type names of new forms in the order the poll first found them, so
            // the equality also checks that the title screen came before the authentication form.
            List<string> seen = StartAndCancelAuthentication();

            Assert.Equal(new[] { nameof(TitleBackForm), "AuthenticationForm" }, seen);
        }

        [Fact]
        public void BehindTheAuthenticationTheOfflineModeOpensTheOfflineWindowAndItsExitEndsIt()
        {
            // The start runs and is cancelled first, so the steps below begin from the state it
            // left in MainProcess.
            StartAndCancelAuthentication();
            string[] modes = null;
            string offlineTitle = null;
            object exit = null;

            RunOnSta(() =>
            {
                // The start's steps after the authentication, in MainteToolMain's order.
                MainProcess.mtNetLibrary.CreateMonitorDataFileLoader();
                // The login step must report true before the later steps run.
                Assert.True((bool)CallMainProcess("ShowLoginForm"));
                // The close handler is registered before the call, since a modal form blocks this
                // thread until it closes.
                WhenOpen<SelectDisplaySettingForm>(form => Click(form, "buttonClose"));
                new SelectDisplaySettingForm().ShowDialogIfNeeded();
                WhenOpen<SelectDisplayTypeForm>(form => Click(form, "buttonOK"));
                CallMainProcess("SetValueDisplayType");
                MainProcess.mtNetLibrary.InitializeUnitInfoManager();

                // Mode selection: the offline page chosen through the form's OK path.
                var select = new SelectMonitorModeForm(MainProcess.FunctionBehavior.IFunctionModeSelect);
                WhenOpen<SelectMonitorModeForm>(form =>
                {
                    var bar = (C1.Win.C1Command.C1TopicBar)Field(form, "tbSettings");
                    modes = bar.Pages.Cast<C1.Win.C1Command.C1TopicPage>().Where(page => page.PageVisible).Select(page => page.Text).ToArray();
                    // The visible page titles are captured first; then page 4 is expanded and
                    // btRestoreSetting clicked, and the assertions after ShowDialog check that
                    // this choice gives the offline mode.
                    bar.Pages[4].Expand();
                    Click(form, "btRestoreSetting");
                });
                // ShowDialog hands back the chosen mode through its out parameter once the click
                // above has closed the form with OK.
                Assert.Equal(DialogResult.OK, select.ShowDialog(out OperateMode mode));
                select.Dispose();
                Assert.Equal(OperateMode.OnOffModeInfomation.OfflineMode, mode.OnOffModeInfo);
                // operateMode is a private static field, so it is set by reflection to the chosen
                // mode before the library receives that mode.
                typeof(MainProcess).GetField("operateMode", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, mode);
                // Single fails the test unless GetOverrideOperateModes returns exactly one mode
                // for the offline choice.
                MainProcess.GetOverrideOperateModes(mode).Single().Copy(mode);
                MainProcess.mtNetLibrary.SetValueDispTypeModel(MainProcess.valueDisplayType);
                MainProcess.mtNetLibrary.SetOperateMode(mode);

                // Reads the offline window's title, then closes it; the exit dialog handler is set
                // before Close so that an exit dialog shown during closing is answered with
                // exitButton.
                WhenOpen<OfflineMainForm>(form =>
                {
                    offlineTitle = form.Text;
                    WhenOpen<ExitDialogForm>(dialog => Click(dialog, "exitButton"));
                    form.Close();
                });
                // ShowOfflineMain is private static, so it is invoked by reflection with a new
                // SettingManager as its only argument.
                object[] args = { new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.SettingManager() };
                exit = typeof(MainProcess).GetMethod("ShowOfflineMain", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, args);
            });

            // modes lists only the titles of visible pages, so these checks show that pages with
            // both resource texts were offered.
            Assert.Contains(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.SelectMonitorModeForm_001, modes);
            Assert.Contains(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.SelectMonitorModeForm_004, modes);
            Assert.Equal(MainProcess.GetDispVersion(), offlineTitle);
            // Leaving through the exit dialog's exitButton must make ShowOfflineMain return
            // MainMenu.
            Assert.Equal(MainProcess.ExitSelection.MainMenu, exit);
        }

        /// <summary>Runs MainteToolMain as Program.Main does, cancels the authentication dialog and returns the forms seen.</summary>
        internal static List<string> StartAndCancelAuthentication()
        {
            // APPDATA points at a temporary folder whose Programs subfolder is created in advance,
            // and the old value is restored in finally even when an assertion fails.
            string appData = Path.Combine(Path.GetTempPath(), "MainProgramStartTests");
            Directory.CreateDirectory(Path.Combine(appData, "Microsoft", "Windows", "Start Menu", "Programs", "初期導入用ツール"));
            string oldAppData = Environment.GetEnvironmentVariable("APPDATA");
            Environment.SetEnvironmentVariable("APPDATA", appData);
            var seen = new List<string>();
            // Forms that other tests left open are excluded from what counts as seen.
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            // Starts as true, so a start thread that never reaches the check counts as leaving the
            // title screen open.
            bool titleLeft = true;
            try
            {
                Thread thread = StartSta(() =>
                {
                    Thread.CurrentThread.CurrentCulture = new CultureInfo(MConst.LANGUAGE.English);
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(MConst.LANGUAGE.English);
                    MainProcess.MainteToolMain();
                    // When the start returns (Program.Main then exits), its title thread has ended and its title screen is closed.
                    titleLeft = ((Thread)typeof(MainProcess).GetField("modalThread", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)).IsAlive
                        || OpenForms().Any(form => form is TitleBackForm);
                });
                DateTime end = DateTime.Now + Wait;
                Form auth = null;
                // Polls every 100 ms until a visible AuthenticationForm appears, the time runs out
                // or the start thread ends. Each pass adds only names not yet in seen, so each
                // form type is listed once.
                while (auth == null && DateTime.Now < end && thread.IsAlive)
                {
                    Thread.Sleep(100);
                    Form[] forms = Application.OpenForms.Cast<Form>().Except(before).ToArray();
                    seen.AddRange(forms.Select(form => form.GetType().Name).Except(seen));
                    auth = forms.FirstOrDefault(form => form.GetType().Name == "AuthenticationForm" && form.Visible);
                }
                // Cancel is clicked only if the form was found; otherwise Join and the assertions
                // below report the failure.
                if (auth != null) Click(auth, "cancelButton");
                Join(thread, "MainteToolMain did not return");
                Assert.NotNull(auth);
                // Checked only after Join, because titleLeft is written on the start thread after
                // MainteToolMain returns.
                Assert.False(titleLeft, "the title screen stayed open");
            }
            finally
            {
                Environment.SetEnvironmentVariable("APPDATA", oldAppData);
            }
            return seen;
        }
    }
}
