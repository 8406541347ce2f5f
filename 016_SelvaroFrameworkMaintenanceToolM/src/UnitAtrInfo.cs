/*
 * A property bag for the parsed fields of a unit attribute monitor response.
 * UnitAttributeFactory.Create takes AttributeCode, KisyuCode and FactoryPlaceCode from the
 * instance filled by MnetCommandsAnalyzer.UnitAtrMonRes, and uses them to choose and set up the
 * unit's class.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	/// <summary>
	/// ユニット属性監視応答の解析結果
	/// </summary>
	public class UnitAtrInfo
	{
		public string UnitAtrRes { get; set; }
		public int AttributeCode { get; set; }
		public int KisyuCode { get; set; }
		public int FactoryPlaceCode { get; set; }
		public int SpecVersion { get; set; }
		public bool WaterRefrigerantIc { get; set; }
		public string SWVer { get; set; }
		public int BCVer { get; set; }
		public bool CanVentilationUnitFunctionMonitor { get; set; }
		public bool HasDamperFunction { get; set; }
		public bool HasAutoDamper { get; set; }
		public bool HasHumidifierFunction { get; set; }
		public int SpecVer { get; set; }
		public int MCode { get; set; }
		public string MVersion { get; set; }
		public bool HasFlowControlValve { get; set; }
		public bool HasKimuKohSupport { get; set; }
	}
}
