using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1Command;
using MaintenanceTool.Tests.CommunicationEngine;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.BatchAcquisition;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Xunit;
using static MaintenanceTool.Tests.FormDriver;

namespace MaintenanceTool.Tests.MainWindow
{
    public class MainProgramOnlineTests : IDisposable
    {
        /// <summary>Mono posts every Windows Forms completion to the thread that first makes this context, as Program.Main makes it on
        /// the main thread: here the test thread, which outlives the UI threads this class starts.</summary>
        public MainProgramOnlineTests() => SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());

        /// <summary>The start leaves the process-wide wait cursor on, which stops Mono from running later tests' posted completions.</summary>
        public void Dispose() => Application.UseWaitCursor = false;

        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(60);
        private const BindingFlags Static = BindingFlags.Static | BindingFlags.NonPublic;
        private const BindingFlags Instance = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>Behind the authentication, the MN converter mode with the edition's first type connects to the M-NET system, whose
        /// converter reports its model, opens the main window (menus and buttons with texts) with the title screens closed and polls its
        /// units; a mode click on a unit not yet searched searches it once and opens the mode's screen (an MC's environment monitor, an
        /// indoor unit's drive operation, whose Close button closes it); the batch acquisition screen opens from the main window laid
        /// out, the start-monitor button with no unit chosen starts the monitor, the saved screen shows the window, and the exit
        /// dialog's answer ends the main window.</summary>
        [Fact]
        public void MnConverterModeOpensTheMainWindowPollsTheUnitsAndOpensBatchAcquisition()
        {
            using (var system = new StandIn("MnetSystem", "--units 51,1,2"))
            {
                Start start = new Start(system.Address);
                Form main = WaitFor("MainForm");
                try
                {
                    Assert.Equal(MainProcess.FunctionBehavior.IFunctionModeSelect.SupportMnModels().First(), MainProcess.mtNetLibrary.OpeMode.MnConverterInfo.Model);
                    Assert.Equal(MNModel.CMS_MNF, MainProcess.mtNetLibrary.OpeMode.MnConverterInfo.MNConverterModel);
                    Assert.True(SpinWait.SpinUntil(() => !TitleScreenOpen(), Wait), "the title screen stayed open");
                    main.Invoke(new Action(() =>
                    {
                        var menus = (MenuStrip)Field(main, "menuStrip");
                        Assert.All(Descendants(menus.Items), menuItem => Assert.NotEmpty(menuItem.Text));
                        // the function, view and mode buttons and radios
                        Assert.All(new[] { "hlz", "hma" }.SelectMany(panel => Controls((Control)Field(main, panel))).OfType<ButtonBase>(), control => Assert.NotEmpty(control.Text));
                    }));

                    // The monitor manager's send thread reaches the units, and a click on an address in the search mode searches it.
                    object monitorManager = typeof(MainProcess).GetField("monitorManager", Static).GetValue(null);
                    Assert.Equal("01A3AB", monitorManager.GetType().GetMethod("Polling", new[] { typeof(string), typeof(int) }).Invoke(monitorManager, new object[] { "0123AB", 51 }));
                    var unit = (Control)((System.Collections.IList)Field(main, "lstControlAddress"))[51];
                    // Read in the same call as the click: the search's end, posted to the window, must not come between.
                    Assert.False((bool)main.Invoke(new Func<bool>(() => { Handler(main, "UnitCheckBox_Click", unit); return unit.Enabled; })));
                    Assert.True(SpinWait.SpinUntil(() => (bool)main.Invoke(new Func<bool>(() => unit.Enabled)), Wait), "the address search did not end");

                    // A mode click on a unit not yet searched searches it, and the end of the search opens the mode's screen: the
                    // environment-measurement monitor of an MC (149, model 243) made as the address search makes it. Its reads have
                    // no command code in the tree, so they fail and the monitor reports it before it shows.
                    MainProcess.mtNetLibrary.UnitInfoManager.CreateUnit(1, 149, 243, 3);
                    var mc = (Control)((System.Collections.IList)Field(main, "lstControlAddress"))[1];
                    main.Invoke(new Action(() =>
                    {
                        FieldInfo manageMode = main.GetType().GetField("manageMode", Instance);
                        manageMode.SetValue(main, Enum.Parse(manageMode.FieldType, "MCSetting"));
                        Handler(main, "UnitCheckBox_Click", mc);
                    }));
                    Form failed = WaitFor("MessageBoxForm");
                    failed.BeginInvoke(new Action(failed.Close));
                    Form monitor = WaitFor("EnvMcMonitorForm");
                    Assert.True(MainProcess.mtNetLibrary.UnitAttributeInfo[1].IsSearchCompeleted);
                    monitor.BeginInvoke(new Action(monitor.Close));
                    Assert.True(SpinWait.SpinUntil(() => monitor.IsDisposed || !monitor.Visible, Wait), "the monitor stayed open");

                    // An indoor unit's drive operation the same way: its search runs once (an indoor unit's Normal monitor ends as
                    // Simple, which the mode does not take as searched), the screen opens, and its Close button closes it.
                    MainProcess.mtNetLibrary.UnitInfoManager.CreateUnit(2, (int)AttributeCodes.IC, 1, 3);
                    ShortenAnswerWait(new[] { 2 });
                    var ic = (Control)((System.Collections.IList)Field(main, "lstControlAddress"))[2];
                    int searches = 0;
                    ((AddressSearchHandler)Field(main, "_monitorAddressQueue")).UnitSearchCompleted += (sender, e) => Interlocked.Increment(ref searches);
                    main.Invoke(new Action(() =>
                    {
                        var driveOperation = (CheckBox)Field(main, "hoo");
                        driveOperation.Checked = true;
                        Handler(main, "ckbDriveOperate_SelectedIndexChanged", driveOperation);
                        Handler(main, "UnitCheckBox_Click", ic);
                    }));
                    Form drive = WaitFor("DriveOperationForm");
                    Assert.True(SpinWait.SpinUntil(() => (bool)drive.Invoke(new Func<bool>(() => drive.Enabled)), Wait), "the drive operation's reads did not end");
                    Assert.Equal(1, searches);
                    Click(drive, "btnClose");
                    Assert.True(SpinWait.SpinUntil(() => drive.IsDisposed || !drive.Visible, Wait), "the drive operation stayed open");

                    main.BeginInvoke(new Action(() => Handler(main, "BatchAcquistion_Clicked", main)));
                    var batch = (BatchAcquisitionMainForm)WaitFor(nameof(BatchAcquisitionMainForm));
                    batch.Invoke(new Action(() =>
                    {
                        Control[] shown = batch.Controls.Cast<Control>().Where(control => control.Visible).ToArray();
                        Assert.Contains(shown, control => control.Name == "btnClose");
                        foreach (Control control in shown)
                        {
                            Assert.True(batch.ClientRectangle.Contains(control.Bounds), control.Name);
                            Assert.DoesNotContain(shown, other => other != control && other.Bounds.IntersectsWith(control.Bounds));
                        }
                    }));
                    Click(batch, "btnClose");
                    Assert.True(SpinWait.SpinUntil(() => batch.IsDisposed, Wait), "the batch acquisition screen stayed open");

                    // Drive monitoring with no unit chosen: the start goes to the monitor directly, which reports that no unit is monitored.
                    Exception startError = null;
                    main.BeginInvoke(new Action(() =>
                    {
                        var driveMonitor = (CheckBox)Field(main, "hoq");
                        driveMonitor.Checked = true;
                        Handler(main, "ckbDriveMonitor_SelectedIndexChanged", driveMonitor);
                        try
                        {
                            Handler(main, "StartMonitorButton_Click", main);
                        }
                        catch (Exception e)
                        {
                            startError = e;
                        }
                    }));
                    Form noUnit = WaitFor("MessageBoxForm");
                    Assert.Equal(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorMain_002, Field(noUnit, "msgbox_text"));
                    noUnit.BeginInvoke(new Action(noUnit.Close));
                    Assert.True(SpinWait.SpinUntil(() => (bool)main.Invoke(new Func<bool>(() => Field(main, "manageMode").ToString() == "AddressSearch")), Wait), "the monitor start did not end");
                    Assert.Null(startError);

                    string saved = Path.Combine(Path.GetTempPath(), "MainProgramOnlineTests.bmp");
                    File.Delete(saved);
                    main.BeginInvoke(new Action(() => Handler(main, "SaveScreenMenuItem_Click", main)));
                    Form dialog = WaitFor("DialogForm");
                    dialog.Invoke(new Action(() =>
                    {
                        Controls(dialog).OfType<ComboBox>().Single(box => box.Text.EndsWith(".bmp")).Text = saved;
                        ((Button)dialog.AcceptButton).PerformClick();
                    }));
                    Assert.True(SpinWait.SpinUntil(() => File.Exists(saved) && new FileInfo(saved).Length > 0, Wait), "the screen was not saved");
                    // The file is written on the window's thread: a call there returns once the handler (and the write) has ended.
                    main.Invoke(new Action(() => { }));
                    using (var image = new System.Drawing.Bitmap(saved))
                    {
                        int first = image.GetPixel(0, 0).ToArgb();
                        Assert.Contains(Enumerable.Range(0, image.Width * image.Height / 97).Select(i => i * 97),
                            i => image.GetPixel(i % image.Width, i / image.Width).ToArgb() != first);
                    }

                    main.BeginInvoke(new Action(() => Handler(main, "ExitMenuItem_Click", main)));
                    Form exitDialog = WaitFor("ExitDialogForm");
                    exitDialog.Invoke(new Action(() => Assert.All(Controls(exitDialog).OfType<Button>(), button => Assert.NotEmpty(button.Text))));
                    Click(exitDialog, "selectModeButton");
                    Assert.Equal(MainProcess.ExitSelection.SelectMode, start.End());
                    Assert.False(MainProcess.mtNetLibrary.IsConnect());
                }
                finally
                {
                    start.Stop(main);
                }
            }
        }

