namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	/// <summary>
	/// VD型の使用可否情報
	/// </summary>
	internal sealed class IUnitEnablesVD : UnitEnablesBase
	{
		#region "コンストラクタ"

		/// <summary>
		/// コンストラクタ
		/// </summary>
		internal IUnitEnablesVD(UnitAttribute a) : base(a)
		{
		}
		#endregion
	}
}
