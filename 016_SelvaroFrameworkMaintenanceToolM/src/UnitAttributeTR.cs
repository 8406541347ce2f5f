/*
 * Holds the attribute data of one TR unit and recognises its model group in two ways. The string
 * checks and GetAttribute methods take a model name, as IndividualMonitorTR reads it from
 * G50SystemData, and match it exactly against fixed names. They return either a group answer or a
 * numeric type code, with 999 when nothing matches. The parameterless checks instead read the
 * stored KisyuCode and TypeCode, so their answers only mean something after monitoring has set
 * those codes. The numbers IndividualMonitorTR passes line up with these checks. Capacity,
 * operation status, read error count and error code are plain stored values with setters.
 */
using System;

using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using Mnet = Selvaro.Framework.CommunicationEngine.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{

    /// <summary>
    /// 機種属性クラス （機種大分類：ＴＲ）
    /// </summary>
    public class UnitAttributeTR : UnitAttribute
    {

        /// <summary>能力</summary>
        private int _capacity = 999;
        
        /// <summary>運転制御状態</summary>
        private UpdateOperationStatus.OperationStatus _operationStatus;

        /// <summary>過去発生エラーの既読数</summary>
        private int _preErrorDataNum = 0;

        ///<summary>エラーコード</summary>
        private string _errorCode;
        #region "機種座標コードによるモデル判定用文字列"
        /// <summary>
        /// G50
        /// </summary>
        private readonly string MODEL_G50 = Mnet.yu.hqa();
        /// <summary>
        /// G50A
        /// </summary>
        private readonly string MODEL_G50A = Mnet.yu.hqb();
        /// <summary>
        /// GB50
        /// </summary>
        private readonly string MODEL_GB50 = Mnet.yu.hqc();
        /// <summary>
        /// GB50A
        /// </summary>
        private readonly string MODEL_GB50A = Mnet.yu.hqd();

        /// <summary>
        /// NEWGB50
        /// </summary>
        private readonly string MODEL_NEWGB50 = Mnet.yu.hqe();
        /// <summary>
        /// NEWGB50J
        /// </summary>
        private readonly string MODEL_NEWGB50J = Mnet.yu.hqf();
        /// <summary>
        /// NEWGB50A
        /// </summary>
        private readonly string MODEL_NEWGB50A = Mnet.yu.hqg();

        /// <summary>
        /// EC
        /// </summary>
        private readonly string MODEL_EC = Mnet.yu.hqh();
        /// <summary>
        /// ECA
        /// </summary>
        private readonly string MODEL_ECA = Mnet.yu.hqi();

        /// <summary>
        /// AG150
        /// </summary>
        private readonly string MODEL_AG150 = Mnet.yu.hqj();
        /// <summary>
        /// AG150A
        /// </summary>
        private readonly string MODEL_AG150A = Mnet.yu.hqk();
        /// <summary>
        /// AG150AA
        /// </summary>
        private readonly string MODEL_AG150AA = Mnet.yu.hql();

        /// <summary>
        /// EB50
        /// </summary>
        private readonly string MODEL_EB50 = Mnet.yu.hqm();
        /// <summary>
        /// EB50J
        /// </summary>
        private readonly string MODEL_EB50J = Mnet.yu.hqn();
        /// <summary>
        /// EB50A
        /// </summary>
        private readonly string MODEL_EB50A = Mnet.yu.hqo();

        /// <summary>
        /// AE200J
        /// </summary>
        private readonly string MODEL_AE200J = Mnet.yu.ftf();
        /// <summary>
        /// AE200E
        /// </summary>
        private readonly string MODEL_AE200E = Mnet.yu.fti();
        /// <summary>
        /// AE200A
        /// </summary>
        private readonly string MODEL_AE200A = Mnet.yu.ftj();
        /// <summary>
        /// AE200C
        /// </summary>
        private readonly string MODEL_AE200C = Mnet.yu.fto();

        /// <summary>
        /// AE50J
        /// </summary>
        private readonly string MODEL_AE50J = Mnet.yu.ftg();
        /// <summary>
        /// AE50E
        /// </summary>
        private readonly string MODEL_AE50E = Mnet.yu.ftk();
        /// <summary>
        /// AE50A
        /// </summary>
        private readonly string MODEL_AE50A = Mnet.yu.ftl();
        /// <summary>
        /// AE50C
        /// </summary>
        private readonly string MODEL_AE50C = Mnet.yu.ftp();

        /// <summary>
        /// EW50J
        /// </summary>
        private readonly string MODEL_EW50J = Mnet.yu.fth();
        /// <summary>
        /// EW50E
        /// </summary>
        private readonly string MODEL_EW50E = Mnet.yu.ftm();
        /// <summary>
        /// EW50A
        /// </summary>
        private readonly string MODEL_EW50A = Mnet.yu.ftn();
        /// <summary>
        /// EW50C
        /// </summary>
        private readonly string MODEL_EW50C = Mnet.yu.ftq();

        /// <summary>
        /// MCC50J
        /// </summary>
        private readonly string MODEL_MCC50J = Mnet.yu.ftt();
        /// <summary>
        /// MCC50E
        /// </summary>
        private readonly string MODEL_MCC50E = Mnet.yu.ftu();
        /// <summary>
        /// MCC50A
        /// </summary>
        private readonly string MODEL_MCC50A = Mnet.yu.ftv();

        /// <summary>
        /// Unlike the readonly MODEL_ fields, these are public compile-time literals that other
        /// code can reference without an instance.
        /// </summary>
        public const string MODEL_AECZJ  = "AE-CZJ";
        public const string MODEL_AEC400E = "AE-C400E";
        public const string MODEL_AEC400A = "AE-C400A";
        public const string MODEL_TEC400A = "TE-C400A";
        public const string MODEL_AEC400EX = "AE-C400E-X";

        public const string MODEL_EWCZJ = "EW-CZJ";
        public const string MODEL_EWC50E = "EW-C50E";
        public const string MODEL_EWC50A = "EW-C50A";
        public const string MODEL_TWC50A = "TW-C50A";
        public const string MODEL_EWC50EX = "EW-C50E-X";
        #endregion

        /// <summary>
        /// 属性名称（以降、読み取り専用プロパティの実装）
        /// </summary>
        public override string AttributeName { get { return Mnet.yu.hqp(); } }

        /// <summary>
        /// GetStatusBasicで取得したDME上のモデル名
        /// </summary>
        public string ModelName { get; set; }

        /// <summary>
        /// GetStatusBasicで取得したDME上のバージョン情報
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// 能力
        /// </summary>
        public int Capacity
        {
            // Stays at 999 until SetCapacity is called.
            get { return _capacity; }
        }

        /// <summary>
        /// エラー履歴の既読数を取得する。
        /// </summary>
        public int PreErrorDataNum
        {
            get
            {
                // Counts error-history entries already read; it is 0 after construction and
                // changes only through SetPreErrorDataNum.
                return _preErrorDataNum;
            }
        }

        /// <summary>
        /// 運転制御状態
        /// </summary>
        public UpdateOperationStatus.OperationStatus OperationStatus
        {
            get
            {
                // Stays Stop until SetOperationStatus supplies another state.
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
                // Null until SetErrorCode is called, since the field has no initializer.
                return this._errorCode;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UnitAttributeTR(int adr, MainteToolNetLibrary mtNetPackage)
        {
            // Every numeric code starts at 999, the same value the GetAttribute methods return for
            // an unknown model. It is also a value none of the code-based checks accept, so
            // IsEC(), for example, stays false until KisyuCode becomes 2.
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
            // The empty name is what lets IndividualMonitorTR's null-or-empty check fill it from
            // GetKisyuLabel().
            this._unitTypeName = "";
            this._mtNetPackage = mtNetPackage;
            // Operation status starts as Stop and the read count as 0, the same starting state
            // that UnitAttributeVC uses.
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
            // Fixed at 10 for every TR unit, independent of any stored state.
            get { return 10; }
        }

        /// <summary>
        /// エラーコードを設定する。
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        public void SetErrorCode(string errorCode)
        {
            // Any string is stored as given; null returns the field to its initial state.
            this._errorCode = errorCode;
        }

        #region "機種判定系関数"

        /// <summary>
        ///     モデル判定 G50系 
        ///     G50 G50A GB50 GB50A
        /// </summary>
        /// <param name="modelString"></param>
        /// <returns></returns>
        internal bool IsG50(string modelString)
        {
            // Uses C# string equality, which is ordinal and case-sensitive, so a name that differs
            // only in case or by trailing spaces returns false.
            if (modelString == MODEL_G50)
            {
                return true;
            }
            else if (modelString == MODEL_G50A)
            {
                return true;
            }
            else if (modelString == MODEL_GB50)
            {
                return true;
            }
            else if (modelString == MODEL_GB50A)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        ///     モデル判定 GB50系 
        ///     NEWGB50 NEWGB50J NEWGB50A
        /// </summary>
        /// <param name="modelString"></param>
        /// <returns></returns>
        internal bool IsNewGB50(string modelString)
        {
            // These are three exact names. In IndividualMonitorTR a match here, unlike a match in
            // IsG50, also stores version information.
            if (modelString == MODEL_NEWGB50)
            {
                return true;
            }
            else if (modelString == MODEL_NEWGB50J)
            {
                return true;
            }
            else if (modelString == MODEL_NEWGB50A)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// モデル判定 
        /// EC ECA
        /// </summary>
        /// <param name="modelString"></param>
        /// <returns></returns>
        internal bool IsEC(string modelString)
        {
            // Overload of the parameterless IsEC(): this one tests a model string, while that one
            // tests the stored KisyuCode.
            if (modelString == MODEL_EC)
            {
                return true;
            }
            else if (modelString == MODEL_ECA)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// モデル判定 
        /// AG150 AG150A AG150AA
        /// </summary>
        /// <param name="modelString"></param>
        /// <returns></returns>
        internal bool IsAG150(string modelString)
        {
            // Same pattern with three names. IndividualMonitorTR treats a match exactly like an
            // IsG50 match and sets attribute codes only.
            if (modelString == MODEL_AG150)
            {
                return true;
            }
            else if (modelString == MODEL_AG150A)
            {
                return true;
            }
            else if (modelString == MODEL_AG150AA)
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// モデル判定 
        /// EB50 EB50J EB50A
        /// </summary>
        /// <param name="modelString"></param>
        /// <returns></returns>
        internal bool IsEB50(string modelString)
        {
            // A name matched here is what GetAttributeEB50 turns into 60, 61 or 62.
            if (modelString == MODEL_EB50)
            {
                return true;
            }
            else if (modelString == MODEL_EB50J)
            {
                return true;
            }
            else if (modelString == MODEL_EB50A)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// モデル判定 
        /// AE200J AE200E AE200A AE200C
        /// </summary>
        /// <param name="modelString"></param>
        /// <returns></returns>
        internal bool IsAE200(string modelString)
        {
            // Four names; GetAttributeAE200 maps the same four, in the same order, to 10–13.
            if (modelString == MODEL_AE200J)
            {
                return true;
            }
            else if (modelString == MODEL_AE200E)
            {
                return true;
            }
            else if (modelString == MODEL_AE200A)
            {
                return true;
            }
            else if (modelString == MODEL_AE200C)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// モデル判定 
        /// AE50J AE50E AE50A AE50C
        /// </summary>
        /// <param name="modelString"></param>
        /// <returns></returns>
        internal bool IsAE50(string modelString)
        {
            // Same four-name pattern as IsAE200, paired with GetAttributeAE50's 20–23.
            if (modelString == MODEL_AE50J)
            {
                return true;
            }
            else if (modelString == MODEL_AE50E)
            {
                return true;
            }
            else if (modelString == MODEL_AE50A)
            {
                return true;
            }
            else if (modelString == MODEL_AE50C)
            {
                return true;
            }

            return false;

        }

        /// <summary>
        /// モデル判定 
        /// EW50J EW50E EW50A EW50C
        /// </summary>
        /// <param name="modelString"></param>
        /// <returns></returns>
        internal bool IsEW50(string modelString)
        {
            // Four names, paired in order with GetAttributeEW50's 70–73.
            if (modelString == MODEL_EW50J)
            {
                return true;
            }
            else if (modelString == MODEL_EW50E)
            {
                return true;
            }
            else if (modelString == MODEL_EW50A)
            {
                return true;
            }
            else if (modelString == MODEL_EW50C)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// モデル判定 
        /// MCC50J MCC50E MCC50A
        /// </summary>
        /// <param name="modelString"></param>
        /// <returns></returns>
        internal bool IsMCC50(string modelString)
        {
            // Three names, paired in order with GetAttributeMCC50's 200–202.
            if (modelString == MODEL_MCC50J)
            {
                return true;
            }
            else if (modelString == MODEL_MCC50E)
            {
                return true;
            }
            else if (modelString == MODEL_MCC50A)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// モデル判定 
        /// AE-C400E AE-C400EX AE-C400A TE-C400A AE-CZJ
        /// </summary>
        /// <param name="modelString"></param>
        /// <returns></returns>
        internal static bool IsAEC400(string modelString)
        {
            // Being static, it needs no instance, so IsECB and IndividualMonitorTR call it through
            // the class name. The five values are the ones GetAttributeAEC400 maps to 30–34, in
            // the same order.
            if (modelString == Mnet.yu.ftr())
            {
                return true;
            }
            else if (modelString == Mnet.yu.ftw())
            {
                return true;
            }
            else if (modelString == Mnet.yu.fty())
            {
                return true;
            }
            else if (modelString == Mnet.yu.ftz())
            {
                return true;
            }
            else if (modelString == Mnet.yu.ftx())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// モデル判定 
        /// EW-C50E EW-C50EX EW-C50A TW-C50A EW-CZJ
        /// </summary>
        /// <param name="modelString"></param>
        /// <returns></returns>
        internal static bool IsEWC50(string modelString)
        {
            // Static like IsAEC400; its five values are the ones GetAttributeEWC50 maps to 80–84,
            // in the same order.
            if (modelString == Mnet.yu.fts())
            {
                return true;
            }
            else if (modelString == Mnet.yu.fua())
            {
                return true;
            }
            else if (modelString == Mnet.yu.fuc())
            {
                return true;
            }
            else if (modelString == Mnet.yu.fud())
            {
                return true;
            }
            else if (modelString == Mnet.yu.fub())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// モデル判定 
        /// EB系
        /// </summary>
        /// <param name="modelString"></param>
        /// <returns></returns>
        internal static bool IsECB(string modelString)
        {
            // True when the name matches either five-name list, ten names in all; || skips the
            // second check once the first returns true.
            return (IsAEC400(modelString) || IsEWC50(modelString));
        }


        /// <summary>
        ///     モデルによる機種属性コードを返す 
        ///     EB50
        /// </summary>
        /// <param name="modelString"></param>
        /// <returns></returns>
        internal int GetAttributeEB50(string modelString)
        {
            // Any name outside the list returns 999, the constructor's value for unknown codes. A
            // name equal to MODEL_EB50A yields 62.
            int ret = 999;

            if (modelString == MODEL_EB50)
            {
                ret = 60;
            }
            else if (modelString == MODEL_EB50J)
            {
                ret = 61;
            }
            else if (modelString == MODEL_EB50A)
            {
                ret = 62;
            }

            return ret;
        }

        /// <summary>
        ///     モデルによる機種属性コードを返す 
        ///     AE200
        /// </summary>
        /// <param name="modelString"></param>
        /// <returns></returns>
        internal int GetAttributeAE200(string modelString)
        {
            // A name equal to MODEL_AE200C yields 13. IsAE200() does not read the type code, so
            // any of these values passes it once KisyuCode is 4.
            int ret = 999;

            if (modelString == MODEL_AE200J)
            {
                ret = 10;
            }
            else if (modelString == MODEL_AE200E)
            {
                ret = 11;
            }
            else if (modelString == MODEL_AE200A)
            {
                ret = 12;
            }
            else if (modelString == MODEL_AE200C)
            {
                ret = 13;
            }

            return ret;
        }

        /// <summary>
        ///     モデルによる機種属性コードを返す 
        ///     AE50
        /// </summary>
        /// <param name="modelString"></param>
        /// <returns></returns>
        internal int GetAttributeAE50(string modelString)
        {
            // 20–23 is exactly the range IsAE50() accepts with KisyuCode 5; the no-match value 999
            // makes IsAE50() false.
            int ret = 999;

            if (modelString == MODEL_AE50J)
            {
                ret = 20;
            }
            else if (modelString == MODEL_AE50E)
            {
                ret = 21;
            }
            else if (modelString == MODEL_AE50A)
            {
                ret = 22;
            }
            else if (modelString == MODEL_AE50C)
            {
                ret = 23;
            }

            return ret;
        }

        /// <summary>
        ///     モデルによる機種属性コードを返す 
        ///     EW50
        /// </summary>
        /// <param name="modelString"></param>
        /// <returns></returns>
        internal int GetAttributeEW50(string modelString)
        {
            // 70–73 is the range IsEW50() accepts, which keeps these units apart from the AE50
            // group that also uses KisyuCode 5.
            int ret = 999;

            if (modelString == MODEL_EW50J)
            {
                ret = 70;
            }
            else if (modelString == MODEL_EW50E)
            {
                ret = 71;
            }
            else if (modelString == MODEL_EW50A)
            {
                ret = 72;
            }
            else if (modelString == MODEL_EW50C)
            {
                ret = 73;
            }

            return ret;
        }

        /// <summary>
        ///     モデルによる機種属性コードを返す 
        ///     MCC50
        /// </summary>
        /// <param name="modelString"></param>
        /// <returns></returns>
        internal int GetAttributeMCC50(string modelString)
        {
            // 200–202 matches the range IsMCC50() checks together with KisyuCode 6.
            int ret = 999;

            if (modelString == MODEL_MCC50J)
            {
                ret = 200;
            }
            else if (modelString == MODEL_MCC50E)
            {
                ret = 201;
            }
            else if (modelString == MODEL_MCC50A)
            {
                ret = 202;
            }

            return ret;
        }

        /// <summary>
        ///     モデルによる機種属性コードを返す 
        ///     AEC400
        /// </summary>
        /// <param name="modelString"></param>
        /// <returns></returns>
        internal int GetAttributeAEC400(string modelString)
        {
            // The comparison order mirrors IsAEC400(string): the first value gives 30 and the
            // fifth gives 34, the range IsAEC400() accepts.
            int ret = 999;

            if (modelString == Mnet.yu.ftr())
            {
                ret = 30;
            }
            else if (modelString == Mnet.yu.ftw())
            {
                ret = 31;
            }
            else if (modelString == Mnet.yu.fty())
            {
                ret = 32;
            }
            else if (modelString == Mnet.yu.ftz())
            {
                ret = 33;
            }
            else if (modelString == Mnet.yu.ftx())
            {
                ret = 34;
            }

            return ret;
        }

        /// <summary>
        ///     モデルによる機種属性コードを返す 
        ///     EWC50
        /// </summary>
        /// <param name="modelString"></param>
        /// <returns></returns>
        internal int GetAttributeEWC50(string modelString)
        {
            // 80–84 is the range IsEWC50() accepts; with KisyuCode 4, these are the codes
            // IsAE200() excludes.
            int ret = 999;

            if (modelString == Mnet.yu.fts())
            {
                ret = 80;
            }
            else if (modelString == Mnet.yu.fua())
            {
                ret = 81;
            }
            else if (modelString == Mnet.yu.fuc())
            {
                ret = 82;
            }
            else if (modelString == Mnet.yu.fud())
            {
                ret = 83;
            }
            else if (modelString == Mnet.yu.fub())
            {
                ret = 84;
            }

            return ret;
        }
        #endregion

        #region "機種コードによる機種判定"

        /// <summary>
        /// 機種判定 EC系
        /// </summary>
        /// <returns></returns>
        public bool IsEC()
        {
            // Decided from KisyuCode alone; any TypeCode is accepted.
            bool ret = false;
            if (this._kisyuCode == 2)
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// 機種判定 EB50系
        /// </summary>
        /// <returns></returns>
        public bool IsEB50()
        {
            // KisyuCode 3 alone decides; no TypeCode range is checked.
            bool ret = false;
            if (this._kisyuCode == 3)
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// 機種判定 AE200系（AE-C400系、EW-C50系を除く）
        /// </summary>
        /// <returns></returns>
        public bool IsAE200()
        {
            bool ret = false;
            // KisyuCode 4 is shared with the units IsAEC400() and IsEWC50() recognise, so those
            // are excluded first. KisyuCode 4 with TypeCode 31 returns false here, while TypeCode
            // 11, or a TypeCode still at 999, returns true.
            if (this.IsAEC400() || this.IsEWC50())
            {
                return false;
            }
            if (this._kisyuCode == 4)
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// 機種判定 AE50系
        /// </summary>
        /// <returns></returns>
        public bool IsAE50()
        {
            // KisyuCode 5 covers both this check and IsEW50(), so the TypeCode range 20–23
            // decides. TypeCode 72 returns false here and true in IsEW50(), and 999 returns false
            // in both.
            if (this._kisyuCode == 5)
            {
                if (this._typeCode >= 20 && this._typeCode <= 23)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// 機種判定 EW50系
        /// </summary>
        /// <returns></returns>
        public bool IsEW50()
        {
            // Inclusive range 70–73 within KisyuCode 5; it does not overlap IsAE50()'s 20–23.
            if (this._kisyuCode == 5)
            {
                if (this._typeCode >= 70 && this._typeCode <= 73)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// 機種判定 MCC50系
        /// </summary>
        /// <returns></returns>
        public bool IsMCC50()
        {
            // Both conditions are needed: KisyuCode 6 with a TypeCode outside 200–202, such as
            // 999, returns false.
            if (this._kisyuCode == 6)
            {
                if (this._typeCode >= 200 && this._typeCode <= 202)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// 機種判定 AE-C400系
        /// </summary>
        /// <returns></returns>
        public bool IsAEC400()
        {
            // Inclusive range 30–34 within KisyuCode 4; IsAE200() relies on this check to exclude
            // these units.
            if (this._kisyuCode == 4)
            {
                if (this._typeCode >= 30 && this._typeCode <= 34)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// 機種判定 EW-C50系
        /// </summary>
        /// <returns></returns>
        public bool IsEWC50()
        {
            // Inclusive range 80–84 within KisyuCode 4, disjoint from IsAEC400()'s 30–34, so at
            // most one of the two checks is true.
            if (this._kisyuCode == 4)
            {
                if (this._typeCode >= 80 && this._typeCode <= 84)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        #endregion

    }
}
