/*
 * Simulates an Mnet monitor manager without a device. Responses are looked up in the
 * ResponseCommands table that the caller fills, keyed by address or by ALL_ADDRESS.
 * GetResponseCommands turns a request into its expected response header and selects the matching
 * entries. Transmit queues the first match in a per-address stack that Receive pops, Polling
 * returns the first match directly, and MultiPolling writes the matches into each session.
 * Connection, timeout and monitoring overrides do nothing, and request IDs are ignored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperateMode;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using System.Text.RegularExpressions;
using System.Collections;

namespace Selvaro.Framework.CommunicationEngine.Mnet
{
	//=====================================================================
	/// <summary>
	/// Mnet通信処理を提供するクラスのシミュレーター。
	/// </summary>
	/// <remarks>
	/// 実際にMNCにコマンドを送信する機能は実装されていません。各コマンドに対する応答はResponseCommandsに登録したものを返します。
	/// </remarks>
	public class MonitorManagerSimulator : MonitorManager
	{
		/// <summary>
		/// 参照用アドレス-1
		/// ResponseCommandsへの記述が有った場合はそれを優先して返します。
		/// </summary>
		public const int ALL_ADDRESS = -1;

		/// <summary>
		/// Caller-supplied canned responses per address; an ALL_ADDRESS entry, when present, is
		/// used for every address and hides all per-address entries.
		/// </summary>
		public Dictionary<int, List<string>> ResponseCommands {get; set;}
		/// <summary>
		/// Holds responses queued by Transmit for Receive; because these are stacks, several queued
		/// responses come back newest first.
		/// </summary>
		private Dictionary<int, Stack<string>> ReceiveBuff {get; set;}

		/// <summary>
		/// The base gets null for everything except the device type, since no real connector is
		/// used.
		/// </summary>
		public MonitorManagerSimulator() : base(null, null, MaintenanceTool.MtNetLibrary.OperateMode.ConnectDeviceType.MnConverter, null)
		{
			ResponseCommands = new Dictionary<int, List<string>>();
			ReceiveBuff = new Dictionary<int, Stack<string>>();
		}

		/// <summary>
		/// Returns false only when neither the address nor ALL_ADDRESS has an entry; otherwise it
		/// returns true, and resCommands may be empty, which is also the result for a null, empty
		/// or shorter-than-four-character request.
		/// </summary>
		protected virtual bool GetResponseCommands(int address, string reqCommand, bool isMultiResponse, out List<string> resCommands)
		{
			resCommands = new List<string>();
			List<string> cmds = new List<string>();
			if (ResponseCommands.ContainsKey(ALL_ADDRESS))
			{
				cmds = ResponseCommands[ALL_ADDRESS];
			}
			else if (ResponseCommands.ContainsKey(address))
			{
				cmds = ResponseCommands[address];
			}
			else
			{
				return false;
			}
			if (string.IsNullOrEmpty(reqCommand) || reqCommand.Length < 4)
			{
				return true;
			}
			var reqMnetCommand = new MnetCommand(reqCommand);
			// The response header is the request's HD and CM parsed as hex plus 0x80; for example
			// "1234" becomes 0x1234 + 0x80 = 0x12B4, written as "12B4", and the request text after
			// its fourth character is appended. A non-hex header makes int.Parse throw.
			int mnetCmdHeaderNum = int.Parse(reqMnetCommand.HD + reqMnetCommand.CM, System.Globalization.NumberStyles.AllowHexSpecifier) + 0x80;
			string resCommand = mnetCmdHeaderNum.ToString("X4") + reqCommand.Substring(4, reqCommand.Length - 4);
			Match m = new Regex(MnetRecieveCommands.DataIdentificationMonitorRes).Match(resCommand);
			// Branch order matters: each test runs only when the earlier ones fail, so a response
			// beginning with NewMemoryMon is taken by its own branch before the MemoryMon one is
			// tried.
			if (isMultiResponse && m.Success)
			{
				// The DID captured from the derived response is appended to the pattern, so only
				// entries for the same data identification are returned.
				string ptResponse = $"^{MnetRecieveCommands.DataIdentificationMonitorRes}{m.Groups["DID"].Value}";
				resCommands = cmds.FindAll(a => Regex.IsMatch(a, ptResponse));
				return true;
			}
			else if (isMultiResponse && resCommand.StartsWith(MnetRecieveCommands.OperationLumpMonitorRes))
			{
				resCommands = cmds.FindAll(a => a.StartsWith(MnetRecieveCommands.OperationLumpMonitorRes));
				// Adds operation-data entries whose text after the first space-free run and a
				// space matches the request's OP[1]; OP[1] is inserted into the regex unescaped.
				resCommands.AddRange(cmds.FindAll(a => Regex.IsMatch(a, $"^{MnetRecieveCommands.OperationDataMonitorRes}[^ ]+ ({reqMnetCommand.OP[1]})")));
				return true;
			}
			else if (resCommand.StartsWith(MnetRecieveCommands.ErrorHistoryMon))
			{
				resCommands = cmds.FindAll(a => Regex.IsMatch(a, $"^{MnetRecieveCommands.ErrorHistoryMon} {reqMnetCommand.OP[1]}"));
				return true;
			}
			else if (Regex.IsMatch(resCommand, "^"+MnetRecieveCommands.ErrorHistoryMonAllSystem))
			{
				// Entries are selected by the request's OP[1] followed by " N", not by the header
				// prefix.
				resCommands = cmds.FindAll(a => Regex.IsMatch(a, $"^{reqMnetCommand.OP[1]} N"));
				return true;
			}
			else if (resCommand.StartsWith(MnetRecieveCommands.NewMemoryMon))
			{
				resCommands = cmds.FindAll(a => a.StartsWith(MnetRecieveCommands.NewMemoryMon));
				return true;
			}
			else if (resCommand.StartsWith(MnetRecieveCommands.MemoryMon) && !resCommand.StartsWith(MnetRecieveCommands.NewMemoryMon))
			{
				resCommands = cmds.FindAll(a => a.StartsWith(MnetRecieveCommands.MemoryMon) && !a.StartsWith(MnetRecieveCommands.NewMemoryMon));
				return true;
			}
			else
			{
				// By default, keeps entries that start with the whole derived response string,
				// i.e. the header plus the rest of the request.
				resCommands = cmds.FindAll(a => a.StartsWith(resCommand));
				return true;
			}
		}

		/// <summary>
		/// MnetMHA15Aで使用するネットワークアドレス(INTELLIGENTTコントローラのアドレス)
		/// </summary>
		public override int SelfMnetAddress
		{
			get
			{
				return 0;
			}
		}

        /// <summary>
        /// モニタManagerにMnetConnectorを設定する。
        /// </summary>
        /// <param name="mnetConn">MnetConnector</param>
        public override void SetMnetConnector(IMnet mnetConn)
        {
            return;
        }

		public override string CreateRequestID()
		{
			return string.Empty;
		}

		// 送信タイムアウトの設定を無効化
		/// <summary>
		/// 取込みの送信タイムアウト値を設定する。
		/// </summary>
		/// <param name="address"></param>
		/// <param name="timeOut"></param>
		public override void SetTimeoutTime(int address, int timeOut)
		{
		}

		public override void Start()
		{
		}

		public override void Close()
		{
		}

		public override int Transmit(string cmd, int address, bool isAckNoWait)
		{
			return Transmit(cmd, address, "", isAckNoWait, false);
		}

		/// <summary>
		/// 仮想フレームの送信を行う
		/// </summary>
		/// <param name="cmd">送信コマンド</param>
		/// <param name="address">送信先アドレス</param>
		/// <param name="isAckNoWait">応答確認を送信前に待つか</param>
		/// <param name="isVirtualCommand">RA・BC時などに送信する擬似コマンド。RX・TX処理を行わない</param>
		/// <returns>送信結果</returns>
		public override int Transmit(string cmd, int address, bool isAckNoWait, bool isVirtualCommand)
		{
			return Transmit(cmd, address, "", isAckNoWait, isVirtualCommand);
		}
		public override int Transmit(string cmd, int address, string requestID, bool isAckNoWait, bool isVirtualCommand)
		{
			// Returns -1 when there is no table entry for the address, 0 when there is one but
			// nothing matches, and 1 after queuing the first match; further matches are dropped.
			if (!GetResponseCommands(address, cmd, false, out var resCommands))
			{
				return -1;
			}
			if (resCommands.Count <= 0)
			{
				return 0;
			}
			if (!ReceiveBuff.ContainsKey(address))
			{
				ReceiveBuff.Add(address, new Stack<string>());
			}
			ReceiveBuff[address].Push(resCommands[0]);
			return 1;
		}

		public override int Receive(int address, out string rxCommand)
		{
			return Receive(address, "", out rxCommand);
		}
		/// <summary>
		/// Returns -1 when nothing is queued; otherwise it pops the newest response and returns how
		/// many remain, so reading the last one returns 0.
		/// </summary>
		public override int Receive(int address, string requestID, out string rxCommand)
		{
			rxCommand = "";
			if (!ReceiveBuff.ContainsKey(address))
			{
				return -1;
			}
			if (ReceiveBuff[address].Count <= 0)
			{
				return -1;
			}
			rxCommand = ReceiveBuff[address].Pop();
			return ReceiveBuff[address].Count;
		}

		public override string Polling(string cmd, int address)
		{
			return Polling(cmd, address, "", false);
		}

		/// <summary>
		/// コマンドを送信して応答を受信する
		/// </summary>
		/// <param name="cmd">送信コマンド</param>
		/// <param name="address">送信先アドレス</param>
		/// <param name="isVirtualCommand">RA・BC時などに送信する擬似コマンド。RX・TX処理を行わない</param>
		/// <returns>受信したレスポンス</returns>
		public override string Polling(string cmd, int address, bool isVirtualCommand)
		{
			return Polling(cmd, address, "", isVirtualCommand);
		}
		public override string Polling(string cmd, int address, string requestID)
		{
			return Polling(cmd, address, requestID, false);
		}
		public override string Polling(string cmd, int address, string requestID, bool isVirtualCommand)
		{
			// The found/not-found result is ignored; both cases give an empty list here and so
			// return "".
			GetResponseCommands(address, cmd, false, out var resCommands);
			if (resCommands.Count <= 0){return "";}
			return resCommands[0];
		}

		/// <summary>
		/// Fills each session's ResponseCommands in place and returns the same set; ResponseStatus
		/// is left unchanged.
		/// </summary>
		public override CommandSet MultiPolling(CommandSet cmds)
		{
			// ResponseCommandsだけ書き換える
			foreach (SessionInfo session in cmds.Commands)
			{
				GetResponseCommands(session.SendAddress, session.RequestCommand, session.IsMultiResponse, out List<string> responses);
				session.ResponseCommands = responses;
			}
			return cmds;
		}

		/// <summary>
		/// Leaves the stack entry in place and only empties it.
		/// </summary>
		public override void ClearRxBuffer(int address)
		{
			if (!ReceiveBuff.ContainsKey(address))
			{
				return;
			}
			ReceiveBuff[address].Clear();
		}

		public override void SetIsM3IC(int mnetAddress, bool isM3IC)
		{
		}

		public override void AddResponse(int mnetAddress, string rcvCommand, string[] resCommands)
		{
		}
		
		public override void StartMonitor(MonitorCommandSet[] monitorSource, int monitorInterval, bool isAutoCycle, MonitorCycleCompletedHandler monitorCycleCompletedHandler, MonitorCycleStartedHandler monitorCycleStartedHandler, MainteToolNetLibrary mtNetPack)
		{
		}

		public override bool StartMonitor(MonitorCommandSet[] monitorSource, G50MonitorMailSettingModel g50MonMailSet, UnitAttribute[] unitAttributes)
		{
			return true;
		}
		public override void EndMonitor()
		{
		}

		public override void PauseMonitor(MonitorPausedHandler monitorPausedHandler)
		{
		}
		public override void ResumeMonitor()
		{
		}

		public override void NotifyDisplayCompleted()
		{
		}
		public override void SetMonitorInterval(int monitorInterval)
		{
		}

		public override bool StopOperationMonitor()
		{
			return true;
		}
	}
}
