/*
 * Holds the per-indoor LEV lock judgments and the lookups they rely on. DiagnosisLEV picks a judge
 * from the outdoor unit's diagnosis mode and the open/close flag, then applies it to each
 * error-free indoor unit of one diagnosis group. Close judgments compare live temperatures with
 * thresholds. Open judgments compare a stored round-1 snapshot with current operation data, chosen
 * by setContainer, and R2 models add suction-temperature checks. Each judge writes a lock field
 * only when it is not already OK, so OK survives later passes while Failed or Unknown can still be
 * replaced; a read failure marks the indoor unit CommError instead.
 */
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.CommandValueConverter;
using System;
using System.Collections.Generic;
using System.Linq;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Diagnostics.IC_LEVFaultDiagnostics;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Diagnostics.IC_LEVFaultDiagnostics
{
	public partial class diagnosticsProcess : AbsProcessBase
	{
		/// <summary>
		/// 診断する
		/// </summary>
		/// <param name="ocInfo">診断する室外機情報</param>
		/// <param name="diagGroup">診断するグループ</param>
		/// <param name="isOpenLockDiag">開故障診断をするか</param>
		/// <param name="opeData_diag1">保存しておいた運転データを使用する場合に指定する</param>
		public void DiagnosisLEV(diagOcInfo ocInfo, eDiagGroup diagGroup, bool isOpenLockDiag, List<RcOpeDataDispModel> opeData_diag1 = null)
		{
			// Outdoor units no longer counted as diagnosis targets are skipped entirely.
			if(!ocInfo.IsDiagTarget)
			{
				return;
			}

			var targetIndoors = ocInfo.indoorGroupInfos.Where(group => group.DiagGroup == diagGroup).SelectMany(group => group.TargetIndoorsErrorStatusNone);

			Action<diagOcInfo, indoorInfo, eDiagGroup, List<RcOpeDataDispModel>> diagnosis;

			// Heating units get only the close judgment; in cooling, the flag chooses open or
			// close.
			if(ocInfo.DiagnosticsMode == eDiagMode.Heating)
			{
				if(isOpenLockDiag == true)
				{
					//暖房時は開故障診断は無し
					return;
				}
				diagnosis = DiagnosisLEV_Heating_Close;
			}
			else if(isOpenLockDiag)
			{
				diagnosis = DiagnosisLEV_Cooling_Open;
			}
			else
			{
				diagnosis = DiagnosisLEV_Cooling_Close;
			}

			foreach(var targetIndoor in targetIndoors)
			{
				diagnosis(ocInfo, targetIndoor, diagGroup, opeData_diag1);
			}
		}

		/// <summary>
		/// 閉故障診断(冷房時)
		/// </summary>
		/// <param name="ocInfo">室外機情報</param>
		/// <param name="targetIndoor">対象室内機</param>
		/// <param name="diagGroup">診断対象のグループ</param>
		/// <param name="opedata_diag1">保存しておいた運転データ</param>
		public void DiagnosisLEV_Cooling_Close(diagOcInfo ocInfo, indoorInfo targetIndoor, eDiagGroup diagGroup, List<RcOpeDataDispModel> opedata_diag1)
		{
			var processName = LanguageResources.閉故障診断;

			//閉塞故障診断（冷房）
			var item_Close_indoorInletAirTemp = m_opeMonManager.GetItemValue(targetIndoor.Me.Address, 1, new List<int>() { 2, 16 });

			// Conversion-table-1 item 2 or 16 is the indoor suction temperature and item 4 the
			// value it is compared with; both are read live.
			var item_compOutTemp = m_opeMonManager.GetItemValue(targetIndoor.Me.Address, 1, new List<int>() { 4 });

			//通信異常のチェック
			if(!UseAllItems(item_Close_indoorInletAirTemp, item_compOutTemp))
			{
				//通信エラー発生時の処理
				m_processLog.OutputLog(String.Format(processName + LanguageResources.サイクルログ_室内機送信失敗_除外_インポート閉塞_室内機_アドレス, targetIndoor.Me.Address));

				targetIndoor.ErrorStatus = eDiagErrorStatusIndoor.CommError;

				return;
			}

			//室内機吸い込み温度の値
			decimal indoorInletAirTemp = decimal.Parse(item_Close_indoorInletAirTemp.Value.Trim());

			//比較する温度の値
			decimal compOutTemp = decimal.Parse(item_compOutTemp.Value.Trim());

			double thres_Close_C = this.isCelsius() ? Parameter.ICLEVDiagnostics_DiagCool_Close_Threshold_C : Parameter.ICLEVDiagnostics_DiagCool_Close_Threshold_F;

			// True, mapped to OK, when suction minus threshold is at least the compared value.
			// Example: suction 27 and threshold 10 give 17, so 15 is OK and 20 is Failed.
			bool result = indoorInletAirTemp - (decimal)thres_Close_C >= compOutTemp;


			// An OK result is never overwritten, so one good pass in either round settles the
			// unit.
			if(targetIndoor.Diagnosis.HasCloseLockMalfunction != eDiaglock.OK)
			{
				targetIndoor.Diagnosis.HasCloseLockMalfunction = toDiaglock(result);
			}

			//閉故障の判定理由の表示
			m_processLog.OutputLog(String.Format(processName + LanguageResources.サイクルログ_パラメータ_室内機温度_運転サーミスタ_S_閉塞故障診断_室内機_アドレス_室内吸い込み温度_値_度C_閾値_値_度C_運転温度_値_度C_判定結果_結果, targetIndoor.Me.Address, indoorInletAirTemp, thres_Close_C, compOutTemp, result));

			//閉故障の診断結果の表示
			m_processLog.OutputLog(String.Format(processName + LanguageResources.サイクルログ_室内機診断結果_IC_R2_Remo_Lock_室内機_アドレス_診断結果_値, targetIndoor.Me.Address, targetIndoor.Diagnosis.HasCloseLockMalfunction.ToString()));
		}

		/// <summary>
		/// 開故障診断(冷房時)
		/// </summary>
		/// <param name="ocInfo">室外機情報</param>
		/// <param name="targetIndoor">対象室内機</param>
		/// <param name="diagGroup">診断対象のグループ</param>
		/// <param name="opedata_diag1">保存しておいた運転データ</param>
		public void DiagnosisLEV_Cooling_Open(diagOcInfo ocInfo, indoorInfo targetIndoor, eDiagGroup diagGroup, List<RcOpeDataDispModel> opedata_diag1)
		{
			//使用する運転データを決める
			List<RcOpeDataDispModel> cUse_diag1_replay;
			List<RcOpeDataDispModel> cUse_diag1_Open;

			// Which side holds the stored snapshot depends on the group (see setContainer).
			// Without saved data only one side is set, which makes Open_S return at once and sends
			// Open_R down its partial path.
			setContainer(diagGroup, opedata_diag1, out cUse_diag1_replay, out cUse_diag1_Open);

			//室外機の機種により切り替える
			if(!isR2Model(ocInfo.Me.KisyuCode))
			{
				Open_S(ocInfo, targetIndoor, cUse_diag1_replay, cUse_diag1_Open);
			}
			else
			{
				Open_R(ocInfo, targetIndoor, cUse_diag1_replay, cUse_diag1_Open);
			}
		}

		/// <summary>
		/// 開故障診断（冷房時、S系）
		/// </summary>
		/// <param name="ocInfo">室外機情報</param>
		/// <param name="targetIndoor">対象室内機</param>
		/// <param name="cUse_diag1_replay">比較元の運転データ</param>
		/// <param name="cUse_diag1_Open">比較先の運転データ</param>
		private void Open_S(diagOcInfo ocInfo, indoorInfo targetIndoor, List<RcOpeDataDispModel> cUse_diag1_replay, List<RcOpeDataDispModel> cUse_diag1_Open)
		{
			//どっちか欠損していたら処理を終了
			if(cUse_diag1_replay == null || cUse_diag1_Open == null)
			{
				return;
			}

			var processName = LanguageResources.開故障診断;

			// Both reads take conversion-table-1 item 3 for this indoor unit, one from each
			// snapshot. A unit absent from a snapshot yields null and counts as a communication
			// error.
			var item_Open_Mvopen = getOpeDataItem(cUse_diag1_Open, targetIndoor.Me.Address, 1, new List<int>() { 3 });

			var item_Open_Mvclose_replay = getOpeDataItem(cUse_diag1_replay, targetIndoor.Me.Address, 1, new List<int>() { 3 });

			//通信異常のチェック
			if(!UseAllItems(item_Open_Mvopen, item_Open_Mvclose_replay))
			{//通信エラー発生時の処理
				m_processLog.OutputLog(String.Format(processName + LanguageResources.サイクルログ_室内機送信失敗_除外_冷房開塞_室内機_アドレス, targetIndoor.Me.Address));

				targetIndoor.ErrorStatus = eDiagErrorStatusIndoor.CommError;

				return;
			}

			decimal val_Open_replay_Mvclose = decimal.Parse(item_Open_Mvopen.Value.Trim());

			decimal val_Open_Mvclose = decimal.Parse(item_Open_Mvclose_replay.Value.Trim());

			double thres_Open_Y = this.isCelsius() ? Parameter.ICLEVDiagnostics_DiagCool_Open_Threshold_Y_C : Parameter.ICLEVDiagnostics_DiagCool_Open_Threshold_Y_F;

			// OK when the two item-3 values differ by at least the threshold. Example: 200 and 120
			// with threshold 50 differ by 80, giving OK; 150 and 120 differ by 30, giving Failed.
			bool result = Math.Abs(val_Open_replay_Mvclose - val_Open_Mvclose) >= (decimal)thres_Open_Y;

			if(targetIndoor.Diagnosis.HasOpenLockMalfunction != eDiaglock.OK)
			{
				targetIndoor.Diagnosis.HasOpenLockMalfunction = toDiaglock(result);
			}

			//開故障の判定理由の表示
			m_processLog.OutputLog(String.Format(processName + LanguageResources.サイクルログ_パラメータ_通常運転時温LEV開度_かさぶた時の温LEV開度_S_開閉故障診断_室内機_アドレス_通常運転時温LEV開度_値_Pulse_かさぶた時の温LEV開度_値_Pulse_閾値_値_Pulse_判定結果_結果, targetIndoor.Me.Address, val_Open_replay_Mvclose, val_Open_Mvclose, thres_Open_Y, result));

			//開故障の診断結果の表示
			m_processLog.OutputLog(String.Format(processName + LanguageResources.サイクルログ_室内機診断結果_IC_R2_Open_Lock_室内機_アドレス_診断結果_値_解除判定により_閉故障診断_解除, targetIndoor.Me.Address, targetIndoor.Diagnosis.HasOpenLockMalfunction.ToString()));
		}

		/// <summary>
		/// 開故障診断（冷房時、R2系）
		/// </summary>
		/// <param name="ocInfo">室外機情報</param>
		/// <param name="targetIndoor">対象室内機</param>
		/// <param name="cUse_diag1_replay">比較元の運転データ</param>
		/// <param name="cUse_diag1_Open">比較先の運転データ</param>
		private void Open_R(diagOcInfo ocInfo, indoorInfo targetIndoor, List<RcOpeDataDispModel> cUse_diag1_replay, List<RcOpeDataDispModel> cUse_diag1_Open)
		{
			string processName = LanguageResources.開故障診断;

			bool result_Compare_A;
			bool result_Compare_B;

			//吸込温度と比較するチェックの結果を得る
			judgeVentilationCheck(processName, ocInfo, targetIndoor, cUse_diag1_Open, out result_Compare_A, out result_Compare_B);

			// C stays false and the judge stays Unknown unless a branch below sets them.
			bool result_Compare_C = false;
			eDiaglock judge = eDiaglock.Unknown;
			bool isReleased = false;

			//比較する運転データが揃っていない場合
			if(cUse_diag1_replay == null || cUse_diag1_Open == null)
			{
				// With a snapshot missing, only A and B are available: the result is Failed when
				// both are false and stays Unknown otherwise.
				if(toDiaglock(!(result_Compare_A | result_Compare_B)) == eDiaglock.Failed)
				{
					judge = eDiaglock.Failed;
				}
			}
			else
			{
				var item_Open_Mvopen = getOpeDataItem(cUse_diag1_Open, targetIndoor.Me.Address, 1, new List<int>() { 4 });
				var item_Open_Mvopen_replay = getOpeDataItem(cUse_diag1_replay, targetIndoor.Me.Address, 1, new List<int>() { 4 });

				//通信異常のチェック
				if(!UseAllItems(item_Open_Mvopen, item_Open_Mvopen_replay))
				{
					//通信エラー発生時の処理
					m_processLog.OutputLog(String.Format(processName + LanguageResources.サイクルログ_室内機送信失敗_除外_冷房開塞_室内機_アドレス, targetIndoor.Me.Address));

					targetIndoor.ErrorStatus = eDiagErrorStatusIndoor.CommError;

					return;
				}

				decimal val_Open_replay_Mvopen = decimal.Parse(item_Open_Mvopen.Value.Trim());

				decimal val_Open_Mvopen = decimal.Parse(item_Open_Mvopen_replay.Value.Trim());

				double thres_Open_R2 = this.isCelsius() ? Parameter.ICLEVDiagnostics_DiagCool_Open_Threshold3_R2_C : Parameter.ICLEVDiagnostics_DiagCool_Open_Threshold3_R2_F;

				// C holds when item 4 moved by no more than the threshold between the snapshots,
				// in either direction.
				result_Compare_C = Math.Abs(val_Open_replay_Mvopen - val_Open_Mvopen) <= (decimal)thres_Open_R2;

				m_processLog.OutputLog(String.Format(processName + LanguageResources.サイクルログ_パラメータ_通常運転時温LEV開度_かさぶた時の温LEV開度_R2_開閉故障診断_室内機_アドレス_通常運転時温LEV開度_値_Pulse_かさぶた時の温LEV開度_値_Pulse_閾値_値_Pulse_判定結果_結果, targetIndoor.Me.Address, val_Open_replay_Mvopen, val_Open_Mvopen, thres_Open_R2, result_Compare_C));

				//どれか1つでも満たせば開故障
				judge = toDiaglock(!(result_Compare_A | result_Compare_B | result_Compare_C));

				// The judge is OK if any of A, B and C holds, and Failed only if all three fail.
				// isReleased marks the case where A alone holds, which adds the hyphen suffix to
				// the logged result.
				isReleased = result_Compare_A && !result_Compare_B && !result_Compare_C;
			}

			if(targetIndoor.Diagnosis.HasOpenLockMalfunction != eDiaglock.OK)
			{
				targetIndoor.Diagnosis.HasOpenLockMalfunction = judge;
			}

			//開故障の診断結果の表示
			m_processLog.OutputLog(String.Format(processName + LanguageResources.サイクルログ_室内機診断結果_IC_R2_Open_Lock_室内機_アドレス_診断結果_値_解除判定により_閉故障診断_解除, targetIndoor.Me.Address, targetIndoor.Diagnosis.HasOpenLockMalfunction.ToString() + (isReleased ? LanguageResources.ハイフン_開故障 : "")));
		}

		/// <summary>
		/// 吸込温度と各値を比較するチェックを行う
		/// </summary>
		/// <param name="processName">ログに付ける処理名</param>
		/// <param name="ocInfo">室外機情報</param>
		/// <param name="targetIndoor">対象室内機</param>
		/// <param name="cUse_diag1_Open">使用する運転データ</param>
		/// <param name="result_Compare_A">第1閾値によるチェックの結果</param>
		/// <param name="result_Compare_B">第2閾値によるチェックの結果</param>
		private void judgeVentilationCheck(string processName, diagOcInfo ocInfo, indoorInfo targetIndoor, List<RcOpeDataDispModel> cUse_diag1_Open, out bool result_Compare_A, out bool result_Compare_B)
		{
			// Both outputs start false, so a missing snapshot or a failed read leaves the checks
			// unsatisfied; a failed read also marks the unit CommError.
			result_Compare_A = false;
			result_Compare_B = false;

			//運転データがない場合は判定しない
			if(cUse_diag1_Open == null)
			{
				return;
			}

			var item_Open_SuctTemp = getOpeDataItem(cUse_diag1_Open, targetIndoor.Me.Address, 1, new List<int>() { 2, 16 });//室内機吸い込み温度
			var item_Open_Mvopen = getOpeDataItem(cUse_diag1_Open, targetIndoor.Me.Address, 1, new List<int>() { 3 });
			var item_Open_Mvclose = getOpeDataItem(cUse_diag1_Open, targetIndoor.Me.Address, 1, new List<int>() { 4 });

			if(!UseAllItems(item_Open_SuctTemp, item_Open_Mvopen, item_Open_Mvclose))
			{
				//通信エラー発生時の処理
				m_processLog.OutputLog(String.Format(processName + LanguageResources.サイクルログ_室内機送信失敗_除外_冷房開塞_室内機_アドレス, targetIndoor.Me.Address));

				targetIndoor.ErrorStatus = eDiagErrorStatusIndoor.CommError;

				return;
			}

			//室内吸い込み温度の値
			decimal val_Open_SuctTemp = decimal.Parse(item_Open_SuctTemp.Value.Trim());

			decimal val_Open_Mvopen = decimal.Parse(item_Open_Mvopen.Value.Trim());

			decimal val_Open_Mvclose = decimal.Parse(item_Open_Mvclose.Value.Trim());

			double thres_Open_R1_Y = this.isCelsius() ? Parameter.ICLEVDiagnostics_DiagCool_Open_Threshold1_R2_C : Parameter.ICLEVDiagnostics_DiagCool_Open_Threshold1_R2_F;

			// A compares suction minus the first threshold with item 3, and B compares suction
			// minus the second threshold with item 4, both as strictly greater. Example: suction
			// 26 and threshold 5 give 21, so an item-3 value of 18 sets A and 21 does not.
			result_Compare_A = val_Open_SuctTemp - (decimal)thres_Open_R1_Y > val_Open_Mvopen;

			double thres_Open_R2_Y = this.isCelsius() ? Parameter.ICLEVDiagnostics_DiagCool_Open_Threshold2_R2_C : Parameter.ICLEVDiagnostics_DiagCool_Open_Threshold2_R2_F;

			result_Compare_B = val_Open_SuctTemp - (decimal)thres_Open_R2_Y > val_Open_Mvclose;

			//メッセージ表示
			m_processLog.OutputLog(String.Format(processName + LanguageResources.サイクルログ_パラメータ_室内機吸い込み温度_故障チェック強化_開度_R2_開閉故障診断_室内機_アドレス_室内吸い込み温度_値_度C_開故障閾値_値_度C_通常運転時温LEV開度_値_Pulse_判定結果_結果, targetIndoor.Me.Address, val_Open_SuctTemp, thres_Open_R1_Y, val_Open_Mvopen, result_Compare_A));
			m_processLog.OutputLog(String.Format(processName + LanguageResources.サイクルログ_パラメータ_室内機吸い込み温度_故障チェック強化_開度_R2_開閉故障診断_室内機_アドレス_室内吸い込み温度_値_度C_開故障閾値_値_度C_通常運転時温LEV開度_値_Pulse_判定結果_結果, targetIndoor.Me.Address, val_Open_SuctTemp, thres_Open_R2_Y, val_Open_Mvclose, result_Compare_B));
		}

		/// <summary>
		/// 閉故障診断(暖房時)
		/// </summary>
		/// <param name="ocInfo">室外機情報</param>
		/// <param name="targetIndoor">対象室内機</param>
		/// <param name="diagGroup">診断対象のグループ</param>
		/// <param name="opedata_diag1">保存しておいた運転データ</param>
		public void DiagnosisLEV_Heating_Close(diagOcInfo ocInfo, indoorInfo targetIndoor, eDiagGroup diagGroup, List<RcOpeDataDispModel> opedata_diag1)
		{
			string processName = LanguageResources.閉故障診断;

			//取得アイテムの設定    
			MaintenanceToolNet.Forms.OperationMonitor.RcOpeDataDispModelItem item_compInTemp = null;

			string processPartName;

			double thres_Close_C;

			//室外機の機種による切り替え
			if(isR2Model(ocInfo.Me.KisyuCode))
			{
				// R2 models read conversion-table-1 item 6 from the first attribute-132 unit with
				// the R2 threshold, and with none connected the indoor unit is marked CommError.
				// Other models read item 36 at MasterUnitAddr with the Y threshold.
				var bcAddress = getBcAddress(ocInfo);

				if(bcAddress == null)
				{
					m_processLog.OutputLog(String.Format(processName + LanguageResources.サイクルログ_室内機送信失敗_除外_暖房閉塞_室内機_アドレス, targetIndoor.Me.Address));

					targetIndoor.ErrorStatus = eDiagErrorStatusIndoor.CommError;

					return;
				}

				item_compInTemp = m_opeMonManager.GetItemValue(bcAddress.Value, 1, new List<int>() { 6 });
				processPartName = LanguageResources.凝縮器RT__;
				thres_Close_C = this.isCelsius() ? Parameter.ICLEVDiagnostics_DiagHeat_Close_Threshold_R2_C : Parameter.ICLEVDiagnostics_DiagHeat_Close_Threshold_R2_F;
			}
			else
			{
				item_compInTemp = m_opeMonManager.GetItemValue(ocInfo.MasterUnitAddr, 1, new List<int>() { 36 });
				processPartName = LanguageResources.室内機熱交RT__;
				thres_Close_C = this.isCelsius() ? Parameter.ICLEVDiagnostics_DiagHeat_Close_Threshold_Y_C : Parameter.ICLEVDiagnostics_DiagHeat_Close_Threshold_Y_F;
			}

			//閉塞故障診断（暖房）
			var item_Close_indoorInletAirTemp = m_opeMonManager.GetItemValue(targetIndoor.Me.Address, 1, new List<int>() { 4 });


			//通信異常のチェック
			if(!UseAllItems(item_Close_indoorInletAirTemp, item_compInTemp))
			{
				//通信エラー発生時の処理
				m_processLog.OutputLog(String.Format(processName + LanguageResources.サイクルログ_室内機送信失敗_除外_暖房閉塞_室内機_アドレス, targetIndoor.Me.Address));

				targetIndoor.ErrorStatus = eDiagErrorStatusIndoor.CommError;

				return;
			}

			decimal indoorInletAirTemp = decimal.Parse(item_Close_indoorInletAirTemp.Value.Trim());

			decimal compInTemp = decimal.Parse(item_compInTemp.Value.Trim());

			// OK when the compared value minus the threshold is at most the indoor reading.
			// Example: 45 minus 15 is 30, so an indoor value of 32 is OK and 28 is Failed.
			bool result = compInTemp - (decimal)thres_Close_C <= indoorInletAirTemp;

			if(targetIndoor.Diagnosis.HasCloseLockMalfunction != eDiaglock.OK)
			{
				targetIndoor.Diagnosis.HasCloseLockMalfunction = toDiaglock(result);
			}

			//閉故障の判定理由の表示
			m_processLog.OutputLog(String.Format(processName + LanguageResources.サイクルログ_パラメータ_室内機温度_IN_閉塞故障診断_室内機_アドレス, targetIndoor.Me.Address, processPartName, compInTemp, thres_Close_C, indoorInletAirTemp, result));

			//閉故障の診断結果の表示
			m_processLog.OutputLog(String.Format(processName + LanguageResources.サイクルログ_室内機診断結果_IC_R2_Remo_Lock_室内機_アドレス_診断結果_値, targetIndoor.Me.Address, targetIndoor.Diagnosis.HasCloseLockMalfunction.ToString()));

		}

		/// <summary>
		/// 使用する運転データを決める
		/// </summary>
		/// <param name="diagGroup">A or B</param>
		/// <param name="opedata_diag1">保存しておいた運転データ</param>
		/// <param name="cUse_diag1_replay">グループAなら保存データ、それ以外は現在の運転データ（保存データなしでグループA以外ならnull）</param>
		/// <param name="cUse_diag1_Open">グループBなら保存データ、それ以外は現在の運転データ（保存データなしでグループB以外ならnull）</param>
		private void setContainer(eDiagGroup diagGroup, List<RcOpeDataDispModel> opedata_diag1, out List<RcOpeDataDispModel> cUse_diag1_replay, out List<RcOpeDataDispModel> cUse_diag1_Open)
		{
			if(opedata_diag1 == null)
			{//保存データがないとき
				// Each CreateOpeData call takes its own snapshot at the moment of the judgment.
				cUse_diag1_replay = diagGroup == eDiagGroup.A ? m_opeMonManager.CreateOpeData() : null;

				cUse_diag1_Open = diagGroup == eDiagGroup.B ? m_opeMonManager.CreateOpeData() : null;

				return;
			}
			
			//保存データがあるとき
			cUse_diag1_replay = (diagGroup == eDiagGroup.A) ? opedata_diag1 : m_opeMonManager.CreateOpeData();

			cUse_diag1_Open = (diagGroup == eDiagGroup.B) ? opedata_diag1 : m_opeMonManager.CreateOpeData();
		}

		/// <summary>
		/// 運転データ解析ユーティリティメソッド
		/// </summary>
		/// <param name="opedata">運転監視データ</param>
		/// <param name="address">アドレス</param>
		/// <param name="convTblNo">変換テーブル番号</param>
		/// <param name="itemNo">アイテム番号</param>
		private RcOpeDataDispModelItem getOpeDataItem(List<RcOpeDataDispModel> opedata, int address, int convTblNo, IEnumerable<int> itemNo)
		{
			//ユニットの運転監視データを検索
			var rmcOpeData = opedata.FirstOrDefault(rmcData => rmcData.Address == address);

			// Uses the first record with this address, then its first item matching the table
			// number and any listed item number. A missing unit or item gives null.
			if(rmcOpeData != null)
			{
				//指定のアイテムの値を検索
				return rmcOpeData.OpeData.FirstOrDefault(ope => ope.ConvTableNo == convTblNo && itemNo.Contains(ope.ItemNo));
			}
			
			return null;
		}

		/// <summary>
		/// 温度表示が摂氏かどうか
		/// </summary>
		private bool isCelsius()
		{
			// Any display type other than C makes callers use the _F thresholds.
			return m_mtNetLibrary.ValueDispType.TempDispType == ValueDisplayTypeModel.TempDisplayType.C;
		}

		/// <summary>
		/// 室外機に接続されたBCのアドレスを取得する
		/// </summary>
		/// <param name="ocInfo">室外機情報</param>
		/// <returns>BCのアドレス、なければnull</returns>
		private int? getBcAddress(diagOcInfo ocInfo)
		{
			// Takes the first attribute-132 unit in the connection list, without the IsTargetBC
			// model check.
			var bc = ocInfo.Me.ConnectInfo.UnitList.FirstOrDefault(ub => ub.AttributeCode == 132);
			if(bc != null)
			{
				return bc.Address;
			}
			return null;
		}

		/// <summary>
		/// 判定結果を診断結果に変換する
		/// </summary>
		/// <param name="result">判定結果</param>
		/// <returns>falseならFailed、trueならOK</returns>
		private eDiaglock toDiaglock(bool result)
		{
			// Never returns Unknown; that value only comes from the undecided path in Open_R.
			if(!result)
			{
				return eDiaglock.Failed;
			}
			return eDiaglock.OK;
		}

		/// <summary>
		/// コントロールモードと中止時の状態の対応表
		/// </summary>
		private static Dictionary<eControlMode, eState> abortStateTable = new Dictionary<eControlMode, eState>()
		{
			{eControlMode.除霜運転状態,eState.AbortedCleaningMode},
			{eControlMode.停止運転状態,eState.AbortedStopMode},
			{eControlMode.サーモオフ停止運転状態,eState.AbortedThermoOffMode},
			{eControlMode.異常停止状態,eState.AbortedAbnomalStopMode},
			{eControlMode.初期設定状態,eState.AbortedInitialMode},
			{eControlMode.エネ再状態,eState.AbortedInitialMode},
			{eControlMode.漏洩検知運転状態,eState.AbortedLeakDetectionMode},
			{eControlMode.除霜準備運転状態,eState.AbortedDefrostMode}
		};

		/// <summary>
		/// ユニットの属性情報を取得する
		/// </summary>
		/// <param name="unit">ユニット</param>
		/// <returns>ユニットの属性情報</returns>
		private UnitAttribute toUnitAttribute(Units unit)
		{
			return m_mtNetLibrary.UnitAttributeInfo[unit.Address];
		}

		/// <summary>
		/// BC判定用にユニットの属性情報を取得する
		/// </summary>
		/// <param name="unit">ユニット</param>
		/// <returns>ユニットの属性情報</returns>
		private UnitAttribute toUnitAttributeForBc(Units unit)
		{
			return m_mtNetLibrary.UnitAttributeInfo[unit.Address];
		}

		/// <summary>
		/// 室外機のアドレスからUnitAttributeOCを取得する
		/// </summary>
		/// <param name="address">診断対象の室外機のアドレス</param>
		/// <returns>ユニットの属性情報</returns>
		private UnitAttributeOC toOcAttribute(int address)
		{
			// The as cast gives null for an address whose attribute is not an outdoor unit.
			return m_mtNetLibrary.UnitAttributeInfo[address] as UnitAttributeOC;
		}

		/// <summary>
		/// 室外機から診断情報を作成する
		/// </summary>
		/// <param name="oc">室外機の属性情報</param>
		/// <returns>室外機の診断情報</returns>
		private diagOcInfo toDiagOcInfo(UnitAttributeOC oc)
		{
			return createDiagOcInfo(oc);
		}

		/// <summary>
		/// 室内機の属性情報を取得する
		/// </summary>
		/// <param name="unit">ユニット</param>
		/// <returns>ユニットの属性情報</returns>
		private UnitAttribute toIndoorAttribute(Units unit)
		{
			// Reads through UnitInfoManager.UnitAttributeInfo rather than the library-level
			// UnitAttributeInfo used by toUnitAttribute.
			return m_mtNetLibrary.UnitInfoManager.UnitAttributeInfo[unit.Address];
		}

		/// <summary>
		/// BCの属性情報を取得する
		/// </summary>
		/// <param name="unit">ユニット</param>
		/// <returns>ユニットの属性情報</returns>
		private UnitAttribute toBcAttribute(Units unit)
		{
			return m_mtNetLibrary.UnitInfoManager.UnitAttributeInfo[unit.Address];
		}

		/// <summary>
		/// 室内機がSCを使用しているかどうか
		/// </summary>
		/// <param name="indoor">室内機情報</param>
		/// <returns>使用している：true</returns>
		private bool usesSc(indoorInfo indoor)
		{
			return containsSc(indoor.Me);
		}

		/// <summary>
		/// 子機候補ユニットの属性情報を取得する
		/// </summary>
		/// <param name="unit">ユニット</param>
		/// <returns>ユニットの属性情報</returns>
		private UnitAttribute toMasterCandidateAttribute(Units unit)
		{
			return m_mtNetLibrary.UnitInfoManager.UnitAttributeInfo[unit.Address];
		}

		/// <summary>
		/// 診断対象なのにコントロールモードが開始時のモードでないか
		/// </summary>
		private bool isDiagTargetNotStarted(diagOcInfo ocInfo)
		{
			// Reads the control mode afresh, so a target unit counts here if its mode left
			// startCtrlMode or could not be read.
			return ocInfo.IsDiagTarget && !this.isStartControlMode(ocInfo);
		}
	}
}
