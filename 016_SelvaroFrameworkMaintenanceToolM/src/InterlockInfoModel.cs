using System.Collections.Generic;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	/// <summary>
    /// インターロック承諾情報
    /// </summary>
    public class InterlockInfoModel
    {
		//コンストラクタ
		public InterlockInfoModel()
		{
			// InterlockStatus is not set here, so it starts at UnSupported, the enum's zero value.
			IsOutdoorSv = false;
			IsBcSv = false;
			IsSvKit = false;
			IsRefSensor = false;
			IsRcAlarm = false;
			IsFreonGasAlarm_SensorAlarm = false;
			// Lists start empty rather than null so readers can enumerate or copy them before any
			// reply fills them.
			SensorAlarmExistList = new List<bool>();
			IsFreonGasAlarm_Alarm = false;
			AlarmKitExistList = new List<bool>();
			// Kept apart from InterlockStatus; setting one does not update the other.
			IsApproval = false;
		}

		/// <summary>
		/// インターロック承諾状態
		/// </summary>
		public InterLockStatusList InterlockStatus { get; set; }

		/// <summary>
		/// 室外SV接続
		/// </summary>
		public bool IsOutdoorSv { get; set; }

		/// <summary>
		/// BCコントローラ接続
		/// </summary>
		public bool IsBcSv { get; set; }

		/// <summary>
		/// 接点入力部品接続（SW-KIT）
		/// </summary>
		public bool IsSvKit { get; set; }

		/// <summary>
		/// 冷媒センサ設置
		/// </summary>
		public bool IsRefSensor { get; set; }

		/// <summary>
		/// リフレッシュアラーム経路入力
		/// </summary>
		public bool IsRcAlarm { get; set; }

		/// <summary>
		/// フリーガスアラーム（センサアラーム）経路入力
		/// </summary>
		public bool IsFreonGasAlarm_SensorAlarm { get; set; }

		/// <summary>
		/// リフレッシュアラーム制御パターン成立中 bit1～4
		/// </summary>
		public List<bool> SensorAlarmExistList { get; set; }

		/// <summary>
		/// ZTもしくはZTコントローラ接続
		/// </summary>
		public bool IsFreonGasAlarm_Alarm { get; set; }

		/// <summary>
		/// フリーガスアラーム（アラーム）経路入力
		/// </summary>
		public List<bool> AlarmKitExistList { get; set; }

		/// <summary>
		/// インターロック承諾状態
		/// </summary>
		public bool IsApproval { get; set; }

		/// <summary>
		/// インターロック承諾状態列挙
		/// </summary>
		public enum InterLockStatusList
		{
			/// <summary>
			/// 承諾未対応
			/// </summary>
			UnSupported = 0,

			/// <summary>
			/// 未確承諾(専用PJ用)
			/// </summary>
			NotConfirmed,

			/// <summary>
			/// 設定保留(承諾)
			/// </summary>
			Approval,

			/// <summary>
			/// 設定保留(初期値)
			/// </summary>
			UnApproval,

			/// <summary>
			/// 不明
			///（Errモードなど、異常により取得できなかった場合に使用）
			/// </summary>
			None,

			/// <summary>
			/// 正常
			/// </summary>
			Normal,

			/// <summary>
			/// 拒否
			/// </summary>
			Reject,
		}
	}
}
