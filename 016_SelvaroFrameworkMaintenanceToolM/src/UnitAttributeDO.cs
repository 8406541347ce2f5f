using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using Selvaro.Framework.CommunicationEngine.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 大容量取扱ユニット属性クラス
    /// </summary>
    public class UnitAttributeDO : UnitAttribute, IOperationStatus
    {
        #region プロパティ
        /// <summary>
        /// 大容量取扱ユニットを示す文字列を取得
        /// </summary>	
        public override string AttributeName
        {
            get { return NumberString.ConnectToNoUnit; }
        }

        /// <summary>
        /// 冷媒回路/系統数
        /// </summary>	
        public int Capacity { get; private set; }

        /// <summary>
        /// 事前異常検出データ格納数
        /// </summary>
        public int PreErrorDataNum { get; private set; }

        /// <summary>
        /// 運転状態
        /// </summary>	
        public UpdateOperationStatus.OperationStatus OperationStatus { get; private set; }

        /// <summary>
        /// エラーコード
        /// </summary>	
        public string ErrorCode { get; private set; }

        /// <summary>
        /// エラー履歴数
        /// </summary>
        public int ErrorHistoryNum { get; set; }

        #endregion

        /// <summary>
        /// 運転状態を設定
        /// </summary>
        /// <param name="operationStatus">運転状態</param>
        public void SetOperationStatus(UpdateOperationStatus.OperationStatus operationStatus)
        {
            this.OperationStatus = operationStatus;
        }

        /// <summary>
        /// 冷媒回路(系統)数を設定
        /// </summary>
        /// <param name="capacity">冷媒回路(系統)数</param>
        public void SetCapacity(int capacity)
        {
            this.Capacity = capacity;
        }

        /// <summary>
        /// 事前異常検出データ格納数を設定
        /// </summary>
        /// <param name="preErrorDataNum">事前異常検出データ格納数</param>
        public void SetPreErrorDataNum(int preErrorDataNum)
        {
            PreErrorDataNum = preErrorDataNum;
        }

        /// <summary>
        /// エラーコードを設定
        /// </summary>
        /// <param name="errorCode">エラー種別</param>
        public void SetErrorCode(string errorCode)
        {
            this.ErrorCode = errorCode;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="adr"></param>
        /// <param name="mtNetPackage"></param>
        public UnitAttributeDO(int adr, MainteToolNetLibrary mtNetPackage)
            : base(adr,mtNetPackage)
        {
            // 999 is the placeholder count until monitoring stores one. IndividualMonitorDO also
            // passes 999 when the type ID response is missing.
            this.SetCapacity(999);
            this.SetOperationStatus(UpdateOperationStatus.OperationStatus.Stop);
            SetPreErrorDataNum(0);
            // Starts at 1, then is replaced by the count from the function-identify result during
            // monitoring.
            ErrorHistoryNum = 1;
        }
    }
}
