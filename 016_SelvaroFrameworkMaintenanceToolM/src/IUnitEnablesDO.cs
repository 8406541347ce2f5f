/*
 * Turns on status monitoring, pre-error monitoring and error history for this unit class by
 * overriding all three UnitEnablesBase checks to return true unconditionally.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	internal sealed class IUnitEnablesDO : UnitEnablesBase
	{
		/// <summary> コンストラクタ </summary>
		internal IUnitEnablesDO(UnitAttribute unitAttribute)
			: base(unitAttribute)
		{
		}

		/// <summary>
		/// ステータスモニタを行えるかどうか
		/// </summary>
		/// <returns>EM-Netから送信制御可能か</returns>
		public override bool CanStatusMonitor()
		{
			return true;
		}
		public override bool CanPreErrorMonitor()
		{
			return true;
		}
		public override bool CanErrorHistory()
		{
			return true;
		}
	}
}
