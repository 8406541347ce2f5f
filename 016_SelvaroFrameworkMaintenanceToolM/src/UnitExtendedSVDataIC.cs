/*
 * Interlock and sensor handling for the unit at an IC address. Each method builds a request with
 * MnetCommandsGenerator, sends it through Polling for that address, parses the reply with
 * MnetCommandsAnalyzer and copies the results into this object's properties. GetExistRefSensor and
 * GetTargetInterlock run IcFunctionMonitor first and stop if it fails. InterlockMonitor copies an
 * InterlockInfoModel reply and then lets sensor alarms override alarm-kit entries. The properties
 * therefore hold the last values read, starting from the constructor defaults.
 */
using System.Collections.Generic;
using System.Linq;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	#region UnitExtendedSVDataIC
	public class UnitExtendedSVDataIC : UnitExtendedSVDataBase
	{
		public UnitExtendedSVDataIC(MainteToolNetLibrary lib)
			: base(lib)
		{
			// Defaults before any poll: flags false, sensor statuses None, interlock UnSupported,
			// and both alarm lists empty rather than null.
			IsApproval = false;
			IsRefLeakSensor = false;
			IsInterlockTarget = false;
			IsExistRefSensor = false;
			LeakStatus = SensorStatusList.None;
			LifespanStatus = SensorStatusList.None;
			InterlockStatus = InterlockInfoModel.InterLockStatusList.UnSupported;
			IsOutdoorSv = false;
			IsBcSv = false;
			IsSvKit = false;
			IsRefSensor = false;
			IsRcAlarm = false;
			IsFreonGasAlarm_SensorAlarm = false;
			SensorAlarmExistList = new List<bool>();
			IsFreonGasAlarm_Alarm = false;
			AlarmKitExistList = new List<bool>();
		}

		/// <summary>
		/// 承諾を確定する
		/// </summary>
		/// <param name="icAdr">アドレス</param>
		/// <returns>処理結果</returns>
		public bool ConfirmApproval(int icAdr)
		{
			//コマンド発行
			string requestCommand = MnetCommandsGenerator.FunctionItemMonitorReq(icAdr, 254/*確認終了*/).RequestCommand;
			//polling結果を解析
			int resFunctionMonitor;
			// Function item 254 is requested, and 254 is also passed to the analyzer for parsing
			// the reply.
			MnetCommandAnalyzerResult resMnetCommandAnalyzerResult = MnetCommandsAnalyzer.SetICFunctionItemMonitorRes(_mtNetLib.MonManager.Polling(requestCommand, icAdr), out resFunctionMonitor, 254);
			switch (resMnetCommandAnalyzerResult)
			{
				case MnetCommandAnalyzerResult.OK:
					//OK（未承諾・）の承諾状態
					if (resFunctionMonitor == 2 || resFunctionMonitor == 3)
					{
						this.IsApproval = true;
					}
					else
					{
						this.IsApproval = false;
					}

					// 0 maps to UnSupported, 1 to UnApproval, 2 or 3 to Approval, and any other
					// value to None.
					switch (resFunctionMonitor)
					{
						case 0:
							this.InterlockStatus = InterlockInfoModel.InterLockStatusList.UnSupported;
							break;
						case 1:
							this.InterlockStatus = InterlockInfoModel.InterLockStatusList.UnApproval;
							break;
						case 2:
						case 3:
							this.InterlockStatus = InterlockInfoModel.InterLockStatusList.Approval;
							break;
						default:
							this.InterlockStatus = InterlockInfoModel.InterLockStatusList.None;
							break;
					}
					break;
				// A bad-function-number reply sets None yet still returns true. Any other non-OK
				// result leaves both properties unchanged and returns false.
				case MnetCommandAnalyzerResult.NG_BadFuncNo:
					this.InterlockStatus = InterlockInfoModel.InterLockStatusList.None;
					break;
			}

			return (resMnetCommandAnalyzerResult == MnetCommandAnalyzerResult.OK || resMnetCommandAnalyzerResult == MnetCommandAnalyzerResult.NG_BadFuncNo);
		}

		public bool GetExistRefSensor(int icAdr)
		{
			//取得値初期化
			bool isExistRefSensor = false;

			//コマンド発行
			ICFunctionMonitorModel resModel;
			// On failure nothing is written, so all four properties keep their previous values.
			if (!this.IcFunctionMonitor(icAdr, out resModel))
			{
				//Polling時のエラー
				return false;
			}

			// 冷媒漏洩・設定保留の場合
			if ((resModel.IsRefLeakSensor) && resModel.IsInterlockTarget)
			{
				// 有無監視実施
				string requestCommand = MnetCommandsGenerator.FunctionItemMonitorReq(icAdr, 233 /*冷媒センサ取付無し承諾 有無監視*/).RequestCommand;
				// Item 233 is polled only when both the leak-sensor flag and the interlock-target
				// flag are set. Otherwise IsExistRefSensor ends up false.
				int resRefLeakSensorCount;
				if (MnetCommandsAnalyzer.SetICFunctionItemMonitorRes(_mtNetLib.MonManager.Polling(requestCommand, icAdr), out resRefLeakSensorCount) != MnetCommandAnalyzerResult.OK)
				{
					//Polling時のエラー
					return false;
				}

				// Only a count of exactly 1 counts as present; 0 or 2 both give false.
				isExistRefSensor = resRefLeakSensorCount == 1;
			}

			// These four are written together, and only after every poll above succeeded.
			this.IsCirsuitInspectTarget = resModel.IsCirsuitInspectTarget;
			this.IsRefLeakSensor = resModel.IsRefLeakSensor;
			this.IsInterlockTarget = resModel.IsInterlockTarget;
			this.IsExistRefSensor = isExistRefSensor;

			return true;
		}

		public bool GetSensorStatus(int icAdr)
		{
			string requestCommand = MnetCommandsGenerator.OuterInputMon2Req(icAdr).RequestCommand;
			eSensorStatus leakStatus;
			eSensorStatus lifespanStatus;
			var result = MnetCommandsAnalyzer.OuterInputMon2Res(_mtNetLib.MonManager.Polling(requestCommand, icAdr), out leakStatus, out lifespanStatus);

			// Both statuses are stored whatever the analyzer returned, and that result is passed
			// back unchanged.
			this.LeakStatus = (SensorStatusList)leakStatus;
			this.LifespanStatus = (SensorStatusList)lifespanStatus;

			return result;
		}

		public bool GetTargetInterlock(int icAdr)
		{
			//コマンド発行
			ICFunctionMonitorModel resModel;
			if (!this.IcFunctionMonitor(icAdr, out resModel))
			{
				//Polling時のエラー
				return false;
			}

			this.IsInterlockTarget = resModel.IsInterlockTarget;
			return true;
		}

		/// <summary>
		/// インターロック情報モニタ（0x7521H）
		/// </summary>
		/// <param name="icAdr"></param>
		/// <returns></returns>
		public bool InterlockMonitor(int icAdr)
		{
			//コマンド発行
			string requestCommand = MnetCommandsGenerator.InterlockMonReq(icAdr/*↓入力PLGの屋内EC機器アドレス*/).RequestCommand;
			//polling結果を解析
			InterlockInfoModel resModel;
			// Every field is copied from resModel whatever the result, so this relies on the
			// analyzer setting resModel even when it returns false.
			bool result = MnetCommandsAnalyzer.InterlockMonRes(_mtNetLib.MonManager.Polling(requestCommand, icAdr), out resModel);
			this.InterlockStatus = resModel.InterlockStatus;
			this.IsOutdoorSv = resModel.IsOutdoorSv;
			this.IsBcSv = resModel.IsBcSv;
			this.IsSvKit = resModel.IsSvKit;
			this.IsRefSensor = resModel.IsRefSensor;
			this.IsRcAlarm = resModel.IsRcAlarm;
			this.IsFreonGasAlarm_SensorAlarm = resModel.IsFreonGasAlarm_SensorAlarm;
			// SensorAlarmExistList takes the model's own list, while AlarmKitExistList gets a
			// ToList copy. The clearing done next therefore changes the copy, not the parsed
			// model's list.
			this.SensorAlarmExistList = resModel.SensorAlarmExistList;
			this.IsFreonGasAlarm_Alarm = resModel.IsFreonGasAlarm_Alarm;
			this.AlarmKitExistList = resModel.AlarmKitExistList.ToList<bool>();

			// リフレッシュアラームパターンがフリーガスアラームパターンを含む場合
			PrioritizeSensorAlarms(this.SensorAlarmExistList, this.AlarmKitExistList);

			return result;
		}

		/// <summary>
		/// インターロック承諾/初期化（0x85FEH）
		/// </summary>
		/// <param name="icAdr">IC機器アドレス</param>
		/// <param name="setList"></param>
		/// <returns></returns>
		public MnetCommandAnalyzerResult SetInterlockStatus(int icAdr, InterlockSetList setList)
		{
			//コマンド発行
			string requestCommand = MnetCommandsGenerator.FunctionItemSettingReq(icAdr/* IC機器アドレス*/, 128/*制御機能番号*/, 254/*機能番号*/, (int)setList/*設定値*/).RequestCommand;
			//polling結果を解析し、結果を返す
			var analyzerres = MnetCommandsAnalyzer.SetICFunctionItemSettingRes(_mtNetLib.MonManager.Polling(requestCommand, icAdr/*IC機器アドレス*/), true);
			// Only the two bad-answer results reset InterlockStatus to None. Any other result,
			// success included, leaves it unchanged, and the raw result is returned.
			if (analyzerres == MnetCommandAnalyzerResult.NG_BadAnswer || analyzerres == MnetCommandAnalyzerResult.NG_BadAnswer80)
			{
				// 通信エラーの場合は、取れた状態としない
				this.InterlockStatus = InterlockInfoModel.InterLockStatusList.None;
			}

			return analyzerres;
		}

		/// <summary>
		/// 機能別モニタ（インターロック時）（0x8515H）
		/// </summary>
		/// <param name="icAdr"></param>
		/// <param name="resModel">resModelnull返却時処理失敗</param>
		/// <returns></returns>
		public bool IcFunctionMonitor(int icAdr, out ICFunctionMonitorModel resModel)
		{
			//コマンド発行
			string requestCommand = MnetCommandsGenerator.ICFunctionMonReq(icAdr).RequestCommand;
			//polling結果を解析
			var resultAnalyzer = MnetCommandsAnalyzer.ICFunctionMonRes(_mtNetLib.MonManager.Polling(requestCommand, icAdr/*IC機器アドレス*/), out resModel);
			// Any result other than OK gives false, whatever resModel holds.
			if (resultAnalyzer != MnetCommandAnalyzerResult.OK)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// IC給気熱交液温度　IC給気熱交ガス温度モニタ
		/// </summary>
		/// <param name="icAdr"></param>
		/// <returns></returns>
		public MnetCommandAnalyzerResult RefrigerantTempMonitor(int icAdr, eParts part)
		{
			//コマンド発行
			SessionInfo res = MnetCommandsGenerator.RefrigerantTempReq(icAdr, part);
			//polling結果を解析し、結果を返す
			double? resTemp;
			// The parsed temperature may be null. It is stored only for IcHexGas or IcHexLiq; for
			// other parts the reply is parsed but nothing is kept.
			var resultTemp = MnetCommandsAnalyzer.RefrigerantTempRes(_mtNetLib.MonManager.Polling(res.RequestCommand,
				icAdr, ""), part, 0, out resTemp);
			//結果を通信エラーを行った部位に追加
			switch (part)
			{
				case eParts.IcHexGas:
					this.ExchangerGas = resTemp;
					break;
				case eParts.IcHexLiq:
					this.ExchangerLiquid = resTemp;
					break;
			}

			return resultTemp;
		}

		public bool IcDriveControl(int icAdr, bool isDrive, out bool isComp)
		{
			//コマンド発行
			string command = isDrive ? MnetCommandsGenerator.drv__err[18] : MnetCommandsGenerator.drv__err[19];
			// The entry chosen by isDrive (index 18 or 19) is always followed by entry 19 to form
			// the command text.
			command += MnetCommandsGenerator.drv__err[19];

			string requestCommand = MnetCommandsGenerator.SetDriveOpe(icAdr, command).RequestCommand;
			//polling結果を解析し、結果を返す
			OldDCOnsiteAdjusetmentModel.ReturnKind returnKind;
			bool res = MnetCommandsAnalyzer.AirInterlockingDeviceControlRes(
				_mtNetLib.MonManager.Polling(requestCommand, icAdr/*IC機器アドレス*/), out returnKind);

			// isComp is true only for a Complete return kind. The returned bool comes separately
			// from the analyzer.
			isComp = returnKind == OldDCOnsiteAdjusetmentModel.ReturnKind.Complete;
			return res;
		}

		/// <summary>
		/// 微燃マイコン検査開始命令
		/// </summary>
		/// <param name="icAdr"></param>
		/// <param name="isStart"></param>
		/// <param name="result"></param>
		/// <returns>Polling失敗時True</returns>
		public bool SlightBurnInspectReq(int icAdr, bool isStart, out int result)
		{
			//コマンド発行
			string requestCommand = MnetCommandsGenerator.SlightBurnInspectReq(icAdr, isStart ? 0 : 1, -1).RequestCommand;
			//polling結果を解析し、結果を返す
			bool res = MnetCommandsAnalyzer.SlightBurnInspectRes(_mtNetLib.MonManager.Polling(requestCommand, icAdr/*IC機器アドレス*/), out result);
			return res;
		}

		public bool AbnormalityCodeMonitor(int icAdr, out bool isAbnormality, out string abnormalityCode)
		{
			// Set first so that the code has a value on every return path.
			abnormalityCode = "";

			//コマンド発行
			string requestCommand = MnetCommandsGenerator.OperationStatusMonReq(icAdr).RequestCommand;
			//polling結果を解析し、結果を返す
			OperationStatus statusAll;
			var result = MnetCommandsAnalyzer.MonitorOperationStatusAllRes(_mtNetLib.MonManager.Polling(requestCommand, icAdr), out statusAll, out isAbnormality);
			// A failed status poll returns false with an empty code.
			if (result != MnetCommandAnalyzerResult.OK)
			{
				return false;
			}
			// With no abnormality the method succeeds without a second poll, and the code stays
			// empty.
			if (!isAbnormality)
			{
				//異常が発生していなければOK
				return true;
			}

			//コマンド発行
			requestCommand = MnetCommandsGenerator.AbnormalityCodeMonReq(icAdr, 0).RequestCommand;
			//polling結果を解析し、結果を返す
			return MnetCommandsAnalyzer.AbnormalityCodeMonRes(_mtNetLib.MonManager.Polling(requestCommand, icAdr), out isAbnormality, out abnormalityCode);
		}

		/// <summary>
		/// These hold the last values read by the methods above. IsCirsuitInspectTarget is set only
		/// by GetExistRefSensor and has no constructor default besides false.
		/// </summary>
		public bool IsApproval { get; set; }
		public bool IsCirsuitInspectTarget { get; set; }
		public bool IsRefLeakSensor { get; set; }
		public bool IsInterlockTarget { get; set; }
		public bool IsExistRefSensor { get; set; }

		public SensorStatusList LeakStatus { get; set; }
		public SensorStatusList LifespanStatus { get; set; }

		public InterlockInfoModel.InterLockStatusList InterlockStatus { get; set; }
		public bool IsOutdoorSv { get; set; }
		public bool IsBcSv { get; set; }
		public bool IsSvKit { get; set; }
		public bool IsRefSensor { get; set; }
		public bool IsRcAlarm { get; set; }
		public bool IsFreonGasAlarm_SensorAlarm { get; set; }
		public List<bool> SensorAlarmExistList { get; set; }
		public bool IsFreonGasAlarm_Alarm { get; set; }
		public List<bool> AlarmKitExistList { get; set; }
		/// <summary>
		/// インターロック制御　承諾/初期化設定値
		/// </summary>
		public enum InterlockSetList
		{
			/// <summary>
			/// SetInterlockStatus sends these values as the setting for control function 128, item
			/// 254.
			/// </summary>
			Approval = 2,
			Initial = 15,
		}

		/// <summary>
		/// IC給気熱交液温度（IC液管温度）
		/// </summary>
		public double? ExchangerLiquid { get; set; } = null;

		/// <summary>
		/// IC給気熱交ガス温度（IC吸入温度）
		/// </summary>
		public double? ExchangerGas { get; set; } = null;
	}
	#endregion
}
