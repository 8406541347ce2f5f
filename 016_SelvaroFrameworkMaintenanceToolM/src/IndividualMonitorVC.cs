/*
 * Reads a VC unit's state over the bus and stores it on the shared UnitAtr. Simple mode only
 * refreshes capacity, connection info and group number through base-class helpers. Other modes
 * build one six-command batch, send it with MultiPolling and read the replies by index, so the
 * order in which commands are added decides which result slot each parser reads. Detail mode sends
 * the operation and error-history requests, while other modes put DummyMonReq placeholders in
 * those slots to keep the indices stable. Every path ends with IndividualMonitorAfterProcess.
 */
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	/// <summary>
	/// VC型の個別モニタに使用する個別モニタ
	/// </summary>
	internal class IndividualMonitorVC : IndividualMonitorBase, IIndividualMonitor
	{
		#region "コンストラクタ"

		/// <summary>
		/// コンストラクタ
		/// </summary>
		internal IndividualMonitorVC(UnitAttribute a) : base(a)
		{
		}
		#endregion

		#region 個別モニタの種別ごとの処理

		/// <summary>
		/// 個別モニタの簡易モニタの場合の処理
		/// </summary>
		public void IndividualMonitorSimple()
		{
			this.SetCapacity397FMonitor();
			this.TransceiveConnectInfoMonitorCommand(MnetCommandsGenerator.RcvMax._18);
			this.SetGroupNoMonitor();

			UnitAtr.IndividualMonitorAfterProcess(IndividualMonitorMode.Simple);
		}

		/// <summary>
		/// 個別モニタの通常またはリトライの場合の処理
		/// </summary>
		public void IndividualMonitor(IndividualMonitorMode monitorMode = IndividualMonitorMode.Normal)
		{
			// Simple mode hands off and returns, so the batch below is never built for it.
			if( monitorMode == IndividualMonitorMode.Simple )
			{
				this.IndividualMonitorSimple();
				return;
			}

			// Starts empty and is stored on UnitAtr even if neither the HTTPS pre-fetch nor the
			// slot 4 reply fills it.
			var connectInfo = new ConnectInfo();

			int attribute = UnitAtr.Address;

			var cmdList = new CommandSet(); //モニタコマンドのリスト

			// Slot 0: outside Detail mode a dummy keeps the slot, so slots 1 to 5 do not shift.
			cmdList.Add( ( monitorMode == IndividualMonitorMode.Detail )
				? MnetCommandsGenerator.AirOpareteMonReq(attribute) : this.DummyMonReq() );
			cmdList.Add(MnetCommandsGenerator.GroupMonReq(attribute));
			cmdList.Add(MnetCommandsGenerator.DebugDataMonReq(attribute));
			cmdList.Add( ( monitorMode == IndividualMonitorMode.Detail )
				? MnetCommandsGenerator.ErrorHistoryMonReq(attribute) : this.DummyMonReq() );
			// In G50 LAN HTTPS mode connection info is fetched by a separate exchange here, and
			// slot 4 holds a dummy instead of the connect-info request.
			if (UnitAtr.MainteToolNetLibrary.OpeMode.IsG50LanAndHTTPS)
			{
				// G50LAN HTTPSモードの場合、接続情報は事前に何処で取得してもよい為、
				// ここでコマンド発行を行わない
				this.TransceiveConnectInfoMonitorCommand(out connectInfo, MnetCommandsGenerator.RcvMax._18);
				cmdList.Add(this.DummyMonReq());
			}
			else
			{
				cmdList.Add(MnetCommandsGenerator.ConnectInfoMonReq(attribute, MnetCommandsGenerator.RcvMax._18));
			}
			// The request is kept in a variable because SetUnitPowerStatus is given the request
			// object after polling, not an entry of resultList.
			SessionInfo powerStatusResultIn = MnetCommandsGenerator.PowerStatusMonReq(attribute);
			cmdList.Add(powerStatusResultIn);
			// Results follow the add order: 0 operation, 1 group, 2 debug data, 3 error history, 4
			// connect info, 5 power status.
			var resultList = this.MultiPolling(cmdList); //返答のリスト
			this.SetUnitPowerStatus(powerStatusResultIn);
			// Each reply is parsed only when it carried a response command, and indoor-only
			// setters also need the IIndoorSeries check.
			if (UnitAtr is IIndoorSeries && resultList[0].ResponseCommands.Count > 0)
			{
				int onOff;
				int mode;
				double tempAirSet;
				MnetCommandsAnalyzer.AirOpareteMonRes(resultList[0].ResponseCommands[0], out onOff, out mode, out tempAirSet);
				((IIndoorSeries)UnitAtr).SetOnOff(onOff);
				((IIndoorSeries)UnitAtr).SetMode(mode);
				((IIndoorSeries)UnitAtr).SetTempAirSet(tempAirSet);
			}
			if (UnitAtr is IIndoorSeries && resultList[1].ResponseCommands.Count > 0)
			{
				int groupNo;
				MnetCommandsAnalyzer.GroupMonRes(resultList[1].ResponseCommands[0], out groupNo);
				((IIndoorSeries)UnitAtr).SetGroupNo(groupNo);
			}
			if (resultList[2].ResponseCommands.Count > 0)
			{
				string unitType;
				int capacity;
				string softVersion;
				MnetCommandsAnalyzer.DebugDataMonResVavUnit(resultList[2].ResponseCommands[0], out unitType, out capacity, out softVersion);
				// Only the software version and unit type come from this reply; 999 and empty
				// strings fill the other arguments.
				UnitAtr.SetUnitInformation(999, 999, softVersion, "", "", unitType);
				if (UnitAtr is IOperationStatus)
				{
					((IOperationStatus)UnitAtr).SetCapacity(capacity);
				}
			}
			if (UnitAtr is IOperationStatus && resultList[3].ResponseCommands.Count > 0)
			{
				string errorCode;
				MnetCommandsAnalyzer.ErrorHistoryMonRes(resultList[3].ResponseCommands[0], out errorCode);
				((IOperationStatus)UnitAtr).SetErrorCode(errorCode);
			}
			if (resultList[4].ResponseCommands.Count > 0)
			{
				MnetCommandsAnalyzer.ConnectInfoMonRes(resultList[4], out connectInfo);
			}
			// The type name is recomputed after the unit information above has been updated.
			UnitAtr.SetConnectInfo(connectInfo);
			UnitAtr.SetUnitTypeName(UnitAtr.GetKisyuLabel(false));

			// Receives the mode that was requested, unlike the VD monitor, which always reports
			// Detail.
			UnitAtr.IndividualMonitorAfterProcess(monitorMode);
		}
		#endregion
	}
}
