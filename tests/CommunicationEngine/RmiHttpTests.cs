/*
 * Each test queues one server answer with AnswerOnce before the client call, then waits up to 10
 * seconds on a TaskCompletionSource set from the client's event. xUnit creates a new instance per
 * test and calls Dispose after it, which closes the listener and removes the download folder.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Selvaro.Framework.CommunicationEngine.Kernel.Network.Protocol.Http;
using Selvaro.Framework.CommunicationEngine.Kernel.Network.Xml;
using Xunit;

namespace MaintenanceTool.Tests.CommunicationEngine
{
    /// <summary>
    /// The RMI download's HTTP client against a loopback HttpListener on a port chosen at run time.
    /// </summary>
    public class RmiHttpTests : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly MainteHttpClient client = new MainteHttpClient();
        private readonly string localDirectory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public RmiHttpTests()
        {
            // Binding port 0 lets the system pick a free port, and the probe is stopped so the
            // listener can take that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            // Holds host and port together, matching the listener's prefix.
            client.IPAddress = "127.0.0.1:" + port;
            client.LocalDirectory = localDirectory;
        }

        public void Dispose()
        {
            listener.Close();
            if (Directory.Exists(localDirectory))
            {
                Directory.Delete(localDirectory, true);
            }
        }

        /// <summary>Answers the next request with the status and body; gives back its method and path.</summary>
        private Task<string> AnswerOnce(HttpStatusCode status, string body)
        {
            return Task.Run(() =>
            {
                // Blocks a pool thread until a request arrives; closing the response sends it.
                HttpListenerContext context = listener.GetContext();
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                context.Response.StatusCode = (int)status;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
                return context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath;
            });
        }

        [Fact]
        public void SystemDataThenFileListThenFileIntoLocalDirectory()
        {
            var xml = new TaskCompletionSource<ReceiveXMLEventArgs>();
            var list = new TaskCompletionSource<ReceiveHttpFileListEventArgs>();
            var file = new TaskCompletionSource<ReceiveHttpFileEventArgs>();
            // SetResult throws on a second call, so each event is expected to fire once.
            client.OnReceiveXml += (sender, e) => xml.SetResult(e);
            client.OnReceiveFileList += (sender, e) => list.SetResult(e);
            client.OnReceiveFile += (sender, e) => file.SetResult(e);

            Task<string> request = AnswerOnce(HttpStatusCode.OK,
                "<Packet><Command>BasicCommand</Command><DatabaseManager><SystemData Model=\"G-50\" Version=\"3.3\"/></DatabaseManager></Packet>");
            client.SendXml(MainteXMLCreator.GetSystemInfoRequrestXML());
            Assert.True(xml.Task.Wait(10000) && xml.Task.Result.Result);
            SystemDataValueModel systemData;
            Assert.True(MainteXMLParser.ParseSystemInfoRequrestXML(xml.Task.Result.ResponseXML, out systemData));
            Assert.Equal("G-50", systemData.Model);
            // The system-data request is a POST to the root path.
            Assert.Equal("POST /", request.Result);

            request = AnswerOnce(HttpStatusCode.OK, "12 a_1.csv\r\n");
            client.GetFileList("RMI");
            Assert.True(list.Task.Wait(10000) && list.Task.Result.Result);
            // The list is requested with GET /RMI/ and handed over as the body text.
            Assert.Equal("12 a_1.csv\r\n", list.Task.Result.FileList);
            Assert.Equal("GET /RMI/", request.Result);

            request = AnswerOnce(HttpStatusCode.OK, "1,2,3\r\n4,5,6\r\n");
            client.GetFile("RMI", "a_1.csv");
            Assert.True(file.Task.Wait(10000) && file.Task.Result.Result);
            Assert.Equal("GET /RMI/a_1.csv", request.Result);
            // The file is saved under its own name in LocalDirectory.
            Assert.Equal("1,2,3\r\n4,5,6\r\n", File.ReadAllText(Path.Combine(localDirectory, "a_1.csv")));
        }

        [Fact]
        public void HttpErrorStatusFailsTheFileAndSavesNothing()
        {
            var file = new TaskCompletionSource<ReceiveHttpFileEventArgs>();
            client.OnReceiveFile += (sender, e) => file.SetResult(e);

            // The answer task is not awaited; the test waits on the client's event instead.
            AnswerOnce(HttpStatusCode.NotFound, "");
            client.GetFile("RMI", "a_1.csv");

            Assert.True(file.Task.Wait(10000));
            Assert.False(file.Task.Result.Result);
            // After the 404 the event reports failure, and no file is written.
            Assert.False(File.Exists(Path.Combine(localDirectory, "a_1.csv")));
        }
    }
}
