// Stand-in for the G50 central controller's XML interface (what the comm engine's XmlHttp posts to, plain HTTP only): a loopback
// HTTP server on 127.0.0.1:<--port> (0 or none = a free port); its URL is printed as the first line. Its M-NET units are given as
// "--unit <address> Name=Value …", its own values as "--self Name=Value …" (e.g. Model, Version, Number, MnetAdrs).
// Each POST body is answered with the same document, element and attribute names and texts as received (hidden ones are not read):
// an element naming a unit (attribute Address, N or DA) that is not configured is dropped; an attribute asking for a value ("*")
// gets the unit's value, or is dropped when the unit has none; other attribute values are stored as the unit's (set requests).
// Elements without a unit address use the controller's own values; Year … Second come from its clock, which a set moves.
// A MnetDeviceInfoList gets its MnetDeviceInfoRecord (Address, ModelName); a MnetRouter's RcvData is the reply to its Data frame
// (HD, CM+0x80, the operands sent back). An empty body (the auth token request) gets an empty reply: the stand-in issues no token.
// A body that is no XML (or a set with values that are no date or frame) is answered 400. Runs until its standard input ends.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

namespace G50Controller {
	static class Program {
		static readonly string[] ClockNames = { "Year", "Month", "Day", "Hour", "Minute", "Second" };
		static readonly Dictionary<string, Dictionary<string, string>> units = new Dictionary<string, Dictionary<string, string>>();
		static readonly Dictionary<string, string> self = new Dictionary<string, string>();
		static TimeSpan clockOffset;

		static int Main(string[] args) {
			int port = 0;
			Dictionary<string, string> values = self;
			for (int i = 0; i < args.Length; i++) {
				if (args[i] == "--port" && i + 1 < args.Length) {
					port = int.Parse(args[++i], CultureInfo.InvariantCulture);
				}
				else if (args[i] == "--unit" && i + 1 < args.Length) {
					units[args[++i]] = values = new Dictionary<string, string>();
				}
				else if (args[i] == "--self") {
					values = self;
				}
				else if (args[i].Contains("=")) {
					values[args[i].Substring(0, args[i].IndexOf('='))] = args[i].Substring(args[i].IndexOf('=') + 1);
				}
			}
			if (port == 0) {
				TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
				probe.Start();
				port = ((IPEndPoint)probe.LocalEndpoint).Port;
				probe.Stop();
			}
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			new Thread(() => Serve(listener)) { IsBackground = true }.Start();
			Console.WriteLine("http://127.0.0.1:" + port + "/");
			Console.Out.Flush();
			Console.In.ReadToEnd();
			listener.Close();
			return 0;
		}

		static void Serve(HttpListener listener) {
			while (listener.IsListening) {
				HttpListenerContext context;
				try {
					context = listener.GetContext();
				}
				catch (Exception ex) when (ex is HttpListenerException || ex is ObjectDisposedException || ex is InvalidOperationException) {
					return;
				}
				string request = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
				string reply = "";
				try {
					if (request.Trim().Length > 0) {
						reply = Answer(request);
					}
				}
				catch (Exception ex) when (ex is XmlException || ex is FormatException || ex is ArgumentException) {
					context.Response.StatusCode = 400;
				}
				byte[] body = new UTF8Encoding(false).GetBytes(reply);
				context.Response.ContentType = "text/xml; charset=utf-8";
				context.Response.OutputStream.Write(body, 0, body.Length);
				context.Response.Close();
			}
		}

		static string Answer(string request) {
			XDocument document = XDocument.Parse(request, LoadOptions.PreserveWhitespace);
			foreach (XElement element in document.Descendants().ToList()) {
				XAttribute key = element.Attribute("Address") ?? element.Attribute("N") ?? element.Attribute("DA");
				Dictionary<string, string> values = self;
				if (key != null && !units.TryGetValue(key.Value, out values)) {
					element.Remove();
					continue;
				}
				foreach (XAttribute attribute in element.Attributes().Where(a => a != key).ToList()) {
					string name = attribute.Name.LocalName;
					if (attribute.Value != "*") {
						values[name] = attribute.Value;
					}
					else if (key == null && ClockNames.Contains(name)) {
						DateTime now = DateTime.Now + clockOffset;
						attribute.Value = new[] { now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second }[Array.IndexOf(ClockNames, name)].ToString(CultureInfo.InvariantCulture);
					}
					else if (name == "RcvData" && element.Attribute("Data") != null) {
						attribute.Value = Reply(element.Attribute("Data").Value);
					}
					else if (values.ContainsKey(name)) {
						attribute.Value = values[name];
					}
					else {
						attribute.Remove();
					}
				}
				if (key == null && element.Attribute("Year") != null && element.Attribute("Year").Value != "*") {
					int[] clock = ClockNames.Select(name => int.Parse((string)element.Attribute(name), CultureInfo.InvariantCulture)).ToArray();
					clockOffset = new DateTime(clock[0], clock[1], clock[2], clock[3], clock[4], clock[5]) - DateTime.Now;
				}
				if (element.Name.LocalName == "MnetDeviceInfoList" && element.Element("MnetDeviceInfoRecord") == null && values.ContainsKey("ModelName")) {
					element.Add(new XElement("MnetDeviceInfoRecord", new XAttribute("Address", key.Value), new XAttribute("ModelName", values["ModelName"])));
				}
			}
			return (document.Declaration != null ? document.Declaration.ToString() : "") + document.ToString(SaveOptions.DisableFormatting);
		}

		/// <summary> M-NET reply to a frame HD CM OP… (hex): HD, CM+0x80, OP… </summary>
		static string Reply(string data) {
			if (data.Length < 4) {
				return "";
			}
			return data.Substring(0, 2) + ((Convert.ToInt32(data.Substring(2, 2), 16) + 0x80) & 0xFF).ToString("X2") + data.Substring(4);
		}
	}
}
