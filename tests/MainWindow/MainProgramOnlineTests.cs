using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MaintenanceTool.Tests.CommunicationEngine;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.BatchAcquisition;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Xunit;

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

        /// <summary>Behind the authentication, the MN converter mode connects to the M-NET system, opens the main window and polls its
        /// units; the batch acquisition screen opens from the main window laid out, and the exit dialog's answer ends the main window.</summary>
        [Fact]
        public void MnConverterModeOpensTheMainWindowPollsTheUnitsAndOpensBatchAcquisition()
        {
            using (var system = new StandIn("MnetSystem", "--units 51,1,2"))
            {
                Environment.SetEnvironmentVariable("MNET_COM5", system.Address);
                string appData = Path.Combine(Path.GetTempPath(), "MainProgramOnlineTests");
                Directory.CreateDirectory(Path.Combine(appData, "Microsoft", "Windows", "Start Menu", "Programs", "初期導入用ツール"));
                Environment.SetEnvironmentVariable("APPDATA", appData);
                object exit = null;
                Exception error = null;
                var program = new Thread(() =>
                {
                    try
                    {
                        Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo(MConst.LANGUAGE.English);
                        MainProcess.MainteToolMain();
                        ((Thread)typeof(MainProcess).GetField("modalThread", Static).GetValue(null)).Join(Wait);
                        // The start's steps after the check, in MainteToolMain's order, then the MN converter page's OK result.
                        typeof(MainProcess).GetMethod("SetValueDisplayType", Static).Invoke(null, null);
                        MainProcess.mtNetLibrary.InitializeUnitInfoManager();
                        var mode = new OperateMode { OnOffModeInfo = OperateMode.OnOffModeInfomation.OnlineMode, ConnectDevice = OperateMode.ConnectDeviceType.MnConverter };
                        mode.MnConverterInfo.ConnectType = MNConverterConnect.RS232C;
                        mode.MnConverterInfo.CommPortNo = 5;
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
                Form main = WaitFor("MainForm");
                try
                {
                    Assert.True(SpinWait.SpinUntil(() => !OpenForms().Any(form => form.GetType().Name == "TitleBackForm"), Wait), "the title screen stayed open");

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

                    main.BeginInvoke(new Action(() => Handler(main, "ExitMenuItem_Click", main)));
                    Click(WaitFor("ExitDialogForm"), "selectModeButton");
                    Assert.True(program.Join(Wait), "ConnectAndShowMain did not return");
                    Assert.Equal(MainProcess.ExitSelection.SelectMode, exit);
                    Assert.False(MainProcess.mtNetLibrary.IsConnect());
                }
                finally
                {
                    if (program.IsAlive)
                    {
                        main.BeginInvoke(new Action(main.Dispose));
                    }
                    program.Join(Wait);
                }
                Assert.Null(error);
            }
        }

        private static Form WaitFor(string typeName)
        {
            Form form = null;
            SpinWait.SpinUntil(() => (form = OpenForms().FirstOrDefault(f => f.GetType().Name == typeName && f.Visible)) != null, Wait);
            Assert.True(form != null, typeName + " did not open");
            return form;
        }

        /// <summary>The open forms; the program's threads open and close forms while the list is read, and such a read is tried again.</summary>
        private static Form[] OpenForms()
        {
            while (true)
            {
                try { return Application.OpenForms.Cast<Form>().ToArray(); }
                catch (InvalidOperationException) { }
            }
        }

        private static object Field(object owner, string name) => owner.GetType().GetField(name, Instance).GetValue(owner);

        private static void Handler(Form form, string name, object sender) => form.GetType().GetMethod(name, Instance).Invoke(form, new[] { sender, EventArgs.Empty });

        private static void Click(Form form, string button) =>
            form.BeginInvoke(new Action(() => ((Button)(form.GetType().GetField(button, Instance)?.GetValue(form) ?? form.Controls.Find(button, true)[0])).PerformClick()));
    }
}
