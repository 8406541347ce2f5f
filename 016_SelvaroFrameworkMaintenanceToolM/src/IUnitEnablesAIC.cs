using Selvaro.Framework.CommunicationEngine.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	/// <summary>
	/// AC用IUnitEnablesインターフェース実装クラス
	/// </summary>
	internal sealed class IUnitEnablesAIC : UnitEnablesBase
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="a"></param>
		internal IUnitEnablesAIC(UnitAttribute a) : base(a) { }

		#region IUnitEnables メンバ

		/// <summary>
		/// 状態監視
		/// </summary>
		/// <returns></returns>
		public override bool CanStatusMonitor()
		{
			return true;
		}

		/// <summary>
		/// 運転操作の可否
		/// </summary>
		/// <returns></returns>
		public override bool CanOperate()
		{
			// Kisyu codes 48 and 81 can be monitored but not operated. Every other AC unit can be
			// operated.
			switch (this.UnitAtr.KisyuCode)
			{
				case 48:
				case 81:
					return false;
			}

			return true;
		}

		/// <summary>
		/// 使用しない
		/// </summary>
		/// <returns></returns>
		public override bool CanActuatorOperate()
		{
			return true;
		}

		/// <summary>
		/// 使用しない
		/// </summary>
		/// <returns></returns>
		public override bool CanPreErrorMonitor()
		{
			return true;
		}

		/// <summary>
		/// 使用しない
		/// </summary>
		/// <returns></returns>
		public override bool CanErrorHistory()
		{
			return true;
		}

		/// <summary>
		/// システム構成図表示機能
		/// </summary>
		/// <returns></returns>
		public override bool CanDispSystemDiagram()
		{
			return true;
		}

		/// <summary>
		/// 接続情報の確認と変更
		/// </summary>
		/// <returns></returns>
		public override bool CanChangeConnectInfo()
		{
			//ユニットの種類に関係なく可能
			return true;
		}

		/// <summary>
		/// Function setting and backup are offered for every AC unit, whatever its kisyu code.
		/// </summary>
		public override bool CanSettingFunctionIC()
		{
			return true;
		}

		public override bool CanFunctionBackUp()
		{
			return true;
		}

		#endregion
	}
}