        /// <summary>The exit dialog's Select Mode closes the converter's port: the same port connects and reaches the main window again,
        /// three times in a row, and only the live connection holds the line (its two ends, read and write).</summary>
        [Fact]
        public void SelectModeFromTheMainWindowLetsTheSamePortConnectAgain()
        {
            using (var system = new StandIn("MnetSystem", "--units 51,1,2"))
            {
                for (int i = 0; i < 4; i++)
                {
                    Start start = new Start(system.Address);
                    Form main = WaitFor("MainForm");
                    try
                    {
                        Assert.Equal(2, Directory.GetFiles("/proc/self/fd").Count(fd => Target(fd) == system.Address));
                        main.BeginInvoke(new Action(() => Handler(main, "ExitMenuItem_Click", main)));
                        Click(WaitFor("ExitDialogForm"), "selectModeButton");
                        Assert.Equal(MainProcess.ExitSelection.SelectMode, start.End());
                    }
                    finally
                    {
                        start.Stop(main);
                    }
                }
            }
        }

        /// <summary>The main window's test run (branch port check) of outdoor unit 51, made as the address search makes it: the unit
        /// read, the settings and their confirmation, the check's two steps and the result; a click of the first step's Cancel asks the
        /// cancel question once, whose No lets the run go on, and no other question comes on the way; the result's exit ends the run.</summary>
        [Fact]
        public void TestRunOfOutdoorUnit51GoesFromItsSettingsToItsResultAndItsCancelAsksOnce()
        {
            using (var system = new StandIn("MnetSystem", "--units 51,1,2"))
            {
                Start start = new Start(system.Address);
                Form main = WaitFor("MainForm");
                try
                {
                    MainProcess.mtNetLibrary.UnitInfoManager.CreateUnit(51, (int)AttributeCodes.OC, 1, 3);
                    ShortenAnswerWait(Enumerable.Range(1, 100));
                    bool ended = false;
                    main.BeginInvoke(new Action(() => { Handler(main, "TestrunCheckMenuItem_Click", main); ended = true; }));
                    Form settings = Pumped("TestRunSettingForm");
                    settings.Invoke(new Action(() =>
                    {
                        ((TextBox)Field(settings, "textBox_DestinationName")).Text = "site";
                        ((TextBox)Field(settings, "textBox_SaveFolderPath")).Text = Path.Combine(Path.GetTempPath(), "MainProgramOnlineTests");
                    }));
                    Click(settings, "button_OK");
                    Form confirm = Pumped("TestRunConfirmForm2");
                    confirm.BeginInvoke(new Action(() => ((Button)confirm.AcceptButton).PerformClick()));
                    // A step's end closes its progress screen on this thread, so a question it asks opens here, inside the wait: a
                    // timer of this thread clicks the first step's Cancel, notes each question and answers No (go on).
                    var questions = new List<string>();
                    bool cancelled = false;
                    Form result;
                    using (var answer = new System.Windows.Forms.Timer { Interval = 200 })
                    {
                        answer.Tick += (sender, e) =>
                        {
                            foreach (Form box in OpenForms().Where(form => form.GetType().Name == "MessageBoxForm" && form.Visible && form.DialogResult == DialogResult.None))
                            {
                                questions.Add((string)Field(box, "msgbox_text") ?? "");
                                box.DialogResult = DialogResult.No;
                            }
                            Form progress = OpenForms().FirstOrDefault(form => form.GetType().Name == "TestRunProgressForm" && form.Visible);
                            if (!cancelled && progress != null)
                            {
                                cancelled = true;
                                Click(progress, "button_Cancel");
                            }
                        };
                        answer.Start();
                        result = Pumped("TestRunResultForm");
                    }
                    Assert.Single(questions);
                    Click(result, "buttonExit");
                    Assert.True(SpinWait.SpinUntil(() => ended, Wait), "the test run did not end");
                    main.BeginInvoke(new Action(() => Handler(main, "ExitMenuItem_Click", main)));
                    Click(WaitFor("ExitDialogForm"), "selectModeButton");
                    Assert.Equal(MainProcess.ExitSelection.SelectMode, start.End());
                }
                finally
                {
                    start.Stop(main);
                }
            }
        }

