/*
 * Sends XML over HTTP or HTTPS as a POST and reports the outcome through events. SendXmlString
 * builds the URI, starts Exchange on a pool task and returns at once. Exchange raises
 * SendCompleted after the body is written, then RecvCompleted with the response body. On an HTTP
 * error it carries the error body and a protocol-status exception, and on other failures a general
 * communication exception. XmlHttpFactory hands out one XmlHttp instance as both sender and
 * receiver, so both events come from the same object.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace Selvaro.Framework.CommunicationEngine.Kernel.G50Xml {
	/// <summary> HTTP(S)によるXML送受信（POSTの応答が受信データ） </summary>
	/// <remarks>
	/// The request path of the G50 is not in the code; requests go to the root path. The
	/// authentication serial number and the token travel as request headers named after them.
	/// </remarks>
	internal sealed class XmlHttp : IXmlSend, IXmlRecv {
		private const string REQUEST_PATH = "/";

		/// <summary> 呼び出し側の最長待ち時間(ms)に合わせる </summary>
		private const int TIMEOUT = 60000;

		private readonly string _host;

		private readonly int _port;

		public event EventHandler<XmlSendCompletedEventArgs> SendCompleted;

		public event EventHandler<XmlRecvCompletedEventArgs> RecvCompleted;

		internal XmlHttp(string host, int port)
		{
			this._host = host;
			this._port = port;
		}

		/// <summary> 送信を開始する（結果はSendCompleted・RecvCompletedで通知） </summary>
		public bool SendXmlString(string sendDoc, string identifier, object param, string authSerialNo, string sendToken, bool isEnableSSL)
		{
			// isEnableSSL changes only the scheme; the port is used as given either way.
			Uri uri = new UriBuilder(isEnableSSL ? Uri.UriSchemeHttps : Uri.UriSchemeHttp, this._host, this._port, REQUEST_PATH).Uri;
			Task.Run(() => this.Exchange(uri, sendDoc, identifier, param, authSerialNo, sendToken));
			// true only means the task was started; failures arrive later through RecvCompleted.
			return true;
		}

		private void Exchange(Uri uri, string sendDoc, string identifier, object param, string authSerialNo, string sendToken)
		{
			XmlRecvCompletedEventArgs result;
			try {
				HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
				request.Method = "POST";
				request.ContentType = "text/xml; charset=utf-8";
				request.Timeout = TIMEOUT;
				request.ReadWriteTimeout = TIMEOUT;
				if (!string.IsNullOrEmpty(authSerialNo)) {
					request.Headers["AuthSerialNo"] = authSerialNo;
				}
				if (!string.IsNullOrEmpty(sendToken)) {
					request.Headers["SendToken"] = sendToken;
				}
				// UTF8Encoding(false) writes no byte order mark, in line with the charset in
				// ContentType, and a null document goes out as an empty body.
				byte[] body = new UTF8Encoding(false).GetBytes(sendDoc ?? string.Empty);
				request.ContentLength = body.Length;
				using (Stream stream = request.GetRequestStream()) {
					stream.Write(body, 0, body.Length);
				}
				// Raised only once the body is fully written and before the response is read. A
				// failure while connecting or writing skips it and reaches RecvCompleted as an
				// error.
				this.SendCompleted?.Invoke(this, new XmlSendCompletedEventArgs(sendDoc, null, param));

				using (HttpWebResponse response = (HttpWebResponse)request.GetResponse()) {
					result = new XmlRecvCompletedEventArgs(identifier) { Data = ReadBody(response), StatusCode = response.StatusCode };
				}
			}
			catch (WebException ex) when (ex.Response is HttpWebResponse) {
				// An HTTP error response (401 asks for HTTPS): the body is kept as ErrorData.
				using (HttpWebResponse response = (HttpWebResponse)ex.Response) {
					result = new XmlRecvCompletedEventArgs(identifier, new G50CommunicationException(ex.Message, ex, G50CommunicationException.G50CommunicationStatus.G50COMMUNICATIONSTATUS_PROTOCOL)) { Data = ReadBody(response), StatusCode = response.StatusCode };
				}
			}
			catch (Exception ex) {
				result = new XmlRecvCompletedEventArgs(identifier, new G50CommunicationException(ex.Message, ex));
			}
			// The success path and both catch paths meet here, so the caller's param always
			// travels back as State.
			result.State = param;
			this.RecvCompleted?.Invoke(this, result);
		}

		private static string ReadBody(HttpWebResponse response)
		{
			// The true flag lets a byte order mark in the body override the UTF-8 default.
			using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8, true)) {
				return reader.ReadToEnd();
			}
		}

		/// <summary> 応答はSendXmlStringごとに届くので開始・終了は不要 </summary>
		public void Start()
		{
		}

		public void Start(object param)
		{
		}

		public void Stop()
		{
		}

		public void Dispose()
		{
		}
	}

	/// <summary> HTTP通信のファクトリ（送信系・受信系は同じXmlHttp） </summary>
	internal sealed class XmlHttpFactory : IXmlCommFactory {
		private readonly XmlHttp _http;

		internal XmlHttpFactory(XmlCommTypeParam param)
		{
			// Throws InvalidCastException when the parameter is not an HttpDataParam.
			HttpDataParam httpParam = (HttpDataParam)param;
			this._http = new XmlHttp(httpParam.HostIPAddress, httpParam.PortNo);
		}

		public IXmlSend CreateXmlSend()
		{
			return this._http;
		}

		public IXmlRecv CreateXmlRecv()
		{
			return this._http;
		}
	}
}
