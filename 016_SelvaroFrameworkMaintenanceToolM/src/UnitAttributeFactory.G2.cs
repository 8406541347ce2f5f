/*
 * Static constructor that adds the HB, HS and HU rows to the factory table. It runs after the
 * field initializer fills _table, so these rows join those listed there. Dictionary.Add throws if
 * a code is already present.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	internal partial class UnitAttributeFactory
	{
		/// <summary>
		/// HVRFの分岐ユニット（HB・HS・HU）。機能可否は分岐ユニット（BC）のもの（HB・HS・HUのクラスはツリーに無い）、
		/// 個別監視はHB・HUのもの（HSはHBのもの）。HUの機種属性クラスはツリーに無く、HBのもの。
		/// </summary>
		static UnitAttributeFactory()
		{
			_table.Add(AttributeCodes.HB, Entry((a, l) => new UnitAttributeHB(a, l), u => new IndividualMonitorHB(u), u => new IUnitEnablesBC(u)));
			_table.Add(AttributeCodes.HS, Entry((a, l) => new UnitAttributeHS(a, l), u => new IndividualMonitorHB(u), u => new IUnitEnablesBC(u)));
			_table.Add(AttributeCodes.HU, Entry((a, l) => new UnitAttributeHB(a, l), u => new IndividualMonitorHU(u), u => new IUnitEnablesBC(u)));
		}
	}
}
