/*
 * Checks MemoryMonitor's read of an expanded address. A manager that records each request and
 * answers with a fixed reply takes the library's place. The test then compares the address as
 * sent, the value taken from the reply, and the reply kept in the returned command model.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Xunit;

namespace MaintenanceTool.Tests.OptionalConfiguration
{
    public class MemoryMonitorTests
    {
        /// <summary>M-NET that records each request and answers with a fixed reply.</summary>
        class ReplyingManager : MonitorManager
        {
            public readonly List<string> Sent = new List<string>();
            public string Reply;
            public ReplyingManager() : base(null, null, OperateMode.ConnectDeviceType.MnConverter, null) { }
            public override int SelfMnetAddress => 201;
            public override string Polling(string cmd, int address)
            {
                Sent.Add(address + ":" + cmd);
                return Reply;
            }
        }

        [Fact]
        public void ExpandedAddressGoesLowByteFirstAndTheValueIsTheReplyAfterItsHeader()
        {
            string dir = Path.Combine(Path.GetTempPath(), "mttool" + Path.GetRandomFileName());
            var lib = new MainteToolNetLibrary("MT" + DateTime.Now.ToString("yyyyMMddHH"), dir, dir, false, false, false, false, MtNetModeKind.MainteTool);
            // The reply is twelve header characters followed by "5a7c". The monitor gives back
            // only the part after the header, in upper case.
            var manager = new ReplyingManager { Reply = "0102030405A6" + "5a7c" };
            typeof(MainteToolNetLibrary).GetField("MonManager", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(lib, manager);

            // The address "12345678" goes to unit 40 byte by byte in reverse order, as "78563412".
            Assert.True(new MemoryMonitor(lib).SendMonitor(40, "12345678", out string value, out ManualCommandModel command));
            // The send and reply codes hold no text here.
            Assert.Equal(new[] { "40:78563412" }, manager.Sent);
            Assert.Equal("5A7C", value);
            Assert.Equal(new[] { manager.Reply }, command.RxCommands);
        }
    }
}
