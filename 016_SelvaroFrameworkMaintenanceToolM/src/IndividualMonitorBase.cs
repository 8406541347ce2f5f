/*
 * Gives the per-unit monitor classes their shared M-NET polls. Each helper builds a CommandSet
 * with one request for the monitored unit's address and sends it through the monitor manager's
 * MultiPolling. The decoded answer is written back into the UnitAttribute only when a response
 * arrived. Power status, operation status, connection info, group number, branch number and
 * capacity all follow that pattern, and several extra method names forward to the connection-info
 * poll.
 */
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.MnetCommandsGenerator;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	/// <summary>
	/// 個別監視クラスの共通処理
	/// </summary>
	internal abstract class IndividualMonitorBase
	{
		/// <summary>監視対象ユニット</summary>
		protected readonly UnitAttribute _unitAtr;

		protected UnitAttribute UnitAtr { get { return _unitAtr; } }

		/// <summary>
		/// aaa returns the same unit as UnitAtr.
		/// </summary>
		protected UnitAttribute aaa { get { return _unitAtr; } }

		protected IndividualMonitorBase(UnitAttribute unitAtr)
		{
			_unitAtr = unitAtr;
		}

		/// <summary>
		/// Each caller here adds one request, so its result sits at index 0 of the returned set;
		/// UpdateUnitPowerStatus instead reads its own SessionInfo after the call.
		/// </summary>
		protected CommandSet MultiPolling(CommandSet cmds)
		{
			return _unitAtr.MainteToolNetLibrary.MonManager.MultiPolling(cmds);
		}

		/// <summary>
		/// 送信しない穴埋め用の要求（応答位置を揃えるため）
		/// </summary>
		protected SessionInfo DummyMonReq()
		{
			return new SessionInfo(_unitAtr.Address, "", false) { IsDummyCommand = true };
		}

		/// <summary>
		/// 電源状態モニタの応答をユニットに設定する
		/// </summary>
		protected void SetUnitPowerStatus(SessionInfo powerStatus)
		{
			ePowerStatus status;
			// Both conditions must hold: with no response, or with an analyzer result other than
			// OK, the unit keeps its previous power status.
			if (powerStatus.HasResponse()
				&& MnetCommandsAnalyzer.PowerStatusMonRes(powerStatus.ResponseCommands[0], out status) == MnetCommandAnalyzerResult.OK)
			{
				_unitAtr.SetUnitPowerStatus(status);
			}
		}

		public virtual void UpdateUnitPowerStatus()
		{
			CommandSet cmds = new CommandSet();
			// The request object is kept so its response can be read after polling.
			SessionInfo powerStatus = PowerStatusMonReq(_unitAtr.Address);
			cmds.Add(powerStatus);
			MultiPolling(cmds);
			SetUnitPowerStatus(powerStatus);
		}

		/// <summary>
		/// 接続情報と電源状態を更新する
		/// </summary>
		protected void UpdateUnitPowerStatus(RcvMax max)
		{
			// Connection info is polled first, then power status, each in its own MultiPolling
			// round.
			SetConnectInfoMonitor(max);
			UpdateUnitPowerStatus();
		}

		public virtual void UpdateUnitOperationStatus()
		{
			// A unit that does not implement IOperationStatus is skipped, and no poll is sent.
			if (_unitAtr is IOperationStatus)
			{
				SetOperationStatus2D01Monitor();
			}
		}

		/// <summary>
		/// 運転状態モニタの結果をユニットに設定する
		/// </summary>
		protected void SetOperationStatus2D01Monitor()
		{
			CommandSet cmds = new CommandSet();
			cmds.Add(OperationStatusMonReq(_unitAtr.Address));
			CommandSet res = MultiPolling(cmds);
			// Only the first response command of the first session is decoded.
			if (res[0].HasResponse())
			{
				UpdateOperationStatus.OperationStatus status;
				MnetCommandsAnalyzer.OperationStatusMonRes(res[0].ResponseCommands[0], out status);
				((IOperationStatus)_unitAtr).SetOperationStatus(status);
			}
		}

		/// <summary>
		/// 接続情報をモニタしてユニットに設定する
		/// </summary>
		protected void SetConnectInfoMonitor(RcvMax max)
		{
			ConnectInfo connectInfo;
			SetConnectInfoMonitor(out connectInfo, max);
		}

		protected void SetConnectInfoMonitor(out ConnectInfo connectInfo, RcvMax max)
		{
			CommandSet cmds = new CommandSet();
			cmds.Add(ConnectInfoMonReq(_unitAtr.Address, max));
			CommandSet res = MultiPolling(cmds);
			// ConnectInfoMonRes receives the whole session and runs even without a response, so
			// the out parameter is always assigned for callers, but the unit is updated only when
			// a response came.
			MnetCommandsAnalyzer.ConnectInfoMonRes(res[0], out connectInfo);
			if (res[0].HasResponse())
			{
				_unitAtr.SetConnectInfo(connectInfo);
			}
		}

		// The monitors below name the same connection-info poll after their callers.
		protected void aab(RcvMax max) { SetConnectInfoMonitor(max); }
		protected void aab(out ConnectInfo connectInfo, RcvMax max) { SetConnectInfoMonitor(out connectInfo, max); }
		protected void RetryPolling(RcvMax max) { SetConnectInfoMonitor(max); }
		protected void RetryPolling(out ConnectInfo connectInfo, RcvMax max) { SetConnectInfoMonitor(out connectInfo, max); }
		protected void SetConnectionLimitations(RcvMax max) { SetConnectInfoMonitor(max); }
		protected void SetConnectionLimitations(out ConnectInfo connectInfo, RcvMax max) { SetConnectInfoMonitor(out connectInfo, max); }
		protected void AttributeConnectInfoMonitor(RcvMax max) { SetConnectInfoMonitor(max); }
		protected void AttributeConnectInfoMonitor(out ConnectInfo connectInfo, RcvMax max) { SetConnectInfoMonitor(out connectInfo, max); }
		protected void TransceiveConnectInfoMonitorCommand(RcvMax max) { SetConnectInfoMonitor(max); }
		protected void TransceiveConnectInfoMonitorCommand(out ConnectInfo connectInfo, RcvMax max) { SetConnectInfoMonitor(out connectInfo, max); }
		protected void IndividualMonitorConnectInfo(out ConnectInfo connectInfo, RcvMax max) { SetConnectInfoMonitor(out connectInfo, max); }

		/// <summary>
		/// グループ番号をモニタしてユニットに設定する
		/// </summary>
		protected void SetGroupNoMonitor()
		{
			CommandSet cmds = new CommandSet();
			cmds.Add(GroupMonReq(_unitAtr.Address));
			CommandSet res = MultiPolling(cmds);
			// The poll is sent even for a unit that is not IIndoorSeries, whose answer is then
			// discarded.
			if (res[0].HasResponse() && _unitAtr is IIndoorSeries)
			{
				int groupNo;
				MnetCommandsAnalyzer.GroupMonRes(res[0].ResponseCommands[0], out groupNo);
				((IIndoorSeries)_unitAtr).SetGroupNo(groupNo);
			}
		}

		/// <summary>
		/// 分岐番号をモニタしてユニットに設定する
		/// </summary>
		protected void SetBranchNoMonitor()
		{
			CommandSet cmds = new CommandSet();
			cmds.Add(BunkiMonReq(_unitAtr.Address));
			CommandSet res = MultiPolling(cmds);
			// As with the group number, the poll goes out for any unit, but only an IIndoorSeries
			// unit stores the branch number.
			if (res[0].HasResponse() && _unitAtr is IIndoorSeries)
			{
				int bunkiNo;
				MnetCommandsAnalyzer.BunkiMonRes(res[0].ResponseCommands[0], out bunkiNo);
				((IIndoorSeries)_unitAtr).SetBranchNo(bunkiNo);
			}
		}

		/// <summary>
		/// 能力をモニタしてユニットに設定する
		/// </summary>
		protected void SetCapacity2108Monitor(string unitType)
		{
			CommandSet cmds = new CommandSet();
			cmds.Add(CapacityMonReq(_unitAtr.Address));
			CommandSet res = MultiPolling(cmds);
			if (res[0].HasResponse() && _unitAtr is IOperationStatus)
			{
				int capacity;
				// Decoding also uses the unit's attribute code, its factory-place code and the
				// given unit type string.
				MnetCommandsAnalyzer.CapacityMonRes(res[0].ResponseCommands[0], _unitAtr.AttributeCode, _unitAtr.FactoryPlaceCode, unitType, out capacity);
				((IOperationStatus)_unitAtr).SetCapacity(capacity);
			}
		}

		protected void SetCapacity397FMonitor()
		{
			// Passes the unit's own UnitType, so this equals calling SetCapacity2108Monitor with
			// that value.
			SetCapacity2108Monitor(_unitAtr.UnitType);
		}

		protected void SetCapacity397EF0Monitor(bool isCapacity, bool isUnitType)
		{
			SetCapacity2108Monitor(_unitAtr.UnitType);
		}
	}
}
