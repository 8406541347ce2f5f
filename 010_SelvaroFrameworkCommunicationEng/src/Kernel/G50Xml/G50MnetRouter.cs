/*
 * Implements the M-NET driver interface over the G50 XML router tag. Each send builds an
 * XmlMnetRouter list with one entry per address and its timeout, posts it through
 * param.XmlCommManager, and blocks up to REPLY_WAIT for the answer. Exchange is the single path
 * for Transmit, MultiPoll and the monitor. Transmit and the monitor push answer frames into
 * _rcvBuffer under the request ID for later Receive calls, while MultiPoll returns them directly.
 * Monitors are timers keyed by request ID, with their cycle actions kept alongside so a refresh
 * can run one early.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using Selvaro.Framework.CommunicationEngine.G50Xml;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
using Selvaro.Framework.TG_2000.Xml;

namespace Selvaro.Framework.CommunicationEngine.Kernel.G50Xml {
	/// <summary> G50経由のM-NETドライバ（M-NETフレームをXmlMnetRouterでG50へ中継する） </summary>
	/// <remarks>
	/// Frames go out through the XML transport set in G50FamilyParam.XmlCommManager. A request
	/// that waits for answers asks for the reply frames; they are returned by Poll/MultiPoll or
	/// queued per address and request ID for Receive. The operation monitor repeats its requests
	/// every interval and queues the answers with their time.
	/// </remarks>
	internal sealed class G50MnetRouter : IMnet, IG50OperationMonitor {
		/// <summary> アドレスごとの応答待ち時間(ms)の既定値 </summary>
		private const int DEFAULT_TIMEOUT = 3000;

		/// <summary> XML応答の最長待ち時間(ms) </summary>
		private const int REPLY_WAIT = 60000;

		private readonly G50FamilyParam _param;

		private readonly ILogOutput _log;

		private readonly MnetRcvBuffer _rcvBuffer = new MnetRcvBuffer();

		/// <summary>
		/// Per-address wait in ms, sent as TimeOut; addresses never set use DEFAULT_TIMEOUT. It is
		/// locked because Exchange also runs on timer and thread-pool threads.
		/// </summary>
		private readonly Dictionary<int, int> _timeOut = new Dictionary<int, int>();

		/// <summary>
		/// _monitors and _monitorCycles are changed together under the _monitors lock, so a request
		/// ID is in both or in neither.
		/// </summary>
		private readonly Dictionary<string, Timer> _monitors = new Dictionary<string, Timer>();

		private readonly Dictionary<string, Action> _monitorCycles = new Dictionary<string, Action>();

		private bool _isConnect;

		private int _selfMnetAddress;

		/// <summary>
		/// Incremented atomically, so concurrent CreateRequestID calls get distinct IDs; the first
		/// one handed out is "1".
		/// </summary>
		private int _lastRequestID;

		internal G50MnetRouter(G50FamilyParam param, string logFileName)
		{
			this._param = param;
			this._selfMnetAddress = param.G50MnetAddress;
			this._log = LogManager.GetLogOutputInstance(logFileName);
		}

		public int SelfMnetAddress {
			get { return this._selfMnetAddress; }
		}

		public string DefaultRequestID { get; set; }

		public int CurrentCDAddress { get; set; }

		/// <summary> G50へは要求ごとに接続するので、開く回線はない </summary>
		public void Connect()
		{
			this._isConnect = true;
		}

		public void InitializeDevice()
		{
		}

		public void Disconnect()
		{
			// ToList copies the keys first, because StopG50OperationMonitor removes entries from
			// the dictionary being walked.
			foreach (string requestID in this._monitors.Keys.ToList()) {
				this.StopG50OperationMonitor(requestID);
			}
			this._isConnect = false;
		}

		public void Refresh()
		{
		}

		public bool IsConnect()
		{
			return this._isConnect;
		}

		public void FixSelfMnetAddress(int selfAdr)
		{
			this._selfMnetAddress = selfAdr;
		}

		/// <summary> G50はユニットからの要求を中継しないので、通知は起きない </summary>
		public void SetNotifyRequest(MNConverterRequestHandler handler)
		{
		}

		public void RemoveNotifyRequest(MNConverterRequestHandler handler)
		{
		}

		public string CreateRequestID()
		{
			return Interlocked.Increment(ref this._lastRequestID).ToString(CultureInfo.InvariantCulture);
		}

		public void SetTimeoutTime(int address, int timeOut)
		{
			lock (this._timeOut) {
				this._timeOut[address] = timeOut;
			}
		}

		public MnetCommunicationSettings GetSettings()
		{
			return new MnetCommunicationSettings();
		}

		public int Transmit(int txAddress, string txCommand, string requestID, bool isAckNoWait)
		{
			return this.Transmit(txAddress, txCommand, requestID, isAckNoWait, false);
		}

		/// <summary> 1フレーム送信（応答待ちなら応答フレームを受信バッファへ） </summary>
		/// <returns> G50が応答したらAck_Rcv、しなければAck_No_Rcv </returns>
		public int Transmit(int txAddress, string txCommand, string requestID, bool isAckNoWait, bool isVirtualCommand)
		{
			// isAckNoWait is inverted into withReply, so a no-wait send goes out in the set form.
			// Any non-empty reply counts as Ack_Rcv, even one carrying no frames.
			List<XmlMnetRouter.RouterValue> replies = this.Exchange(new[] { txAddress }, new[] { txCommand }, !isAckNoWait);
			if (replies == null) {
				return (int)AckState.Ack_No_Rcv;
			}
			this.Store(replies, requestID);
			return (int)AckState.Ack_Rcv;
		}

		public int Receive(int address, out string rxCommand, string requestID)
		{
			DateTime lastDataTime;
			return this.Receive(address, out rxCommand, out lastDataTime, requestID);
		}

		public string Poll(int txAddress, string txCommand, string requestID)
		{
			return this.Poll(txAddress, txCommand, requestID, false);
		}

		/// <summary> 1フレームの最初の応答（無ければ空） </summary>
		public string Poll(int txAddress, string txCommand, string requestID, bool isVirtualCommand)
		{
			string[] rxCommands;
			// Single-frame use: only the first answer for this address and command is returned, or
			// an empty string when there was none.
			this.MultiPoll(new[] { txAddress }, new[] { txCommand }, new[] { false }, requestID, out rxCommands);
			return rxCommands[0];
		}

		public void MultiPoll(int[] txAddresses, string[] txCommands, bool[] isMultiFrameResponses, string requestID, out string[] rxCommands)
		{
			rxCommands = null;
			this.MultiPoll(txAddresses, txCommands, isMultiFrameResponses, null, requestID, ref rxCommands, null);
		}

		public void MultiPoll(int[] txAddresses, string[] txCommands, bool[] isMultiFrameResponses, bool[] isVirtualCommands, string requestID, out string[] rxCommands)
		{
			rxCommands = null;
			this.MultiPoll(txAddresses, txCommands, isMultiFrameResponses, isVirtualCommands, requestID, ref rxCommands, null);
		}

		/// <summary> 複数フレームを1要求で送信する </summary>
		/// <remarks> rxCommands holds the answers of each request in turn; a request without an answer gets one empty entry. </remarks>
		public void MultiPoll(int[] txAddresses, string[] txCommands, bool[] isMultiFrameResponses, bool[] isVirtualCommands, string requestID, ref string[] rxCommands, CommOption option)
		{
			// A failed or timed-out exchange is treated like an empty reply, so every request
			// still gets its empty entry.
			List<XmlMnetRouter.RouterValue> replies = this.Exchange(txAddresses, txCommands, true) ?? new List<XmlMnetRouter.RouterValue>();
			List<string> answers = new List<string>();
			for (int i = 0; i < txAddresses.Length; i++) {
				// Answers are matched by address and echoed command text, not by position;
				// isMultiFrameResponses and isVirtualCommands are not consulted. Example: requests
				// (1,A) and (2,B), with replies 1/A→x and 1/A→y and nothing for 2, give rxCommands
				// x, y, "" — three entries for two requests. A repeated request gets every
				// matching answer again.
				List<string> got = replies.Where(r => r.DA == txAddresses[i] && r.Data == txCommands[i] && !string.IsNullOrEmpty(r.RcvData)).Select(r => r.RcvData).ToList();
				answers.AddRange(got.Count > 0 ? got : new List<string> { string.Empty });
			}
			rxCommands = answers.ToArray();
		}

		/// <summary> M-NETの応答規則はG50側にあるので何もしない </summary>
		public void SetM3IcAddress(int address, bool isM3IC)
		{
		}

		/// <summary> ユニットへの自動応答はG50経由では行わない </summary>
		public void AddResponseSet(int mnetAddress, string targetCommand, string[] responseCommands)
		{
		}

		public void ClearRxBuffer(int address, string requestID)
		{
			this._rcvBuffer.ClearRcvBuffer(address, requestID);
		}

		/// <summary> モニタ開始（intervalSecごとに全コマンドを要求し、maxSec経過で自動終了） </summary>
		public void StartG50OperationMonitor(int[] addresses, string[] commands, string requestID, int intervalSec, int maxSec, Action<DateTime> callback)
		{
			// Starting again with the same request ID replaces the running monitor instead of
			// adding a second one.
			this.StopG50OperationMonitor(requestID);
			// maxSec counts from this call, and the check runs at the top of each cycle. Example:
			// interval 10 and max 25 give exchanges at 10 s and 20 s, then a stop at the 30 s
			// tick.
			DateTime endTime = DateTime.Now.AddSeconds(maxSec);
			Action cycle = () => {
				if (DateTime.Now >= endTime) {
					this.StopG50OperationMonitor(requestID);
					return;
				}
				List<XmlMnetRouter.RouterValue> replies = this.Exchange(addresses, commands, true);
				if (replies != null) {
					this.Store(replies, requestID);
					// Runs on the timer or pool thread, only when the G50 answered, with the time
					// just after the frames were stored.
					callback(DateTime.Now);
				}
			};
			lock (this._monitors) {
				this._monitorCycles[requestID] = cycle;
				// The first request goes out after one full interval; RefreshG50OperationMonitor
				// gets data sooner.
				this._monitors[requestID] = new Timer(state => cycle(), null, intervalSec * 1000, intervalSec * 1000);
			}
		}

		/// <summary> 次の周期を待たずにモニタデータを要求する </summary>
		public void RefreshG50OperationMonitor(string requestID)
		{
			Action cycle;
			lock (this._monitors) {
				// The action is fetched under the lock but run outside it on a pool thread. The
				// caller never waits for the exchange, and a refresh can overlap a timer cycle.
				this._monitorCycles.TryGetValue(requestID, out cycle);
			}
			if (cycle != null) {
				ThreadPool.QueueUserWorkItem(state => cycle());
			}
		}

		public void StopG50OperationMonitor(string requestID)
		{
			lock (this._monitors) {
				Timer timer;
				if (this._monitors.TryGetValue(requestID, out timer)) {
					// Disposing stops further ticks, but a cycle already running still finishes
					// its exchange and may store frames.
					timer.Dispose();
					this._monitors.Remove(requestID);
					this._monitorCycles.Remove(requestID);
				}
			}
		}

		/// <summary> 受信データを1件取り出す（戻り値は残り件数、無ければ-1） </summary>
		public int Receive(int address, out string rxCommand, out DateTime lastDataTime, string requestID)
		{
			MnetRcvBufferElement element = new MnetRcvBufferElement { RequestID = requestID };
			int count = this._rcvBuffer.GetRcvBuffer(address, ref element);
			// The buffer fills element through ref, looking it up by address and the request ID
			// set above.
			rxCommand = element.RcvFrame;
			lastDataTime = element.AnsDateTime;
			return count;
		}

		private void Store(List<XmlMnetRouter.RouterValue> replies, string requestID)
		{
			// Entries with empty RcvData are skipped, so an unanswered address adds nothing. Each
			// stored frame is stamped with the time it was stored, not the time it was sent.
			foreach (XmlMnetRouter.RouterValue reply in replies.Where(r => !string.IsNullOrEmpty(r.RcvData))) {
				this._rcvBuffer.SetRcvBuffer(new MnetRcvBufferElement { Address = reply.DA, RcvFrame = reply.RcvData, RequestID = requestID, TxOrRx = CommDirection.Rx, AnsDateTime = DateTime.Now });
			}
		}

		/// <summary> フレームをG50へ送り、応答のフレームを返す（応答なしはnull） </summary>
		private List<XmlMnetRouter.RouterValue> Exchange(int[] addresses, string[] commands, bool withReply)
		{
			// A fresh tag for every call, so concurrent exchanges from monitors and callers never
			// share values.
			XmlMnetRouter command = (XmlMnetRouter)XmlFactory.CreateXml(typeof(XmlMnetRouter), null, null);
			for (int i = 0; i < addresses.Length; i++) {
				int timeOut;
				lock (this._timeOut) {
					if (!this._timeOut.TryGetValue(addresses[i], out timeOut)) {
						timeOut = DEFAULT_TIMEOUT;
					}
				}
				command.AddValue(new XmlMnetRouter.RouterValue { DA = addresses[i], TimeOut = timeOut, Data = commands[i] });
			}
			// withReply picks the get form, which asks for the answer frames; otherwise the set
			// form is sent.
			string sendXml = withReply ? command.GetRequestXml() : command.SetRequestXml();

			string reply = null;
			ManualResetEvent finished = new ManualResetEvent(false);
			G50XmlCommandSet commandSet = new G50XmlCommandSet((sender, e) => {
				// If the command set reports several responses, only the last one is kept.
				foreach (string received in ((G50XmlCommandSet)e.CommandSet).GetRespString()) {
					reply = received;
				}
				finished.Set();
			}, "", this._param.UseHTTPS);
			commandSet.AddXmlString(sendXml);
			this._log.OutputLog("[XML SEND]" + sendXml);
			this._param.XmlCommManager.AsyncSendXmlString(commandSet);
			// No answer within REPLY_WAIT and an empty answer both return null, so callers cannot
			// tell the two apart.
			if (!finished.WaitOne(REPLY_WAIT) || string.IsNullOrEmpty(reply)) {
				return null;
			}
			this._log.OutputLog("[XML RECEIVE]" + reply);
			return ((XmlMnetRouter)XmlFactory.CreateXml(typeof(XmlMnetRouter), reply, null, null)).GetAllValues();
		}
	}
}
