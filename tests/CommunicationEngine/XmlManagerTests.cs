/*
 * Tests the G50 XML layer over HTTP on loopback. The device-info test reads the model name of the
 * one unit the StandIn is given and finds no record for a unit it lacks. The error test sends XML
 * that is not well formed and checks the result delivered to the command set. The unreachable test
 * connects to a port with no listener. CommandSet gives its one command until a response is
 * appended, then reports nothing left to send; its completion callback records the result and the
 * calling thread and completes the task the test waits on.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Selvaro.Framework;
using Selvaro.Framework.CommunicationEngine;
using Selvaro.Framework.CommunicationEngine.G50Xml;
using Selvaro.Framework.CommunicationEngine.Kernel.G50Xml;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
using Xunit;

namespace MaintenanceTool.Tests.CommunicationEngine
{
    /// <summary>
    /// G50 XML over HTTP against the G50Controller stand-in (stubs/G50Controller) on a port it picks.
    /// </summary>
    public class XmlManagerTests
    {
        /// <summary>
        /// Every call site passes the port, taken either from the StandIn's Address or from the
        /// probe's closed port.
        /// </summary>
        private static XmlManager CreateManager(int port)
        {
            return new XmlManager(new G50FamilyParam { G50Connect = G50ConnectMode.LAN, G50IPAddress = "127.0.0.1", PortNo = port }, CultureInfo.InvariantCulture);
        }

        [Fact]
        public void DeviceInfoIsRequestedAndParsed()
        {
            // Only unit 51 gets a model name here.
            using (StandIn g50 = new StandIn("G50Controller", "--unit 51 ModelName=UNIT-51"))
            {
                // Unit 7 is asked for as well, so the reply can be checked for a unit it leaves
                // out.
                G50DeviceInfoModel model = CreateManager(new Uri(g50.Address).Port).GetG50DeviceInfo(new List<int> { 51, 7 });

                MnetDeviceInfoRecordModel record;
                Assert.True(model.GetDeviceInfo(51, out record));
                Assert.Equal("UNIT-51", record.ModelName);
                // A unit the reply lacks gives false rather than an empty record.
                Assert.False(model.GetDeviceInfo(7, out record));
            }
        }

        [Fact]
        public void HttpErrorResponseCompletesWithProtocolStatusAndCode()
        {
            using (StandIn g50 = new StandIn("G50Controller", ""))
            {
                IXmlCommManager manager = CommunicationEngineKernel.CreateCommunicationManager(XmlCommType.XmlHttpFactory, new HttpDataParam { HostIPAddress = "127.0.0.1", PortNo = new Uri(g50.Address).Port });
                // "<a" is not well-formed XML; the asserts expect the server to answer HTTP 400
                // and the manager to report that as a protocol status.
                CommandSet set = new CommandSet("<a");

                manager.AsyncSendXmlString(set);

                // The send returns at once, and the result arrives only through
                // OnReceiveCompleted, so the test blocks on Done for at most 10 s.
                Assert.True(set.Done.Wait(10000));
                Assert.Equal(G50CommunicationException.G50CommunicationStatus.G50COMMUNICATIONSTATUS_PROTOCOL, set.Result.EventStatus);
                Assert.Equal(HttpStatusCode.BadRequest, set.Result.StatusCode);
                Assert.Same(set, set.Result.CommandSet);
                // The callback's thread is recorded in OnReceiveCompleted; it must not be the test
                // thread.
                Assert.NotEqual(Thread.CurrentThread.ManagedThreadId, set.CallbackThread);
            }
        }

        [Fact]
        public void UnreachableG50FailsAtOnceInsteadOfWaitingForTheTimeout()
        {
            // Binding port 0 lets the OS choose a free port; stopping the listener at once leaves
            // nothing listening there, so the connect is refused.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            DateTime start = DateTime.Now;
            // The failure surfaces wrapped in an AggregateException whose inner exception is a
            // TimeoutException.
            AggregateException error = Assert.Throws<AggregateException>(() => CreateManager(port).GetG50DeviceInfo(new List<int> { 1 }));
            Assert.IsType<TimeoutException>(error.InnerException);
            // The 30 s bound shows the refusal is reported promptly and not after a full receive
            // timeout.
            Assert.True(DateTime.Now - start < TimeSpan.FromSeconds(30));
        }

        /// <summary>One request, as the callers' command sets hold it.</summary>
        private sealed class CommandSet : ICommandSet
        {
            private readonly string command;
            private string response = "";
            public readonly Task Done;
            /// <summary>
            /// SetResult on an already completed source throws, so a second callback for the same
            /// set would fail the callback.
            /// </summary>
            private readonly TaskCompletionSource<bool> done = new TaskCompletionSource<bool>();
            public XmlCommManagerEventArgs Result;
            public int CallbackThread;

            public CommandSet(string command) { this.command = command; Done = done.Task; }
            /// <summary>
            /// An appended empty response leaves the set still sending its command.
            /// </summary>
            public string SendXmlCommand => response == "" ? command : null;
            public int XmlCommandCount => 1;
            public bool ExistSendCommand => response == "";
            public int RecvTimeout { get; set; }
            public bool IsAuthCommand => false;
            public string AuthSerialNo => "";
            public bool IsEnableSSL => false;
            public void AppendXmlResponse(string recvString) { response = recvString; }

            public void OnReceiveCompleted(XmlCommManagerEventArgs eventArgs)
            {
                Result = eventArgs;
                CallbackThread = Thread.CurrentThread.ManagedThreadId;
                done.SetResult(true);
            }
        }
    }
}
