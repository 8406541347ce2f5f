/*
 * A table of named two-character command codes, kept as public static readonly strings on an
 * internal class so that code in the same assembly can refer to each code by name. The class has
 * no methods and holds no changing state: every value is fixed once, when the type initializes.
 * Some fields are copies of fields declared earlier rather than literals of their own. Many codes
 * appear under more than one name, so a code value alone does not tell which field it came from.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    //当初受信コマンド
    internal class MnetRecieveCommands
    {
        /// <summary>
        /// Each value is two characters of digits or uppercase A–F. Because the fields are static
        /// readonly rather than const, they cannot be used as case labels in a switch, so matching
        /// has to use if/else or a lookup built at run time. Comparing with == is ordinal and
        /// case-sensitive, so "4c" would not equal "4C".
        /// </summary>
        public static readonly string ForcedRotationSet = "47";
        /// <summary>
        /// 4C is also the value of SetICFunctionItemSettingRes two lines down, so a received 4C
        /// compared against both fields matches both.
        /// </summary>
        public static readonly string IndoorUnitFunctionSet = "4C";
        public static readonly string ConnectionInfoChangeSet = "53";
        public static readonly string SetICFunctionItemSettingRes = "4C";
        public static readonly string InterlockOperationModeSet = "79";
        public static readonly string InterlockIntervalSet = "7A";
        public static readonly string InterlockMNetOperationSet = "7B";
        public static readonly string InterlockOperationCmdSet = "7C";
        public static readonly string InterlockErrorReportSettingSet = "7D";
        public static readonly string InterlockContactOperationSet = "7E";
        public static readonly string OldMcIOClassificationSet = "4B";
        public static readonly string OldMeasMcTimeZoneSettingSet = "89";
        /// <summary>
        /// The AHC set codes run consecutively from 12 to 1A. The AHC monitor fields further down
        /// use 50 to 57 instead, so a set code and the monitor code with the matching AHC name are
        /// different strings.
        /// </summary>
        public static readonly string AHCSetupFunctionModeSetting = "12";
        public static readonly string AHCKishuSetting = "13";
        public static readonly string AHCNameSetting1 = "14";
        public static readonly string AHCNameSetting2 = "15";
        public static readonly string AHCNameSetting3 = "16";
        public static readonly string AHCNameSetting4 = "17";
        public static readonly string AHCRemoteIOChangeSetting = "18";
        public static readonly string AHCRemoteIODetailSetting = "19";
        public static readonly string AHCRemoteIOMonitorModeSetting = "1A";
        public static readonly string SetModeTempSetRes = "F0";

        //当初から削除されていたがMNETユニット試運転モード追加に伴い復活(2014/09/04)
        public static readonly string SetTempSetRes = "F1";

        public static readonly string EnvMcCh1MeasurementRangeSet = "6A";
        public static readonly string EnvMcCh2MeasurementRangeSet = "6B";
        public static readonly string EnvMcCh1UpperAlarmLevelSettingSet = "95";
        public static readonly string EnvMcCh1LowerAlarmLevelSettingSet = "96";
        public static readonly string EnvMcCh2UpperAlarmLevelSettingSet = "97";
        public static readonly string EnvMcCh2LowerAlarmLevelSettingSet = "98";
        public static readonly string OldEnvMcInterlockSettingSet = "99";
        public static readonly string DigitalSettingSetResponse = "F3";
        public static readonly string DateTimeSet = "F5";
        public static readonly string CapacitySaveSet = "F7";
        public static readonly string InitailizeModeSet = "FA";
        public static readonly string HeightDiffSet = "FC";
        public static readonly string PowerSavingStateSet = "FD";
        public static readonly string SoftPowerSaveLevelSetRes = "FE";
        // UNIS:0030-23-1433対応
        public static readonly string DriveOpeSetRes = "61";

        public static readonly string DriveModeSetRes = "65";
        public static readonly string FanSetRes = "68";
        /// <summary>
        /// This field is initialized from DriveOpeSetRes, so it reads 61. Static field initializers
        /// run in textual order, so DriveOpeSetRes must stay above this line; if it were moved
        /// below, this field would be read while still null.
        /// </summary>
        public static readonly string AirInterlockingDeviceControl = DriveOpeSetRes;

        /// <summary>
        /// A5 is also the value of TempObjMonRes in the monitor group, so a set-side code and a
        /// monitor-side code can be equal strings.
        /// </summary>
        public static readonly string OperationProhibition = "A5";
        public static readonly string IcLevSet = "50";

        /// <summary>
        /// IcLevSet, OcLevSet and BcLevSet all hold 50, and AHCSetupFunctionModeSettingMon also
        /// holds 50. Each is a separate literal, so editing one of them leaves the others at 50.
        /// </summary>
        public static readonly string OcLevSet = "50";
        public static readonly string BcLevSet = "50";
        public static readonly string BcSvSet = "51";
        public static readonly string OcOperationControl = "C4";

        public static readonly string DcOutputOperation = "C0";
        public static readonly string OldMeasMcPhotocalorieSet = "D0";
        public static readonly string LimitAlarmHistoryClear = "CF";
        public static readonly string InterlockHistoryReset = "DA";
        public static readonly string OperationTimeReset = "DB";

        public static readonly string M3OperationMon = "01";
        /// <summary>
        /// This alias copies M3OperationMon and therefore reads 01; it depends on that field being
        /// declared first.
        /// </summary>
        public static readonly string MemoryMon = M3OperationMon;

        public static readonly string ResetAbnormality = "05";

        // MNET対応
        // コードがダブっていため修正
        public static readonly string ContactAssignmentSet = "5D";

        //以下の50行ぐらいをMNET-OA対応で使用
        public static readonly string UnitAtrMon = "10";

        public static readonly string IndoorUnitFunctionMon = "1C";
        /// <summary>
        /// 10 is shared with UnitAtrMon, just as 1C on the line above is shared with
        /// SetICFunctionItemMonitorRes.
        /// </summary>
        public static readonly string IsSupportedPowerSaveMon = "10";
        public static readonly string SetICFunctionItemMonitorRes = "1C";
        public static readonly string ControllerFunctionMonRes = "1E";
        public static readonly string GroupFunctionMonRes = "1F";
        public static readonly string ICTempRangeMonRes = "41";
        public static readonly string InterlockOperationModeMon = "80";
        public static readonly string InterlockIntervalMon = "81";
        public static readonly string InterlockMNetOperationMon = "82";
        public static readonly string InterlockOperationCmdMon = "83";
        public static readonly string InterlockErrorReportSettingMon = "84";
        public static readonly string InterlockContactOperationMon = "85";
        public static readonly string ICFunctionMon = "46";
        public static readonly string OldMcIOClassificationMon = "3F";
        public static readonly string OldMeasMcTimeZoneSettingMon = "88";
        public static readonly string AHCSetupFunctionModeSettingMon = "50";
        public static readonly string AHCKishiSettingMon = "51";
        public static readonly string AHCNameSetting1Mon = "52";
        public static readonly string AHCNameSetting2Mon = "53";
        public static readonly string AHCNameSetting3Mon = "54";
        public static readonly string AHCNameSetting4Mon = "55";
        public static readonly string AHCRemoteIOChangeSettingMon = "56";
        public static readonly string AHCRemoteIODetailSettingMon = "57";
        public static readonly string DemandIFAddressSettingMonRes = "72";
        /// <summary>
        /// 72 is shared with DemandIFAddressSettingMonRes on the previous line.
        /// </summary>
        public static readonly string AHCRemoteIOSettingStatusMonRes = "72";
        public static readonly string ModeTempObjMonRes = "A1";
        public static readonly string EnvMcCh1MeasurementRangeMon = "5C";
        public static readonly string EnvMcCh2MeasurementRangeMon = "5D";
        /// <summary>
        /// 80 through 83 repeat the interlock monitor codes above. With the interlock sensor alarm
        /// fields below, three fields each resolve to 80 and three to 81.
        /// </summary>
        public static readonly string EnvMcCh1UpperAlarmLevelSettingMon = "80";
        public static readonly string EnvMcCh1LowerAlarmLevelSettingMon = "81";
        public static readonly string EnvMcCh2UpperAlarmLevelSettingMon = "82";
        public static readonly string EnvMcCh2LowerAlarmLevelSettingMon = "83";

        // mcとint(mnet)とで同一コードを利用しているため、後出の値を修正。
        public static readonly string InterlockMeasurementRangeMon = "5C";
        public static readonly string InterlockSensorAlarmUpperLevelMon = "80";
        public static readonly string InterlockSensorAlarmLowerLevelMon = "81";

        public static readonly string OldEnvMcInterlockSettingMon = "87";
        public static readonly string DigitalSettingMonResponse = "A3";
        public static readonly string DemandIFSettingMonRes = "A4";
        public static readonly string TempObjMonRes = "A5";
        public static readonly string ClockMon = "A6";
        public static readonly string WindValueMon = "A7";
        public static readonly string HeightDiffMon = "A8";
        public static readonly string PowerSavingStateMon = "A9";
        public static readonly string SoftPowerSaveLevelMonRes = "AA";
        public static readonly string AirOperationStatusMon = "A1";
        /// <summary>
        /// This alias copies AirOperationStatusMon, giving A1, which ModeTempObjMonRes also holds.
        /// </summary>
        public static readonly string OperationMon = AirOperationStatusMon;

        public static readonly string OperationProhibitionMon = "AD";
        public static readonly string ModeMonRes = "AE";
        public static readonly string OcLevMon = "3E";
        /// <summary>
        /// This alias copies OcLevMon and so reads 3E.
        /// </summary>
        public static readonly string SvLevLevelMon = OcLevMon;

        public static readonly string DcInputOperationMon = "B1";
        public static readonly string OldEnvMcGeneralPurposeOutputMon = "B2";
        public static readonly string GeneralPurposeInputMon = "B3";
        public static readonly string DcOutputOperationMon = "B5";
        public static readonly string AHCInputPortStatusMon = "B6";
        public static readonly string AHCOutputPortStatusMon = "B7";
        public static readonly string DcOperationTimeMon = "B9";
        /// <summary>
        /// C0 is also DcOutputOperation on the set side.
        /// </summary>
        public static readonly string OldMeasMcPhotocalorieMon = "C0";
        public static readonly string OldEnvMcMeasurementMon = "C1";
        public static readonly string OperationStatusMon = "C2";
        public static readonly string LimitAlarmHistoryMon = "C3";
        public static readonly string InterlockHistoryMon = "C9";
        /// <summary>
        /// This alias copies OldEnvMcMeasurementMon, declared four lines above, and so reads C1.
        /// </summary>
        public static readonly string AHCEnvironmentalMeasurementMon = OldEnvMcMeasurementMon;
        /// <summary>
        /// C4 is also OcOperationControl on the set side.
        /// </summary>
        public static readonly string AHCOutputAnalogStatusMon = "C4";
        public static readonly string AHCRemoteIOStatusMon = "C5";

        // MNET対応
        // コードがダブっていため修正
        public static readonly string MtCommandMon = "5D";
        public static readonly string CommandTypeMon = "30";
        /// <summary>
        /// This alias copies MtCommandMon and so reads 5D. It is one of five fields holding 5D,
        /// along with ContactAssignmentSet, MtCommandCompMonitorMon and
        /// EnvMcCh2MeasurementRangeMon.
        /// </summary>
        public static readonly string SelfCheckM4Set = MtCommandMon;
        public static readonly string FuFunctionSettingMon = "31";
        public static readonly string DebugDataMon = "32";
        /// <summary>
        /// 32 is held by DebugDataMon, HardWareMon, ContactAssignmentMon, DipSwitchMon and
        /// Pt100DetectionMon, five fields in all.
        /// </summary>
        public static readonly string HardWareMon = "32";
        public static readonly string ContactAssignmentMon = "32";
        public static readonly string ErrorHistoryMon = "5E";
        public static readonly string DipSwitchMon = "32";
        public static readonly string Pt100DetectionMon = "32";
        public static readonly string MtCommandCompMonitorMon = "5D";
        /// <summary>
        /// The leading zero is part of the string: "9" would not equal "09".
        /// </summary>
        public static readonly string MtCommandMonOP1 = "09";

        /// <summary>
        /// 00 is shared with MeasureUnitSetMon on the next line.
        /// </summary>
        public static readonly string EnvMcMeasuredValueMon = "00";
        public static readonly string MeasureUnitSetMon = "00";
        /// <summary>
        /// 65 is also DriveModeSetRes on the set side.
        /// </summary>
        public static readonly string MeasureHistoryMon = "65";
        /// <summary>
        /// 85, 87, 88 and 89 here repeat InterlockContactOperationMon, OldEnvMcInterlockSettingMon,
        /// OldMeasMcTimeZoneSettingMon and OldMeasMcTimeZoneSettingSet respectively.
        /// </summary>
        public static readonly string MeasMcAttrSettingMon = "85";
        public static readonly string MeasMcChargeTimeZoneMon = "87";
        public static readonly string MeasMcHistoryIntervalSettingMon = "88";
        public static readonly string MeasMcSettlementDaySettingMon = "89";
        /// <summary>
        /// From here through MeasMcCh4Core4to5ValueMon the codes run consecutively from 8A to 93
        /// with no gaps, so inserting a field between them means choosing a code outside this
        /// range.
        /// </summary>
        public static readonly string MeasMcMeasuredValueMon = "8A";
        public static readonly string MeasMcPulseValueMon = "8B";
        public static readonly string MeasMcCh1Core1to3ValueMon = "8C";
        public static readonly string MeasMcCh1Core4to5ValueMon = "8D";
        public static readonly string MeasMcCh2Core1to3ValueMon = "8E";
        public static readonly string MeasMcCh2Core4to5ValueMon = "8F";
        public static readonly string MeasMcCh3Core1to3ValueMon = "90";
        public static readonly string MeasMcCh3Core4to5ValueMon = "91";
        public static readonly string MeasMcCh4Core1to3ValueMon = "92";
        public static readonly string MeasMcCh4Core4to5ValueMon = "93";
        /// <summary>
        /// 66 and 67 follow on from MeasureHistoryMon's 65.
        /// </summary>
        public static readonly string PowerHistoryMon = "66";
        public static readonly string PulseUnitHistoryMon = "67";
    }
}
