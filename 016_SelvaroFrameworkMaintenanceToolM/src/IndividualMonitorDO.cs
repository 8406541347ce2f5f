/*
 * Collects one unit's individual monitoring data and stores it in its UnitAttributeDO. Simple mode
 * runs two targeted monitors and records completion. Other modes build a batch of five request
 * slots, send them in one MultiPolling round, and parse each reply in turn into the attribute. The
 * parsing order matters: the unit type reply feeds the function identify parse, and the lump
 * monitor flag set from that parse decides whether the type name is read. Missing replies leave
 * the 999 or empty defaults in place, and those defaults are what get stored.
 */
using System.Linq;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using Selvaro.Framework.CommunicationEngine.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	internal class IndividualMonitorDO : IndividualMonitorBase, IIndividualMonitor
	{
		#region フィールド
		UnitAttributeDO _unitAtr;

		#endregion

		#region コンストラクタ
		/// <summary> コンストラクタ </summary>
		internal IndividualMonitorDO(UnitAttribute unitAttribute)
			: base(unitAttribute)
		{
			// The cast throws InvalidCastException when the attribute is of another class, so this
			// monitor can only be built for a UnitAttributeDO.
			_unitAtr = (UnitAttributeDO)unitAttribute;
		}
		#endregion

		/// <summary>
		/// 個別モニタ(簡便)
		/// </summary>
		public void IndividualMonitorSimple()
		{
			// 能力値と接続情報を取得するための通信を行う
			SetCapacity397EF0Monitor(false, true);
			SetConnectInfoMonitor(MnetCommandsGenerator.RcvMax._18);
			_unitAtr.SetIndividualComplete(IndividualMonitorMode.Simple);
		}

		/// <summary>
		/// 個別モニタリング情報取得
		/// </summary>
		public void IndividualMonitor(IndividualMonitorMode monitorMode = IndividualMonitorMode.Normal)
		{
			// Simple mode skips the batch entirely and returns before any of the defaults below
			// are stored.
			if (monitorMode == IndividualMonitorMode.Simple)
			{
				/* 簡便監視処理 */
				IndividualMonitorSimple();
				return;
			}

			//戻り値の設定
			//ユニット種類コード
			var unitKisyuCode = 999;
			//冷媒回路/系統数
			var capacity = 999;
			//能力値
			var energyCapacity = 999;
			//設定温度
			var settingUnitWaterTemp = "";
			//設定温度
			var representativeTemp = "";
			//アドレス情報
			var connectIndoorundo = "";
			ConnectInfo connectInfo = new ConnectInfo();

			int address = _unitAtr.Address;

			/* コマンド */
			// 型式ID監視
			Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo kisyuIdCmd = MnetCommandsGenerator.KisyuIdMonReq(address);
			// エラー履歴監視
			Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo errorHisCmd = monitorMode == IndividualMonitorMode.Detail ?
																			   MnetCommandsGenerator.ErrorHistoryMonReq(address) : DummyMonReq();
			// 接続情報監視
			Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo connectInfoCmd = MnetCommandsGenerator.ConnectInfoMonReq(address, MnetCommandsGenerator.RcvMax._18);
			// 一括監視可否判定監視
			Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo functionIdentifyCmd = MnetCommandsGenerator.JudgeLumpMonEnabledMonReq(address);
			// ソフト低消費電力機能の対応状態をモニタ
			Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo powerStatusCmd = MnetCommandsGenerator.PowerStatusMonReq(address);

			// G50LAN-HTTPS はアクセスするコマンド種類が少ないので、空で埋めてバランスをとる
			var isG50LanAndHTTPS = _unitAtr.MainteToolNetLibrary.OpeMode.IsG50LanAndHTTPS;

			// コマンド登録
			var commandSet = new Selvaro.Framework.CommunicationEngine.Mnet.CommandSet();
			commandSet.Add(kisyuIdCmd);
			// Outside Detail mode this slot is filled by DummyMonReq, so the batch has five slots
			// in every mode.
			commandSet.Add(errorHisCmd);
			if (isG50LanAndHTTPS)
			{
				// G50LAN-HTTPS は接続情報を先に取得し、空のコマンドで埋める
				SetConnectInfoMonitor(out connectInfo, MnetCommandsGenerator.RcvMax._18);
				// In this mode connectInfoCmd is never added to the batch, so connectInfo keeps
				// the value from SetConnectInfoMonitor unless connectInfoCmd reports a response.
				commandSet.Add(DummyMonReq());
			}
			else
			{
				commandSet.Add(connectInfoCmd);
			}
			commandSet.Add(functionIdentifyCmd);
			commandSet.Add(powerStatusCmd);

			// 複数ポーリング
			MultiPolling(commandSet);

			// 電源状態を設定
			SetUnitPowerStatus(powerStatusCmd);

			//型式ID監視(条件付)
			if (kisyuIdCmd.ResponseCommands.Any())
			{
				// Only the first reply is parsed. Without a reply, unitKisyuCode, capacity and
				// energyCapacity stay 999 and the three strings stay empty, and those values are
				// stored below.
				MnetCommandsAnalyzer.TypeMonBCRes(kisyuIdCmd.ResponseCommands[0], _unitAtr.KisyuCode, out unitKisyuCode, out settingUnitWaterTemp, out representativeTemp, out capacity, out energyCapacity, out connectIndoorundo);
			}

			// ユニット情報の設定
			_unitAtr.SetUnitInformation(unitKisyuCode, energyCapacity, settingUnitWaterTemp, representativeTemp, "", connectIndoorundo);
			// 冷媒回路(系統)数
			_unitAtr.SetCapacity(capacity);

			// エラーコード
			string errorCode = "";
			if (errorHisCmd.HasResponse())
			{
				MnetCommandsAnalyzer.ErrorHistoryMonRes(errorHisCmd.ResponseCommands[0], out errorCode);
			}
			// This runs even without a reply, so any earlier error code is replaced with an empty
			// string.
			_unitAtr.SetErrorCode(errorCode);

			// 接続情報
			if (connectInfoCmd.HasResponse())
			{
				MnetCommandsAnalyzer.ConnectInfoMonRes(connectInfoCmd, out connectInfo);
			}
			_unitAtr.SetConnectInfo(connectInfo);

			// The model is created before the check, so the setters below always receive one; with
			// no reply they get its constructor defaults.
			var result = new MnetCommandsAnalyzer.FunctionIdentifyMonResModel();
			// 一括監視可否決定
			if (functionIdentifyCmd.HasResponse())
			{
				// unitKisyuCode here is the value just parsed from the type reply (or 999), so
				// this call must stay after TypeMonBCRes.
				MnetCommandsAnalyzer.FunctionIdentifyMonRes(functionIdentifyCmd.ResponseCommands[0], _unitAtr.AttributeCode, _unitAtr.KisyuCode, unitKisyuCode, _unitAtr.MainteToolNetLibrary.OpeMode.ConnectDevice, out result);
			}
			_unitAtr.SetCanLumpMonitor(result.CanLumpMonitor, result.CanIdentificationIndividualResponse);
			_unitAtr.SetPreErrorDataNum(result.PreErrorDataCount);
			_unitAtr.ErrorHistoryNum = result.ErrorHistoryDataCount;
			// ユニット情報判別情報のみモニタする
			_unitAtr.MonitorUnitIdentificationInfo(result.HasUnitIdentificationFunction, monitorMode, false);

			// ユニット名称が見つからなかったとき
			if (string.IsNullOrEmpty(_unitAtr.UnitTypeName))
			{
				// Stays empty unless lump monitoring is available, in which case the name is read
				// from the unit at this address.
				string ifName = "";
				// 一括監視時
				if (_unitAtr.CanUseLumpMonitor)
				{
					// 記録紙型式名取得
					ifName = _unitAtr.ReadUnitTypeName(address);
				}
				_unitAtr.SetUnitTypeName(ifName);
			}

			// 監視モードを設定
			_unitAtr.SetIndividualComplete(monitorMode);
		}
	}
}
