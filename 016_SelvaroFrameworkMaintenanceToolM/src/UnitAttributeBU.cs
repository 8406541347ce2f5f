/*
 * Holds attribute and operating data for an indoor unit, written by IndividualMonitorBU through
 * the IOperationStatus and IIndoorSeries setters. The constructor marks unknown numbers with 999,
 * including both temperatures as 999d. It leaves the half-step flag, _slimReibaiType and the error
 * code at their type defaults. Temperatures are stored as received and converted to the display
 * unit only when read: GetTempAirIntake converts inline, and GetTempAirSet delegates to
 * ValueDisplayType.
 */
using Selvaro.Framework.CommunicationEngine.Mnet;
using System;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// BU系室内機本体属性情報クラス
    /// </summary>
    public class UnitAttributeBU : UnitAttribute, IOperationStatus, IIndoorSeries, IGroupUnit
    {
        private int _capacity;
        private UpdateOperationStatus.OperationStatus _operationStatus;
        private int _preErrorDataNum;
        /// <summary>
        /// Never assigned in the constructor, so ErrorCode returns null until SetErrorCode runs.
        /// </summary>
        private string _errorCode;
        private int _branchNo;
        private int _groupNo;
        /// <summary>
        /// Both temperatures start at 999d, and CanDispTempAirSet relies on that value to tell that
        /// no set temperature has arrived yet.
        /// </summary>
        private double _tempAirIntake;
        private double _tempAirSet;
        /// <summary>
        /// _isHalfStepEnabled and _slimReibaiType are not set by the constructor, so they start as
        /// false and 0.
        /// </summary>
        private bool _isHalfStepEnabled;
        private int _slimReibaiType;
        private int _onOff;
        private int _mode;

        /// <summary>
        /// 属性情報の文字列を取得
        /// </summary>
        public override string AttributeName
        {
            get { return yu.hrv(); }
        }

        public int Capacity
        {
            get { return _capacity; }
        }

        /// <summary>
        /// 予兆データ数
        /// </summary>
        public int PreErrorDataNum
        {
            get { return _preErrorDataNum; }
        }

        /// <summary>
        /// 運転状態
        /// </summary>
        public UpdateOperationStatus.OperationStatus OperationStatus
        {
            get { return _operationStatus; }
        }

        /// <summary>
        /// エラーコード
        /// </summary>
        public string ErrorCode
        {
            get { return _errorCode; }
        }

        /// <summary>
        /// RAのBC系統番号
        /// </summary>
        public int BranchNo
        {
            get { return _branchNo; }
        }

        /// <summary>
        /// RAの群番号
        /// </summary>
        public int GroupNo
        {
            get { return _groupNo; }
        }

        /// <summary>
        /// RAの吸入温度
        /// </summary>
        public double TempAirIntake
        {
            get { return _tempAirIntake; }
        }

        /// <summary>
        /// RAの設定温度
        /// </summary>
        public double TempAirSet
        {
            get { return _tempAirSet; }
        }

        /// <summary>
        /// RAの温調0.5℃モード設定値
        /// </summary>
        public bool IsHalfStepEnabled
        {
            get { return _isHalfStepEnabled; }
        }


        /// <summary>
        /// RAのスリム冷媒タイプ
        /// </summary>
        public int SlimReibaiType
        {
            get { return _slimReibaiType; }
        }

        /// <summary>
        /// RAのON/OFF状態
        /// </summary>
        public int OnOff
        {
            get {return _onOff; }
        }

        /// <summary>
        /// RAの運転モード
        /// </summary>
        public int Mode
        {
            get { return _mode; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="adr">通信アドレス</param>
        /// <param name="mtNetPackage">マテナンスツールNETパッケージ</param>
        public UnitAttributeBU(int adr, MainteToolNetLibrary mtNetPackage)
        {
            _address = adr;
            _attributeCode = 999;
            _kisyuCode = 999;
            _typeCode = 999;
            _factoryPlaceCode = 999;
            _connectInfo = new ConnectInfo();
            _monitorCommGeneration = 0;
            _mSpec = 999;
            _softwareVersion = yu.evu();
            _subSoftwareVersion = yu.evu();
            _unitType = yu.evu();
            _unitTypeName = "";
            _mtNetPackage = mtNetPackage;

            // A new attribute reports Stop until SetOperationStatus is called.
            _operationStatus = UpdateOperationStatus.OperationStatus.Stop;
            _capacity = 999;
            _preErrorDataNum = 0;
            _branchNo = 999;
            _groupNo = 999;
            _tempAirIntake = 999d;
            _tempAirSet = 999d;
            _onOff = 999;
            _mode = 999;
        }

        /// <summary>
        /// 運転状態を更新する
        /// </summary>
        /// <param name="operationStatus">運転状態</param>
        public void SetOperationStatus(UpdateOperationStatus.OperationStatus operationStatus)
        {
            _operationStatus = operationStatus;
        }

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

        /// <summary>
        /// BC系統番号を設定
        /// </summary>
        /// <param name="branchNo">BC系統番号</param>
        public void SetBranchNo(int branchNo)
        {
            _branchNo = branchNo;
        }

        /// <summary>
        /// 群番号を設定
        /// </summary>
        /// <param name="groupNo">群番号</param>
        public void SetGroupNo(int groupNo)
        {
            _groupNo = groupNo;
        }

        /// <summary>
        /// 吸込温度を設定
        /// </summary>
        /// <param name="tempAirIntake">吸込温度</param>
        public void SetTempAirIntake(double tempAirIntake)
        {
            _tempAirIntake = tempAirIntake;
        }

        /// <summary>
        /// 設定温度を設定
        /// </summary>
        /// <param name="tempAirSet">設定温度</param>
        public void SetTempAirSet(double tempAirSet)
        {
            _tempAirSet = tempAirSet;
        }

        /// <summary>
        /// 温調0.5℃モード設定値[有効／無効]設定
        /// </summary>
        /// <param name="isHalfStepEnabled">温調0.5℃モード設定値[有効／無効]</param>
        public void SetIsHalfStepEnabled(bool isHalfStepEnabled)
        {
            _isHalfStepEnabled = isHalfStepEnabled;
        }

        /// <summary>
        /// スリム冷媒タイプを設定
        /// </summary>
        /// <param name="slimReibaiType">スリム冷媒タイプ</param>
        public void SetSlimReibaiType(int slimReibaiType)
        {
            _slimReibaiType = slimReibaiType;
        }

        /// <summary>
        /// 分岐番号を持つか判定する
        /// </summary>
        public bool HasBunkiNo()
        {
            // Always true for this unit kind.
            return true;
        }

        /// <summary>
        /// 設定温度を表示可能か判定する。
        /// </summary>
        public bool CanDispTempAirSet()
        {
            // True only once a value below 999 has been stored. The constructor's 999d returns
            // false, and so would any stored value of 999 or more.
            return TempAirSet < 999d;
        }

        public void SetOnOff(int onOff)
        {
            _onOff = onOff;
        }

        public void SetMode(int mode)
        {
            _mode = mode;
        }

        /// <summary>
        /// ComTableのTempDisplayTypeによって、吸込温度の変換を行う。
        /// </summary>
        public double GetTempAirIntake()
        {
            // Starts at 0, which is the value returned for any display type other than Celsius or
            // Fahrenheit.
            double tempAirIntake = 0;
            // The display type is read from the package on each call, so a change of display unit
            // takes effect on the next read.
            ValueDisplayTypeModel valueDispType = _mtNetPackage.ValueDispType;
            // 摂氏は変換しない
            if (valueDispType.TempDispType == ValueDisplayTypeModel.TempDisplayType.Celsius)
            {
                tempAirIntake = _tempAirIntake;
            }
            // 華氏は1.8倍して32を加える
            else if (valueDispType.TempDispType == ValueDisplayTypeModel.TempDisplayType.Fahrenheit)
            {
                // Converts to Fahrenheit and rounds to one decimal by adding 0.5 to ten times the
                // value and truncating. For example, 22.3 gives 72.14, then 721.9, then 721, so
                // 72.1 is returned.
                tempAirIntake = (System.Int32)(((_tempAirIntake * 9 / 5) + 32) * 10 + 0.5) / 10d;
            }
            return tempAirIntake;
        }

        public double GetTempAirSet()
        {
            // Builds a new ValueDisplayType from the package on each call and leaves the unit
            // conversion of the stored set temperature to it, unlike GetTempAirIntake, which
            // converts inline.
            ValueDisplayType valueDispType = new ValueDisplayType(this._mtNetPackage);
            return valueDispType.ConvertTempValueCurrentSettingForBUWH(this._tempAirSet);
        }
    }
}
