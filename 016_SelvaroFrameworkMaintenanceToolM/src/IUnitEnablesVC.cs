namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	/// <summary>
	/// VC型の使用可否情報
	/// </summary>
	internal sealed class IUnitEnablesVC : UnitEnablesBase
	{
		#region "コンストラクタ"

		/// <summary>
		/// コンストラクタ
		/// </summary>
		internal IUnitEnablesVC(UnitAttribute a) : base(a)
		{
		}
		#endregion

		#region "各機能の使用可否取得処理"

		/// <summary>
		/// 稼動／設定確認の使用可否
		/// </summary>
		public override bool CanStatusMonitor()
		{
			// This type turns on status monitor, operate, error history and connect-info change.
			// Every other function keeps the base default of false.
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
		/// 履歴／運転積算の使用可否
		/// </summary>
		public override bool CanErrorHistory()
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
