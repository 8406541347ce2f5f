// Stand-in for the ValteFen upload/sign-in web service (its server and API are not in the tree; the maintenance tool's
// ValteFenLibrary is its client): a loopback HTTP server on 127.0.0.1:<--port> (0 or none = a free port); "http://127.0.0.1:<port>"
// is printed as the first line (ValteFen.ini's ConnectionSetting is "http://127.0.0.1:<port>"). Configured with
//   --user <loginId> <password> <userId>                    a sign-in it accepts (others are refused)
//   --property <propertyId> <name>                          a property of every signed-in user
//   --equipment <propertyId> <equipmentId> <system> <address>  an M-NET unit of a property's system
//   --store <dir>                                           where each posted monitoring is stored (<dir>/<n>.json, as received)
// Requests (JSON, UTF-8): POST /login {loginId, password} -> {result, userId}; GET /properties?userId= -> {result, properties};
// GET /equipments?userId=&propertyId= -> {result, equipments}; POST /maintenanceData (one unit's monitoring) -> {result}.
// result is the client's number: 0 success, 1 wrong login ID or password, 3 no property, 4 no system, 5 no such property.
// A user ID that did not sign in is answered 401; a body that is no JSON 400; another path 404. Runs until its standard input ends.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading;

namespace ValteFenService {
	static class Program {
		const int Success = 0, LoginNG = 1, NoProperty = 3, NoSystem = 4, NoSuchProperty = 5;

		[DataContract] class Login { [DataMember] public string loginId; [DataMember] public string password; }
		[DataContract] class LoginAnswer { [DataMember] public int result; [DataMember] public string userId; }
		[DataContract] class Property { [DataMember] public string propertyId; [DataMember] public string name; }
		[DataContract] class PropertyAnswer { [DataMember] public int result; [DataMember] public Property[] properties; }
		[DataContract] class Equipment { [DataMember] public string equipmentId; [DataMember] public string systemName; [DataMember] public string mnetAddress; }
		[DataContract] class EquipmentAnswer { [DataMember] public int result; [DataMember] public Equipment[] equipments; }
		[DataContract] class Posted { [DataMember] public string userId; }
		[DataContract] class PostAnswer { [DataMember] public int result; }

		static readonly List<string[]> users = new List<string[]>();
		static readonly List<Property> properties = new List<Property>();
		static readonly Dictionary<string, List<Equipment>> equipments = new Dictionary<string, List<Equipment>>();
		static readonly HashSet<string> signedIn = new HashSet<string>();
		static string store = ".";
		static int posts;

		static int Main(string[] args) {
			int port = 0;
			for (int i = 0; i < args.Length; i++) {
				if (args[i] == "--port") port = int.Parse(args[++i], CultureInfo.InvariantCulture);
				else if (args[i] == "--user") users.Add(new[] { args[++i], args[++i], args[++i] });
				else if (args[i] == "--property") properties.Add(new Property { propertyId = args[++i], name = args[++i] });
				else if (args[i] == "--equipment") {
					string property = args[++i];
					if (!equipments.ContainsKey(property)) equipments[property] = new List<Equipment>();
					equipments[property].Add(new Equipment { equipmentId = args[++i], systemName = args[++i], mnetAddress = args[++i] });
				}
				else if (args[i] == "--store") store = args[++i];
			}
			Directory.CreateDirectory(store);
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
			Console.WriteLine("http://127.0.0.1:" + port);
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
				string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
				object answer = null;
				int status = 200;
				try {
					answer = Answer(context.Request.HttpMethod, context.Request.Url.AbsolutePath, context.Request.QueryString, body, ref status);
				}
				catch (SerializationException) {
					status = 400;
				}
				context.Response.StatusCode = status;
				if (answer != null) {
					context.Response.ContentType = "application/json; charset=utf-8";
					new DataContractJsonSerializer(answer.GetType()).WriteObject(context.Response.OutputStream, answer);
				}
				context.Response.Close();
			}
		}

		static object Answer(string method, string path, System.Collections.Specialized.NameValueCollection query, string body, ref int status) {
			if (method == "POST" && path == "/login") {
				Login login = Read<Login>(body);
				string[] user = users.FirstOrDefault(u => u[0] == login.loginId && u[1] == login.password);
				if (user == null) return new LoginAnswer { result = LoginNG };
				lock (signedIn) signedIn.Add(user[2]);
				return new LoginAnswer { result = Success, userId = user[2] };
			}
			string userId = method == "POST" && path == "/maintenanceData" ? Read<Posted>(body).userId : query["userId"];
			bool known;
			lock (signedIn) known = userId != null && signedIn.Contains(userId);
			if (method == "GET" && path == "/properties") {
				if (!known) { status = 401; return null; }
				return properties.Count == 0 ? new PropertyAnswer { result = NoProperty } : new PropertyAnswer { result = Success, properties = properties.ToArray() };
			}
			if (method == "GET" && path == "/equipments") {
				if (!known) { status = 401; return null; }
				string property = query["propertyId"];
				if (!properties.Any(p => p.propertyId == property)) return new EquipmentAnswer { result = NoSuchProperty };
				return equipments.ContainsKey(property) ? new EquipmentAnswer { result = Success, equipments = equipments[property].ToArray() } : new EquipmentAnswer { result = NoSystem };
			}
			if (method == "POST" && path == "/maintenanceData") {
				if (!known) { status = 401; return null; }
				File.WriteAllText(Path.Combine(store, Interlocked.Increment(ref posts) + ".json"), body, new UTF8Encoding(false));
				return new PostAnswer { result = Success };
			}
			status = 404;
			return null;
		}

		static T Read<T>(string json) {
			using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(json))) {
				return (T)new DataContractJsonSerializer(typeof(T)).ReadObject(stream);
			}
		}
	}
}
