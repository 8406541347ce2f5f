using Selvaro.Framework.CommunicationEngine.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	/// <summary>
	/// 室外ユニット（進化系）用IUnitEnablesインターフェース実装クラス
	/// </summary>
	internal sealed class IUnitEnablesAR : UnitEnablesBase
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="a"></param>
		internal IUnitEnablesAR(UnitAttribute a) : base(a)
        {
		}

		#region IUnitEnables メンバ

		/// <summary>
		/// 接続情報の確認と変更
		/// </summary>
		/// <returns></returns>
		public override bool CanChangeConnectInfo()
		{
			//ユニットの種類に関係なく可能
			return true;
		}

		#endregion
	}
}
