/*
 * Checks that OldCdManage sends contact assignments six contacts per request, starting at contact
 * one. A recorder replaces the library's M-NET manager, and the test reads back the single request
 * it got when no reply came.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Xunit;

namespace MaintenanceTool.Tests.OldCd
{
    public class OldCdManageTests
    {
        /// <summary>M-NET that records each request and gives no reply.</summary>
        class RecordingManager : MonitorManager
        {
            public readonly List<string> Sent = new List<string>();
            public RecordingManager() : base(null, null, OperateMode.ConnectDeviceType.MnConverter, null) { }
            /// <summary>
            /// Each request is stored as address, colon, command. Returning null is the missing
            /// reply that ends the assignment after its first group.
            /// </summary>
            public override string Polling(string cmd, int address)
            {
                Sent.Add(address + ":" + cmd);
                return null;
            }
        }

        [Fact]
        public void ContactAssignmentGoesSixContactsPerRequestFromContactOneAndStopsWithoutAReply()
        {
            string dir = Path.Combine(Path.GetTempPath(), "mttool" + Path.GetRandomFileName());
            var lib = new MainteToolNetLibrary("MT" + DateTime.Now.ToString("yyyyMMddHH"), dir, dir, false, false, false, false, MtNetModeKind.MainteTool);
            var manager = new RecordingManager();
            // Replaces the library's private manager, so the assignment's polls land in the
            // recorder.
            typeof(MainteToolNetLibrary).GetField("MonManager", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(lib, manager);
            var contacts = new OldCdContactList();
            // Contact n gets virtual address n and function n mod 9, so contact 1 becomes "1" plus
            // "01" and contact 6 becomes "6" plus "06". Contacts 7 to 24 must not appear.
            for (int number = 1; number <= 24; number++)
            {
                contacts[number].VirtualAddress = number;
                contacts[number].FunctionNumber = number % 9;
            }

            Assert.False(new OldCdManage(lib).SendContactAssignmentSetting(40, 3, contacts));
            // Slot (3 hex digits), first contact, then function (1 digit) and virtual address (2 digits) of contacts 1 to 6;
            // the send and reply codes hold no text here.
            Assert.Equal(new[] { "40:" + "003" + "1" + "101" + "202" + "303" + "404" + "505" + "606" }, manager.Sent);
        }
    }
}
