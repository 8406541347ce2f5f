/*
 * Holds per-unit monitoring state for this attribute class: system count, pre-error data count,
 * operation status, error code and error history count. These properties are written through the
 * Set methods, except ErrorHistoryNum, which has a public setter. The constructor seeds fixed
 * starting values, and IsHVRFSV answers from the unit's attribute and kisyu codes. The state and
 * defaults match UnitAttributeDO; the differences are the attribute name and the IsHVRFSV
 * override.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using Selvaro.Framework.CommunicationEngine.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 採暖換気ユニットクラス
    /// </summary>
    public class UnitAttributeSV : UnitAttribute, IOperationStatus
    {
        #region プロパティ
        /// <summary>
        /// 採暖換気ユニットを示す文字列を取得
        /// </summary>	
        public static string ATTRIBUTE_NAME
        {
            // Static so the name can be read without an instance; AttributeName returns the same
            // value.
            get { return NumberString.SV; }
        }

        /// <summary>
        /// 採暖換気ユニットを示す文字列を取得
        /// </summary>	
        public override string AttributeName
        {
            get { return ATTRIBUTE_NAME; }
        }

        /// <summary>
        /// 冷媒回路/系統数
        /// </summary>	
        public int Capacity { get; private set; }

        /// <summary>
        /// 事前異常検知データ格納数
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
        public UnitAttributeSV(int adr, MainteToolNetLibrary mtNetPackage)
            : base(adr,mtNetPackage)
        {
            // The base constructor runs first, then these start values apply: capacity 999,
            // stopped, 0 pre-error records and 1 history entry, kept until a monitor overwrites
            // them.
            this.SetCapacity(999);
            this.SetOperationStatus(UpdateOperationStatus.OperationStatus.Stop);
            SetPreErrorDataNum(0);
            ErrorHistoryNum = 1;
        }

        /// <summary>
        /// 再熱コントローラーかどうか判定する
        /// </summary>
        /// <returns>true:HV・RF共用コントローラー, false:その他</returns>
        public override bool IsHVRFSV()
        {
            // Passes this unit's attribute and kisyu codes to the static overload, so the answer
            // depends only on those two values.
            return UnitAttribute.IsHVRFSV(this.AttributeCode, this.KisyuCode);
        }
    }
}
