/*
 * Base for extended unit data that reaches a unit through the library's monitor manager. It keeps
 * the library passed to the constructor, polls a microcontroller inspection monitor, resolves
 * overlap between sensor-alarm and alarm-kit flag lists, and defines the sensor status codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	#region UnitExtendedSVDataBase
	public class UnitExtendedSVDataBase : UnitAttrExtendedBase
	{
		/// <summary>
		/// Library whose MonManager.Polling carries every request made by this class and by
		/// UnitExtendedSVDataIC.
		/// </summary>
		protected MainteToolNetLibrary _mtNetLib;
		public UnitExtendedSVDataBase(MainteToolNetLibrary lib) { _mtNetLib = lib; }

		/// <summary>
		/// 微燃マイコン検査中監視
		/// </summary>
		/// <param name="adr"></param>
		/// <param name="isInspect"></param>
		/// <param name="result"></param>
		/// <returns></returns>
		public bool SlightBurnInspectMonitor(int adr, out bool isInspect, out int result)
		{
			//コマンド発行
			string requestCommand = MnetCommandsGenerator.SlightBurnInspectMonReq(adr).RequestCommand;
			//polling結果を解析し、結果を返す
			bool res = MnetCommandsAnalyzer.SlightBurnInspectMonRes(_mtNetLib.MonManager.Polling(requestCommand, adr), out isInspect, out result);
			return res;
		}

		/// <summary>
		/// リフレッシュアラームパターンがフリーガスアラームパターンを含む場合の取り扱い
		/// </summary>
		public void PrioritizeSensorAlarms(IList<bool> sensorAlarmExistList, IList<bool> alarmKitExistList)
		{
			// If either list is null, nothing is changed.
			if (sensorAlarmExistList is null || alarmKitExistList is null)
			{
				return;
			}

			// Only indexes present in both lists are compared; lengths 4 and 3 check indexes 0 to
			// 2. Where both entries are true, the alarm-kit entry is cleared in place, so the
			// sensor list wins. For example, sensor [T,F] with kit [T,T] leaves kit as [F,T].
			int bothAlarmExistMinCount = Math.Min(sensorAlarmExistList.Count, alarmKitExistList.Count);
			for (int i = 0; i < bothAlarmExistMinCount; i++)
			{
				if (sensorAlarmExistList[i] && alarmKitExistList[i])
				{
					alarmKitExistList[i] = false;
				}
			}
		}

		/// <summary>
		/// The codes have gaps (2 and 7 are absent) and 255 means None. GetSensorStatus casts
		/// received eSensorStatus values straight into this enum.
		/// </summary>
		public enum SensorStatusList
		{
			Initial = 0,
			Normal = 1,
			Initial_Manage = 3,
			Normal_Manage = 4,
			CircuitInspect = 5,
			Miswiring = 6,
			Leak = 8,
			Pairing = 9,
			SensorFailure = 10,
			Indeterminate = 11,
			LifeSpan1 = 12,
			LifeSpan2 = 13,
			SWForgotSet = 14,
			ComError = 15,
			ConnectFailure = 16,
			None = 255,
		}
	}
	#endregion
}
