/*
 * Remote controller unit with an empty attribute name and no members beyond its constructor. The
 * constructor presets codes to MnetConst.NullCode and strings to MnetConst.NullString; the factory
 * then stores the real codes.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 機種属性クラス（リモコン）
    /// </summary>
    public class UnitAttributeRC : UnitAttribute
    {
        /// <summary>属性名（表示文字：ツリーにないので空）</summary>
        public override string AttributeName => "";


        public UnitAttributeRC(int adr, MainteToolNetLibrary mtNetPackage)
        {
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
    }
}
