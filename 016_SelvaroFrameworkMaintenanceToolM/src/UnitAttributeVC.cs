/*
 * Attribute object for a VC unit. Besides the shared base fields, it keeps capacity, operation
 * status, a count of error-history entries already read and an error code, each changed only
 * through its setter. It declares IOperationStatus, and these members mirror the matching ones in
 * UnitAttributeTR, including the fixed history size of 10.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using Mnet = Selvaro.Framework.CommunicationEngine.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 機種属性クラス （機種大分類：ＶＣ）
    /// </summary>
    public class UnitAttributeVC : UnitAttribute, IOperationStatus
    {
        
        /// <summary>能力</summary>
        private int _capacity = 999;
        
        /// <summary>運転制御状態</summary>
        private UpdateOperationStatus.OperationStatus _operationStatus;

        /// <summary>過去発生エラーの既読数</summary>
        private int _preErrorDataNum = 0;
        
        ///<summary>エラーコード</summary>
        private string _errorCode;
        
        #region "プロパティ"
        
        /// <summary>
        /// 属性名称
        /// </summary>
        public override string AttributeName { get { return Mnet.yu.hpx(); } }
        
        /// <summary>
        /// 能力
        /// </summary>
        public int Capacity
        {
            // Returns 999 until SetCapacity stores a value.
            get { return this._capacity; }
        }
        
        /// <summary>
        /// エラー履歴の既読数を取得する。
        /// </summary>
        public int PreErrorDataNum
        {
            get
            {
                // Starts at 0 and is not compared with ErrorHistoryNum anywhere in this class.
                return this._preErrorDataNum;
            }
        }
        
        /// <summary>
        /// 運転制御状態
        /// </summary>
        public UpdateOperationStatus.OperationStatus OperationStatus
        {
            get
            {
                // Stays Stop from construction until SetOperationStatus is called.
                return this._operationStatus;
            }
        }
        
        /// <summary>
        /// エラーコード
        /// </summary>
        public string ErrorCode
        {
            get
            {
                // Null until SetErrorCode runs, since the field has no initializer.
                return this._errorCode;
            }
        }
        #endregion

        #region "メソッド"

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="adr"></param>
        /// <param name="mtNetPackage"></param>
        public UnitAttributeVC(int adr, MainteToolNetLibrary mtNetPackage)
        {
            // Codes and capacity start at 999, the status at Stop and the read count at 0, the
            // same starting state as UnitAttributeTR.
            this._address = adr;
            this._attributeCode = 999;
            this._kisyuCode = 999;
            this._typeCode = 999;
            this._factoryPlaceCode = 999;
            this._connectInfo = new ConnectInfo();
            this._capacity = 999;
            this._monitorCommGeneration = 0.0F;
            this._mSpec = 999;
            this._softwareVersion = Mnet.yu.evu();
            this._subSoftwareVersion = Mnet.yu.evu();
            this._unitType = Mnet.yu.evu();
            this._unitTypeName = "";
            this._mtNetPackage = mtNetPackage;
            this._operationStatus = UpdateOperationStatus.OperationStatus.Stop; 
            this._preErrorDataNum = 0;
        }
        
        /// <summary>
        /// 運転制御状態を設定する。
        /// </summary>
        /// <param name="operationStatus">運転制御状態</param>
        public void SetOperationStatus(UpdateOperationStatus.OperationStatus operationStatus)
        {
            this._operationStatus = operationStatus;
        }
        
        /// <summary>
        /// 能力を設定する。
        /// </summary>
        /// <param name="capacity">能力</param>
        public void SetCapacity(int capacity)
        {
            // No range check is made: any int, including 999, is stored as given.
            this._capacity = capacity;
        }

        /// <summary>
        /// 「過去発生エラーの既読数」を設定する。
        /// </summary>
        /// <param name="preErrorDataNum">「過去発生エラーの既読数」</param>
        public void SetPreErrorDataNum(int preErrorDataNum)
        {
            // The value is stored without comparing it to ErrorHistoryNum, so a value above 10 is
            // kept.
            this._preErrorDataNum = preErrorDataNum;
        }

        /// <summary>エラー履歴数</summary>
        public int ErrorHistoryNum
        {
            // Constant 10, not tied to the stored read count.
            get { return 10; }
        }

        /// <summary>
        /// エラーコードを設定する。
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        public void SetErrorCode(string errorCode)
        {
            // Any string, including null, is stored as given.
            this._errorCode = errorCode;
        }

        #endregion
    }
}
