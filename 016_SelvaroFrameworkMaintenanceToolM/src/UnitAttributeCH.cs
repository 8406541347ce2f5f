/*
 * Chiller heat source unit. Its constructor presets every code to MnetConst.NullCode and every
 * string to MnetConst.NullString. It adds an error history count, which starts at
 * MnetConst.ErrorHistory.ChillerMax and is changed through setErrorHistoryNum, and the address of
 * its paired cooler.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 機種属性クラス（チラー熱源機）
    /// </summary>
    public class UnitAttributeCH : UnitAttribute
    {
        /// <summary>属性名（表示文字：ツリーにないので空）</summary>
        public override string AttributeName => "";

        private int _errorHistoryNum = MnetConst.ErrorHistory.ChillerMax;

        /// <summary>対のクーラー（CL）のアドレス：CLの PairedCHAddress（アドレス－50）の逆</summary>
        public int PairedCLAddress => Address + 50;

        public int ErrorHistoryNum => _errorHistoryNum;

        public void setErrorHistoryNum(int errorHistoryNum)
        {
            _errorHistoryNum = errorHistoryNum;
        }

        /// <summary>
        /// This constructor sets every shared field itself because it does not chain to a base
        /// constructor with arguments. The factory calls SetUnitAttributeCode right after it.
        /// </summary>
        public UnitAttributeCH(int adr, MainteToolNetLibrary mtNetPackage)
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
