/*
 * Holds identification data for a DIF unit. It adds only a display name to UnitAttribute and has
 * no operation status or capacity fields. The parameterized constructor sets the shared base
 * fields to null codes, and the parameterless one sets nothing.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 差圧計の属性
    /// </summary>
    public class UnitAttributeDIF : UnitAttribute
    {
        #region プロパティ

        public override string AttributeName => MtNetLibraryMessages.ATTRIBUTE_NAME_DIFFERENTIAL;

        #endregion

        #region 公開メソッド

        /// <summary>
        /// This constructor leaves every base field at its default and does not set an address or
        /// library reference.
        /// </summary>
        public UnitAttributeDIF()
        {
        }

        /// <summary>
        /// 差圧計に対する監視データ格納用クラスを設定します
        /// </summary>
        /// <param name="adr"></param>
        /// <param name="mtNetPackage"></param>
        public UnitAttributeDIF(int adr, MainteToolNetLibrary mtNetPackage)
        {
            // The field set matches the other unit constructors, minus capacity and operation
            // state.
            _address = adr;
            _attributeCode = MnetConst.NullCode;
            _kisyuCode = MnetConst.NullCode;
            _typeCode = MnetConst.NullCode;
            _factoryPlaceCode = MnetConst.NullCode;
            _connectInfo = new ConnectInfo();
            _monitorCommGeneration = 0;
            _mSpec = MnetConst.NullCode;
            _softwareVersion = MnetConst.NullString;
            _subSoftwareVersion = MnetConst.NullString;
            _unitType = MnetConst.NullString;
            _unitTypeName = "";
            _mtNetPackage = mtNetPackage;
        }

        #endregion
    }
}