        /// <summary>The stand-in answers at once, and requests whose send codes are hidden get no answer: the line waits half a second
        /// for the addresses' answers instead of three, so that reads of many such requests end sooner.</summary>
        private static void ShortenAnswerWait(IEnumerable<int> addresses)
        {
            var line = (Selvaro.Framework.CommunicationEngine.Mnet.MonitorManager)typeof(MainProcess).GetField("monitorManager", Static).GetValue(null);
            foreach (int address in addresses)
            {
                line.SetTimeoutTime(address, 500);
            }
        }

        /// <summary>The first visible form of the type, at most Wait later, while this thread runs the completions posted to it
        /// (the progress screens' workers end on the thread that made the Windows Forms context: this one).</summary>
        private static Form Pumped(string typeName)
        {
            var watch = System.Diagnostics.Stopwatch.StartNew();
            Form form;
            while ((form = OpenForms().FirstOrDefault(open => open.GetType().Name == typeName && open.Visible)) == null && watch.Elapsed < Wait)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(form != null, typeName + " did not open");
            return form;
        }

        /// <summary>A converter that reports no model stops the connection at the unknown-model check: C00107 on the title screen, back
        /// to the mode selection, disconnected.</summary>
        [Fact]
        public void ConverterReportingNoModelStopsAtC00107()
        {
            using (var system = new StandIn("MnetSystem", "--units 51,1,2 --model none"))
            {
                Start start = new Start(system.Address);
                Form message = null;
                try
                {
                    message = WaitFor("MessageBoxForm");
                    string args = (string)typeof(MainProcess).GetMethod("GetMnetErrorMessage", Static).Invoke(null, new object[] { MNConverterConnect.RS232C });
                    Assert.Equal(MessageForm.CreateMessageText(MessageForm.MessageCode.C00107, args), Field(message, "msgbox_text"));
                    Assert.Equal(MNModel.UnKnown, MainProcess.mtNetLibrary.OpeMode.MnConverterInfo.MNConverterModel);
                    message.BeginInvoke(new Action(message.Close));
                    Assert.Equal(MainProcess.ExitSelection.SelectMode, start.End());
                    Assert.False(MainProcess.mtNetLibrary.IsConnect());
                }
                finally
                {
                    MainProcess.AbortThread();
                    start.Stop(null);
                    SpinWait.SpinUntil(() => !TitleScreenOpen(), Wait);
                }
            }
        }

