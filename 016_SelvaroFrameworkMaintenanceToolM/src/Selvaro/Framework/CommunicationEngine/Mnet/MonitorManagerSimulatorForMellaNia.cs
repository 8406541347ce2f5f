/*
 * Replays a recorded MNET communication log as a device simulator. LoadFile reads the log line by
 * line and passes the hex text from each received-data line to SetMnetInfoFromString. That method
 * parses the text into bytes, splits them with SetMnetAdrFromByteData, and files the command text
 * under its source address in the inherited ResponseCommands table, keeping only frames sent to
 * the SF address. When polled, GetResponseCommands derives the response prefix from the request
 * and picks matching recorded responses through a chain of command-specific filters, falling back
 * to a plain header prefix match. It then removes duplicates and trims or sorts the result.
 */
using Microsoft.VisualBasic;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Selvaro.Framework.CommunicationEngine.Mnet
{
	/// <summary>
	/// 通信ログを元に応答するMonitor Manager Simulatorです。
	/// </summary>
	public class MonitorManagerSimulatorForMellaNia : MonitorManagerSimulator
	{
		/// <summary>
		/// Prefix that marks a log line as received MNET data; LoadFile ignores every other line.
		/// </summary>
		private readonly string MNET_DATA_FIX_PART;
		/// <summary>
		/// When this value is the only recorded memory-monitor response, GetMemoryMatchingData
		/// returns no response at all.
		/// </summary>
		public readonly string NG_MEMORY_MON_CMD;
		/// <summary>
		/// Communication log that gets one line per poll request and one line per response actually
		/// returned.
		/// </summary>
		private Selvaro.Framework.ILogOutput _commLog;

		/// <summary>
		/// MNETデータ送受信ログ出力ファイルを元にMNET情報を作成します。
		/// </summary>
		public MonitorManagerSimulatorForMellaNia() : base()
		{
			MNET_DATA_FIX_PART = "MNET_DATA Recieve";
			NG_MEMORY_MON_CMD = "F101FF";
			this._commLog = Selvaro.Framework.LogManager.GetLogOutputInstance(Selvaro.Framework.LogType.Communication);
		}

		/// <summary>
		/// Returns false when the file does not exist or when reading or parsing throws; otherwise
		/// returns true, even if no line matched. Parsed frames are appended to ResponseCommands,
		/// so loading a second file adds to the stored entries rather than replacing them.
		/// </summary>
		public bool LoadFile(string filePath)
		{
			if (!File.Exists(filePath))
			{
				return false;
			}
			using (StreamReader sr = new StreamReader(File.OpenRead(filePath)))
			{
				try
				{
					//1行ごとに処理
					while (true)
					{
						string ln = sr.ReadLine();
						if (ln == null)
						{
							break;
						}
						//データが空、nullでないか確認
						if (!string.IsNullOrEmpty(ln))
						{
							if (ln.StartsWith(MNET_DATA_FIX_PART))
							{
								//[xxxxxxxx] 〜から固定文字列；までを削除
								string mnetChunk = ln.Split(";".ToCharArray()).Last();
								// mnetChunk is everything after the last semicolon. A line without
								// a semicolon is passed whole, and the hex parser skips characters
								// that do not form uppercase hex pairs.
								SetMnetInfoFromString(mnetChunk);
							}
						}
					}
				}
				catch { return false; }
			}
			return true;
		}



		/// <summary>
		/// MNET応答情報取得用コマンドから情報を取得して格納
		/// </summary>
		/// <param name="commandString">MNET応答情報取得用コマンド</param>
		private void SetMnetInfoFromString(string commandString)
		{
			List<int> byteData = new List<int>();
			int sfAdr;
			// The SF address is read from the SF_ADDRESS environment variable on every call. If it
			// is unset or not a decimal integer, 201 is used, and only frames whose destination
			// equals it are kept.
			if (!int.TryParse(System.Environment.GetEnvironmentVariable("SF_ADDRESS"), out sfAdr))
			{
				sfAdr = 201; //見つからなかった場合のデフォルト値
			}

			if (commandString != null)
			{
				// Takes non-overlapping pairs of uppercase hex digits, so spaces are skipped and
				// lowercase digits are ignored; for example "0A C9 03 41 20 05" yields the bytes
				// 10, 201, 3, 65, 32, 5.
				foreach (string str in Regex.Matches(commandString, @"[0-9A-F]{2}").Cast<Match>().Select(x => x.Value))
				{
					int ret;
					if (int.TryParse(str, System.Globalization.NumberStyles.AllowHexSpecifier, null, out ret))
					{
						byteData.Add(ret);
					}
					else
					{
						return;
					}
				}

				MnetCommandModel mnetCommandModel;
				// For the example bytes this gives Sa=10, Da=201, Bc=3, HdCmd=0x4120 and
				// Command="412005", which is stored under key 10 when the SF address is 201.
				SetMnetAdrFromByteData(byteData, out mnetCommandModel);

				//未定義の場合は0
				if (mnetCommandModel.HdCmd == 0)
				{
					// HdCmd stays 0 when SetMnetAdrFromByteData rejected the frame for length or
					// byte count. A frame whose two header bytes are both zero is dropped the same
					// way.
					return;
				}

				//送信先がSFの場合のみ格納
				if (mnetCommandModel.Da != sfAdr)
				{
					return;
				}

				//SOURCE Address格納要素が存在しなければ作成
				if (!ResponseCommands.ContainsKey(mnetCommandModel.Sa))
				{
					// A list is created the first time a source address is seen; later frames from
					// that address are appended in log order, duplicates included.
					ResponseCommands.Add(mnetCommandModel.Sa, new List<string>());
				}
				//SOURCE Addressにあわせたデータを格納
				ResponseCommands[mnetCommandModel.Sa].Add(mnetCommandModel.Command);
			}
		}

		/// <summary>
		/// 整数値のICをコマンドを送信元アドレス・送信先アドレス・バイト数・ヘッダコマンド・コマンドに分離して格納
		/// </summary>
		/// <param name="byteData">整数値のICリスト</param>
		/// <param name="mnetCommandModel">MNETコマンドモデルを作成</param>
		private void SetMnetAdrFromByteData(IEnumerable<int> byteData, out MnetCommandModel mnetCommandModel)
		{
			// Starting from the defaults means any early return leaves HdCmd at 0, which the
			// caller treats as no frame.
			mnetCommandModel = new MnetCommandModel();
			//0番目：SA 1番目：DA 2番目：BC 3番目：HD 4番目以降：コマンド
			if (byteData.Count() < (int)MnetCommandModel.CommandIndex.CMD)
			{
				//コマンド以前に値がない場合は処理しない
				return;
			}
			// Fewer than four bytes leaves the model at its defaults; with exactly four bytes the
			// frame passes the count check below only if Bc is 1.
			mnetCommandModel.Sa = byteData.ElementAt((int)MnetCommandModel.CommandIndex.SA);
			mnetCommandModel.Da = byteData.ElementAt((int)MnetCommandModel.CommandIndex.DA);
			mnetCommandModel.Bc = byteData.ElementAt((int)MnetCommandModel.CommandIndex.BC);
			// The count byte must equal the number of bytes from the header position to the end,
			// that is the total minus 3; in the six-byte example this is 3, matching Bc=3.
			if (mnetCommandModel.Bc != byteData.Skip((int)MnetCommandModel.CommandIndex.HD).Count())
			{
				//記載されたバイト数不正の場合は処理しない
				return;
			}

			//保存したデータ数を超えないように繰り返し処理してコマンドを作成
			mnetCommandModel.HdCmd = (byteData.ElementAt(3) << 8) + byteData.ElementAtOrDefault(4);
			StringBuilder sb = new StringBuilder();
			// Because Bc equals the number of bytes after the address fields, the loop copies
			// every byte from the header position onward as two uppercase hex digits, so Command
			// holds the header followed by the data.
			for (int i = 0; i < mnetCommandModel.Bc; i++)
			{
				//データ数を超えた場合は終了
				if (i + (int)MnetCommandModel.CommandIndex.HD > byteData.Count())
				{
					break;
				}
				sb.Append(byteData.ElementAt(i + (int)MnetCommandModel.CommandIndex.HD).ToString("X2"));
			}
			mnetCommandModel.Command = sb.ToString();
		}

		/// <summary>
		/// 引数の送信元アドレスから返信データを返す。
		/// </summary>
		/// <param name="address">送信先アドレス</param>
		/// <param name="reqCommand">送信コマンド</param>
		/// <param name="isMultiResponse">マルチ返信要求</param>
		/// <param name="resCommands">返信データ</param>
		/// <returns>指定アドレスの返信データが存在しなければfalse</returns>
		protected override bool GetResponseCommands(int address, string reqCommand, bool isMultiResponse, out List<string> resCommands)
		{
			// Every poll is logged before the lookup, including polls to addresses with no
			// recorded data.
			this._commLog.OutputLog(String.Format("ポーリング送信：送信先アドレス={0}、コマンド=[{1}]", address.ToString(), reqCommand));
			resCommands = new List<string>();
			List<string> responseCommands = new List<string>();
			//指定のアドレスの返信データがなければ失敗
			if (ResponseCommands.ContainsKey(address))
			{
				//返信データリスト値を格納
				responseCommands = ResponseCommands[address];
			}
			else
			{
				// No recorded frames for this address: false is returned with an empty list.
				return false;
			}

			//要求コマンド不正の場合は返信コマンドの作成を行わない。
			if (string.IsNullOrEmpty(reqCommand) || reqCommand.Length < 4)
			{
				// A request shorter than four characters gets true with an empty list; this return
				// comes before the try, so the deduplication and trimming in finally do not run.
				return true;
			}

			//要求コマンドから返信コマンドを作成
			string resCommand = MnetCommand.CreateResponseFromRequest(reqCommand, out MnetCommand reqMnetCommand);
			// The finally block runs after either return inside this try and reassigns the out
			// parameter, so the caller receives the reshaped list. Duplicates are removed, then
			// only the first entry is kept when isMultiResponse is false, or every entry is kept
			// and sorted with the default string comparer when it is true.
			try
			{
				//対象データを返信データリストから探し返信データに格納
				if (GetReturnMachingData(reqMnetCommand, responseCommands, resCommand, out resCommands))
				{
					return true;
				}

				// Fallback for commands no filter handles: any recorded response starting with the
				// header and command parts of the derived response.
				MnetCommand ptMnetCommand = new MnetCommand(resCommand);
				resCommands = GetMatchingData(responseCommands, ptMnetCommand.HD + ptMnetCommand.CM);

				return true;
			}
			finally
			{
				//重複する返信データを削除
				resCommands = resCommands.Distinct().ToList();
				//マルチ返信要求なし
				if (!isMultiResponse)
				{
					//最初の一つの返信要求とする
					resCommands = resCommands.Take(1).ToList();
				}
				else
				{
					//コマンドの昇順でソート
					resCommands.Sort();
				}

				// Each response actually returned is logged, so the log shows the list after
				// trimming.
				foreach (string msg in resCommands)
				{
					this._commLog.OutputLog(String.Format("ポーリング応答：送信先アドレス={0}、返信要求データ=[{1}]", address.ToString(), msg));
				}

			}
		}

		/// <summary>
		/// 目的の要求に対し適切な返信データを作成する。マルチ返信データかどうかも見て返信データを作制する必要がある。
		/// </summary>
		/// <param name="reqMnetCommand">送信用コマンド</param>
		/// <param name="responseCommands">返信データ</param>
		/// <param name="resCommand">返信コマンド</param>
		/// <param name="resCommands">フィルタリング後の返信データ</param>
		/// <returns>フィルタリング完了の場合はtrueを返す。対象外のコマンドの場合はfalse。</returns>
		private bool GetReturnMachingData(MnetCommand reqMnetCommand, List<string> responseCommands, string resCommand, out List<string> resCommands)
		{
			// The checks run in a fixed order and the first matching prefix decides the filter, so
			// a prefix placed earlier shadows any longer one below that starts with it. Returns
			// false only when no check matches, which sends the caller to its generic header
			// match.
			resCommands = new List<string>();

			//テストパターンを返す
			if (resCommand.StartsWith(MnetRecieveCommands.MonitorTargetCommandMonitorRes + "*"))
			{
				// When the derived response carries a literal '*' after the monitor-target prefix,
				// every recorded response beginning with that prefix and '*' is returned.
				resCommands = GetMatchingData(responseCommands, MnetRecieveCommands.MonitorTargetCommandMonitorRes + "*");
				return true;
			}

			//データ環境モニタ
			Match match = Regex.Match(resCommand, string.Format(@"{0}{1}([0-9A-F]{{2}})", MnetRecieveCommands.DataIdentificationMonitorRes, reqMnetCommand.OP[1]), RegexOptions.IgnoreCase);
			if (match.Success)
			{
				string ptResponse = string.Format(@"{0}{1}({2}.*)", MnetRecieveCommands.DataIdentificationMonitorRes, reqMnetCommand.OP[1], match.Groups[1].Value);
				// Recorded responses are kept when they contain that code, OP[1] and captured byte
				// anywhere in the text, followed by any data.
				resCommands = responseCommands.FindAll(_ => Regex.IsMatch(_, ptResponse));
				return true;
			}

			//テストパターンを返す
			if (resCommand.StartsWith(MnetRecieveCommands.UnitTypeMonRes + "*"))
			{
				resCommands = GetMatchingData(responseCommands, MnetRecieveCommands.UnitTypeMonRes + "*");
				return true;
			}

			//運転データ一括モニタ応答
			if (resCommand.StartsWith(MnetRecieveCommands.OperationLumpMonitorRes))
			{
				resCommands = GetMatchingData(responseCommands, MnetRecieveCommands.OperationLumpMonitorRes);
				// Both the lump-monitor responses and every recorded response matching the
				// operation-data pattern are returned together.
				resCommands.AddRange(responseCommands.FindAll(_ => Regex.IsMatch(_, string.Format(MnetRecieveCommands.OperationDataMonitorRes))));
				return true;
			}

			//MTコマンドモニタ応答
			if (resCommand.StartsWith(MnetRecieveCommands.MtCommandMon))
			{
				// Only MT command responses whose next field equals the request's OP[1] are
				// returned.
				resCommands = GetMatchingData(responseCommands, MnetRecieveCommands.MtCommandMon + reqMnetCommand.OP[1]);
				return true;
			}

			//MEMORYモニタ応答
			if (resCommand.StartsWith(MnetRecieveCommands.MemoryMon))
			{
				resCommands = GetMemoryMatchingData(responseCommands, resCommand);
				return true;
			}

			//システム情報モニタ
			if (resCommand.StartsWith(MnetRecieveCommands.DipSwitchBCBSMonRes))
			{
				resCommands = GetMatchingData(responseCommands, resCommand);
				return true;
			}

			//形式系機種情報モニタ応答
			if (resCommand.StartsWith(MnetRecieveCommands.UnitTypeInfMonRes))
			{
				// Model-info responses are filtered on the request's OP[1] and OP[2]; the same
				// overload serves the serial number and type code requests below.
				resCommands = GetMatchingData(reqMnetCommand, responseCommands, MnetRecieveCommands.UnitTypeInfMonRes);
				return true;
			}

			//SERIALNO情報モニタ応答
			if (resCommand.StartsWith(MnetRecieveCommands.SerialNumberMonRes))
			{
				resCommands = GetMatchingData(reqMnetCommand, responseCommands, MnetRecieveCommands.SerialNumberMonRes);
				return true;
			}

			//形名情報モニタ応答
			if (resCommand.StartsWith(MnetRecieveCommands.UnitTypeCodeMonRes))
			{
				resCommands = GetMatchingData(reqMnetCommand, responseCommands, MnetRecieveCommands.UnitTypeCodeMonRes);
				return true;
			}

			//DCユニット運転時間モニタ応答
			if (resCommand.StartsWith(MnetRecieveCommands.DcOperationTimeMon))
			{
				resCommands = GetMatchingData(reqMnetCommand, responseCommands);
				return true;
			}

			//IC機能設定項目モニタ応答
			if (resCommand.StartsWith(MnetRecieveCommands.SetICFunctionItemMonitorRes))
			{
				resCommands = GetIcFunctionItemMatchingData(reqMnetCommand, responseCommands);
				return true;
			}

			//IC温度取得範囲指定モニタ応答
			if (resCommand.StartsWith(MnetRecieveCommands.ICTempRangeMonRes))
			{
				resCommands = responseCommands.FindAll(_ => Regex.IsMatch(_, string.Format(MnetRecieveCommands.ICTempRangeMonRes + reqMnetCommand.OP[1])));
				return true;
			}

			//室内外連動情報モニタ応答
			if (resCommand.StartsWith(MnetRecieveCommands.InterlockMon))
			{
				resCommands = GetMatchingData(responseCommands, resCommand);
				return true;
			}

			//システム構成情報モニタ応答
			if (resCommand.StartsWith(MnetRecieveCommands.ConnectionInfoMonRes))
			{
				// Here the request's OP[2], not OP[1], selects the recorded entries, and the
				// pattern may match anywhere in an entry.
				resCommands.AddRange(responseCommands.FindAll(_ => Regex.IsMatch(_, string.Format(MnetRecieveCommands.ConnectionInfoMonRes + reqMnetCommand.OP[2]))));
				return true;
			}

			return false;
		}

		/// <summary>
		/// 要求コマンドに対する返信データがあるか確認
		/// </summary>
		/// <param name="responseCommands">返信コマンド</param>
		/// <param name="recieveCommand">要求コマンド</param>
		/// <returns>返信データ</returns>
		private List<string> GetMatchingData(List<string> responseCommands, string recieveCommand)
		{
			// Keeps the recorded order; an empty prefix returns every entry.
			return responseCommands.FindAll(_ => _.StartsWith(recieveCommand));
		}
		/// <summary>
		/// MEMORYモニタの要求コマンドからあるべき適切な返信データを返す。
		/// </summary>
		/// <param name="responseCommands">返信コマンド</param>
		/// <param name="packetInfo">要求コマンド</param>
		/// <returns>返信データ</returns>
		private List<string> GetMemoryMatchingData(IEnumerable<string> responseCommands, string packetInfo)
		{
			List<string> resCommands = new List<string>();
			List<string> memoryResponseDatas = GetMatchingData(responseCommands.ToList(), MnetRecieveCommands.MemoryMon);
			switch (memoryResponseDatas.Count)
			{
				case 0:
					break;
				case 1:
					// A single recorded entry equal to NG_MEMORY_MON_CMD yields an empty list; any
					// other single entry is returned only if it starts with the full derived
					// response.
					if (memoryResponseDatas.FirstOrDefault() == this.NG_MEMORY_MON_CMD)
					{
						break;
					}
					resCommands = GetMatchingData(memoryResponseDatas, packetInfo);
					break;
				default:
					resCommands = GetMatchingData(memoryResponseDatas, packetInfo);
					// With several recorded memory entries and none starting with the derived
					// response, all memory entries are returned instead, so an unmatched memory
					// request still receives a reply.
					if (resCommands.Count <= 0)
					{
						resCommands = memoryResponseDatas;
					}
					break;
			}
			return resCommands;
		}

		/// <summary>
		/// 機種情報系モニタ用の返信データを作成する。
		/// </summary>
		/// <param name="ptMnetCommand">要求コマンド</param>
		/// <param name="responseCommands">返信コマンド</param>
		/// <param name="ptResponseCommand">返信要求</param>
		/// <returns>返信データ</returns>
		private List<string> GetMatchingData(MnetCommand ptMnetCommand, IEnumerable<string> responseCommands, string ptResponseCommand)
		{
			List<string> _resCommands = new List<string>();
			foreach (string rcv_command_buf in responseCommands)
			{
				// The response code is used as a regex and may match anywhere in the entry.
				if (System.Text.RegularExpressions.Regex.IsMatch(rcv_command_buf, string.Format(@"{0}", ptResponseCommand)))
				{
					MnetCommand rcvMnetCommand = new MnetCommand(rcv_command_buf);

					int umInf;
					// A field that fails to parse as hex leaves its value at 0.
					int.TryParse(ptMnetCommand.OP[1], System.Globalization.NumberStyles.AllowHexSpecifier, null, out umInf);
					int igRes;
					int.TryParse(rcvMnetCommand.OP[2], System.Globalization.NumberStyles.AllowHexSpecifier, null, out igRes);
					// The high nibble of the recorded OP[2] must equal the request's OP[1], and
					// the request's OP[2] must equal the recorded OP[3]; for example request
					// OP[1]="3" matches recorded OP[2]="35", since 0x35 >> 4 is 3.
					if (((igRes >> 4).Equals(umInf)) && (ptMnetCommand.OP[2].Equals(rcvMnetCommand.OP[3])))
					{
						_resCommands.Add(rcv_command_buf);
					}
				}
			}
			return _resCommands;
		}

		/// <summary>
		/// DCユニット運転時間モニタ応答用返信データを作成する。
		/// </summary>
		/// <param name="ptMnetCommand">要求コマンド</param>
		/// <param name="responseCommands">返信コマンド</param>
		/// <returns>返信データ</returns>
		private List<string> GetMatchingData(MnetCommand ptMnetCommand, IEnumerable<string> responseCommands)
		{
			List<string> _resCommands = new List<string>();
			foreach (string rcv_command_buf in responseCommands)
			{
				// Entries must start with the DC operation time code followed by the request's
				// OP[1].
				if (rcv_command_buf.StartsWith(string.Format("{0}{1}", MnetRecieveCommands.DcOperationTimeMon, ptMnetCommand.OP[1])))
				{
					MnetCommand rcvMnetCommand = new MnetCommand(rcv_command_buf);
					//対象のBCB、DCがそのアドレスと同じかワイルドカードであった場合
					if (ptMnetCommand.OP[2].Equals(rcvMnetCommand.OP[2]) || rcvMnetCommand.OP[2] == "*")
					{
						//運転データ一括相手なので、引数がない場合か、引数が同じ場合
						if (ptMnetCommand.OP.OpCount < 5
							|| (ptMnetCommand.OP[4].Equals(rcvMnetCommand.OP[8])
							&& (ptMnetCommand.OP[5].Equals(rcvMnetCommand.OP[9]) || (rcvMnetCommand.OP[9]) == "*")))
						{
							// A recorded OP[2] or OP[9] of "*" matches any request value. When the
							// request's OpCount is 5 or more, its OP[4] and OP[5] are compared
							// with the recorded OP[8] and OP[9].
							_resCommands.Add(rcv_command_buf);
						}
					}
				}
			}
			return _resCommands;
		}

		/// <summary>
		/// IC機能設定項目モニタ応答用返信データを作成する。
		/// </summary>
		/// <param name="ptMnetCommand">要求コマンド</param>
		/// <param name="responseCommands">返信コマンド</param>
		/// <returns>返信データ</returns>
		private List<string> GetIcFunctionItemMatchingData(MnetCommand ptMnetCommand, IEnumerable<string> responseCommands)
		{
			List<string> _resCommands = new List<string>();
			//返信データ取り出しloop
			foreach (string rcv_command_buf in responseCommands)
			{
				//ヘッダとOPリクエスト内容はOPの内容を使いまわすので、対象がIC機能設定項目モニタ応答の場合、判定処理を作成する
				if (rcv_command_buf.StartsWith(MnetRecieveCommands.SetICFunctionItemMonitorRes))
				{
					MnetCommand recMnetCommand = new MnetCommand(rcv_command_buf);

					// Request OP fields 2 through 6 must each match; IsMatchOperationParameter
					// maps each to a recorded field and applies the wildcards.
					if (IsMatchOperationParameter(2, ref ptMnetCommand, ref recMnetCommand)
						&& IsMatchOperationParameter(3, ref ptMnetCommand, ref recMnetCommand)
						&& IsMatchOperationParameter(4, ref ptMnetCommand, ref recMnetCommand)
						&& IsMatchOperationParameter(5, ref ptMnetCommand, ref recMnetCommand)
						&& IsMatchOperationParameter(6, ref ptMnetCommand, ref recMnetCommand))
					{
						_resCommands.Add(rcv_command_buf);
					}
				}
			}
			return _resCommands;
		}

		/// <summary>
		///  要求コマンドのOPが未指定、または返信コマンドのOPと一致するかチェック
		/// </summary>
		/// <param name="i">OPのインデックス</param>
		/// <param name="ptMnetCommand">要求コマンド</param>
		/// <param name="recMnetCommand">返信コマンド</param>
		/// <returns>true:一致 false:不一致</returns>
		private static bool IsMatchOperationParameter(int i, ref MnetCommand ptMnetCommand, ref MnetCommand recMnetCommand)
		{
			// Request field i is compared with recorded field i*2, so request OP[3] is checked
			// against recorded OP[6]. An empty request field or a "*" in the recorded field counts
			// as a match.
			return string.IsNullOrEmpty(ptMnetCommand.OP[i]) || ptMnetCommand.OP[i].Equals(recMnetCommand.OP[i * 2]) || recMnetCommand.OP[i * 2] == "*";
		}

		/// <summary>
		/// MNETコマンドを送信元アドレス・送信先アドレス・バイト数・ヘッダコマンド・コマンドに分離したモデルです。
		/// </summary>
		public class MnetCommandModel
		{
			public int Sa { get; set; }

			public int Da { get; set; }

			public int Bc { get; set; }

			/// <summary>
			/// The header bytes combined as high and low byte; 0 means the frame was not accepted.
			/// </summary>
			public int HdCmd { get; set; }

			/// <summary>
			/// Hex text of every byte from the header position to the end of the frame.
			/// </summary>
			public string Command { get; set; }

			public MnetCommandModel()
			{
				Sa = 0;
				Da = 0;
				Bc = 0;
				HdCmd = 0;
				Command = "";
			}

			/// <summary>
			/// バイトデータ内の各要素の位置です。
			/// </summary>
			public enum CommandIndex : int
			{
				/// <summary>
				/// CMD is the position of the second header byte and also the minimum frame length
				/// of four checked before parsing.
				/// </summary>
				SA = 0,
				DA = 1,
				BC = 2,
				HD = 3,
				CMD = 4,
			}
		}

	}
}
