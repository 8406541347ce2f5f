using System.Collections.Generic;
using System.Globalization;
using System.Threading;

namespace Selvaro.Framework.CommunicationEngine {
	/// <summary> XML通信マネージャ（送信系・受信系の組をファクトリから得る。HTTPとメールで共通） </summary>
	/// <remarks>
	/// Each request goes out with its own identifier; the reply carrying it is stored in the
	/// command set and the next pending request follows. When none is left, or on an error, the
	/// set's completion callback runs on the transport's thread, never inside AsyncSendXmlString.
	/// </remarks>
	internal sealed class XmlCommManager : IXmlCommManager {
		private readonly IXmlSend _send;

		private readonly IXmlRecv _recv;

		/// <summary> 応答待ちのコマンドセット（識別子ごと） </summary>
		private readonly Dictionary<string, ICommandSet> _waiting = new Dictionary<string, ICommandSet>();

		private int _lastIdentifier;

		private string _sendToken = string.Empty;

		internal XmlCommManager(IXmlCommFactory factory)
		{
			this._send = factory.CreateXmlSend();
			this._recv = factory.CreateXmlRecv();
			this._send.SendCompleted += this.Send_SendCompleted;
			this._recv.RecvCompleted += this.Recv_RecvCompleted;
		}

		public string SendToken {
			set { this._sendToken = value; }
		}

		public void AsyncSendXmlString(ICommandSet xmlCommandSet)
		{
			this.SendNext(xmlCommandSet);
		}

		private void SendNext(ICommandSet commandSet)
		{
			string identifier = Interlocked.Increment(ref this._lastIdentifier).ToString(CultureInfo.InvariantCulture);
			lock (this._waiting) {
				this._waiting[identifier] = commandSet;
			}
			if (!this._send.SendXmlString(commandSet.SendXmlCommand, identifier, identifier, commandSet.AuthSerialNo, this._sendToken, commandSet.IsEnableSSL)) {
				ThreadPool.QueueUserWorkItem(state => this.Complete(identifier, new XmlCommManagerEventArgs(G50CommunicationException.G50CommunicationStatus.G50COMMUNICATIONSTATUS_ERROR)));
			}
		}

		private void Send_SendCompleted(object sender, XmlSendCompletedEventArgs e)
		{
			if (e.SendException != null) {
				this.Complete((string)e.State, new XmlCommManagerEventArgs(G50CommunicationException.G50CommunicationStatus.G50COMMUNICATIONSTATUS_ERROR, e.SendException));
			}
		}

		private void Recv_RecvCompleted(object sender, XmlRecvCompletedEventArgs e)
		{
			XmlCommManagerEventArgs args;
			if (e.IsError) {
				G50CommunicationException error = null;
				try {
					string unused = e.Data;
				}
				catch (G50CommunicationException ex) {
					error = ex;
				}
				args = new XmlCommManagerEventArgs(error.EventStatus, error);
			}
			else {
				ICommandSet commandSet = this.Find(e.Identifier);
				if (commandSet == null) {
					return;
				}
				commandSet.AppendXmlResponse(e.Data);
				// An empty reply leaves its request pending, so it ends the set instead of being
				// sent again.
				if (e.DataReceive && commandSet.ExistSendCommand) {
					this.Remove(e.Identifier);
					this.SendNext(commandSet);
					return;
				}
				args = new XmlCommManagerEventArgs(G50CommunicationException.G50CommunicationStatus.G50COMMUNICATIONSTATUS_NORMAL);
			}
			args.StatusCode = e.StatusCode;
			this.Complete(e.Identifier, args);
		}

		private ICommandSet Find(string identifier)
		{
			ICommandSet commandSet;
			lock (this._waiting) {
				this._waiting.TryGetValue(identifier ?? string.Empty, out commandSet);
			}
			return commandSet;
		}

		private void Remove(string identifier)
		{
			lock (this._waiting) {
				this._waiting.Remove(identifier);
			}
		}

		/// <summary> コマンドセットへ完了を通知する（応答待ちでない識別子は無視） </summary>
		private void Complete(string identifier, XmlCommManagerEventArgs args)
		{
			ICommandSet commandSet = this.Find(identifier);
			if (commandSet == null) {
				return;
			}
			this.Remove(identifier);
			args.CommandSet = commandSet;
			commandSet.OnReceiveCompleted(args);
		}
	}
}
