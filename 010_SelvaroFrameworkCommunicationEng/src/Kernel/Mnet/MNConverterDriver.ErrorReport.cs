/*
 * Implements the converter's maintenance (error-report) commands on top of the driver's Poll. Each
 * public method encodes its arguments as operand bytes, and ErrorReportRequest sends HD 00 plus
 * the command code to the converter's own address. It then turns the hex reply, minus its HD and
 * CM bytes, back into a byte array. The Mon methods decode that array into their out parameters
 * and fall back to empty or default values when the reply is missing or too short. Text is
 * converted with Shift-JIS, lists use a length byte before each item, and two-byte values are high
 * byte first.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;

namespace Selvaro.Framework.CommunicationEngine.Kernel.Mnet {
	/// <summary>
	/// MNコンバータ本体の保守機能（エラー報告）
	/// </summary>
	/// <remarks>
	/// 機種要求（MODEL_REQUEST）と同じく自局アドレス（コンバータのM-NETアドレス）宛の要求 HD CM OP…、応答は HD (CM + 0x80) OP…。
	/// HD = 00、CM は機能ごと（下表）。OP は引数を呼び出し順に16進2桁で1バイトずつ：
	/// 数値は1バイト（最短アラーム発信間隔・ボーレート・応答時間は2バイト、上位から）、真偽は 00/01（再通報のみ 01 = 有効、02 = 無効）、
	/// 列挙はその値（-1 は FF）、テキスト・電話番号はShift-JISのバイト列（最後の引数はそのまま残り全部、リストの各要素は長さ1バイト + バイト列）。
	/// 設定・要求の応答は HD (CM + 0x80) のみ、取得の応答は out 引数を同じ形で呼び出し順に。応答がなければ失敗。
	///   01 MonVersion         → 版（テキスト）
	///   02 MonMode            → モード、機種（MNModel）
	///   03 SetMode            モード
	///   04 MonMnetAddress     → アドレス
	///   05 SetMnetAddress     アドレス（成功すれば自局アドレスもこのアドレス）
	///   06 MonModem           → 通報までの時間、再通報までの時間、再通報、再通報回数、応答監視時間、サーバー/ツール、再送回数
	///   07 SetModem           通報までの時間、再通報までの時間、再通報、再通報回数、応答監視時間、再送回数
	///   08 MonTelNo           → トーン、無通信タイムアウト、Sレジスタ番号、無通信処理時間、電話番号
	///   09 SetTelNo           トーン、無通信タイムアウト、Sレジスタ番号、無通信処理時間、電話番号
	///   0A MonText            → 表示テキスト
	///   0B SetText            表示テキスト
	///   0C MonErrorCode       → 通報対象、エラーコード（リスト）
	///   0D SetErrorCode       通報対象、エラーコード（リスト）
	///   0E MonMaskCode        → マスクコード（リスト）
	///   0F SetMaskCode        マスクコード（リスト）
	///   10 MonUnit            → 接続可否フラグ（ユニットごとに1バイト）
	///   11 SetUnit            接続可否フラグ（ユニットごとに1バイト）
	///   12 ClearUnit
	///   13 MonReportTime      → 最短アラーム発信間隔（2バイト）
	///   14 SetReportTime      最短アラーム発信間隔（2バイト）
	///   15 DisableErrorReport
	///   16 ReqErrorReport
	///   17 MonErrorReport     → 結果（通報中は FF = None）
	///   18 MonErrorLog        → 通報ごとに 通番（2バイト）、アドレス、エラーコード（長さ + バイト列）、結果
	///   19 ClearErrorLog
	///   1A ReqMncReset
	///   1B SetSerialProtocol  ボーレート（2バイト）、パリティ、データビット、ストップビット、応答時間（2バイト）
	/// </remarks>
	internal sealed partial class MNConverterDriver : IErrorReport {
		// コンバータへの保守要求のHD
		private const string ERROR_REPORT_HD = "00";

		public bool MonVersion(out string version)
		{
			byte[] reply;
			// The whole operand part of the reply is the version text, so an empty reply still
			// succeeds with an empty string.
			bool result = ErrorReportRequest(0x01, out reply);
			version = result ? ReportText(reply, 0) : string.Empty;
			return result;
		}

		public bool MonMode(out MNModeType mnMode, out MNModel mnModel)
		{
			byte[] reply;
			// Two bytes are required: the mode first, then the model. A shorter reply makes the
			// call fail and both outputs default.
			bool result = ErrorReportRequest(0x02, out reply) && reply.Length >= 2;
			mnMode = result ? (MNModeType)reply[0] : MNModeType.None;
			mnModel = result ? (MNModel)reply[1] : MNModel.UnKnown;
			return result;
		}

		public bool SetMode(MNModeType mnMode)
		{
			return ErrorReportRequest(0x03, (byte)mnMode);
		}

		public bool MonMnetAddress(out int address)
		{
			byte[] reply;
			bool result = ErrorReportRequest(0x04, out reply) && reply.Length >= 1;
			address = result ? reply[0] : 0;
			return result;
		}

		public bool SetMnetAddress(int address)
		{
			// The address is sent as a single byte, so only its low 8 bits reach the converter.
			if (!ErrorReportRequest(0x05, (byte)address)) {
				return false;
			}
			// コンバータは以後このアドレスで応答する
			selfAddress = address;
			return true;
		}

		public bool MonModem(out int callingTime, out int redialInterval, out bool enableRetry, out int redialCount, out int responseTimeoutTime, out ServerOrTool serverOrToolSelection, out int dataResendCount)
		{
			byte[] reply;
			bool result = ErrorReportRequest(0x06, out reply) && reply.Length >= 7;
			// On failure the outputs are read from seven zero bytes. Every number becomes 0,
			// enableRetry reads true because 0 is not 2, and the selection is cast from 0.
			reply = result ? reply : new byte[7];
			callingTime = reply[0];
			redialInterval = reply[1];
			// Retry is stored as 01 = on and 02 = off, so any value other than 2 counts as
			// enabled.
			enableRetry = reply[2] != 2;
			redialCount = reply[3];
			responseTimeoutTime = reply[4];
			// The sbyte cast makes FF read as -1, not 255.
			serverOrToolSelection = (ServerOrTool)(sbyte)reply[5];
			dataResendCount = reply[6];
			return result;
		}

		public bool SetModem(int callingTime, int redialInterval, bool enableRetry, int redialCount, int responseTimeoutTime, int dataResendCount)
		{
			// enableRetry is sent as 1 or 2, the inverse of the decoding in MonModem.
			return ErrorReportRequest(0x07, (byte)callingTime, (byte)redialInterval, (byte)(enableRetry ? 1 : 2), (byte)redialCount, (byte)responseTimeoutTime, (byte)dataResendCount);
		}

		public bool MonTelNo(out MNConverterModemTone tone, out bool enableInactivityTimeout, out int sRegisterNo, out int timeoutTime, out string phoneNo)
		{
			byte[] reply;
			// Only the four fixed bytes are required. Everything after them is the phone number,
			// which may be empty.
			bool result = ErrorReportRequest(0x08, out reply) && reply.Length >= 4;
			tone = result ? (MNConverterModemTone)reply[0] : MNConverterModemTone.None;
			enableInactivityTimeout = result && reply[1] != 0;
			sRegisterNo = result ? reply[2] : 0;
			timeoutTime = result ? reply[3] : 0;
			phoneNo = result ? ReportText(reply, 4) : string.Empty;
			return result;
		}

		public bool SetTelNo(MNConverterModemTone tone, bool enableInactivityTimeout, int sRegisterNo, int timeoutTime, string phoneNo)
		{
			// The four one-byte settings are followed by the Shift-JIS bytes of the number. A null
			// number sends no text bytes.
			return ErrorReportRequest(0x09, new byte[] { (byte)tone, (byte)(enableInactivityTimeout ? 1 : 0), (byte)sRegisterNo, (byte)timeoutTime }.Concat(ReportBytes(phoneNo)).ToArray());
		}

		public bool MonText(out string text)
		{
			byte[] reply;
			bool result = ErrorReportRequest(0x0A, out reply);
			text = result ? ReportText(reply, 0) : string.Empty;
			return result;
		}

		public bool SetText(string text)
		{
			return ErrorReportRequest(0x0B, ReportBytes(text));
		}

		public bool MonErrorCode(out ErrorReportTarget target, out string[] errorCodeList)
		{
			byte[] reply;
			errorCodeList = null;
			// The list is parsed from offset 1 because byte 0 is the report target. A truncated
			// list makes the whole call fail, and target then falls back to None.
			bool result = ErrorReportRequest(0x0C, out reply) && reply.Length >= 1 && ReportItems(reply, 1, out errorCodeList);
			target = result ? (ErrorReportTarget)(sbyte)reply[0] : ErrorReportTarget.None;
			// ReportItems leaves the list null when it fails, so callers always receive an array.
			errorCodeList = errorCodeList ?? new string[0];
			return result;
		}

		public bool SetErrorCode(ErrorReportTarget target, string[] errorCodeList)
		{
			return ErrorReportRequest(0x0D, new[] { (byte)target }.Concat(ReportItemBytes(errorCodeList)).ToArray());
		}

		public bool MonMaskCode(out string[] maskCodeList)
		{
			byte[] reply;
			maskCodeList = null;
			// The mask list starts at offset 0 because there is no leading field, and an empty
			// reply gives an empty list.
			bool result = ErrorReportRequest(0x0E, out reply) && ReportItems(reply, 0, out maskCodeList);
			maskCodeList = maskCodeList ?? new string[0];
			return result;
		}

		public bool SetMaskCode(string[] maskCodeList)
		{
			return ErrorReportRequest(0x0F, ReportItemBytes(maskCodeList));
		}

		public bool MonUnit(out bool[] unitList)
		{
			byte[] reply;
			bool result = ErrorReportRequest(0x10, out reply);
			// Each reply byte is one unit flag, and any nonzero byte is true. An empty reply
			// succeeds with an empty array.
			unitList = result ? reply.Select(flag => flag != 0).ToArray() : new bool[0];
			return result;
		}

		public bool SetUnit(bool[] unitList)
		{
			// One byte is sent per unit, in array order.
			return ErrorReportRequest(0x11, unitList.Select(flag => (byte)(flag ? 1 : 0)).ToArray());
		}

		public bool ClearUnit()
		{
			return ErrorReportRequest(0x12);
		}

		public bool MonReportTime(out int minReportTime)
		{
			byte[] reply;
			bool result = ErrorReportRequest(0x13, out reply) && reply.Length >= 2;
			// The value is big-endian: reply 01 2C gives 0x012C = 300.
			minReportTime = result ? reply[0] << 8 | reply[1] : 0;
			return result;
		}

		public bool SetReportTime(int minimumReportTime)
		{
			// Only the low 16 bits are sent, high byte first: 300 becomes 01 2C.
			return ErrorReportRequest(0x14, ReportWord(minimumReportTime));
		}

		public bool DisableErrorReport()
		{
			return ErrorReportRequest(0x15);
		}

		public bool ReqErrorReport()
		{
			return ErrorReportRequest(0x16);
		}

		/// <summary>
		/// 通報の結果を読む。通報中（None）なら timeout（0.1秒単位）ごとに読み直す（通報はモデムの応答時間まで）
		/// </summary>
		public bool MonErrorReport(out ErrorReportResult retReportResult, int timeout)
		{
			// The tick is taken once, so MODEM_TIMEOVER bounds the whole wait and not each poll.
			int tick = MnetCommon.GetTickTime();
			byte[] reply;
			// The loop ends with false as soon as a poll gets no reply or an empty one.
			while (ErrorReportRequest(0x17, out reply) && reply.Length >= 1) {
				retReportResult = (ErrorReportResult)(sbyte)reply[0];
				// The method returns true once the result is no longer None, when the caller asked
				// for no waiting (timeout <= 0), or when MODEM_TIMEOVER has passed since the first
				// poll.
				if (retReportResult != ErrorReportResult.None || timeout <= 0 || MnetCommon.GetTickDifference(tick) >= MODEM_TIMEOVER) {
					return true;
				}
				// timeout is in tenths of a second: timeout 5 sleeps 500 ms before the next poll.
				Thread.Sleep(timeout * 100);
			}
			retReportResult = ErrorReportResult.None;
			return false;
		}

		public bool MonErrorLog(out ErrorReportHistoryRecord[] reportHistory)
		{
			byte[] reply;
			List<ErrorReportHistoryRecord> records = new List<ErrorReportHistoryRecord>();
			// This is set before the request so that every failure path returns an empty array.
			reportHistory = new ErrorReportHistoryRecord[0];
			if (!ErrorReportRequest(0x18, out reply)) {
				return false;
			}
			// Each record takes 5 bytes plus the length of its code. With a code length of 3 at
			// reply[i+3], a record spans 8 bytes and the next one starts at i+8.
			for (int i = 0; i < reply.Length; i += 5 + reply[i + 3]) {
				// The first test guards the read of the length byte, and the second rejects a
				// record whose code or result byte runs past the end. Either way, the records read
				// so far are discarded.
				if (i + 4 > reply.Length || i + 5 + reply[i + 3] > reply.Length) {
					return false;
				}
				records.Add(new ErrorReportHistoryRecord {
					SerialNo = reply[i] << 8 | reply[i + 1],
					Address = reply[i + 2],
					ErrorCode = ReportEncoding.GetString(reply, i + 4, reply[i + 3]),
					Result = (ErrorReportResult)(sbyte)reply[i + 4 + reply[i + 3]]
				});
			}
			reportHistory = records.ToArray();
			return true;
		}

		public bool ClearErrorLog()
		{
			return ErrorReportRequest(0x19);
		}

		public bool ReqMncReset()
		{
			return ErrorReportRequest(0x1A);
		}

		public bool SetSerialProtocol(SerialDataBaudRate baudRate, Parity parity, SerialDataLength dataBits, StopBits stopBits, int timeout)
		{
			// The operands are the baud rate word, one byte each for parity, data bits and stop
			// bits, then the response-time word, in that order.
			return ErrorReportRequest(0x1B, ReportWord((int)baudRate).Concat(new[] { (byte)parity, (byte)dataBits, (byte)stopBits }).Concat(ReportWord(timeout)).ToArray());
		}

		private static Encoding ReportEncoding {
			// A new lookup is made on each access, and the same code page is used both for
			// encoding requests and for decoding replies.
			get { return Encoding.GetEncoding("shift_jis"); }
		}

		/// <summary>
		/// コンバータへ保守要求（HD CM OP…）を送り、応答のオペランドを得る。応答がなければfalse
		/// </summary>
		private bool ErrorReportRequest(byte code, out byte[] reply)
		{
			// Sends no operands; only the command code goes out.
			return ErrorReportRequest(code, new byte[0], out reply);
		}

		private bool ErrorReportRequest(byte code, params byte[] operands)
		{
			byte[] reply;
			// For set and request commands, only whether a reply came matters, so the operands are
			// discarded.
			return ErrorReportRequest(code, operands, out reply);
		}

		private bool ErrorReportRequest(byte code, byte[] operands, out byte[] reply)
		{
			// The request string is HD 00, the code and each operand as two hex digits. For
			// example, code 0x14 with operands 01 2C becomes "0014012C".
			string answer = Poll(selfAddress, ERROR_REPORT_HD + code.ToString("X2") + string.Concat(operands.Select(b => b.ToString("X2"))), CreateRequestID());
			// The first four hex characters (HD and CM + 0x80) are skipped. Answer "0094" gives an
			// empty array, and "00810203" gives {02, 03}. An empty answer gives length 0 through
			// Math.Max.
			reply = new byte[Math.Max(0, answer.Length / 2 - 2)];
			for (int i = 0; i < reply.Length; i++) {
				reply[i] = Convert.ToByte(answer.Substring(4 + i * 2, 2), 16);
			}
			// Poll returns "" when nothing answered, so at least HD and CM must be present for
			// success.
			return answer.Length >= 4;
		}

		private static string ReportText(byte[] reply, int start)
		{
			// Decodes from start to the end of the reply, so the text field must come last.
			return ReportEncoding.GetString(reply, start, reply.Length - start);
		}

		private static byte[] ReportBytes(string text)
		{
			return ReportEncoding.GetBytes(text ?? string.Empty);
		}

		private static byte[] ReportWord(int value)
		{
			// Big-endian pair: 300 becomes {0x01, 0x2C}.
			return new[] { (byte)(value >> 8), (byte)value };
		}

		/// <summary>リストの各要素を 長さ + バイト列 に</summary>
		private static byte[] ReportItemBytes(string[] items)
		{
			return items.SelectMany(item => {
				byte[] bytes = ReportBytes(item);
				// Each item is its byte length followed by its bytes: "AB" becomes 02 41 42.
				return new[] { (byte)bytes.Length }.Concat(bytes);
			}).ToArray();
		}

		/// <summary>start以降の 長さ + バイト列 の並びを読む。途中で切れていればfalse</summary>
		private static bool ReportItems(byte[] reply, int start, out string[] items)
		{
			List<string> list = new List<string>();
			items = null;
			// Each step moves past the length byte plus the item bytes. Bytes 02 41 42 01 43 yield
			// two items, with i going from 0 to 3 to 5.
			for (int i = start; i < reply.Length; i += 1 + reply[i]) {
				// A length that points beyond the reply means the list is cut off. items stays
				// null, and the caller replaces it with an empty array.
				if (i + 1 + reply[i] > reply.Length) {
					return false;
				}
				list.Add(ReportEncoding.GetString(reply, i + 1, reply[i]));
			}
			items = list.ToArray();
			return true;
		}
	}
}
