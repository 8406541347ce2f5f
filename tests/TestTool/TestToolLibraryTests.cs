/*
 * Runs TestToolLibrary.FixBcSv on a library whose private MonManager is swapped for a recording
 * subclass, so the one M-NET request it builds can be compared as text. The recorder returns the
 * command set unchanged, with no reply, and FixBcSv is expected to report false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.TestTool;
using Xunit;

namespace MaintenanceTool.Tests.TestTool
{
    public class TestToolLibraryTests
    {
        /// <summary>M-NET that records each request and gives no reply.</summary>
        class RecordingManager : MonitorManager
        {
            public readonly List<string> Sent = new List<string>();
            public RecordingManager() : base(null, null, OperateMode.ConnectDeviceType.MnConverter, null) { }
            public override CommandSet MultiPolling(CommandSet cmds)
            {
                // Each request is logged as its send address and request command, joined by a
                // colon.
                foreach (SessionInfo session in cmds) Sent.Add(session.SendAddress + ":" + session.RequestCommand);
                return cmds;
            }
        }

        [Fact]
        public void BcSvFixSendsTheEnabledBranchesAndTheirValvesAsBitsOfBranchMinusOne()
        {
            string dir = Path.Combine(Path.GetTempPath(), "mttool" + Path.GetRandomFileName());
            var lib = new MainteToolNetLibrary("MT" + DateTime.Now.ToString("yyyyMMddHH"), dir, dir, false, false, false, false, MtNetModeKind.MainteTool);
            var manager = new RecordingManager();
            // MonManager is private, so it is replaced by reflection after the library is built
            // and before TestToolLibrary uses it.
            typeof(MainteToolNetLibrary).GetField("MonManager", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(lib, manager);
            var states = new BcSvStates();
            states.SVStates[1].Enabled = true;
            states.SVStates[3].Enabled = true;
            states.SVStates[3].A = true;
            states.SVStates[16].C = true;

            // Trace of the expected bits: enabled branches 1 and 3 set bits 0 and 2, giving 0005.
            // A on branch 3 sets bit 2, giving 0004. C on branch 16 sets bit 15, giving 8000, even
            // though branch 16 is not enabled.
            Assert.False(new TestToolLibrary(lib).FixBcSv(52, states));
            // The unit at 52 is not yet read, so its model code is 999 (3E7); the send codes hold no text here.
            Assert.Equal(new[] { "52:3E7" + "0005" + "00" + "0004" + "0000" + "8000" + "00" }, manager.Sent);
        }
    }
}
