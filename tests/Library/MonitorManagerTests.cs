/*
 * Runs MonitorManager against FakeMnet, an in-memory IMnet, and checks single and multi polls, how
 * an unanswered poll reaches the DC status and clock readers, and the text of the clock setting
 * command. It also checks how the monitor loops handle a pause and a timeout. FakeMnet records
 * each send as address:command and answers only the addresses in Answering. Each test starts the
 * manager through StartManager or Start and closes it in a finally block. The DC tests put the
 * manager into a MainteToolNetLibrary's private MonManager field so the library's classes send
 * through it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Xunit;
using CommOption = Selvaro.Framework.CommunicationEngine.Kernel.Mnet.CommOption;

namespace MaintenanceTool.Tests.Library
{
    public class MonitorManagerTests
    {
        /// <summary>M-NET bus where only the listed addresses answer; the reply header is HD + (CM + 0x80).</summary>
        class FakeMnet : IMnet
        {
            public readonly HashSet<int> Answering = new HashSet<int>();
            public readonly List<string> Sent = new List<string>();
            public int SlowAddress = -1;

            /// <summary>
            /// Records the send, then answers a listed address by keeping the first two characters,
            /// adding 0x80 to the next two as a hex byte and keeping the rest. For example, 0123
            /// becomes 01 + (0x23 + 0x80 = 0xA3) = 01A3, and the mask wraps larger sums, so 0190
            /// would give 0110. Any other address gets an empty string.
            /// </summary>
            string Answer(int address, string command)
            {
                // Locked because the monitor loops call this from their own thread while the tests
                // read the list.
                lock (Sent) Sent.Add(address + ":" + command);
                // Sleeps 15.5 s, just past the 15 s reply wait of the NextGenSC loop.
                if (address == SlowAddress) System.Threading.Thread.Sleep(15500);
                return Answering.Contains(address) ? command.Substring(0, 2) + ((Convert.ToInt32(command.Substring(2, 2), 16) + 0x80) & 0xFF).ToString("X2") + command.Substring(4) : "";
            }
            /// <summary>
            /// Only this Poll and the ref MultiPoll below answer; the other send and receive
            /// overloads throw NotSupportedException, so a manager path through them fails the
            /// test.
            /// </summary>
            public string Poll(int txAddress, string txCommand, string requestID, bool isVirtualCommand) { return Answer(txAddress, txCommand); }
            public void MultiPoll(int[] txAddresses, string[] txCommands, bool[] isMultiFrameResponses, bool[] isVirtualCommands, string requestID, ref string[] rxCommands, CommOption option)
            {
                // Each address is answered with the command at the same index, in order, so a
                // silent address leaves an empty entry in its own slot.
                rxCommands = txAddresses.Select((address, i) => Answer(address, txCommands[i])).ToArray();
            }
            public int SelfMnetAddress { get { return 201; } }
            public string DefaultRequestID { get; set; }
            public int CurrentCDAddress { get; set; }
            public void Connect() { }
            public void InitializeDevice() { }
            public void Disconnect() { }
            public void Refresh() { }
            public bool IsConnect() { return true; }
            public void FixSelfMnetAddress(int selfAdr) { }
            public void SetNotifyRequest(MNConverterRequestHandler handler) { }
            public void RemoveNotifyRequest(MNConverterRequestHandler handler) { }
            public string CreateRequestID() { return "1"; }
            public void SetTimeoutTime(int address, int timeOut) { }
            public MnetCommunicationSettings GetSettings() { return null; }
            public int Transmit(int txAddress, string txCommand, string requestID, bool isAckNoWait) { throw new NotSupportedException(); }
            public int Transmit(int txAddress, string txCommand, string requestID, bool isAckNoWait, bool isVirtualCommand) { throw new NotSupportedException(); }
            public int Receive(int address, out string rxCommand, string requestID) { throw new NotSupportedException(); }
            public string Poll(int txAddress, string txCommand, string requestID) { throw new NotSupportedException(); }
            public void MultiPoll(int[] txAddresses, string[] txCommands, bool[] isMultiFrameResponses, string requestID, out string[] rxCommands) { throw new NotSupportedException(); }
            public void MultiPoll(int[] txAddresses, string[] txCommands, bool[] isMultiFrameResponses, bool[] isVirtualCommands, string requestID, out string[] rxCommands) { throw new NotSupportedException(); }
            public void SetM3IcAddress(int address, bool isM3IC) { }
            public void AddResponseSet(int mnetAddress, string targetCommand, string[] responseCommands) { }
            public void ClearRxBuffer(int address, string requestID) { }
        }

        static MonitorManager StartManager(FakeMnet mnet)
        {
            // Tests that need another connect type, such as the G50 one, build the manager
            // themselves.
            var manager = new MonitorManager(mnet, null, OperateMode.ConnectDeviceType.MnConverter, null);
            manager.Start();
            return manager;
        }

        [Fact]
        public void PollingAUnitReturnsItsReplyAndReportsIt()
        {
            var mnet = new FakeMnet();
            mnet.Answering.Add(5);
            var manager = StartManager(mnet);
            var received = new List<MonitorManagerEventArg>();
            // Subscribed after Start and before the poll, so the one event raised for the poll is
            // caught.
            manager.OnCommandReceived += (sender, e) => received.Add(e);
            try
            {
                Assert.Equal("01A3", manager.Polling("0123", 5));
                // Requires exactly one send, written as address:command.
                Assert.Equal(new[] { "5:0123" }, mnet.Sent);
                Assert.Equal(5, received.Single().Address);
                Assert.Equal(new[] { "01A3" }, received.Single().Responses);
            }
            finally
            {
                manager.Close();
            }
        }

        [Fact]
        public void SilentUnitGetsNoReplyAndDoesNotTakeTheNextUnitsReply()
        {
            var mnet = new FakeMnet();
            mnet.Answering.Add(5);
            var manager = StartManager(mnet);
            try
            {
                // The silent unit 6 comes first: its empty reply must stay in slot 0 and not shift
                // unit 5's 01A4 into it.
                CommandSet result = manager.MultiPolling(new CommandSet(new[] { new SessionInfo(6, "0123", false), new SessionInfo(5, "0124", false) }));
                Assert.False(result[0].HasResponse());
                Assert.Equal(new[] { "01A4" }, result[1].ResponseCommands);
                // A single unanswered poll returns null, not the empty string the bus gave, and
                // the SessionInfo overload returns false.
                Assert.Null(manager.Polling("0123", 6));
                Assert.False(manager.Polling(new SessionInfo(6, "0123", false)));
            }
            finally
            {
                manager.Close();
            }
        }

        /// <summary>
        /// An unanswered poll reads as no reply (null), which the analyzers take as no answer: the DC's status read and its clock
        /// read and setting report no reply instead of the values an empty reply would give (stopped, 1999-11-30, success).
        /// </summary>
        [Fact]
        public void UnansweredDcStatusReadAndTimeSettingReportNoReply()
        {
            var manager = StartManager(new FakeMnet());
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "mtdc" + System.IO.Path.GetRandomFileName());
            var lib = new MainteToolNetLibrary("MT" + DateTime.Now.ToString("yyyyMMddHH"), dir, dir, false, false, false, false, MtNetModeKind.MainteTool);
            // Swaps the library's private MonManager for this manager, so the DC classes below
            // send through FakeMnet, where no address answers.
            typeof(MainteToolNetLibrary).GetField("MonManager", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(lib, manager);
            try
            {
                Assert.False(new DcInputOutputStatusMonitor(lib).SendDcInputOperationMonitor(5, out _));
                DateTime clock = DateTime.Now;
                // The clock is passed by ref; with no reply the call returns false.
                Assert.False(new DcTimeSetting(lib).SendTimeMonitor(5, ref clock));
                Assert.False(new DcTimeSetting(lib).SendTimeSetting(5, DateTime.Now));
            }
            finally
            {
                manager.Close();
            }
        }

        [Fact]
        public void DcClockSettingSendsEveryDateAndTimeFieldWithTwoDigits()
        {
            var mnet = new FakeMnet();
            var manager = StartManager(mnet);
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "mtdc" + System.IO.Path.GetRandomFileName());
            var lib = new MainteToolNetLibrary("MT" + DateTime.Now.ToString("yyyyMMddHH"), dir, dir, false, false, false, false, MtNetModeKind.MainteTool);
            typeof(MainteToolNetLibrary).GetField("MonManager", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(lib, manager);
            try
            {
                new DcTimeSetting(lib).SendTimeSetting(5, new DateTime(2026, 1, 2, 3, 4, 0));
                // The command carries the year, then month, day, hour and minute: 2026-01-02 03:04
                // gives 2026 01 02 03 04, each single digit padded to two. Single also requires
                // exactly one send.
                Assert.Contains("202601020304", mnet.Sent.Single());
            }
            finally
            {
                manager.Close();
            }
        }

        /// <summary>Records the posts of the monitor thread instead of running them, as a UI thread that is still busy would.</summary>
        class RecordingContext : System.Threading.SynchronizationContext
        {
            /// <summary>
            /// Holds each posted callback with its state in post order, under a lock because the
            /// monitor thread posts while the test reads.
            /// </summary>
            public readonly List<KeyValuePair<System.Threading.SendOrPostCallback, object>> Posts = new List<KeyValuePair<System.Threading.SendOrPostCallback, object>>();
            public override void Post(System.Threading.SendOrPostCallback d, object state) { lock (Posts) Posts.Add(new KeyValuePair<System.Threading.SendOrPostCallback, object>(d, state)); }
            /// <summary>
            /// Counts posts by the name of the callback's method, such as _monitorPausedHandler.
            /// </summary>
            public int Count(string method) { lock (Posts) return Posts.Count(p => p.Key.Method.Name == method); }
        }

        /// <summary>
        /// Converter loop: a Continue that comes before the posted pause report runs leaves no handler to call; the report then
        /// does nothing (it threw a NullReferenceException on the UI thread) and monitoring goes on.
        /// </summary>
        [Fact]
        public void PauseReportPostedBeforeAContinueDoesNothingAndMonitoringGoesOn()
        {
            var manager = StartManager(new FakeMnet());
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "mtpa" + System.IO.Path.GetRandomFileName());
            var lib = new MainteToolNetLibrary("MT" + DateTime.Now.ToString("yyyyMMddHH"), dir, dir, false, false, false, false, MtNetModeKind.MainteTool);
            var context = new RecordingContext();
            // Set on the test thread before StartMonitor, so the monitor thread's reports are
            // recorded here instead of being run.
            System.Threading.SynchronizationContext.SetSynchronizationContext(context);
            bool paused = false;
            try
            {
                // A 1000 ms interval leaves no time after the 1000 ms display margin, so the cycles send nothing.
                manager.StartMonitor(new[] { new MonitorCommandSet { Address = 5, RequestID = "1", TxCommand = new[] { "0123" }, RxCommand = new[] { "01A3" } } },
                    1000, false, (s, e) => { }, (s, e) => { }, lib);
                manager.PauseMonitor((s, e) => paused = true);
                // Waits up to 10 s for the pause report to be posted; it is recorded, not run.
                Assert.True(System.Threading.SpinWait.SpinUntil(() => context.Count("_monitorPausedHandler") == 1, 10000));
                // Progress reports posted so far, kept as the baseline for the last check.
                int cycles = context.Count("_monitorIntervalProgressHandler");
                List<KeyValuePair<System.Threading.SendOrPostCallback, object>> posts;
                // Copied under the lock, since the monitor thread keeps posting after the pause
                // ends.
                lock (context.Posts) posts = context.Posts.ToList();
                // Continue comes before any recorded report runs, which is the order the test is
                // about.
                manager.ResumeMonitor();
                // Runs every recorded post on the test thread, the pause report included, and
                // requires none of them to throw.
                Assert.Null(Record.Exception(() => posts.ForEach(p => p.Key(p.Value))));
                // The pause handler is never called.
                Assert.False(paused);
                // A new progress report within 5 s shows the loop went on after the resume.
                Assert.True(System.Threading.SpinWait.SpinUntil(() => context.Count("_monitorIntervalProgressHandler") > cycles, 5000));
            }
            finally
            {
                manager.Close();
            }
        }

        /// <summary>
        /// NextGenSC loop: an entry whose reply outlasts the 15 s wait (no reply received yet) does not end the cycle's sends.
        /// </summary>
        [Fact]
        public void NextGenScCycleGoesOnAfterAnEntryTimesOut()
        {
            var mnet = new FakeMnet { SlowAddress = 5 };
            mnet.Answering.Add(6);
            // Built here with the G50 connect type, which, with IsG50LanAndHTTPS set below, puts
            // the manager on the NextGenSC loop.
            var manager = new MonitorManager(mnet, null, OperateMode.ConnectDeviceType.G50, null);
            manager.Start();
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "mtng" + System.IO.Path.GetRandomFileName());
            var lib = new MainteToolNetLibrary("MT" + DateTime.Now.ToString("yyyyMMddHH"), dir, dir, false, false, false, false, MtNetModeKind.MainteTool);
            lib.OpeMode = new OperateMode { IsG50LanAndHTTPS = true };
            // The monitor thread's posts go to the thread pool, not to xunit's context (which would wait for them to end).
            System.Threading.SynchronizationContext.SetSynchronizationContext(new System.Threading.SynchronizationContext());
            try
            {
                // Unit 5 comes first and sleeps 15.5 s before its empty reply; unit 6 answers at
                // once.
                manager.StartMonitor(new[] { 5, 6 }.Select(a => new MonitorCommandSet { Address = a, RequestID = "1", TxCommand = new[] { "0123" }, RxCommand = new[] { "01A3" } }).ToArray(),
                    60000, false, (s, e) => { }, (s, e) => { }, lib);
                // The 20 s limit leaves room for the 15.5 s sleep before unit 6's send.
                DateTime until = DateTime.Now.AddSeconds(20);
                while (DateTime.Now < until && !mnet.Sent.Contains("6:0123"))
                {
                    System.Threading.Thread.Sleep(100);
                }
                Assert.Contains("6:0123", mnet.Sent);
            }
            finally
            {
                // Closed in finally so the manager is stopped even when an assert fails.
                manager.Close();
            }
        }
    }
}