        /// <summary>MainteToolMain behind the authentication on its own STA thread, then the start's later steps from the state it has
        /// built (the title screen shown, as before the check): display type, the mode selection's MN converter page (Local, the port
        /// mapped to the stand-in, the edition's first type) and ConnectAndShowMain, in MainteToolMain's order.</summary>
        private sealed class Start
        {
            private readonly Thread program;
            private object exit;
            private Exception error;

            public Start(string device)
            {
                Environment.SetEnvironmentVariable("MNET_COM5", device);
                string appData = Path.Combine(Path.GetTempPath(), "MainProgramOnlineTests");
                Directory.CreateDirectory(Path.Combine(appData, "Microsoft", "Windows", "Start Menu", "Programs", "初期導入用ツール"));
                Environment.SetEnvironmentVariable("APPDATA", appData);
                program = new Thread(() =>
                {
                    try
                    {
                        Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo(MConst.LANGUAGE.English);
                        MainProcess.MainteToolMain();
                        ((Thread)typeof(MainProcess).GetField("modalThread", Static).GetValue(null)).Join(Wait);
                        typeof(MainProcess).GetMethod("ShowTitleBack", Static).Invoke(null, new object[] { false });
                        typeof(MainProcess).GetMethod("SetValueDisplayType", Static).Invoke(null, null);
                        MainProcess.mtNetLibrary.InitializeUnitInfoManager();
                        var select = new SelectMonitorModeForm(MainProcess.FunctionBehavior.IFunctionModeSelect);
                        Assert.Equal(DialogResult.OK, select.ShowDialog(out OperateMode mode));
                        select.Dispose();
                        typeof(MainProcess).GetField("operateMode", Static).SetValue(null, mode);
                        MainProcess.GetOverrideOperateModes(mode).Single().Copy(mode);
                        MainProcess.mtNetLibrary.SetValueDispTypeModel(MainProcess.valueDisplayType);
                        MainProcess.mtNetLibrary.SetOperateMode(mode);
                        object[] args = { new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.SettingManager(), true, true };
                        exit = typeof(MainProcess).GetMethod("ConnectAndShowMain", Static).Invoke(null, args);
                    }
                    catch (Exception e)
                    {
                        error = e;
                    }
                }) { IsBackground = true };
                program.SetApartmentState(ApartmentState.STA);
                program.Start();

                Click(WaitFor("AuthenticationForm"), "cancelButton");
                Click(WaitFor("SelectDisplayTypeForm"), "buttonOK");
                Form select = WaitFor(nameof(SelectMonitorModeForm));
                select.Invoke(new Action(() =>
                {
                    var bar = (C1TopicBar)Field(select, "tbSettings");
                    bar.Pages[0].Expand();
                    typeof(C1TopicBar).GetMethod("OnLinkClick", Instance).Invoke(bar, new object[] { new C1TopicBarClickEventArgs(bar.Pages[0].Links[0], bar.Pages[0]) });
                    var ports = (ComboBox)Field(select, "m_comPort");
                    ports.SelectedItem = ports.Items.Cast<string>().First(port => port.Split(' ')[0] == "COM5");
                    ((ComboBox)Field(select, "cmbMnType")).SelectedIndex = 0;
                }));
                Click(select, "btRestoreSetting");
            }

