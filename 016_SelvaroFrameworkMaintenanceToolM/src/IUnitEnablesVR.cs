namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	/// <summary>
	/// VR型の使用可否情報
	/// </summary>
	internal sealed class IUnitEnablesVR : UnitEnablesBase
	{
		#region "コンストラクタ"

		/// <summary>
		/// コンストラクタ
		/// </summary>
		internal IUnitEnablesVR(UnitAttribute a) : base(a)
		{
		}
		#endregion

		#region "各機能の使用可否取得処理"

		/// <summary>
		/// 接続情報再設定の使用可否
		/// </summary>
		public override bool CanChangeConnectInfo()
		{
			// Connect-info change is the only function this type turns on. All others keep the
			// base default of false.
			return true;
		}
		#endregion
	}
}
