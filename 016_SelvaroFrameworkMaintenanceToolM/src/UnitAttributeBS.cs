/*
 * Holds attribute data for a branch-controller type unit, filled in through the IBranchController
 * and IErrorDataSetting setters. The constructor sets numeric fields to 999 and string fields to
 * yu.evu() or empty, marking them as not yet obtained. Capacity, BC version, pre-error count and
 * error code are then changed only by their setters. NewBranchNumber and IsNewBC are derived from
 * capacity and model code each time they are read; IsNewBC is true only for model code 17.
 */
using Selvaro.Framework.CommunicationEngine.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// BS本体属性情報クラス
    /// </summary>
    public class UnitAttributeBS : UnitAttribute, IBranchController, IErrorDataSetting
    {
        /// <summary>
        /// _capacity stays 999 until SetCapacity is called, and NewBranchNumber derives a branch
        /// count from it.
        /// </summary>
        int _capacity;
        private int _bcver;

        /// <summary>
        /// エラー履歴初期件数
        /// </summary>
        public int ErrorHistoryInitialCount
        {
            get
            {
                // Fixed at 10; nothing in this class changes it.
                return 10;
            }
        }

        /// <summary>
        /// 室内ユニットG直結か
        /// </summary>
        /// <returns>室内ユニットG直結ならtrue、それ以外ならfalse</returns>
        public bool IsIndoorUnitSeries
        {
            get
            {
                // Always false for this attribute type.
                return false;
            }
        }

        /// <summary>
        /// 属性情報の文字列を取得
        /// </summary>
        public override string AttributeName
        {
            get { return yu.dug(); }
        }

        /// <summary>
        /// Q値の警戒値
        /// </summary>
        public int QjThreshold { get; set; }

        /// <summary>
        /// BCバージョン
        /// </summary>
        public int BcVersion => _bcver;

        /// <summary>
        /// 予兆データ数
        /// </summary>
        public int PreErrorDataNum { get; private set; }

        /// <summary>
        /// エラーコード
        /// </summary>
        public string ErrorCode { get; private set; }

        /// <summary>
        /// 新形BCかどうか
        /// </summary>
        public bool IsNewBC { get => KisyuCode == 17; }
        /// <summary>
        /// 新形BCの場合の系統数
        /// </summary>
        public int NewBranchNumber
        {
            get
            {
                // Only four capacity codes map to a count: 104 gives 4, 106 gives 6, 108 gives 8
                // and 1012 gives 12. The initial 999 and any other value give 0.
                switch (_capacity)
                {
                    case 104:
                        return 4;
                    case 106:
                        return 6;
                    case 108:
                        return 8;
                    case 1012:
                        return 12;
                    default:
                        return 0;
                }
            }
        }

        public int Capacity => _capacity;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="adr">通信アドレス</param>
        /// <param name="mtNetPackage">マテナンスツールNETパッケージ</param>
        public UnitAttributeBS(int adr, MainteToolNetLibrary mtNetPackage)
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
            // BcVersion reads 999 until SetBcVersion is called.
            _bcver = 999;
        }

        /// <summary>
        /// BCバージョンを設定する
        /// </summary>
        /// <param name="bcVer">BCバージョン</param>
        public void SetBcVersion(int bcVer)
        {
            _bcver = bcVer;
        }

        /// <summary>
        /// 予兆データ数を設定
        /// </summary>
        /// <param name="preErrorDataNum">予兆データ数</param>
        public void SetPreErrorDataNum(int preErrorDataNum)
        {
            PreErrorDataNum = preErrorDataNum;
        }

        /// <summary>
        /// エラーコードを設定
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        public void SetErrorCode(string errorCode)
        {
            ErrorCode = errorCode;
        }

        public void SetCapacity(int capa)
        {
            // This is also the value behind Capacity and NewBranchNumber, so a new capacity
            // changes the reported branch count right away.
            _capacity = capa;
        }
    }
}
