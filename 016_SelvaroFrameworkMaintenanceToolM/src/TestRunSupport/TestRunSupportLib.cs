/*
 * Runs a test-run check around one representative outdoor unit and keeps the state each cycle adds
 * to. Init must run first: it resolves every monitored address into a unit attribute, keeps the
 * indoor (IC) and outdoor (OC/OS) units that can be status-monitored, and attaches a fresh
 * TestRunUnitInfo to each one. The command methods then send test-run, monitor and fix commands to
 * those units and store the replies in that per-unit data. On each cycle, CycleUpdate takes the
 * monitor table, updates the threshold counter and runs Calc. Calc computes a per-unit value,
 * takes a capacity-weighted average and stores a moving average for each OC/OS. The static Save
 * methods later read the stored per-cycle data back out as CSV.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.LinearInterpolation;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.TestRunSupport
{
	/// <summary>
	/// One instance serves one representative address. _FCount, JudgeControlStarted,
	/// ControlSatisfiedCount, _driveMode and _targetAttrs all persist between calls and are reset
	/// only by Init. Every method that casts ExtendedData to TestRunUnitInfo depends on Init having
	/// attached one.
	/// </summary>
	public class TestRunSupportLib : IRefCheckProcessor
	{
		/// <summary>
		/// Holds the per-address settings for one unit. calcAL looks these up by unit address in
		/// Param.UnitParams.
		/// </summary>
		[Serializable]
		public class UnitParam
		{
			/// <summary>機種</summary>
			public eCompressorModel Model { get; set; }

			/// <summary>
			/// A new UnitParam defaults to ENB52. An address with no entry at all is treated as
			/// model value 0 in calcAL.
			/// </summary>
			public UnitParam()
			{
				Model = eCompressorModel.ENB52;
			}
		}

		/// <summary>
		/// 試運転拡張用パラメータクラス
		/// </summary>
		public class Param
		{
			/// <summary>
			/// 機種毎
			/// </summary>
			public Dictionary<int, UnitParam> UnitParams;
			
			/// <summary>
			/// 室外機モニタ動作後のモニタ時間[s]（SBA_運パラ:ReMonitorOp2After）
			/// </summary>
			public string TemMonitorOp2After { get; set; }
			
			/// <summary>
			/// 判定閾値1を満たす回数の閾値[-]（SBA_運パラ:Threshold_FCount）
			/// </summary>
			public int ThresholdFCount { get; set; }

			/// <summary>
			/// 試運転総サイクル数（Mt_運パラ:CycleSum）
			/// </summary>
			public int FinalCycleNo { get; set; }

			/// <summary>
			/// 駆動LEV1補正閾値（SBA_運パラ:LEV1_Fix_TH7）
			/// </summary>
			public double LEV1_Fix_TH7 { get; set; }
			
			/// <summary>
			/// 駆動LEV1補正倍率（SBA_運パラ:LEV1_Fix_DeltaLEV1_1）
			/// </summary>
			public double LEV1_Fix_DeltaLEV1_1 { get; set; }
			
			/// <summary>
			/// 駆動LEV1補正項a（SBA_運パラ:LEV1_Fix_DeltaLEV1_2）
			/// </summary>
			public double LEV1_Fix_DeltaLEV1_2 { get; set; }
			
			/// <summary>
			/// 駆動LEV1補正項b（SBA_運パラ:LEV1_Fix_DeltaLEV1_3）
			/// </summary>
			public double LEV1_Fix_DeltaLEV1_3 { get; set; }
			
			/// <summary>
			/// 過熱度基準値補正判定閾値（SBA_運パラ:SHm_Fix_TH4）
			/// </summary>
			public double SHm_Fix_TH4 { get; set; }
			
			/// <summary>
			/// 過熱度基準値倍率（SBA_運パラ:SHm_Fix_DeltaSHm_1）
			/// </summary>
			public double SHm_Fix_DeltaSHm_1 { get; set; }
			
			/// <summary>
			/// 過熱度基準値補正項（SBA_運パラ:SHm_Fix_DeltaSHm_2）
			/// </summary>
			public double SHm_Fix_DeltaSHm_2 { get; set; }
			
			/// <summary>
			/// 過熱度基準値補正項（SBA_運パラ:SHm_Fix_DeltaSHm_3）
			/// </summary>
			public double SHm_Fix_DeltaSHm_3 { get; set; }
			
			/// <summary>
			/// 判定有無
			/// </summary>
			public bool Threshold_Judge { get; set; }
			
			/// <summary>
			/// 空調開始指示回数
			/// </summary>
			public int ControlStartCount { get; set; }

			/// <summary>
			/// 判定5最小値（SBA_運パラ:AL_GRAC_TH5_MIN）
			/// </summary>
			public double AL_GRAC_TH5_MIN { get; set; }

			/// <summary>
			/// 判定5最大値（SBA_運パラ:AL_GRAC_TH5_MAX）
			/// </summary>
			public double AL_GRAC_TH5_MAX { get; set; }

			/// <summary>
			/// 判定5規定値（SBA_運パラ:AL_GRAC_TH5_DEF）
			/// </summary>
			public double AL_GRAC_TH5_DEF { get; set; }

			/// <summary>
			/// 判定5漸近線傾き（SBA_運パラ:AL_GRAC_ALPHA_1）
			/// </summary>
			public double AL_GRAC_ALPHA_1 { get; set; }

			/// <summary>
			/// 判定5漸近線平行移動（SBA_運パラ:AL_GRAC_ALPHA_2）
			/// </summary>
			public double AL_GRAC_ALPHA_2 { get; set; }

			/// <summary>
			/// 判定5漸近線平行移動（SBA_運パラ:AL_GRAC_ALPHA_3）
			/// </summary>
			public double AL_GRAC_ALPHA_3 { get; set; }

			/// <summary>
			/// 判定溶下量（SBA_運パラ:AL_DTCH_1）
			/// </summary>
			public double AL_DTCH_1 { get; set; }

			/// <summary>
			/// 判定溶下量（SBA_運パラ:AL_DTCH_2）
			/// </summary>
			public double AL_DTCH_2 { get; set; }

			/// <summary>
			/// 判定溶下量（SBA_運パラ:AL_DTCH_3）
			/// </summary>
			public double AL_DTCH_3 { get; set; }

			/// <summary>
			/// 判定溶下量（SBA_運パラ:AL_DTCH_4）
			/// </summary>
			public double AL_DTCH_4 { get; set; }

			/// <summary>
			/// 判定高圧液側（SBA_運パラ:AL_HL_1）
			/// </summary>
			public double AL_HL_1 { get; set; }

			/// <summary>
			/// 判定高圧液側（SBA_運パラ:AL_HL_2）
			/// </summary>
			public double AL_HL_2 { get; set; }

			/// <summary>
			/// 判定AL（SBA_運パラ:AL_AL_1）
			/// </summary>
			public double AL_AL_1 { get; set; }

			/// <summary>
			/// 判定AL(移動平均回数)
			/// </summary>
			public int AL_MOV_AVE_NUM { get; set; }

			/// <summary>
			/// ファン固定値（SBA_運パラ:FAN_FIX_VALUE）
			/// </summary>
			public int FAN_FIX_VALUE { get; set; }

			/// <summary>
			/// SV5b固定値（SBA_運パラ:SV5b_FIX_VALUE）
			/// </summary>
			public int SV5b_FIX_VALUE { get; set; }

			/// <summary>
			/// SV8固定値（SBA_運パラ:SV8_FIX_VALUE）
			/// </summary>
			public int SV8_FIX_VALUE { get; set; }

			/// <summary>機器機種無し判定項目ＯＮ／ＯＦＦ</summary>
			public bool NoModelJudge { get; set; }

			/// <summary>LEVメンテパネル固定ＯＮ／ＯＦＦ</summary>
			public bool LEV2Fix { get; set; }

			/// <summary>四方弁メンテパネル固定ＯＮ／ＯＦＦ</summary>
			public bool FourWayValveFix { get; set; }

			/// <summary>
			/// AL演算アルゴリズム
			/// </summary>
			public int RefJudgeAlgorithm { get; set; }

			/// <summary>
			/// Defaults used when no settings are loaded. With RefJudgeAlgorithm at 1, fixFan and
			/// FixSHm return without sending anything, because both require 0. UnitParams starts
			/// empty, so every unit is calculated as model 0 until AddUnitParams adds an entry.
			/// </summary>
			public Param()
			{
				// Kept as a string because MonitorTem receives it unchanged.
				TemMonitorOp2After = "90";
				ThresholdFCount = 10;
				FinalCycleNo = 60;
				LEV1_Fix_TH7 = 15;
				LEV1_Fix_DeltaLEV1_1 = 0.01;
				LEV1_Fix_DeltaLEV1_2 = 5;
				LEV1_Fix_DeltaLEV1_3 = 40;
				SHm_Fix_TH4 = 95.0;
				SHm_Fix_DeltaSHm_1 = 0.2;
				SHm_Fix_DeltaSHm_2 = 2;
				SHm_Fix_DeltaSHm_3 = 95;
				AL_GRAC_TH5_MIN = -30;
				AL_GRAC_TH5_MAX = 50;
				AL_GRAC_TH5_DEF = 15;
				AL_GRAC_ALPHA_1 = -0.0055;
				AL_GRAC_ALPHA_2 = 15;
				AL_GRAC_ALPHA_3 = 1;
				AL_DTCH_1 = 2.85;
				AL_DTCH_2 = 1.22;
				AL_DTCH_3 = 614;
				AL_DTCH_4 = 50;
				AL_HL_1 = 1.7;
				AL_HL_2 = 198.9;
				AL_AL_1 = 1;
				AL_MOV_AVE_NUM = 5;
				FAN_FIX_VALUE = 100;
				SV5b_FIX_VALUE = 1;
				SV8_FIX_VALUE = 0;
				// With 0, the first call to JudgeCtrlStart that meets its conditions already
				// latches JudgeControlStarted, since 1 >= 0.
				ControlStartCount = 0;
				Threshold_Judge = true;
				NoModelJudge = false;
				LEV2Fix = true;
				FourWayValveFix = true;
				RefJudgeAlgorithm = 1;
				UnitParams = new Dictionary<int, UnitParam>();
			}
		}

		/// <summary>
		/// A reading whose absolute value is below this counts as zero. It is used for the reset
		/// rule in CycleUpdate and for the LEV1 reading in fixLev.
		/// </summary>
		private const double _JUDGE_TOLERANCE_ZERO = 1e-6;

		private MainteToolNetLibrary m_lib;
		/// <summary>
		/// Shared by reference with the caller, so AddUnitParams changes the same object the caller
		/// passed in.
		/// </summary>
		private Param _param;
		/// <summary>
		/// Counts cycles in which at least one OC/OS threshold reading was positive. It goes back
		/// to 0 only when every reading is near zero. Any other mix, for example [0, -1], leaves it
		/// unchanged. judgeCtrlStart compares it with ThresholdFCount.
		/// </summary>
		private int _FCount;
		private ILogOutput _processLog;

		/// <summary>
		/// 代表室外機
		/// </summary>
		public int RepresentativeAddress { get; private set; }

		/// <summary>
		/// 判定開始か？
		/// </summary>
		public bool JudgeControlStarted { get; protected set; }

		/// <summary>
		/// 開始指示数
		/// </summary>
		public int ControlSatisfiedCount { get; protected set; }

		/// <summary>
		/// ターゲットアドレス
		/// </summary>
		public List<int> TargetAddressList => _targetAttrs.Select(b => b.Address).ToList();

		/// <summary>
		/// ターゲット属性リスト
		/// </summary>
		public List<UnitAttribute> TargetAttributeList => _targetAttrs;

		/// <summary>
		/// テキスト変換ターゲットリスト
		/// </summary>
		public IEnumerable<UnitAttribute> TextConvertAttributeList => getAtts(_targetAttrs, AttributeCodes.OC, AttributeCodes.OS, AttributeCodes.IC);

		/// <summary>
		/// 試運転総サイクル数
		/// </summary>
		public int FinalCycleNo => _param.FinalCycleNo;

		/// <summary>
		/// Starts with an empty handler so it can be raised in Init even when nothing is
		/// subscribed.
		/// </summary>
		public event EventHandler<IndividualMonitorCompletedEventArgs> OnIndividualMonitorCompleted = (b, c) => { };

		/// <summary>
		/// ターゲット属性リスト
		/// </summary>
		private List<UnitAttribute> _targetAttrs = new List<UnitAttribute>();

		/// <summary>
		/// Stays Cool until Init sets the mode. judgeCtrlStart refuses to start in Heat mode.
		/// </summary>
		private eDriveMode _driveMode = eDriveMode.Cool;

		/// <summary>
		/// Only stores its arguments; no unit is resolved here. Until Init runs, the target list is
		/// empty and every per-unit method loops over nothing.
		/// </summary>
		public TestRunSupportLib(MainteToolNetLibrary lib, int repAddr, ILogOutput logger, Param param)
		{
			m_lib = lib;
			_param = param;
			_processLog = logger;
			RepresentativeAddress = repAddr;
		}

		/// <summary>
		/// 初期化
		/// 試運転開始時に１回呼ぶ
		/// </summary>
		public void Init(eDriveMode mode)
		{
			// Resets the per-run counters and latch, so calling Init again starts a new evaluation
			// from scratch.
			_driveMode = mode;
			_FCount = 0;
			JudgeControlStarted = false;
			ControlSatisfiedCount = 0;
			//ログ
			log(CommonStringResources.Instance.TrainTestInterfaceRefParamList);
			// Writes every parameter to the log first, so the log of a run records the settings it
			// was calculated with.
			foreach(var unitParam in _param.UnitParams)
			{
				log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefParamUnitModel, unitParam.Key, unitParam.Value.Model.ToString())); //機種
			}
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefParamOCSaveWaitTime, _param.TemMonitorOp2After)); //室外機モニタ動作後のモニタ時間[s]
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefParamOCLevel1CorrectTh, _param.LEV1_Fix_TH7)); //駆動LEV1補正閾値
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefParamOCLevel1Correct)); //駆動LEV1補正
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefParamOCLevel1Correct1, _param.LEV1_Fix_DeltaLEV1_1)); //駆動LEV1補正倍率
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefParamOCLevel1Correct2, _param.LEV1_Fix_DeltaLEV1_2)); //駆動LEV1補正項a
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefParamOCLevel1Correct3, _param.LEV1_Fix_DeltaLEV1_3)); //駆動LEV1補正項b
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefParamBasisSuperHeatTh, _param.SHm_Fix_TH4)); //過熱度基準値補正判定閾値
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefParamBasisSuperHeat)); //過熱度基準値補正
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefParamBasisSuperHeatFormula)); //過熱度基準値補正
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefParamBasisSuperHeat1, _param.SHm_Fix_DeltaSHm_1)); //過熱度基準値倍率
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefParamBasisSuperHeat2, _param.SHm_Fix_DeltaSHm_2)); //過熱度基準値補正項a
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefParamBasisSuperHeat3, _param.SHm_Fix_DeltaSHm_3)); //過熱度基準値補正項b
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefParamTestError, _param.Threshold_Judge.ToString())); //試運転直る判定の有無
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefParamJudge5Row, _param.AL_GRAC_TH5_MIN, _param.AL_GRAC_TH5_MAX, _param.AL_GRAC_TH5_DEF)); //判定５しきい値
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefParamJudge5)); //判定５
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefParamAlg5, _param.AL_GRAC_ALPHA_1)); //判定５漸近線傾き
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefParamAlg5_1, _param.AL_GRAC_ALPHA_2)); //判定５漸近線平行移動
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefParamAlg5_2, _param.AL_GRAC_ALPHA_3)); //判定５漸近線平行移動
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefParamJudgeAmountOfDissolution)); //判定溶下量
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefParamJudgeAmountOfDissolution1, _param.AL_DTCH_1)); //判定溶下量
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefParamJudgeAmountOfDissolution2, _param.AL_DTCH_2)); //判定溶下量
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefParamJudgeAmountOfDissolution3, _param.AL_DTCH_3)); //判定溶下量
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefParamJudgeAmountOfDissolution4, _param.AL_DTCH_4)); //判定溶下量
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefParamJudgeHighPressureSideOfHighPressureLiquidSide)); //判定高圧液側
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefParamJudgeHighPressureSideOfHighPressureLiquidSide1, _param.AL_HL_1)); //判定高圧液側
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefParamJudgeHighPressureSideOfHighPressureLiquidSide2, _param.AL_HL_2)); //判定高圧液側
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefParamJudgeAl)); //判定AL
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefParamJudgeAl1, _param.AL_AL_1)); //判定AL
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefParamJudgeAlMov, _param.AL_MOV_AVE_NUM)); // 判定AL(移動平均回数)
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefParamFixValueOfFan, _param.FAN_FIX_VALUE));
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefParamFixValueOfSv5b, _param.SV5b_FIX_VALUE));
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefParamFixValueOfSv8, _param.SV8_FIX_VALUE));
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefParamControlStartCount, _param.ControlStartCount));
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefParamThresholdFCount, _param.ThresholdFCount));
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefParamFinalCycleNo, _param.FinalCycleNo));
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefParamNoModelJudge, _param.NoModelJudge.ToString()));
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefParamLevMaintenancePanelFix, _param.LEV2Fix.ToString()));
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefParamFourWayValveMaintenancePanelFix, _param.FourWayValveFix.ToString()));
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefParamRefJudgeAlgorithm, _param.RefJudgeAlgorithm));

			// ここでUnitAttribute が生成されていることを確約する
			OnIndividualMonitorCompleted(this, new IndividualMonitorCompletedEventArgs() { UnitAttr = m_lib.UnitInfoManager.GetOrCreateUnitAttribute(RepresentativeAddress, IndividualMonitorMode.Normal)});

			// 収集対象の取得
			var opeLib = new OperationMonitor.OperationMonitorLibrary(m_lib);
			// Returns the addresses as nested lists; the next line flattens them into one list.
			var addr = opeLib.GetAddressListForMonitor(new List<int> { RepresentativeAddress }, false);
			var tgtAddrs = addr.SelectMany(b => b).ToList();
			// Creates the attribute for each address if it is missing and raises the event once
			// for each. This guarantees that getUnitAttribute below can find every address.
			foreach(var uatr in tgtAddrs.Select(getOrCreateUnitAttribute))
			{
				OnIndividualMonitorCompleted(this, new IndividualMonitorCompletedEventArgs { UnitAttr = uatr });
			}

			// The flat list is wrapped in a single outer list so the sorting call can be used.
			// Only temp[0] is read back, so the target order follows that sort.
			var temp = new List<List<int>> { tgtAddrs };
			temp = new OperationMonitor.OperationMonitorLibrary(m_lib).GetSortedAddressListForMonitor(temp);
			// ユニットの収集
			// 収集対象全室外機から使用するパラメータのみを対象とする
			// ユニットの特定
			_targetAttrs = temp[0]
						  .Select(getUnitAttribute)
						  .Where(a => a.IUnitEnables.CanStatusMonitor())
						  .ToList();
			// 拡張用クラスの登録
			foreach(var atr in _targetAttrs)
			{
				// Every target gets a new TestRunUnitInfo, which discards any cycle data left from
				// an earlier Init.
				atr.ExtendedData = new TestRunUnitInfo(m_lib);
			}
		}

		/// <summary>
		/// ターゲット室外機か？
		/// </summary>
		/// <param name="address"></param>
		/// <returns></returns>
		public bool IsTargetOC(int address)
		{
			// The indexer lookup expects the address to be registered already.
			return IsTargetOC(m_lib.UnitAttributeInfo[address], _param.NoModelJudge);
		}

		/// <summary>
		/// ターゲット室外機か？
		/// </summary>
		/// <param name="unitAtr"></param>
		/// <returns></returns>
		public static bool IsTargetOC(UnitAttribute unitAtr, bool isNoModelJudge = false)
		{
			// When NoModelJudge is set, any outdoor unit qualifies. Otherwise the unit must also
			// carry KisyuCode 169.
			if(isNoModelJudge && unitAtr.AttributeCode == (int)AttributeCodes.OC)
			{
				return true;
			}
			return unitAtr.AttributeCode == (int)AttributeCodes.OC && unitAtr.KisyuCode == 169;
		}

		/// <summary>
		/// 室内機の操作
		/// Prepare前に一度呼ぶ
		/// </summary>
		public void OperateIC()
		{
			// Each indoor unit receives three commands in turn: test-run state, drive mode and fan
			// speed. A failed command is only logged and does not stop the others.
			var cmdSnd = new CommandSender.CommandSender(m_lib);
			foreach(var atr in getAtts(_targetAttrs, AttributeCodes.IC))
			{
				// 試運転状態コマンド
				var res = cmdSnd.SetDriveState(atr.Address, eDriveState.TestRun);
				log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatOperateIc, atr.Address, toOkNg(res), (int)eDriveState.TestRun, eDriveState.TestRun.ToString()));
				// 駆動モードコマンド
				res = cmdSnd.SetDriveMode(atr.Address, _driveMode);
				log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatDriveModeCommand, atr.Address, toOkNg(res), (int)_driveMode, _driveMode.ToString()));
				// 室内機風量指定コマンド
				res = cmdSnd.SetFanSpeedValue(atr.Address, eFanSpeedValue.High2);
				log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatBlowerAirflowSpecification, atr.Address, toOkNg(res), (int)eFanSpeedValue.High2, eFanSpeedValue.High2.ToString()));
			}
		}

		/// <summary>
		/// 能力実測調査コマンド コマンド送信
		/// </summary>
		/// <returns></returns>
		public bool CapacityMonitor()
		{
			// Stops at the first outdoor unit whose capacity query fails and returns false. Units
			// already queried keep their stored capacity; later units are not asked. Calc and
			// calcAL need this capacity, so this must succeed before them.
			var ca = new CommandSender.CommandSender(m_lib);
			foreach(var atr in getAtts(_targetAttrs, AttributeCodes.OC, AttributeCodes.OS))
			{
				var res = ca.MonitorCapacity(atr.Address, out var capaRes);
				log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatCapacityCommand, atr.Address, toOkNg(res), toDbStr(capaRes)));
				if(!res)
				{
					return false;
				}
				((TestRunUnitInfo)atr.ExtendedData).Capacity = capaRes;
			}
			return true;
		}

		/// <summary>
		/// 温度モニタ命令
		/// </summary>
		/// <returns></returns>
		public bool TemMonitor(int cycle)
		{
			var ca = new CommandSender.CommandSender(m_lib);
			// Readings are requested in Celsius and kgf/cm², with capacity shown as a code.
			var dspType = new ValueDisplayTypeModel(ValueDisplayTypeModel.TempDisplayType.Celius
									  , ValueDisplayTypeModel.PressureDisplayType.KgfPerCm2
									  , ValueDisplayTypeModel.CapacityDisplayType.CapacityCode
                                      , ValueDisplayTypeModel.ProductBrandDisplayType.MelvirixElectric);
			var res = true;
			foreach (var atr in getAtts(_targetAttrs, AttributeCodes.OC))
			{
				// Every outdoor unit is queried even after a failure. A failed unit stores NaN for
				// this cycle, and the &= on the result makes the method return false.
				var success = ca.MonitorTem(atr.Address, _param.TemMonitorOp2After
										  , dspType, out var tem);
				log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatOutdoorUnitMonitorCommand, atr.Address, toOkNg(success), toDbStr(tem)));
				((TestRunUnitInfo)atr.ExtendedData).SetTem(cycle, success ? tem : double.NaN);
				res &= success;
			}

			return res;
		}

		/// <summary>
		/// 過熱度基準値モニタ命令
		/// </summary>
		/// <returns></returns>
		public bool SHmMonitor(int cycle)
		{
			var ca = new CommandSender.CommandSender(m_lib);
			var dspType = new ValueDisplayTypeModel(ValueDisplayTypeModel.TempDisplayType.Celius
									  , ValueDisplayTypeModel.PressureDisplayType.KgfPerCm2
									  , ValueDisplayTypeModel.CapacityDisplayType.CapacityCode
                                      , ValueDisplayTypeModel.ProductBrandDisplayType.MelvirixElectric);
			var res = true;
			foreach (var atr in getAtts(_targetAttrs, AttributeCodes.IC))
			{
				// Same pattern for the indoor units: a failure stores NaN for this cycle and
				// clears the overall result, and the loop goes on. FixSHm later reads the stored
				// value for the same cycle.
				var success = ca.MonitorSHm(atr.Address, dspType, out var shm);
				log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatOverheatingDegreeMonitorCommand, atr.Address, toOkNg(success), toDbStr(shm)));
				((TestRunUnitInfo)atr.ExtendedData).SetSHm(cycle, success ? shm : double.NaN);
				res &= success;
			}

			return res;
		}

		/// <summary>
		/// サイクルの更新
		/// </summary>
		public void CycleUpdate(int cycle, Dictionary<int, MonitorDispTbl[]> dspTbl)
		{
			// The reading for each OC/OS unit is looked up across the three listed monitor IDs.
			var attrs = getAtts(_targetAttrs, AttributeCodes.OC, AttributeCodes.OS).ToArray();
			// 成績表取得
			var validThs = attrs.Select(a => getValue(dspTbl, a.Address, MonDspID.OC_Foc_5F, MonDspID.OC_Foc_60, MonDspID.OC_Fos)).ToArray();
			// For example, readings [0, 3] raise the counter, and [0, 0] reset it to 0. Readings
			// [0, -2] leave it where it was.
			if(validThs.Any(b => b > 0))
			{
				_FCount++;
			}
			else if(validThs.All(b => Math.Abs(b) < _JUDGE_TOLERANCE_ZERO))
			{
				_FCount = 0;
			}
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatTh, joinDouble(attrs.Select(b => (double)b.Address)), joinDouble(validThs), _FCount));
			// 判定を実施
			Calc(cycle, dspTbl);
			// 判定開始条件を満たすならば判定範囲を更新
			if(judgeCtrlStart(dspTbl))
			{
				// Runs the private judgeCtrlStart, not the public JudgeCtrlStart. The range is
				// stored only for cycles that pass those checks.
				calcRange(cycle, dspTbl);
			}
		}

		/// <summary>
		/// サイクルの更新（空振り）
		/// </summary>
		public void CycleUpdateBlank(int cycle, Dictionary<int, MonitorDispTbl[]> dspTbl)
		{
			// Stores NaN as the value and as the range for each OC/OS in this cycle, so the CSV
			// row for a skipped cycle is blank instead of holding old data.
			foreach(var atr in getAtts(_targetAttrs, AttributeCodes.OC, AttributeCodes.OS))
			{
				((TestRunUnitInfo)atr.ExtendedData).SetAL(cycle, double.NaN, double.NaN);
                ((TestRunUnitInfo)atr.ExtendedData).SetALRange(cycle, double.NaN, double.NaN);
			}
		}

		/// <summary>
		/// 判定計算処理
		/// </summary>
		public void Calc(int cycle, Dictionary<int, MonitorDispTbl[]> dspTbl)
		{
			var attrs = getAtts(_targetAttrs, AttributeCodes.OC, AttributeCodes.OS).ToArray();
			// Each per-unit value is multiplied by 100. TakeWhile stops at the first NaN, so
			// results [0.12, NaN, 0.15] give als = [12]. The list can therefore hold fewer entries
			// than caps.
			var als = attrs.Select(a => calcAL(a, dspTbl) * 100)
							.TakeWhile(b => !double.IsNaN(b))
							.ToList();
			// A unit without a stored capacity contributes NaN as its weight.
			var caps = attrs.Select(a => ((TestRunUnitInfo)a.ExtendedData).Capacity.HasValue ? ((TestRunUnitInfo)a.ExtendedData).Capacity.Value : double.NaN).ToArray();
			var res = double.NaN;
			try
			{
				// Any exception from the weighted average is logged below, and res stays NaN.
				res = MntCommon.WeightedAverage(caps, als);
				if(!double.IsNaN(res))
				{
					// The decimal round trip rounds to 3 places, away from zero. For example,
					// 12.3455 becomes 12.346.
					res = (double)round7((decimal)res);
				}
			}
			catch(Exception ex)
			{
				log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatErrorCalculatingWeightedAverageAverage, RepresentativeAddress, toOkNg(false), ex.Message));
			}

			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatRepresentativeUnit, RepresentativeAddress, toDbStr(res), joinDouble(als), joinDouble(caps)));
			foreach(var atr in getAtts(_targetAttrs, AttributeCodes.OC, AttributeCodes.OS))
			{
				// Each OC/OS gets the same representative result, which is then averaged against
				// that unit's own earlier cycles.
				calcAL(atr, cycle, res, _param.AL_MOV_AVE_NUM);
			}
		}

		/// <summary>
		/// AL計算(最終結果の決定まで)
		/// </summary>
		/// <param name="atr"></param>
		/// <param name="cycle"></param>
		/// <param name="al"></param>
		/// <param name="mov_n"></param>
		private void calcAL(UnitAttribute atr, int cycle, double al, int mov_n)
		{
			// Builds a window of at most mov_n values: the stored Alwa from earlier cycles, plus
			// the current value. With cycle 3 and mov_n 5, Range gives -1 to 3, the filter keeps 1
			// and 2, and the window is [Alwa1, Alwa2, al]. With cycle 10, the window is cycles 6
			// to 9 plus al. A negative mov_n makes Enumerable.Range throw.
			var info = (TestRunUnitInfo)atr.ExtendedData;
			var vals = Enumerable.Range(cycle - mov_n + 1, mov_n)
							 .Where((a) => a >= 1 && a <= cycle - 1)
							 .Select(a => info.GetCycleData(a))
							 .Select(b => b.Alwa)
							 .ToList();
			vals.Add(al);
			var average = averageAL(vals);
			// NaN is kept as it is, because casting NaN to decimal would throw. Any other value is
			// rounded to 3 places.
			var averageVal = double.IsNaN(average) ? average : (double)round7((decimal)average);
			// 計算履歴（ここから）
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatChangeHistory, atr.Address, toDbStr(averageVal), joinDouble(vals)));
			// 計算履歴（ここまで）
			info.SetAL(cycle, al, averageVal);
		}

		/// <summary>
		/// AL平均処理
		/// </summary>
		/// <param name="dts"></param>
		/// <returns></returns>
		public double averageAL(List<double> dts)
		{
			// NaN entries are skipped. For example, [12, NaN, 14] averages to 13, while an empty
			// list or an all-NaN list gives NaN.
			if(dts.Count == 0 || dts.All(double.IsNaN))
			{
				return double.NaN;
			}
			return dts.Where(b => !double.IsNaN(b)).Average();
		}

		/// <summary>
		/// 判定範囲を更新
		/// </summary>
		/// <param name="cycle"></param>
		/// <param name="dspTbl"></param>
		private void calcRange(int cycle, Dictionary<int, MonitorDispTbl[]> dspTbl)
		{
			// Only OC units get a range; OS units are left without one for this cycle.
			foreach(var atr in getAtts(_targetAttrs, AttributeCodes.OC))
			{
				calcRange(atr, out var judgeMin, out var judgeMax);
				((TestRunUnitInfo)atr.ExtendedData).SetALRange(cycle, judgeMin, judgeMax);
			}
		}

		/// <summary>
		/// 判定範囲を計算
		/// </summary>
		/// <param name="atr"></param>
		/// <param name="_judgeMin"></param>
		/// <param name="_judgeMax"></param>
		private void calcRange(UnitAttribute atr, out double _judgeMin, out double _judgeMax)
		{
			// Every unit receives the bounds 15 and 17.5; the attribute is not read.
			_judgeMin = 15;
			_judgeMax = 17.5;
		}

		/// <summary>
		/// 判定開始判定
		/// チェック列(T7≧0[℃]かつ制御モードが条件を満たすか)
		/// </summary>
		/// <returns></returns>
		public bool JudgeCtrlStart(Dictionary<int, MonitorDispTbl[]> dspTbl)
		{
			// Once it has been latched true, the method returns true without checking the table
			// again, until Init clears the latch.
			if(JudgeControlStarted)
			{
				return true;
			}
			// The representative's TH7 must be a number and at least 0. NaN fails here.
			var t7c = getValue(dspTbl, RepresentativeAddress, MonDspID.OC_TH7);
			if(double.IsNaN(t7c) || t7c < 0)
			{
				log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatControlStartCheck, toOkNg(false), toDbStr(t7c)));
				return false;
			}

			// Every OC/OS must report control mode Time. The reading is cast to int and then to
			// eControlMode.
			var modes = getAtts(_targetAttrs, AttributeCodes.OC, AttributeCodes.OS).Select(a => (eControlMode)(int)getValue(dspTbl, a.Address, MonDspID.OC_CtlMode)).ToArray();
			if(modes.Any(a => a != eControlMode.Time))
			{
				log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatControlStartCheck1, toOkNg(false), toDbStr(t7c), joinCtlMode(modes)));
				return false;
			}
			// Counts calls that meet both conditions, and a failing call does not reset the count.
			// With ControlStartCount 3, the third such call latches the flag.
			ControlSatisfiedCount++;
			JudgeControlStarted = ControlSatisfiedCount >= _param.ControlStartCount;
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatControlIndicationCount, toOkNg(JudgeControlStarted), toDbStr(t7c), joinCtlMode(modes), ControlSatisfiedCount, _param.ControlStartCount));
			return JudgeControlStarted;
		}

		/// <summary>
		/// Fix
		/// </summary>
		public void FixActuator(Dictionary<int, MonitorDispTbl[]> dspTbl)
		{
			// For each OC/OS, the order is: LEV1 from live readings, the LEV2 group if enabled,
			// the four-way valves if enabled, the fans (only under algorithm 0), and SV5b/SV8.
			// Command results are only logged.
			foreach(var atr in getAtts(_targetAttrs, AttributeCodes.OC, AttributeCodes.OS))
			{
				// LEV
				fixLev(atr, dspTbl);
				if(_param.LEV2Fix)
				{
					fixLev2(atr);
				}
				if(_param.FourWayValveFix)
				{
					// 四方弁メンテパネル固定
					fixFourWayValveMaintenancePanel(atr);
				}
				// ファンを固定する
				fixFan(atr);
				// SV5b, SV8を固定する
				fixSv(atr);
			}
		}

		/// <summary>
		/// LEV
		/// </summary>
		private void fixLev(UnitAttribute atr, Dictionary<int, MonitorDispTbl[]> dspTbl)
		{
			var cmdSnd = new CommandSender.CommandSender(m_lib);
			
			var value = 0.0;
			var lev1 = getValue(dspTbl, atr.Address, MonDspID.OC_LEV1);
			var tc = getValue(dspTbl, atr.Address, MonDspID.OC_TH2);
			var t7c = getValue(dspTbl, atr.Address, MonDspID.OC_TH7);
			var tes = getValue(dspTbl, atr.Address, MonDspID.OC_Te);
			// If any of the four readings is NaN, no LEV1 command is sent for this unit.
			if(!judge(lev1, tc, t7c, tes))
			{
				log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatDriveLev1, atr.Address, toOkNg(false), toDbStr(lev1), toDbStr(tc), toDbStr(t7c), toDbStr(tes)));
				return;
			}
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatDriveLev11, atr.Address, toDbStr(lev1), toDbStr(tc), toDbStr(t7c), toDbStr(tes)));

			// Above the TH7 threshold (15 by default) a corrected opening is computed; otherwise 0
			// is sent.
			if(t7c > _param.LEV1_Fix_TH7)
			{
				// A LEV1 reading of zero is replaced by 55 before the correction is applied.
				if(Math.Abs(lev1) < _JUDGE_TOLERANCE_ZERO)
				{
					lev1 = 55;
				}
				// With the defaults, tc=45, tes=5 and lev1=200 give 0.01 × ((45−5)−5) × (200−40) =
				// 0.01 × 35 × 160 = 56.
				var cavity = _param.LEV1_Fix_DeltaLEV1_1 * ((tc - tes) - _param.LEV1_Fix_DeltaLEV1_2) * (lev1 - _param.LEV1_Fix_DeltaLEV1_3);
				log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatDriveLev12, cavity, tc, tes, lev1,
																	 _param.LEV1_Fix_DeltaLEV1_1, _param.LEV1_Fix_DeltaLEV1_2, _param.LEV1_Fix_DeltaLEV1_3));
				// Rounds half away from zero, so 255.5 becomes 256. The result then goes to
				// MntCommon.Between with 50 and 480 as the limits. In the example, 200 + 56 = 256.
				value = MntCommon.Between(Math.Round(lev1 + cavity, MidpointRounding.AwayFromZero), 50, 480);
				log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatDriveLev13, value, lev1, cavity));
			}
			else
			{
				value = 0;
				log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatDriveLev14, toDbStr(value)));
			}

			// The double is truncated to int for the command. Success means the analyzer returned
			// OK.
			var res = cmdSnd.SendOcLev(atr.Address, 1, (int)value, true);
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatDriveLev15, atr.Address, toOkNg(res == MnetCommandAnalyzerResult.OK)));
		}

		/// <summary>
		/// LEV2固定
		/// </summary>
		/// <param name="atr"></param>
		private void fixLev2(UnitAttribute atr)
		{
			// Sends 3000 to LEV numbers 2, 8 and 5, in that order. A failure is logged and does
			// not stop the next command.
			var cmdSnd = new CommandSender.CommandSender(m_lib);
			var res = cmdSnd.SendOcLev(atr.Address, 2, 3000, true);
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatDriveLev21, atr.Address, toOkNg(res == MnetCommandAnalyzerResult.OK)));
			res = cmdSnd.SendOcLev(atr.Address, 8, 3000, true);
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatDriveLev22, atr.Address, toOkNg(res == MnetCommandAnalyzerResult.OK)));
			res = cmdSnd.SendOcLev(atr.Address, 5, 3000, true);
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatDriveLev23, atr.Address, toOkNg(res == MnetCommandAnalyzerResult.OK)));
		}

		/// <summary>
		/// 四方弁メンテパネル固定
		/// </summary>
		/// <param name="atr"></param>
		private void fixFourWayValveMaintenancePanel(UnitAttribute atr)
		{
			// Fixes the three four-way valve regions (4a, 4b, 4c) to OFF, one command each.
			var cmdSnd = new CommandSender.CommandSender(m_lib);
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatDriveFourWay21, atr.Address, toOkNg(cmdSnd.OperateValve(atr.Address, eValveRegion._21S4a, eFixRelease.Fix, eValveOnOff.OFF))));
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatDriveFourWay4b, atr.Address, toOkNg(cmdSnd.OperateValve(atr.Address, eValveRegion._21S4b, eFixRelease.Fix, eValveOnOff.OFF))));
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatDriveFourWay4c, atr.Address, toOkNg(cmdSnd.OperateValve(atr.Address, eValveRegion._21S4c, eFixRelease.Fix, eValveOnOff.OFF))));
		}

		/// <summary>
		/// ファンを固定する
		/// </summary>
		/// <param name="atr"></param>
		private void fixFan(UnitAttribute atr)
		{
			// Only algorithm 0 fixes the fans, so with the default of 1 nothing is sent.
			if(_param.RefJudgeAlgorithm != 0)
			{
				return;
			}
			var cmdSnd = new CommandSender.CommandSender(m_lib);
			// Fans 1 and 2 are both set to FAN_FIX_VALUE and fixed there.
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatDriveFan1, atr.Address, toOkNg(cmdSnd.OperateFan(atr.Address, eFanOperation.SetValueAndFix, 1, _param.FAN_FIX_VALUE))));
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatDriveFan2, atr.Address, toOkNg(cmdSnd.OperateFan(atr.Address, eFanOperation.SetValueAndFix, 2, _param.FAN_FIX_VALUE))));
		}

		/// <summary>
		/// SV5b, SV8を固定する
		/// </summary>
		/// <param name="atr"></param>
		private void fixSv(UnitAttribute atr)
		{
			var cmdSnd = new CommandSender.CommandSender(m_lib);
			// The integer settings are cast straight to eValveOnOff. The defaults are 1 for SV5b
			// and 0 for SV8.
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatSV5b, atr.Address, toOkNg(cmdSnd.OperateValve(atr.Address, eValveRegion.SV5b, eFixRelease.Fix, (eValveOnOff)_param.SV5b_FIX_VALUE))));
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatSV8, atr.Address, toOkNg(cmdSnd.OperateValve(atr.Address, eValveRegion.SV8, eFixRelease.Fix, (eValveOnOff)_param.SV8_FIX_VALUE))));
		}

		/// <summary>
		/// 過熱度基準値更新
		/// </summary>
		public void FixSHm(int cycle, Dictionary<int, MonitorDispTbl[]> dspTbl)
		{
			// Only algorithm 0 updates the superheat reference; any other value returns before any
			// reading.
			if(_param.RefJudgeAlgorithm != 0)
			{
				return;
			}
			var cmdSnd = new CommandSender.CommandSender(m_lib);

			// T4
			var t4 = getMax(getAtts(_targetAttrs, AttributeCodes.OC, AttributeCodes.OS), dspTbl, MonDspID.OC_TH4, out var thvals);
			if(double.IsNaN(t4))
			{
				log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatUpdateSh1, toOkNg(false), toDbStr(t4), joinDouble(thvals)));
				return;
			}

			// T2c
			var t2c = ((TestRunUnitInfo)m_lib.UnitAttributeInfo[RepresentativeAddress].ExtendedData).GetCycleData(cycle).Tem;
			if(double.IsNaN(t2c))
			{
				log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatUpdateSh2, toOkNg(false), toDbStr(t2c)));
				return;
			}

			// 飽和温度
			var tc = getAtts(_targetAttrs, AttributeCodes.OC, AttributeCodes.OS);
			// Averages the non-NaN Te readings over the OC/OS units; the variable tc holds those
			// outdoor attributes.
			var tes = calAveTemp(tc, dspTbl, MonDspID.OC_Te, out var tesVals);
			if(double.IsNaN(tes))
			{
				log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatUpdateSh3, toOkNg(false), toDbStr(tes), joinDouble(tesVals)));
				return;
			}
			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatUpdateSh4, toDbStr(t4), joinDouble(thvals), toDbStr(t2c), toDbStr(tes), joinDouble(tesVals)));

			foreach(var atr in getAtts(_targetAttrs, AttributeCodes.IC))
			{
				// 試運転直る計算結果の記録
				var shm = ((TestRunUnitInfo)atr.ExtendedData).GetCycleData(cycle).SHm;
				if(double.IsNaN(shm))
				{
					log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatUpdateSh5, atr.Address, toOkNg(false), toDbStr(double.NaN)));
					continue;
				}

				var res = shm;
				log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatUpdateSh6, atr.Address, toDbStr(shm)));

				// 補正値計算
				var corValue = double.NaN;
				// T4≦95[℃]の場合
				if(t4 <= _param.SHm_Fix_TH4)
				{
					// With the defaults and tes=5, t2c=10: 0.2 × (5 − (10 + 2)) = −1.4.
					corValue = _param.SHm_Fix_DeltaSHm_1 * ((tes - (t2c + _param.SHm_Fix_DeltaSHm_2)));
					log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatUpdateSh7, corValue, tes, t2c,
																		 _param.SHm_Fix_DeltaSHm_1, _param.SHm_Fix_DeltaSHm_2));
				}
				else
				{
					// Above the TH4 threshold the correction is 95 − t4, so t4 = 100 gives −5.
					corValue = _param.SHm_Fix_DeltaSHm_3 - t4;
					log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatUpdateSh8, corValue, t4, _param.SHm_Fix_DeltaSHm_3));
				}

				// Rounds up and then applies limits 10 and 20. For example, shm 15 + (−1.4) =
				// 13.6, which rounds up to 14; the result is truncated to int when sent.
				var corRes = MntCommon.Between(Math.Ceiling(res + corValue), 10, 20);
				log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatUpdateSh9, corRes, res, corValue));

				var success = cmdSnd.OperateTargetShScFix(atr.Address, eFixRelease.Fix, (int)corRes, null);
				log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatUpdateSh10, atr.Address, toOkNg(success)));
			}
		}

		/// <summary>
		/// 室内機を停止する
		/// </summary>
		public void StopIC()
		{
			// Sets every target indoor unit to Off and logs each result. The loop continues after
			// a failure.
			var cmdSnd = new CommandSender.CommandSender(m_lib);
			foreach(var atr in getAtts(_targetAttrs, AttributeCodes.IC))
			{
				// 運転状態停止
				var result = cmdSnd.SetDriveState(atr.Address, eDriveState.Off);
				log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatOperateIc, atr.Address, toOkNg(result), (int)eDriveState.Off, eDriveState.Off.ToString()));
			}
		}

		/// <summary>
		/// 結果ファイルの出力
		/// </summary>
		public static void SaveResultFiles(MainteToolNetLibrary mtLib, IEnumerable<IRefCheckProcessor> testRunLibs, OperationMonitorLibrary opeMon, string outDir, string fileName)
		{
			// Writes the operation-monitor output with all evidence flags. The only difference
			// from the development variant is the final false.
			opeMon.OutputOperationMonitorCurrentData(mtLib, outDir, fileName, OperationMonitorLibrary.eOutFileFlags.EvidenceAll, false);
		}
		/// <summary>
		/// 結果ファイルの出力(開発用)
		/// </summary>
		public static void SaveResultFilesForDevelop(MainteToolNetLibrary mtLib, IEnumerable<TestRunSupportLib> testRunLibs, OperationMonitorLibrary opeMon, string outDir, string fileName)
		{
			opeMon.OutputOperationMonitorCurrentData(mtLib, outDir, fileName, OperationMonitorLibrary.eOutFileFlags.EvidenceAll, true);
		}

		/// <summary>
		/// 試運転処理
		/// </summary>
		public static void SaveTestRunResultFile(IEnumerable<IRefCheckProcessor> testRunLibs, int finalCycle, string outDir, string fileName)
		{
			// Creates the folder if it is missing. FileMode.Create overwrites any earlier file
			// with the same name.
			Directory.CreateDirectory(outDir);
			using(var writer = new StreamWriter(File.Open(Path.Combine(outDir, fileName + DefaultStringResources.Instance.Csv), FileMode.Create), Encoding.GetEncoding(DefaultStringResources.Instance.CharacterSetCode)))
			{
				// Both header rows begin with a separator so that their cells line up under the
				// cycle label of each data row. Columns line up only if the Unit, Title and
				// Contents methods yield the same number of cells for each processor.
				writer.WriteLine(CommonStringResources.Instance.Comma + string.Join(CommonStringResources.Instance.Comma, testRunLibs.Select(MakeTextConvertUnit).ToArray()));
				writer.WriteLine(CommonStringResources.Instance.Comma + string.Join(CommonStringResources.Instance.Comma, testRunLibs.Select(MakeTextConvertTitle).ToArray()));
				// Writes one row per cycle from 1 up to and including finalCycle.
				for(var cycle = 1; cycle <= finalCycle; cycle++)
				{
					writer.WriteLine(string.Format(CommonStringResources.Instance.FormatCycle, cycle) + string.Join(CommonStringResources.Instance.Comma, testRunLibs.Select(lb => MakeTextConvertContents(lb, cycle)).ToArray()));
				}
			}
		}

		/// <summary>
		/// テキスト取得（属性間にコレクションがあることを書きたい）
		/// </summary>
		/// <param name="lib"></param>
		/// <returns></returns>
		public static string MakeTextConvertUnit(IRefCheckProcessor lib)
		{
			// Adds the unit label once for each convertible property, so the label repeats across
			// all of that unit's columns. An OC with three convertible properties gives three
			// identical cells. The property set is taken from cycle 1's data.
			var convUnit = new List<string>();
			// テキスト変換有チェック
			foreach(var unitAtr in lib.TextConvertAttributeList)
			{
				foreach(var propInfo in OperationMonitorExtendedData.GetMonitorItemProperties(((IOperationMonitorUnitAttrExtended)unitAtr.ExtendedData).GetAbsCycleData(1), (AttributeCodes)unitAtr.AttributeCode))
				{
					var item = (MonitorItemAttribute)Attribute.GetCustomAttributes(propInfo, typeof(MonitorItemAttribute), true).FirstOrDefault();
					if(item == null)
					{
						continue;
					}
					if(!item.IsConvert)
					{
						continue;
					}
					convUnit.Add(string.Format(CommonStringResources.Instance.FormatUnitConcatAddress, unitAtr.AttributeName, unitAtr.Address));
				}
			}

			return string.Join(CommonStringResources.Instance.Comma, convUnit.ToArray());
		}

		/// <summary>
		/// テキスト取得（属性ヘッダ）
		/// </summary>
		/// <param name="lib"></param>
		/// <returns></returns>
		public static string MakeTextConvertTitle(IRefCheckProcessor lib)
		{
			// Must filter on the same properties and in the same order as MakeTextConvertUnit, so
			// that each title sits over its unit label. The name is English or Japanese depending
			// on English.IsEnglish.
			var convUnit = new List<string>();
			// テキスト変換有チェック
			foreach(var unitAtr in lib.TextConvertAttributeList)
			{
				foreach(var prop in OperationMonitorExtendedData.GetMonitorItemProperties(((IOperationMonitorUnitAttrExtended)unitAtr.ExtendedData).GetAbsCycleData(1), (AttributeCodes)unitAtr.AttributeCode).AsAttributeCachedProperty(unitAtr.ExtendedData))
				{
					var propInfo = prop.GetAttribute<MonitorItemAttribute>();
					if(propInfo == null)
					{
						continue;
					}

					if(!propInfo.IsConvert)
					{
						continue;
					}
					convUnit.Add(string.Format(CommonStringResources.Instance.FormatSurround, English.IsEnglish ? propInfo.NameEn : propInfo.NameJa));
				}
			}

			return string.Join(CommonStringResources.Instance.Comma, convUnit.ToArray());
		}

		/// <summary>
		/// テキスト取得（値）
		/// </summary>
		/// <param name="lib"></param>
		/// <returns></returns>
		public static string MakeTextConvertContents(IRefCheckProcessor lib, int cycle)
		{
			// Properties that fail the filter are skipped exactly as in the two header methods, so
			// each value stays under its own title.
			var convUnit = new List<string>();
			// テキスト変換有チェック
			foreach(var unitAtr in lib.TextConvertAttributeList)
			{
				var unitData = ((IOperationMonitorUnitAttrExtended)unitAtr.ExtendedData).GetAbsCycleData(cycle);
				foreach(System.Reflection.PropertyInfo prop in OperationMonitorExtendedData.GetMonitorItemProperties(unitData, (AttributeCodes)unitAtr.AttributeCode))
				{
					var propInfo = (MonitorItemAttribute)Attribute.GetCustomAttributes(prop, typeof(MonitorItemAttribute), true).FirstOrDefault();
					if(propInfo == null)
					{
						continue;
					}

					if(!propInfo.IsConvert)
					{
						continue;
					}
					// Strings are written as they are; every other property is unboxed as double.
					// A convertible property of any other type throws InvalidCastException. NaN is
					// written as an empty cell.
					convUnit.Add(string.Format(CommonStringResources.Instance.FormatSurround, prop.PropertyType == typeof(string) ? (string)prop.GetValue(unitData, null) : toDbStr((double)prop.GetValue(unitData, null))));
				}
			}

			return string.Join(CommonStringResources.Instance.Comma, convUnit.ToArray());
		}

		/// <summary>
		/// 値がすべて有効か
		/// </summary>
		/// <returns></returns>
		private bool judge(params double[] vals)
		{
			// True only when no value is NaN; with no arguments at all it returns true.
			return vals.All(b => !double.IsNaN(b));
		}

		/// <summary>
		/// ターゲット属性リスト取得
		/// </summary>
		/// <returns></returns>
		private IEnumerable<UnitAttribute> getAtts(params AttributeCodes[] atrCodes)
		{
			// Where is lazy, so the list is filtered only when the result is enumerated.
			return _targetAttrs.Where(a => atrCodes.Any(b => (int)b == a.AttributeCode));
		}

		/// <summary>
		/// ターゲット属性リスト取得
		/// </summary>
		/// <returns></returns>
		public static IEnumerable<UnitAttribute> getAtts(IEnumerable<UnitAttribute> _targetAttrs, params AttributeCodes[] atrCodes)
		{
			// A unit matches if its code equals any of the given codes. With no codes passed,
			// nothing matches.
			return _targetAttrs.Where(a => atrCodes.Any(b => (int)b == a.AttributeCode));
		}

		/// <summary>
		/// 判定開始判定
		/// </summary>
		/// <returns></returns>
		private bool judgeCtrlStart(IDictionary<int, MonitorDispTbl[]> dspTbl)
		{
			// With Threshold_Judge off, every other check, including Heat mode, is bypassed and
			// the method returns true.
			if(!_param.Threshold_Judge)
			{
				log(CommonStringResources.Instance.TrainTestInterfaceRefFormatCrtl);
				return true;
			}

			// In Heat mode the range is never updated while judging is on. This returns without a
			// log line.
			if(_driveMode == eDriveMode.Heat)
			{
				return false;
			}

			// Requires at least ThresholdFCount counted cycles; 10 by default.
			if(_FCount < _param.ThresholdFCount)
			{
				log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatCrtl2, toOkNg(false), _FCount, _param.ThresholdFCount));
				return false;
			}

			var t7c = getValue(dspTbl, RepresentativeAddress, MonDspID.OC_TH7);
			// Written as a negated comparison so that a NaN reading also fails, because any
			// comparison with NaN is false.
			if(!(t7c > 15))
			{
				log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatCrtl3, toOkNg(false), toDbStr(t7c)));
				return false;
			}

			var tc = getAtts(_targetAttrs, AttributeCodes.IC);
			// If no indoor unit reports TH1, the average is NaN and the next comparison rejects
			// it.
			var tcAve = calAveTemp(tc, dspTbl, MonDspID.IC_TH1, out var tcVals);
			if(!(t7c > tcAve))
			{
				log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatCrtl4, toOkNg(false), toDbStr(t7c), toDbStr(tcAve), joinDouble(tcVals)));
				return false;
			}

			// Same Time-mode rule as in JudgeCtrlStart, applied to every OC/OS unit.
			var modes = getAtts(_targetAttrs, AttributeCodes.OC, AttributeCodes.OS).Select(a => (eControlMode)(int)getValue(dspTbl, a.Address, MonDspID.OC_CtlMode)).ToArray();
			if(modes.Any(a => a != eControlMode.Time))
			{
				log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatCrtl5, toOkNg(false), joinCtlMode(modes)));
				return false;
			}

			log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatCrtl6, toOkNg(true), _FCount, toDbStr(t7c), toDbStr(tcAve), joinDouble(tcVals), joinCtlMode(modes)));
			return true;
		}

		/// <summary>
		/// AL計算
		/// </summary>
		/// <param name="atr"></param>
		/// <param name="dspTbl"></param>
		/// <returns></returns>
		private double calcAL(UnitAttribute atr, IDictionary<int, MonitorDispTbl[]> dspTbl)
		{
			// Any exception in the chain returns NaN. That includes a NaN or infinite double cast
			// to decimal, and a decimal division by zero. Calc then sees NaN for this unit.
			try
			{
				var model = new CompressorModel();
				var pdisch = getValue(dspTbl, atr.Address, MonDspID.OC_F1);
				var pc = getValue(dspTbl, atr.Address, MonDspID.OC_40PS);
				var pdsh = getValue(dspTbl, atr.Address, MonDspID.OC_63LS);
				var th3 = getValue(dspTbl, atr.Address, MonDspID.OC_TH3);
				var th4 = getValue(dspTbl, atr.Address, MonDspID.OC_TH4);
				var th5 = getValue(dspTbl, atr.Address, MonDspID.OC_TH5);
				var th7 = getValue(dspTbl, atr.Address, MonDspID.OC_TH7);
				var tc = getValue(dspTbl, atr.Address, MonDspID.OC_Tc);
				var tes = getValue(dspTbl, atr.Address, MonDspID.OC_Te);
				var cap = double.NaN;
				if(((TestRunUnitInfo)atr.ExtendedData).Capacity != null)
				{
					cap = ((TestRunUnitInfo)atr.ExtendedData).Capacity.GetValueOrDefault();
				}

				// Uses the unit's configured model, or model value 0 if its address has no entry.
				var mdl = (eCompressorModel)(_param.UnitParams.ContainsKey(atr.Address) ? (int)_param.UnitParams[atr.Address].Model : 0);
				// th5 is not required. A NaN th5 falls back to the default in the next step
				// instead of aborting.
				if(!judge(pdisch, pc, pdsh, th3, th4, th7, tc, tes, cap))
				{
					log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatCalcAl, atr.Address, toOkNg(false), toDbStr(pdisch), toDbStr(pc), toDbStr(pdsh), toDbStr(th3), toDbStr(th4), toDbStr(th5), toDbStr(th7), toDbStr(tc), toDbStr(tes), toDbStr(cap), model.ToName(mdl)));
					return double.NaN;
				}

				log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatCalcAl1, atr.Address, toOkNg(true), toDbStr(pdisch), toDbStr(pc), toDbStr(pdsh), toDbStr(th3), toDbStr(th4), toDbStr(th5), toDbStr(th7), toDbStr(tc), toDbStr(tes), toDbStr(cap), model.ToName(mdl)));
				var th5Del = 0.0m;
				// With the defaults (range −30 to 50), th5 = 60 or NaN uses 15. th5 = 20 with tes
				// = 5 gives 20 − 5 = 15.
				if(double.IsNaN(th5) || !(_param.AL_GRAC_TH5_MIN <= th5 && th5 <= _param.AL_GRAC_TH5_MAX))
				{
					th5Del = round7((decimal)_param.AL_GRAC_TH5_DEF);
					log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatCalcAl2, th5Del, th5Del, _param.AL_GRAC_TH5_MIN, toDbStr(th5), _param.AL_GRAC_TH5_MAX));
				}
				else
				{
					th5Del = round7((decimal)th5 - (decimal)tes);
					log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatCalcAl3, th5Del, th5, tes));
				}

				// Slope and offset applied to th5Del. With the defaults, th5Del 15 gives alpha 1,
				// and th5Del 25 gives −0.0055 × 10 + 1 = 0.945.
				var alpha = round7((decimal)_param.AL_GRAC_ALPHA_1 * (th5Del - (decimal)_param.AL_GRAC_ALPHA_2) + (decimal)_param.AL_GRAC_ALPHA_3);
				log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatCalcAl4, alpha, _param.AL_GRAC_ALPHA_1, th5Del, _param.AL_GRAC_ALPHA_2, _param.AL_GRAC_ALPHA_3));

				var gracLeap = new GracLeap();
				// The order of the arguments is model, pdisch, pdsh, pc.
				var alGrac = round7((decimal)gracLeap.Calc(mdl, pdisch, pdsh, pc));
				log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatCalcAl5, alGrac, model.ToName(mdl), pdisch, pc, pdsh));

				var fAl = round7(alpha * alGrac);
				log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatCalcAl6, fAl, alpha, alGrac));
				// Scales AL_DTCH_3 by cap / AL_DTCH_4. With the defaults, cap 50 gives 614. A zero
				// capacity makes the next division throw, so the unit yields NaN.
				var alDtch3 = ((decimal)_param.AL_DTCH_3 * ((decimal)cap / (decimal)_param.AL_DTCH_4));
				var dtchAL = round7(fAl / alDtch3);
				// Math.Pow of a negative base with a non-integer exponent returns NaN, and the
				// cast to decimal then throws, which also ends in NaN.
				var ALdtch = round7((decimal)_param.AL_DTCH_1 * (decimal)Math.Pow((double)dtchAL, _param.AL_DTCH_2));
				log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatCalcAl7, ALdtch, _param.AL_DTCH_1, fAl, _param.AL_DTCH_3, cap, _param.AL_DTCH_4, _param.AL_DTCH_2));
				log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatCalcAl8, ALdtch, _param.AL_DTCH_1, dtchAL, _param.AL_DTCH_2));
				var ths5tsc = round7((decimal)tc - (decimal)th7);
				log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatCalcAl9, ths5tsc, tc, th7));
				// Scales the tc − th7 difference by ALdtch and adds th7 back.
				var al = round7(ths5tsc / ALdtch + (decimal)th7);
				log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatCalcAla, al, ths5tsc, ALdtch, th7));
				// Looks up the result in the converter table passed to Lerp.Calc, with 3.15 and
				// 3.15 as its extra arguments.
				var tsclpshgl = round7((decimal)Lerp.Calc(new CprLerpConvertTable(), (double)al, 3.15, 3.15));
				log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatCalcAlb, tsclpshgl, al));

				var tscMtcDMel = round7((decimal)tc - (decimal)th3);
				log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatCalcAlc, tscMtcDMel, tc, th3));
				// Ratio of (tc − th3) to (tc − th7). It throws, and so yields NaN, when tc equals
				// th7.
				var tsclptsc = round7(tscMtcDMel / ths5tsc);
				var mielMtctsc = round7((decimal)Lerp.Calc(new NturLerpConvertTable(), (double)tsclptsc, 4.5, 4.5));
				log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatCalcAld, mielMtctsc, tsclptsc, tscMtcDMel, ths5tsc));

				// Two-input table lookup on th4 and tc.
				var flchc = round7((decimal)Lerp.Calc(new HdLerpConvertTable(), th4, tc, 423, 423));
				log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatCalcAle, flchc, tc, th4));
				// With the defaults, th3 = 30 gives 1.7 × 30 + 198.9 = 249.9.
				var thlHLDel = round7((decimal)_param.AL_HL_1 * (decimal)th3 + (decimal)_param.AL_HL_2);
				log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatCalcAlf, thlHLDel, _param.AL_HL_1, th3, _param.AL_HL_2));
				var flchlHLDel = round7(flchc - thlHLDel);
				log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatCalcAlg, flchlHLDel, flchc, thlHLDel));
				var ttlts = ths5tsc * tsclpshgl * ((decimal)_param.AL_AL_1 / ALdtch);
				// This final value keeps 5 decimal places; every other step is rounded to the
				// default of 3.
				var altc = round7(mielMtctsc * (ttlts / flchlHLDel), 5);
				log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatCalcAlh, altc, mielMtctsc, ths5tsc, tsclpshgl, _param.AL_AL_1, ALdtch, flchlHLDel));
				log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatCalcAli, altc, mielMtctsc, round7(ttlts / flchlHLDel)));

				// Returned unscaled; Calc multiplies it by 100 before averaging.
				return (double)altc;
			}
			catch(Exception ex)
			{
				log(string.Format(CommonStringResources.Instance.TrainTestInterfaceRefFormatCalcAlj, ex.Message));
				return double.NaN;
			}
		}

		/// <summary>
		/// 四捨五入（指定桁）
		/// </summary>
		/// <returns></returns>
		private decimal round7(decimal val, int dig = 3)
		{
			// Defaults to 3 places. Rounding away from zero turns 2.0005 into 2.001, where the
			// default banker's rounding would give 2.000.
			return Math.Round(val, dig, MidpointRounding.AwayFromZero);
		}

		/// <summary>
		/// OperationMonitorLibrary.GetMonDispValueのUTエントリ
		/// </summary>
		public static double getValue(IDictionary<int, MonitorDispTbl[]> dspTbl, int address, params MonDspID[] ids)
		{
			// Static so that it can be called without an instance of this class.
			return OperationMonitorLibrary.GetMonDispValue(dspTbl, address, ids);
		}

		/// <summary>
		/// 平均温度計算
		/// </summary>
		/// <returns></returns>
		private double calAveTemp(IEnumerable<UnitAttribute> atrs, IDictionary<int, MonitorDispTbl[]> dspTbl, MonDspID id, out IEnumerable<double> temps)
		{
			// NaN readings are dropped before averaging, and the out list shows only the values
			// that were used. If nothing is left, it returns NaN.
			temps = atrs.Select(a => getValue(dspTbl, a.Address, id)).Where((a) => !double.IsNaN(a)).ToArray();
			if(!temps.Any())
			{
				return double.NaN;
			}

			return temps.Average();
		}

		/// <summary>
		/// 最大値の計算
		/// </summary>
		protected double getMax(IEnumerable<UnitAttribute> unitAtrs, IDictionary<int, MonitorDispTbl[]> dspTbl, MonDspID id, out IEnumerable<double> vals)
		{
			// Same filtering as calAveTemp, but returns the maximum. For example, [80, NaN, 97]
			// gives 97.
			vals = unitAtrs.Select(a => getValue(dspTbl, a.Address, id)).Where((a) => !double.IsNaN(a)).ToArray();
			if(!vals.Any())
			{
				return double.NaN;
			}

			return vals.Max();
		}

		/// <summary>
		/// 絶対圧力変換[MPa]：ゲージ圧力　＋大気圧
		/// 1[kgf/cm²]＝0.098[MPa]
		/// 1[atm]＝101.325[kPa]＝0.101325[MPa]
		/// </summary>
		public static decimal ToAbsPressure(decimal kgfcm2)
		{
			// For example, 5 kgf/cm² gives 5 × 0.098 + 0.101325 = 0.591325 MPa.
			return (kgfcm2 * 0.098m) + 0.101325m;
		}

		#region ログ
		/// <summary>
		/// False maps to the NG text and true to the OK text.
		/// </summary>
		public static string toOkNg(bool val)
		{
			if(val == false)
			{
				return DefaultStringResources.Instance.Ng;
			}
			return DefaultStringResources.Instance.Ok;
		}

		/// <summary>
		/// NaN becomes an empty string, so [12, NaN, 14] is joined as "12,,14".
		/// </summary>
		public static string joinDouble(IEnumerable<double> vals)
		{
			return string.Join(CommonStringResources.Instance.Comma, vals.Select(toDbStr).ToArray());
		}

		/// <summary>
		/// Each mode is written as its number and its name, through FormatIntString.
		/// </summary>
		public static string joinCtlMode(IEnumerable<eControlMode> vals)
		{
			return string.Join(CommonStringResources.Instance.Comma, vals.Select(b => string.Format(CommonStringResources.Instance.FormatIntString, (int)b, b.ToString())).ToArray());
		}

		/// <summary>
		/// NaN returns an empty string, and the infinities return signed text. Finite values use
		/// the invariant culture so that the decimal point is always '.', which keeps the
		/// comma-separated output readable in any locale.
		/// </summary>
		public static string toDbStr(double val)
		{
			if(double.IsNaN(val))
			{
				return "";
			}
			if(double.IsNegativeInfinity(val))
			{
				return DefaultStringResources.Instance.Minus + DefaultStringResources.Instance.Infinity;
			}
			if(double.IsPositiveInfinity(val))
			{
				return DefaultStringResources.Instance.Plus + DefaultStringResources.Instance.Infinity;
			}
			if(double.IsInfinity(val))
			{
				return DefaultStringResources.Instance.PM + DefaultStringResources.Instance.Infinity;
			}
			return val.ToString(CultureInfo.InvariantCulture);
		}
		#endregion

		/// <summary>
		/// Every log line is prefixed with the representative address, so the output of several
		/// instances sharing one logger can be told apart.
		/// </summary>
		private void log(string line)
		{
			_processLog.OutputLog(string.Format(CommonStringResources.Instance.FormatRepresentativeLine, RepresentativeAddress, line));
		}

		/// <summary>
		/// Dictionary.Add throws ArgumentException if the address already has an entry.
		/// </summary>
		public void AddUnitParams(int adr, UnitParam param)
		{
			_param.UnitParams.Add(adr, param);
		}

		/// <summary>
		/// APへのエントリ
		/// </summary>
		private UnitAttribute getOrCreateUnitAttribute(int address)
		{
			// Adds the attribute if it is missing; Init uses it for every monitored address before
			// the plain lookup.
			return m_lib.UnitInfoManager.GetOrCreateUnitAttribute(address, IndividualMonitorMode.Normal);
		}

		/// <summary>
		/// APへのエントリ
		/// </summary>
		private UnitAttribute getUnitAttribute(int address)
		{
			// Plain indexer lookup; it is called only after Init has created the attributes.
			return m_lib.UnitAttributeInfo[address];
		}
	}
}
