/*
 * Holds monitoring state for a DC unit: capacity, operation state, pre-error count, error code and
 * group number. It implements IOperationStatus and IGroupUnit, which IndividualMonitorDC checks
 * with "is" before writing. The constructor sets base fields to null codes, the error history size
 * is a fixed 10, and IsNewType is derived from the kisyu code.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// データセンター用空調の属性
    /// </summary>
    public class UnitAttributeDC : UnitAttribute, IOperationStatus, IMCDC, IGroupUnit
    {
        #region プロパティ

        /// <summary>
        /// The display name comes from the data center message resource.
        /// </summary>
        public override string AttributeName => MtNetLibraryMessages.ATTRIBUTE_NAME_DATA_CENTER;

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
        /// 新バージョンフラグ（240形以降のみ参照）
        /// </summary>
        public bool IsNewType
        {
            // IsNewType is computed on each read, so it follows later changes to the kisyu code.
            get
            {
                // Only KisyuCode 244 is new. For example, 243, which IUnitEnablesDC uses to block
                // operation, gives false.
                if (_kisyuCode == 244)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// グループ番号
        /// </summary>
        public int GroupNo { get; private set; }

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
        /// データセンター用空調に対する監視データ格納用クラスを設定します
        /// </summary>
        /// <param name="adr"></param>
        /// <param name="mtNetPackage"></param>
        public UnitAttributeDC(int adr, MainteToolNetLibrary mtNetPackage)
        {
            // The constructor does not set GroupNo, so it stays 0 until SetGroupNo is called.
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

        /// <summary>
        /// グループ番号を保持する
        /// </summary>
        /// <param name="groupNo"></param>
        public void SetGroupNo(int groupNo)
        {
            // IndividualMonitorDC calls this even when no group response came back, so NullCode
            // can be stored here.
            GroupNo = groupNo;
        }

        #endregion
    }
}
