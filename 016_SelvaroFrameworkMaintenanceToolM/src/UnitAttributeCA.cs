/*
 * Keeps capacity, operation status, pre-error count and error code for a unit kind exposed through
 * IOperationStatus, each changed only through its own setter. The constructor stamps the
 * base-class numeric fields and capacity with 999 and the strings with yu.evu() or empty. It
 * starts the operation status at Stop and the pre-error count at 0. The error-history count is a
 * fixed 10 and does not depend on any stored value.
 */
using Selvaro.Framework.CommunicationEngine.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 冷媒分配ユニット属性情報クラス
    /// </summary>
    public class UnitAttributeCA : UnitAttribute, IOperationStatus
    {
        /// <summary>
        /// Capacity reads 999 until SetCapacity stores a value.
        /// </summary>
        private int _capacity;
        private UpdateOperationStatus.OperationStatus _operationStatus;
        private int _preErrorDataNum;
        /// <summary>
        /// Not set in the constructor, so ErrorCode returns null until SetErrorCode runs.
        /// </summary>
        private string _errorCode;

        /// <summary>
        /// 属性情報の文字列を取得
        /// </summary>
        public override string AttributeName
        {
            get { return yu.hru(); }
        }

        /// <summary>
        /// 容量
        /// </summary>
        public int Capacity => _capacity;

        /// <summary>
        /// 予兆データ数
        /// </summary>
        public int PreErrorDataNum => _preErrorDataNum;

        /// <summary>
        /// 運転状態フラグのステータスを取得
        /// </summary>
        public UpdateOperationStatus.OperationStatus OperationStatus
        {
            get { return _operationStatus; }
        }

        /// <summary>
        /// エラーコードを取得
        /// </summary>
        public string ErrorCode
        {
            get { return _errorCode; }
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="adr">通信アドレス</param>
        /// <param name="mtNetPackage">マテナンスツールNETパッケージ</param>
        public UnitAttributeCA(int adr, MainteToolNetLibrary mtNetPackage)
        {
            _address = adr;
            _attributeCode = 999;
            _kisyuCode = 999;
            _typeCode = 999;
            _factoryPlaceCode = 999;
            _connectInfo = new ConnectInfo();
            _capacity = 999;
            _monitorCommGeneration = 0;
            _mSpec = 999;
            _softwareVersion = yu.evu();
            _subSoftwareVersion = yu.evu();
            _unitType = yu.evu();
            _unitTypeName = "";
            _mtNetPackage = mtNetPackage;

            // The operation status begins as Stop rather than an unknown marker, unlike the
            // numeric fields above.
            _operationStatus = UpdateOperationStatus.OperationStatus.Stop;
            _preErrorDataNum = 0;
        }

        /// <summary>
        /// 運転状態を更新する
        /// </summary>
        /// <param name="operationStatus">運転状態</param>
        public void SetOperationStatus(UpdateOperationStatus.OperationStatus operationStatus)
        {
            // Plain replacement with no validation; the last call wins.
            _operationStatus = operationStatus;
        }

        /// <summary>
        /// 容量を設定
        /// </summary>
        /// <param name="capacity">容量</param>
        public void SetCapacity(int capacity)
        {
            _capacity = capacity;
        }

        /// <summary>
        /// 予兆データ数を設定
        /// </summary>
        /// <param name="preErrorDataNum">予兆データ数</param>
        public void SetPreErrorDataNum(int preErrorDataNum)
        {
            // The count starts at 0 and is stored as given, with no range check.
            _preErrorDataNum = preErrorDataNum;
        }

        /// <summary>
        /// エラー履歴数
        /// </summary>
        public int ErrorHistoryNum { get => 10; }

        /// <summary>
        /// エラーコードを設定
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        public void SetErrorCode(string errorCode)
        {
            _errorCode = errorCode;
        }
    }
}
