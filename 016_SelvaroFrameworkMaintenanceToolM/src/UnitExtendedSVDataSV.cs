/*
 * Holds the extended-function state of one SV unit and fills it by polling. Each monitor method
 * builds a request with MnetCommandsGenerator, sends it through _mtNetLib.MonManager.Polling,
 * decodes the reply with MnetCommandsAnalyzer and copies what it needs into this object's
 * properties. Alarm and status data come from InterlockMonitor, SvGeneralPurposeMonitor or
 * BcGeneralPurposeMonitor. Level-needle data lives in LevInfoDict: MonitorLevExist or
 * MonitorLevExistForBcBs create its entries, and only afterwards can the state and open-level
 * monitors update them, because they index those entries directly. A needle is named by a key from
 * the static valve table followed by a number, and the two static converters map between these
 * names and valve numbers 32 to 79. Device identification info is read and written through
 * UnitInformationManagement and mirrored into the library's UnitAttributeInfo entry for the same
 * address.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using System;
using System.Collections.Generic;
using System.Linq;
using YuStore = Selvaro.Framework.CommunicationEngine.Mnet.yu;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 拡張機能データ(SV)
    /// </summary>
    /// <remarks></remarks>
    public class UnitExtendedSVDataSV : UnitExtendedSVDataBase
    {

        #region "列挙型"
        /// <summary>
        /// ワゴンSVのレベルニードル開度
        /// </summary>
        /// <remarks></remarks>
        public enum LevFixedState
        {
            /// <summary>
            /// 全閉
            /// </summary>
            /// <remarks></remarks>
            AllClosed = 0,
            /// <summary>
            /// 全開
            /// </summary>
            /// <remarks></remarks>
            AllOpen = 1,
            /// <summary>
            /// (全開)開度指定
            /// </summary>
            /// <remarks></remarks>
            Other = 2,
            /// <summary>
            /// 不明
            /// </summary>
            /// <remarks></remarks>
            Unknown = 3,
            /// <summary>
            /// 未検査
            /// </summary>
            /// <remarks></remarks>
            None = 128,
            /// <summary>
            /// 未取得
            /// </summary>
            /// <remarks></remarks>
            Blank = 255
        }
        /// <summary>
        /// SVステータス
        /// </summary>
        /// <remarks></remarks>
        public enum SvStatusList
        {
            /// <summary>
            /// 正常
            /// </summary>
            /// <remarks></remarks>
            Normal = 0,
            /// <summary>
            /// 回路内点検中
            /// </summary>
            /// <remarks></remarks>
            CircuitInspect = 1,
            /// <summary>
            /// 初期状態
            /// </summary>
            /// <remarks></remarks>
            Initial = 2,
            /// <summary>
            /// 通信異常
            /// </summary>
            /// <remarks></remarks>
            ComError = 3,
            /// <summary>
            /// 漏洩
            /// </summary>
            /// <remarks></remarks>
            Leak = 4,
            /// <summary>
            /// 停電
            /// </summary>
            /// <remarks></remarks>
            PowerOutage = 5,
            /// <summary>
            /// 未検査
            /// </summary>
            /// <remarks></remarks>
            None = 254,
            /// <summary>
            /// 未取得
            /// </summary>
            NotTarget = 255,
        }

        #endregion

        #region "フィールド、プロパティ"


        /// <summary>
        /// ＩＣアドレスリスト
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public List<int> IcAdrList
        {
            // Returns the list created in the constructor itself rather than a copy, so anything a
            // caller adds to it changes this object's state.
            get { return _icAdrList; }
        }
        private List<int> _icAdrList;
        /// <summary>
        /// ガスアラーム有無(センサアラーム)
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool IsFreonGasAlarm_SensorAlarm { get; set; }
        /// <summary>
        /// ガスアラーム有無(アラーム)
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool IsFreonGasAlarm_Alarm { get; set; }
        /// <summary>
        /// リフセン付データ
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool IsRefSensor { get; set; }
        /// <summary>
        /// SVセンサアラーム実装有無フラグ
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public List<bool> SensorAlarmExistList { get; set; }
        /// <summary>
        /// アラームキット実装有無フラグ
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public List<bool> AlarmKitExistList { get; set; }
        /// <summary>
        /// ＳＶステータス監視結果
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public SvStatusList SvStatus { get; set; }
        /// <summary>
        /// ＳＥＮＳＯＲステータス監視結果(リスト)
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public List<SensorStatusList> SensorStatus { get; set; }
        /// <summary>
        /// 全認可フラグ
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool? IsAllApproval { get; set; }
        /// <summary>
        /// SVで認識しているセンサ数
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public int? RefSensorNum { get; set; }
        /// <summary>
        /// リフセン、Gフリ機能なしフラグ
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public bool IsAllDisabled
        {
            // True only when none of the three flags is set; for example IsRefSensor false with
            // IsFreonGasAlarm_Alarm true gives false.
            get { return !this.IsRefSensor && !this.IsFreonGasAlarm_SensorAlarm && !this.IsFreonGasAlarm_Alarm; }
        }
        /// <summary>
        /// ワゴンSVに機能有無
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool HasLev
        {
            // Depends on LevInfoDict having been filled by MonitorLevExist or
            // MonitorLevExistForBcBs; before either runs, or after MonitorLevExist gets a negative
            // reply and clears the dictionary, this is false.
            get { return this.LevInfoDict.Any(); }
        }
        /// <summary>
        /// ワゴンSVのレベルニードル情報辞書
        /// </summary>
        /// <returns></returns>
        /// <value></value>
        /// <remarks></remarks>
        public Dictionary<string, LevInfo> LevInfoDict { get; } = new Dictionary<string, LevInfo>();

        /// <summary>
        /// 装置情報読出し可否フラグ
        /// </summary>
        /// <returns></returns>
        public bool CanWriteDeviceInfo { get; set; }
        /// <summary>
        /// BC・BSフラグ
        /// </summary>
        /// <returns></returns>
        public bool IsBcBs { get; set; }
        /// <summary>
        /// SVフラグ
        /// </summary>
        /// <returns></returns>
        public bool IsSvForBcBs { get; set; }
        /// <summary>
        /// BCアドレス
        /// </summary>
        /// <returns></returns>
        public int BcAddress { get; set; }
        /// <summary>
        /// BC番号
        /// </summary>
        /// <returns></returns>
        public int BcBsNo { get; set; }
        /// <summary>
        /// リフセンフラグ
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool IsRefSV { get { return _isRefSV; } }
        /// <summary>
        /// Assigned only as the out argument of ControllerFunctionMonitor, so it reflects the most
        /// recent call; since the analyzer must assign an out argument before returning, a call
        /// that returns a non-OK result still overwrites it.
        /// </summary>
        private bool _isRefSV;

        /// <summary>
        /// レベルニードル弁番 開始
        /// </summary>
        /// <remarks></remarks>
        public const int VALVE_NO_START = 32;
        /// <summary>
        /// レベルニードル弁番 終了
        /// </summary>
        /// <remarks></remarks>
        public const int VALVE_NO_END = 79;
        /// <summary>
        /// レベルニードル弁番辞書
        /// </summary>
        /// <remarks></remarks>
        private static Dictionary<string, int> _valveNoDict = new Dictionary<string, int>()
        {
            {YuStore.drs(), VALVE_NO_START},
            {YuStore.hps(), 48},
            {YuStore.hpt(), 64}
        };

        /// <summary>
        /// レベルニードル開度(全閉)
        /// </summary>
        /// <remarks></remarks>
        private const int LEV_OPEN_ALLCLOSE = 20;
        /// <summary>
        /// レベルニードル開度(全開)
        /// </summary>
        /// <remarks></remarks>
        private const int LEV_OPEN_ALLOPEN = 6000;
        /// <summary>
        /// レベルニードル開度(不明)
        /// </summary>
        /// <remarks></remarks>
        private const int LEV_OPEN_UNKNOWN = 0;

        /// <summary>
        /// フロンガスセンサアラームの最大接続数(1次仕様Ver1.5.2.6)
        /// </summary>
        /// <remarks></remarks>
        public const int FREONGAS_ALARM_MAX = 8;
        #endregion

        #region "コンストラクタ"

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="lib"></param>
        /// <remarks></remarks>
        public UnitExtendedSVDataSV(MainteToolNetLibrary lib) : base(lib)
        {
            // Every monitored value starts in its not-read state; the monitor methods assign
            // non-null lists and statuses on success, so null here separates data never fetched
            // from data fetched as empty or false.
            this._icAdrList = new List<int> { };

            this.IsFreonGasAlarm_SensorAlarm = false;
            this.IsFreonGasAlarm_Alarm = false;
            this.IsRefSensor = false;
            // Stays null until InterlockMonitor or a successful BcGeneralPurposeMonitor assigns
            // it, so consumers must check for null before indexing.
            this.SensorAlarmExistList = null;
            this.AlarmKitExistList = null;
            // None rather than Normal, so a unit that was never polled does not show as Normal.
            this.SvStatus = SvStatusList.None;
            this.SensorStatus = new List<SensorStatusList> { };
            this.IsAllApproval = null;
            this.RefSensorNum = null;
            this.CanWriteDeviceInfo = false;
        }
        #endregion

        #region "関数"
        /// <summary>
        /// 連動監視要求
        /// </summary>
        /// <param name="svAdr"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool InterlockMonitor(int svAdr)
        {
            // When the analyzer returns false, no property is touched, so values from an earlier
            // successful call remain.
            var cmdr = MnetCommandsGenerator.InterlockMonReq(svAdr);

            InterlockInfoModel interlockInfoModel;
            var blnFlg = MnetCommandsAnalyzer.InterlockMonRes(this._mtNetLib.MonManager.Polling(cmdr.RequestCommand, svAdr), out interlockInfoModel);
            if (blnFlg)
            {
                this.IsAllApproval = interlockInfoModel.IsApproval;
                // Needs both the unit's flag and at least one installed sensor; the flag true with
                // a list of all false gives false. It is computed from the model's list before
                // PrioritizeSensorAlarms runs.
                this.IsFreonGasAlarm_SensorAlarm =
                    (interlockInfoModel.IsFreonGasAlarm_SensorAlarm
                    && interlockInfoModel.SensorAlarmExistList.Any(a => a));
                // ToList makes new lists, so PrioritizeSensorAlarms works on this object's copies
                // while the model's lists stay as received.
                this.SensorAlarmExistList = interlockInfoModel.SensorAlarmExistList.ToList();
                this.AlarmKitExistList = interlockInfoModel.AlarmKitExistList.ToList();

                PrioritizeSensorAlarms(this.SensorAlarmExistList, this.AlarmKitExistList);

                // Reads the model's AlarmKitExistList, not this.AlarmKitExistList, so whatever
                // PrioritizeSensorAlarms does to the copy does not change this flag.
                this.IsFreonGasAlarm_Alarm =
                    (interlockInfoModel.IsFreonGasAlarm_Alarm
                    && interlockInfoModel.AlarmKitExistList.Any(a => a));
            }
            return blnFlg;
        }

        /// <summary>
        /// SV・BC総合監視要求
        /// </summary>
        /// <param name="svAdr"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool SvGeneralPurposeMonitor(int svAdr)
        {
            // Unlike InterlockMonitor, the status properties below are overwritten whether or not
            // the reply decoded, so a failed poll replaces earlier values with whatever the
            // analyzer put in its out parameters.
            var cmdr = MnetCommandsGenerator.SvGeneralPurposeMonReq(svAdr);

            Dictionary<int, int?> outDict;
            eSvStatus svStatus;
            List<eSensorStatus> sensorStatusList;
            var ret = MnetCommandsAnalyzer.SvGeneralPurposeMonRes(this._mtNetLib.MonManager.Polling(cmdr.RequestCommand, svAdr), out outDict, out svStatus, out sensorStatusList);

            // A status keeps its number when SvStatusList defines it, e.g. 4 becomes Leak; numbers
            // not defined there, and eSvStatus.NotTarget whatever its number, become None.
            this.SvStatus = Enum.IsDefined(typeof(SvStatusList), (int)svStatus) && svStatus != eSvStatus.NotTarget ? (SvStatusList)svStatus : SvStatusList.None;
            this.SensorStatus = new List<SensorStatusList>();
            // Each sensor status is mapped by number the same way, undefined numbers becoming
            // None; a new list is built first so earlier results are replaced, not appended to.
            sensorStatusList.ForEach(a => this.SensorStatus.Add(Enum.IsDefined(typeof(SensorStatusList), (int)a) ? (SensorStatusList)a : SensorStatusList.None));

            return ret;
        }

        /// <summary>
        /// BC・BS総合監視
        /// </summary>
        /// <param name="adr"></param>
        /// <param name="branchNo"></param>
        /// <param name="bcNo"></param>
        /// <param name="bcAdr"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool BcGeneralPurposeMonitor(int adr, int branchNo, int bcNo, int bcAdr)
        {
            // When adr differs from bcAdr the first request goes to the SV with BC number 255 in
            // place of bcNo, and a second request later goes straight to the BC; when they are
            // equal only the direct request is made.
            var bSvToBc = !(adr == bcAdr);

            // SVから取得
            var cmdr = MnetCommandsGenerator.BcGeneralPurposeMonReq(adr, branchNo, (bSvToBc ? 255 : bcNo));

            eSvStatus svStatus;
            int outBsValue;
            List<eSensorStatus> sensorStatusList;
            var ret = MnetCommandsAnalyzer.BcGeneralPurposeMonRes(this._mtNetLib.MonManager.Polling(cmdr.RequestCommand, adr), branchNo, out svStatus, out outBsValue, out sensorStatusList);
            // Set to true before any result is known and not reset anywhere in this method, even
            // when both requests fail.
            this.IsFreonGasAlarm_SensorAlarm = true;
            if (ret == MnetCommandAnalyzerResult.OK)
            {
                this.SensorAlarmExistList = new List<bool>();
                // BSの場合、SV-BC間の伝送ステータスを取得するため、BCのステータスは使わない
                this.SvStatus = Enum.IsDefined(typeof(SvStatusList), (int)svStatus) ? (SvStatusList)svStatus : SvStatusList.None;
                this.SensorStatus = new List<SensorStatusList>();
                sensorStatusList.ForEach(a => this.SensorStatus.Add(Enum.IsDefined(typeof(SensorStatusList), (int)a) ? (SensorStatusList)a : SensorStatusList.None));
                // A sensor counts as present unless its status is ComError or None; three statuses
                // of which only the second is ComError give [true, false, true].
                this.SensorStatus.ForEach(a => this.SensorAlarmExistList.Add(a == SensorStatusList.ComError || a == SensorStatusList.None ? false : true));
                // Pads with false up to FREONGAS_ALARM_MAX (8): with three entries, i runs from 4
                // to 8 and adds five, giving eight. A list already at eight or more is neither
                // padded nor cut.
                for (var i = this.SensorAlarmExistList.Count() + 1; i <= FREONGAS_ALARM_MAX; i++)
                {
                    this.SensorAlarmExistList.Add(false);
                }
            }
            else
            {
                // A failed first request returns the status, sensor list and alarm list to their
                // not-read values, and no BC request follows.
                this.SvStatus = SvStatusList.None;
                this.SensorStatus = new List<SensorStatusList>();
                this.SensorAlarmExistList = null;
            }
            // The BC request runs only after the SV-side request succeeded; its result replaces
            // ret, so in this path the return value reflects the BC reply.
            if ((ret == MnetCommandAnalyzerResult.OK && bSvToBc))
            {
                // BCから取得
                cmdr = MnetCommandsGenerator.BcGeneralPurposeMonReq(bcAdr, branchNo, bcNo);
                int bcValue;
                ret = MnetCommandsAnalyzer.BcGeneralPurposeMonRes(this._mtNetLib.MonManager.Polling(cmdr.RequestCommand, bcAdr), branchNo, out svStatus, out bcValue, out sensorStatusList);
                //Bc,SV監視を行うためBCステータスを上書き
                if (ret == MnetCommandAnalyzerResult.OK)
                {
                    // Only SvStatus takes the BC's answer; SensorStatus and SensorAlarmExistList
                    // keep the values built from the SV reply.
                    this.SvStatus = Enum.IsDefined(typeof(SvStatusList), (int)svStatus) ? (SvStatusList)svStatus : SvStatusList.None;
                }
                else
                {
                    // A failed BC request discards the SV-side results too, leaving the same state
                    // as a failed first request.
                    this.SvStatus = SvStatusList.None;
                    this.SensorStatus = new List<SensorStatusList>();
                    this.SensorAlarmExistList = null;
                }

            }
            return (ret == MnetCommandAnalyzerResult.OK);
        }

        /// <summary>
        /// G-HPで使う制御機能監視
        /// </summary>
        /// <param name="adr"></param>
        /// <returns></returns>
        /// <remarks>0x00EAを使う</remarks>
        public bool ControllerFunctionMonitor(int adr)
        {
            // The isCompInterlock output is discarded and only the flag written into _isRefSV is
            // kept; the method returns true only for an OK analyzer result.
            var cmdr = MnetCommandsGenerator.ControllerFunctionMonReq(adr);

            bool isCompInterlock;
            return
                MnetCommandsAnalyzer.ControllerCompInterlockMonRes(this._mtNetLib.MonManager.Polling(cmdr.RequestCommand, adr),
                    out isCompInterlock, out this._isRefSV) == MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// レベルニードルの有無を監視
        /// </summary>
        /// <param name="svAdr"></param>
        /// <returns></returns>
        /// <remarks>0x4bを使う</remarks>
        public MnetCommandAnalyzerResult MonitorLevExist(int svAdr)
        {
            // The dictionary change depends only on retFlg, while the analyzer result is returned
            // to the caller unchanged.
            var cmdr = MnetCommandsGenerator.SetShutOffValveMonReq(svAdr);

            bool retFlg;
            var result =
                MnetCommandsAnalyzer.SetShutOffValveRes(this._mtNetLib.MonManager.Polling(cmdr.RequestCommand, svAdr), out retFlg);

            if (retFlg)
            {
                //返信の弁数に応じてレベルニードルを作成
                if (!this.LevInfoDict.ContainsKey(YuStore.dqv()))
                {
                    this.LevInfoDict[YuStore.dqv()] = new LevInfo(YuStore.dqv());
                }
                if (!this.LevInfoDict.ContainsKey(YuStore.gdd()))
                {
                    this.LevInfoDict[YuStore.gdd()] = new LevInfo(YuStore.gdd());
                }
            }
            else
            {
                // Clearing also removes entries created by MonitorLevExistForBcBs, so HasLev
                // becomes false.
                this.LevInfoDict.Clear(); //ワゴンSV機能なし
            }

            return result;
        }
        /// <summary>
        /// BCBSのノーマル総監を使いレベルニードルの有無を監視
        /// </summary>
        /// <param name="bcAdr"></param>
        /// <param name="bcNo"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public MnetCommandAnalyzerResult MonitorLevExistForBcBs(int bcAdr, int bcNo)
        {
            // The dictionary is rebuilt on every call, so a branch that no longer answers loses
            // its entries.
            this.LevInfoDict.Clear();
            // Branches 1 to 16 are each polled once; three valve keys times 16 branches matches
            // the 48 valve numbers from VALVE_NO_START 32 to VALVE_NO_END 79.
            for (int branchNo = 1, loopTo = 16; branchNo <= loopTo; branchNo += 1)
            {
                var cmdr = MnetCommandsGenerator.BcGeneralPurposeMonReq(bcAdr, branchNo, bcNo);
                eSvStatus svStatus;
                int bsValue;
                List<eSensorStatus> sensorStatusList;
                var ret =
                    MnetCommandsAnalyzer.BcGeneralPurposeMonRes(this._mtNetLib.MonManager.Polling(cmdr.RequestCommand, bcAdr, ""), branchNo, out svStatus, out bsValue,
                        out sensorStatusList);
                if (ret == MnetCommandAnalyzerResult.OK)
                {
                    // Each answering branch gets one entry per valve-table key, named key plus
                    // branch number; branch 5 yields the three names that ConvValveNoToLevNo
                    // produces for valves 36, 52 and 68.
                    foreach (var level_key in _valveNoDict.Keys)
                    {
                        if (!this.LevInfoDict.ContainsKey(level_key+branchNo.ToString()))
                        {
                            this.LevInfoDict[level_key+branchNo.ToString()] = new LevInfo(level_key+branchNo.ToString());
                        }
                    }
                }
            }
            // Always returns OK, even when no branch answered; whether any needle was found shows
            // only in LevInfoDict or HasLev.
            return MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// レベルニードルの状態を監視
        /// </summary>
        /// <param name="svAdr"></param>
        /// <returns></returns>
        /// <remarks>0x41を使う</remarks>
        public MnetCommandAnalyzerResult MonitorLevState(int svAdr)
        {
            // Needs the two entries created by MonitorLevExist: if that call cleared or never
            // filled LevInfoDict, the indexers below throw KeyNotFoundException, as they do when
            // data lacks key 1 or 2.
            var cmdr = MnetCommandsGenerator.SvStateMonReq(svAdr);

            var ret = MnetCommandsAnalyzer.SvStateMonRes(this._mtNetLib.MonManager.Polling(cmdr.RequestCommand, svAdr), out Dictionary<int, eLevState> data);
            if (ret == MnetCommandAnalyzerResult.OK)
            {
                // eLevState is cast by number, so a value with no LevFixedState member is stored
                // as that raw number instead of being mapped to Unknown.
                this.LevInfoDict[YuStore.dqv()].State = (LevFixedState)data[1];
                this.LevInfoDict[YuStore.gdd()].State = (LevFixedState)data[2];
            }
            return ret;
        }

        /// <summary>
        /// 通常総合監視でレベルニードル開度を監視
        /// </summary>
        /// <param name="svAdr"></param>
        /// <returns></returns>
        /// <remarks>0x63を使用</remarks>
        public bool MonitorLevOpenLevel(int svAdr)
        {
            // Sends the same request as SvGeneralPurposeMonitor but keeps only the open levels;
            // the status outputs are ignored and SvStatus and SensorStatus are left as they were.
            var cmdr = MnetCommandsGenerator.SvGeneralPurposeMonReq(svAdr);

            Dictionary<int, int?> outDict;
            var ret = MnetCommandsAnalyzer.SvGeneralPurposeMonRes(this._mtNetLib.MonManager.Polling(cmdr.RequestCommand, svAdr), out outDict, out var svStatus, out var sensorStatusList);
            if (ret)
            {
                // Reply entries 1 and 2 go to the two needles made by MonitorLevExist, and a null
                // level is stored as a null OpenLevel; both entries and both reply keys must exist
                // or the indexers throw.
                this.LevInfoDict[YuStore.dqv()].OpenLevel = outDict[1];
                this.LevInfoDict[YuStore.gdd()].OpenLevel = outDict[2];
            }
            return ret;
        }

        /// <summary>
        /// BCBSのノーマル総監でレベルニードル開度を監視
        /// </summary>
        /// <param name="bcAdr"></param>
        /// <param name="errBranchList"></param>
        public bool MonitorLevOpenLevelForBcBs(int bcAdr, out List<int> errBranchList)
        {
            // Because allOK starts true, a LevInfoDict with no matching entries returns true with
            // an empty errBranchList.
            var allOK = true;
            errBranchList = new List<int>();
            for (var valveNo = VALVE_NO_START; valveNo <= VALVE_NO_END; valveNo++)
            {
                // Valve numbers with no entry are skipped without a request; valve 50 maps to the
                // 48-based key plus 3 and is polled only if branch 3 answered in
                // MonitorLevExistForBcBs.
                var levNo = ConvValveNoToLevNo(valveNo);
                if (this.LevInfoDict.ContainsKey(levNo))
                {
                    var cmdr = MnetCommandsGenerator.SvLevLevelMonReq(bcAdr, valveNo);
                    var ret = MnetCommandsAnalyzer.BcLevLevelMonRes(this._mtNetLib.MonManager.Polling(cmdr.RequestCommand, bcAdr, ""), valveNo, out int levelMonRes);
                    if (ret)
                    {
                        this.LevInfoDict[levNo].OpenLevel = levelMonRes;
                        LevFixedState levFixedState;
                        // The raw level decides the state: 20 is AllClosed, 6000 is AllOpen, 0 is
                        // Unknown, and any other value such as 3000 is Other. OpenLevel keeps the
                        // raw number in every case.
                        switch (levelMonRes)
                        {
                            case LEV_OPEN_ALLCLOSE:
                                {
                                    levFixedState = LevFixedState.AllClosed;
                                    break;
                                }

                            case LEV_OPEN_ALLOPEN:
                                {
                                    levFixedState = LevFixedState.AllOpen;
                                    break;
                                }

                            case LEV_OPEN_UNKNOWN:
                                {
                                    levFixedState = LevFixedState.Unknown;
                                    break;
                                }

                            default:
                                {
                                    levFixedState = LevFixedState.Other;
                                    break;
                                }
                        }
                        this.LevInfoDict[levNo].State = levFixedState;
                    }
                    else
                    {
                        // The branch number is parsed from the name after its first character,
                        // which presumes a one-character key; for valve 50 this gives 3, and a
                        // branch is recorded once even if several of its valves fail.
                        int branchNo = int.Parse(levNo.Substring(1, levNo.Length - 1));
                        if (!errBranchList.Contains(branchNo))
                        {
                            errBranchList.Add(branchNo);
                        }
                    }
                    // One failed valve makes the whole result false, but the loop still polls the
                    // remaining valves.
                    allOK &= ret;
                }
            }
            return allOK;
        }

        /// <summary>
        /// Passes valve number, level and ctrlState straight into the command. A reply that is not
        /// the IcLevSet response gives NG_NoAnswer; a matching reply whose OP reads non-zero
        /// through AsHex(1) gives NG_BadAnswer, and only zero gives OK. LevInfoDict is not updated
        /// here, so a later monitor call is needed to see the new level.
        /// </summary>
        public MnetCommandAnalyzerResult SetSvLevLevel(int adr, int valveNo, int level, int ctrlState)
        {
            var cmdr = MnetCommandsGenerator.SetSvLevLevel(adr, valveNo, level, ctrlState);
            var res = this._mtNetLib.MonManager.Polling(cmdr.RequestCommand, adr, "");
            if (!MnetCommandsAnalyzer.IsExpectedCommand(res, MnetRecieveCommands.IcLevSet))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }
            else
            {
                var resCommand = new MnetCommand(res);
                if (resCommand.OP.AsHex(1) != 0)
                {
                    return MnetCommandAnalyzerResult.NG_BadAnswer;
                }
                else
                {
                    return MnetCommandAnalyzerResult.OK;
                }
            }
        }

        /// <summary>
        /// 微燃焼探知機点検要求
        /// </summary>
        /// <param name="svAdr"></param>
        /// <param name="no"></param>
        /// <param name="isStart"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool SlightBurnInspectReq(int svAdr, int no, bool isStart, out int result)
        {
            // 点検開始要求送信(0x4bコマンド)
            var cmdr = MnetCommandsGenerator.SlightBurnInspectReq(svAdr, isStart ? 0 : 1, no);
            // isStart selects code 0 and anything else code 1; the return value and result come
            // straight from the analyzer and no property of this object changes.
            return MnetCommandsAnalyzer.SlightBurnInspectRes(this._mtNetLib.MonManager.Polling(cmdr.RequestCommand, svAdr), out result);
        }

        /// <summary>
        /// SVの装置情報の取得
        /// </summary>
        /// <returns></returns>
        public bool GetDeviceInfo(int svAdr)
        {
            var information = new UnitInformationManagement(this._mtNetLib);

            //取得可否確認
            var ret = information.MonitorUnitIdFunctionEnabled(svAdr, out bool isEnabled);
            // The flag is true when the check failed or the function is enabled, and false only
            // when the check succeeded and reported it disabled; a failed check therefore returns
            // false with the flag still true.
            this.CanWriteDeviceInfo = (ret != MnetCommandAnalyzerResult.OK) || isEnabled;
            if (ret != MnetCommandAnalyzerResult.OK)
            {
                return false;
            }
            //読み出しNGの場合はtrueを返す
            if (!this.CanWriteDeviceInfo)
            {
                // A disabled function skips reading and still counts as success.
                return true;
            }

            //装置情報を取得し、結果をUAIに記録･･･
            var individualMonitor = information.MonitorUnitIdentificationInfo(svAdr);
            // The read result is stored in the UnitAttributeInfo entry for svAdr before it is
            // judged, so even a failed read replaces what was recorded there.
            this._mtNetLib.UnitAttributeInfo[svAdr].SetUnitIdentificationInfo(individualMonitor);
            // Success means identification still in its initial state, or both type name and
            // serial number read OK; type name OK with serial number failing returns false.
            if (individualMonitor.IsInitialState())
            {
                ////装置情報識別符号が初期値ならtrueを返す
                return true;
            }
            else if ((individualMonitor.Result_TypeName == MnetCommandAnalyzerResult.OK)
                && (individualMonitor.Result_SerialNumber == MnetCommandAnalyzerResult.OK))
            {
                ////読み出しOKならtrueを返す
                return true;
            }
            ////それ以外(装置情報が読めないエラー)はfalseを返す
            return false;
        }

        /// <summary>
        /// SVの装置情報の書き込み
        /// </summary>
        /// <param name="svAdr"></param>
        /// <param name="typeName"></param>
        /// <param name="serialNo"></param>
        /// <returns></returns>
        public UnitInformationManagement.WritingSts WriteDeviceInfo(int svAdr, string typeName, string serialNo)
        {
            var info = new UnitInformationManagement.WritingInfo(typeName, serialNo);
            var information = new UnitInformationManagement(this._mtNetLib);
            // After every write attempt, whatever ret holds, the UnitAttributeInfo entry is
            // refreshed by a normal individual monitor, and ret is returned unchanged.
            var ret = information.WriteUnitIdInfo(svAdr, info);

            //書き出し後は情報が変わるのでUAIに記録させる装置情報も変更
            this._mtNetLib.UnitAttributeInfo[svAdr].IndividualMonitor(IndividualMonitorMode.Normal);

            return ret;
        }

        /// <summary>
        /// レベルニードル弁番をレベルニードルNoに変換
        /// </summary>
        /// <param name="valveNo"></param>
        /// <returns></returns>
        public static string ConvValveNoToLevNo(int valveNo)
        {
            // Walks the table in order and keeps the last start that valveNo reaches, so it relies
            // on starts being visited as 32, 48, 64. Valve 50 passes 32 (key plus 19), then 48
            // (key plus 3), fails 64, and returns the 48-based key plus 3. Below 32 the result is
            // empty; above 79 nothing caps it, so 90 gives the 64-based key plus 27.
            string ret = "";
            foreach (var d in _valveNoDict)
            {
                if (valveNo >= d.Value)
                {
                    ret = d.Key + (valveNo - d.Value + 1);
                }
            }
            return ret;
        }

        /// <summary>
        /// レベルニードルNoを弁番に変換
        /// </summary>
        /// <param name="levNo"></param>
        /// <returns></returns>
        public static int ConvLevNoToValveNo(string levNo)
        {
            // The first character is looked up as the key and the rest parsed as the needle
            // number; the 48-based key plus 3 gives 48 + 2 = 50, the inverse of
            // ConvValveNoToLevNo. Names shorter than two characters or with an unknown key return
            // 0, and a non-numeric suffix makes int.Parse throw FormatException.
            var ret = 0;
            if (levNo.Length >= 2)
            {
                var levValue = int.Parse(levNo.Substring(1, levNo.Length - 1));
                var levKey = levNo.Substring(0, 1);
                if (_valveNoDict.ContainsKey(levKey))
                {
                    ret = _valveNoDict[levKey] + (levValue - 1);
                }
            }
            return ret;
        }

        #region "内部クラス"
        /// <summary>
        /// Holds one needle's name, open/close state and last read open level; No is fixed at
        /// construction and equals the string the creating methods use as its LevInfoDict key.
        /// </summary>
        public class LevInfo
        {
            /// <summary>
            /// レベルニードルNo
            /// </summary>
            /// <remarks></remarks>
            public string No { get; }

            /// <summary>
            /// 開閉状態
            /// </summary>
            /// <remarks></remarks>
            public LevFixedState State { get; set; }

            /// <summary>
            /// 開度指令値
            /// </summary>
            /// <remarks></remarks>
            public int? OpenLevel { get; set; }

            /// <summary>
            /// A new needle starts as Blank with a null open level until a state or open-level
            /// monitor fills it in.
            /// </summary>
            public LevInfo(string no)
            {
                this.No = no;
                this.State = LevFixedState.Blank;
                this.OpenLevel = null;
            }
        }

        #endregion

        #endregion
    }
}
