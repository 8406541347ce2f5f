
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command
{
    /// <summary>
    /// Mnet受信コマンドをまとめたクラス
    /// </summary>
    internal class MnetRecieveCommands
    {
        /// <summary>強制回転(制御)設定</summary>
        public static readonly string ForcedRotationSet = AddrManager0602.getInstance().GetRecvCmd(Address.ForcedRotationSet);

        /// <summary>室内ユニット機能(自動)設定</summary>
        public static readonly string IndoorUnitFunctionSet = AddrManager0602.getInstance().GetRecvCmd(Address.IndoorUnitFunctionSet);
        /// <summary>接続情報(変更)設定</summary>
        public static readonly string ConnectionInfoChangeSet = AddrManager0602.getInstance().GetRecvCmd(Address.ConnectionInfoChangeSet);
        /// <summary>割り当て1〜4 機能設定応答</summary>
        public static readonly string SetICFunctionItemSettingRes = AddrManager0602.getInstance().GetRecvCmd(Address.IndoorUnitFunctionSet);
        /// <summary>連結運転装置 運転モード設定</summary>
        public static readonly string InterlockOperationModeSet = AddrManager0602.getInstance().GetRecvCmd(Address.InterlockOperationModeSet);
        /// <summary>連結運転装置 間隔設定</summary>
        public static readonly string InterlockIntervalSet = AddrManager0602.getInstance().GetRecvCmd(Address.InterlockIntervalSet);
        /// <summary>連結運転装置 M-NET運転信号設定</summary>
        public static readonly string InterlockMNetOperationSet = AddrManager0602.getInstance().GetRecvCmd(Address.InterlockMNetOperationSet);
        /// <summary>連結運転装置 運転動作指令設定</summary>
        public static readonly string InterlockOperationCmdSet = AddrManager0602.getInstance().GetRecvCmd(Address.InterlockOperationCmdSet);
        /// <summary>連結運転装置 各種異常伝達設定</summary>
        public static readonly string InterlockErrorReportSettingSet = AddrManager0602.getInstance().GetRecvCmd(Address.InterlockErrorReportSettingSet);
        /// <summary>連結運転装置 接点運転設定</summary>
        public static readonly string InterlockContactOperationSet = AddrManager0602.getInstance().GetRecvCmd(Address.InterlockContactOperationSet);
        /// <summary>I/O装置 各接点信号割付(変更)設定</summary>
        public static readonly string OldMcIOClassificationSet = AddrManager0602.getInstance().GetRecvCmd(Address.OldMcIOClassificationSet);
        /// <summary>積算計測制御装置 積算時間(変更)設定</summary>
        public static readonly string OldMeasMcTimeZoneSettingSet = AddrManager0602.getInstance().GetRecvCmd(Address.OldMeasMcTimeZoneSettingSet);
        /// <summary>OC割り当て機能(設定)応答</summary>
        public static readonly string SetOCFunctionSettingRes = AddrManager0602.getInstance().GetRecvCmd(Address.SetOCFunctionSettingRes);

        /// <summary>AHC機能モード設定</summary>
        public static readonly string AHCSetupFunctionModeSetting = AddrManager0602.getInstance().GetRecvCmd(Address.AHCSetupFunctionModeSetting);
        /// <summary>AHC機種設定</summary>
        public static readonly string AHCKishuSetting = AddrManager0602.getInstance().GetRecvCmd(Address.AHCKishuSetting);
        /// <summary>盤No,名称設定(グループ1)</summary>
        public static readonly string AHCNameSetting1 = AddrManager0602.getInstance().GetRecvCmd(Address.AHCNameSetting1);
        /// <summary>盤No,名称設定(グループ2)</summary>
        public static readonly string AHCNameSetting2 = AddrManager0602.getInstance().GetRecvCmd(Address.AHCNameSetting2);
        /// <summary>盤No,名称設定(グループ3)</summary>
        public static readonly string AHCNameSetting3 = AddrManager0602.getInstance().GetRecvCmd(Address.AHCNameSetting3);
        /// <summary>盤No,名称設定(グループ4)</summary>
        public static readonly string AHCNameSetting4 = AddrManager0602.getInstance().GetRecvCmd(Address.AHCNameSetting4);
        /// <summary>リモートI/O接点割付(変更)設定</summary>
        public static readonly string AHCRemoteIOChangeSetting = AddrManager0602.getInstance().GetRecvCmd(Address.AHCRemoteIOChangeSetting);
        /// <summary>リモートI/O接点詳細(変更)設定</summary>
        public static readonly string AHCRemoteIODetailSetting = AddrManager0602.getInstance().GetRecvCmd(Address.AHCRemoteIODetailSetting);
        /// <summary>リモートI/O接点 モニタ設定モード設定</summary>
        public static readonly string AHCRemoteIOMonitorModeSetting = AddrManager0602.getInstance().GetRecvCmd(Address.AHCRemoteIOMonitorModeSetting);
        /// <summary>FX割付設定(変更)</summary>
        public static readonly string AHCFXPortChange = AddrManager0602.getInstance().GetRecvCmd(Address.AHCFXPortChange);
        /// <summary>FX詳細設定(変更)</summary>
        public static readonly string AHCFXDetailSetting = AddrManager0602.getInstance().GetRecvCmd(Address.AHCFXDetailSetting);
        /// <summary>FX計測レンジ設定(変更)</summary>
        public static readonly string AHCFXRangeSetting = AddrManager0602.getInstance().GetRecvCmd(Address.AHCFXRangeSetting);

        /// <summary>転送元ユニットソフトウェアVer転送</summary>
        public static readonly string FwTransferCommand1 = AddrManager0602.getInstance().GetRecvCmd(Address.FwTransferCommand1);
        /// <summary>転送対象ユニットソフトウェアVer転送</summary>
        public static readonly string FwTransferCommand2 = AddrManager0602.getInstance().GetRecvCmd(Address.FwTransferCommand2);
        /// <summary>ソフトウェア転送(DATEレスポンス)要求</summary>
        public static readonly string FwTransmit = AddrManager0602.getInstance().GetRecvCmd(Address.FwTransmit);

        /// <summary>グループ番号設定</summary>
        public static readonly string GroupNoSettting = AddrManager0602.getInstance().GetRecvCmd(Address.GroupNoSettting);
        /// <summary>モード温度(入力)設定応答</summary>
        public static readonly string SetModeTempSetRes = AddrManager0602.getInstance().GetRecvCmd(Address.SetModeTempSetRes);
        /// <summary>温度(入力)設定応答</summary>
        public static readonly string SetTempSetRes = AddrManager0602.getInstance().GetRecvCmd(Address.SetTempSetRes);
        /// <summary>外調計測制御装置 Ch1計測レンジ変更設定</summary>
        public static readonly string EnvMcCh1MeasurementRangeSet = AddrManager0602.getInstance().GetRecvCmd(Address.EnvMcCh1MeasurementRangeSet);
        /// <summary>外調計測制御装置 Ch2計測レンジ変更設定</summary>
        public static readonly string EnvMcCh2MeasurementRangeSet = AddrManager0602.getInstance().GetRecvCmd(Address.EnvMcCh2MeasurementRangeSet);
        /// <summary>外調計測制御装置 Ch1上限値警報レベル変更設定</summary>
        public static readonly string EnvMcCh1UpperAlarmLevelSettingSet = AddrManager0602.getInstance().GetRecvCmd(Address.EnvMcCh1UpperAlarmLevelSettingSet);
        /// <summary>外調計測制御装置 Ch1下限値警報レベル変更設定</summary>
        public static readonly string EnvMcCh1LowerAlarmLevelSettingSet = AddrManager0602.getInstance().GetRecvCmd(Address.EnvMcCh1LowerAlarmLevelSettingSet);
        /// <summary>外調計測制御装置 Ch2上限値警報レベル変更設定</summary>
        public static readonly string EnvMcCh2UpperAlarmLevelSettingSet = AddrManager0602.getInstance().GetRecvCmd(Address.EnvMcCh2UpperAlarmLevelSettingSet);
        /// <summary>外調計測制御装置 Ch2下限値警報レベル変更設定</summary>
        public static readonly string EnvMcCh2LowerAlarmLevelSettingSet = AddrManager0602.getInstance().GetRecvCmd(Address.EnvMcCh2LowerAlarmLevelSettingSet);
        /// <summary>外調計測制御(連結制御)装置 センシング連結先設定</summary>
        public static readonly string OldEnvMcInterlockSettingSet = AddrManager0602.getInstance().GetRecvCmd(Address.OldEnvMcInterlockSettingSet);
        /// <summary>デジタル入出力(入力)設定応答</summary>
        public static readonly string DigitalSettingSetResponse = AddrManager0602.getInstance().GetRecvCmd(Address.DigitalSettingSetResponse);
        /// <summary>パラメータ値入出力(入力)設定応答</summary>
        public static readonly string ParameterSettingSetResponse = AddrManager0602.getInstance().GetRecvCmd(Address.ParameterSettingSetResponse);
        /// <summary>日時設定</summary>
        public static readonly string DateTimeSet = AddrManager0602.getInstance().GetRecvCmd(Address.DateTimeSet);
        /// <summary>容量値保存設定</summary>
        public static readonly string CapacitySaveSet = AddrManager0602.getInstance().GetRecvCmd(Address.CapacitySaveSet);
        /// <summary>Imレベル返送モード</summary>
        public static readonly string InitailizeModeSet = AddrManager0602.getInstance().GetRecvCmd(Address.InitailizeModeSet);
        /// <summary>送水系温度情報供給システム動作設定</summary>
        public static readonly string WaterSupplySysOpeSet = AddrManager0602.getInstance().GetRecvCmd(Address.WaterSupplySysOpeSet);
        /// <summary>高低差設定</summary>
        public static readonly string HeightDiffSet = AddrManager0602.getInstance().GetRecvCmd(Address.HeightDiffSet);
        /// <summary>簡易省エネ運転状態設定</summary>
        public static readonly string PowerSavingStateSet = AddrManager0602.getInstance().GetRecvCmd(Address.PowerSavingStateSet);
        /// <summary>ソフト省エネレベル設定</summary>
        public static readonly string SoftPowerSaveLevelSetRes = AddrManager0602.getInstance().GetRecvCmd(Address.SoftPowerSaveLevelSetRes);
        /// <summary>操作内容設定応答</summary>
        public static readonly string DriveOpeSetRes = AddrManager0602.getInstance().GetRecvCmd(Address.DriveOpeSetRes);
        /// <summary>ドライブモード設定応答</summary>
        public static readonly string DriveModeSetRes = AddrManager0602.getInstance().GetRecvCmd(Address.DriveModeSetRes);
        /// <summary>加湿器設定応答</summary>
        public static readonly string HumidifierSetRes = AddrManager0602.getInstance().GetRecvCmd(Address.HumidifierSetRes);
        /// <summary>ダンパ設定応答</summary>
        public static readonly string DamperSetRes = AddrManager0602.getInstance().GetRecvCmd(Address.DamperSetRes);
        /// <summary>送風機設定応答</summary>
        public static readonly string FanSetRes = AddrManager0602.getInstance().GetRecvCmd(Address.FanSetRes);
        /// <summary>内部熱源機器 制御(DOAS以外)</summary>
        public static readonly string AirInterlockingDeviceControl = AddrManager0602.getInstance().GetRecvCmd(Address.AirInterlockingDeviceControl);
        /// <summary>運転禁止</summary>
        public static readonly string OperationProhibition = AddrManager0602.getInstance().GetRecvCmd(Address.OperationProhibition);
        /// <summary>内部熱源機器 制御(DOAS)</summary>
        public static readonly string DOASInterlockControlSetRes = AddrManager0602.getInstance().GetRecvCmd(Address.DOASInterlockControlSetRes);
        /// <summary>運転禁止設定応答</summary>
        public static readonly string OperationProhibitionSetRes = AddrManager0602.getInstance().GetRecvCmd(Address.OperationProhibitionSetRes);
        /// <summary>リブート命令要求応答</summary>
        public static readonly string RebootCommandRes = AddrManager0602.getInstance().GetRecvCmd(Address.RebootCommandRes);
        /// <summary>ソフトウェア書込み命令要求</summary>
        public static readonly string FwWriteCommand = AddrManager0602.getInstance().GetRecvCmd(Address.FwWriteCommand);

        /// <summary>IC制御レベル</summary>
        public static readonly string IcLevSet = AddrManager0602.getInstance().GetRecvCmd(Address.IcLevSet);
        /// <summary>OC制御レベル</summary>
        public static readonly string OcLevSet = AddrManager0602.getInstance().GetRecvCmd(Address.OcLevSet);
        /// <summary>BC系制御レベル</summary>
        public static readonly string BcLevSet = AddrManager0602.getInstance().GetRecvCmd(Address.BcLevSet);
        /// <summary>BC系制御SVフラグ</summary>
        public static readonly string BcSvSet = AddrManager0602.getInstance().GetRecvCmd(Address.BcSvSet);
        /// <summary>OC(Mコン以外)動作制御</summary>
        public static readonly string OcOperationControl = AddrManager0602.getInstance().GetRecvCmd(Address.OcOperationControl);
        /// <summary>DC出力(M3/Mコン)動作</summary>
        public static readonly string DcOutputOperation = AddrManager0602.getInstance().GetRecvCmd(Address.DcOutputOperation);
        /// <summary>換気設備 汎用ファン出力設定応答</summary>
        public static readonly string FanOutputControlRes = AddrManager0602.getInstance().GetRecvCmd(Address.FanOutputControlRes);
        /// <summary>風量固定設定応答</summary>
        public static readonly string WindLevelFixSetRes = AddrManager0602.getInstance().GetRecvCmd(Address.WindLevelFixSetRes);
        /// <summary>目標SHSC温度設定設定応答</summary>
        public static readonly string TargetSHSCSetRes = AddrManager0602.getInstance().GetRecvCmd(Address.TargetSHSCSetRes);
        /// <summary>SV-LEV設定変更応答</summary>
        public static readonly string ValveSetRes = AddrManager0602.getInstance().GetRecvCmd(Address.ValveSetRes);
        /// <summary>軽焼却(設定)応答</summary>
        public static readonly string SlightBurnInspectRes = AddrManager0602.getInstance().GetRecvCmd(Address.SlightBurnInspectRes);
        /// <summary>起動回数の初期値設定(設定)要求応答</summary>
        public static readonly string StartupCountSetRes = AddrManager0602.getInstance().GetRecvCmd(Address.StartupCountSetRes);
        /// <summary>I/O装置カロリ(変更）設定</summary>
        public static readonly string OldMeasMcPhotocalorieSet = AddrManager0602.getInstance().GetRecvCmd(Address.OldMeasMcPhotocalorieSet);

        /// <summary>機器保護積算(保存)設定</summary>
        public static readonly string LimitAlarmHistoryClear = AddrManager0602.getInstance().GetRecvCmd(Address.LimitAlarmHistoryClear);
        /// <summary>連結履歴(リセット)設定</summary>
        public static readonly string InterlockHistoryReset = AddrManager0602.getInstance().GetRecvCmd(Address.InterlockHistoryReset);
        /// <summary>制御対象機器 運転積算(リセット)設定</summary>
        public static readonly string OperationTimeReset = AddrManager0602.getInstance().GetRecvCmd(Address.OperationTimeReset);
        /// <summary>ユニット識別(書込み)応答</summary>
        public static readonly string UnitIdInfoWriteRes = AddrManager0602.getInstance().GetRecvCmd(Address.UnitIdInfoWriteRes);
        
        /// <summary>記号ユニットタイプ名称(およびCoAシリアル部書き込み)整合性監視要求応答</summary>
        public static readonly string UnitTypeNameWriteMonRes = AddrManager0602.getInstance().GetRecvCmd(Address.UnitTypeNameWriteMonRes);
        /// <summary>CoAシリアル部(整合性)監視要求応答</summary>
        public static readonly string SerialNumberWriteMonRes = AddrManager0602.getInstance().GetRecvCmd(Address.SerialNumberWriteMonRes);


        /// <summary>M3 運転監視要求応答</summary>
        public static readonly string M3OperationMon = AddrManager0602.getInstance().GetRecvCmd(Address.M3OperationMon);
        /// <summary>メモリ読出し・監視要求</summary>
        public static readonly string MemoryMon = AddrManager0602.getInstance().GetRecvCmd(Address.MemoryMon);
        /// <summary>新メモリ読出し・監視要求(応答)</summary>
        public static readonly string NewMemoryMon = AddrManager0602.getInstance().GetRecvCmd(Address.NewMemoryMon);
        /// <summary>異常リセット要求</summary>
        public static readonly string ResetAbnormality = AddrManager0602.getInstance().GetRecvCmd(Address.ResetAbnormality);
        /// <summary>リモート入出力接点割付設定</summary>
        public static readonly string ContactAssignmentSet = AddrManager0602.getInstance().GetRecvCmd(Address.ContactAssignmentSet);
        /// <summary>DIPS,BC基板LED表示監視 監視要求応答</summary>
        public static readonly string DipSwitchBCBSMonRes = AddrManager0602.getInstance().GetRecvCmd(Address.DipSwitchBCBSMonRes);
        /// <summary>RCIU外部入力2（DI）監視 監視要求応答</summary>
        public static readonly string OuterInputMon2Res = AddrManager0602.getInstance().GetRecvCmd(Address.OuterInputMon2Res);
        /// <summary>IDコード監視 監視要求</summary>
        public static readonly string IDCodeMonRes = AddrManager0602.getInstance().GetRecvCmd(Address.IDCodeMonRes);
        /// <summary>グループNo.監視 監視要求応答</summary>
        public static readonly string GroupMonRes = AddrManager0602.getInstance().GetRecvCmd(Address.GroupMonRes);
        /// <summary>ユニット属性監視 監視要求</summary>
        public static readonly string UnitAtrMon = AddrManager0602.getInstance().GetRecvCmd(Address.UnitAtrMon);
        /// <summary>容量情報　監視要求応答</summary>
        public static readonly string CapacityMonRes = AddrManager0602.getInstance().GetRecvCmd(Address.CapacityMonRes);
        /// <summary>Bunki監視 監視要求応答</summary>
        public static readonly string BunkiMonRes = AddrManager0602.getInstance().GetRecvCmd(Address.BunkiMonRes);
        /// <summary>室内機機能自動 監視要求応答</summary>
        public static readonly string IndoorUnitFunctionMon = AddrManager0602.getInstance().GetRecvCmd(Address.IndoorUnitFunctionMon);
        /// <summary>省エネ対応監視 監視要求</summary>
        public static readonly string IsSupportedPowerSaveMon = AddrManager0602.getInstance().GetRecvCmd(Address.UnitAtrMon);
        /// <summary>IC機能監視 監視要求</summary>
        public static readonly string SetICFunctionItemMonitorRes = AddrManager0602.getInstance().GetRecvCmd(Address.IndoorUnitFunctionMon);
        /// <summary>コントローラ機能監視 監視要求応答</summary>
        public static readonly string ControllerFunctionMonRes = AddrManager0602.getInstance().GetRecvCmd(Address.ControllerFunctionMonRes);
        /// <summary>接続情報監視 監視要求応答</summary>
        public static readonly string ConnectionInfoMonRes = AddrManager0602.getInstance().GetRecvCmd(Address.ConnectionInfoMonRes);
        /// <summary>グループ機能監視 監視要求応答</summary>
        public static readonly string GroupFunctionMonRes = AddrManager0602.getInstance().GetRecvCmd(Address.GroupFunctionMonRes);
        /// <summary>IC温度範囲(自動)監視 監視要求</summary>
        public static readonly string ICTempRangeMonRes = AddrManager0602.getInstance().GetRecvCmd(Address.ICTempRangeMonRes);
        /// <summary>室外機機能 監視要求応答</summary>
        public static readonly string SetOCFunctionMonRes = AddrManager0602.getInstance().GetRecvCmd(Address.SetOCFunctionMonRes);
        /// <summary>受液器電磁弁状態監視応答</summary>
        public static readonly string SetShutOffValveRes = AddrManager0602.getInstance().GetRecvCmd(Address.SetShutOffValveRes);
        /// <summary>連結運転装置運転モード監視 応答</summary>
        public static readonly string InterlockOperationModeMon = AddrManager0602.getInstance().GetRecvCmd(Address.InterlockOperationModeMon);
        /// <summary>連結運転装置 間隔監視 応答</summary>
        public static readonly string InterlockIntervalMon = AddrManager0602.getInstance().GetRecvCmd(Address.InterlockIntervalMon);
        /// <summary>連結運転装置M-NET運転信号 応答</summary>
        public static readonly string InterlockMNetOperationMon = AddrManager0602.getInstance().GetRecvCmd(Address.InterlockMNetOperationMon);
        /// <summary>連結運転装置運転動作指令監視 応答</summary>
        public static readonly string InterlockOperationCmdMon = AddrManager0602.getInstance().GetRecvCmd(Address.InterlockOperationCmdMon);
        /// <summary>連結運転装置 各種異常伝達設定 応答</summary>
        public static readonly string InterlockErrorReportSettingMon = AddrManager0602.getInstance().GetRecvCmd(Address.InterlockErrorReportSettingMon);
        /// <summary>連結運転装置運転接点運転監視 応答</summary>
        public static readonly string InterlockContactOperationMon = AddrManager0602.getInstance().GetRecvCmd(Address.InterlockContactOperationMon);
        /// <summary>ICFunction機能監視 監視要求応答</summary>
        public static readonly string ICFunctionMon = AddrManager0602.getInstance().GetRecvCmd(Address.ICFunctionMon);
        /// <summary>I/O装置 各接点信号割付 監視要求</summary>
        public static readonly string OldMcIOClassificationMon = AddrManager0602.getInstance().GetRecvCmd(Address.OldMcIOClassificationMon);
        /// <summary>積算計測制御装置 積算時間変更 監視要求応答</summary>
        public static readonly string OldMeasMcTimeZoneSettingMon = AddrManager0602.getInstance().GetRecvCmd(Address.OldMeasMcTimeZoneSettingMon);
        /// <summary>AHC機能モード設定 監視要求応答</summary>
        public static readonly string AHCSetupFunctionModeSettingMon = AddrManager0602.getInstance().GetRecvCmd(Address.AHCSetupFunctionModeSettingMon);
        /// <summary>AHC機種設定 監視要求応答</summary>
        public static readonly string AHCKishiSettingMon = AddrManager0602.getInstance().GetRecvCmd(Address.AHCKishiSettingMon);
        /// <summary>盤No,名称設定(グループ1) 監視要求応答</summary>
        public static readonly string AHCNameSetting1Mon = AddrManager0602.getInstance().GetRecvCmd(Address.AHCNameSetting1Mon);
        /// <summary>盤No,名称設定(グループ2) 監視要求応答</summary>
        public static readonly string AHCNameSetting2Mon = AddrManager0602.getInstance().GetRecvCmd(Address.AHCNameSetting2Mon);
        /// <summary>盤No,名称設定(グループ3) 監視要求応答</summary>
        public static readonly string AHCNameSetting3Mon = AddrManager0602.getInstance().GetRecvCmd(Address.AHCNameSetting3Mon);
        /// <summary>盤No,名称設定(グループ4) 監視要求応答</summary>
        public static readonly string AHCNameSetting4Mon = AddrManager0602.getInstance().GetRecvCmd(Address.AHCNameSetting4Mon);
        /// <summary>リモートI/O接点割付(変更)設定 監視要求応答</summary>
        public static readonly string AHCRemoteIOChangeSettingMon = AddrManager0602.getInstance().GetRecvCmd(Address.AHCRemoteIOChangeSettingMon);
        /// <summary>リモートI/O接点詳細(変更)設定 監視要求応答</summary>
        public static readonly string AHCRemoteIODetailSettingMon = AddrManager0602.getInstance().GetRecvCmd(Address.AHCRemoteIODetailSettingMon);
        /// <summary>デマンド機能IF監視設定アドレス 監視要求応答</summary>
        public static readonly string DemandIFAddressSettingMonRes = AddrManager0602.getInstance().GetRecvCmd(Address.DemandIFAddressSettingMonRes);
        /// <summary>AHC機能(デマンド機能の状態)を監視 監視要求応答</summary>
        public static readonly string AHCRemoteIOSettingStatusMonRes = AddrManager0602.getInstance().GetRecvCmd(Address.AHCRemoteIOSettingStatusMonRes);
        /// <summary>FX割付設定(変更) 監視要求応答</summary>
        public static readonly string AHCFXPortChangeMon = AddrManager0602.getInstance().GetRecvCmd(Address.AHCFXPortChangeMon);
        /// <summary>FX詳細設定(変更) 監視要求応答</summary>
        public static readonly string AHCFXDetailSettingMon = AddrManager0602.getInstance().GetRecvCmd(Address.AHCFXDetailSettingMon);
        /// <summary>FX計測レンジ設定(変更) 監視要求応答</summary>
        public static readonly string AHCFXRangeSettingMon = AddrManager0602.getInstance().GetRecvCmd(Address.AHCFXRangeSettingMon);
        /// <summary>チラー機能監視 監視要求応答</summary>
        public static readonly string ChillerFunctionMonRes = AddrManager0602.getInstance().GetRecvCmd(Address.ChillerFunctionMonRes);
        /// <summary>空調換気機能監視 監視要求応答</summary>
        public static readonly string VentilationUnitFunctionMonRes = AddrManager0602.getInstance().GetRecvCmd(Address.VentilationUnitFunctionMonRes);
        /// <summary>接続情報監視 監視要求応答</summary>
        public static readonly string ConnectInfoMonRes = AddrManager0602.getInstance().GetRecvCmd(Address.ConnectInfoMonRes);
        /// <summary>機能識別情報監視 監視要求応答</summary>
        public static readonly string FunctionIdentificationMonRes = AddrManager0602.getInstance().GetRecvCmd(Address.FunctionIdentificationMonRes);
        /// <summary>付加機能監視 監視要求応答</summary>
        public static readonly string AdditionalFuncMonRes = AddrManager0602.getInstance().GetRecvCmd(Address.AdditionalFuncMonRes);
        /// <summary>ソフトウェア一括書込機能</summary>
        public static readonly string FWUpdateFuncMon = AddrManager0602.getInstance().GetRecvCmd(Address.FWUpdateFuncMon);
        /// <summary>達における更新対象ユニット種別情報</summary>
        public static readonly string FWUpdateTypeMon = AddrManager0602.getInstance().GetRecvCmd(Address.FWUpdateTypeMon);
        /// <summary>DATE（レスポンス）送信状態</summary>
        public static readonly string FWTransStatus1Mon = AddrManager0602.getInstance().GetRecvCmd(Address.FWTransStatus1Mon);
        /// <summary>送信対象データ送信状態</summary>
        public static readonly string FWTransStatus2Mon = AddrManager0602.getInstance().GetRecvCmd(Address.FWTransStatus2Mon);
        /// <summary>モード温度(入力)監視 監視要求応答</summary>
        public static readonly string ModeTempObjMonRes = AddrManager0602.getInstance().GetRecvCmd(Address.ModeTempObjMonRes);
        /// <summary>外調計測制御装置 Ch1計測レンジ変更 監視要求応答</summary>
        public static readonly string EnvMcCh1MeasurementRangeMon = AddrManager0602.getInstance().GetRecvCmd(Address.EnvMcCh1MeasurementRangeMon);
        /// <summary>外調計測制御装置 Ch2計測レンジ変更 監視要求応答</summary>
        public static readonly string EnvMcCh2MeasurementRangeMon = AddrManager0602.getInstance().GetRecvCmd(Address.EnvMcCh2MeasurementRangeMon);
        /// <summary>外調計測制御装置 Ch1上限警報レベル 監視要求応答</summary>
        public static readonly string EnvMcCh1UpperAlarmLevelSettingMon = AddrManager0602.getInstance().GetRecvCmd(Address.EnvMcCh1UpperAlarmLevelSettingMon);
        /// <summary>外調計測制御装置 Ch1下限警報レベル 監視要求応答</summary>
        public static readonly string EnvMcCh1LowerAlarmLevelSettingMon = AddrManager0602.getInstance().GetRecvCmd(Address.EnvMcCh1LowerAlarmLevelSettingMon);
        /// <summary>外調計測制御装置 Ch2上限警報レベル 監視要求応答</summary>
        public static readonly string EnvMcCh2UpperAlarmLevelSettingMon = AddrManager0602.getInstance().GetRecvCmd(Address.EnvMcCh2UpperAlarmLevelSettingMon);
        /// <summary>外調計測制御装置 Ch2下限警報レベル 監視要求応答</summary>
        public static readonly string EnvMcCh2LowerAlarmLevelSettingMon = AddrManager0602.getInstance().GetRecvCmd(Address.EnvMcCh2LowerAlarmLevelSettingMon);
        /// <summary>連結運転装置 計測レンジ 監視要求応答</summary>
        public static readonly string InterlockMeasurementRangeMon = AddrManager0602.getInstance().GetRecvCmd(Address.InterlockMeasurementRangeMon);
        /// <summary>連結運転装置 センサ異常上限値 監視要求応答</summary>
        public static readonly string InterlockSensorAlarmUpperLevelMon = AddrManager0602.getInstance().GetRecvCmd(Address.InterlockSensorAlarmUpperLevelMon);
        /// <summary>連結運転装置 センサ異常下限値 監視要求応答</summary>
        public static readonly string InterlockSensorAlarmLowerLevelMon = AddrManager0602.getInstance().GetRecvCmd(Address.InterlockSensorAlarmLowerLevelMon);
        /// <summary>外調計測制御装置連結先監視 監視要求応答</summary>
        public static readonly string OldEnvMcInterlockSettingMon = AddrManager0602.getInstance().GetRecvCmd(Address.OldEnvMcInterlockSettingMon);
        /// <summary>デジタル入出力監視 監視要求応答</summary>
        public static readonly string DigitalSettingMonResponse = AddrManager0602.getInstance().GetRecvCmd(Address.DigitalSettingMonResponse);
        /// <summary>デマンド機能IF監視 監視要求応答</summary>
        public static readonly string DemandIFSettingMonRes = AddrManager0602.getInstance().GetRecvCmd(Address.DemandIFSettingMonRes);
        /// <summary>温度(入力)監視 監視要求応答</summary>
        public static readonly string TempObjMonRes = AddrManager0602.getInstance().GetRecvCmd(Address.TempObjMonRes);
        /// <summary>PM2.5値入出力(入力)監視 監視要求応答</summary>
        public static readonly string ParameterSettingMonResponse = AddrManager0602.getInstance().GetRecvCmd(Address.ParameterSettingMonResponse);
        /// <summary>時計(日時)監視</summary>
        public static readonly string ClockMon = AddrManager0602.getInstance().GetRecvCmd(Address.ClockMon);
        /// <summary>風量値監視</summary>
        public static readonly string WindValueMon = AddrManager0602.getInstance().GetRecvCmd(Address.WindValueMon);
        /// <summary>高低差監視要求応答</summary>
        public static readonly string HeightDiffMon = AddrManager0602.getInstance().GetRecvCmd(Address.HeightDiffMon);
        /// <summary>簡易省エネ運転状態監視要求応答</summary>
        public static readonly string PowerSavingStateMon = AddrManager0602.getInstance().GetRecvCmd(Address.PowerSavingStateMon);
        /// <summary>ソフト省エネレベル監視要求応答</summary>
        public static readonly string SoftPowerSaveLevelMonRes = AddrManager0602.getInstance().GetRecvCmd(Address.SoftPowerSaveLevelMonRes);
        /// <summary>運転状態監視</summary>
        public static readonly string AirOperationStatusMon = AddrManager0602.getInstance().GetRecvCmd(Address.AirOperationStatusMon);
        /// <summary>内部熱源機器 運転監視</summary>
        public static readonly string OperationMon = AddrManager0602.getInstance().GetRecvCmd(Address.OperationMon);
        /// <summary>加湿器監視要求応答</summary>
        public static readonly string HumidifierMonRes = AddrManager0602.getInstance().GetRecvCmd(Address.HumidifierMonRes);
        /// <summary>ダンパ監視要求応答</summary>
        public static readonly string DamperMonRes = AddrManager0602.getInstance().GetRecvCmd(Address.DamperMonRes);
        /// <summary>運転禁止状態監視要求</summary>
        public static readonly string OperationProhibitionMon = AddrManager0602.getInstance().GetRecvCmd(Address.OperationProhibitionMon);
        /// <summary>送水系温度情報供給システム動作設定監視要求応答</summary>
        public static readonly string WaterSupplySysOpeMonRes = AddrManager0602.getInstance().GetRecvCmd(Address.WaterSupplySysOpeMonRes);
        /// <summary>モード監視要求応答</summary>
        public static readonly string ModeMonRes = AddrManager0602.getInstance().GetRecvCmd(Address.ModeMonRes);
        /// <summary>内部熱源機器 制御監視要求応答</summary>
        public static readonly string DOASInterlockControlMonRes = AddrManager0602.getInstance().GetRecvCmd(Address.DOASInterlockControlMonRes);
        /// <summary>運転禁止設定監視要求応答</summary>
        public static readonly string OperationProhibitionMonRes = AddrManager0602.getInstance().GetRecvCmd(Address.OperationProhibitionMonRes);
        /// <summary>OC制御レベル監視</summary>
        public static readonly string OcLevMon = AddrManager0602.getInstance().GetRecvCmd(Address.OcLevMon);
        /// <summary>電源状態監視要求応答</summary>
        public static readonly string PowerStatusMonRes = AddrManager0602.getInstance().GetRecvCmd(Address.PowerStatusMonRes);
        /// <summary>SV-LEV設定監視 監視要求応答</summary>
        public static readonly string ValveOpenMon = AddrManager0602.getInstance().GetRecvCmd(Address.ValveOpenMon);
        /// <summary>SV提示制御監視</summary>
        public static readonly string SvLevLevelMon = AddrManager0602.getInstance().GetRecvCmd(Address.SvLevLevelMon);
        /// <summary>DC入力監視</summary>
        public static readonly string DcInputOperationMon = AddrManager0602.getInstance().GetRecvCmd(Address.DcInputOperationMon);
        /// <summary>外調計測制御装置汎用出力監視</summary>
        public static readonly string OldEnvMcGeneralPurposeOutputMon = AddrManager0602.getInstance().GetRecvCmd(Address.OldEnvMcGeneralPurposeOutputMon);
        /// <summary>外調計測制御装置汎用入力監視</summary>
        public static readonly string GeneralPurposeInputMon = AddrManager0602.getInstance().GetRecvCmd(Address.GeneralPurposeInputMon);
        /// <summary>DC出力監視要求応答</summary>
        public static readonly string DcOutputOperationMon = AddrManager0602.getInstance().GetRecvCmd(Address.DcOutputOperationMon);
        /// <summary>入力ポート状態監視要求応答</summary>
        public static readonly string AHCInputPortStatusMon = AddrManager0602.getInstance().GetRecvCmd(Address.AHCInputPortStatusMon);
        /// <summary>出力ポート状態監視要求応答</summary>
        public static readonly string AHCOutputPortStatusMon = AddrManager0602.getInstance().GetRecvCmd(Address.AHCOutputPortStatusMon);
        /// <summary>空調換気設備 制御内容監視要求応答</summary>
        public static readonly string DOASLevMonRes = AddrManager0602.getInstance().GetRecvCmd(Address.DOASLevMonRes);
        /// <summary>受液器電磁弁開閉監視 監視要求</summary>
        public static readonly string ValveMon = AddrManager0602.getInstance().GetRecvCmd(Address.ValveMon);
        /// <summary>連結運転装置状態監視 監視要求応答</summary>
        public static readonly string InterlockMon = AddrManager0602.getInstance().GetRecvCmd(Address.InterlockMon);
        /// <summary>SV汎用制御信号監視要求</summary>
        public static readonly string SvGeneralPurposeMon = AddrManager0602.getInstance().GetRecvCmd(Address.SvGeneralPurposeMon);
        /// <summary>汎用制御動作信号監視要求応答</summary>
        public static readonly string GeneralControlMon = AddrManager0602.getInstance().GetRecvCmd(Address.GeneralControlMon);

        /// <summary>軽焼却 監視要求応答</summary>
        public static readonly string SlightBurnInspectMon = AddrManager0602.getInstance().GetRecvCmd(Address.SlightBurnInspectMon);
        /// <summary>SV状態監視 監視要求応答</summary>
        public static readonly string SvStateMon = AddrManager0602.getInstance().GetRecvCmd(Address.SvStateMon);
        /// <summary>DC通電積算 監視要求応答</summary>
        public static readonly string DcOperationTimeMon = AddrManager0602.getInstance().GetRecvCmd(Address.DcOperationTimeMon);
        /// <summary>起動回数の初期値 監視要求応答</summary>
        public static readonly string CompTotalCountMonRes = AddrManager0602.getInstance().GetRecvCmd(Address.CompTotalCountMonRes);
        /// <summary>外気温度 監視要求応答</summary>
        public static readonly string TempAirMonRes = AddrManager0602.getInstance().GetRecvCmd(Address.TempAirMonRes);
        /// <summary>I/O装置カロリ監視</summary>
        public static readonly string OldMeasMcPhotocalorieMon = AddrManager0602.getInstance().GetRecvCmd(Address.OldMeasMcPhotocalorieMon);
        /// <summary>外調計測制御装置計測値監視</summary>
        public static readonly string OldEnvMcMeasurementMon = AddrManager0602.getInstance().GetRecvCmd(Address.OldEnvMcMeasurementMon);
        /// <summary>運転状態監視要求応答</summary>
        public static readonly string OperationStatusMon = AddrManager0602.getInstance().GetRecvCmd(Address.OperationStatusMon);
        /// <summary>機器保護積算(積算値表示)監視要求応答</summary>
        public static readonly string LimitAlarmHistoryMon = AddrManager0602.getInstance().GetRecvCmd(Address.LimitAlarmHistoryMon);
        /// <summary>連結履歴監視要求応答</summary>
        public static readonly string InterlockHistoryMon = AddrManager0602.getInstance().GetRecvCmd(Address.InterlockHistoryMon);
        /// <summary>計測値の監視要求応答</summary>
        public static readonly string AHCEnvironmentalMeasurementMon = AddrManager0602.getInstance().GetRecvCmd(Address.AHCEnvironmentalMeasurementMon);
        /// <summary>出力アナログ状態監視要求応答</summary>
        public static readonly string AHCOutputAnalogStatusMon = AddrManager0602.getInstance().GetRecvCmd(Address.AHCOutputAnalogStatusMon);
        /// <summary>リモートI/O接点 状態監視要求応答</summary>
        public static readonly string AHCRemoteIOStatusMon = AddrManager0602.getInstance().GetRecvCmd(Address.AHCRemoteIOStatusMon);
        /// <summary>制御対象機器 運転積算 監視要求応答</summary>
        public static readonly string DUOperationStatusMon = AddrManager0602.getInstance().GetRecvCmd(Address.DUOperationStatusMon);
        /// <summary>ユニット識別(読込み) 応答</summary>
        public static readonly string UnitTypeInfMonRes = AddrManager0602.getInstance().GetRecvCmd(Address.UnitTypeInfMonRes);
        /// <summary>CoAシリアル部(読込み)応答</summary>
        public static readonly string SerialNumberMonRes = AddrManager0602.getInstance().GetRecvCmd(Address.SerialNumberMonRes);
        /// <summary>記号ユニットタイプ名称(読込み)応答</summary>
        public static readonly string UnitTypeCodeMonRes = AddrManager0602.getInstance().GetRecvCmd(Address.UnitTypeCodeMonRes);
        /// <summary>ユニット識別(書込み)応答(再掲)</summary>
        public static readonly string UnitIdInfoWriteMonRes = AddrManager0602.getInstance().GetRecvCmd(Address.UnitIdInfoWriteMonRes);
        /// <summary>サブクール監視 監視要求応答</summary>
        public static readonly string SubCoolMon = AddrManager0602.getInstance().GetRecvCmd(Address.SubCoolMon);
        /// <summary>領域温度監視 監視要求応答</summary>
        public static readonly string RegionTempMon = AddrManager0602.getInstance().GetRecvCmd(Address.RegionTempMon);
        /// <summary>ソフトVer.監視 監視要求応答</summary>
        public static readonly string SwVerisonMon = AddrManager0602.getInstance().GetRecvCmd(Address.SwVerisonMon);
        /// <summary>冷媒配管温度監視 監視要求応答</summary>
        public static readonly string RefrigerantTempMon = AddrManager0602.getInstance().GetRecvCmd(Address.RefrigerantTempMon);
        /// <summary>BC系汎用制御信号監視要求応答</summary>
        public static readonly string BcGeneralPurposeMon = AddrManager0602.getInstance().GetRecvCmd(Address.BcGeneralPurposeMon);

        /// <summary>MT命令対象監視要求応答</summary>
        public static readonly string MtCommandMon = AddrManager0602.getInstance().GetRecvCmd(Address.MtCommandMon);
        /// <summary>命令種別監視要求応答</summary>
        public static readonly string CommandTypeMon = AddrManager0602.getInstance().GetRecvCmd(Address.CommandTypeMon);
        /// <summary>機番(M4)設定要求</summary>
        public static readonly string SelfCheckM4Set = AddrManager0602.getInstance().GetRecvCmd(Address.SelfCheckM4Set);
        /// <summary>FU機能設定監視要求応答</summary>
        public static readonly string FuFunctionSettingMon = AddrManager0602.getInstance().GetRecvCmd(Address.FuFunctionSettingMon);
        /// <summary>デバッグ情報期監視要求応答</summary>
        public static readonly string DebugDataMon = AddrManager0602.getInstance().GetRecvCmd(Address.DebugDataMon);
        /// <summary>ハードウエア情報監視要求応答</summary>
        public static readonly string HardWareMon = AddrManager0602.getInstance().GetRecvCmd(Address.HardWareMon);
        /// <summary>リモート入出力接点割付監視要求応答</summary>
        public static readonly string ContactAssignmentMon = AddrManager0602.getInstance().GetRecvCmd(Address.ContactAssignmentMon);
        /// <summary>該当機器異常履歴監視要求応答</summary>
        public static readonly string ErrorHistoryMon = AddrManager0602.getInstance().GetRecvCmd(Address.ErrorHistoryMon);
        /// <summary>DIPSW監視要求応答</summary>
        public static readonly string DipSwitchMon = AddrManager0602.getInstance().GetRecvCmd(Address.DipSwitchMon);
        /// <summary>Pt100検出 監視要求応答</summary>
        public static readonly string Pt100DetectionMon = AddrManager0602.getInstance().GetRecvCmd(Address.Pt100DetectionMon);
        /// <summary>MT命令対象機器作動状態監視 監視要求応答</summary>
        public static readonly string MtCommandCompMonitorMon = AddrManager0602.getInstance().GetRecvCmd(Address.MtCommandCompMonitorMon);
        /// <summary>該当機器情報監視要求応答</summary>
        public static readonly string EcConnectInfo1Mon = AddrManager0602.getInstance().GetRecvCmd(Address.EcConnectInfo1Mon);
        /// <summary>その他機器接続情報監視要求応答</summary>
        public static readonly string EcConnectInfo2Mon = AddrManager0602.getInstance().GetRecvCmd(Address.EcConnectInfo2Mon);
        /// <summary>ユニット情報1監視要求応答</summary>
        public static readonly string Joui1Mon = AddrManager0602.getInstance().GetRecvCmd(Address.Joui1Mon);
        /// <summary>冷凍機 ユニット情報2 監視要求応答</summary>
        public static readonly string Joui2Mon = AddrManager0602.getInstance().GetRecvCmd(Address.Joui2Mon);
        /// <summary>Refエアコン ユニット情報3 監視要求応答</summary>
        public static readonly string Joui3Mon = AddrManager0602.getInstance().GetRecvCmd(Address.Joui3Mon);
        /// <summary>換気 ユニット情報4 監視要求応答</summary>
        public static readonly string Joui4Mon = AddrManager0602.getInstance().GetRecvCmd(Address.Joui4Mon);
        /// <summary>グループ機 ユニット情報5 監視要求応答</summary>
        public static readonly string Joui5Mon = AddrManager0602.getInstance().GetRecvCmd(Address.Joui5Mon);
        /// <summary>FUスイッチ監視要求応答</summary>
        public static readonly string FUSwitchMon = AddrManager0602.getInstance().GetRecvCmd(Address.FUSwitchMon);
        /// <summary>LCスイッチ監視要求応答</summary>
        public static readonly string LCSwitchMon = AddrManager0602.getInstance().GetRecvCmd(Address.LCSwitchMon);
        /// <summary>DOAS STEP3スイッチ監視要求応答</summary>
        public static readonly string DOAS_STEP3SwitchMon = AddrManager0602.getInstance().GetRecvCmd(Address.DOAS_STEP3SwitchMon);
        /// <summary>各種スイッチ入力監視要求応答</summary>
        public static readonly string SwitchInputMon = AddrManager0602.getInstance().GetRecvCmd(Address.SwitchInputMon);

        /// <summary>機能識別情報監視応答</summary>
        public static readonly string FunctionIdentifyMonitorRes = AddrManager0602.getInstance().GetRecvCmd(Address.FunctionIdentifyMonitorRes);
        /// <summary>運転データ ダウンロード通知応答</summary>
        public static readonly string OperationDataDownloadNotificationRes = AddrManager0602.getInstance().GetRecvCmd(Address.OperationDataDownloadNotificationRes);
        /// <summary>MT命令対象監視応答</summary>
        public static readonly string MonitorTargetCommandMonitorRes = AddrManager0602.getInstance().GetRecvCmd(Address.MonitorTargetCommandMonitorRes);
        /// <summary>データ識別監視応答</summary>
        public static readonly string DataIdentificationMonitorRes = AddrManager0602.getInstance().GetRecvCmd(Address.DataIdentificationMonitorRes);
        /// <summary>運転日時監視 監視要求応答</summary>
        public static readonly string OperationDataDateTimeMonitorRes = AddrManager0602.getInstance().GetRecvCmd(Address.OperationDataDateTimeMonitorRes);
        /// <summary>運転データ監視要求応答</summary>
        public static readonly string OperationDataMonitorRes = AddrManager0602.getInstance().GetRecvCmd(Address.OperationDataMonitorRes);
        /// <summary>ユニット種別</summary>
        public static readonly string UnitTypeMonRes = AddrManager0602.getInstance().GetRecvCmd(Address.UnitTypeMonRes);
        /// <summary>運転異常時計測データ一括設定(設定)要求 応答 </summary>
        public static readonly string PreErrDataGroupSettingRes = AddrManager0602.getInstance().GetRecvCmd(Address.PreErrDataGroupSettingRes);
        /// <summary>運転異常時計測データ一括設定(クリア)要求 応答</summary>
        public static readonly string PreErrDataGroupClearRes = AddrManager0602.getInstance().GetRecvCmd(Address.PreErrDataGroupClearRes);
        /// <summary>種別応答</summary>
        public static readonly string TypeMonRes = AddrManager0602.getInstance().GetRecvCmd(Address.TypeMonRes);

        /// <summary>運転異常発生時データ一括取得 監視応答</summary>
        public static readonly string OperationLumpMonitorRes = AddrManager0602.getInstance().GetRecvCmd(Address.OperationLumpMonitorRes);
        /// <summary>命令種別監視応答</summary>
        public static readonly string CommandTypeMonRes = AddrManager0602.getInstance().GetRecvCmd(Address.CommandTypeMonRes);
        /// <summary>MT命令(00)応答要求応答</summary>
        public static readonly string MaintenanceCommand00Res = AddrManager0602.getInstance().GetRecvCmd(Address.MaintenanceCommand00Res);
        /// <summary>M3 該当機器計測器データ取得要求応答(94)</summary>
        public static readonly string MntCommand94Res = AddrManager0602.getInstance().GetRecvCmd(Address.MntCommand94Res);
        /// <summary>M4 該当機器計測器データ取得要求応答(95)</summary>
        public static readonly string MntCommand95Res = AddrManager0602.getInstance().GetRecvCmd(Address.MntCommand95Res);
        /// <summary>MT命令 96(一括取得)応答要求応答</summary>
        public static readonly string MntCommand96Res = AddrManager0602.getInstance().GetRecvCmd(Address.MntCommand96Res);
        /// <summary>MT命令(80)応答要求応答</summary>
        public static readonly string MntCommand80Res = AddrManager0602.getInstance().GetRecvCmd(Address.MntCommand80Res);

        /// <summary>MT命令対象監視要求応答</summary>
        public static readonly string MtCommandMonOP1 = AddrManager0602.getInstance().GetRecvCmd(Address.MtCommandMonOP1);
        /// <summary>MT命令対象監視 監視応答</summary>
        public static readonly string MonitorTargetCommandMonitorRes_OperationDataMonitor = AddrManager0602.getInstance().GetRecvCmd(Address.MonitorTargetCommandMonitorRes_OperationDataMonitor);
        /// <summary>データ識別監視応答</summary>
        public static readonly string DataIdentificationMonitorRes_OperationDataDownload = AddrManager0602.getInstance().GetRecvCmd(Address.DataIdentificationMonitorRes_OperationDataDownload);
        /// <summary>運転データ監視 監視応答</summary>
        public static readonly string OperationDataMonitorRes_OperationDataDownload = AddrManager0602.getInstance().GetRecvCmd(Address.OperationDataMonitorRes_OperationDataDownload);

        /// <summary>計測値監視要求応</summary>
        public static readonly string EnvMcMeasuredValueMon = AddrManager0602.getInstance().GetRecvCmd(Address.EnvMcMeasuredValueMon);
        /// <summary>計測単位(変更)設定応答</summary>
        public static readonly string MeasureUnitSetMon = AddrManager0602.getInstance().GetRecvCmd(Address.MeasureUnitSetMon);
        /// <summary>漏洩履歴監視要求応答</summary>
        public static readonly string MeasureHistoryMon = AddrManager0602.getInstance().GetRecvCmd(Address.MeasureHistoryMon);
        /// <summary>ガス漏洩検知センサユニットペアリング 監視要求応答</summary>
        public static readonly string GasAlarmPairing = AddrManager0602.getInstance().GetRecvCmd(Address.GasAlarmPairing);
        /// <summary>ガス漏洩検知センサユニットペアリング設定要求応答</summary>
        public static readonly string GasAlarmPairingSetting = AddrManager0602.getInstance().GetRecvCmd(Address.GasAlarmPairingSetting);

        /// <summary>積算計測制御属性設定 監視要求応答</summary>
        public static readonly string MeasMcAttrSettingMon = AddrManager0602.getInstance().GetRecvCmd(Address.MeasMcAttrSettingMon);
        /// <summary>積算計測制御 積算時間変更 監視要求応答</summary>
        public static readonly string MeasMcChargeTimeZoneMon = AddrManager0602.getInstance().GetRecvCmd(Address.MeasMcChargeTimeZoneMon);
        /// <summary>積算計測制御 履歴記録周期設定 監視要求応答</summary>
        public static readonly string MeasMcHistoryIntervalSettingMon = AddrManager0602.getInstance().GetRecvCmd(Address.MeasMcHistoryIntervalSettingMon);
        /// <summary>積算計測制御 集計日(月間積算日)設定 監視要求応答</summary>
        public static readonly string MeasMcSettlementDaySettingMon = AddrManager0602.getInstance().GetRecvCmd(Address.MeasMcSettlementDaySettingMon);
        /// <summary>積算計測制御 計測値監視 監視要求応答</summary>
        public static readonly string MeasMcMeasuredValueMon = AddrManager0602.getInstance().GetRecvCmd(Address.MeasMcMeasuredValueMon);
        /// <summary>積算計測制御 パルス値監視 監視要求応答</summary>
        public static readonly string MeasMcPulseValueMon = AddrManager0602.getInstance().GetRecvCmd(Address.MeasMcPulseValueMon);
        /// <summary>積算計測制御 Ch1 コア1〜3値 監視要求応答</summary>
        public static readonly string MeasMcCh1Core1to3ValueMon = AddrManager0602.getInstance().GetRecvCmd(Address.MeasMcCh1Core1to3ValueMon);
        /// <summary>積算計測制御 Ch1 コア4〜5値 監視要求応答</summary>
        public static readonly string MeasMcCh1Core4to5ValueMon = AddrManager0602.getInstance().GetRecvCmd(Address.MeasMcCh1Core4to5ValueMon);
        /// <summary>積算計測制御 Ch2 コア1〜3値 監視要求応答</summary>
        public static readonly string MeasMcCh2Core1to3ValueMon = AddrManager0602.getInstance().GetRecvCmd(Address.MeasMcCh2Core1to3ValueMon);
        /// <summary>積算計測制御 Ch2 コア4〜5値 監視要求応答</summary>
        public static readonly string MeasMcCh2Core4to5ValueMon = AddrManager0602.getInstance().GetRecvCmd(Address.MeasMcCh2Core4to5ValueMon);
        /// <summary>積算計測制御 Ch3 コア1〜3値 監視要求応答</summary>
        public static readonly string MeasMcCh3Core1to3ValueMon = AddrManager0602.getInstance().GetRecvCmd(Address.MeasMcCh3Core1to3ValueMon);
        /// <summary>積算計測制御 Ch3 コア4〜5値 監視要求応答</summary>
        public static readonly string MeasMcCh3Core4to5ValueMon = AddrManager0602.getInstance().GetRecvCmd(Address.MeasMcCh3Core4to5ValueMon);
        /// <summary>積算計測制御 Ch4 コア1〜3値 監視要求応答</summary>
        public static readonly string MeasMcCh4Core1to3ValueMon = AddrManager0602.getInstance().GetRecvCmd(Address.MeasMcCh4Core1to3ValueMon);
        /// <summary>積算計測制御 Ch4 コア4〜5値 監視要求応答</summary>
        public static readonly string MeasMcCh4Core4to5ValueMon = AddrManager0602.getInstance().GetRecvCmd(Address.MeasMcCh4Core4to5ValueMon);
        /// <summary>積算計測制御 電力履歴 監視要求応答</summary>
        public static readonly string PowerHistoryMon = AddrManager0602.getInstance().GetRecvCmd(Address.PowerHistoryMon);
        /// <summary>積算計測制御 パルスユニット履歴 監視要求応答</summary>
        public static readonly string PulseUnitHistoryMon = AddrManager0602.getInstance().GetRecvCmd(Address.PulseUnitHistoryMon);
        /// <summary>ペアリング状態監視要求応答</summary>
        public static readonly string PairingStatusMon = AddrManager0602.getInstance().GetRecvCmd(Address.PairingStatusMon);
        /// <summary>ペアリング設定要求応答</summary>
        public static readonly string PairingSettingMon = AddrManager0602.getInstance().GetRecvCmd(Address.PairingSettingMon);
        /// <summary>全系統の異常履歴監視要求応答</summary>
        public static readonly string ErrorHistoryMonAllSystem = AddrManager0602.getInstance().GetRecvCmd(Address.ErrorHistoryMonAllSystem);
        /// <summary>室内ユニット機能_設定監視応答</summary>
        public static readonly string SetICFunctionMonitorRes = AddrManager0602.getInstance().GetRecvCmd(Address.SetICFunctionMonitorRes);
        /// <summary>積算計測制御 時間帯なし</summary>
        public static readonly string CoreNothingMode = AddrManager0602.getInstance().GetRecvCmd(Address.CoreNothingMode);
        /// <summary>測定履歴 値なし</summary>
        public static readonly string MeasureHistoryValue_Nothing = AddrManager0602.getInstance().GetRecvCmd(Address.MeasureHistoryValue_Nothing);
        /// <summary>パルス因数単位 なし/kWh/m3/MJ</summary>
        public static readonly string PLSSettingUnitNothing = AddrManager0602.getInstance().GetRecvCmd(Address.PLSSettingUnitNothing);
        public static readonly string PLSSettingUnitKWh = AddrManager0602.getInstance().GetRecvCmd(Address.PLSSettingUnitKWh);
        public static readonly string PLSSettingUnitM3 = AddrManager0602.getInstance().GetRecvCmd(Address.PLSSettingUnitM3);
        public static readonly string PLSSettingUnitMJ = AddrManager0602.getInstance().GetRecvCmd(Address.PLSSettingUnitMJ);
        /// <summary>測定履歴積算インターバル なし/10分/15分/30分</summary>
        public static readonly string HistoryInterval_Nothing = AddrManager0602.getInstance().GetRecvCmd(Address.HistoryInterval_Nothing);
        public static readonly string HistoryInterval_10Minutes = AddrManager0602.getInstance().GetRecvCmd(Address.HistoryInterval_10Minutes);
        public static readonly string HistoryInterval_15Minutes = AddrManager0602.getInstance().GetRecvCmd(Address.HistoryInterval_15Minutes);
        public static readonly string HistoryInterval_30Minutes = AddrManager0602.getInstance().GetRecvCmd(Address.HistoryInterval_30Minutes);
        /// <summary>停電履歴 復帰/停電</summary>
        public static readonly string PowerFailureReturn_Return = AddrManager0602.getInstance().GetRecvCmd(Address.PowerFailureReturn_Return);
        public static readonly string PowerFailureReturn_Failure = AddrManager0602.getInstance().GetRecvCmd(Address.PowerFailureReturn_Failure);
        /// <summary>測定種別 温度/湿度</summary>
        public static readonly string MeasureCategorySet_Temperature = AddrManager0602.getInstance().GetRecvCmd(Address.MeasureCategorySet_Temperature);
        public static readonly string MeasureCategorySet_Humidity = AddrManager0602.getInstance().GetRecvCmd(Address.MeasureCategorySet_Humidity);
    }
}
