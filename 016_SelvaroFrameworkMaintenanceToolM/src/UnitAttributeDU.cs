/*
 * Holds monitoring state for a DU unit: capacity, operation state, pre-error count, error code and
 * a settable error history size. It implements IOperationStatus so that monitor classes can write
 * through that interface. The constructor sets base fields to null codes, the state to Stop and
 * the history size to 1.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 熱源ユニット（空冷）の属性
    /// </summary>
    public class UnitAttributeDU : UnitAttribute, IOperationStatus
    {
        #region プロパティ

        /// <summary>
        /// The display name comes from the dry heat source message resource.
        /// </summary>
        public override string AttributeName => MtNetLibraryMessages.ATTRIBUTE_NAME_DRY_HEAT_SOURCE;

        /// <summary>
        /// 能力（ｋＷ）
        /// </summary>
        public int Capacity => _capacity;

        /// <summary>
        /// エラー発生有無
        /// </summary>
        public int PreErrorDataNum => _preErrorDataNum;

        /// <summary>
        /// 動・停状態
        /// </summary>
        public UpdateOperationStatus.OperationStatus OperationStatus => _operationStatus;

        /// <summary>
        /// エラーコード
        /// </summary>
        public string ErrorCode => _errorCode;

        /// <summary>
        /// エラー履歴保持数を返却する
        /// </summary>
        public int ErrorHistoryNum => _errorHistoryNum;

        #endregion

        #region メンバ変数

        /// <summary>
        /// 能力（ｋＷ）
        /// </summary>
        private int _capacity;

        /// <summary>
        /// 動停エラー状態
        /// </summary>
        private UpdateOperationStatus.OperationStatus _operationStatus;

        /// <summary>
        /// エラー発生有無
        /// </summary>
        private int _preErrorDataNum;

        /// <summary>
        /// 異常コード保持
        /// </summary>
        private string _errorCode;

        /// <summary>
        /// エラー履歴保持数
        /// </summary>
        private int _errorHistoryNum;

        #endregion

        #region 公開メソッド

        /// <summary>
        /// 熱源ユニット（空冷）に対する監視データ格納用クラスを設定します
        /// </summary>
        /// <param name="adr"></param>
        /// <param name="mtNetPackage"></param>
        public UnitAttributeDU(int adr, MainteToolNetLibrary mtNetPackage)
        {
            _address = adr;
            _attributeCode = MnetConst.NullCode;
            _kisyuCode = MnetConst.NullCode;
            _typeCode = MnetConst.NullCode;
            _factoryPlaceCode = MnetConst.NullCode;
            _connectInfo = new ConnectInfo();
            // Capacity holds NullCode until SetCapacity is called.
            _capacity = MnetConst.NullCode;
            _monitorCommGeneration = 0;
            _mSpec = MnetConst.NullCode;
            _softwareVersion = MnetConst.NullString;
            _subSoftwareVersion = MnetConst.NullString;
            _unitType = MnetConst.NullString;
            _unitTypeName = "";
            _mtNetPackage = mtNetPackage;
            _operationStatus = UpdateOperationStatus.OperationStatus.Stop;
            _preErrorDataNum = 0;
            // The history size starts at 1. CS and DC use a fixed 10, and CL starts at the chiller
            // maximum.
            _errorHistoryNum = 1;
            // Error state display starts disabled.
            _canErrorStateDisp = false;
        }

        /// <summary>
        /// 動停状態を保持する
        /// </summary>
        /// <param name="operationStatus"></param>
        public void SetOperationStatus(UpdateOperationStatus.OperationStatus operationStatus)
        {
            _operationStatus = operationStatus;
        }

        /// <summary>
        /// 能力を保持する
        /// </summary>
        /// <param name="capacity"></param>
        public void SetCapacity(int capacity)
        {
            _capacity = capacity;
        }

        /// <summary>
        /// エラー発生有無を保持する
        /// </summary>
        /// <param name="preErrorDataNum"></param>
        public void SetPreErrorDataNum(int preErrorDataNum)
        {
            _preErrorDataNum = preErrorDataNum;
        }

        /// <summary>
        /// エラー履歴保持数を保持する
        /// </summary>
        /// <param name="errorHistoryNum"></param>
        public void setErrorHistoryNum(int errorHistoryNum)
        {
            // The value is stored unchecked, and ErrorHistoryNum returns it directly.
            _errorHistoryNum = errorHistoryNum;
        }

        /// <summary>
        /// エラーコードを保持する
        /// </summary>
        /// <param name="errorCode"></param>
        public void SetErrorCode(string errorCode)
        {
            // _errorCode is not set in the constructor, so ErrorCode is null until this is called.
            _errorCode = errorCode;
        }

        #endregion
    }
}
