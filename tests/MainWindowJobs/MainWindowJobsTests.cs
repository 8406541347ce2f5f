/*
 * Drives the main window's menu and function-button handlers, and the screens they open, against
 * recording fakes instead of a live M-NET link and MN converter. The constructor builds a library
 * over a fresh temp folder, puts the two fakes into its private fields by reflection, sets online
 * MN-converter mode, fills the static state the window reads and shows the window. Tests call
 * private handlers by name, then drive each modal screen through WhileOpen. WhileOpen runs step
 * functions on a timer tick inside the modal loop and closes whatever is left open so that the
 * handler returns. Assertions then compare the commands and settings the fakes recorded, in order.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.OperationMonitor;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using MaintenanceTool.Tests.Offline;
using Xunit;
using BatchMonitor = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.BatchAcquisition.Monitor.Monitor;
using MainFormType = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.MainForm;
using Res = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources;

namespace MaintenanceTool.Tests.MainWindowJobs
{
    /// <summary>The main window's menu and function-button jobs, driven through their handlers on a main window over a library whose
    /// M-NET records each request (and gives no reply) and whose MN converter error-report interface is a recording converter.</summary>
    public class MainWindowJobsTests : IDisposable
    {
        /// <summary>
        /// Private instance members only; every handler, field and property lookup below goes
        /// through these flags.
        /// </summary>
        private const BindingFlags Instance = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>
        /// Stands in for the monitor manager. Polls are recorded as "address:command" and answered
        /// from a per-address queue, requests sent together come back unanswered, and the attribute
        /// exchange is answered from Attributes.
        /// </summary>
        class RecordingManager : MonitorManager
        {
            /// <summary>
            /// Each poll adds one entry, e.g. an empty command polled at address 60 gives "60:".
            /// Tests compare the whole list, order included.
            /// </summary>
            public readonly List<string> Sent = new List<string>();
            /// <summary>Replies of a unit's polls in turn (no reply once used up).</summary>
            public readonly Dictionary<int, Queue<string>> Replies = new Dictionary<int, Queue<string>>();
            /// <summary>
            /// Built with the MN converter device type, matching the operate mode the test
            /// constructor sets on the library.
            /// </summary>
            public RecordingManager() : base(null, null, OperateMode.ConnectDeviceType.MnConverter, null) { }
            public override string Polling(string cmd, int address)
            {
                // The lock keeps each append whole if polls arrive from more than one thread.
                lock (Sent) Sent.Add(address + ":" + cmd);
                // Replies[1] holding three texts gives them, in order, to the first three polls of
                // address 1. Every later poll, and every poll of an address with no queue, gets
                // null.
                return Replies.TryGetValue(address, out Queue<string> replies) && replies.Count != 0 ? replies.Dequeue() : null;
            }
            /// <summary>Requests sent together (a unit's individual monitor, settings) get no reply.</summary>
            public override CommandSet MultiPolling(CommandSet cmds) => cmds;
            /// <summary>A unit's answer to the attribute request (sent, then received), as the units made known would give it.</summary>
            public readonly Dictionary<int, string> Attributes = new Dictionary<int, string>();
            /// <summary>
            /// Succeeds (1) only for addresses given an answer through MakeKnown; any other address
            /// fails (-1), so no unit seems to answer there.
            /// </summary>
            public override int Transmit(string cmd, int address, bool isAckNoWait) => Attributes.ContainsKey(address) ? 1 : -1;
            /// <summary>
            /// The dictionary indexer throws for an address never added, so Receive only holds up
            /// after a Transmit that returned 1. A stored null answer gives -1.
            /// </summary>
            public override int Receive(int address, out string rxCommand) => (rxCommand = Attributes[address]) == null ? -1 : 0;
            /// <summary>
            /// Nothing is ever buffered, so there is nothing to clear.
            /// </summary>
            public override void ClearRxBuffer(int address) { }
        }

        /// <summary>An MN converter's error-report functions: reads give the values set here, settings are recorded.</summary>
        class RecordingConverter : IErrorReport
        {
            /// <summary>
            /// Only setting calls land here, never reads, so tests can compare the list with the
            /// exact sequence of settings sent.
            /// </summary>
            public readonly List<string> Calls = new List<string>();
            /// <summary>
            /// Starts in Maintenance; SetMode overwrites it, so a later MonMode reads back the mode
            /// just set.
            /// </summary>
            public MNModeType Mode = MNModeType.Maintenance;
            /// <summary>
            /// Empty history; ClearErrorLog resets it to empty again.
            /// </summary>
            public ErrorReportHistoryRecord[] Log = new ErrorReportHistoryRecord[0];
            /// <summary>
            /// Records the call and reports success, so every recorded setting looks accepted to
            /// the caller.
            /// </summary>
            bool Call(string call) { Calls.Add(call); return true; }
            /// <summary>
            /// The version 2.00 read here, with the Maintenance mode, is what the mode-setting test
            /// expects in the status text.
            /// </summary>
            public bool MonVersion(out string version) { version = "2.00"; return true; }
            public bool MonMode(out MNModeType mnMode, out MNModel mnModel) { mnMode = Mode; mnModel = MNModel.UnKnown; return true; }
            public bool SetMode(MNModeType mnMode) { Mode = mnMode; return Call("SetMode " + mnMode); }
            /// <summary>
            /// Address reads fail and address writes fail without being recorded.
            /// </summary>
            public bool MonMnetAddress(out int address) { address = 0; return false; }
            public bool SetMnetAddress(int address) { return false; }
            public bool MonModem(out int callingTime, out int redialInterval, out bool enableRetry, out int redialCount, out int responseTimeoutTime, out ServerOrTool serverOrToolSelection, out int dataResendCount)
            {
                // The option screen shows these values and sends them back. With only the redial
                // count changed to 4, SetModem records "SetModem 3 10 True 4 30 1"; the
                // server-or-tool choice is read but SetModem takes no such argument.
                callingTime = 3; redialInterval = 10; enableRetry = true; redialCount = 2; responseTimeoutTime = 30; serverOrToolSelection = ServerOrTool.Server; dataResendCount = 1;
                return true;
            }
            public bool SetModem(int callingTime, int redialInterval, bool enableRetry, int redialCount, int responseTimeoutTime, int dataResendCount)
            { return Call(string.Join(" ", "SetModem", callingTime, redialInterval, enableRetry, redialCount, responseTimeoutTime, dataResendCount)); }
            public bool MonTelNo(out MNConverterModemTone tone, out bool enableInactivityTimeout, out int sRegisterNo, out int timeoutTime, out string phoneNo)
            { tone = MNConverterModemTone.PB; enableInactivityTimeout = false; sRegisterNo = 0; timeoutTime = 1; phoneNo = ""; return true; }
            /// <summary>
            /// Only the phone number is kept in the record.
            /// </summary>
            public bool SetTelNo(MNConverterModemTone tone, bool enableInactivityTimeout, int sRegisterNo, int timeoutTime, string phoneNo) { return Call("SetTelNo " + phoneNo); }
            /// <summary>
            /// "site" is what the mode screen puts into its site-name box.
            /// </summary>
            public bool MonText(out string text) { text = "site"; return true; }
            public bool SetText(string text) { return Call("SetText " + text); }
            /// <summary>
            /// Returns 16 null entries with target All.
            /// </summary>
            public bool MonErrorCode(out ErrorReportTarget target, out string[] errorCodeList) { target = ErrorReportTarget.All; errorCodeList = new string[16]; return true; }
            /// <summary>
            /// Empty codes are dropped: with 1302 and 4115 filled and the other slots empty this
            /// records "SetErrorCode ErrorCode 1302,4115". Reading Length assumes every entry is
            /// non-null.
            /// </summary>
            public bool SetErrorCode(ErrorReportTarget target, string[] errorCodeList) { return Call("SetErrorCode " + target + " " + string.Join(",", errorCodeList.Where(c => c.Length != 0))); }
            /// <summary>
            /// Mask-code and unit-list reads and writes all fail and record nothing.
            /// </summary>
            public bool MonMaskCode(out string[] maskCodeList) { maskCodeList = null; return false; }
            public bool SetMaskCode(string[] maskCodeList) { return false; }
            public bool MonUnit(out bool[] unitList) { unitList = null; return false; }
            public bool SetUnit(bool[] unitList) { return false; }
            public bool ClearUnit() { return Call("ClearUnit"); }
            /// <summary>
            /// 15 is the value the option test waits to see in the minimum report time box before
            /// it edits anything.
            /// </summary>
            public bool MonReportTime(out int minReportTime) { minReportTime = 15; return true; }
            public bool SetReportTime(int minimumReportTime) { return Call("SetReportTime " + minimumReportTime); }
            public bool DisableErrorReport() { return Call("DisableErrorReport"); }
            public bool ReqErrorReport() { return Call("ReqErrorReport"); }
            /// <summary>
            /// Every monitoring request reports the ErrorPhone result.
            /// </summary>
            public bool MonErrorReport(out ErrorReportResult retReportResult, int timeout) { retReportResult = ErrorReportResult.ErrorPhone; return true; }
            public bool MonErrorLog(out ErrorReportHistoryRecord[] reportHistory) { reportHistory = Log; return true; }
            /// <summary>
            /// Empties the history before recording the call, so a later MonErrorLog reads nothing.
            /// </summary>
            public bool ClearErrorLog() { Log = new ErrorReportHistoryRecord[0]; return Call("ClearErrorLog"); }
            /// <summary>
            /// Reset and serial-protocol requests fail and record nothing.
            /// </summary>
            public bool ReqMncReset() { return false; }
            public bool SetSerialProtocol(SerialDataBaudRate baudRate, Parity parity, SerialDataLength dataBits, StopBits stopBits, int timeout) { return false; }
        }

        /// <summary>
        /// xUnit makes a new instance for each test, so each test starts with empty fakes, a fresh
        /// library and a fresh window.
        /// </summary>
        private readonly RecordingManager manager = new RecordingManager();
        private readonly RecordingConverter converter = new RecordingConverter();
        /// <summary>
        /// Library over the temp folder, with the two fakes put into its private fields.
        /// </summary>
        private readonly MainteToolNetLibrary library;
        /// <summary>
        /// Main window under test, shown in the constructor and disposed after each test.
        /// </summary>
        private readonly MainFormType main;

        public MainWindowJobsTests()
        {
            // Installs a Windows Forms synchronization context on the test thread, so work the
            // forms post back runs on this thread's message loop.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // A random file name gives each test its own folder.
            string dir = Path.Combine(Path.GetTempPath(), "mtjobs" + Path.GetRandomFileName());
            // The name carries an hourly timestamp, and the one folder serves as both directory
            // arguments.
            library = new MainteToolNetLibrary("MT" + DateTime.Now.ToString("yyyyMMddHH"), dir, dir, false, false, false, false, MtNetModeKind.MainteTool);
            // The fakes must be in place before the window is built, so everything it sets up
            // talks to them and not to a real link.
            typeof(MainteToolNetLibrary).GetField("MonManager", Instance).SetValue(library, manager);
            typeof(MainteToolNetLibrary).GetField("ErrorReportIF", Instance).SetValue(library, converter);
            // Online over the MN converter, which the converter and M-NET screens take as their
            // connection.
            library.SetOperateMode(new OperateMode { OnOffModeInfo = OperateMode.OnOffModeInfomation.OnlineMode, ConnectDevice = OperateMode.ConnectDeviceType.MnConverter });
            // Static and shared by every test in the process, so each constructor sets it again.
            MainProcess.mtNetLibrary = library;
            // Sets the private static field functionBehavior from the factory.
            typeof(MainProcess).GetField("functionBehavior", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, new FunctionBehaviorFactory().dfk());
            // the display units the start sets (SetValueDisplayType), when no start has run before
            MainProcess.valueDisplayType = MainProcess.valueDisplayType ?? new ValueDisplayTypeModel(ValueDisplayTypeModel.TempDisplayType.Celcius,
                ValueDisplayTypeModel.PressureDisplayType.OfSystem, ValueDisplayTypeModel.CapacityDisplayType.OfSystem, ValueDisplayTypeModel.ProductBrandDisplayType.MELVIRIXELECTRIC);
            // Built only after all static state is in place. Showing it makes it a visible open
            // form like the screens the handlers open.
            main = new MainFormType(true, false);
            main.Show();
        }

        public void Dispose()
        {
            // Closes the window together with any screens it owns.
            main.Dispose();
        }

        /// <summary>
        /// Calls a private handler by name with (sender, EventArgs.Empty); the sender defaults to
        /// the window. Exceptions the handler throws come back wrapped in a
        /// TargetInvocationException.
        /// </summary>
        private void Handler(string name, object sender = null) =>
            main.GetType().GetMethod(name, Instance).Invoke(main, new[] { sender ?? main, EventArgs.Empty });

        /// <summary>
        /// Looks the field up on the owner's runtime type, so a private field declared only in a
        /// base class is not found.
        /// </summary>
        private T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, Instance).GetValue(owner);

        /// <summary>
        /// The newest visible open form of that type name, or null. The snapshot keeps the
        /// enumeration stable while forms open and close.
        /// </summary>
        internal static Form Open(string typeName) =>
            Application.OpenForms.Cast<Form>().ToArray().LastOrDefault(f => f.GetType().Name == typeName && f.Visible);

        /// <summary>
        /// Posted, so the click runs after the current tick returns. A click that opens its own
        /// modal screen then nests inside the message loop instead of blocking the step. Single
        /// throws unless exactly one control has that name.
        /// </summary>
        internal static void Click(Form form, string button) =>
            form.BeginInvoke(new Action(() => ((Button)form.Controls.Find(button, true).Single()).PerformClick()));

        /// <summary>The text of an open message box (Mono's MessageBoxForm), then answers it.</summary>
        internal static string Answer(DialogResult answer)
        {
            // Message boxes are looked up by this form type name; none open gives null, so the
            // step is retried on a later tick.
            Form box = Open("MessageBoxForm");
            if (box == null)
            {
                return null;
            }
            // The text is read before the answer is posted, while the box is still open.
            string text = (string)FormDriver.Field(box, "msgbox_text");
            // Setting DialogResult on a modal form closes it, and the caller of the box then gets
            // this answer.
            box.BeginInvoke(new Action(() => box.DialogResult = answer));
            return text;
        }

        /// <summary>Runs a handler that opens modal screens; each step runs on a timer tick inside the modal loop and returns true when done.</summary>
        internal static void WhileOpen(Action handler, params Func<bool>[] steps)
        {
            // Index of the next step still to succeed.
            int step = 0;
            // Only the first exception is kept.
            Exception error = null;
            var watch = Stopwatch.StartNew();
            // A Windows Forms timer ticks on this thread's message loop, including the nested loop
            // of ShowDialog or a message box, so steps run while the handler is blocked inside a
            // modal screen.
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                // Skips a tick that arrives while a step is still running, e.g. when a step pumps
                // messages, so steps never run nested.
                bool busy = false;
                timer.Tick += (sender, e) =>
                {
                    if (busy)
                    {
                        return;
                    }
                    busy = true;
                    try
                    {
                        // At most one step runs per tick; a step that returns false is retried on
                        // the next tick, and after 30 seconds no further step runs.
                        if (step < steps.Length && watch.Elapsed < TimeSpan.FromSeconds(30) && steps[step]())
                        {
                            step++;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A throwing step ends the run: its exception is kept and the step index
                        // jumps to the end, so the forms get closed below.
                        error = error ?? ex;
                        step = steps.Length;
                    }
                    // Once all steps are done or time is up, this runs on each later tick until
                    // the handler returns.
                    if (step == steps.Length || watch.Elapsed >= TimeSpan.FromSeconds(30))
                    {
                        // close whatever the handler left open so that it returns
                        foreach (Form form in Application.OpenForms.Cast<Form>().ToArray().Where(f => f.Modal))
                        {
                            // Each modal form is closed by a posted call, which lets the handler's
                            // ShowDialog calls return one after another.
                            form.BeginInvoke(new Action(form.Close));
                        }
                    }
                    busy = false;
                };
                timer.Start();
                // Runs synchronously. Ticks only happen while messages are pumped, so a handler
                // that shows no modal screen returns at once unless it pumps messages itself, as
                // the SpinWait loops with DoEvents in two tests do.
                handler();
                timer.Stop();
            }
            if (error != null)
            {
                // Step failures are rethrown after the handler has returned, with the failing step
                // number attached.
                throw new Exception("step " + step, error);
            }
            // A timeout shows as the number of the step that never succeeded.
            Assert.True(step == steps.Length, "stopped at step " + step);
        }

        [Fact]
        public void ErrorReportModeSettingShowsTheModeChecksTheCodesAndSendsTheSettingToTheConverter()
        {
            string message = null;
            Form form = null;
            // The first step waits until the status label is filled, which happens once the screen
            // has read the converter's values.
            WhileOpen(() => Handler("ErrorReportModeSettingMenuItem_Click"),
                () => (form = Open("ErrorReportModeSettingForm")) != null && form.Controls.Find("lblStatus", true)[0].Text.Length != 0,
                () =>
                {
                    // Status text from the version 2.00 and Maintenance mode that the converter
                    // reports.
                    Assert.Equal("ErrorReportModeSettingForm_StatusBar_MNCver2_MaintMode", form.Controls.Find("lblStatus", true)[0].Text);
                    Assert.Equal("site", form.Controls.Find("txtSiteName", true)[0].Text);
                    ((RadioButton)form.Controls.Find("rdoTargetErrorCode", true)[0]).Checked = true;
                    // Entering the same code twice should be refused by the input check.
                    form.Controls.Find("txtErrorCode1", true)[0].Text = "1302";
                    form.Controls.Find("txtErrorCode2", true)[0].Text = "1302";
                    Click(form, "btnSendSetting");
                    return true;
                },
                () => (message = Answer(DialogResult.OK)) != null,
                () =>
                {
                    // the same code twice is refused before anything is sent
                    Assert.Equal("ErrorReportModeSettingForm_MsgInputCheckErr_ErrCodeConflict1", message);
                    // No settings are recorded before the input check has passed.
                    Assert.Empty(converter.Calls);
                    form.Controls.Find("txtErrorCode2", true)[0].Text = "4115";
                    Click(form, "btnSendSetting");
                    return true;
                },
                () => Answer(DialogResult.Yes) != null,
                () => (message = Answer(DialogResult.OK)) != null);
            Assert.Equal("ErrorReportModeSettingForm_MsgSendSettingCompleted1", message);
            // Codes, then site text, then the mode, which changes from Maintenance to ErrorReport.
            Assert.Equal(new[] { "SetErrorCode ErrorCode 1302,4115", "SetText site", "SetMode ErrorReport" }, converter.Calls);
        }

        [Fact]
        public void ErrorReportOptionSettingReadsTheModemOptionsAndSendsThemBack()
        {
            string message = null;
            Form form = null;
            WhileOpen(() => Handler("ErrorReportOptionSettingMenuItem_Click"),
                () => (form = Open("ErrorReportOptionSettingForm")) != null && ((NumericUpDown)form.Controls.Find("nudMinimumReportTime", true)[0]).Value == 15,
                () =>
                {
                    ((NumericUpDown)form.Controls.Find("nudRedialCount", true)[0]).Value = 4;
                    Click(form, "btnSend");
                    return true;
                },
                () => Answer(DialogResult.Yes) != null,
                () => (message = Answer(DialogResult.OK)) != null);
            Assert.Equal("ErrorReportOptionSettingForm_TransmissionCompleted", message);
            // Every modem value is echoed from MonModem except the redial count, which becomes 4.
            // The report time is sent again unchanged.
            Assert.Equal(new[] { "SetModem 3 10 True 4 30 1", "SetReportTime 15" }, converter.Calls);
        }

        [Fact]
        public void AHCStateMonitorReadsThePortsOfTheChosenUnit()
        {
            // Makes a unit known at address 60 so that the address screen offers it.
            library.UnitInfoManager.CreateUnit(60, 179, 1, 1);
            Form form = null;
            WhileOpen(() => Handler("AHCStateMonitorMenuItem_Click"),
                () =>
                {
                    // The address chooser comes first; its OK button is found by its text and
                    // clicked through a posted call.
                    Form address = Open("ChangeAdrForm");
                    if (address == null) return false;
                    address.BeginInvoke(new Action(() => address.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick()));
                    return true;
                },
                () => (form = Open("AHCStatusMonitorForm")) != null && manager.Sent.Count >= 3,
                () =>
                {
                    Assert.Equal("60", form.Controls.Find("txtAddress", true)[0].Text);
                    // The port grid has 20 rows, though no poll gets a reply.
                    Assert.Equal(20, ((DataGridView)form.Controls.Find("dgvPortStatus", true)[0]).Rows.Count);
                    return true;
                });
            // input ports, output ports and analog outputs of address 60; their send codes are hidden texts (empty)
            Assert.Equal(new[] { "60:", "60:", "60:" }, manager.Sent);
        }

        [Fact]
        public void DemandIFLevelMonitorReadsTheLevelsOfTheUnitAndShowsNothingWithoutAReply()
        {
            var form = new DemandIFLevelMonitorForm();
            // The screen is opened directly for address 70, where no reply is queued.
            WhileOpen(() => form.ShowDemandIFLevelMonitorForm(main, 70),
                () => manager.Sent.Count == 1 && Open("DemandIFLevelMonitorForm") != null,
                () =>
                {
                    Assert.Equal("70", form.Controls.Find("txtAddress", true)[0].Text);
                    // Polling returned null, so the level box stays empty.
                    Assert.Equal("", form.Controls.Find("txtIFLevel", true)[0].Text);
                    return true;
                });
            form.Dispose();
            // Exactly one poll, with an empty command, at address 70.
            Assert.Equal(new[] { "70:" }, manager.Sent);
        }

        /// <summary>The LAN connection notice that the monitor start shows turns to its second page on Next.</summary>
        [Fact]
        public void LanConnectionNoticeNextTurnsToTheSecondPage()
        {
            var form = new LanConnectionMessageForm();
            // Shown modal over the window; the last step holds until the second panel is visible.
            WhileOpen(() => form.ShowDialog(main),
                () => Open("LanConnectionMessageForm") != null,
                () =>
                {
                    Click(form, "Button_Next");
                    return true;
                },
                () => form.Visible && Field<Panel>(form, "Panel_Message2").Visible);
            form.Dispose();
        }

        /// <summary>The copied window stays with the clipboard after the copy: asked for it later (under Mono a reader asks the X server,
        /// which asks the clipboard's owner, this program, to hand the image over, as for another program), the image is served.</summary>
        [Fact]
        public void ClipboardCopyIsServedToALaterReader()
        {
            string message = null;
            // The copy handler confirms with a message box, which is answered OK.
            WhileOpen(() => Handler("ClipboardMenuItem_Click"), () => (message = Answer(DialogResult.OK)) != null);
            Assert.Equal(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Print_Clipboard_OK, message);
            // Checked after the handler has returned, so the image has to still be served from the
            // clipboard.
            Assert.True(Clipboard.ContainsImage());
        }

        /// <summary>The version dialog shows the whole version text inside the dialog.</summary>
        [Fact]
        public void VersionDialogShowsTheWholeVersionText()
        {
            WhileOpen(() => Handler("VersionInformationMenuItem_Click"),
                () =>
                {
                    Form form = Open("VersionInformationForm");
                    if (form == null) return false;
                    Control version = form.Controls.Find("labelVersion", true)[0];
                    // The label must end with the display version and fit whole: at least its
                    // preferred width and inside the dialog's client area.
                    Assert.EndsWith(MainProcess.GetDispVersion(), version.Text);
                    Assert.True(version.Width >= version.PreferredSize.Width && form.ClientRectangle.Contains(version.Bounds), version.Text + " " + version.Bounds);
                    return true;
                });
        }

        [Fact]
        public void ToolMenuItemsResumeTheMonitorAndStartTheCompressorMonitor()
        {
            // resume: the stored monitoring chosen in the list (put into its grid as the list's query would) is resumed, which (no
            // monitor tables) shows no unit
            library.CreateMonitorDataFileLoader();
            // A stored monitoring named "resume", turned into the model the list rows carry.
            OfflineMainModel data = OfflineWindowTests.ToModel(OfflineWindowTests.StoreMonitoring("resume"));
            string message = null;
            Form list = null;
            WhileOpen(() =>
                {
                    // The handler is given a new menu item named as the real one, as its sender.
                    Handler("ToolStripMenuItem2_Clicked", new ToolStripMenuItem { Name = "toolStripMenuItem2" });
                    // Keeps pumping messages, and so the timer ticking, after the list closes,
                    // until the final message box has been answered.
                    SpinWait.SpinUntil(() => { Application.DoEvents(); return message != null; }, TimeSpan.FromSeconds(30));
                },
                () =>
                {
                    list = Open("OperationDataListForm");
                    if (list == null) return false;
                    // The row is added to the list's embedded grid with the model in its Tag and
                    // selected, as the list's own query would leave it.
                    DataGridView grid = Field<OfflineMainForm>(list, "offlineMainForm").Grid;
                    int index = grid.Rows.Add(data.MonitorName, data.MoniType, data.MonitorTime, data.UpdateTime, data.RecordNo, data.SystemName, data.Comment);
                    grid.Rows[index].Tag = data;
                    grid.Rows[index].Selected = true;
                    Click(list, "_uploadButton");
                    return true;
                },
                () =>
                {
                    // the upload request closes the list with the choice; a list still open is left through its cancel (no resume)
                    if (list.Visible) Click(list, "_cancelButton");
                    return true;
                },
                () => (message = Answer(DialogResult.OK)) != null);
            // The resumed monitor finds no unit and says so in this message.
            Assert.Equal(Res.MonitorMain_002, message);
            // The compressor monitor's comment screen only has to open; WhileOpen then closes it.
            WhileOpen(() => Handler("ToolStripMenuItem3_Clicked", new ToolStripMenuItem { Name = "toolStripMenuItem3" }),
                () => Open("CompMonitorCommentForm") != null);
        }

        [Fact]
        public void FunctionButtonsSearchAddressesAndStopTheMonitor()
        {
            // btnAddressSearch on the window's function board.
            Button search = Field<Button>(main, "btnAddressSearch");
            WhileOpen(() => search.PerformClick(),
                () =>
                {
                    if (Open("AddressSearchForm") == null) return false;
                    // the board is locked while the search screen is open
                    Assert.False(search.Enabled);
                    Assert.True(Field<bool>(main, "IsInitializeEnd"));
                    return true;
                });
            // After the screen closes, the button is enabled again and IsInitializeEnd is cleared.
            Assert.True(search.Enabled);
            Assert.False(Field<bool>(main, "IsInitializeEnd"));

            string message = null;
            WhileOpen(() => Field<Button>(main, "_btnStop").PerformClick(),
                () => (message = Answer(DialogResult.No)) != null);
            Assert.Equal("MainForm_StopOpeMon_001", message);
        }

        [Fact]
        public void UnitStatusColoursShowOnlyOnceTheAddressSearchHasReleasedTheBoard()
        {
            // Address 7 with attribute 131 and power status IDUMON.
            library.UnitInfoManager.CreateUnit(7, 131, 1, 1);
            library.UnitAttributeInfo[7].SetUnitPowerStatus(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command.ePowerStatus.IDUMON);
            // The window keeps one check box per address, indexed by address.
            CheckBox unit = Field<List<NotSelectableCheckBox>>(main, "lstControlAddress")[7];

            // Before any search has released the board, a completion leaves the colour unchanged.
            main.Completed(7);
            Assert.NotEqual(System.Drawing.Color.Magenta, unit.ForeColor);

            // once a search has released the board, a unit's completion shows its state (here: indoor unit under monitor)
            Button search = Field<Button>(main, "btnAddressSearch");
            // Opening the search screen and letting WhileOpen close it releases the board.
            WhileOpen(() => search.PerformClick(), () => Open("AddressSearchForm") != null);
            main.Completed(7);
            // Now the same completion colours the unit Magenta.
            Assert.Equal(System.Drawing.Color.Magenta, unit.ForeColor);
        }

        [Fact]
        public void LeavingDriveMonitoringHidesTheStartButtonOfTheChosenUnits()
        {
            // A unit with the BC attribute at address 8.
            library.UnitInfoManager.CreateUnit(8, (int)AttributeCodes.BC, 1, 1);
            // Check box hoq and button hjg are used as they stand.
            CheckBox driveMonitor = Field<CheckBox>(main, "hoq");
            Button start = Field<Button>(main, "hjg");
            NotSelectableCheckBox unit = Field<List<NotSelectableCheckBox>>(main, "lstControlAddress")[8];

            driveMonitor.Checked = true;
            // Setting Checked does not run this handler, so it is called directly, as a user's
            // change would.
            Handler("ckbDriveMonitor_SelectedIndexChanged", driveMonitor);
            unit.Checked = true;
            Handler("UnitCheckBox_Click", unit);
            // With drive monitoring on and a unit chosen, the start button shows.
            Assert.True(start.Visible);

            driveMonitor.Checked = false;
            Handler("ckbDriveMonitor_SelectedIndexChanged", driveMonitor);
            // Turning drive monitoring off hides it again.
            Assert.False(start.Visible);
        }

        /// <summary>Makes the unit known, and its attribute answer (attribute, model, factory in hex) the same.</summary>
        private void MakeKnown(int address, AttributeCodes attribute, int kisyu)
        {
            // The unit list and the attribute answer have to agree, which is why both are set
            // here.
            library.UnitInfoManager.CreateUnit(address, (int)attribute, kisyu, 1);
            // Model and attribute go in as two hex digits each: model 33 gives "21", so address 1
            // answers "0000", the attribute byte, "21", "01".
            manager.Attributes[address] = "0000" + ((int)attribute).ToString("X2") + kisyu.ToString("X2") + "01";
        }

        /// <summary>The data rows of the operation-state result screen's grid, as text.</summary>
        private static string[][] ResultRows(Form result)
        {
            // The grid of the result screen.
            var grid = (C1.Win.C1FlexGrid.C1FlexGrid)result.Controls.Find("flex_main_", true)[0];
            // The first two grid rows are skipped and the first 7 columns are read; empty cells
            // stay null. The grid must have at least two rows.
            return Enumerable.Range(2, grid.Rows.Count - 2).Select(row => Enumerable.Range(0, 7).Select(col => grid[row, col]?.ToString()).ToArray()).ToArray();
        }

        /// <summary>The setting menu's DIP-switch store lists the indoor units, monitors each one's operation state, stores it and
        /// shows the stored units on the result screen: state, mode and set temperature (one temperature over the three mode
        /// columns without the individual setting) and the clutch operation, with its Close button's text.</summary>
        [Fact]
        public void DipSwitchStoreMonitorsTheIndoorUnitsAndShowsThemOnTheResultScreen()
        {
            MakeKnown(1, AttributeCodes.IC, 33);
            MakeKnown(2, AttributeCodes.IC, 35);
            // operation (on/off, delay, clutch), mode, set temperature
            manager.Replies[1] = new Queue<string>(new[] { "0000010001", "000013", "00000025" });
            manager.Replies[2] = new Queue<string>(new[] { "0000000000", "000014", "00000021" });
            // The store writes Uinfo.txt in the working directory, so any earlier copy is removed
            // first.
            File.Delete("Uinfo.txt");
            Form form = null;
            string[][] list = null, rows = null;
            string close = null;
            try
            {
                WhileOpen(() => Handler("SaveDipSwitchMenuItem_Click"),
                    () => (form = Open("IcOperationStateRestoreForm")) != null,
                    () =>
                    {
                        // Address, type, model label and selected state of each listed unit.
                        list = ((ListView)FormDriver.Field(form, "listView")).Items.Cast<ListViewItem>().Select(item => new[] { item.Text, item.SubItems[1].Text, item.SubItems[3].Text, item.Selected.ToString() }).ToArray();
                        FormDriver.Click(form, "buttonStoreExec");
                        return true;
                    },
                    () =>
                    {
                        Form result = Open("IcOperationStateRestoreResultForm");
                        rows = result == null ? null : ResultRows(result);
                        close = result?.Controls.Find("btn_close_", true)[0].Text;
                        return rows != null;
                    });
                // Models 33 and 35 show as 1HP and 2HP, and both units start selected.
                Assert.Equal(new[] { new[] { "1", "IC", "1HP", "True" }, new[] { "2", "IC", "2HP", "True" } }, list);
                // Columns 4 and 5 stay empty, and the last column is the clutch operation from the
                // first reply.
                Assert.Equal(new[] { new[] { "1", "運転", "冷房", "25", null, null, "1" }, new[] { "2", "通常停止", "暖房", "21", null, null, "0" } }, rows);
                Assert.Equal("Close", close);
                // One stored line per unit.
                Assert.Equal(2, File.ReadAllLines("Uinfo.txt").Length);
            }
            finally
            {
                // Removed even when an assertion fails, so the next test starts without it.
                File.Delete("Uinfo.txt");
            }
        }

        /// <summary>With an outdoor unit the store lists it (its model label is read from its type name) beside the indoor units and
        /// stores it with them; the result shows its row merged under its address, and the restore of that store shows its result.</summary>
        [Fact]
        public void DipSwitchStoreAndRestoreWithAnOutdoorUnit()
        {
            MakeKnown(1, AttributeCodes.IC, 33);
            MakeKnown(2, AttributeCodes.IC, 35);
            // Outdoor unit at address 51 with model 1.
            MakeKnown(51, AttributeCodes.OC, 1);
            File.Delete("Uinfo.txt");
            Form form = null;
            string[][] stored = null, restored = null;
            try
            {
                // The store runs first and writes Uinfo.txt; the restore then reads that same
                // store.
                foreach (string job in new[] { "SaveDipSwitchMenuItem_Click", "RestoreDipSwitchMenuItem_Click" })
                {
                    string[][] rows = null;
                    WhileOpen(() => Handler(job),
                        () => (form = Open("IcOperationStateRestoreForm")) != null,
                        () =>
                        {
                            Assert.Equal(new[] { "1", "2", "51" }, ((ListView)FormDriver.Field(form, "listView")).Items.Cast<ListViewItem>().Select(item => item.Text));
                            // Each job is started with its own button.
                            FormDriver.Click(form, job.StartsWith("Save") ? "buttonStoreExec" : "buttonRestoreSetting");
                            return true;
                        },
                        () =>
                        {
                            Form result = Open("IcOperationStateRestoreResultForm");
                            rows = result == null ? null : ResultRows(result);
                            return rows != null;
                        });
                    // The first pass's rows are kept as stored, the second as restored.
                    if (stored == null) stored = rows; else restored = rows;
                }
                // The outdoor unit's row carries its model label after its address.
                Assert.Equal(new[] { "1", "2", "51: cooling only" }, stored.Select(row => row[0]));
                Assert.Equal(new[] { "1", "2", "51: cooling only" }, restored.Select(row => row[0]));
            }
            finally
            {
                File.Delete("Uinfo.txt");
            }
        }

        [Fact]
        public void DriveMonitorStartSearchesTheChosenUnitsAndThenStartsTheMonitor()
        {
            // Loader for the monitor data the start reads.
            library.CreateMonitorDataFileLoader();
            CheckBox driveMonitor = Field<CheckBox>(main, "hoq");
            driveMonitor.Checked = true;
            // Drive monitoring is turned on before units are chosen, as in the check-box test
            // above.
            Handler("ckbDriveMonitor_SelectedIndexChanged", driveMonitor);
            foreach (int address in new[] { 1, 2 })
            {
                // indoor units made known and searched (in detail) as the address search makes and searches them
                library.UnitInfoManager.CreateUnit(address, (int)AttributeCodes.IC, 1, 1);
                // A detail monitor, as the address search gives each unit it searches.
                library.UnitAttributeInfo[address].IndividualMonitor(IndividualMonitorMode.Detail);
                NotSelectableCheckBox unit = Field<List<NotSelectableCheckBox>>(main, "lstControlAddress")[address];
                unit.Checked = true;
                Handler("UnitCheckBox_Click", unit);
            }

            // the start searches the chosen units again, and the end of that search starts the monitor, which (no monitor tables)
            // shows no unit
            string message = null;
            WhileOpen(() =>
                {
                    // The start button is clicked from inside the handler, so the message pump
                    // below keeps the timer ticking.
                    Field<Button>(main, "hjg").PerformClick();
                    SpinWait.SpinUntil(() => { Application.DoEvents(); return message != null; }, TimeSpan.FromSeconds(30));
                },
                () => (message = Answer(DialogResult.OK)) != null);
            // The monitor finds no unit and reports this message.
            Assert.Equal(Res.MonitorMain_002, message);
        }

        /// <summary>The monitor of an indoor unit (offline), switched from its trend screen to the classic one, shows the unit in the IC
        /// grid with unit titles.</summary>
        [Fact]
        public void ClassicMonitorShowsAnIndoorUnitInItsGrid()
        {
            // Offline, so the monitor is built from set values and not from polls.
            library.SetOperateMode(new OperateMode { OnOffModeInfo = OperateMode.OnOffModeInfomation.OfflineMode });
            library.UnitInfoManager.CreateUnit(1, (int)AttributeCodes.IC, 1, 1);
            // Monitor for unit 1 alone, over the window.
            var monitor = new MonitorMain(new[] { 1 }, main);
            // what the start takes from the unit's _MDF table (SetCanUseMonitorType, MakeMonitorComamnds), were one shipped
            monitor.MonitorLib.UnitAddress = new[] { 1 };
            // Set by reflection on the unit's attribute so that the classic screen may be chosen.
            typeof(UnitAttribute).GetProperty("CanClassicOperationMonitor").SetValue(library.UnitAttributeInfo[1], true);
            // One empty set of commands and display tables for the one unit.
            monitor.MonitorLib.SetMonitorComamnds(new[] { new string[0] }, new[] { new string[0] }, new[] { new MonitorDispTbl[0] });
            // The current screen is set to the trend form, so the switch starts from it.
            typeof(MonitorMain).GetField("monForm", Instance).SetValue(monitor, new MonitorTrendForm(monitor, main));
            WhileOpen(() => monitor.SwitchMonitorForm(MonitorMain.DispMode.ClassicForm),
                () => Open("MonitorClassicForm") is Form form && Field<Panel[]>(form, "pagePanels")[0].Controls.OfType<ICMonitorGrid>().Count() == 1);
        }

        /// <summary>An indoor unit's error history, as batch acquisition opens it (read without a reply): File > Save opens the save
        /// dialog with its file filter and writes the history to the file chosen there.</summary>
        [Fact]
        public void ErrorHistorySaveWritesTheChosenFile()
        {
            // Indoor unit 1 with 3 as the last creation argument.
            library.UnitInfoManager.CreateUnit(1, (int)AttributeCodes.IC, 1, 3);
            // A random file name, so runs do not collide.
            string file = Path.Combine(Path.GetTempPath(), "mthistory" + Path.GetRandomFileName() + ".csv");
            Form form = null;
            WhileOpen(() => new BatchMonitor(library).ErrorReportHistory(1),
                () => (form = Open("ErrorReportHistoryForm")) != null && Open("WaitMonitorForm") == null,
                () =>
                {
                    // The menu click is posted so that the save dialog it opens runs inside the
                    // modal loop.
                    form.BeginInvoke(new Action(Field<ToolStripMenuItem>(form, "SaveToolStripMenuItem").PerformClick));
                    return true;
                },
                FormDriver.ChooseFile(file),
                () => File.Exists(file));
            // The file starts with the resource text followed by a comma.
            Assert.StartsWith(Res.ErrorReportHistory_007 + ",", File.ReadAllText(file));
        }

        [Fact]
        public void InterlockReadingReadsTheTargetsAndByDeviceInfoOnlyThoseTheControllerReports()
        {
            // Two units: address 5 with attribute 149, address 6 with attribute 131.
            library.UnitInfoManager.CreateUnit(5, 149, 243, 1);
            library.UnitInfoManager.CreateUnit(6, 131, 1, 1);
            // the queue is held as busy, so what the readings queue for the individual monitor stays in it
            AddressSearchHandler queue = Field<AddressSearchHandler>(main, "_monitorAddressQueue");
            FieldInfo running = typeof(AddressSearchHandler).GetField("_isRunning", Instance);
            var waiting = Field<Queue<KeyValuePair<int, IndividualMonitorMode>>>(queue, "_queue");
            // Marked busy, the search queue keeps every request added to it, so the test can read
            // them.
            running.SetValue(queue, true);
            try
            {
                // over the MN converter there is no controller device information, so no target is read
                Handler("InterlockReadingByG50DeviceInfoMenuItem_Click");
                // The by-device-info reading queues nothing over the MN converter.
                Assert.Empty(waiting);

                Handler("InterlockReadingMenuItem_Click");
                // Only address 5 is queued; address 6 is not.
                Assert.Equal(new[] { 5 }, waiting.Select(unit => unit.Key));
            }
            finally
            {
                // The queue is emptied and released even if an assertion fails.
                waiting.Clear();
                running.SetValue(queue, false);
            }
        }

        /// <summary>The drive operation opened on an address where no unit answers starts for all units, and marks the indoor units
        /// known as its targets.</summary>
        [Fact]
        public void DriveOperationOnAnAddressWithoutAUnitStartsForAllUnits()
        {
            // Only address 1 is known and answers the attribute request.
            MakeKnown(1, AttributeCodes.IC, 33);
            Form form = null;
            int[] targets = null;
            // Opened for address 5, where no unit is known.
            WhileOpen(() => { using (var drive = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.DriveOperation.DriveOperationForm(5, false)) drive.ShowDialog(main); },
                () => (form = Open("DriveOperationForm")) != null
                    && (targets = ((System.Collections.IDictionary)form.GetType().GetProperty("AddressStatusDictionary", Instance).GetValue(form)).Keys.Cast<int>().ToArray()).Length != 0);
            // The all-units choice is checked.
            Assert.True(((RadioButton)FormDriver.Field(form, "rbTargetAll")).Checked);
            // Only the known indoor unit, address 1, is a target.
            Assert.Equal(new[] { 1 }, targets);
        }
    }
}
