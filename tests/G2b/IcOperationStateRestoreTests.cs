/*
 * Tests IcOperationStateRestore against ReplyManager. Polls are answered in order from a queue,
 * and each session of a set request gets SetReply and is counted. Storing takes three polled
 * replies per call. The second call's replies give a mode the store file cannot hold, so that call
 * fails while the state item still succeeds. Restoring sends only the items that hold a stored
 * value, and the set reply decides whether the call and its items succeed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Xunit;

namespace MaintenanceTool.Tests.G2b
{
    public class IcOperationStateRestoreTests
    {
        /// <summary>M-NET that answers each poll with the next queued reply, and each set request with one reply.</summary>
        class ReplyManager : MonitorManager
        {
            /// <summary>
            /// Dequeue throws when the queue is empty, so a test whose code polls more often than
            /// it queues replies fails.
            /// </summary>
            public readonly Queue<string> Replies = new Queue<string>();
            public string SetReply;
            public int SetCount;
            public ReplyManager() : base(null, null, OperateMode.ConnectDeviceType.MnConverter, null) { }
            public override string Polling(string cmd, int address) { return Replies.Dequeue(); }
            public override CommandSet MultiPolling(CommandSet cmds)
            {
                // Every session in the set gets the same reply, and SetCount counts sessions, not
                // calls.
                foreach (SessionInfo session in cmds) { session.ResponseCommands.Add(SetReply); SetCount++; }
                return cmds;
            }
        }

        static IcOperationStateRestore Library(ReplyManager manager)
        {
            string dir = Path.Combine(Path.GetTempPath(), "mttool" + Path.GetRandomFileName());
            var lib = new MainteToolNetLibrary("MT" + DateTime.Now.ToString("yyyyMMddHH"), dir, dir, false, false, false, false, MtNetModeKind.MainteTool);
            typeof(MainteToolNetLibrary).GetField("MonManager", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(lib, manager);
            return new IcOperationStateRestore(lib);
        }

        [Fact]
        public void StoreMonitorFillsTheUnitAndFailsOnAModeTheFileCannotHold()
        {
            var manager = new ReplyManager();
            // The first three replies serve the first IsMonitorOperationState call and the last
            // three the second; the two groups differ only in their second reply.
            foreach (string reply in new[] { "000001", "000007", "00000250", "000001", "000002", "00000250" }) manager.Replies.Enqueue(reply);
            var lib = Library(manager);
            var model = new IcOperationStateRestoreModel { Address = 5, Attribute = AttributeCodes.IC };

            Assert.True(lib.IsMonitorOperationState(model));
            // The state and mode values from the first call are turned into their display names
            // through the library's name tables.
            Assert.Equal("運転/加湿", lib.GetOperationStateName(model.OperationState.Value) + "/" + lib.GetOperationModeName(model.OperationMode.Value));
            Assert.False(lib.IsMonitorOperationState(model));
            Assert.True(model.OperationState.IsSuccess);
            // Only the mode item fails; the state read in the same call keeps its success.
            Assert.False(model.OperationMode.IsSuccess);
        }

        [Fact]
        public void RestoreSendsOnlyStoredValuesAndMarksTheUnitByTheReply()
        {
            // With this reply both sessions are taken as accepted.
            var manager = new ReplyManager { SetReply = "0000FC00" };
            var lib = Library(manager);
            var model = new IcOperationStateRestoreModel { Address = 5 };
            model.OperationState.Value = 1;
            model.OperationMode.Value = 13;

            // The model is passed by ref and is updated with each item's outcome.
            Assert.True(lib.IsSetOperationState(ref model));
            Assert.Equal(2, manager.SetCount); // Temp not read (-1): not sent
            manager.SetReply = "0000FD00";
            // With this reply the same model's restore fails, and the state item that was sent is
            // marked as failed.
            Assert.False(lib.IsSetOperationState(ref model));
            Assert.False(model.OperationState.IsSuccess);
        }
    }
}