            /// <summary>Waits for ConnectAndShowMain's return and gives its exit selection.</summary>
            public object End()
            {
                Assert.True(program.Join(Wait), "ConnectAndShowMain did not return");
                Assert.Null(error);
                return exit;
            }

            /// <summary>Closes a main window left open by a failed test and waits for the program thread.</summary>
            public void Stop(Form main)
            {
                if (program.IsAlive && main != null)
                {
                    main.BeginInvoke(new Action(main.Dispose));
                }
                program.Join(Wait);
            }
        }

        [System.Runtime.InteropServices.DllImport("libc")]
        private static extern int readlink(string path, byte[] buffer, int size);

        private static string Target(string link)
        {
            byte[] target = new byte[256];
            int length = readlink(link, target, target.Length);
            return length > 0 ? System.Text.Encoding.UTF8.GetString(target, 0, length) : null;
        }

        private static IEnumerable<ToolStripItem> Descendants(ToolStripItemCollection items) =>
            items.Cast<ToolStripItem>().Where(item => !(item is ToolStripSeparator))
                .SelectMany(item => new[] { item }.Concat(item is ToolStripMenuItem menu ? Descendants(menu.DropDownItems) : Enumerable.Empty<ToolStripItem>()));

        private static IEnumerable<Control> Controls(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(control => new[] { control }.Concat(Controls(control)));

        private static bool TitleScreenOpen() => OpenForms().Any(form => form.GetType().Name == "TitleBackForm");

        private static void Handler(Form form, string name, object sender) => form.GetType().GetMethod(name, Instance).Invoke(form, new[] { sender, EventArgs.Empty });

    }
}
