/*
 * Outdoor sub-unit with the same members and defaults as the outdoor unit class, and also an
 * IOperationStatus. Capacity, operation status, pre-error data count and error code each change
 * only through their setters. The constructor fills every shared field itself without calling a
 * base constructor with arguments. Codes start as MnetConst.NullCode and strings as
 * MnetConst.NullString, with an empty type name, a new ConnectInfo and the library reference.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 機種属性クラス（室外機・子機）
    /// </summary>
    public class UnitAttributeOS : UnitAttribute, IOperationStatus
    {
        /// <summary>属性名（表示文字：ツリーにないので空）</summary>
        public override string AttributeName => "";

        private int _capacity = MnetConst.NullCode;
        /// <summary>
        /// Capacity starts as NullCode, meaning not yet read, and the status starts as Stop until
        /// SetOperationStatus is called.
        /// </summary>
        private UpdateOperationStatus.OperationStatus _operationStatus = UpdateOperationStatus.OperationStatus.Stop;
        private int _preErrorDataNum;
        /// <summary>
        /// The error code stays null and the pre-error count stays 0 until their setters run.
        /// </summary>
        private string _errorCode;

        public int Capacity => _capacity;

        public int PreErrorDataNum => _preErrorDataNum;

        public UpdateOperationStatus.OperationStatus OperationStatus => _operationStatus;

        public string ErrorCode => _errorCode;

        /// <summary>
        /// The history count of these units is not in the tree: none is read.
        /// </summary>
        public int ErrorHistoryNum => 0;

        public void SetOperationStatus(UpdateOperationStatus.OperationStatus operationStatus)
        {
            _operationStatus = operationStatus;
        }

        public void SetCapacity(int capacity)
        {
            _capacity = capacity;
        }

        public void SetPreErrorDataNum(int preErrorDataNum)
        {
            _preErrorDataNum = preErrorDataNum;
        }

        public void SetErrorCode(string errorCode)
        {
            _errorCode = errorCode;
        }

        public UnitAttributeOS(int adr, MainteToolNetLibrary mtNetPackage)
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
