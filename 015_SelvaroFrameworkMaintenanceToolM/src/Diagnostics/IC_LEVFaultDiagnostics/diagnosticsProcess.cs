/*
 * Runs indoor-unit LEV fault diagnosis for chosen outdoor units. It builds diagnosticsData from
 * their connected-unit lists, picks a cooling or heating diagnosis mode from monitored
 * temperatures, and groups the indoor units. It then splits the groups into diagnosis groups A and
 * B by capacity and runs one or two timed diagnosis rounds. GroupingIndoor needs the groups from
 * JudgeGroup, and DiagnoseLEV needs the mode from JudgeMode and the A/B split from GroupingIndoor.
 * Commands go through CommandSender while the operation monitor is paused, and readings come from
 * m_opeMonManager. Waits block on the shared m_waitObj, which the per-cycle monitor callbacks
 * registered here signal.
 */
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.CommandSender;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.CommandValueConverter;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Diagnostics.Common;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.TestTool;
using System;
using System.Collections.Generic;
using System.Linq;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Diagnostics.IC_LEVFaultDiagnostics;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Diagnostics.IC_LEVFaultDiagnostics
{
	public partial class diagnosticsProcess : AbsProcessBase
	{
		//送信内容を保持するクラス
		private class sendData
		{
			/// <summary>
			/// Drive state, mode and set temperature read back from an indoor unit. collectSendData
			/// uses instances as dictionary keys, so units with identical settings fall into one
			/// group.
			/// </summary>
			public eDriveState OnOff { get; private set; }
			public eDriveMode Mode { get; private set; }
			public double Temperature { get; private set; }
			public sendData(eDriveState onoff, eDriveMode mode, double temp)
			{
				OnOff = onoff;
				Mode = mode;
				Temperature = temp;
			}

			/// <summary>
			/// Value equality over all three fields. Temperature uses exact double equality, so
			/// 22.0 from two units matches, but 22.0 and 22.05 do not.
			/// </summary>
			public override bool Equals(object obj)
			{
				var sendData = obj as sendData;
				if(sendData == null)
				{
					return false;
				}
				return OnOff == sendData.OnOff && Mode == sendData.Mode && Temperature == sendData.Temperature;
			}

			/// <summary>
			/// XOR of the three field hashes, consistent with Equals, so equal keys land in the
			/// same Dictionary bucket.
			/// </summary>
			public override int GetHashCode()
			{
				return OnOff.GetHashCode() ^ Mode.GetHashCode() ^ Temperature.GetHashCode();
			}
		}

		/// <summary>
		/// 送信するデータの情報
		/// </summary>
		private Dictionary<int, sendData> sendDataInfo = new Dictionary<int, sendData>();

		/// <summary>
		/// LEV診断1で保存した運転データのリスト
		/// </summary>
		private List<List<MaintenanceToolNet.Forms.OperationMonitor.RcOpeDataDispModel>> opeData_diag1 = new List<List<MaintenanceToolNet.Forms.OperationMonitor.RcOpeDataDispModel>>();

		/// <summary>
		/// 起動時のコントロールモードを格納する
		/// </summary>
		private eControlMode[] startCtrlMode = new eControlMode[] { eControlMode.運転状態, eControlMode.連続運転状態 };

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public diagnosticsProcess( MainteToolNetLibrary lib, OperationMonitorManager opeMonManager ) : base( lib, opeMonManager ) { }


		/// <summary>
		/// 対象室外機かどうかを判定する
		/// </summary>
		public bool IsTargetOc(int address)
		{
			// Looks the unit up in UnitAttributeInfo by address and hands it to the static
			// overload.
			return IsTargetOc(m_mtNetLibrary.UnitAttributeInfo[address]);
		}

		/// <summary>
		/// 対象室外機かどうかを判定する
		/// </summary>
		public static bool IsTargetOc(UnitAttribute ua)
		{
		    // Only outdoor-unit attribute objects can qualify. Any other UnitAttribute, including
		    // null, returns false before KisyuCode is read.
		    if (!(ua is UnitAttributeOC))
		    {
		        return false;
		    }

		    // The accepted model codes are 162, 167, 169 and 177. Of these, 162 and 167 also take
		    // the R2 paths (isR2Model), and 167 and 177 take the suction-only mode judgment
		    // (judgeOcModel).
		    switch(ua.KisyuCode)
			{
				case 162:
				case 167:
				case 169:
				case 177:
					return true;
			}
			return false;
		}

		/// <summary>
		/// 対象室内機属性かどうかを判定する
		/// </summary>
		public static bool IsTargetIndoorAttribute(int attributeCode)
		{
			// Attribute code 128 is the same code createDiagOcInfo and IsTargetIndoor use to pick
			// indoor units.
			if(attributeCode == 128)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// 対象室内機かどうかを判定する
		/// </summary>
		public static bool IsTargetIndoor(UnitAttribute ua)
		{
			// Units for which IsKimukoh is true are rejected before the attribute and model
			// checks.
			if(ua.IsKimukoh())
			{
				return false;
			}

			int kisyu = ua.KisyuCode;
			if(ua.AttributeCode == 128)
			{
				// Accepted model codes are 13, 14, 18, 19, 88 through 111 inclusive, and 255. For
				// example, 100 passes and 112 fails.
				if(kisyu == 13 ||
					kisyu == 14 ||
					kisyu == 18 ||
					kisyu == 19 ||
					(88 <= kisyu && kisyu <= 111) ||
					kisyu == 255)
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// 対象外のBCかどうかを判定する
		/// </summary>
		public static bool IsInvalidBC(UnitAttribute ua)
		{
			// True for an attribute-132 unit that IsTargetBC rejects, which with the rule below
			// means model code 6 only.
			return ua.AttributeCode == 132 && !IsTargetBC(ua);
		}

		/// <summary>
		/// 対象BCかどうかを判定する
		/// </summary>
		public static bool IsTargetBC(UnitAttribute ua)
		{
			//特定機種のみ非対象
			if(ua.AttributeCode == 132 && ua.KisyuCode != 6)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// 次の運転サイクルまで待つ
		/// </summary>
		public void WaitUntillNextCycle()
		{
			// act is declared before it is assigned so the lambda can refer to itself and
			// unregister after its first call, making the callback fire once.
			Action act = null;
			act = () =>
			{
				m_waitObj.Set();
				//登録解除
				m_opeMonManager.RemoveMoniorCycleCallback(act);
			};
			//サイクルごとに呼ばれるコールバックに登録
			m_opeMonManager.AddMoniorCycleCallback(act);

			// Blocks until the next monitor cycle runs the callback. Reset then clears m_waitObj
			// so a later WaitOne does not return at once.
			m_waitObj.WaitOne();
			m_waitObj.Reset();
		}

		/// <summary>
		/// 室外機の機種が吸込温度のみで診断モードを判定する機種かどうかを判定する
		/// </summary>
		/// <param name="modelCode">機種コード</param>
		/// <returns>該当する機種：true</returns>
		public static bool judgeOcModel(int modelCode)
		{
			// Model codes 167 and 177 make JudgeMode ignore the condensing temperature.
			if (modelCode == 167 || modelCode == 177)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// 室外機の機種がR2系の診断を行う機種かどうかを判定する
		/// </summary>
		/// <param name="modelCode">機種コード</param>
		/// <returns>該当する機種：true</returns>
		private static bool isR2Model(int modelCode)
		{
			// Model codes 162 and 167 take the R2 branches in DiagnosisLEV_Cooling_Open and
			// DiagnosisLEV_Heating_Close.
			return modelCode == 162 || modelCode == 167;
		}

		#region  Utilityメソッド
		/// <summary>
		/// 指定アイテムを全て使用しているかどうかを判定する
		/// </summary>
		/// <param name="items">指定アイテム</param>
		/// <returns>全て使用している：true</returns>
		private static bool UseAllItems(params MaintenanceToolNet.Forms.OperationMonitor.RcOpeDataDispModelItem[] items)
		{
			// Each item must pass UseItem and also parse as a double after trimming, so the
			// callers' later Parse calls get a numeric string. An empty argument list returns
			// true.
			foreach(var item in items)
			{
				if(!UseItem(item))
				{
					return false;
				}
				Double digitValue;
				if(Double.TryParse(item.Value.Trim(), out digitValue) == false) return false;
			}

			return true;
		}

		/// <summary>
		/// 指定アイテムを使用しているかどうかを判定する
		/// </summary>
		/// <param name="items">指定アイテム</param>
		/// <returns>使用している：true</returns>
		private static bool UseItem(params MaintenanceToolNet.Forms.OperationMonitor.RcOpeDataDispModelItem[] items)
		{
			// An item counts as used when it exists, has a non-empty Value, and that Value is not
			// the hyphen placeholder from LanguageResources. With no items, All returns true.
			return items.All(item => item != null && !String.IsNullOrEmpty(item.Value) && item.Value != LanguageResources.ハイフン);
		}
		#endregion

		/// <summary>
		/// 運転監視を開始する
		/// </summary>
		/// <param name="ocAddress">室外機のアドレス</param>
		public void MonitorConnectedUnits(int ocAddress)
		{
			// Walks every unit in the outdoor unit's connection list, whether or not it is a
			// diagnosis target.
			foreach(Units conUnit in m_mtNetLibrary.UnitAttributeInfo[ocAddress].ConnectInfo.UnitList)
			{
				var unitAttr = m_mtNetLibrary.UnitAttributeInfo[conUnit.Address];

				//ユニットが未生成ならば生成する
				createUnitIfNeeded(unitAttr);

				// Re-read after createUnitIfNeeded so the checks below use the entry as it stands
				// after any creation.
				unitAttr = m_mtNetLibrary.UnitAttributeInfo[conUnit.Address];

				//ユニットの運転監視が未終了ならばログを出す
				if(!unitAttr.IsSearchCompeleted)
				{
					// Attribute 999 is the unknown-attribute code that createUnitIfNeeded acts on,
					// so such a unit gets the communication-error message instead of the timeout
					// one.
					if(unitAttr.AttributeCode != 999)
					{
						m_processLog.OutputLog(String.Format(LanguageResources.データ通信タイムアウトなどの理由_運転監視終了_室外機接続_室内機_アドレス_アドレス, ocAddress, unitAttr.AttributeCode.ToString(), unitAttr.Address));
					}
					else
					{
						m_processLog.OutputLog(String.Format(LanguageResources.データ通信エラーのため_運転監視失敗_室外機接続_室内機属性_アドレス_アドレス, ocAddress, unitAttr.AttributeCode, unitAttr.Address));
					}
				}
				// Units whose search is still incomplete get an individual monitor pass here.
				doIndividualMonitorIfNeeded(unitAttr);

				//プログレスを更新
				updateProgress(unitAttr);
			}
		}

		/// <summary>
		/// 属性が不明のユニットを生成する
		/// </summary>
		/// <param name="unitAttr">ユニットの属性情報</param>
		private void createUnitIfNeeded(UnitAttribute unitAttr)
		{
			if(unitAttr.AttributeCode == 999)
			{
				// Only attribute-999 entries are created; units with a known attribute are left as
				// they are.
				m_mtNetLibrary.UnitInfoManager.CreateUnit(unitAttr.Address);
			}
		}

		/// <summary>
		/// 個別監視処理を必要に応じて行う
		/// </summary>
		/// <param name="unitAttr">ユニットの属性情報</param>
		public void doIndividualMonitorIfNeeded(UnitAttribute unitAttr)
		{
			if(!unitAttr.IsSearchCompeleted)
			{
				// Already-searched units are skipped; otherwise IndividualMonitor runs with
				// NeedSetWait.
				unitAttr.IndividualMonitor(IndividualMonitorMode.NeedSetWait);
			}
		}

		/// <summary>
		/// 室外機に診断対象となる室内機があるかどうかを判定する
		/// </summary>
		/// <param name="ocAddress">室外機アドレス</param>
		public bool HasDiagnosticsTargetIndoor(int ocAddress)
		{
			// Stops at the first connected unit that passes IsTargetIndoor. An empty connection
			// list gives false.
			return m_mtNetLibrary.UnitAttributeInfo[ocAddress].ConnectInfo.UnitList //室外機のユニットリストから
								.Select(toUnitAttribute) //UnitAttributeにして
								.Any(a => IsTargetIndoor(a)); //診断対象となっている室内機が1つでもあればtrue
		}

		/// <summary>
		/// 室外機に診断対象でないBCが接続されているかどうか判定する
		/// </summary>
		/// <param name="ocAddress">室外機アドレス</param>
		public bool HasDiagnosticsNoTargetBC(int ocAddress)
		{
			// True when any connected unit is an attribute-132 unit that IsTargetBC rejects.
			return m_mtNetLibrary.UnitAttributeInfo[ocAddress].ConnectInfo.UnitList // 室外機のユニットリストから
								.Select(toUnitAttributeForBc) //UnitAttributeにして
								.Any(a => IsInvalidBC(a)); //診断対象外のBCがあればtrue
		}

		/// <summary>
		/// 診断データを作成する
		/// </summary>
		/// <param name="targetOcAddrs">診断対象とする室外機のアドレスのリスト</param>
		/// <returns>診断データ</returns>
		public diagnosticsData CreateDiagnosticsData(IEnumerable<int> targetOcAddrs)
		{
			// The Select chain is deferred. ToList below runs toOcAttribute and createDiagOcInfo
			// once per address, in the order given.
			var ocInfos = targetOcAddrs
					.Select(toOcAttribute)
					.Select(toDiagOcInfo);

			return new diagnosticsData()
				{
					//指定されたアドレスの室外機の情報のリストを作成する
					OcInfos = ocInfos.ToList(),

				};
		}

		/// <summary>
		/// 室外機から診断情報を作成する
		/// </summary>
		/// <param name="oc">室外機の属性情報</param>
		/// <returns>室外機の診断情報</returns>
		private diagOcInfo createDiagOcInfo(UnitAttributeOC oc)
		{
			// Indoor candidates are filtered twice: first by the AttributeCode on the connection
			// entry, then by the looked-up attribute, which may be 128 or still 999.
			var ld = new diagOcInfo(oc
				, oc.ConnectInfo.UnitList //室外機のユニットリストから
					.Where(ub => ub.AttributeCode == 128) //室内機のみにして
					.Select(toIndoorAttribute) //UnitAttributeにして
					.Where(ua => IsTargetIndoorAttribute(ua.AttributeCode) || ua.AttributeCode == 999)); //対象属性または属性不明のものとする

			//対象室内機に診断状態を設定する
			foreach(var targetIndoor in ld.AllIndoors)
			{
				// Unknown-attribute units stay in the list but are marked CommError. Known indoor
				// units of other models get NotTargetKisyu, and the rest are left unchanged.
				if(targetIndoor.Me.AttributeCode == 999)
				{
					targetIndoor.ErrorStatus = eDiagErrorStatusIndoor.CommError;
				}
				else if(!IsTargetIndoor(targetIndoor.Me))
				{
					targetIndoor.ErrorStatus = eDiagErrorStatusIndoor.NotTargetKisyu;
				}
			}

			//BCが診断対象でない場合、診断状態を確認できないため、未診断とする
			if(oc.ConnectInfo.UnitList.Where(ub => ub.AttributeCode == 132).Select(toBcAttribute).FirstOrDefault(bc => IsInvalidBC(bc)) != null)
			{
				// A single BC flagged by IsInvalidBC is enough to set BcIsNotTarget for the whole
				// outdoor unit.
				ld.Status.State = eState.BcIsNotTarget;
			}

			return ld;
		}

		#region 診断処理の実行

		/// <summary>
		/// 診断モードを判定する
		/// </summary>
		/// <param name="data">診断データ</param>
		public void JudgeMode(diagnosticsData data)
		{
			// The Celsius parameters are the default and are swapped for the _F parameters only
			// when TempDispType is F.
			double thres_Cooling_C = Parameter.ICLEVDiagnostics_JudgeDiagMode_Threshold1_C;
			double thres_Heating_C = Parameter.ICLEVDiagnostics_JudgeDiagMode_Threshold2_C;

			if(m_mtNetLibrary.ValueDispType.TempDispType == ValueDisplayTypeModel.TempDisplayType.F)
			{
				thres_Cooling_C = Parameter.ICLEVDiagnostics_JudgeDiagMode_Threshold1_F;
				thres_Heating_C = Parameter.ICLEVDiagnostics_JudgeDiagMode_Threshold2_F;
			}
			
			foreach(var OcInfo in data.DiagTargetOcInfos)
			{
				// Indoor units marked NotOperationMonitor are left out of the minimum
				// suction-temperature search.
				var validIndoors = OcInfo.AllIndoors.Where(ic => ic.ErrorStatus != eDiagErrorStatusIndoor.NotOperationMonitor);//運転監視できていない室内機は除く

				// Example: with a heating threshold of 20, suction readings of 18 and 22 give a
				// minimum of 18. For these models the result is then Heating whatever the
				// condensing temperature.
				if (judgeOcModel(OcInfo.Me.KisyuCode))
				{
					m_processLog.OutputLog(String.Format(LanguageResources.診断モード判定_アドレス_以降のログは監視開始時点のログです, OcInfo.Me.Address));

					// 吸込温度のみで判定：凝縮温度のしきい値は越えられない値にする
					OcInfo.DiagnosticsMode = get_DiagnosticsMode(validIndoors, double.PositiveInfinity, thres_Heating_C, OcInfo.Me.Address);

					m_processLog.OutputLog(String.Format(LanguageResources.診断モード判定結果_アドレス_診断モード, OcInfo.Me.Address, OcInfo.DiagnosticsMode));
				}
				else
				{
					m_processLog.OutputLog(String.Format(LanguageResources.診断モード判定_アドレス_以降のログは監視開始時点のログです, OcInfo.Me.Address));
					
					OcInfo.DiagnosticsMode = get_DiagnosticsMode(validIndoors, thres_Cooling_C, thres_Heating_C, OcInfo.Me.Address);

					m_processLog.OutputLog(String.Format(LanguageResources.診断モード判定結果_アドレス_診断モード, OcInfo.Me.Address, OcInfo.DiagnosticsMode));
				}
			}
		}

		/// <summary>
		/// 診断モードが冷房か暖房かを判定する
		/// </summary>
		/// <param name="indoors">室内機情報のコレクション</param>
		/// <param name="thres_Cooling_C">冷房判定になる凝縮温度のしきい値</param>
		/// <param name="thres_Heating_C">冷房判定になる吸込温度のしきい値</param>
		/// <param name="ocAddress">室外機アドレス</param>
		private eDiagMode get_DiagnosticsMode(IEnumerable<indoorInfo> indoors, double thres_Cooling_C, double thres_Heating_C, int ocAddress)
		{
			// Reads conversion-table-1 item 7 of the outdoor unit as cndTemp. If it is missing or
			// non-numeric, the method logs and returns Cooling without reading any indoor unit.
			var item = m_opeMonManager.GetItemValue(ocAddress, 1, new List<int>() { 7 });

			if(!UseAllItems(item))
			{
				//通信異常の場合
				m_processLog.OutputLog(String.Format(LanguageResources.コントロールモード取得失敗_アドレス, ocAddress));
				return eDiagMode.Cooling;
			}

			double cndTemp = double.Parse(item.Value.Trim());

			// Starts at double.MaxValue, so if no indoor unit can be read the minimum stays at
			// MaxValue. That is at least any finite threshold and yields Cooling.
			double MinSuctTemp = double.MaxValue;

			foreach(var indoor in indoors)
			{
				// Conversion-table-1 item 2 or 16, whichever comes back, is taken as the suction
				// temperature. An unreadable unit is marked CommError here, and applyGrouping
				// later drops CommError units.
				var item2 = m_opeMonManager.GetItemValue(indoor.Me.Address, 1, new List<int>() { 2, 16 });

				if(!UseAllItems(item2))
				{
					indoor.ErrorStatus = eDiagErrorStatusIndoor.CommError;

					m_processLog.OutputLog(String.Format(LanguageResources.サイクルログ_LEV診断対象室内機を取得できませんでした_アドレス_アドレス, indoor.Me.Address));
				}
				else
				{
					double suctTemp = double.Parse(item2.Value.Trim());

					m_processLog.OutputLog(String.Format(LanguageResources.サイクルログ_吸込温度_アドレス_アドレス_値_度C, indoor.Me.Address, suctTemp));

					if(MinSuctTemp > suctTemp)
					{
						MinSuctTemp = suctTemp;
					}
				}
			}

			//凝縮温度または最小の吸込温度がしきい値以上なら冷房、それ以外は暖房とする

			m_processLog.OutputLog(String.Format(LanguageResources.サイクルログ_凝縮温度_値_度C_から_判定基準, cndTemp, thres_Cooling_C));
			m_processLog.OutputLog(String.Format(LanguageResources.サイクルログ_吸込温度_値_度C_から_判定基準, MinSuctTemp, thres_Heating_C));

			// Example: with thresholds 35 and 25, cndTemp 30 and a minimum suction of 26 give
			// Cooling through the second test. cndTemp 30 with a minimum of 24 gives Heating.
			if(cndTemp >= thres_Cooling_C || MinSuctTemp >= thres_Heating_C)
			{
				//冷房モード
				return eDiagMode.Cooling;
			}
			else
			{
				//暖房モード
				return eDiagMode.Heating;
			}
		}

		/// <summary>
		/// 診断グループを判定する
		/// </summary>
		/// <param name="data">診断データ</param>
		public void JudgeGroup(diagnosticsData data)
		{
			// Uses one pooled list across all target outdoor units, so a group may contain indoor
			// units of different outdoor units; checkMultiSystemGroups looks for exactly that.
			var targetIndoors = new List<indoorInfo>();

			foreach(var targetOcInfo in data.DiagTargetOcInfos)
			{
				//グループ判定中にする
				targetOcInfo.Status.State = eState.Grouping;
				targetIndoors.AddRange(targetOcInfo.TargetIndoors);
			}
			//プログレス
			updateProgress(null);

			List<indoorGroupInfo> groupingResults = null;

			groupingResults = new List<indoorGroupInfo>();

			// The three passes run in this order: remote-controller group numbers, then shared SC
			// units, then identical read-back settings. Each pass sees only the indoor units that
			// earlier passes left ungrouped.
			applyGrouping(groupingResults, targetIndoors, groupByRemoteController);
			applyGrouping(groupingResults, targetIndoors, groupByScUnit);
			applyGrouping(groupingResults, targetIndoors, groupBySendData);

			//複数の室外機にまたがるグループがあるかどうかを判定する
			checkMultiSystemGroups(groupingResults, data.OcInfos);

			// GroupInfos keeps every group. AddGroupInfo then gives each target outdoor unit every
			// group containing one of its error-free indoor units, so a group spanning two outdoor
			// units is added to both.
			data.GroupInfos = groupingResults;

			foreach(var targetOcInfo in data.DiagTargetOcInfos)
			{
				AddGroupInfo(groupingResults, targetOcInfo);
			}
		}

		public void AddGroupInfo(List<indoorGroupInfo> groupingResults, diagOcInfo diagTargetOcInfo)
		{
			// Membership is judged on TargetIndoorsErrorStatusNone only, so a group whose members
			// from this unit all have errors is not attached.
			diagTargetOcInfo.indoorGroupInfos.AddRange(groupingResults.Where(a => a.TargetIndoorsErrorStatusNone.Any(ic => ic.OC.Address == diagTargetOcInfo.Me.Address)));
		}

		/// <summary>
		/// 指定のグループ化メソッドでグループ化を行い、グループ化された室内機を対象から外す
		/// </summary>
		/// <param name="groupingResults">グループ化の結果を格納するリスト</param>
		/// <param name="targetIndoors">対象の室内機</param>
		/// <param name="groupingMethod">使用するグループ化メソッド</param>
		private void applyGrouping(List<indoorGroupInfo> groupingResults, List<indoorInfo> targetIndoors, Func<IEnumerable<indoorInfo>, IEnumerable<indoorGroupInfo>> groupingMethod)
		{
			// Nothing to do once every indoor unit has been grouped or removed.
			if(!targetIndoors.Any())
			{
				return;
			}

			// CommError units are dropped before grouping and again afterwards, because a grouping
			// method such as groupBySendData can mark units CommError while it runs.
			targetIndoors.RemoveAll(ic => ic.ErrorStatus == eDiagErrorStatusIndoor.CommError);

			groupingResults.AddRange(groupingMethod(targetIndoors));

			// Grouped units are removed so the next pass cannot place them in a second group. A
			// unit stays only if it is in no group's TargetIndoorsErrorStatusNone.
			targetIndoors.RemoveAll(ic => groupingResults.Any(g => g.TargetIndoorsErrorStatusNone.Contains(ic)));

			targetIndoors.RemoveAll(ic => ic.ErrorStatus == eDiagErrorStatusIndoor.CommError);
		}

		/// <summary>
		/// 複数の室外機にまたがるグループがある場合、その室外機を複数系統グループとする
		/// </summary>
		/// <param name="groupingResults">グループ化の結果</param>
		/// <param name="targetOcList">対象室外機</param>
		private void checkMultiSystemGroups(IEnumerable<indoorGroupInfo> groupingResults, IEnumerable<diagOcInfo> targetOcList)
		{

			m_processLog.OutputLog(LanguageResources.サイクルログ_室外機に紐付くグループを確認します);
			var ngOcAddresses = new List<int>();

			//複数の室外機の室内機を含むグループがある場合、複数室外機運転
			foreach(var group in groupingResults)
			{
				// Groups the error-free members by outdoor address. Two or more distinct addresses
				// mean the group spans systems, and every one of those addresses is flagged.
				var ocGroups = group.TargetIndoorsErrorStatusNone.GroupBy(a => a.OC.Address);
				if(ocGroups.Count() >= 2)
				{
					ngOcAddresses.AddRange(ocGroups.Select(a => a.Key));
				}
			}
			//混在チェック
			foreach(var diagOcInfo in targetOcList.Where(a => ngOcAddresses.Contains(a.Me.Address)))
			{
				// Duplicate addresses in ngOcAddresses are harmless because only Contains is
				// tested. Outdoor units that are not flagged keep their state.
				diagOcInfo.Status.State = eState.MultiSystemGrouping;

				m_processLog.OutputLog(String.Format(LanguageResources.サイクルログ_複数室外機エラー_室外機_アドレス, diagOcInfo.Me.Address));
			}


			m_processLog.OutputLog(LanguageResources.サイクルログ_室外機に紐付くグループを確認完了);
		}

		/// <summary>
		/// SCを含むかどうかを判定する
		/// </summary>
		/// <param name="unitAttr">ユニットの属性情報</param>
		/// <returns>SCを含む：true</returns>
		private bool containsSc(UnitAttribute unitAttr)
		{
			return Grouping.ContainsSc(m_mtNetLibrary, unitAttr);
		}

		/// <summary>
		/// ユニットに接続されたSCを取得する
		/// </summary>
		/// <param name="unitAttr">対象となるユニット</param>
		/// <returns>接続されたSC</returns>
		private IEnumerable<Units> getConnectedScUnits(UnitAttribute unitAttr)
		{
			return getConnectedUnits(unitAttr, isScUnit);
		}
		/// <summary>
		/// 接続情報から条件に合うユニットのみ抜き出す
		/// </summary>
		/// <param name="unitAttr">対象となるユニット</param>
		/// <param name="predicate">条件</param>
		/// <returns>条件に合うユニット</returns>
		private IEnumerable<Units> getConnectedUnits(UnitAttribute unitAttr, Func<Units, bool> predicate)
		{
			// Filtering is deferred; the connection list is read when the caller enumerates.
			return unitAttr.ConnectInfo.UnitList
								.Where(ub => predicate(ub));
		}		

		/// <summary>
		/// SCかどうかを判定する
		/// </summary>
		/// <param name="unit">ユニット</param>
		/// <returns>SC：true</returns>
		private bool isScUnit(Units unit)
		{
			// Attribute code 18 is the code this class treats as an SC.
			return unit.AttributeCode == 18;
		}

		/// <summary>
		/// グループNoによるグループ化
		/// </summary>
		/// <param name="indoorInfos">室内機情報</param>
		/// <returns>グループ化情報</returns>
		private IEnumerable<indoorGroupInfo> groupByRemoteController(IEnumerable<indoorInfo> indoorInfos)
		{
			//対象室内機
			var targetIndoors = indoorInfos.Where(ic => ic.Me is IIndoorSeries).Where(usesSc);

			// Only IIndoorSeries units that usesSc accepts take part. The dictionary maps each
			// valid group number to its members.
			var groupingDict = new Dictionary<int, List<indoorInfo>>();

			//グループNoでグルーピング
			foreach(var targetIndoor in targetIndoors)
			{
				// Group numbers outside 1 to 255, such as 0, leave the unit for the later passes.
				int groupNo = (targetIndoor.Me as IIndoorSeries).GroupNo;

				//グループNoが有効かどうか
				if(!isCreated(groupNo))
				{
					continue;
				}

				if(!groupingDict.ContainsKey(groupNo))
				{
					groupingDict[groupNo] = new List<indoorInfo>();
				}

				groupingDict[groupNo].Add(targetIndoor);
			}

			// The Select is deferred: the logging loop and the caller each build their own
			// indoorGroupInfo objects from groupingDict, keeping the group number.
			var groupingResult = groupingDict.Select(a => new indoorGroupInfo(a.Key, a.Value));

			foreach(var groupInfo in groupingResult)
			{
				m_processLog.OutputLog(String.Format(LanguageResources.サイクルログ_RCと室内機で非混在グループを判定_リモコンアドレス_室内機, groupInfo.GroupNo == 0 ? LanguageResources.ハイフン : groupInfo.GroupNo.ToString(), String.Join("、", groupInfo.TargetIndoors.Select(ic => ic.Me.Address.ToString()).ToArray())));
			}

			return groupingResult;
		}

		/// <summary>
		/// グループNoが有効範囲内かどうかを判定する
		/// </summary>
		/// <param name="groupNo">グループNo</param>
		/// <returns>有効範囲内ならtrue</returns>
		private bool isCreated(int groupNo)
		{
			// Valid range is 1 to 255 inclusive; 0 and 256 both count as not set.
			return 1 <= groupNo && groupNo <= 255;
		}

		/// <summary>
		/// 接続されたSCによるグループ化
		/// </summary>
		/// <param name="indoorInfos">室内機情報</param>
		/// <returns>グループ化情報</returns>
		private IEnumerable<indoorGroupInfo> groupByScUnit(IEnumerable<indoorInfo> indoorInfos)
		{
			//SCのアドレスごとに室内機をまとめる
			var groupDict = new Dictionary<int, List<indoorInfo>>();

			foreach(var indoor in indoorInfos)
			{
				//SCを取得
				var scUnit = getConnectedScUnits(indoor.Me).FirstOrDefault();

				if(scUnit != null)
				{
					if(!groupDict.ContainsKey(scUnit.Address))
					{
						groupDict[scUnit.Address] = new List<indoorInfo>();
					}

					groupDict[scUnit.Address].Add(indoor);
				}
			}

			// SC groups carry group number 0, which the log shows as a hyphen. This Select is
			// deferred like the one in groupByRemoteController.
			var groupingResult = groupDict.Select(a => new indoorGroupInfo(0, a.Value));

			//グループ判定結果のログ
			foreach(var groupInfo in groupingResult)
			{
				m_processLog.OutputLog(String.Format(LanguageResources.サイクルログ_SCと室内機で非混在グループを判定_RCアドレス_室内機, groupInfo.GroupNo == 0 ? LanguageResources.ハイフン : groupInfo.GroupNo.ToString(), String.Join("、", groupInfo.TargetIndoors.Select(ic => ic.Me.Address.ToString()).ToArray())));
			}

			return groupingResult;
		}

		/// <summary>
		/// 送信内容によるグループ化
		/// </summary>
		/// <param name="indoorInfos">室内機情報</param>
		/// <returns>グループ化情報</returns>
		private IEnumerable<indoorGroupInfo> groupBySendData(IEnumerable<indoorInfo> indoorInfos)
		{
			// Monitoring is paused while commands go out and is resumed in the finally block even
			// if sendSavedSettings throws.
			m_processLog.OutputLog(LanguageResources.サイクルログ_送信内容から室内機をグループ化);

			//送信通信による制御のため、運転監視停止
			m_opeMonManager.PauseOperationMonitor(this);
			try
			{
				//送信
				sendSavedSettings(indoorInfos);
			}
			finally
			{
				m_processLog.OutputLog(LanguageResources.サイクルログ_設定内容と現状の比較によるグループ化完了);
				m_opeMonManager.ResumeOperationMonitor(this);
			}

			// The wait below runs only when at least one unit still has ErrorStatus None after
			// sending.
			bool isSet = indoorInfos.Any(ic => ic.ErrorStatus == eDiagErrorStatusIndoor.None);

			//送信していたら
			if(isSet)
			{
				//送信から一定時間待つ
				m_processLog.OutputLog(String.Format(LanguageResources.サイクルログ_送信から_値_秒経過後_平均圧力判定, Parameter.ICLEVDiagnostics_WaitSecondBeforeMAJudgement));
				// The parameter is in seconds and WaitOne takes milliseconds, so a value of 30
				// waits 30000 ms unless m_waitObj is set first.
				m_waitObj.WaitOne(Parameter.ICLEVDiagnostics_WaitSecondBeforeMAJudgement * 1000); 
				
				m_processLog.OutputLog(String.Format(LanguageResources.サイクルログ_送信から_値_秒が経過_平均圧力判定, Parameter.ICLEVDiagnostics_WaitSecondBeforeMAJudgement));

				//サイクル処理に合わせる
				m_processLog.OutputLog(LanguageResources.サイクルログ_サイクルキャンセル);
				// Lines up with a fresh monitor cycle so collectSendData reads values polled after
				// the wait.
				WaitUntillNextCycle();
				m_processLog.OutputLog(LanguageResources.サイクルログ_サイクル開始);
			}

			// After the abort check, units are grouped by exact equality of their read-back
			// sendData. The deferred Select builds new indoorGroupInfo objects each time
			// groupInfos is enumerated.
			checkAbortion();

			//送信内容が同じ室内機ごとに分ける
			var groupInfos = collectSendData(indoorInfos)
				.Select(a => new indoorGroupInfo(0, a.Value));

			foreach(var groupInfo in groupInfos)
			{
				m_processLog.OutputLog(String.Format(LanguageResources.サイクルログ_設定内容と現状の比較による非混在グループを判定_グループ_室内機, groupInfo.GroupNo == 0 ? LanguageResources.ハイフン : groupInfo.GroupNo.ToString(), String.Join("、", groupInfo.TargetIndoors.Select(ic => ic.Me.Address.ToString()).ToArray())));
			}

			return groupInfos;
		}

		/// <summary>
		/// 送信を行う処理
		/// </summary>
		/// <param name="indoorInfos">送信対象の室内機</param>
		private void sendSavedSettings(IEnumerable<indoorInfo> indoorInfos)
		{
			//送信
			var sender = new CommandSender(m_mtNetLibrary);

			foreach(var indoor in indoorInfos)
			{
				int address = indoor.Me.Address;
				// Only indoor units with an entry in sendDataInfo get commands; the others are
				// skipped without any status change.
				if(sendDataInfo.ContainsKey(address))
				{
					// The three commands go in order and stop at the first failure, so a failed
					// state command means mode and temperature are not sent. Any failure marks the
					// unit CommError.
					if(
						!sender.SetDriveState(address, sendDataInfo[address].OnOff) ||
						!sender.SetDriveMode(address, sendDataInfo[address].Mode) ||
						sender.SetTemperatureNew(address, sendDataInfo[address].Temperature) != CommandSenderResult.OK
					)
					{
						m_processLog.OutputLog(String.Format(LanguageResources.送信失敗_アドレス_アドレス, indoor.Me.Address));
						indoor.ErrorStatus = eDiagErrorStatusIndoor.CommError;
					}

					checkAbortion();
				}
			}
		}

		/// <summary>
		/// 現在の設定内容をSendDataにまとめる
		/// </summary>
		/// <param name="indoorInfos">対象の室内機</param>
		/// <returns>設定内容の情報 Keyが設定内容 ValueがKeyに紐付く室内機のリスト</returns>
		private Dictionary<sendData, List<indoorInfo>> collectSendData(IEnumerable<indoorInfo> indoorInfos)
		{
			var ret = new Dictionary<sendData, List<indoorInfo>>();

			foreach(var indoor in indoorInfos)
			{
				int address = indoor.Me.Address;

				// Conversion-table-1 items 11, 12 and 9 give drive state, drive mode and set
				// temperature. All three must pass UseItem, or the unit is marked CommError.
				var item1 = m_opeMonManager.GetItemValue(address, 1, new List<int>() { 11 });
				var item2 = m_opeMonManager.GetItemValue(address, 1, new List<int>() { 12 });
				var item3 = m_opeMonManager.GetItemValue(address, 1, new List<int>() { 9 });

				//取得できなかった場合
				if(!UseItem(item1, item2, item3))
				{
					m_processLog.OutputLog(String.Format(LanguageResources.サイクルログ_送信内容を取得できませんでした_アドレス, indoor.Me.Address));
					indoor.ErrorStatus = eDiagErrorStatusIndoor.CommError;
				}
				else
				{
					try
					{
						// The conversion tables or double.Parse may throw. The empty catch leaves
						// such a unit out of every group, with its ErrorStatus unchanged.
						var driveState = CommandValueConverter.DriveStateConvTable.ToValue(item1.Value);
						var driveMode = CommandValueConverter.DriveModeConvTable.ToValue(item2.Value);
						var temperature = double.Parse(item3.Value.Trim());
						var info = new sendData(driveState, driveMode, temperature);

						if(!ret.ContainsKey(info))
						{
							ret[info] = new List<indoorInfo>();
						}

						ret[info].Add(indoor);
					}
					catch(Exception)
					{
					}
				}
			}

			return ret;
		}

		/// <summary>
		/// 室内機グループを診断グループA、Bに分ける。
		/// </summary>
		/// <param name="data">診断データ</param>
		public void GroupingIndoor(diagnosticsData data)
		{
			foreach(var OcInfo in data.DiagTargetOcInfos)
			{
				// Splitting applies only with two or more groups; with one or none, every group is
				// A.
				if(OcInfo.indoorGroupInfos.Count() >= 2)
				{
					//全体の総和
					int indoor_FullQJSum = 0;
					//積算中の総和
					int qjSum = 0;
					//能力不明の室内機は通信エラーとする
					foreach(var group in OcInfo.indoorGroupInfos)
					{
						foreach(var targetIndoor in group.TargetIndoorsErrorStatusNone)
						{
							// A capacity of 999 turns the indoor unit into CommError, while the
							// group's QJ total is still added to indoor_FullQJSum.
							if((targetIndoor.Me as IOperationStatus).Capacity == 999)
							{
								targetIndoor.ErrorStatus = eDiagErrorStatusIndoor.CommError;
							}
						}

						indoor_FullQJSum += group.GroupTotalQj;
					}


					// Groups are sorted by ascending GroupTotalQj and assigned A while the running
					// total stays at or below half the full sum. Example: totals 10, 20 and 30
					// give a full sum of 60 and a half of 30, so running sums 10 and 30 are A and
					// 60 is B.
					OcInfo.indoorGroupInfos = OcInfo.indoorGroupInfos.OrderBy(a => a.GroupTotalQj).ToList();
					foreach(var groupInfo in OcInfo.indoorGroupInfos)//各グループごとにまわす
					{
						qjSum += groupInfo.GroupTotalQj;
						if(qjSum <= indoor_FullQJSum / 2d) //総和が全体の半分を超えるまでグループAに切り分ける 
						{
							groupInfo.DiagGroup = eDiagGroup.A;
						}
						else
						{
							groupInfo.DiagGroup = eDiagGroup.B;
						}
					}
					OcInfo.indoorGroupInfos.First().DiagGroup = eDiagGroup.A;//最小のグループは必ずA

					m_processLog.OutputLog(String.Format(LanguageResources.サイクルログ_グループ判定完了_時の室内機アドレスと温LEV開度, OcInfo.Me.Address, indoor_FullQJSum));
					foreach(var group in OcInfo.indoorGroupInfos)
					{
						m_processLog.OutputLog(String.Format(LanguageResources.サイクルログ_グループ判定結果, group.DiagGroup.ToString(), group.GroupNo == 0 ? LanguageResources.ハイフン : group.GroupNo.ToString(), group.GroupTotalQj, String.Join(LanguageResources.サイクルログ_グループ判定時の室内機アドレスと温LEV開度, group.TargetIndoors.Select(ic => ic.Me.Address.ToString()).ToArray())));
					}
					// A B group means DiagnoseLEV also runs LEV diagnosis 2 for this unit if it
					// still has error-free B members.
					if(OcInfo.indoorGroupInfos.Any(a => a.DiagGroup == eDiagGroup.B))
					{
						m_processLog.OutputLog(String.Format(LanguageResources.サイクルログ_コネクタ故障判定機能未実装, OcInfo.Me.Address));
					}
					else
					{
						m_processLog.OutputLog(String.Format(LanguageResources.サイクルログ_室外機接続の単一系グループが1つ, OcInfo.Me.Address));
					}
				}
				else
				{
					//グループが1つ以下のため、全てAグループとする
					foreach(var group in OcInfo.indoorGroupInfos)
					{
						group.DiagGroup = eDiagGroup.A;
					}

					m_processLog.OutputLog(String.Format(LanguageResources.サイクルログ_室外機接続の単一系のグループが0でした, OcInfo.Me.Address));
				}
			}
		}
		#endregion

		/// <summary>
		/// LEVの診断を行う。
		/// </summary>
		/// <param name="data">診断データ</param>
		public void DiagnoseLEV(diagnosticsData data)
		{
			// MasterUnitAddr is resolved first because the control-mode checks in both diagnosis
			// rounds read item 82 at that address.
			m_processLog.OutputLog(LanguageResources.サイクルログ_子機リモコンアドレスの取得);


			//子機リモコンアドレスの取得
			getMasterUnitAddress(data);


			m_processLog.OutputLog(LanguageResources.サイクルログ_子機リモコンアドレスの取得完了);


			m_processLog.OutputLog(LanguageResources.サイクルログ_LEV診断1開始);


			//LEV診断1
			DiagnosisLEV1(data);


			m_processLog.OutputLog(LanguageResources.サイクルログ_LEV診断1完了);


			//プログレスバー
			updateProgress(null);

			//グループBの対象室内機がある室外機があればLEV診断2を行う
			if(data.DiagTargetOcInfos.Any(ocInfo => ocInfo.indoorGroupInfos.Any(g => g.TargetIndoorsErrorStatusNone.Any() && g.DiagGroup == eDiagGroup.B)))
			{
				m_processLog.OutputLog(LanguageResources.サイクルログ_LEV診断2開始);

				//LEV診断2
				DiagnosisLEV2(data);


				m_processLog.OutputLog(LanguageResources.サイクルログ_LEV診断2完了);
			}

			//プログレスバー
			updateProgress(null);
		}

		/// <summary>
		/// 子機リモコンアドレスの取得
		/// </summary>
		/// <param name="data">診断対象の情報</param>
		private void getMasterUnitAddress(diagnosticsData data)
		{
			foreach(var diagOcInfo in data.DiagTargetOcInfos)
			{
				//子機候補のユニットが接続されている場合
				if(diagOcInfo.Me.ConnectInfo.UnitList.Any(ub => ub.AttributeCode == 155))
				{
					// Conversion-table-2 item 116 of the outdoor unit gives a count with the
					// LanguageResources 台 suffix. An unreadable value aborts this outdoor unit
					// with AbortedComErr.
					var item = m_opeMonManager.GetItemValue(diagOcInfo.Me.Address, 2, new List<int>() { 116 });

					if(!UseItem(item))
					{
						m_processLog.OutputLog(String.Format(LanguageResources.子機リモコンアドレスの取得失敗_室外機_アドレス, diagOcInfo.Me.Address));
						diagOcInfo.Status.State = eState.AbortedComErr;
						continue;
					}

					//子機RCアドレスの取得
					string val = item.Value.Trim();
					// When the value equals the LanguageResources text compared here, no count is
					// parsed and MasterUnitAddr is left as it was.
					if(val != LanguageResources.OccurrenceDistribution_Text_WaterFlowRate)
					{
						int bcConnectNum = int.Parse(val.Replace(LanguageResources.台, ""));

						//接続ユニットを能力とアドレスでソート
						var bcInfos = diagOcInfo.Me.ConnectInfo.UnitList
							.Where(ub => ub.AttributeCode == 155)
							.Select(toMasterCandidateAttribute);

						// Fewer candidates than the count means the position does not exist, so
						// the unit is aborted as AbortedUndefined.
						if(bcInfos.Count() < bcConnectNum)
						{
							m_processLog.OutputLog(String.Format(LanguageResources.子機リモコンアドレスの取得失敗_室外機_アドレス, diagOcInfo.Me.Address));
							diagOcInfo.Status.State = eState.AbortedUndefined;
							continue;
						}

						// Attribute-155 candidates are ranked by capacity descending, then address
						// ascending, and the count picks a 1-based position. Example: a count of 2
						// over capacity 80 at 51, 56 at 52 and 56 at 53 selects 52.
						var sortedBCInfos = bcInfos.OrderByDescending(ua => (ua as IOperationStatus).Capacity).ThenBy(ua => ua.Address);
						diagOcInfo.MasterUnitAddr = sortedBCInfos.ElementAt(bcConnectNum - 1).Address;
					}
				}

				// Logged for every unit not skipped above, including units with no attribute-155
				// connection, whose MasterUnitAddr was not set here.
				m_processLog.OutputLog(String.Format(LanguageResources.子機リモコンアドレスの取得成功_室外機_アドレス_CHアドレス, diagOcInfo.Me.Address, diagOcInfo.MasterUnitAddr));
			}
		}

		/// <summary>
		/// コントロールモードが安定するのを待つ
		/// </summary>
		/// <param name="ocInfos">対象室外機情報</param>
		private void waitControlModeStable(IEnumerable<diagOcInfo> ocInfos)
		{
			// The callback sets m_waitObj on the first cycle where every readable outdoor unit
			// reports a start control mode. The wait therefore ends then, or after
			// CtrlModeJdg1_WaitSecond seconds.
			try
			{
				//サイクルごとのチェックを登録
				registerControlModeCheck(ocInfos);
				//一定時間待ってから、確認
				m_waitObj.WaitOne(Parameter.ICLEVDiagnostics_CtrlModeJdg1_WaitSecond * 1000);
				checkAbortion();
				// Reset clears any signal from the callback so the next wait starts unsignalled.
				m_waitObj.Reset();
			}
			finally
			{
				// Clearing the cycle callback in finally stops the check from running after the
				// wait, even when the wait ends by an exception.
				m_opeMonManager.ReplaceMoniorCycleCallback(null);
			}
		}

		/// <summary>
		/// LEV診断1
		/// </summary>
		/// <param name="data">診断データ</param>
		private void DiagnosisLEV1(diagnosticsData data)
		{
			foreach(var diagOcInfo in data.DiagTargetOcInfos)
			{
				// Round 1 runs group A in the diagnosis mode and stops group B with Off and Fan.
				// Both sends also request the fan-speed Reset_ value.
				datamakeU_master(diagOcInfo, eDiagGroup.A);
				datamakeU_master2(diagOcInfo, eDiagGroup.B);

				// _1 marks units that will need a second round; _Only marks those whose groups are
				// all A.
				if(diagOcInfo.indoorGroupInfos.Any(g => g.DiagGroup == eDiagGroup.B))
				{
					diagOcInfo.Status.State = eState.CtrlModeStablizedWaiting_1;
				}
				else
				{
					diagOcInfo.Status.State = eState.CtrlModeStablizedWaiting_Only;
				}
			}

			//プログレスバー
			updateProgress(null);

			m_processLog.OutputLog(String.Format(LanguageResources.サイクルログ_学習リセット, Parameter.ICLEVDiagnostics_CtrlModeJdg1_WaitSecond));

			// canDiagnose waits for stable control modes and returns false when no outdoor unit is
			// still a diagnosis target. That ends round 1 without the stabilising wait or any
			// judgment.
			bool ret = canDiagnose(data.DiagTargetOcInfos);

			if(!ret)
			{
				m_processLog.OutputLog(LanguageResources.サイクルログ_室外機台数リセットに失敗ため_安定化待機をスキップします);
				return;
			}

			m_processLog.OutputLog(LanguageResources.サイクルログ_室外機台数リセットに成功_安定化待機へ);

			updateProgress(null);

			//一定時間待機.
			m_processLog.OutputLog(String.Format(LanguageResources.サイクルログ_安定化時間_値_秒間待機, Parameter.ICLEVDiagnostics_WaitSecond));
			foreach(var indoorInfo in data.DiagTargetOcInfos)
			{
				if(indoorInfo.indoorGroupInfos.Any(g => g.DiagGroup == eDiagGroup.B))
				{
					indoorInfo.Status.State = eState.StablizedWaiting_1;
				}
				else
				{
					indoorInfo.Status.State = eState.StablizedWaiting_Only;
				}
			}

			// From here, each cycle callback watches item 82 and aborts any outdoor unit whose
			// mode leaves startCtrlMode; the finally below removes the callback.
			updateProgress(null);
			//待機中のコントロールモードを監視する
			registerControlModeWatch(data.DiagTargetOcInfos);
			// The stabilising wait runs ICLEVDiagnostics_WaitSecond seconds. The watch callback
			// never sets m_waitObj.
			try
			{
				//一定時間待つ
				m_waitObj.WaitOne(Parameter.ICLEVDiagnostics_WaitSecond * 1000);

				m_processLog.OutputLog(LanguageResources.サイクルログ_室外機が120分たったのでコントロールモードを再び取得);

				m_processLog.OutputLog(LanguageResources.サイクルログ_サイクルキャンセル);

				//次のサイクルを待つ
				WaitUntillNextCycle();

				m_processLog.OutputLog(LanguageResources.サイクルログ_サイクル開始);

				checkAbortion();

				// If every outdoor unit in OcInfos has dropped out as a target during the wait,
				// round 1 returns here without storing operation data.
				if(data.OcInfos.All(ocInfo => !ocInfo.IsDiagTarget))
				{
					m_processLog.OutputLog(LanguageResources.学習リセットの成功を確認);
					return;
				}

				m_processLog.OutputLog(LanguageResources.学習リセットの失敗を確認_室外機の再送信を行います);


				//運転データを保存して診断する
				opeData_diag1.Add(m_opeMonManager.CreateOpeData());


				// The snapshot stored just before this pass becomes opeData_diag1[0], read by
				// round 2. With no saved data passed, group A gets the close judgment on live
				// values and group B the open judgment, which returns at once for heating units.
				foreach(var targetOC in data.DiagTargetOcInfos)
				{
					DiagnosisLEV(targetOC, eDiagGroup.A, false, null);
					DiagnosisLEV(targetOC, eDiagGroup.B, true, null);
				}

				m_processLog.OutputLog(LanguageResources.サイクルログ_サイクルキャンセル);

				WaitUntillNextCycle();

				m_processLog.OutputLog(LanguageResources.サイクルログ_サイクル開始);


				m_processLog.OutputLog(LanguageResources.サイクルログ_2回目のLEV診断);

				// The second snapshot, taken one cycle later, becomes opeData_diag1[1]. The
				// judgments repeat on the new cycle, and an OK result from the first pass is kept.
				opeData_diag1.Add(m_opeMonManager.CreateOpeData());

				foreach(var targetOC in data.DiagTargetOcInfos)
				{
					DiagnosisLEV(targetOC, eDiagGroup.A, false, null);
					DiagnosisLEV(targetOC, eDiagGroup.B, true, null);
				}
			}
			finally
			{
				m_opeMonManager.ReplaceMoniorCycleCallback(null);
			}
		}

		/// <summary>
		/// LEV診断2
		/// </summary>
		/// <param name="data">診断データ</param>
		private void DiagnosisLEV2(diagnosticsData data)
		{
			//グループBの対象室内機がある室外機
			var diag2TargetOCInfos = data.DiagTargetOcInfos.Where(ocInfo => ocInfo.indoorGroupInfos.Any(g => g.TargetIndoorsErrorStatusNone.Any() && g.DiagGroup == eDiagGroup.B));

			// diag2TargetOCInfos is a deferred Where, re-evaluated on each enumeration, so a unit
			// whose B members all gain errors during sending drops out of later steps. Round 2
			// swaps the roles: B runs in the diagnosis mode and A is stopped.
			foreach(var diagOcInfo in diag2TargetOCInfos)
			{
				datamakeU_master(diagOcInfo, eDiagGroup.B);
				datamakeU_master2(diagOcInfo, eDiagGroup.A);

				diagOcInfo.Status.State = eState.CtrlModeStablizedWaiting_2;
			}

			//LEV診断2の対象外の室外機は完了とする
			foreach(var diagOcInfo in data.DiagTargetOcInfos.Where(ocInfo => !diag2TargetOCInfos.Contains(ocInfo)))
			{
				// Target units that need no second round are finished here.
				diagOcInfo.Status.State = eState.Completed;
			}

			//プログレスバー
			updateProgress(null);
			m_processLog.OutputLog(String.Format(LanguageResources.サイクルログ_学習リセット, Parameter.ICLEVDiagnostics_CtrlModeJdg1_WaitSecond));

			bool ret = canDiagnose(diag2TargetOCInfos);

			if(!ret)
			{
				m_processLog.OutputLog(LanguageResources.サイクルログ_室外機台数リセットに失敗ため_安定化待機をスキップします);
				return;
			}

			m_processLog.OutputLog(LanguageResources.サイクルログ_室外機台数リセットに成功_安定化待機へ);

			updateProgress(null);

			//一定時間待機.
			m_processLog.OutputLog(String.Format(LanguageResources.サイクルログ_安定化時間_値_秒間待機, Parameter.ICLEVDiagnostics_WaitSecond));

			foreach(var diagOcInfo in diag2TargetOCInfos)
			{
				diagOcInfo.Status.State = eState.StablizedWaiting_2;
			}

			//待機中のコントロールモードを監視する
			registerControlModeWatch(diag2TargetOCInfos);

			try
			{

				//一定時間待つ
				m_waitObj.WaitOne(Parameter.ICLEVDiagnostics_WaitSecond * 1000);

				m_processLog.OutputLog(LanguageResources.サイクルログ_室外機が120分たったのでコントロールモードを再び取得);

				m_processLog.OutputLog(LanguageResources.サイクルログ_サイクルキャンセル);

				//次のサイクルを待つ
				WaitUntillNextCycle();

				m_processLog.OutputLog(LanguageResources.サイクルログ_サイクル開始);

				checkAbortion();

				// Only the round-2 units are checked here, unlike round 1, which tests all of
				// OcInfos.
				if(diag2TargetOCInfos.All(ocInfo => !ocInfo.IsDiagTarget))
				{
					m_processLog.OutputLog(LanguageResources.学習リセットの成功を確認);
					return;
				}

				m_processLog.OutputLog(LanguageResources.学習リセットの失敗を確認_室外機の再送信を行います);

				foreach(var targetOC in diag2TargetOCInfos)
				{
					// Each pass compares live values with the matching round-1 snapshot: B gets
					// both the close and the open judgment, A only the open one. opeData_diag1 is
					// indexed at 0 and 1, the two entries round 1 adds on its full path.
					DiagnosisLEV(targetOC, eDiagGroup.B, false, opeData_diag1[0]);
					DiagnosisLEV(targetOC, eDiagGroup.B, true, opeData_diag1[0]);
					DiagnosisLEV(targetOC, eDiagGroup.A, true, opeData_diag1[0]);
				}

				m_processLog.OutputLog(LanguageResources.サイクルログ_サイクルキャンセル);

				WaitUntillNextCycle();

				m_processLog.OutputLog(LanguageResources.サイクルログ_サイクル開始);


				m_processLog.OutputLog(LanguageResources.サイクルログ_2回目のLEV診断);

				foreach(var targetOC in diag2TargetOCInfos)
				{
					DiagnosisLEV(targetOC, eDiagGroup.B, false, opeData_diag1[1]);
					DiagnosisLEV(targetOC, eDiagGroup.B, true, opeData_diag1[1]);
					DiagnosisLEV(targetOC, eDiagGroup.A, true, opeData_diag1[1]);
				}

			}
			finally
			{
				m_opeMonManager.ReplaceMoniorCycleCallback(null);
			}
		}

		/// <summary>
		/// コントロールモードを見て診断するかどうかを決める
		/// </summary>
		/// <param name="targetOCInfos">室外機情報</param>
		/// <returns>室外機が一台でも診断可能ならtrue</returns>
		private bool canDiagnose(IEnumerable<diagOcInfo> targetOCInfos)
		{
			waitControlModeStable(targetOCInfos);

			// After the wait, a fresh read decides. Any unit still a target whose control mode is
			// not a start mode, or cannot be read or converted, becomes AbortedUndefined.
			foreach(var targetOCInfo in targetOCInfos.Where(isDiagTargetNotStarted))
			{
				targetOCInfo.Status.State = eState.AbortedUndefined;
			}
			//なければfalseでreturn
			return targetOCInfos.Any(ocInfo => ocInfo.IsDiagTarget);
		}

		/// <summary>
		/// 室外機のコントロールモードが開始時のモードかどうかを判定します
		/// </summary>
		/// <param name="ocInfo">室外機情報</param>
		/// <returns>開始時のモード:true</returns>
		private bool isStartControlMode(diagOcInfo ocInfo)
		{
			try
			{
				// Conversion-table-2 item 82 at MasterUnitAddr is the control mode. UseItem is
				// checked before conversion, and any exception from the table yields false.
				var item = m_opeMonManager.GetItemValue(ocInfo.MasterUnitAddr, 2, new List<int>() { 82 });

				return UseItem(item) && startCtrlMode.Contains(CommandValueConverter.ControlModeConvTable.ToValue(item.Value));

			}
			catch(Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// 監視対象室外機のコントロールモードが診断できる状態かをサイクルごとにチェックする
		/// </summary>
		/// <param name="ocInfos">対象室外機情報</param>
		private void registerControlModeCheck(IEnumerable<diagOcInfo> ocInfos)
		{
			//運転サイクルごとに呼ばれるコールバックで室外機のコントロールモードをチェック
			m_opeMonManager.ReplaceMoniorCycleCallback(()=>
			{
				// Unreadable units are aborted with AbortedComErr and skipped; they do not block
				// the signal.
				foreach(var targetOCInfo in ocInfos)
				{
					var item = m_opeMonManager.GetItemValue(targetOCInfo.MasterUnitAddr, 2, new List<int>() { 82 });
					if(!UseItem(item))
					{
						m_processLog.OutputLog(String.Format(LanguageResources.TESTOperationの判定ができません_室外機アドレス_アドレス, targetOCInfo.MasterUnitAddr));
						targetOCInfo.Status.State = eState.AbortedComErr;
						continue;
					}

					m_processLog.OutputLog(String.Format(LanguageResources.サイクルログ_診断開始前TESTOperation_室外機アドレス_アドレス_値_値, targetOCInfo.MasterUnitAddr, item.Value));

					try
					{
						// Any readable unit not in a start mode returns from the callback without
						// setting m_waitObj, so this cycle does not end the wait; the next cycle
						// tries again.
						if (!startCtrlMode.Contains(CommandValueConverter.ControlModeConvTable.ToValue(item.Value)))
						{
							m_processLog.OutputLog(String.Format(LanguageResources.サイクルログ_TESTOperationが正常な状態でないため_学習リセットを行いません));
							return;
						}
					}
					catch(Exception)
					{
						m_processLog.OutputLog(String.Format(LanguageResources.サイクルログ_TESTOperationが正常な状態でないため_学習リセットを行いません));
						
						return;
					}
				}

				//成功
				m_waitObj.Set();
			});
		}

		/// <summary>
		/// 待機中に室外機のコントロールモードが変化したら診断を中止する
		/// </summary>
		/// <param name="ocInfos">対象室外機情報</param>
		private void registerControlModeWatch(IEnumerable<diagOcInfo> ocInfos)
		{
			//コールバック処理
			m_opeMonManager.ReplaceMoniorCycleCallback(()=>
			{
				// Unlike registerControlModeCheck, this callback never sets m_waitObj; it only
				// moves units to abort states.
				foreach(var targetOCInfo in ocInfos)
				{
					var item = m_opeMonManager.GetItemValue(targetOCInfo.MasterUnitAddr, 2, new List<int>() { 82 });
					if(!UseItem(item))
					{
						m_processLog.OutputLog(String.Format(LanguageResources.TESTOperationの判定ができません_室外機アドレス_アドレス, targetOCInfo.MasterUnitAddr));
						targetOCInfo.Status.State = eState.AbortedComErr;
						continue;
					}

					try
					{
						var ctrlMode = CommandValueConverter.ControlModeConvTable.ToValue(item.Value);
						//室外機のコントロール状態変化により中止
						if(!startCtrlMode.Contains(ctrlMode))
						{
							m_processLog.OutputLog(String.Format(LanguageResources.サイクルログ_診断開始時にTESTOperationが異常な状態のためLEV診断を中止_室外機アドレス_アドレス_値_値, targetOCInfo.MasterUnitAddr, item.Value));
							// The abort state comes from abortStateTable; a mode missing from the
							// table yields default(eState).
							targetOCInfo.Status.State = abortStateTable.FirstOrDefault(a => a.Key == ctrlMode).Value;
						}
					}
					catch(Exception)//エラーが出たとき
					{
						m_processLog.OutputLog(String.Format(LanguageResources.サイクルログ_診断開始時にTESTOperationが異常な状態のためLEV診断を中止_室外機アドレス_アドレス_値_値, targetOCInfo.MasterUnitAddr, item.Value));
						// A control mode that cannot be converted aborts the unit as
						// AbortedUndefined.
						targetOCInfo.Status.State = eState.AbortedUndefined;
					}
				}
				return;
			});
		}

		/// <summary>
		/// 各室内機のグループに運転コマンドを発行
		/// </summary>
		/// <param name="ocinfo">該当室外機の診断情報</param>
		/// <param name="diagGroup">該当するグループ情報</param>
		private void datamakeU_master(diagOcInfo ocinfo, eDiagGroup diagGroup)
		{
			// Cooling is used unless DiagnosticsMode is Heating.
			var driveMode = eDriveMode.Cooling;

			if(ocinfo.DiagnosticsMode == eDiagMode.Heating)
			{
				driveMode = eDriveMode.Heating;
			}


			datamake(ocinfo, diagGroup, eDriveState.On, driveMode);
		}

		/// <summary>
		/// 各室内機のグループに停止コマンドを発行
		/// </summary>
		/// <param name="ocInfo">該当室外機の診断情報</param>
		/// <param name="diagGroup">該当するグループ情報</param>
		private void datamakeU_master2(diagOcInfo ocInfo, eDiagGroup diagGroup)
		{
			// Stopping sends Off with Fan mode.
			datamake(ocInfo, diagGroup, eDriveState.Off, eDriveMode.Fan);
		}

		/// <summary>
		/// データ送信処理
		/// </summary>
		/// <param name="ocInfo">室外機情報</param>
		/// <param name="diagGroup">グループ情報</param>
		/// <param name="state">動作状態</param>
		/// <param name="mode">動作モード</param>
		private void datamake(diagOcInfo ocInfo, eDiagGroup diagGroup, eDriveState state, eDriveMode mode)
		{
			//運転監視を一時停止する
			m_opeMonManager.PauseOperationMonitor(this);
			// A new CommandSender is made per call, after monitoring has been paused; the finally
			// block resumes monitoring.
			var sender = new CommandSender(m_mtNetLibrary);
			try
			{
				// Targets only the error-free members of groups with the given DiagGroup, across
				// all of this outdoor unit's groups.
				foreach(var indoor in ocInfo.indoorGroupInfos.Where(indoorInfo => indoorInfo.DiagGroup == diagGroup).SelectMany(indoorInfo => indoorInfo.TargetIndoorsErrorStatusNone))
				{
					m_processLog.OutputLog(String.Format(LanguageResources.室内機送信_アドレス_0_OnやOff_1_0_暖房_冷房_1_学習リセット_2_0_学習リセット解除_3_実行_なし, indoor.Me.Address, (int)state, state.ToString(), (int)mode, mode.ToString(), (int)eFanSpeedValue.Reset_, eFanSpeedValue.Reset_.ToString()));

					// Commands go in the order state, mode, fan speed and stop at the first
					// failure. Every send includes the fan-speed Reset_ value, and a failure marks
					// the unit CommError.
					if(
						!sender.SetDriveState(indoor.Me.Address, state) ||
						!sender.SetDriveMode(indoor.Me.Address, mode) ||
						!sender.SetFanSpeedValue(indoor.Me.Address, eFanSpeedValue.Reset_)
					)
					{
						m_processLog.OutputLog(String.Format(LanguageResources.送信失敗_アドレス_0, indoor.Me.Address));
						indoor.ErrorStatus = eDiagErrorStatusIndoor.CommError;
					}
					checkAbortion();
				}
			}
			finally
			{
				//運転監視を再開する
				m_opeMonManager.ResumeOperationMonitor(this);
			}
		}
	}
}
