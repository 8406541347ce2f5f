/*
 * Attribute object used when a unit's category is unknown. Besides its AttributeName, it only sets
 * the shared fields to their starting state.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using Mnet = Selvaro.Framework.CommunicationEngine.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 機種属性クラス （機種大分類：不明）
    /// </summary>
    public class UnitAttributeUNKNOWN : UnitAttribute
    {
        public override string AttributeName { get { return Mnet.yu.hpy(); } }
        public UnitAttributeUNKNOWN(int adr, MainteToolNetLibrary mtNetPackage)
        {
            // Same defaults as the TU class: every code is 999, the connection info is a new
            // object and the type name is empty.
            this._address = adr;
            this._attributeCode = 999;
            this._kisyuCode = 999;
            this._typeCode = 999;
            this._factoryPlaceCode = 999;
            this._connectInfo = new ConnectInfo();
            this._monitorCommGeneration = 0.0F;
            this._mSpec = 999;
            this._softwareVersion = Mnet.yu.evu();
            this._subSoftwareVersion = Mnet.yu.evu();
            this._unitType = Mnet.yu.evu();
            this._unitTypeName = "";
            this._mtNetPackage = mtNetPackage;
        }
    }
}
