/*
 * Holds the named string codes used for MN-NET communication when settings are sent or device
 * state is monitored. Each public static readonly field is assigned once, when the type
 * initializer runs, and cannot be reassigned afterwards. Most fields take their value from a
 * parameterless call on cg. Several names share the same cg member: cg.cnf() initializes OcLevSet,
 * SvLevLevelSet, BcLevSet and IcLevSet, and cg.bxb() initializes JudgeLumpMonEnabledMon,
 * IsNewICMon and two others. The first access to any member runs every initializer in this part in
 * written order, so an exception thrown by any cg call surfaces as a TypeInitializationException
 * and makes the whole class unusable. Because the class is internal and static, its values are
 * reachable only inside the assembly and only through the type name.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    #region MN-NET通信用定数
    internal static partial class MnetSendCommands
    {
        /// <summary>強制転回設定_送信電文</summary>
        public static readonly string ForcedRotationSet = cg.cly();
        /// <summary>室内ユニット機能_設定送信和名コード</summary>
        public static readonly string IndoorUnitFunctionSet = cg.clz();
        /// <summary>接続情報の変更送信和名コード</summary>
        public static readonly string ConnectionInfoChangeSet = cg.arx();
        /// <summary>インターロック運転モード設定の変更送信和名コード</summary>
        public static readonly string InterlockOperationModeSet = cg.cma();
        /// <summary>インターロック時間間隔設定の変更送信和名コード</summary>
        public static readonly string InterlockIntervalSet = cg.cmb();
        /// <summary>インターロックMN-NET接点機器運転設定の変更送信和名コード</summary>
        public static readonly string InterlockMNetOperationSet = cg.cmc();
        /// <summary>インターロック運用指令先機器設定の設定送信和名コード</summary>
        public static readonly string InterlockOperationCmdSet = cg.cme();
        /// <summary>インターロック異常電話先報告設定の変更送信和名コード</summary>
        public static readonly string InterlockErrorReportSettingSet = cg.cmf();
        /// <summary>インターロックDC接点入力機器運転設定の変更送信和名コード</summary>
        public static readonly string InterlockContactOperationSet = cg.cmg();
        /// <summary>DIO入出力の区分変更 送信和名コード</summary>
        public static readonly string OldMcIOClassificationSet = cg.cmh();
        /// <summary>測定MC時間帯設定の変更 送信和名コード</summary>
        public static readonly string OldMeasMcTimeZoneSettingSet = cg.cmi();
        /// <summary>室内ユニット機能_設定送信和名コード</summary>
        public static readonly string SetICFunctionItemSettingReq = cg.clz();
        /// <summary>空調機応用ユニット機能モード設定の設定和名コード</summary>
        public static readonly string AHCSetupFunctionModeSetting = cg.bio();
        /// <summary>空調機応用ユニット機種設定の設定和名コード</summary>
        public static readonly string AHCKishuSetting = cg.cmj();
        /// <summary>リモートI/O機能名称の変更1送信和名コード</summary>
        public static readonly string AHCNameSetting1 = cg.cmk();
        /// <summary>リモートI/O機能名称の変更2送信和名コード</summary>
        public static readonly string AHCNameSetting2 = cg.cml();
        /// <summary>リモートI/O機能名称の変更3送信和名コード</summary>
        public static readonly string AHCNameSetting3 = cg.cmm();
        /// <summary>リモートI/O機能名称の変更4送信和名コード</summary>
        public static readonly string AHCNameSetting4 = cg.cmn();
        /// <summary>リモートI/O入出力機能変更の設定和名コード</summary>
        public static readonly string AHCRemoteIOChangeSetting = cg.cmo();
        /// <summary>リモートI/O入出力機能詳細の設定和名コード</summary>
        public static readonly string AHCRemoteIODetailSetting = cg.cmp();
        /// <summary>リモートI/O入出力状態監視モード設定の設定和名コード</summary>
        public static readonly string AHCRemoteIOMonitorModeSetting = cg.cmq();
        /// <summary>温度設定値の設定和名コード</summary>
        public static readonly string TempSettingSet = cg.aui();
        /// <summary>環境測定MC Ch1計測レンジ設定 送信和名コード</summary>
        public static readonly string EnvMcCh1MeasurementRangeSet = cg.cmr();
        /// <summary>環境測定MC Ch2計測レンジ設定 送信和名コード</summary>
        public static readonly string EnvMcCh2MeasurementRangeSet = cg.cms();
        /// <summary>環境測定MC Ch1上限警報値設定 送信和名コード</summary>
        public static readonly string EnvMcCh1UpperAlarmLevelSettingSet = cg.cmt();
        /// <summary>環境測定MC Ch1下限警報値設定 送信和名コード</summary>
        public static readonly string EnvMcCh1LowerAlarmLevelSettingSet = cg.cmu();
        /// <summary>環境測定MC Ch2上限警報値設定 送信和名コード</summary>
        public static readonly string EnvMcCh2UpperAlarmLevelSettingSet = cg.cmv();
        /// <summary>環境測定MC Ch2下限警報値設定 送信和名コード</summary>
        public static readonly string EnvMcCh2LowerAlarmLevelSettingSet = cg.cmw();
        /// <summary>インターロック温度センサ上下限値の変更 送信和名コード</summary>
        public static readonly string OldEnvMcInterlockSettingSet = cg.cmx();
        /// <summary>温度域制御時の温度設定値 送信和名コード</summary>
        public static readonly string ModeTempSettingSet = cg.cmy();
        /// <summary>ディジタル温度設定値 送信和名コード</summary>
        public static readonly string DigitalSettingSet = cg.cmz();
        /// <summary>日付時間の設定 送信和名コード</summary>
        public static readonly string DateTimeSet = cg.cna();
        /// <summary>運転要求の設定 送信和名コード</summary>
        public static readonly string DriveOpeSet = cg.aug();
        /// <summary>運転モードの設定 送信和名コード</summary>
        public static readonly string DriveModeSet = cg.auh();
        /// <summary>風量設定値の設定 送信和名コード</summary>
        public static readonly string FanSet = cg.auk();
        /// <summary>ダンパー要求の設定 送信和名コード</summary>
        public static readonly string DamperSet = cg.cnb();
        /// <summary>加湿要求の設定 送信和名コード</summary>
        public static readonly string HumidifierSet = cg.cnc();
        /// <summary>外気冷房の設定 送信和名コード</summary>
        public static readonly string AcOperationSet = cg.cnd();
        /// <summary>省エネ制御の設定 送信和名コード</summary>
        public static readonly string CapacitySaveSet = cg.cne();
        /// <summary>外調レベルの設定 送信和名コード</summary>
        public static readonly string OcLevSet = cg.cnf();
        /// <summary>給排気機器レベルの設定 送信和名コード</summary>
        public static readonly string SvLevLevelSet = cg.cnf();
        /// <summary>初期化モードの設定 送信和名コード</summary>
        public static readonly string InitailizeModeSet = cg.cng();
        /// <summary>高低差の設定 送信和名コード</summary>
        public static readonly string HeightDiffSet = cg.cnh();
        /// <summary>機種固有機能(換気設備のデマンド機能)の設定 送信和名コード</summary>
        public static readonly string PowerSavingStateSet = cg.cni();
        /// <summary>空気質インターロック装置制御要求の設定 送信和名コード</summary>
        public static readonly string AirInterlockingDeviceControl = cg.aug();
        /// <summary>外調運転禁止の設定 送信和名コード</summary>
        public static readonly string OperationProhibition = cg.cnj();
        /// <summary>ソフトデマンド機能のデマンドレベルの設定 送信和名コード</summary>
        public static readonly string SoftPowerSaveLevelSet = cg.cnk();
        /// <summary>調温BCレベルの設定 送信和名コード</summary>
        public static readonly string BcLevSet = cg.cnf();
        /// <summary>調温BC給排気機器レベルの設定 送信和名コード</summary>
        public static readonly string BcSvSet = cg.cnl();
        /// <summary>全熱交換換気機VAV制御の設定 送信和名コード</summary>
        public static readonly string VavControlSet = cg.cnm();
        /// <summary>室内IC機器レベルの設定 送信和名コード</summary>
        public static readonly string IcLevSet = cg.cnf();
        /// <summary>外調運転制御要求の設定 送信和名コード</summary>
        public static readonly string OcOperationControl = cg.cnn();
        /// <summary>DC出力端子(ON/OFF)操作の設定 送信和名コード</summary>
        public static readonly string DcOutputOperation = cg.auf();
        /// <summary>機器流量レベル(Hz)設定 送信和名コード</summary>
        public static readonly string CompFrequencySet = cg.cno();
        /// <summary>測定MC光量設定 送信和名コード</summary>
        public static readonly string OldMeasMcPhotocalorieSet = cg.cnp();
        /// <summary>異常警報履歴のクリアの送信和名コード</summary>
        public static readonly string LimitAlarmHistoryClear = cg.cnq();
        /// <summary>インターロック履歴リセットの送信和名コード</summary>
        public static readonly string InterlockHistoryReset = cg.cnr();
        /// <summary>稼動時間のリセットの送信和名コード</summary>
        public static readonly string OperationTimeReset = cg.cns();
        /// <summary>異常履歴のクリアの送信和名コード</summary>
        public static readonly string ErrorHistoryClear = cg.cnt();
        /// <summary>バージョン情報監視和名コード</summary>
        public static readonly string VersionMon = cg.bvd();
        /// <summary>運転状態監視(室外ユニット)和名コード</summary>
        public static readonly string M3OperationMon = cg.cnu();
        /// <summary>バージョン情報監視和名コード</summary>
        public static readonly string VersionMonMemory = cg.bve();
        /// <summary>ディップSW監視和名コード</summary>
        public static readonly string DipSWMonMemory = cg.cnv();
        /// <summary>ディップSW監視(IC)和名コード</summary>
        public static readonly string DipSWICMon = cg.bus();
        /// <summary>ディップSW監視(MC/BC/BS)和名コード</summary>
        public static readonly string DipSWBCBSMon = cg.bus();
        /// <summary>ディップSW監視(AU/BU)和名コード</summary>
        public static readonly string DipSWAUBUMon = cg.bus();
        /// <summary>ディップスイッチ情報監視和名コード</summary>
        public static readonly string FcuSWMon = cg.cnw();
        /// <summary>フィルター交換タイマーリセット送信和名コード</summary>
        public static readonly string FilterResetSet = cg.cnx();
        /// <summary>積算給水量リセット送信和名コード</summary>
        public static readonly string WaterResetSet = cg.cny();
        /// <summary>M3自動演算要求送信和名コード</summary>
        public static readonly string SelfCheckM3Set = cg.cnz();
        /// <summary>MC/BC 記憶許可状態監視 受信和名コード</summary>
        public static readonly string MemoryMon = cg.cnu();
        /// <summary>点検用DVモード(M-NET→SYSTEM)監視</summary>
        public static readonly string G50ErrorReportTest = cg.coa();
        /// <summary>異常リセット送信和名コード</summary>
        public static readonly string ResetAbnormality = cg.cob();
        /// <summary>アドレス登録送信和名コード</summary>
        public static readonly string ContactAssignmentSet = cg.coc();
        /// <summary>接続情報監視和名コード</summary>
        public static readonly string ConnectInfoMon = cg.cod();
        /// <summary>グループ監視和名コード</summary>
        public static readonly string GroupMon = cg.coe();
        /// <summary>ユニット属性グループ機能対応カウント監視（ビル用マルチ）和名コード</summary>
        public static readonly string UnitAtrMon = cg.cdr();
        /// <summary>定格能力監視（室内機）和名コード</summary>
        public static readonly string CapacityMon = cg.cof();
        /// <summary>分岐分類監視（室内機）和名コード</summary>
        public static readonly string BunkiMon = cg.cog();
        /// <summary>IC機能監視（室内機）和名コード</summary>
        public static readonly string ICFunctionMon = cg.coh();
        /// <summary>LC容量監視（インターフェース）和名コード</summary>
        public static readonly string LcCapacityMon = cg.coi();
        /// <summary>室内ユニット機能_監視和名コード</summary>
        public static readonly string IndoorUnitFunctionMon = cg.coj();
        /// <summary>省エネ対応判定監視和名コード</summary>
        public static readonly string IsSupportedPowerSaveMon = cg.cdr();
        /// <summary>インターロック運転モード設定監視和名コード</summary>
        public static readonly string InterlockOperationModeMon = cg.cok();
        /// <summary>インターロック時間間隔設定監視和名コード</summary>
        public static readonly string InterlockIntervalMon = cg.col();
        /// <summary>インターロックMN-NET接点機器運転設定監視和名コード</summary>
        public static readonly string InterlockMNetOperationMon = cg.com();
        /// <summary>インターロック運用指令先機器設定監視和名コード</summary>
        public static readonly string InterlockOperationCmdMon = cg.con();
        /// <summary>インターロック異常電話先報告設定監視和名コード</summary>
        public static readonly string InterlockErrorReportSettingMon = cg.coo();
        /// <summary>インターロックDC接点入力機器運転設定監視和名コード</summary>
        public static readonly string InterlockContactOperationMon = cg.cop();
        /// <summary>DIO入出力の区分変更 監視和名コード</summary>
        public static readonly string OldMcIOClassificationMon = cg.coq();
        /// <summary>測定MC時間帯設定 監視和名コード</summary>
        public static readonly string OldMeasMcTimeZoneSettingMon = cg.cor();
        /// <summary>室内ユニット機能_設定監視和名コード</summary>
        public static readonly string SetICFunctionItemMonitorReq = cg.coj();
        /// <summary>コントローラ機能監視 和名コード</summary>
        public static readonly string ControllerFunctionMon = cg.cos();
        /// <summary>グループ機能監視 和名コード </summary>
        public static readonly string GroupFunctionMon = cg.cot();
        /// <summary>温度範囲監視 和名コード</summary>
        public static readonly string ICTempRangeMon = cg.cou();
        /// <summary>空調機応用ユニット監視設定_監視 和名コード</summary>
        public static readonly string AHCSetupFunctionModeSettingMon = cg.cov();
        /// <summary>空調機応用ユニット機種設定_監視 和名コード</summary>
        public static readonly string AHCKishiSettingMon = cg.cow();
        /// <summary>リモートI/O機能名称の変更1_監視 和名コード</summary>
        public static readonly string AHCNameSetting1Mon = cg.cox();
        /// <summary>リモートI/O機能名称の変更2_監視 和名コード</summary>
        public static readonly string AHCNameSetting2Mon = cg.coy();
        /// <summary>リモートI/O機能名称の変更3_監視 和名コード</summary>
        public static readonly string AHCNameSetting3Mon = cg.coz();
        /// <summary>リモートI/O機能名称の変更4_監視 和名コード</summary>
        public static readonly string AHCNameSetting4Mon = cg.cpa();
        /// <summary>リモートI/O入出力機能変更_監視 和名コード</summary>
        public static readonly string AHCRemoteIOChangeSettingMon = cg.cpb();
        /// <summary>リモートI/O入出力機能詳細_監視 和名コード</summary>
        public static readonly string AHCRemoteIODetailSettingMon = cg.cpc();
        /// <summary>需要制御H/I受信ｱﾄﾞﾚｽ設定 和名コード</summary>
        public static readonly string DemandIFAddressSettingMon = cg.cpd();
        /// <summary>リモートI/Oセッティングステータス 和名コード</summary>
        public static readonly string AHCRemoteIOSettingStatusMon = cg.cpe();
        /// <summary>温度設定値監視 和名コード</summary>
        public static readonly string TempObjMon = cg.cpf();
        /// <summary>環境測定MC Ch1計測レンジ設定 監視和名コード</summary>
        public static readonly string EnvMcCh1MeasurementRangeMon = cg.cpg();
        /// <summary>環境測定MC Ch2計測レンジ設定 監視和名コード</summary>
        public static readonly string EnvMcCh2MeasurementRangeMon = cg.cph();
        /// <summary>環境測定MC Ch1上限警報値設定 監視和名コード</summary>
        public static readonly string EnvMcCh1UpperAlarmLevelSettingMon = cg.cpi();
        /// <summary>環境測定MC Ch1下限警報値設定 監視和名コード</summary>
        public static readonly string EnvMcCh1LowerAlarmLevelSettingMon = cg.cpj();
        /// <summary>環境測定MC Ch2上限警報値設定 監視和名コード</summary>
        public static readonly string EnvMcCh2UpperAlarmLevelSettingMon = cg.cpk();
        /// <summary>環境測定MC Ch2下限警報値設定 監視和名コード</summary>
        public static readonly string EnvMcCh2LowerAlarmLevelSettingMon = cg.cpl();
        /// <summary>インターロック計測レンジ監視 和名コード</summary>
        public static readonly string InterlockMeasurementRangeMon = cg.cpg();
        /// <summary>インターロック温度センサ上限値設定監視 和名コード</summary>
        public static readonly string InterlockSensorAlarmUpperLevelMon = cg.cpi();
        /// <summary>インターロック温度センサ下限値設定監視 和名コード</summary>
        public static readonly string InterlockSensorAlarmLowerLevelMon = cg.cpj();
        /// <summary>インターロック温度センサ上下限値設定 監視和名コード</summary>
        public static readonly string OldEnvMcInterlockSettingMon = cg.cpm();
        /// <summary>温度域制御時の温度設定値 監視和名コード</summary>
        public static readonly string ModeTempObjMon = cg.cpn();
        /// <summary>ディジタル温度設定値 監視和名コード</summary>
        public static readonly string DigitalSettingMon = cg.cpo();
        /// <summary>需要制御レベル設定 監視和名コード</summary>
        public static readonly string DemandIFSettingMon = cg.cpp();
        /// <summary>時刻の監視 監視和名コード</summary>
        public static readonly string ClockMon = cg.cpq();
        /// <summary>運転の監視 監視和名コード</summary>
        public static readonly string OperationMon = cg.cpr();
        /// <summary>運転モードの監視 監視和名コード</summary>
        public static readonly string ModeMon = cg.cps();
        /// <summary>加湿要求の監視 監視和名コード</summary>
        public static readonly string HumidOpeMon = cg.cpt();
        /// <summary>風量設定値の監視 監視和名コード</summary>
        public static readonly string WindValueMon = cg.cpu();
        /// <summary>ダンパー開度の監視 監視和名コード</summary>
        public static readonly string DumperOpeMon = cg.cpv();
        /// <summary>空気質インターロック装置制御出力の監視 監視和名コード</summary>
        public static readonly string AirOpareteMon = cg.cpw();
        /// <summary>高低差の監視 監視和名コード</summary>
        public static readonly string HeightDiffMon = cg.cpx();
        /// <summary>機種固有機能(換気設備のデマンド機能)の監視 監視和名コード</summary>
        public static readonly string PowerSavingStateMon = cg.cpy();
        /// <summary>外調装置運転禁止中の監視 監視和名コード</summary>
        public static readonly string OperationProhibitionMon = cg.cpz();
        /// <summary>外調運転制御許可の監視 監視和名コード</summary>
        public static readonly string AirOperationStatusMon = cg.cpr();
        /// <summary>ソフトデマンド機能のデマンドレベルの監視 監視和名コード</summary>
        public static readonly string SoftPowerSaveLevelMon = cg.cqa();
        /// <summary>室内IC機器レベルの監視 監視和名コード</summary>
        public static readonly string IcLevMon = cg.cqb();
        /// <summary>調温BC給排気機器レベル(0～100%)の監視 監視和名コード</summary>
        public static readonly string BcSvMon = cg.cqc();
        /// <summary>調温BCレベルの監視 監視和名コード</summary>
        public static readonly string BcLevMon = cg.cqb();
        /// <summary>外調運転の監視 監視和名コード</summary>
        public static readonly string LcOperationMon = cg.cqd();
        /// <summary>外調レベルの監視 監視和名コード</summary>
        public static readonly string OcLevMon = cg.cqb();
        /// <summary>給排気機器レベル(0～4)の監視 監視和名コード</summary>
        public static readonly string SvLevLevelMon = cg.cqb();
        /// <summary>DC入力端子(ON/OFF情報)の監視 監視和名コード</summary>
        public static readonly string DcInputOperationMon = cg.cqe();
        /// <summary>DO出力端子(ON/OFF)の監視 監視和名コード</summary>
        public static readonly string OldEnvMcGeneralPurposeOutputMon = cg.cqf();
        /// <summary>汎用入力(ON/OFF)状態の監視 監視和名コード</summary>
        public static readonly string GeneralPurposeInputMon = cg.cqg();
        /// <summary>DC出力端子(ON/OFF)の監視 監視和名コード</summary>
        public static readonly string DcOutputOperationMon = cg.cqh();
        /// <summary>リモートI/O入力ポートステータスの監視 監視和名コード</summary>
        public static readonly string AHCInputPortStatusMon = cg.cqi();
        /// <summary>リモートI/O出力ポートステータス 監視和名コード</summary>
        public static readonly string AHCOutputPortStatusMon = cg.cqj();
        /// <summary>機器流量レベル(Hz)の監視 監視和名コード</summary>
        public static readonly string CompFrequencyStatusMon = cg.cqk();
        /// <summary>運転状態(インターフェース)監視 監視和名コード</summary>
        public static readonly string OperationStatusMon = cg.cql();
        /// <summary>温度(回収温度)監視 監視和名コード</summary>
        public static readonly string TempAirMon = cg.cqm();
        /// <summary>運転状態(空調機応用ユニット)監視 監視和名コード</summary>
        public static readonly string OperationStatusMon1 = cg.cql();
        /// <summary>直流入力端子(ON/OFF情報)状態監視 監視和名コード</summary>
        public static readonly string DcOperationTimeMon = cg.cqn();
        /// <summary>環境測定MCの計測値 監視和名コード</summary>
        public static readonly string EnvMcMeasuredValueMon = cg.cqo();
        /// <summary>測定MC光量の監視 監視和名コード</summary>
        public static readonly string OldMeasMcPhotocalorieMon = cg.cqp();
        /// <summary>環境測定MC状態 監視和名コード</summary>
        public static readonly string OldEnvMcMeasurementMon = cg.cqq();
        /// <summary>異常警報履歴監視 監視和名コード</summary>
        public static readonly string LimitAlarmHistoryMon = cg.cqr();
        /// <summary>インターロック履歴監視 監視和名コード</summary>
        public static readonly string InterlockHistoryMon = cg.cqs();
        /// <summary>インターロック温度 監視和名コード</summary>
        public static readonly string AHCEnvironmentalMeasurementMon = cg.cqq();
        /// <summary>リモートI/O出力アナログステータス 監視和名コード</summary>
        public static readonly string AHCOutputAnalogStatusMon = cg.cqt();
        /// <summary>リモートI/Oステータス 監視和名コード</summary>
        public static readonly string AHCRemoteIOStatusMon = cg.cqu();
        /// <summary>異常履歴監視 監視和名コード</summary>
        public static readonly string ErrorHistoryMon = cg.cqv();
        /// <summary>保守アプリ共通からのコマンド監視 監視和名コード</summary>
        public static readonly string MtCommandMon = cg.bzb();
        /// <summary>異常履歴チャネル監視 監視和名コード</summary>
        public static readonly string ErrorHistoryMonCH = cg.cqw();
        /// <summary>異常履歴発生時刻監視 監視和名コード</summary>
        public static readonly string ErrorHistoryMonTime = cg.cqw();
        /// <summary>スイッチ監視 監視和名コード</summary>
        public static readonly string SwitchMon = cg.cqx();
        /// <summary>ディップスイッチ1監視 監視和名コード</summary>
        public static readonly string DipSwitch1Mon = cg.cqy();
        /// <summary>ディップスイッチ2監視 監視和名コード</summary>
        public static readonly string DipSwitch2Mon = cg.cqz();
        /// <summary>運転状態監視(OC) 監視和名コード</summary>
        public static readonly string OperationStatusOCMon = cg.cra();
        /// <summary>圧縮機積算時間監視  監視和名コード</summary>
        public static readonly string CompTimeMon = cg.crb();
        /// <summary>機種ID情報監視  監視和名コード</summary>
        public static readonly string KisyuIdMon = cg.crc();
        /// <summary>デマンド機能対応判定  監視和名コード</summary>
        public static readonly string JudgeTrafficReductionCommandSupportedMon = cg.bxb();
        /// <summary>保守アプリ機能判定  監視和名コード</summary>
        public static readonly string MtFunctionIdentifyMon = cg.bxb();
        /// <summary>一括監視対応判定  監視和名コード</summary>
        public static readonly string JudgeLumpMonEnabledMon = cg.bxb();
        /// <summary>共通処理時の送信種別記憶  監視和名コード</summary>
        public static readonly string CommandTypeMon = cg.crd();
        /// <summary>共通処理時の送信機器記憶  監視和名コード</summary>
        public static readonly string UnitTypeMon = cg.cre();
        /// <summary>IC対応・機器対応  監視和名コード</summary>
        public static readonly string IsNewICMon = cg.bxb();
        /// <summary>マルチの機種情報  監視和名コード</summary>
        public static readonly string AirMultiKisyuInfoMon = cg.crc();
        /// <summary>目標温度モニター要求  監視和名コード</summary>
        public static readonly string TargetTempMonReq = cg.cqy();
        /// <summary>デバッグデータ監視  監視和名コード</summary>
        public static readonly string DebugDataMon = cg.crf();
        /// <summary>ユニット種類選択監視  監視和名コード</summary>
        public static readonly string SlimAReibaiTypeMon = cg.crg();
        /// <summary>Slim用異常履歴発生情報監視 監視和名コード</summary>
        public static readonly string SlimAErrorHistoryMon = cg.cqw();
        /// <summary>ディップスイッチ9～16監視  監視和名コード</summary>
        public static readonly string DipSWHBMon = cg.cqx();
        /// <summary>風量設定の監視  監視和名コード</summary>
        public static readonly string VavWindMon = cg.cra();
        /// <summary>自動演算(M4)  監視和名コード</summary>
        public static readonly string SelfCheckM4Set = cg.bzb();
        /// <summary>FU機能設定値  監視和名コード</summary>
        public static readonly string FuFunctionSettingMon = cg.cqy();
        /// <summary>EC以外の接続情報監視  監視和名コード</summary>
        public static readonly string EcConnectInfo1Mon = cg.crh();
        /// <summary>EC接続情報監視  監視和名コード</summary>
        public static readonly string EcConnectInfo2Mon = cg.cri();
        /// <summary>常用条件監視(除加湿)  監視和名コード</summary>
        public static readonly string Joui1Mon = cg.crj();
        /// <summary>常用条件監視(加湿)  監視和名コード</summary>
        public static readonly string Joui2Mon = cg.crk();
        /// <summary>使用条件監視(除加湿)  監視和名コード</summary>
        public static readonly string Joui3Mon = cg.crl();
        /// <summary>使用条件監視(加湿)  監視和名コード</summary>
        public static readonly string Joui4Mon = cg.crm();
        /// <summary>依頼条件監視  監視和名コード</summary>
        public static readonly string Joui5Mon = cg.crn();
        /// <summary>異常履歴発生情報監視 監視和名コード</summary>
        public static readonly string AbnormalityCodeMon = cg.cqv();
        /// <summary>ハードウェア情報監視(SET基板) 監視和名コード</summary>
        public static readonly string HardWareMon = cg.cro();

        /// <summary>アドレス情報監視 監視和名コード</summary>
        public static readonly string ContactAssignmentMon = cg.crf();

        /// <summary>ディップスイッチ監視 監視和名コード</summary>
        public static readonly string DipSwitchMon = cg.crp();

        /// <summary>Pt100検出監視 監視和名コード</summary>
        public static readonly string Pt100DetectionMon = cg.crq();
        /// <summary>MB風量値監視 監視和名コード</summary>
        public static readonly string MBWindValueMon = cg.crr();
        /// <summary>DIF基板ソフトバージョン監視 監視和名コード</summary>
        public static readonly string DIFVerisonMon = cg.cri();
        /// <summary>測定単位設定監視 監視和名コード</summary>
        public static readonly string MeasureUnitSetMon = cg.crs();
        /// <summary>測定履歴監視 監視和名コード</summary>
        public static readonly string MeasureHistoryMon = cg.crt();
        /// <summary>測定MC機種属性設定監視 監視和名コード</summary>
        public static readonly string MeasMcAttrSettingMon = cg.cru();
        /// <summary>測定MC履歴保存間隔設定監視 監視和名コード</summary>
        public static readonly string MeasMcHistoryIntervalSettingMon = cg.crv();
        /// <summary>測定MC校正日数監視 監視和名コード</summary>
        public static readonly string MeasMcAdjustmentDaySettingMon = cg.crw();
        /// <summary>測定MCの計測値（電流値Aまたは、使用電力kW）監視 監視和名コード</summary>
        public static readonly string MeasMcMeasuredValueMon = cg.crx();
        /// <summary>測定MCの計測値（パルス値）監視 監視和名コード</summary>
        public static readonly string MeasMcPulseValueMon = cg.cry();
        /// <summary>測定MCの計測値 監視和名コード</summary>
        public static readonly string MeasMcCh1Core1to3ValueMon = cg.crz();
        /// <summary>測定MCの計測値 監視和名コード</summary>
        public static readonly string MeasMcCh1Core4to5ValueMon = cg.csa();
        /// <summary>測定MCの計測値 監視和名コード</summary>
        public static readonly string MeasMcCh2Core1to3ValueMon = cg.csb();
        /// <summary>測定MCの計測値 監視和名コード</summary>
        public static readonly string MeasMcCh2Core4to5ValueMon = cg.csc();
        /// <summary>測定MCの計測値 監視和名コード</summary>
        public static readonly string MeasMcCh3Core1to3ValueMon = cg.csd();
        /// <summary>測定MCの計測値 監視和名コード</summary>
        public static readonly string MeasMcCh3Core4to5ValueMon = cg.cse();
        /// <summary>測定MCの計測値 監視和名コード</summary>
        public static readonly string MeasMcCh4Core1to3ValueMon = cg.csf();
        /// <summary>測定MCの計測値 監視和名コード</summary>
        public static readonly string MeasMcCh4Core4to5ValueMon = cg.csg();
        /// <summary>積算電力履歴監視 監視和名コード</summary>
        public static readonly string PowerHistoryMon = cg.csh();
        /// <summary>パルス出力端子履歴監視 監視和名コード</summary>
        public static readonly string PulseUnitHistoryMon = cg.csi();
        /// <summary>測定MC時間指定設定監視 監視和名コード</summary>
        public static readonly string MeasMcChargeTimeZoneMon = cg.csj();

        // Parts of commands the command set uses that are not declared in the tree. Their codes
        // are not given, so each reads as empty text like the cg codes above.
        public static readonly string BcSvMon_FlagNone = string.Empty;
        /// <summary>
        /// Like every field in this block, this one is assigned by the type initializer only after
        /// all the cg calls above it have run, in textual order. Reading even one of these directly
        /// set values therefore still runs those calls the first time the class is touched.
        /// </summary>
        public static readonly string CapacitySaveSet_Flag = string.Empty;
        public static readonly string ContactAssignmentMon_Flag = string.Empty;
        public static readonly string ContactAssignmentSet_Flag = string.Empty;
        public static readonly string DataNotDefined_Flag = string.Empty;
        /// <summary>
        /// The DcOperationTimeMon_ fields share a prefix with DcOperationTimeMon, which is set from
        /// cg.cqn(). The code links them only by name and derives neither value from the other, so
        /// changing DcOperationTimeMon leaves these untouched.
        /// </summary>
        public static readonly string DcOperationTimeMon_FlagDcOperationTime = string.Empty;
        public static readonly string DcOperationTimeMon_FlagIndexFormat = string.Empty;
        public static readonly string DcOperationTimeMon_FlagInputOperationTimeSummaryCurrent = string.Empty;
        public static readonly string DcOperationTimeMon_FlagInputOperationTimeToday = string.Empty;
        public static readonly string DcOperationTimeMon_FlagNone = string.Empty;
        public static readonly string DcOutputOperation_Padding = string.Empty;
        /// <summary>
        /// These EnvMc fields carry no channel number in their names, unlike the Ch1 and Ch2 fields
        /// above that are set from cg, such as EnvMcCh1MeasurementRangeSet. No code here ties one
        /// group to the other.
        /// </summary>
        public static readonly string EnvMcLowerUpperAlarmLevelSettingClear_Flag = string.Empty;
        public static readonly string EnvMcLowerUpperAlarmLevelSettingSet_Flag = string.Empty;
        public static readonly string EnvMcMeasurementRangeClearSet_Flag = string.Empty;
        public static readonly string EnvMcMeasurementRangeClearSet_Operand = string.Empty;
        public static readonly string EnvMcMeasurementRangeSet_Flag = string.Empty;
        public static readonly string ErrorHistoryMon_Flag = string.Empty;
        public static readonly string FunctionSettingUlDl = string.Empty;
        public static readonly string HexFormat = string.Empty;
        /// <summary>
        /// The two InterlockHistoryReset_ fields are independent of InterlockHistoryReset, which is
        /// set from cg.cnr(). Each field gets its own value in the initializer, and renaming either
        /// one does not affect the other.
        /// </summary>
        public static readonly string InterlockHistoryReset_FlagDdc = string.Empty;
        public static readonly string InterlockHistoryReset_FlagMc = string.Empty;
        /// <summary>
        /// The InterlockInterval_, InterlockMNetOperation_, InterlockOperationCmd_ and
        /// InterlockOperationMode_ fields sit beside the cg-initialized Set and Mon fields of the
        /// same stems. Because these are static readonly fields rather than const, none of them can
        /// appear as a case label in a switch, as an attribute argument or as a default parameter
        /// value.
        /// </summary>
        public static readonly string InterlockInterval_CmdHeaderSecond = string.Empty;
        public static readonly string InterlockMNetOperation_CmdFooterLongReset = string.Empty;
        public static readonly string InterlockMNetOperation_CmdHeaderSixth = string.Empty;
        public static readonly string InterlockMNetOperation_CmdHeaderThird = string.Empty;
        public static readonly string InterlockOperationCmd_CmdHeaderFourth = string.Empty;
        public static readonly string InterlockOperationMode_CmdPadding = string.Empty;
        public static readonly string MeasMcChCoreHistory_Flag = string.Empty;
        public static readonly string MeasMcChCore_Flag = string.Empty;
        /// <summary>
        /// The seven MeasMcChargeTimeZoneMon_ fields, one per weekday name, are separate fields
        /// beside MeasMcChargeTimeZoneMon, which is set from cg.csj(). Each weekday field is read
        /// by its own name, so code that walks the days has to list them explicitly. No collection
        /// or index ties them together.
        /// </summary>
        public static readonly string MeasMcChargeTimeZoneMon_FlagFriday = string.Empty;
        public static readonly string MeasMcChargeTimeZoneMon_FlagMonday = string.Empty;
        public static readonly string MeasMcChargeTimeZoneMon_FlagSaturday = string.Empty;
        public static readonly string MeasMcChargeTimeZoneMon_FlagSunday = string.Empty;
        public static readonly string MeasMcChargeTimeZoneMon_FlagThursday = string.Empty;
        public static readonly string MeasMcChargeTimeZoneMon_FlagTuesday = string.Empty;
        public static readonly string MeasMcChargeTimeZoneMon_FlagWednesday = string.Empty;
        public static readonly string MtDataIdentifyMon_Query = string.Empty;
        public static readonly string OldEnvMcInterlockSetting_DataInvalidCh5 = string.Empty;
        public static readonly string OldEnvMcInterlockSetting_DataInvalidCh6to9 = string.Empty;
        public static readonly string OldEnvMcInterlockSetting_DataInvalidChsOver = string.Empty;
        public static readonly string OldEnvMcInterlockSetting_FlagCh5Upper = string.Empty;
        public static readonly string OldEnvMcInterlockSetting_FlagCmdHeaderThird = string.Empty;
        /// <summary>
        /// The OldMcIOClassification_ fields are unrelated in code to OldMcIOClassificationSet and
        /// OldMcIOClassificationMon, which are set from cg.cmh() and cg.coq(). The shared stem is
        /// the only link between them.
        /// </summary>
        public static readonly string OldMcIOClassification_DeviceCalorie = string.Empty;
        public static readonly string OldMcIOClassification_DeviceGas = string.Empty;
        public static readonly string OldMcIOClassification_DevicePower100V = string.Empty;
        public static readonly string OldMcIOClassification_DevicePower200V = string.Empty;
        public static readonly string OldMcIOClassification_DeviceWater = string.Empty;
        public static readonly string OldMcIOClassification_DeviceWhole100V = string.Empty;
        public static readonly string OldMcIOClassification_DeviceWhole200V = string.Empty;
        public static readonly string OldMcIOClassification_IoTypeAPulse = string.Empty;
        public static readonly string OldMcIOClassification_IoTypeCPulse = string.Empty;
        public static readonly string OldMcIOClassification_IoTypeNoUse = string.Empty;
        public static readonly string OldMcIOClassification_Undefined = string.Empty;
        public static readonly string OldMeasMcPhotocalorieSet_Flag = string.Empty;
        public static readonly string OldMeasMcPhotocalorie_IntegerFormat = string.Empty;
        public static readonly string OperationProhibition_Padding = string.Empty;
        public static readonly string OperationTimeReset_Flag = string.Empty;
        /// <summary>
        /// The PulseUnit_ fields have no field without a suffix to go with them in this class.
        /// PulseUnitHistoryMon, set from cg.csi(), is the nearest name, and the code does not
        /// connect them.
        /// </summary>
        public static readonly string PulseUnit_KWhAll = string.Empty;
        public static readonly string PulseUnit_KWhPower = string.Empty;
        public static readonly string PulseUnit_Liter = string.Empty;
        public static readonly string PulseUnit_M3 = string.Empty;
        public static readonly string PulseUnit_Mcal = string.Empty;
        public static readonly string PulseUnit_Undefined = string.Empty;
        /// <summary>
        /// The SvLevLevelSet_ fields share a stem with SvLevLevelSet. That field is set from
        /// cg.cnf(), as are OcLevSet, BcLevSet and IcLevSet, so the stem alone does not identify
        /// which of those four the code reads alongside these fields.
        /// </summary>
        public static readonly string SvLevLevelSet_Flag1 = string.Empty;
        public static readonly string SvLevLevelSet_Flag2Fixed = string.Empty;
        public static readonly string SvLevLevelSet_Flag2Variable = string.Empty;
        public static readonly string UlDl = string.Empty;
        public static readonly string Zero = string.Empty;
        /// <summary>
        /// From here on, the names carry no underscore suffix, and none of them repeats a name
        /// declared earlier in the class. C# forbids two members with the same name in one class,
        /// including across the parts of a partial class, so any new cg-initialized field with one
        /// of these names would fail to compile until one of the two is removed.
        /// </summary>
        public static readonly string BcGeneralPurposeMon = string.Empty;
        public static readonly string FunctionIdentifyMon = string.Empty;
        public static readonly string FWUpdateTypeMon = string.Empty;
        public static readonly string GasAlarmPairing = string.Empty;
        public static readonly string GasAlarmPairingSetting = string.Empty;
        public static readonly string GroupNoSetting = string.Empty;
        public static readonly string IDCodeMon = string.Empty;
        public static readonly string InterlockMon = string.Empty;
        public static readonly string MaintenanceCommand9501 = string.Empty;
        public static readonly string MonitorTargetCommandMon = string.Empty;
        public static readonly string NewMemoryDipSWMon = string.Empty;
        public static readonly string OCFunctionMon = string.Empty;
        public static readonly string OCFunctionSetting = string.Empty;
        public static readonly string OperationLumpMonitor = string.Empty;
        public static readonly string OperationTimeSet = string.Empty;
        public static readonly string OuterInputMon2 = string.Empty;
        public static readonly string PairingSettingMon = string.Empty;
        public static readonly string PairingStatusMon = string.Empty;
        public static readonly string ParameterMon = string.Empty;
        public static readonly string ParameterSetting = string.Empty;
        public static readonly string PowerStatusMon = string.Empty;
        public static readonly string PreErrorDataMonitor = string.Empty;
        public static readonly string RefrigerantTempMon = string.Empty;
        public static readonly string ShutOffValveMon = string.Empty;
        public static readonly string SlightBurnInspect = string.Empty;
        public static readonly string SlightBurnInspectMon = string.Empty;
        public static readonly string StartupCountSet = string.Empty;
        public static readonly string SvGeneralPurposeMon = string.Empty;
        public static readonly string SvStateMon = string.Empty;
        public static readonly string WaterSupplySysOpeMon = string.Empty;
        public static readonly string WaterSupplySysOpeSet = string.Empty;
        /// <summary>
        /// Callers can read these fields but not assign them. Any assignment outside a static
        /// constructor of this class is a compile error, because the fields are readonly.
        /// </summary>
        public static readonly string SerialNumberMon = string.Empty;
        public static readonly string UnitIdInfoWrite = string.Empty;
        public static readonly string UnitIdInfoWriteMon = string.Empty;
        public static readonly string UnitTypeInfMon = string.Empty;
        /// <summary>
        /// These last request names, like every field in this block, become fixed when the type
        /// initializer finishes and stay the same for the rest of the process. A value that has to
        /// change at run time therefore cannot be kept in any field of this class.
        /// </summary>
        public static readonly string DispPreErrorFrameReq = string.Empty;
        public static readonly string MonitorCommandReq3 = string.Empty;
        public static readonly string MonitorCommandReq4 = string.Empty;
        public static readonly string PreErrDataGroupClearReq = string.Empty;
        public static readonly string PreErrDataGroupSettingReq = string.Empty;
    }
    #endregion
}
