namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	/// <summary>
	/// WH型の使用可否情報
	/// </summary>
	internal sealed class IUnitEnablesWH : UnitEnablesBase
	{
		#region "コンストラクタ"

		/// <summary>
		/// コンストラクタ
		/// </summary>
		internal IUnitEnablesWH(UnitAttribute a) : base(a)
		{
		}
		#endregion

		#region "各機能の使用可否取得処理"

		/// <summary>
		/// 稼動／設定確認の使用可否
		/// </summary>
		public override bool CanStatusMonitor()
		{
			// This type turns on status monitor, operate, previous error, error history, system
			// diagram, self-diagnosis and connect-info change. Every other function keeps the base
			// default.
			return true;
		}

		/// <summary>
		/// 操作の使用可否
		/// </summary>
		public override bool CanOperate()
		{
			return true;
		}

		/// <summary>
		/// 前回異常の使用可否
		/// </summary>
		public override bool CanPreErrorMonitor()
		{
			return true;
		}

		/// <summary>
		/// 履歴／運転積算の使用可否
		/// </summary>
		public override bool CanErrorHistory()
		{
			return true;
		}

		/// <summary>
		/// システム図の表示可否
		/// </summary>
		public override bool CanDispSystemDiagram()
		{
			return true;
		}
		/// <summary>
		/// 自己診断モニタの使用可否
		/// </summary>
		public override bool CanSelfDiagnosisMonitor()
		{
			return true;
		}

		/// <summary>
		/// 接続情報再設定の使用可否
		/// </summary>
		public override bool CanChangeConnectInfo()
		{
			return true;
		}
		#endregion
	}
}
