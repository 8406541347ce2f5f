namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 機種属性クラス（室内機）
    /// </summary>
    public partial class UnitAttributeIC : UnitAttribute
    {
        /// <summary>属性名（表示文字：ツリーにないので空）</summary>
        public override string AttributeName => "";

        /// <summary>分岐番号（未取得は NullCode）</summary>
        public int BranchNo { get; private set; } = MnetConst.NullCode;

        public void SetBranchNo(int branchNo)
        {
            BranchNo = branchNo;
        }

        /// <summary>
        /// 個体識別監視に対応する機種か。The model list is not in the tree, so no model is known to
        /// support identification monitoring and this returns false.
        /// </summary>
        public static bool IsIndividualIdentificationMonitorSupportable(int kisyuCode, int typeCode)
        {
            return false;
        }

        public UnitAttributeIC(int adr, MainteToolNetLibrary mtNetPackage)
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
