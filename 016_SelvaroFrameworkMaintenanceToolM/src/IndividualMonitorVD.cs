/*
 * Reads a VD unit in two stages, addressing every request through the current CD address plus the
 * unit address. The first poll asks only for the group number. The error code and connection info
 * are polled only when the stored group number is no longer 999. Simple monitoring and
 * power-status updates do nothing for VD.
 */
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	/// <summary>
	/// VD型の個別モニタに使用する個別モニタ
	/// </summary>
	internal class IndividualMonitorVD : IndividualMonitorBase, IIndividualMonitor
	{
		#region "コンストラクタ"

		/// <summary>
		/// コンストラクタ
		/// </summary>
		internal IndividualMonitorVD(UnitAttribute a) : base(a)
		{
		}
		#endregion

		#region "モニタ処理"

		/// <summary>
		/// Does nothing. IndividualMonitor below does not route Simple mode here, so a Simple
		/// request runs the full two-stage poll.
		/// </summary>
		public void IndividualMonitorSimple()
		{
			// 処理は無し
		}

		/// <summary>
		/// Overrides the base update with nothing, so VD units get no power-status refresh through
		/// this path.
		/// </summary>
		public override void UpdateUnitPowerStatus()
		{
			// 処理は無し
		}

		/// <summary>
		/// 個別モニタで逐次的に収集する情報の取得処理
		/// </summary>
		public void IndividualMonitor(IndividualMonitorMode monitorMode = IndividualMonitorMode.Normal)
		{
			// 999 is the same unknown value set by the UnitAttributeVD constructor, and it gates
			// the second stage.
			int groupNo = 999;
			string errorCode = "";

			int attribute = UnitAtr.Address;
			int cdMaster = UnitAtr.MainteToolNetLibrary.CurrentCDAddress;

			// グループNO
			var cmdList = new CommandSet();  //モニタコマンドのリスト
			cmdList.Add(MnetCommandsGenerator.GroupMonReqVD(cdMaster, attribute));

			var resultList = this.MultiPolling(cmdList); //返答のリスト
			if (resultList[0].ResponseCommands.Count > 0)
			{
				MnetCommandsAnalyzer.GroupMonResVD(resultList[0].ResponseCommands[0], out groupNo);
				((UnitAttributeVD)UnitAtr).SetGroupNo(groupNo);
			}

			// Checks the stored group number, so a value kept from an earlier poll also lets stage
			// two run when this reply was empty.
			if (((UnitAttributeVD)UnitAtr).GroupNo != 999)
			{
				var connectInfo = new ConnectInfo();

				// 異常コード
				cmdList = new CommandSet();
				cmdList.Add(MnetCommandsGenerator.ErrorHistoryMonReqVD(cdMaster, attribute));

				// In HTTPS mode connect info is polled in its own batch and read from the request
				// via HasResponse, while slot 1 of the main batch gets a dummy.
				if (UnitAtr.MainteToolNetLibrary.OpeMode.IsG50LanAndHTTPS)
				{
					// G50LAN HTTPSモードの場合、接続情報は事前に何処で取得してもよい
					var cmdList2 = new CommandSet();
					cmdList2.Add(MnetCommandsGenerator.ConnectInfoMonReqVD(cdMaster, attribute, MnetCommandsGenerator.RcvMax._18));
					this.MultiPolling(cmdList2);
					if (cmdList2[0].HasResponse())
					{
						MnetCommandsAnalyzer.ConnectInfoMonResVD(cmdList2[0], out connectInfo);
					}
					cmdList.Add(this.DummyMonReq());
				}
				else
				{
					cmdList.Add(MnetCommandsGenerator.ConnectInfoMonReqVD(cdMaster, attribute, MnetCommandsGenerator.RcvMax._18));
				}

				resultList = null;
				resultList = this.MultiPolling(cmdList);  //返答のリスト
				if (resultList[0].ResponseCommands.Count > 0)
				{
					MnetCommandsAnalyzer.ErrorHistoryMonResVD(resultList[0].ResponseCommands[0], out errorCode);
					((UnitAttributeVD)UnitAtr).SetErrorCode(errorCode);
				}
				if (resultList[1].ResponseCommands.Count > 0)
				{
					MnetCommandsAnalyzer.ConnectInfoMonResVD(resultList[1], out connectInfo);
				}
				// Stored only inside this branch, so a unit still at group 999 keeps its previous
				// connect info.
				UnitAtr.SetConnectInfo(connectInfo);
			}
			UnitAtr.SetUnitTypeName(UnitAtr.GetKisyuLabel(false));

			// Always passes Detail, whichever mode was requested.
			UnitAtr.IndividualMonitorAfterProcess(IndividualMonitorMode.Detail);
		}
		#endregion
	}
}
