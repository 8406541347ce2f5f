/*
 * Holds monitoring state for a CS unit: capacity, operation state, pre-error count and error code.
 * It implements IOperationStatus so that monitor classes can write through that interface. The
 * constructor sets the shared base fields to null codes and the operation state to Stop. Unlike CL
 * and DU, the error history size is a fixed 10 with no setter.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 熱源セルチェンジャーの属性
    /// </summary>
    public class UnitAttributeCS : UnitAttribute, IOperationStatus
    {
        #region プロパティ

        /// <summary>
        /// The display name comes from the cell changer message resource.
        /// </summary>
        public override string AttributeName => MtNetLibraryMessages.ATTRIBUTE_NAME_CELL_CHANGER;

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

        #endregion

        #region 公開メソッド

        /// <summary>
        /// 熱源セルチェンジャーに対する監視データ格納用クラスを設定します。
        /// </summary>
        /// <param name="adr"></param>
        /// <param name="mtNetPackage"></param>
        public UnitAttributeCS(int adr, MainteToolNetLibrary mtNetPackage)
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
            // The operation state starts as Stop until a monitor writes one.
            _operationStatus = UpdateOperationStatus.OperationStatus.Stop;
            _preErrorDataNum = 0;
        }

        /// <summary>
        /// 動停状態を保持する
        /// </summary>
        /// <param name="operationStatus"></param>
        public void SetOperationStatus(UpdateOperationStatus.OperationStatus operationStatus)
        {
            // The value is stored as given, and any enum value is accepted.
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
            // The count is stored without a range check.
            _preErrorDataNum = preErrorDataNum;
        }

        /// <summary>
        /// エラー履歴保持数を返却する
        /// </summary>
        public int ErrorHistoryNum => 10;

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
