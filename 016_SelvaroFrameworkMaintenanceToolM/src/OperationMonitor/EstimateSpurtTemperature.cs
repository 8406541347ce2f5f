using System;
using System.Collections.Generic;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor
{
	/// <summary>
	/// 室内ユニット（属性コード 128）の吹出温度推定
	/// </summary>
	/// <remarks>
	/// The estimation formula is not in the tree, so Calc gives no estimate and callers show their
	/// placeholder text. The caption is not in the tree either; it holds the class name, which no
	/// table item name equals.
	/// </remarks>
	public class EstimateSpurtTemperature
	{
		/// <summary>推定値の項目名</summary>
		public static readonly string Caption = nameof(EstimateSpurtTemperature);

		/// <summary>推定値の書式（運転モニタ画面と同じ小数1桁）</summary>
		public const string DecFormat = "0.0";

		private readonly MainteToolNetLibrary _mtNetPack;

		/// <summary>停止判定の起動待時間（秒）</summary>
		private readonly int _stabilizationWaitTime;

		/// <summary>ユニット毎の、最初に問い合わせた時刻</summary>
		private readonly Dictionary<int, DateTime> _firstTimes = new Dictionary<int, DateTime>();

		public EstimateSpurtTemperature(MainteToolNetLibrary mtNetPack, OperationMonitorLibrary monitorLibrary, int stabilizationWaitTime)
		{
			_mtNetPack = mtNetPack;
			_stabilizationWaitTime = stabilizationWaitTime;
		}

		/// <summary>推定対象のユニットか</summary>
		public bool IsCalcUnit(int address)
		{
			return _mtNetPack.UnitAttributeInfo[address].AttributeCode == 128;
		}

		/// <summary>表示テーブルから吹出温度を推定する</summary>
		/// <returns>推定できたらtrue</returns>
		public bool Calc(MonitorDispTbl[] dspTbl, out double result)
		{
			result = 0;
			return false;
		}

		/// <summary>
		/// ユニットを最初に問い合わせた時刻から起動待時間が経っていないか
		/// </summary>
		public bool IsStabilizationWaiting(int address, DateTime time)
		{
			if (!_firstTimes.ContainsKey(address))
			{
				_firstTimes.Add(address, time);
			}
			return time < _firstTimes[address].AddSeconds(_stabilizationWaitTime);
		}
	}
}
