namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	internal partial class UnitAttributeFactory
	{
		/// <summary>
		/// HVRFの分岐ユニット（HB・HS）。個別監視と機能可否のクラスはツリーに無い。
		/// </summary>
		static UnitAttributeFactory()
		{
			_table.Add(AttributeCodes.HB, Entry((a, l) => new UnitAttributeHB(a, l), u => new IndividualMonitorUNKNOWN(u), u => new IUnitEnablesAllDisabled(u)));
			_table.Add(AttributeCodes.HS, Entry((a, l) => new UnitAttributeHS(a, l), u => new IndividualMonitorUNKNOWN(u), u => new IUnitEnablesAllDisabled(u)));
		}
	}
}
