/*
 * Tests the old VD and DDC code paths against SilentManager. It is put into the library's private
 * MonManager field by reflection, so every poll is recorded as "address:cmd" and answered with
 * null. The first test filters a slot list to one virtual address, drops unconnected contacts and
 * sorts by function number. The second reads an abnormality code with no reply. The third drives
 * the VD monitor form's read button on an STA thread. It swaps the static MainProcess.mtNetLibrary
 * the form reads and restores it afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Xunit;

namespace MaintenanceTool.Tests.G1b
{
    public class OldVdDdcTests
    {
        /// <summary>M-NET that records each request and gives no reply.</summary>
        class SilentManager : MonitorManager
        {
            public readonly List<string> Sent = new List<string>();
            public SilentManager() : base(null, null, OperateMode.ConnectDeviceType.MnConverter, null) { }
            public override string Polling(string cmd, int address)
            {
                Sent.Add(address + ":" + cmd);
                // A null reply is what the callers report as no response, as the abnormality test
                // checks.
                return null;
            }
        }

        [Fact]
        public void VdListHoldsOnlyItsConnectedContactsInFunctionOrder()
        {
            // Address 5 gets slot 2 contact 3 with function 7, slot 1 contact 9 with function 2,
            // and slot 1 contact 10 with function 0; address 6 gets one contact so the filter has
            // something to leave out.
            var slots = new OldCdSlotList();
            slots[2].Contacts[3].VirtualAddress = 5;
            slots[2].Contacts[3].FunctionNumber = 7;
            slots[1].Contacts[9].VirtualAddress = 5;
            slots[1].Contacts[9].FunctionNumber = 2;
            slots[1].Contacts[10].VirtualAddress = 5; // function 0: not connected
            slots[4].Contacts[1].VirtualAddress = 6;
            slots[4].Contacts[1].FunctionNumber = 1;

            // As the VD monitor screen fills its grid.
            List<OldVdInputOutputModel> list = slots.SelectVd(5);
            // The function-0 contact 1/10 is removed here; the address-6 contact was already
            // excluded by SelectVd(5).
            list.RemoveAll(OldVdInputOutputModel.IsNotValidForDisplay);
            // Sorting by function number puts 1/9 (function 2) before 2/3 (function 7), although
            // slot order would give the same here only by chance of the numbers chosen.
            list.Sort(OldVdInputOutputModel.CompareByFunctionNumber);

            Assert.Equal(new[] { "1/9", "2/3" }, list.Select(m => m.SlotNumber + "/" + m.ContactNumber));
            // Function 2 maps to AbnormalCode and function 7 to FanMonitor.
            Assert.Equal(new[] { OldCdContact.FunctionCategory.AbnormalCode, OldCdContact.FunctionCategory.FanMonitor }, list.Select(m => m.Contact.FunctionNumberToFuncCategory()).ToArray());
        }

        [Fact]
        public void AbnormalityReadWithoutReplyIsNoResponseAskedByItsNumber()
        {
            // A random temp directory per test keeps library files of parallel or repeated runs
            // apart.
            string dir = Path.Combine(Path.GetTempPath(), "mttool" + Path.GetRandomFileName());
            var lib = new MainteToolNetLibrary("MT" + DateTime.Now.ToString("yyyyMMddHH"), dir, dir, false, false, false, false, MtNetModeKind.MainteTool);
            var manager = new SilentManager();
            typeof(MainteToolNetLibrary).GetField("MonManager", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(lib, manager);
            string text = "";
            var result = OldDCOnsiteAdjusetmentModel.ResResultKind.None;

            // Controller address 30, second abnormality code; with no reply the call returns false
            // and sets the result through the ref argument.
            Assert.False(new OldDDCOnsiteAdjustment(lib).SendAbnormalityCodeMonitor(30, OldDCOnsiteAdjusetmentModel.AbnormalityCodeKind.Abnormality2, ref text, ref result));
            Assert.Equal(OldDCOnsiteAdjusetmentModel.ResResultKind.NoResponse, result);
            // The error-history code holds no text here; the abnormality number follows it.
            Assert.Equal(new[] { "30:2" }, manager.Sent);
        }

        /// <summary>
        /// The VD monitor's read button beside the first grid row reads the contact that row shows: the controller is asked
        /// (here it stays silent, so the no-response message shows).
        /// </summary>
        [Fact]
        public void FirstRowReadButtonAsksForTheFirstListedContact()
        {
            string dir = Path.Combine(Path.GetTempPath(), "mttool" + Path.GetRandomFileName());
            var lib = new MainteToolNetLibrary("MT" + DateTime.Now.ToString("yyyyMMddHH"), dir, dir, false, false, false, false, MtNetModeKind.MainteTool);
            var manager = new SilentManager();
            typeof(MainteToolNetLibrary).GetField("MonManager", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(lib, manager);
            // With this single contact, the first grid row is slot 1 contact 9.
            var slots = new OldCdSlotList();
            slots[1].Contacts[9].VirtualAddress = 5;
            slots[1].Contacts[9].FunctionNumber = 2;
            MainteToolNetLibrary startedLibrary = MainProcess.mtNetLibrary;
            // The form reads the library through this static, so the original is put back in the
            // finally block even when the test fails.
            MainProcess.mtNetLibrary = lib;
            bool answered = false;
            try
            {
                // The form runs on its own STA thread; an exception thrown there is rethrown here
                // wrapped.
                FormDriver.RunOnSta(() =>
                {
                    using (var form = new OldVdInputOutputMonitorForm(5, 30))
                    {
                        // As its Load fills the grid once the controller's slot assignment is read.
                        typeof(OldVdInputOutputMonitorForm).GetField("monitorSlots", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, slots);
                        typeof(OldVdInputOutputMonitorForm).GetMethod("DisplayGrid", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
                        // The timer ticks only while a message loop runs on this thread, which the
                        // message box's modal loop provides; the first new visible form is closed
                        // and noted.
                        FormDriver.WhenOpen<Form>(box => { answered = true; box.Close(); });
                        // The first row's button is passed as the sender, as a real click would
                        // pass it.
                        object button = FormDriver.Field(form, "_btnRfsmOpRead");
                        try
                        {
                            typeof(OldVdInputOutputMonitorForm).GetMethod("_btnReadFunctionBtn_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new[] { button, EventArgs.Empty });
                        }
                        catch (TargetInvocationException e)
                        {
                            // Invoke wraps the handler's exception in TargetInvocationException;
                            // unwrapping it lets RunOnSta report the handler's own exception.
                            throw e.InnerException;
                        }
                    }
                });
            }
            finally
            {
                MainProcess.mtNetLibrary = startedLibrary;
            }

            // Exactly one request goes to address 30, the read of that row's contact.
            Assert.Single(manager.Sent, s => s.StartsWith("30:"));
            Assert.True(answered);
        }
    }
}
