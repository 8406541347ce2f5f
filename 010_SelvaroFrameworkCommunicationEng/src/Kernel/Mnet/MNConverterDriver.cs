/*
 * Drives the MN converter over a serial port or a /dev/pts pseudo-terminal. Frames are SA DA BC
 * followed by BC bytes. Connect opens the line and starts a background thread that cuts the byte
 * stream into frames by BC and routes each one. ACKs update the per-address state. Replies from an
 * address the driver has sent to go into the receive buffer under that address's last request ID.
 * Other frames are raised to notifyRequest. Transmit writes a frame and can wait for the ACK. Poll
 * and MultiPoll transmit without waiting and then collect matching replies from the buffer until a
 * time-out. While an AT command runs, the receive thread diverts raw bytes into modemText instead
 * of parsing frames. rxBytes is the lock for that shared state.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;

namespace Selvaro.Framework.CommunicationEngine.Kernel.Mnet {
	/// <summary>
	/// MNコンバータ（シリアル接続）のMnetドライバ
	/// </summary>
	/// <remarks>
	/// 電文は SA DA BC HD CM OP…（BC = HD以降のバイト数）、BC = 0 の電文はDAからのACK。
	/// 設定（環境変数、なければアプリ設定）: MNET_COM&lt;n&gt; = COMnの実デバイス名（例 /dev/ttyUSB0、/dev/pts/5）、
	/// MNET_ANS_TIMEOVER / MNET_ACK_TIMEOVER / MNET_ANS_MULTIFRAME_TIMEOVER / MNET_ANS_MULTIFRAME_OPEMON_TIMEOVER（ms）、
	/// SF_ADDRESS = 自局アドレス（既定 201）。
	/// </remarks>
	internal sealed partial class MNConverterDriver : IMnet, IModem {
		/// <summary>
		/// These defaults are used when the matching setting is absent. They are compared with tick
		/// differences taken from MnetCommon.
		/// </summary>
		private const int ACK_TIMEOVER = 500;
		private const int ANS_TIMEOVER = 3000;
		/// <summary>
		/// Limits both an AT command exchange and the polling in MonErrorReport.
		/// </summary>
		private const int MODEM_TIMEOVER = 60000;
		/// <summary>
		/// A modem reply line starting with any of these ends SendATCommand's wait.
		/// </summary>
		private static readonly string[] ModemResults = { "OK", "CONNECT", "ERROR", "NO CARRIER", "BUSY", "NO DIALTONE", "NO ANSWER" };

		private readonly MNConverterParam param;
		private readonly ILogOutput log;
		private readonly MnetCommunicationSettings settings = new MnetCommunicationSettings();
		private readonly MnetRcvBuffer rcvBuffer = new MnetRcvBuffer();
		/// <summary>
		/// Holds the ACK and answer state per address. The receive thread writes it, and Transmit
		/// and Receive read it.
		/// </summary>
		private readonly MnetCommState commState = new MnetCommState();
		// アドレスごとの最終送信のリクエストID・送信時刻・応答待ち時間
		private readonly string[] txRequestID = new string[MnetCommon.BUF_ADDRESS_MAX];
		private readonly int[] txTick = new int[MnetCommon.BUF_ADDRESS_MAX];
		private readonly int[] ansTimeOver = new int[MnetCommon.BUF_ADDRESS_MAX];
		// 応答電文セット（アドレス(-1:全て)、要求コマンド、応答電文の先頭）
		private readonly List<Tuple<int, string, string[]>> responseSets = new List<Tuple<int, string, string[]>>();
		/// <summary>
		/// Holds bytes not yet forming a whole frame. It also serves as the lock for modemText and
		/// isModemCommand.
		/// </summary>
		private readonly List<byte> rxBytes = new List<byte>();
		private readonly StringBuilder modemText = new StringBuilder();
		private MNConverterRequestHandler notifyRequest;
		private bool isModemCommand;
		private int requestCount;
		private int selfAddress;
		private SerialPort port;
		private Stream rxStream;
		private Stream txStream;
		private Thread receiver;

		internal MNConverterDriver(MNConverterParam param, string logFileName)
		{
			this.param = param;
			log = LogManager.GetLogOutputInstance(string.IsNullOrEmpty(logFileName) ? LogType.Communication.ToString() : logFileName);
			// Each time-out setting stays null when the variable is missing or not an integer, so
			// the const defaults apply.
			settings.AnsTimeOver = IntSetting("MNET_ANS_TIMEOVER");
			settings.AckTimeOver = IntSetting("MNET_ACK_TIMEOVER");
			settings.AnsMultiFrameTimeOver = IntSetting("MNET_ANS_MULTIFRAME_TIMEOVER");
			settings.AnsMultiFrameOperationMonitorTimeOver = IntSetting("MNET_ANS_MULTIFRAME_OPEMON_TIMEOVER");
			selfAddress = IntSetting("SF_ADDRESS") ?? 201;
			DefaultRequestID = CreateRequestID();
		}

		public int SelfMnetAddress {
			get { return selfAddress; }
		}

		public string DefaultRequestID { get; set; }

		public int CurrentCDAddress { get; set; }

		public void Connect()
		{
			// An MNET_COM<n> setting maps the port number to a device name, otherwise "COM<n>" is
			// used.
			string portName = Setting("MNET_COM" + param.CommPortNo) ?? "COM" + param.CommPortNo;
			try {
				if (portName.StartsWith("/dev/pts/")) {
					// 擬似端末はモデム制御線がなく、MonoのSerialPortでは開けないためファイルとして開く
					rxStream = new FileStream(portName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
					txStream = new FileStream(portName, FileMode.Open, FileAccess.Write, FileShare.ReadWrite);
				}
				else {
					// The 100 ms read time-out lets the receive thread wake up and notice
					// Disconnect.
					port = new SerialPort(portName) { ReadTimeout = 100 };
					port.Open();
					// A serial port uses one stream for both directions, while a pty gets separate
					// read and write streams.
					rxStream = txStream = port.BaseStream;
				}
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException) {
				// Releases anything opened before the failure, so a retry of Connect starts clean.
				Disconnect();
				throw new MnetException(portName, ex);
			}
			// As a background thread, it does not keep the process alive.
			receiver = new Thread(ReceiveThread) { IsBackground = true };
			receiver.Start();
		}

		// コンバータへの機種要求（HD CM）
		private const string MODEL_REQUEST = "0000";

		/// <summary>
		/// 中継機（MNコンバータ）を初期化し、コンバータに機種を問い合わせる
		/// </summary>
		/// <remarks>
		/// 機種要求は自局アドレス（コンバータのM-NETアドレス）宛の HD CM（MODEL_REQUEST）、応答は HD (CM + 0x80) と
		/// 機種（MNModelの値、16進2桁）。応答なし・未定義の値はUnKnown。
		/// </remarks>
		public void InitializeDevice()
		{
			// Stale bytes and states are cleared first, so an old frame cannot be taken for the
			// model reply.
			Refresh();
			string reply = Poll(selfAddress, MODEL_REQUEST, CreateRequestID());
			int model;
			// The reply must be at least HD, CM and one model byte. "008003" parses 03, which is
			// kept only if MNModel defines 3.
			param.MNConverterModel = reply.Length >= 6 && int.TryParse(reply.Substring(4, 2), System.Globalization.NumberStyles.HexNumber, null, out model)
				&& Enum.IsDefined(typeof(MNModel), model) ? (MNModel)model : MNModel.UnKnown;
		}

		public void Disconnect()
		{
			Stream stream = rxStream;
			Stream output = txStream;
			// Clearing rxStream is what stops the receive loop, whose condition compares it with
			// the stream it captured.
			rxStream = null;
			txStream = null;
			// 受信スレッドは次の読込みのタイムアウトで終わる。次の接続の応答を取らないよう、回線を閉じる前に終了を待つ
			if (receiver != null && receiver != Thread.CurrentThread) {
				// When Disconnect runs on the receive thread itself, the join is skipped because
				// that thread cannot wait for itself.
				receiver.Join(1000);
			}
			if (port != null) {
				port.Close();
				port = null;
			}
			else {
				// Only reached for a pty, whose two FileStreams are separate from any SerialPort.
				stream?.Dispose();
				output?.Dispose();
			}
		}

		public void Refresh()
		{
			lock (rxBytes) {
				// Drops any partial frame, so the next byte received is treated as the start of a
				// frame.
				rxBytes.Clear();
			}
			for (int i = 0; i < MnetCommon.BUF_ADDRESS_MAX; i++) {
				commState[i] = new MnetUnitCommState();
			}
		}

		public bool IsConnect()
		{
			return txStream != null;
		}

		public void FixSelfMnetAddress(int selfAdr)
		{
			selfAddress = selfAdr;
		}

		public void SetNotifyRequest(MNConverterRequestHandler handler)
		{
			notifyRequest += handler;
		}

		public void RemoveNotifyRequest(MNConverterRequestHandler handler)
		{
			notifyRequest -= handler;
		}

		public string CreateRequestID()
		{
			// Thread-safe counter: the IDs run "1", "2", and so on across all callers.
			return Interlocked.Increment(ref requestCount).ToString();
		}

		public void SetTimeoutTime(int address, int timeOut)
		{
			// A value of 0 or less makes AnsTimeOver fall back to the setting or ANS_TIMEOVER.
			ansTimeOver[address] = timeOut;
		}

		public MnetCommunicationSettings GetSettings()
		{
			return settings;
		}

		public int Transmit(int txAddress, string txCommand, string requestID, bool isAckNoWait)
		{
			return Transmit(txAddress, txCommand, requestID, isAckNoWait, false);
		}

		/// <summary>
		/// 送信する（仮想コマンドも電文はそのまま。違いは応答ヘッダの判定のみ）
		/// </summary>
		/// <returns>AckState: Ack_Rcv (ACK received), Ack_Waiting (not waited for), Ack_Err (send error or ACK time-out)</returns>
		public int Transmit(int txAddress, string txCommand, string requestID, bool isAckNoWait, bool isVirtualCommand)
		{
			// Two hex characters make one byte. Command "0001" gives a 5-byte frame with BC = 2,
			// and an odd trailing character is ignored.
			byte[] frame = new byte[3 + txCommand.Length / 2];
			frame[0] = (byte)selfAddress;
			frame[1] = (byte)txAddress;
			frame[2] = (byte)(frame.Length - 3);
			// This is the shared state object, so an ACK stored by the receive thread is visible
			// in the wait loop below.
			MnetUnitCommState state = commState[txAddress];
			for (int i = 3; i < frame.Length; i++) {
				// A command that is not hex text (a constant whose code is not in the tree) can't be sent: the request fails.
				if (!byte.TryParse(txCommand.Substring((i - 3) * 2, 2), System.Globalization.NumberStyles.AllowHexSpecifier, System.Globalization.CultureInfo.InvariantCulture, out frame[i])) {
					state.AckState = (int)AckState.Ack_Err;
					return state.AckState;
				}
			}
			// State and request ID are set before writing so that a reply arriving at once is
			// already tagged and counted.
			state.AckState = (int)AckState.Ack_Waiting;
			// -1 marks an answer as pending. OnReceiveFrame sets it to 0, and Receive relies on
			// it.
			state.AnsState = -1;
			txRequestID[txAddress] = requestID ?? DefaultRequestID;
			txTick[txAddress] = MnetCommon.GetTickTime();
			try {
				// A disconnected driver fails here with Ack_Err instead of throwing.
				Stream stream = txStream ?? throw new IOException(param.CommPortNo.ToString());
				stream.Write(frame, 0, frame.Length);
				stream.Flush();
			}
			catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException) {
				state.AckState = (int)AckState.Ack_Err;
				return state.AckState;
			}
			log.OutputLog("MNET_DATA Send;" + ToHex(frame, 0));
			if (isAckNoWait) {
				// MultiPoll treats 0 as "sent" and then waits for replies itself.
				return 0;
			}
			// The ACK is polled every 10 ms until the receive thread marks it or the ACK time-out
			// (default 500) runs out.
			while (state.AckState != (int)AckState.Ack_Rcv && MnetCommon.GetTickDifference(txTick[txAddress]) < (settings.AckTimeOver ?? ACK_TIMEOVER)) {
				Thread.Sleep(10);
			}
			if (state.AckState != (int)AckState.Ack_Rcv) {
				state.AckState = (int)AckState.Ack_Err;
			}
			return state.AckState;
		}

		/// <returns>取り出し後の残り件数、-1:なし、99999:応答待ち</returns>
		public int Receive(int address, out string rxCommand, string requestID)
		{
			MnetRcvBufferElement rx = new MnetRcvBufferElement { RequestID = requestID ?? DefaultRequestID };
			int count = rcvBuffer.GetRcvBuffer(address, ref rx);
			rxCommand = rx.RcvFrame;
			// Nothing buffered is reported as Ans_Waiting only while this request is the address's
			// latest, no answer has come and the answer time-out has not passed. Otherwise the
			// buffer count, -1, is returned.
			if (count < 0 && commState[address].AnsState == -1 && txRequestID[address] == rx.RequestID
				&& MnetCommon.GetTickDifference(txTick[address]) < AnsTimeOver(address)) {
				return (int)AnsState.Ans_Waiting;
			}
			return count;
		}

		public string Poll(int txAddress, string txCommand, string requestID)
		{
			return Poll(txAddress, txCommand, requestID, false);
		}

		public string Poll(int txAddress, string txCommand, string requestID, bool isVirtualCommand)
		{
			string[] rxCommands = null;
			// A single non-multi-frame request, so rxCommands[0] is the matching reply or "".
			MultiPoll(new[] { txAddress }, new[] { txCommand }, new[] { false }, new[] { isVirtualCommand }, requestID, ref rxCommands, null);
			return rxCommands[0];
		}

		public void MultiPoll(int[] txAddresses, string[] txCommands, bool[] isMultiFrameResponses, string requestID, out string[] rxCommands)
		{
			MultiPoll(txAddresses, txCommands, isMultiFrameResponses, new bool[txAddresses.Length], requestID, out rxCommands);
		}

		public void MultiPoll(int[] txAddresses, string[] txCommands, bool[] isMultiFrameResponses, bool[] isVirtualCommands, string requestID, out string[] rxCommands)
		{
			rxCommands = null;
			MultiPoll(txAddresses, txCommands, isMultiFrameResponses, isVirtualCommands, requestID, ref rxCommands, null);
		}

		/// <summary>
		/// 順に送信し応答を集める。rxCommandsは要求ごとに応答（複数フレーム可）、応答なしは""。
		/// </summary>
		public void MultiPoll(int[] txAddresses, string[] txCommands, bool[] isMultiFrameResponses, bool[] isVirtualCommands, string requestID, ref string[] rxCommands, CommOption option)
		{
			requestID = requestID ?? DefaultRequestID;
			List<string> results = new List<string>();
			for (int i = 0; i < txAddresses.Length; i++) {
				int address = txAddresses[i];
				List<string> replies = new List<string>();
				// Old replies for this address and request ID are dropped so they cannot match the
				// new command.
				rcvBuffer.ClearRcvBuffer(address, requestID);
				if (Transmit(address, txCommands[i], requestID, true, isVirtualCommands[i]) == 0) {
					int timeout = AnsTimeOver(address);
					int lastTick = MnetCommon.GetTickTime();
					// The time-out is measured from the last frame received, so a long multi-frame
					// answer can continue as long as the gaps stay short.
					while (MnetCommon.GetTickDifference(lastTick) < timeout) {
						MnetRcvBufferElement rx = new MnetRcvBufferElement { RequestID = requestID };
						if (rcvBuffer.GetRcvBuffer(address, ref rx) < 0) {
							Thread.Sleep(10);
							continue;
						}
						if (!isMultiFrameResponses[i]) {
							// Frames that don't match the expected reply header are discarded, and
							// the wait goes on.
							if (IsAnswer(address, txCommands[i], rx.RcvFrame, isVirtualCommands[i])) {
								replies.Add(rx.RcvFrame);
								break;
							}
							continue;
						}
						replies.Add(rx.RcvFrame);
						MnetCommon.eMultiFrameKind kind;
						// The helper decides whether the frames so far complete the answer, and
						// gives the next time-out and the frame kind.
						if (MnetCommon.IsMultiFrameCommandComplate(txCommands[i], replies, out timeout, out kind)) {
							break;
						}
						// A configured multi-frame time-out overrides the helper's value, with a
						// separate setting for the operation-monitor kind.
						timeout = (kind == MnetCommon.eMultiFrameKind.OperationMonitor ? settings.AnsMultiFrameOperationMonitorTimeOver : settings.AnsMultiFrameTimeOver) ?? timeout;
						lastTick = MnetCommon.GetTickTime();
					}
				}
				// One "" stands for a request with no reply. A multi-frame reply adds one entry
				// per frame, so rxCommands can be longer than the list of requests.
				results.AddRange(replies.Count > 0 ? replies : new List<string> { "" });
			}
			rxCommands = results.ToArray();
		}

		public void SetM3IcAddress(int address, bool isM3IC)
		{
			// M3ICかどうかで電文・応答判定は変わらない
		}

		public void AddResponseSet(int mnetAddress, string targetCommand, string[] responseCommands)
		{
			// An address of -1 matches every address. Sets whose command prefix matches are
			// checked together.
			responseSets.Add(Tuple.Create(mnetAddress, targetCommand, responseCommands));
		}

		public void ClearRxBuffer(int address, string requestID)
		{
			rcvBuffer.ClearRcvBuffer(address, requestID);
		}

		public bool SendATCommand(string sendCommand, out string[] retCommand)
		{
			List<string> lines;
			bool result = SendATCommand(sendCommand, out lines);
			retCommand = lines.ToArray();
			return result;
		}

		/// <returns>OK又はCONNECTで終わった場合true</returns>
		public bool SendATCommand(string sendCommand, out List<string> retCommand)
		{
			// Taken under the receiver's lock so that bytes already in flight are either parsed as
			// frames or fully kept as modem text.
			lock (rxBytes) {
				modemText.Clear();
				isModemCommand = true;
			}
			// AT commands end with a carriage return.
			byte[] text = Encoding.ASCII.GetBytes(sendCommand + "\r");
			txStream.Write(text, 0, text.Length);
			txStream.Flush();
			int tick = MnetCommon.GetTickTime();
			retCommand = new List<string>();
			while (MnetCommon.GetTickDifference(tick) < MODEM_TIMEOVER
				&& !retCommand.Any(line => ModemResults.Any(line.StartsWith))) {
				Thread.Sleep(10);
				lock (rxBytes) {
					retCommand = modemText.ToString().Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).ToList();
				}
			}
			lock (rxBytes) {
				isModemCommand = false;
			}
			// "NO CARRIER", "BUSY" and similar results, or a time-out, give false.
			return retCommand.Any(line => line.StartsWith("OK") || line.StartsWith("CONNECT"));
		}

		public bool ModemDial(string telNo, MNConverterModemTone tone, Action<object> callback)
		{
			callback?.Invoke("Dialing " + telNo);
			List<string> lines;
			// PB dials with ATDT, DP with ATDP, and any other tone sends a bare ATD.
			bool result = SendATCommand("ATD" + (tone == MNConverterModemTone.PB ? "T" : tone == MNConverterModemTone.DP ? "P" : "") + telNo, out lines);
			if (result) {
				callback?.Invoke("Connect");
			}
			return result;
		}

		public bool ModemHangUp()
		{
			if (!IsConnect()) {
				return false;
			}
			// エスケープ(+++)の前後に1秒の無通信時間が必要
			Thread.Sleep(1000);
			byte[] escape = Encoding.ASCII.GetBytes("+++");
			txStream.Write(escape, 0, escape.Length);
			txStream.Flush();
			Thread.Sleep(1000);
			List<string> lines;
			return SendATCommand("ATH0", out lines);
		}

		private void ReceiveThread()
		{
			// The thread keeps this reference and stops once Disconnect replaces rxStream.
			Stream stream = rxStream;
			byte[] buffer = new byte[256];
			while (stream == rxStream) {
				int length;
				try {
					length = stream.Read(buffer, 0, buffer.Length);
				}
				catch (TimeoutException) {
					continue;
				}
				// Mono: a read that outlasts Disconnect's wait (a pty with no read timeout) throws ArgumentNullException when it returns after the disposal
				catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException || ex is InvalidOperationException || ex is ArgumentNullException) {
					// A closed or failed stream ends the thread. Reconnecting starts a new one.
					break;
				}
				// 擬似端末の読込みのタイムアウト（VTIME）は0バイト
				if (length <= 0) {
					continue;
				}
				lock (rxBytes) {
					if (isModemCommand) {
						modemText.Append(Encoding.ASCII.GetString(buffer, 0, length));
						// In modem mode, received bytes bypass frame parsing altogether.
						continue;
					}
					rxBytes.AddRange(buffer.Take(length));
					// Frames are cut by BC. The bytes C9 01 02 00 01 hold BC 2 and form one 5-byte
					// frame. A shorter tail waits for more bytes.
					while (rxBytes.Count >= 3 && rxBytes.Count >= 3 + rxBytes[2]) {
						byte[] frame = rxBytes.Take(3 + rxBytes[2]).ToArray();
						rxBytes.RemoveRange(0, frame.Length);
						OnReceiveFrame(frame);
					}
				}
			}
		}

		/// <summary>
		/// 自局宛の電文：ACKは状態へ、送信済みアドレスからの応答は受信バッファへ、それ以外は転送要求として通知
		/// </summary>
		private void OnReceiveFrame(byte[] frame)
		{
			log.OutputLog("MNET_DATA Recieve;" + ToHex(frame, 0));
			// frame[0] is SA, the sender, which indexes the per-address state.
			int address = frame[0];
			// Frames addressed to other stations are logged but otherwise ignored.
			if (frame[1] != selfAddress) {
				return;
			}
			if (frame[2] == 0) {
				// BC = 0 is an ACK. It completes Transmit's wait for that sender.
				commState[address].AckState = (int)AckState.Ack_Rcv;
				return;
			}
			string command = ToHex(frame, 3);
			// This is true for any address the driver has sent to at least once. The reply is
			// stored under that address's latest request ID.
			if (txRequestID[address] != null) {
				rcvBuffer.SetRcvBuffer(new MnetRcvBufferElement { Address = address, RcvFrame = command, RequestID = txRequestID[address], TxOrRx = CommDirection.Rx, AnsDateTime = DateTime.Now });
				commState[address].AnsState = 0;
			}
			else {
				// Frames from addresses never polled are passed on as converter requests, with a
				// timestamp.
				notifyRequest?.Invoke(this, new MNConverterRequestArgs(new List<string> { command }, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")));
			}
		}

		/// <summary>
		/// 応答電文か（応答電文セットがあればその先頭、なければ要求のHD +（CM + 0x80））
		/// </summary>
		private bool IsAnswer(int address, string txCommand, string rxCommand, bool isVirtualCommand)
		{
			List<Tuple<int, string, string[]>> sets = responseSets.Where(set => (set.Item1 == address || set.Item1 == -1) && txCommand.StartsWith(set.Item2)).ToList();
			if (sets.Count > 0) {
				// When configured sets apply, only their response prefixes count, and the default
				// header rule is skipped.
				return sets.Any(set => set.Item3.Any(rxCommand.StartsWith));
			}
			// For a virtual command, the first byte of the command is skipped before HD and CM are
			// read.
			int head = isVirtualCommand ? 2 : 0;
			if (txCommand.Length < head + 4) {
				// A command too short to hold HD and CM accepts any frame.
				return true;
			}
			// "0001" expects a reply starting "0081". The mask wraps CM F0 to 70.
			return rxCommand.StartsWith(txCommand.Substring(head, 2) + ((Convert.ToInt32(txCommand.Substring(head + 2, 2), 16) + 0x80) & 0xFF).ToString("X2"));
		}

		private int AnsTimeOver(int address)
		{
			// The per-address value set by SetTimeoutTime comes first, then MNET_ANS_TIMEOVER,
			// then 3000.
			return ansTimeOver[address] > 0 ? ansTimeOver[address] : settings.AnsTimeOver ?? ANS_TIMEOVER;
		}

		private static string ToHex(byte[] bytes, int start)
		{
			// Bytes from start onward become uppercase hex without separators: {0x00, 0x81} gives
			// "0081".
			return BitConverter.ToString(bytes, start).Replace("-", "");
		}

		private static string Setting(string name)
		{
			// An environment variable takes priority over an app setting of the same name.
			return Environment.GetEnvironmentVariable(name) ?? ConfigurationManager.AppSettings[name];
		}

		private static int? IntSetting(string name)
		{
			int value;
			// A missing or non-numeric setting gives null, not 0.
			return int.TryParse(Setting(name), out value) ? value : null;
		}
	}
}
