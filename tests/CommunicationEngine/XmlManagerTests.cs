using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using Selvaro.Framework;
using Selvaro.Framework.CommunicationEngine;
using Selvaro.Framework.CommunicationEngine.G50Xml;
using Selvaro.Framework.CommunicationEngine.Kernel.G50Xml;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
using Xunit;

namespace MaintenanceTool.Tests.CommunicationEngine
{
    /// <summary>
    /// G50 XML over HTTP against a loopback HttpListener on a port chosen at run time.
    /// </summary>
    public class XmlManagerTests : IDisposable
    {
        private readonly int port;
        private readonly HttpListener listener = new HttpListener();

        public XmlManagerTests()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public void Dispose()
        {
            listener.Close();
        }

        /// <summary>Answers one request with the status and the body the handler builds from the request body.</summary>
        private Task<string> AnswerOnce(HttpStatusCode status, Func<XDocument, string> reply)
        {
            listener.Start();
            return Task.Run(() =>
            {
                HttpListenerContext context = listener.GetContext();
                string request = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                byte[] body = Encoding.UTF8.GetBytes(reply(XDocument.Parse(request)));
                context.Response.StatusCode = (int)status;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
                return request;
            });
        }

        private XmlManager CreateManager()
        {
            return new XmlManager(new G50FamilyParam { G50Connect = G50ConnectMode.LAN, G50IPAddress = "127.0.0.1", PortNo = port }, CultureInfo.InvariantCulture);
        }

        [Fact]
        public void DeviceInfoIsRequestedAndParsed()
        {
            Task<string> server = AnswerOnce(HttpStatusCode.OK, request =>
            {
                XElement list = request.Root.Element("DatabaseManager").Element("DeviceInfo").Element("MnetDeviceInfoList");
                return new XElement("Packet", new XElement("Command", request.Root.Element("Command").Value),
                    new XElement("DatabaseManager", new XElement("DeviceInfo",
                        new XElement("MnetDeviceInfoList", new XAttribute("Address", list.Attribute("Address").Value),
                            new XElement("MnetDeviceInfoRecord", new XAttribute("Address", 51), new XAttribute("ModelName", "UNIT-51")))))).ToString();
            });

            G50DeviceInfoModel model = CreateManager().GetG50DeviceInfo(new List<int> { 51 });

            MnetDeviceInfoRecordModel record;
            Assert.True(model.GetDeviceInfo(51, out record));
            Assert.Equal("UNIT-51", record.ModelName);
            Assert.Equal("BasicCommand", XDocument.Parse(server.Result).Root.Element("Command").Value);
        }

        [Fact]
        public void HttpErrorResponseCompletesWithProtocolStatusAndCode()
        {
            AnswerOnce(HttpStatusCode.Unauthorized, request => "");
            IXmlCommManager manager = CommunicationEngineKernel.CreateCommunicationManager(XmlCommType.XmlHttpFactory, new HttpDataParam { HostIPAddress = "127.0.0.1", PortNo = port });
            CommandSet set = new CommandSet("<a/>");

            manager.AsyncSendXmlString(set);

            Assert.True(set.Done.Wait(10000));
            Assert.Equal(G50CommunicationException.G50CommunicationStatus.G50COMMUNICATIONSTATUS_PROTOCOL, set.Result.EventStatus);
            Assert.Equal(HttpStatusCode.Unauthorized, set.Result.StatusCode);
            Assert.Same(set, set.Result.CommandSet);
            Assert.NotEqual(Thread.CurrentThread.ManagedThreadId, set.CallbackThread);
        }

        [Fact]
        public void UnreachableG50FailsAtOnceInsteadOfWaitingForTheTimeout()
        {
            DateTime start = DateTime.Now;
            AggregateException error = Assert.Throws<AggregateException>(() => CreateManager().GetG50DeviceInfo(new List<int> { 1 }));
            Assert.IsType<TimeoutException>(error.InnerException);
            Assert.True(DateTime.Now - start < TimeSpan.FromSeconds(30));
        }

        /// <summary>One request, as the callers' command sets hold it.</summary>
        private sealed class CommandSet : ICommandSet
        {
            private readonly string command;
            private string response = "";
            public readonly Task Done;
            private readonly TaskCompletionSource<bool> done = new TaskCompletionSource<bool>();
            public XmlCommManagerEventArgs Result;
            public int CallbackThread;

            public CommandSet(string command) { this.command = command; Done = done.Task; }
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
