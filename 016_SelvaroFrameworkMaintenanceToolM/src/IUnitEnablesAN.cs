using Selvaro.Framework.CommunicationEngine.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	/// <summary>
	/// 室外ユニット（M型エコ二方向熱交換器ユニット）用IUnitEnablesインターフェース実装クラス
	/// </summary>
	internal sealed class IUnitEnablesAN : UnitEnablesBase
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="a"></param>
		internal IUnitEnablesAN(UnitAttribute a) : base(a) { }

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
