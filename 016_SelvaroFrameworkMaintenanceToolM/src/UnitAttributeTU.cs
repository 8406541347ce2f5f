/*
 * Attribute object for a TU unit. It adds only its own AttributeName to the base class and sets
 * the shared fields to their starting values.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using Mnet = Selvaro.Framework.CommunicationEngine.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 機種属性クラス （機種大分類：ＴＵ）
    /// </summary>
    public class UnitAttributeTU : UnitAttribute
    {

        #region "プロパティ"

        /// <summary>
        /// 属性名称（以降、読み取り専用プロパティの実装）
        /// </summary>
        public override string AttributeName { get { return Mnet.yu.hpz(); } }

        #endregion

        #region "メソッド"

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="adr"></param>
        /// <param name="mtNetPackage"></param>
        public UnitAttributeTU(int adr, MainteToolNetLibrary mtNetPackage)
        {
            // Codes start at 999 and the type name starts empty, and IndividualMonitorTU later
            // sets the name from GetKisyuLabel(). Unlike the TR and VC classes, there are no
            // capacity or operation-status fields to initialise.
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

        #endregion
    }
}
