/*
 * Tests DcInterlockControlSetting and DcOperationTimeReset against RecordingManager. It records
 * each polled command without its address and answers every poll with the same Reply. The
 * interlock test counts the requests sent for one contact-type and one M-NET-type setting. It then
 * shows that an empty setting fails when no reply comes. The reset test shows how output and input
 * numbers become channel numbers in the command.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Xunit;

namespace MaintenanceTool.Tests.G6
{
    public class DcInterlockTests
    {
        /// <summary>M-NET that records each request and answers with one reply (the empty reply matches the hidden codes).</summary>
        class RecordingManager : MonitorManager
        {
            /// <summary>
            /// Only commands are kept, so assertions compare command strings regardless of the
            /// target address.
            /// </summary>
            public readonly List<string> Requests = new List<string>();
            /// <summary>
            /// A null Reply stands for a unit that does not answer.
            /// </summary>
            public string Reply = "";
            public RecordingManager() : base(null, null, OperateMode.ConnectDeviceType.MnConverter, null) { }
            public override string Polling(string cmd, int address) { Requests.Add(cmd); return Reply; }
        }

        static MainteToolNetLibrary Library(RecordingManager manager)
        {
            string dir = Path.Combine(Path.GetTempPath(), "mttool" + Path.GetRandomFileName());
            var lib = new MainteToolNetLibrary("MT" + DateTime.Now.ToString("yyyyMMddHH"), dir, dir, false, false, false, false, MtNetModeKind.MainteTool);
            typeof(MainteToolNetLibrary).GetField("MonManager", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(lib, manager);
            return lib;
        }

        [Fact]
        public void InterlockSettingClearsEmptyNumbersAndSendsContactsWithoutCommand()
        {
            var manager = new RecordingManager();
            var setting = new DcInterlockControlSetting(Library(manager));
            var contact = new MNetInterlockControlModel();
            var mnet = new MNetInterlockControlModel();
            // Only the second entry carries an M-NET command; the first stays without one.
            mnet.InterlockOperationCmd.MnetCmd = "ABCD0102";

            Assert.True(setting.SendMNetInterlockOperationSetting(5, new Dictionary<int, MNetInterlockControlModel> { { 1, contact }, { 2, mnet } }));
            // 22 empty numbers: M-NET and contact reset each; the contact: one request; the M-NET one: condition and command.
            Assert.Equal(22 * 2 + 1 + 2, manager.Requests.Count);
            manager.Reply = null;
            // An empty dictionary leaves every number to be cleared; with no reply to those
            // requests the call returns false.
            Assert.False(setting.SendMNetInterlockOperationSetting(5, new Dictionary<int, MNetInterlockControlModel>()));
        }

        [Fact]
        public void HourMeterResetSendsOutputsAsChannels1To6AndInputsAs7To12()
        {
            var manager = new RecordingManager();
            var reset = new DcOperationTimeReset(Library(manager));

            // Output 3 is sent as channel 3 and input 3 as channel 9 (3 plus the 6 output
            // channels), giving "93" and "99".
            reset.SendOutputOperationTimeReset(5, 3);
            reset.SendInputOperationTimeReset(5, 3);

            Assert.Equal(new[] { "93", "99" }, manager.Requests);
        }
    }
}
