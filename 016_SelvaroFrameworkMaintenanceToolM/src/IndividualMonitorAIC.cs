/*
 * Reads an AC unit's state by polling and writes the parsed results back onto the unit attribute
 * object held in aaa. IndividualMonitorSimple sends three requests one at a time, feeding each
 * reply into the next parse, then calls SetCapacity2108Monitor, aab and SetGroupNoMonitor.
 * IndividualMonitor, for any mode other than Normal, queues its requests in one CommandSet and
 * polls them together. It decodes the replies by their position in that set and pushes them onto
 * the unit, and onto the indoor and operation status interfaces where the unit implements them.
 * Both methods end by marking the monitor mode complete.
 */
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	internal class IndividualMonitorAIC : IndividualMonitorBase, IIndividualMonitor
	{
		internal IndividualMonitorAIC(UnitAttribute a) : base(a) { }

		#region シンプル監視

		/// <summary>
		/// シンプル監視
		/// </summary>
		public void IndividualMonitorSimple()
		{

			// 999 marks a value not yet read, and attr keeps it if the model reply is missing.
			// reibaiType stays 0 in that case, and 0 is what the model parse then receives.
			int attr = 999, reibaiType = 0;
			string iu_c = "";

			// スリム形Aタイプ冷媒タイプ取得
			SessionInfo smon_reibaitype = MnetCommandsGenerator.SlimAReibaiTypeMonReq(this.aaa.Address);
			// Refrigerant type is read first because SlimATypeMonRes below takes reibaiType as
			// input.
			if (this.aaa.MainteToolNetLibrary.MonManager.Polling(smon_reibaitype))
			{
				MnetCommandsAnalyzer.SlimAReibaiTypeMonRes(smon_reibaitype.ResponseCommands[0], out reibaiType);
			}

			// 機種情報取得
			SessionInfo smon_kisyu = MnetCommandsGenerator.KisyuIdMonReq(this.aaa.Address);
			if (this.aaa.MainteToolNetLibrary.MonManager.Polling(smon_kisyu))
			{
				string capacity_code, skind;
				bool pac_sf16_mk;
				int type;
				// Decodes the model reply using the unit's current kisyu and factory codes. The
				// attr and iu_c produced here feed the function identification parse and the
				// capacity monitor further down.
				MnetCommandsAnalyzer.SlimATypeMonRes(
					smon_kisyu.ResponseCommands[0],
					this.aaa.KisyuCode,
					this.aaa.FactoryPlaceCode,
					reibaiType,
					out attr,
					out capacity_code,
					out skind,
					out iu_c,
					out pac_sf16_mk,
					out type
				);
				// This method only ever sets the flag and never clears it, so a reply without it
				// leaves any earlier setting in place.
				if (pac_sf16_mk)
				{
					this.aaa.SetUsePacSf16Mk();
				}
			}

			// 個別機能識別
			SessionInfo smon_id = MnetCommandsGenerator.FunctionIdentifyMonReq(this.aaa.Address);
			if (this.aaa.MainteToolNetLibrary.MonManager.Polling(smon_id))
			{
				MnetCommandsAnalyzer.FunctionIdentifyMonResModel ret_model = new MnetCommandsAnalyzer.FunctionIdentifyMonResModel();
				// Uses attr from the model step, so if that poll failed attr is still 999 here.
				MnetCommandsAnalyzer.FunctionIdentifyMonRes(
					smon_id.ResponseCommands[0],
					this.aaa.AttributeCode,
					this.aaa.KisyuCode,
					attr,
					this.aaa.MainteToolNetLibrary.OpeMode.ConnectDevice,
					out ret_model);

				this.aaa.SetCanLumpMonitor(ret_model.CanLumpMonitor, ret_model.CanIdentificationIndividualResponse);
				this.aaa.SetCanPreErrorMonitor(ret_model.CanPreErrorMonitorByMaintenanceCommand);

				// The AIC identification flag is set only when the reply reports both lump
				// monitoring and individual-response identification.
				if (ret_model.CanLumpMonitor && ret_model.CanIdentificationIndividualResponse)
				{
					this.aaa.SetIdentificationAIC();
				}
			}

			// 容量監視
			SetCapacity2108Monitor(iu_c);

			// 恒温形接続情報監視
			aab(MnetCommandsGenerator.RcvMax._2);

			// グループ番号取得

			SetGroupNoMonitor();
		

			// ユニット属性情報コードを設定
			aaa.SetUnitAttributeCode(aaa.Address, aaa.AttributeCode, attr, aaa.FactoryPlaceCode);

			// シンプル監視を行ったことを設定
			aaa.SetIndividualComplete(IndividualMonitorMode.Simple);
		}

		#endregion

		#region 通常監視

		/// <summary>
		/// 通常/詳細監視
		/// </summary>
		/// <param name="monitorMode"></param>
		public void IndividualMonitor(IndividualMonitorMode monitorMode = IndividualMonitorMode.Normal)
		{
			// Normal mode does only the simple monitor and returns, so the batch below runs for
			// Detail and any other non-Normal mode.
			if (IndividualMonitorMode.Normal == monitorMode)
			{
				IndividualMonitorSimple();
				return;
			}

			int groupNo = 999;
			int attr = 999, reibaiType = 0;
			string capacity_code = "", skind = "", skind_code = "";
			int capacity = 999;
			string err_code = "";
			int on_state = 999;

			int opeLimt = 999;
			int onOffCtrl = 999;
			int mode = 999;
			double air = 999.0, set = 999.0, intake = 999.0;
			ConnectInfo connectInfo = new ConnectInfo();
			ICFunctionMonitorModel fIcModel;
			int address = this.aaa.Address;

			// The order of Add calls fixes the reply indexes read later: 0 group, 1 to 5 the
			// detail items, 6 refrigerant type, 7 model, 8 IC function, 9 capacity, 10 function
			// identification, 11 power status, then connection info.
			CommandSet comSetG = new CommandSet();
			comSetG.Add(MnetCommandsGenerator.GroupMonReq(address));
			// Outside Detail mode, DummyMonReq fills slots 1 to 5 so that every later request
			// keeps the same index in every mode.
			comSetG.Add((IndividualMonitorMode.Detail == monitorMode) ? MnetCommandsGenerator.SlimAErrorHistoryMonReq(address) : DummyMonReq());
			comSetG.Add((IndividualMonitorMode.Detail == monitorMode) ? MnetCommandsGenerator.OperationMonReq(address) : DummyMonReq());
			comSetG.Add((IndividualMonitorMode.Detail == monitorMode) ? MnetCommandsGenerator.ModeMonReq(address) : DummyMonReq());
			comSetG.Add((IndividualMonitorMode.Detail == monitorMode) ? MnetCommandsGenerator.TempAirMonReq(address) : DummyMonReq());
			comSetG.Add((IndividualMonitorMode.Detail == monitorMode) ? MnetCommandsGenerator.TempObjMon(address) : DummyMonReq());
			// スリムAタイプ冷媒タイプ取得
			comSetG.Add(MnetCommandsGenerator.SlimAReibaiTypeMonReq(address));
			// 機種情報取得
			comSetG.Add(MnetCommandsGenerator.KisyuIdMonReq(address));
			// IC機能識別取得（個別監視コマンドの返信アクチュ対応判定）
			comSetG.Add(MnetCommandsGenerator.ICFunctionMonReq(address));
			// 容量監視
			comSetG.Add(MnetCommandsGenerator.CapacityMonReq(address));
			// 個別機能識別
			comSetG.Add(MnetCommandsGenerator.FunctionIdentifyMonReq(address));
			// 電源状態監視
			SessionInfo smon_powerStatus = MnetCommandsGenerator.PowerStatusMonReq(address);
			comSetG.Add(smon_powerStatus);
			// 接続情報監視
			SessionInfo g50 = MnetCommandsGenerator.ConnectInfoMonReq(address, MnetCommandsGenerator.RcvMax._18);
			SessionInfo g50v2 = MnetCommandsGenerator.ConnectInfoMonReq(address, MnetCommandsGenerator.RcvMax._18);
			// Connection info is fetched one of three ways. Over HTTPS it comes directly from aab
			// into connectInfo and g50 is not queued. With a G50 device the same request is queued
			// twice, each expecting a single reply. Otherwise it is queued once.
			if (this.aaa.MainteToolNetLibrary.OpeMode.IsG50LanAndHTTPS)
			{
				//	G50LAN通信（HTTPS）
				aab(out connectInfo, MnetCommandsGenerator.RcvMax._2);
			}
			else
			if (this.aaa.MainteToolNetLibrary.OpeMode.ConnectDevice == OperateMode.ConnectDeviceType.G50)
			{
				g50.IsMultiResponse = false;
				comSetG.Add(g50);
				g50v2.IsMultiResponse = false;
				comSetG.Add(g50v2);
			}
			else
			{
				comSetG.Add(g50);
			}

			// ポーリング
			CommandSet comSetA = this.MultiPolling(comSetG);

			// Power status is read through its own SessionInfo rather than by index.
			SetUnitPowerStatus(smon_powerStatus);

			// グループ番号取得
			if (comSetA[0].ResponseCommands.Count > 0)
			{
				MnetCommandsAnalyzer.GroupMonRes(comSetA[0].ResponseCommands[0], out groupNo);
			}
			// スリムタイプ形アラーム履歴取得
			if (comSetA[1].ResponseCommands.Count > 0)
			{
				MnetCommandsAnalyzer.SlimAErrorHistoryMonRes(comSetA[1].ResponseCommands[0], out err_code);
			}
			// 個別運転状態監視
			if (comSetA[2].ResponseCommands.Count > 0)
			{
				MnetCommandsAnalyzer.OperationMonRes(comSetA[2].ResponseCommands[0], out on_state, out opeLimt, out onOffCtrl);
			}
			// 個別モード情報監視
			if (comSetA[3].ResponseCommands.Count > 0)
			{
				MnetCommandsAnalyzer.ModeMonRes(comSetA[3].ResponseCommands[0], out mode);
			}
			// 個別吸込み空気温度監視
			if (comSetA[4].ResponseCommands.Count > 0)
			{
				MnetCommandsAnalyzer.TempAirMonRes(comSetA[4].ResponseCommands[0], out intake);
			}
			// 個別対象空気設定温度監視
			if (comSetA[5].ResponseCommands.Count > 0)
			{
				MnetCommandsAnalyzer.TempObjMonRes(comSetA[5].ResponseCommands[0], out air, out set);
			}
			// スリムAタイプ冷媒タイプ取得
			if (comSetA[6].ResponseCommands.Count > 0)
			{
				// Index 6 is decoded before index 7 because the model parse needs reibaiType.
				MnetCommandsAnalyzer.SlimAReibaiTypeMonRes(comSetA[6].ResponseCommands[0], out reibaiType);
			}
			// 機種情報
			int type = 999;
			if (comSetA[7].ResponseCommands.Count > 0)
			{
				bool pac_sf16_mk;
				// skind_code from this parse goes into the capacity parse at index 9 and is later
				// stored as the capacity model.
				MnetCommandsAnalyzer.SlimATypeMonRes(
					comSetA[7].ResponseCommands[0],
					aaa.KisyuCode,
					aaa.FactoryPlaceCode,
					reibaiType,
					out attr,
					out capacity_code,
					out skind,
					out skind_code,
					out pac_sf16_mk,
					out type
				);
				if (pac_sf16_mk)
				{
					aaa.SetUsePacSf16Mk();
				}
			}
			// IC機能識別（個別監視コマンドの返信アクチュ対応判定）
			fIcModel = new ICFunctionMonitorModel();
			if (comSetA[8].ResponseCommands.Count > 0)
			{
				MnetCommandsAnalyzer.ICFunctionMonRes(comSetA[8].ResponseCommands[0], out fIcModel);
			}
			// 容量監視
			if (comSetA[9].ResponseCommands.Count > 0)
			{
				MnetCommandsAnalyzer.CapacityMonRes(comSetA[9].ResponseCommands[0], aaa.AttributeCode, aaa.FactoryPlaceCode, skind_code, out capacity);
			}
			// 個別機能識別
			if (comSetA[10].ResponseCommands.Count > 0)
			{
				MnetCommandsAnalyzer.FunctionIdentifyMonResModel fIdentModel = new MnetCommandsAnalyzer.FunctionIdentifyMonResModel();
				MnetCommandsAnalyzer.FunctionIdentifyMonRes(
					comSetA[10].ResponseCommands[0],
					this.aaa.AttributeCode,
					this.aaa.KisyuCode,
					attr,
					this.aaa.MainteToolNetLibrary.OpeMode.ConnectDevice,
					out fIdentModel);
				aaa.SetCanLumpMonitor(fIdentModel.CanLumpMonitor, fIdentModel.CanIdentificationIndividualResponse);
				aaa.SetCanPreErrorMonitor(fIdentModel.CanPreErrorMonitorByMaintenanceCommand);

				if (fIdentModel.CanLumpMonitor && fIdentModel.CanIdentificationIndividualResponse)
				{
					aaa.SetIdentificationAIC();
				}
			}
			// 接続情報
			if (g50.HasResponse())
			{
				// With a G50 device the two single replies are merged into g50. The second is
				// added only when it differs from the first, so the parser sees one or two
				// replies.
				if (this.aaa.MainteToolNetLibrary.OpeMode.ConnectDevice == OperateMode.ConnectDeviceType.G50 && g50v2.HasResponse())
				{
					if (g50.ResponseCommands[0] != g50v2.ResponseCommands[0])
					{
						g50.ResponseCommands.Add(g50v2.ResponseCommands[0]);
					}
				}

				MnetCommandsAnalyzer.ConnectInfoMonRes(g50, out connectInfo);
			}

			//アプリケーションマイコンバージョンの品番判定用末尾コード取得

			int a_ver = 999;

			// The application version is taken from the model reply's type only when the unit
			// qualifies for AIC auto-identification by kisyu and attr and also has the
			// identification flag set, which may have happened just above; otherwise 999 is
			// stored. For example, a qualifying unit whose model reply gives type 5 gets an
			// application version of 5.
			if (UnitAttributeAIC.IsAutoIdentificationAIC(this.aaa.KisyuCode, attr) && this.aaa.IsIdentificationAIC)
			{
				a_ver = type;
			}

			// ユニット属性情報コードを設定
			this.aaa.SetUnitAttributeCode(address, this.aaa.AttributeCode, attr, this.aaa.FactoryPlaceCode);

			// 通常監視
			aaa.SetIndividualUnitInformation(
				_groupNo: 999,// IU_Gで取得
				_applicationVer: a_ver,
				_iuModel: capacity_code,
				_iuSkind: skind,
				_preErrorPath: "",
				_capacityModel: skind_code);

			// connectInfo stays a freshly constructed ConnectInfo when no path produced a reply.
			aaa.SetConnectInfo(connectInfo);

			// Indoor fields are written only when the unit implements IIndoorSeries. The group
			// number read at index 0 reaches the unit only through this branch.
			IIndoorSeries iUnitIndoor = aaa as IIndoorSeries;

			if (iUnitIndoor != null)
			{


				// AC共通設定
				iUnitIndoor.SetGroupNo(groupNo);
				if (fIcModel.CanSetTempHalfStep)
				{
					iUnitIndoor.SetIsHalfStepEnabled(true);
				}
				else
				{
					iUnitIndoor.SetIsHalfStepEnabled(false);
				}
				// 恒温形監視
				iUnitIndoor.SetTempAirIntake(intake);
				iUnitIndoor.SetTempAirSet(air);
				iUnitIndoor.SetOnOff(on_state);
				iUnitIndoor.SetMode(mode);
				iUnitIndoor.SetSlimReibaiType(reibaiType);
			}

			// Capacity and error code are set only when the unit implements IOperationStatus;
			// err_code stays empty unless index 1 answered.
			IOperationStatus operationStatus = aaa as IOperationStatus;

			if (operationStatus != null)
			{
				operationStatus.SetCapacity(capacity);

				operationStatus.SetErrorCode(err_code);
			}

			// Only kisyu code 12 triggers the extra identification monitor, and it runs before the
			// type name and completion are set.
			if (aaa.GetUnitAtrInfo().KisyuCode == 12)
			{
				//絞り込み情報を取りに行く
				aaa.MonitorUnitIdentificationInfo(true, monitorMode, true);
			}

			aaa.SetUnitTypeName(aaa.GetKisyuLabel(false));

			// 通常監視を行ったことを設定
			aaa.SetIndividualComplete(monitorMode);
		}
		#endregion
	}
}
