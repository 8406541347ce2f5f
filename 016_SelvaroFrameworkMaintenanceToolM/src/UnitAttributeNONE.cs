/*
 * Placeholder unit for an address with nothing connected or read. Its codes are fixed at 999 and
 * its name is empty. It is paired with a monitor whose four methods do nothing, and
 * G50GroupSupportStatus checks for that monitor to report no individual monitoring.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	/// <summary>
	/// 機種属性クラス （未接続・未取得アドレスの仮ユニット）
	/// </summary>
	public class UnitAttributeNONE : UnitAttribute
	{
		public override string AttributeName { get { return ""; } }

		/// <summary>
		/// All codes stay 999, so ExistsUnit is false.
		/// </summary>
		public UnitAttributeNONE(int adr)
		{
			this._address = adr;
			this._attributeCode = 999;
			this._kisyuCode = 999;
			this._typeCode = 999;
			this._factoryPlaceCode = 999;
			this._connectInfo = new ConnectInfo();
			this._mSpec = 999;
			this._unitTypeName = "";
		}
	}

	/// <summary>
	/// 仮ユニットの個別監視（何もしない）
	/// </summary>
	internal class IndividualMonitorNONE : IIndividualMonitor
	{
		public void IndividualMonitor(IndividualMonitorMode monitorMode = IndividualMonitorMode.Normal) { }
		public void IndividualMonitorSimple() { }
		public void UpdateUnitOperationStatus() { }
		public void UpdateUnitPowerStatus() { }
	}
}
