/*
 * Runs MainProcess's start sequences on an STA thread while the test thread answers their dialogs
 * through FormDriver's WaitFor and Click, then checks the message shown, the ports offered, the
 * connection and the ExitSelection returned. Each test points MNET_COM6 at a StandIn's Address and
 * reaches the start's private steps by reflection with the Static flags. Any exception on the
 * start thread lands in error, which is asserted null only after Stop has ended that thread. The
 * constructor redirects APPDATA and installs a Windows Forms context, and Dispose puts the shared
 * static and environment state back.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MaintenanceTool.Tests.CommunicationEngine;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Xunit;
using static MaintenanceTool.Tests.FormDriver;

namespace MaintenanceTool.Tests.Start
{
    /// <summary>The support tool's start (MainProcess.SupportToolMain, as the ShutOffValveTool launcher calls it) and the USB serial cable
    /// mode, each behind the authentication: the tests run the start's later steps from the state the start has built.</summary>
    public class SupportToolAndUsbCableTests : IDisposable
    {
        /// <summary>
        /// Bounds every join and the spin on the terminal process, so a stuck start fails an
        /// assertion instead of hanging the run.
        /// </summary>
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(60);
        /// <summary>
        /// Only non-public members: Call and the field reads here never find a public static member
        /// of MainProcess.
        /// </summary>
        private const BindingFlags Static = BindingFlags.Static | BindingFlags.NonPublic;
        private const BindingFlags Instance = BindingFlags.Instance | BindingFlags.NonPublic;
        /// <summary>
        /// Read when the test object is built, so Dispose can restore whatever limit a start sets.
        /// </summary>
        private readonly object oldUpperLimit = typeof(MainProcess).GetField("validityUpperLimit", Static).GetValue(null);
        /// <summary>
        /// May be null if APPDATA was unset; SetEnvironmentVariable with null then removes the
        /// variable again in Dispose.
        /// </summary>
        private readonly string oldAppData = Environment.GetEnvironmentVariable("APPDATA");
        /// <summary>
        /// Written only by StartSta's wrapper; a reflected call's exception arrives wrapped in a
        /// TargetInvocationException, and a failed Assert inside the start lambda lands here too.
        /// </summary>
        private Exception error;

        public SupportToolAndUsbCableTests()
        {
            // The context is per thread, so each test's constructor installs it again on the
            // thread that runs the test.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // A fixed name, shared by both tests and left between runs; CreateDirectory does not
            // fail when the folder already exists.
            string appData = Path.Combine(Path.GetTempPath(), nameof(SupportToolAndUsbCableTests));
            // CreateDirectory builds every missing level, so the whole Start Menu path exists
            // under the redirected folder.
            Directory.CreateDirectory(Path.Combine(appData, "Microsoft", "Windows", "Start Menu", "Programs", "初期導入用ツール"));
            // A process-wide change: the start threads see it too until Dispose restores it.
            Environment.SetEnvironmentVariable("APPDATA", appData);
        }

        /// <summary>The support tool's state stays static: the main program's tests after these run as the maintenance tool again.</summary>
        public void Dispose()
        {
            // The title screen a start leaves open (the support tool's stays behind its valve screen) is ended here: a title thread left
            // running would dispose the next start's title screen (MainProcess.TitleBack) from its own thread when that one is stopped.
            Call("AbortThread");
            ((Thread)typeof(MainProcess).GetField("modalThread", Static).GetValue(null))?.Join(Wait);
            typeof(MainProcess).GetField("supportToolInfo", Static).SetValue(null, null);
            typeof(MainProcess).GetField("validityUpperLimit", Static).SetValue(null, oldUpperLimit);
            Environment.SetEnvironmentVariable("APPDATA", oldAppData);
            // Removes the variable so a later test does not reach the address of a StandIn that is
            // already disposed.
            Environment.SetEnvironmentVariable("MNET_COM6", null);
            // UseWaitCursor is application-wide, and a start can leave it set.
            Application.UseWaitCursor = false;
        }

        [Fact]
        public void SupportToolStartsBehindTheSwitchAndConnectsToTheShutOffValveScreen()
        {
            using (var system = new StandIn("MnetSystem", "--units 51,1"))
            {
                // The test thread later picks COM6 in the tool selection, the port this variable
                // names.
                Environment.SetEnvironmentVariable("MNET_COM6", system.Address);
                string message = null;
                string[] ports = null;
                object exit = null;
                bool connected = false;
                var program = StartSta(() =>
                {
                    // Without /MntTool (the test runner's command line has none) the start refuses with C00115.
                    MainProcess.SupportToolMain(new MainProcess.SupportToolInfo("Ver.{0}", typeof(MainProcess).Assembly));
                    // The start's steps after that check, in SupportToolMain's order; the authentication is cancelled.
                    Call("ShowTitleBack", false);
                    // Held in an array so the same SettingManager goes on to ConnectAndShowMain as
                    // setting[0].
                    object[] setting = { new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.SettingManager() };
                    Assert.False((bool)typeof(MainProcess).GetMethod("InitializeSetting", Static).Invoke(null, setting));
                    // Ends the title thread and waits for it before the tool selection opens its
                    // own dialog on this thread.
                    Call("AbortThread");
                    ((Thread)typeof(MainProcess).GetField("modalThread", Static).GetValue(null)).Join(Wait);
                    Application.UseWaitCursor = false;
                    Call("SetValueDisplayType");
                    MainProcess.mtNetLibrary.InitializeUnitInfoManager();
                    var select = new SelectToolForm();
                    // Blocks this thread until the test thread clicks okBtn; port 6 must be in the
                    // list the dialog returns.
                    Assert.Equal(DialogResult.OK, select.ShowDialog(out OperateMode mode, out List<int> portList));
                    Assert.Contains(6, portList);
                    // First throws if MainProcess offers no override mode; that exception then
                    // ends up in error.
                    MainProcess.GetOverrideOperateModes(mode).First().Copy(mode);
                    typeof(MainProcess).GetField("operateMode", Static).SetValue(null, mode);
                    MainProcess.mtNetLibrary.SetValueDispTypeModel(MainProcess.valueDisplayType);
                    MainProcess.mtNetLibrary.SetOperateMode(mode);
                    // The result comes back boxed as an ExitSelection and is compared after the
                    // thread ends.
                    exit = typeof(MainProcess).GetMethod("ConnectAndShowMain", Static).Invoke(null, new object[] { setting[0], true, true });
                });
                try
                {
                    Form box = WaitFor("MessageBoxForm");
                    message = (string)box.GetType().GetField("msgbox_text", Instance).GetValue(box);
                    // The box belongs to the start thread, so it is closed there; BeginInvoke
                    // keeps the test thread from waiting on it.
                    box.BeginInvoke(new Action(box.Close));
                    Click(WaitFor("AuthenticationForm"), "cancelButton");
                    Click(WaitFor("SelectDisplayTypeForm"), "buttonOK");
                    Form tool = WaitFor("SelectToolForm");
                    // Invoke runs synchronously on the dialog's thread, so ports is filled and
                    // COM6 selected before okBtn is clicked.
                    tool.Invoke(new Action(() =>
                    {
                        var combo = (ComboBox)Field(tool, "pihcComboBox");
                        ports = combo.Items.Cast<string>().ToArray();
                        combo.SelectedItem = "COM6";
                    }));
                    Click(tool, "okBtn");
                    Form valve = WaitFor("ShutOffValveConnectInfoForm");
                    // Read while the valve screen is still open; the last assertion checks that
                    // closing it disconnected the library.
                    connected = MainProcess.mtNetLibrary.IsConnect();
                    Click(valve, "btnClose");
                    Assert.True(program.Join(Wait), "ConnectAndShowMain did not return");
                }
                finally
                {
                    // Does nothing when the start has already returned; otherwise closes its forms
                    // so the thread can end.
                    Stop(program);
                }
                Assert.Null(error);
                Assert.Equal(MessageForm.CreateMessageText(MessageForm.MessageCode.C00115), message);
                Assert.Contains("COM6", ports);
                Assert.True(connected);
                Assert.Equal(MainProcess.ExitSelection.SelectMode, exit);
                Assert.False(MainProcess.mtNetLibrary.IsConnect());
            }
        }

        [Fact]
        public void UsbSerialCableModeStartsTheTerminalProgramAndGoesOnToTheConversionRun()
        {
            using (var system = new StandIn("MnetSystem", "--units 51"))
            {
                Environment.SetEnvironmentVariable("MNET_COM6", system.Address);
                string message = null;
                object exit = null;
                var program = StartSta(() =>
                {
                    // Both cultures of the start thread are set before MainteToolMain builds any
                    // form on it.
                    Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo(MConst.LANGUAGE.English);
                    MainProcess.MainteToolMain();
                    // The start's steps after the authentication, then the USB serial cable page's OK result for COM6.
                    Call("SetValueDisplayType");
                    MainProcess.mtNetLibrary.InitializeUnitInfoManager();
                    // Online through the converter, with USB serial conversion active on port 6,
                    // the port MNET_COM6 names.
                    var mode = new OperateMode { OnOffModeInfo = OperateMode.OnOffModeInfomation.OnlineMode, ConnectDevice = OperateMode.ConnectDeviceType.MnConverter };
                    mode.UsbSerialConversionInformation.IsActive = true;
                    mode.UsbSerialConversionInformation.ComPortNo = 6;
                    // The field holds this same object, so the override copied into mode
                    // afterwards still shows through the field.
                    typeof(MainProcess).GetField("operateMode", Static).SetValue(null, mode);
                    MainProcess.GetOverrideOperateModes(mode).First().Copy(mode);
                    MainProcess.mtNetLibrary.SetValueDispTypeModel(MainProcess.valueDisplayType);
                    MainProcess.mtNetLibrary.SetOperateMode(mode);
                    object[] args = { new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.SettingManager(), true, true };
                    exit = typeof(MainProcess).GetMethod("ConnectAndShowMain", Static).Invoke(null, args);
                });
                try
                {
                    Click(WaitFor("AuthenticationForm"), "cancelButton");
                    Click(WaitFor("SelectDisplayTypeForm"), "buttonOK");
                    // The conversion run finds no unit to translate (the attribute request's send code is hidden) and says so.
                    Form box = WaitFor("MessageBoxForm");
                    message = (string)box.GetType().GetField("msgbox_text", Instance).GetValue(box);
                    // The terminal is a process of its own: it shows in /proc under its name once mono has started it.
                    Assert.True(SpinWait.SpinUntil(() => Terminals().Any(arguments => arguments.EndsWith("6")), Wait), "the terminal program did not start");
                    // Closing the box lets the conversion run finish and ConnectAndShowMain
                    // return.
                    box.BeginInvoke(new Action(box.Close));
                    Assert.True(program.Join(Wait), "ConnectAndShowMain did not return");
                }
                finally
                {
                    Stop(program);
                    // Numeric /proc entries are process ids; every process whose command line
                    // holds the terminal's name is killed, wherever it started.
                    foreach (int pid in Directory.GetDirectories("/proc").Select(Path.GetFileName).Where(name => name.All(char.IsDigit)).Select(int.Parse))
                    {
                        if (Arguments(pid).Contains("hh_terminal_v1_00.exe")) System.Diagnostics.Process.GetProcessById(pid).Kill();
                    }
                }
                Assert.Null(error);
                Assert.Equal(MessageForm.CreateMessageText(MessageForm.MessageCode.C00107, Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorMain_002), message);
                Assert.Equal(MainProcess.ExitSelection.SelectMode, exit);
            }
        }

        /// <summary>The command lines of the running terminal programs (the stand-in started from the program folder's IsItToUseANoIppo).</summary>
        private static string[] Terminals() =>
            Directory.GetDirectories("/proc").Select(Path.GetFileName).Where(name => name.All(char.IsDigit))
                .Select(pid => Arguments(int.Parse(pid))).Where(arguments => arguments.Contains("IsItToUseANoIppo/hh_terminal_v1_00.exe")).ToArray();

        /// <summary>
        /// Gives an empty string for a process that ends, or cannot be read, between the listing
        /// and the read.
        /// </summary>
        private static string Arguments(int pid)
        {
            // cmdline separates arguments with NUL bytes; they become spaces and the trailing one
            // is trimmed.
            try { return File.ReadAllText("/proc/" + pid + "/cmdline").Replace('\0', ' ').Trim(); }
            catch (IOException) { return ""; }
            catch (UnauthorizedAccessException) { return ""; }
        }

        /// <summary>
        /// Picks the first non-public static method with that name and argument count; a call with
        /// no arguments matches only a parameterless overload.
        /// </summary>
        private static void Call(string name, params object[] args) =>
            typeof(MainProcess).GetMethods(Static).First(method => method.Name == name && method.GetParameters().Length == args.Length).Invoke(null, args);

        private Thread StartSta(ThreadStart start)
        {
            // A background STA thread: Windows Forms dialogs need the apartment, and a stuck start
            // does not keep the test host alive.
            var thread = new Thread(() => { try { start(); } catch (Exception e) { error = e; } }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return thread;
        }

        /// <summary>A start left waiting on a dialog after a failed step: its open forms are closed so that the thread ends.</summary>
        private static void Stop(Thread program)
        {
            if (!program.IsAlive) return;
            // Copied to an array first, since disposing forms changes OpenForms; each form is
            // disposed on its own thread, and the join below stays bounded.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                form.BeginInvoke(new Action(form.Dispose));
            }
            program.Join(Wait);
        }
    }
}
