/*
 * Declares the models that reply analyzers fill and the command generator reads, along with small
 * parsers and encoders between these values and operand strings. Operands are two-digit hex or
 * four-digit tenths codes. The hex parsers built on TryParse return zero when an operand does not
 * parse, and the enum readers then fall back to their first member, so a garbled operand gives a
 * default value instead of an exception. The interlock setting models share one abstract base
 * whose parse methods and encode methods are inverses in layout. Device, unit and command codes
 * are matched against MnetSendCommands constants, so reading and sending use one code table.
 */
using System;
using System.Collections.Generic;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    // More models the command analyzers fill from replies and the generator sends. Each holds only what they use.

    /// <summary>旧CDのスロット</summary>
    public partial class OldCdSlot
    {
        /// <summary>入出力設定</summary>
        public enum IOSetting { None, Input, Output }
    }

    /// <summary>旧CDの接点</summary>
    public partial class OldCdContact
    {
        /// <summary>機能区分</summary>
        public enum FunctionCategory { RunPulse, StopPulse, Level, Abnormal1, Abnormal2, OperationStatus = -1, AbnormalCode = -2, Trc = -3, GeneralInput = -4, OsfMonitor = -6, FanMonitor = -7, Op = -8 }

        /// <summary>機能番号</summary>
        public int FunctionNumber { get; set; }
        /// <summary>仮想アドレス</summary>
        public int VirtualAddress { get; set; }
    }

    /// <summary>旧CDの接点割付</summary>
    public partial class OldCdContactList : List<OldCdContact>
    {
    }

    /// <summary>ディップスイッチ設定</summary>
    public class DipSwitchSettingModel
    {
        /// <summary>各極の状態(8極)</summary>
        public DipSwitch[] dipSW { get; } = new DipSwitch[8];

        /// <summary>
        /// Creates every pole up front so dipSW never holds null; Parse writes State on each slot
        /// and relies on this.
        /// </summary>
        public DipSwitchSettingModel()
        {
            for (int i = 0; i < dipSW.Length; i++)
            {
                dipSW[i] = new DipSwitch();
            }
        }

        /// <summary>
        /// 1オペランド(16進2桁)を読みます。ビットiが極iで、1ならDipSwitch2側です。
        /// </summary>
        public static DipSwitchSettingModel Parse(string op)
        {
            DipSwitchSettingModel model = new DipSwitchSettingModel();
            // An operand that is not hex becomes 0, which leaves all eight poles on DipSwitch1.
            // Only the low eight bits are read below, so any higher bits in a longer operand are
            // ignored.
            int bits = int.TryParse(op, System.Globalization.NumberStyles.AllowHexSpecifier, null, out int value) ? value : 0;
            for (int i = 0; i < model.dipSW.Length; i++)
            {
                // Example: "05" is 0b00000101, so poles 0 and 2 become DipSwitch2 and poles 1 and
                // 3 to 7 stay DipSwitch1.
                model.dipSW[i].State = ((bits >> i) & 1) == 1 ? DipSwitchState.DipSwitch2 : DipSwitchState.DipSwitch1;
            }
            return model;
        }

        /// <summary>1極</summary>
        public class DipSwitch
        {
            public DipSwitchState State { get; set; }
        }
    }

    /// <summary>ディップスイッチ1極の位置</summary>
    public enum DipSwitchState { DipSwitch1, DipSwitch2 }

    /// <summary>デバッグデータ</summary>
    public class DebugDataModel
    {
        public enum COSMonitoringTimeKind { None, TenSecond, OneMinute, ThreeMinute, TenMinute }
        public enum DebugDataStateKind { None, Normal, Abnormality, CategoryNoMatch = -1 }
        public enum DispModeKind { None, Usual, DeliverCheckMode, Warning = -1 }
        public enum PoweRecoveryKind { None, ResumeAfterStop, ResumeAfterState }
        public enum ResetAbnormalityKind { None, Stop, LevelInput }
        public enum SW35Kind { None, TestMode, CoseTimeSet }

        /// <summary>
        /// Every enum in this model has None as its zero member, so a new instance reports None for
        /// each kind until an analyzer assigns it. The two SW33 values start at 0.
        /// </summary>
        public DebugDataStateKind DebugDataState { get; set; }
        public PoweRecoveryKind PoweRecovery { get; set; }
        public COSMonitoringTimeKind COSMonitoringTime { get; set; }
        public ResetAbnormalityKind ResetAbnormality { get; set; }
        public DispModeKind DispMode { get; set; }
        public SW35Kind SW35V { get; set; }
        public int SW33OperationValue { get; set; }
        public int SW33PhysicalValue { get; set; }
    }

    /// <summary>異常コード</summary>
    public class AbnormalityCodeModel
    {
        public enum AbnormalityStateKind { Abnormality, Resume }

        /// <summary>
        /// Abnormality is the zero member, so a new instance reads as an abnormality with code 0
        /// until it is filled.
        /// </summary>
        public AbnormalityStateKind AbnormalityState { get; set; }
        public int AbnormalityCode { get; set; }
    }

    /// <summary>ディップスイッチ基板の表示</summary>
    public class DipSwitchBoardDisplayModel
    {
        /// <summary>
        /// Holds one entry per switch kind. AddDisplayModel overwrites by key, so registering a
        /// kind twice keeps only the last registration.
        /// </summary>
        private readonly Dictionary<OptionalConfiguration.SwitchKind, SwitchDisplayModel> _switches = new Dictionary<OptionalConfiguration.SwitchKind, SwitchDisplayModel>();

        /// <summary>基板がカスタム表示に対応しているか</summary>
        public bool Enable { get; set; }

        /// <summary>スイッチごとの表示(登録のないスイッチは無効)</summary>
        public SwitchDisplayModel this[OptionalConfiguration.SwitchKind kind]
        {
            // A kind that was never registered gets a new disabled model with Knob 0 on every
            // read. That model is not stored, so setting its properties does not change the board.
            get { return _switches.TryGetValue(kind, out SwitchDisplayModel model) ? model : new SwitchDisplayModel(); }
        }

        /// <summary>
        /// 応答の表示フラグ(オペランドopNoのビットbitNo)と極数でスイッチの表示を登録します。
        /// </summary>
        public void AddDisplayModel(MnetCommand cmd, OptionalConfiguration.SwitchKind kind, int opNo, int bitNo, int knobCount)
        {
            // Enable is true only when the reply bit equals exactly 1. Knob is taken from the
            // caller and not from the reply.
            _switches[kind] = new SwitchDisplayModel { Enable = cmd.OP.GetBit(opNo, bitNo) == 1, Knob = knobCount };
        }

        /// <summary>
        /// 応答が表示フラグのオペランド(FUはOP12、LCはOP10)まで届いていればカスタム表示に対応しています。
        /// </summary>
        public static bool IsSupportDipSwitchCustomDisplay(OptionalConfiguration.BoardKind board, MnetCommand cmd)
        {
            // Only FU needs operand 12; every other board kind, not just LC, is checked against
            // 10.
            int flagOpNo = board == OptionalConfiguration.BoardKind.FU ? 12 : 10;
            // The check is only that the reply has enough operands, not the flag's value. Example:
            // an 11-operand reply passes for LC (11 >= 10) but fails for FU (11 < 12).
            return cmd.OP.OpCount >= flagOpNo;
        }

        /// <summary>スイッチ1つの表示</summary>
        public class SwitchDisplayModel
        {
            public bool Enable { get; set; }
            /// <summary>極数</summary>
            public int Knob { get; set; }
        }
    }

    /// <summary>圧縮機積算運転時間</summary>
    public struct CompTotalTime
    {
        /// <summary>
        /// A null here means no value for that compressor. HasComp is false only when all three are
        /// null, and a value of 0 still counts as present.
        /// </summary>
        public int? Comp1 { get; set; }
        public int? Comp2 { get; set; }
        public int? Comp3 { get; set; }

        /// <summary>どれかの圧縮機の値があるか</summary>
        public bool HasComp()
        {
            return Comp1.HasValue || Comp2.HasValue || Comp3.HasValue;
        }
    }

    /// <summary>圧縮機積算発停回数</summary>
    public partial struct CompTotalCount
    {
        /// <summary>
        /// Same rule as CompTotalTime, with two compressors: HasComp is false only when both are
        /// null.
        /// </summary>
        public int? Comp1 { get; set; }
        public int? Comp2 { get; set; }

        /// <summary>どれかの圧縮機の値があるか</summary>
        public bool HasComp()
        {
            return Comp1.HasValue || Comp2.HasValue;
        }
    }

    /// <summary>BCの電磁弁状態</summary>
    public partial class BcSvStates
    {
        /// <summary>The reply layout is not in the tree, so no valve state is known: the result is empty.</summary>
        public static BcSvStates FromResCommand(string rspCmd)
        {
            return new BcSvStates();
        }
    }

    /// <summary>機能固有ユニット機能実行完了モニタリングの応答</summary>
    public class AdditionalFuncMonInfo
    {
        public int Function { get; }
        public int Status { get; }
        public bool IsSettable { get; }
        public bool Wifi { get; }
        public bool BackUpToUsb { get; }
        public bool UseFinish { get; }

        /// <summary>
        /// The properties have getters only, so these six values can be set only here and do not
        /// change after construction.
        /// </summary>
        public AdditionalFuncMonInfo(int function, int status, bool isSettable, bool wifi, bool backUpToUsb, bool useFinish)
        {
            this.Function = function;
            this.Status = status;
            this.IsSettable = isSettable;
            this.Wifi = wifi;
            this.BackUpToUsb = backUpToUsb;
            this.UseFinish = useFinish;
        }
    }

    /// <summary>禁止状態</summary>
    public class ProhibitionStatusModel
    {
        public enum ProhibitionStatus { None, Prohibition, Release }

        /// <summary>
        /// A new instance starts at None, the zero member, which is neither prohibition nor
        /// release.
        /// </summary>
        public ProhibitionStatus Status { get; set; }
    }

    /// <summary>運転禁止状態</summary>
    public class OperationProhibitionStatusModel
    {
        /// <summary>
        /// All six flags start false until an analyzer sets them.
        /// </summary>
        public bool OnOffOperationProhibitionStatus { get; set; }
        public bool ModeOperationProhibitionStatus { get; set; }
        public bool SetTempOperationProhibitionStatus { get; set; }
        public bool TimerOperationProhibitionStatus { get; set; }
        public bool WindVelocityOperationProhibitionStatus { get; set; }
        public bool WindDirectionOperationProhibitionStatus { get; set; }
    }

    /// <summary>パルス設定</summary>
    public partial class PulseSettingModel
    {
        /// <summary>
        /// PulseSettingModel.IsConfigured and GetUnitCodeString read this value. Only kWh, m3 and
        /// MJ count as configured.
        /// </summary>
        public PulseUnitCode Units { get; set; }
        /// <summary>因数</summary>
        public double Weight { get; set; }
    }

    /// <summary>停電履歴</summary>
    public class PowerHistoryModel
    {
        public enum PowerFailureReturn { None, PowerFailure, PowerReturn }

        public DateTime Time { get; set; }
        /// <summary>
        /// Starts at None, the zero member, until a history entry is parsed into it.
        /// </summary>
        public PowerFailureReturn PowerCategory { get; set; }
    }

    /// <summary>パルス単位履歴</summary>
    public class PulseUnitHistoryModel
    {
        public DateTime Time { get; set; }
        public int ChNo { get; set; }
        public double PulseUnit { get; set; }
    }

    /// <summary>計測MCの料金時間帯設定</summary>
    public partial class MeasMcCoreSettingModel
    {
        /// <summary>
        /// GetTimeZoneStr formats this as hours and minutes only; any days component is not shown.
        /// </summary>
        public TimeSpan StartTime { get; set; }
        /// <summary>料金区分</summary>
        public int PriceCategory { get; set; }
    }

    /// <summary>環境計測MCの設定</summary>
    public partial class EnvMcSettingModel
    {
        /// <summary>チャンネル(1と2)ごとの設定</summary>
        public Dictionary<int, ChSettingModel> ChSetting { get; } = new Dictionary<int, ChSettingModel>();
    }

    /// <summary>環境計測MCの計測値</summary>
    public partial class EnvMcMeasuredValueModel
    {
        /// <summary>警報検知状態(応答のコードのまま)</summary>
        public int DetectionStatus { get; set; }
        /// <summary>
        /// Holds the value as parsed. UnitCode gives its measurement category.
        /// </summary>
        public double MeasuredValue { get; set; }
        public EnvMcMeasurementCategory UnitCode { get; set; }

        /// <summary>
        /// 警報検知状態のオペランド(16進2桁)を読みます。
        /// </summary>
        public static int ParseToAlarmDetectionStatus(string op)
        {
            // "03" gives 3, with both alarm bits set. An operand that does not parse gives 0,
            // which AlarmDetectionStatusToString shows as not detected.
            return int.TryParse(op, System.Globalization.NumberStyles.AllowHexSpecifier, null, out int value) ? value : 0;
        }

        /// <summary>
        /// 単位コードのオペランドを計測区分にします。
        /// </summary>
        public static EnvMcMeasurementCategory ParseToMeasurementCategory(string op)
        {
            // Delegates to the shared unit-code table in EnvMcUtility, the same table
            // EnvMcMeasurementCategory values are read from elsewhere.
            return EnvMcUtility.ParseCommonUnitCode(op);
        }
    }

    /// <summary>計測区分設定履歴</summary>
    public class MeasureCategorySetHistoryModel
    {
        public DateTime Time { get; set; }
        public int ChNo { get; set; }
        public EnvMcMeasurementCategory UnitCode { get; set; }
    }

    /// <summary>計測履歴</summary>
    public class MeasureHistoryModel
    {
        public DateTime Time { get; set; }
        /// <summary>Ch1とCh2の表示文字列</summary>
        public string[] MeasuredValue { get; } = new string[2];
    }

    /// <summary>室内機機能モニタ</summary>
    public class ICFunctionMonitorModel
    {
        /// <summary>
        /// The aliases share values with the Step members: Two equals Step2 and WindNone equals
        /// None. A cast from a reply value therefore compares equal to both names.
        /// </summary>
        public enum ICFunctionWindVelocityType { None, Step2, Step3, Step4, FCU, MB, VentilationUnit_Step2, VentilationUnit_Step3, VentilationUnit_Step4,
            // 運転操作画面での呼び名（段数の名前）。ユニットが返さない種類は負の値
            WindNone = None, Two = Step2, Three = Step3, Four = Step4, One = -1, Five = -5, Six = -6, Seven = -7, Eight = -8, Ventilation = -9, VentilationUnit = -10, Cassette = -11, Reverse = -12, DOAS = -13 }
        /// <summary>
        /// Each alias equals one lettered member, for example DualSetback equals
        /// D_New_NoAuto_Setback, so GetICOpeSpec results can be compared using either name.
        /// </summary>
        public enum ICOperationSpec { A_Old_NoAuto, B_Old_Auto1, C_New_NoAuto_NoSetback, D_New_NoAuto_Setback, E_New_Auto1_NoSetback, F_New_Auto1_Setback, G_New_Auto2_NoSetback, H_New_Auto2_Setback,
            // 運転操作画面での呼び名（旧＝単一設定温度、新＝2点設定温度）
            Single = A_Old_NoAuto, SingleAuto = B_Old_Auto1, Dual = C_New_NoAuto_NoSetback, DualSetback = D_New_NoAuto_Setback, DualAuto = E_New_Auto1_NoSetback, DualAutoSetback = F_New_Auto1_Setback, DualAutoDual = G_New_Auto2_NoSetback, DualAutoDualSetback = H_New_Auto2_Setback }
        public enum ICFunctionCoolTempRange { Normal, Middle, Low }
        public enum ICFunctionHeatType { CoolOnly, HeatPump }
        public enum ICFunctionSensorPosition { OnBody, OnRemote }
        public enum ICFunctionVaneType { None, Undefined, VaneExistWithoutSwing, VaneAndSwingExist }

        /// <summary>
        /// Every flag starts false and every range and temperature value starts at its zero member
        /// or 0.0 until an analyzer fills the model.
        /// </summary>
        public ICFunctionHeatType HeatType { get; set; }
        public bool HasAutoMode { get; set; }
        public bool HasAutoWindVelocity { get; set; }
        public ICFunctionWindVelocityType WindVelocityType { get; set; }
        public bool HasLouver { get; set; }
        public ICFunctionVaneType VaneType { get; set; }
        public bool HasVentilationConnect { get; set; }
        public ICFunctionSensorPosition SensorPosition { get; set; }
        public ICFunctionCoolTempRange CoolTempRange1 { get; set; }
        public ICFunctionCoolTempRange CoolTempRange2 { get; set; }
        public bool HasDryMode { get; set; }
        public bool HasCoolMode { get; set; }
        public bool CanSetTempHalfStep { get; set; }
        public bool ForcedInvalidationForDeadBand { get; set; }
        public bool HasAuto2Mode { get; set; }
        public bool CanSetOperationProhibition { get; set; }
        public bool IsCirsuitInspectTarget { get; set; }
        public bool IsRefLeakSensor { get; set; }
        public bool IsInterlockTarget { get; set; }
        public bool CanGroupAutoMode { get; set; }
        public bool CanGroupSetback { get; set; }
        public bool CanDeadBandControl { get; set; }
        /// <summary>デッドバンド幅</summary>
        public double DeadBandValue { get; set; }
        public bool CanModeTempSetting { get; set; }
        public bool CanAuto2DeadBand { get; set; }
        public bool CanSetbackDeadBand { get; set; }
        public double CoolTempMinValue { get; set; }
        public double CoolTempMaxValue { get; set; }
        public double HeatTempMinValue { get; set; }
        public double HeatTempMaxValue { get; set; }
        public double AutoTempMinValue { get; set; }
        public double AutoTempMaxValue { get; set; }

        /// <summary>
        /// 運転仕様を返します。モード別温度設定のない機種が旧仕様で、自動は自動2があれば自動2、
        /// 自動があれば自動1、設定停止はグループ設定停止の可否で分けます。
        /// </summary>
        public ICOperationSpec GetICOpeSpec()
        {
            // When CanModeTempSetting is false, HasAuto2Mode and CanGroupSetback are never
            // consulted.
            if (!CanModeTempSetting)
            {
                return HasAutoMode ? ICOperationSpec.B_Old_Auto1 : ICOperationSpec.A_Old_NoAuto;
            }
            // Auto2 is tested before Auto1, so a unit with both HasAuto2Mode and HasAutoMode set
            // is classed as Auto2. Example: CanModeTempSetting true, HasAuto2Mode true,
            // CanGroupSetback false gives G_New_Auto2_NoSetback.
            if (HasAuto2Mode)
            {
                return CanGroupSetback ? ICOperationSpec.H_New_Auto2_Setback : ICOperationSpec.G_New_Auto2_NoSetback;
            }
            if (HasAutoMode)
            {
                return CanGroupSetback ? ICOperationSpec.F_New_Auto1_Setback : ICOperationSpec.E_New_Auto1_NoSetback;
            }
            // This is reached only for new-spec units with neither auto mode; CanGroupSetback
            // alone then picks D or C.
            return CanGroupSetback ? ICOperationSpec.D_New_NoAuto_Setback : ICOperationSpec.C_New_NoAuto_NoSetback;
        }
    }

    /// <summary>室内機機能設定</summary>
    public partial class IndoorUnitFunctionSetting
    {
        public enum eFunctionNumber { Cooling, Heating, Dehumi, Fan, InOperation, ThermoDifferential, DifferentialOfAuto, LowTempFanTemperature, DustSensorUp, FrontBackRoomModel }
    }

    /// <summary>接続機器</summary>
    public partial class ConnectDeviceModel
    {
        /// <summary>
        /// NONE is an alias of None. The negative members are never returned by
        /// ParseDeviceClassificationCode, which yields only 0 to 7.
        /// </summary>
        public enum ConnectDeviceName { None, Power100V, Power200V, Whole100V, Whole200V, Gas, Water, Calorie, NONE = None, NOTFOUND = -1, PulseInput = -2, HP = -3, PACK3 = -4, FZ9K = -5, DT9163 = -6, DT9163H = -7, DT9264 = -8, DT9264H = -9 }
        public enum IoClassification { NoUse, aPulse, cPulse, NoConnect, INDISOPECIFIED = NoUse, Input = -1, Output = -2, DI = -3, DO = -4 }
        public enum PulseUnit { None, kWhPower, kWhAll, m3, liter, Mcal, NONE = None, M3 = m3, L = liter, Kg = -1, Ton = -2, TonDt9264 = -3 }

        /// <summary>
        /// Both enums start at their zero member: NoUse and None.
        /// </summary>
        public IoClassification IOClassification { get; set; }
        public ConnectDeviceName DeviceClassification { get; set; }
        /// <summary>パルス値(小数2桁)</summary>
        public double PulseValue { get; set; }
        public PulseUnit Unit { get; set; }

        /// <summary>
        /// 接続機器コードを読みます(設定送信と同じ符号表)。
        /// </summary>
        public ConnectDeviceName ParseDeviceClassificationCode(string code)
        {
            // Compares whole strings in order, and the first equal constant wins. A null code, or
            // one that matches no constant, returns None.
            if (code == MnetSendCommands.OldMcIOClassification_DevicePower100V) return ConnectDeviceName.Power100V;
            if (code == MnetSendCommands.OldMcIOClassification_DevicePower200V) return ConnectDeviceName.Power200V;
            if (code == MnetSendCommands.OldMcIOClassification_DeviceGas) return ConnectDeviceName.Gas;
            if (code == MnetSendCommands.OldMcIOClassification_DeviceWater) return ConnectDeviceName.Water;
            if (code == MnetSendCommands.OldMcIOClassification_DeviceCalorie) return ConnectDeviceName.Calorie;
            if (code == MnetSendCommands.OldMcIOClassification_DeviceWhole100V) return ConnectDeviceName.Whole100V;
            if (code == MnetSendCommands.OldMcIOClassification_DeviceWhole200V) return ConnectDeviceName.Whole200V;
            return ConnectDeviceName.None;
        }

        /// <summary>
        /// 単位コードを読みます(設定送信と同じ符号表)。
        /// </summary>
        public PulseUnit ParseUnitCode(string code)
        {
            // Same first-match rule; a code that matches no constant, including null, returns
            // None. The negative members and the aliases are never produced here.
            if (code == MnetSendCommands.PulseUnit_KWhAll) return PulseUnit.kWhAll;
            if (code == MnetSendCommands.PulseUnit_KWhPower) return PulseUnit.kWhPower;
            if (code == MnetSendCommands.PulseUnit_M3) return PulseUnit.m3;
            if (code == MnetSendCommands.PulseUnit_Liter) return PulseUnit.liter;
            if (code == MnetSendCommands.PulseUnit_Mcal) return PulseUnit.Mcal;
            return PulseUnit.None;
        }
    }

    /// <summary>時間帯設定</summary>
    public partial class TimeZoneModel
    {
        /// <summary>
        /// TimeZoneToStr treats equal start and end, including both zero, as no time zone.
        /// </summary>
        public TimeSpan StartTime { get; set; }
        public TimeSpan EndTime { get; set; }
    }

    /// <summary>インターロック運転モード</summary>
    public class InterlockOperationModeModel
    {
        /// <summary>回路1と2の禁止指令有無(添字は回路番号)</summary>
        public bool[] ProhibitionCmdEnabled { get; } = new bool[3];
        /// <summary>回路1と2の異常時動作可否(添字は回路番号)</summary>
        public bool[] OperationInAbnormalPermitted { get; } = new bool[3];
    }

    /// <summary>インターロック運転/停止モード</summary>
    public class InterlockRunModeModel
    {
        /// <summary>回路1から6の禁止指令有無(添字は回路番号)</summary>
        public bool[] ProhibitionCmdEnabled { get; } = new bool[7];
        /// <summary>回路1から6の異常時動作可否(添字は回路番号)</summary>
        public bool[] OperationInAbnormalPermitted { get; } = new bool[7];
    }

    /// <summary>異常通報設定</summary>
    public class ErrorReportSettingModel
    {
        /// <summary>1から6の運転異常出力有無(添字は番号)</summary>
        public bool[] OperationAbnormalityOutput { get; } = new bool[7];
    }

    /// <summary>
    /// インターロック運転設定の共通部。コードの並びは与えられていないため、区分は列挙の番号を
    /// 16進2桁(しきい値設定は上位桁が上限、下位桁が下限)で、しきい値は10倍した値の10進4桁で表し、
    /// 設定送信と監視応答で同じ読み書きをします。
    /// </summary>
    public abstract partial class InterlockOperationSettingModel
    {
        /// <summary>しきい値の設定</summary>
        public enum ThresholdSetting { ManualSetting, Detection, Cancellation, Prohibit }

        /// <summary>
        /// G6 defines SendIntervalDisabled (0xFF) as the value meaning no interval.
        /// </summary>
        public int SendInterval { get; set; }
        public int InterlockAddress { get; set; }
        public int DetectionChNumber { get; set; }
        public ThresholdSetting UpperThresholdSetting { get; set; }
        public ThresholdSetting LowerThresholdSetting { get; set; }
        public EnvMcMeasurementCategory MeasCategory { get; set; }
        public double UpperThreshold { get; set; }
        public double LowerThreshold { get; set; }
        /// <summary>復旧幅</summary>
        public double Differential { get; set; }

        /// <summary>しきい値設定のオペランドを[上限, 下限]に読みます。</summary>
        public static ThresholdSetting[] ParseThresholdSettingHexCode(string op)
        {
            // A failed parse gives 0, so both settings become ManualSetting.
            int value = ParseHex(op);
            // The high nibble is the upper setting and the low nibble is the lower setting.
            // Example: "21" is 0x21, so upper is 2 (Cancellation) and lower is 1 (Detection). "4F"
            // gives ManualSetting for both, since 4 and 15 are not members.
            return new[] { ToThresholdSetting(value >> 4), ToThresholdSetting(value & 0x0F) };
        }

        /// <summary>しきい値(10倍の10進4桁)を読みます。温度は表示単位にします。</summary>
        public static double ParseThresholdBcdCode(string code, ThresholdSetting setting, ValueDisplayTypeModel.TempDisplayType dispType, EnvMcMeasurementCategory category)
        {
            // Val reads the leading number and gives 0 for text with none. Example: "0255" becomes
            // 255 / 10 = 25.5. Only the Temperature category is passed through the display-unit
            // conversion.
            double value = Microsoft.VisualBasic.Conversion.Val(code) / 10.0;
            return category == EnvMcMeasurementCategory.Temperature ? EnvMcUtility.ConvertCelToFahUseDispType(dispType, value) : value;
        }

        /// <summary>復旧幅(10倍の値)を読み、表示単位の幅にします。</summary>
        public static double ParseDifferentialBcdCode(string code, ValueDisplayTypeModel.TempDisplayType dispType, EnvMcMeasurementCategory category)
        {
            // Example: "0020" is read as 2.0 and then passed to the offset conversion for
            // dispType. The category argument is not consulted here.
            return EnvMcUtility.ConvertOffsetCelToFahUseDispType(dispType, Microsoft.VisualBasic.Conversion.Val(code) / 10.0);
        }

        public string ThresholdSettingToHexCode()
        {
            // Inverse of ParseThresholdSettingHexCode. Example: upper Cancellation (2) and lower
            // Detection (1) give 0x21, written "21". Members run from 0 to 3, so two digits always
            // suffice.
            return (((int)UpperThresholdSetting << 4) | (int)LowerThresholdSetting).ToString("X2");
        }

        /// <summary>
        /// Converts using this model's MeasCategory, so set the category before encoding.
        /// </summary>
        public string UpperThresholdToBcdCode(ValueDisplayTypeModel.TempDisplayType dispType)
        {
            return ToBcdCode(UpperThreshold, dispType);
        }

        public string LowerThresholdToBcdCode(ValueDisplayTypeModel.TempDisplayType dispType)
        {
            return ToBcdCode(LowerThreshold, dispType);
        }

        protected static int ParseHex(string op)
        {
            // Shared by the derived condition parsers. Any text that is not hex gives 0, which
            // each caller then maps to its first enum member.
            return int.TryParse(op, System.Globalization.NumberStyles.AllowHexSpecifier, null, out int value) ? value : 0;
        }

        private static ThresholdSetting ToThresholdSetting(int value)
        {
            // Example: a nibble of 5 is not a member and becomes ManualSetting instead of an
            // out-of-range enum value.
            return Enum.IsDefined(typeof(ThresholdSetting), value) ? (ThresholdSetting)value : ThresholdSetting.ManualSetting;
        }

        private string ToBcdCode(double value, ValueDisplayTypeModel.TempDisplayType dispType)
        {
            // Only a temperature shown in Fahrenheit is converted back to Celsius before encoding.
            // Example: 77 °F gives (77 - 32) * 5 / 9 = 25.
            double celsius = MeasCategory == EnvMcMeasurementCategory.Temperature && dispType == ValueDisplayTypeModel.TempDisplayType.Fahrenheit
                ? (value - 32.0) * 5.0 / 9.0 : value;
            // Math.Round rounds halves to even by default, so 2.25 gives 22.5, which rounds to 22
            // and is written "0022". A negative value keeps its sign, so -5.0 becomes "-0050".
            return ((int)Math.Round(celsius * 10.0)).ToString("D4");
        }
    }

    /// <summary>インターロック運転</summary>
    public partial class InterlockOperationModel : InterlockOperationSettingModel
    {
        /// <summary>発生条件</summary>
        public enum InterlockCondition { Upper, UpperHit, UpperAdmission, UpperAdmissionHit, Lower, LowerHit, LowerAdmission, LowerAdmissionHit, Range, RangeHit, RangeAdmission, RangeAdmissionHit }

        /// <summary>
        /// Starts at Upper, the zero member.
        /// </summary>
        public InterlockCondition Condition { get; set; }

        public static InterlockCondition ParseInterlockConditionHexCode(string op)
        {
            int value = ParseHex(op);
            // An undefined value such as 12 (0x0C) falls back to Upper.
            return Enum.IsDefined(typeof(InterlockCondition), value) ? (InterlockCondition)value : InterlockCondition.Upper;
        }

        public string InterlockConditionToHexCode()
        {
            // Example: RangeHit (9) gives "09" and RangeAdmissionHit (11) gives "0B", so the code
            // reads back through ParseInterlockConditionHexCode.
            return ((int)Condition).ToString("X2");
        }
    }

    /// <summary>M-NETインターロック運転</summary>
    public partial class MNetInterlockOperationModel : InterlockOperationSettingModel
    {
        /// <summary>発生条件</summary>
        public enum InterlockCondition { ConditionA, ConditionB, ConditionC, ConditionD }

        /// <summary>
        /// Stored as parsed; this model only carries the number for display and sending.
        /// </summary>
        public int InterlockChNo { get; set; }
        /// <summary>制リン出力番号</summary>
        public int InterlockOutputText { get; set; }
        /// <summary>
        /// Starts at ConditionA; InterlockConditionToString shows its enum name.
        /// </summary>
        public InterlockCondition Condition { get; set; }

        public static InterlockCondition ParseInterlockConditionHexCode(string op)
        {
            int value = ParseHex(op);
            // Any value outside 0 to 3, or an operand that does not parse, becomes ConditionA.
            return Enum.IsDefined(typeof(InterlockCondition), value) ? (InterlockCondition)value : InterlockCondition.ConditionA;
        }

        public string InterlockConditionToHexCode()
        {
            // Example: ConditionC (2) gives "02".
            return ((int)Condition).ToString("X2");
        }
    }

    /// <summary>インターロック運転の指令</summary>
    public partial class InterlockOperationCmdModel
    {
        /// <summary>指令の区分</summary>
        public enum MnetCmdCategory { None, Run, Mode, Temp, McFanSpeed, McSave, Dido, MONITORING_AND_OPERATION, MONITORING_AND_OPERATION_IN_CAPA_SAVE_MODE, MONITORING_AND_OPERATION_IN_FAHRENHEIT, MONITORING_AND_OPERATION_IN_FAN_SPEED }

        /// <summary>
        /// These values are kept as read. Only Category is derived, by ParseMnetCmdHdCmStr.
        /// </summary>
        public int OperandCount { get; set; }
        public string HD { get; set; }
        public string CM { get; set; }
        public MnetCmdCategory Category { get; set; }
        /// <summary>指令のコマンド文字列</summary>
        public string MnetCmd { get; set; }

        /// <summary>
        /// 指令のHD+CMを、同じ指令を送る送信コードと比べて区分にします。
        /// </summary>
        public static MnetCmdCategory ParseMnetCmdHdCmStr(string hdCm)
        {
            // Tests in this order and returns the first match. A short hdCm that prefixes several
            // send codes therefore resolves to the earliest one listed. Dido and the
            // MONITORING_AND_OPERATION categories are never returned here.
            if (InterlockCommandMatches(MnetSendCommands.DriveOpeSet, hdCm)) return MnetCmdCategory.Run;
            if (InterlockCommandMatches(MnetSendCommands.DriveModeSet, hdCm)) return MnetCmdCategory.Mode;
            if (InterlockCommandMatches(MnetSendCommands.TempSettingSet, hdCm)) return MnetCmdCategory.Temp;
            if (InterlockCommandMatches(MnetSendCommands.FanSet, hdCm)) return MnetCmdCategory.McFanSpeed;
            if (InterlockCommandMatches(MnetSendCommands.CapacitySaveSet, hdCm)) return MnetCmdCategory.McSave;
            return MnetCmdCategory.None;
        }

        internal static bool InterlockCommandMatches(string sendCode, string hdCm)
        {
            // This is a case-insensitive prefix test of the send code. A null or empty hdCm never
            // matches, and an hdCm longer than the send code cannot match. Example: "ab" matches
            // any send code that starts with "AB".
            return !string.IsNullOrEmpty(hdCm) && sendCode.StartsWith(hdCm, StringComparison.OrdinalIgnoreCase);
        }
    }

    /// <summary>M-NETインターロック運転の指令</summary>
    public partial class MNetInterlockOperationCmdModel
    {
        /// <summary>指令の区分</summary>
        public enum MnetCmdCategory { None, DCOnOff, DCOperMode, DCTemp, DCFanSpeed, DCInterlock, Contact, MnetFanSpeed, MnetHeatValue, PowerSaving }

        /// <summary>
        /// Kept as read; only Category is derived here.
        /// </summary>
        public int OperandCount { get; set; }
        public string HD { get; set; }
        public string CM { get; set; }
        public MnetCmdCategory Category { get; set; }
        /// <summary>指令のコマンド文字列</summary>
        public string MnetCmd { get; set; }

        /// <summary>
        /// 指令のHD+CMを、同じ指令を送る送信コードと比べて区分にします。
        /// </summary>
        public static MnetCmdCategory ParseMnetCmdHdCmStr(string hdCm)
        {
            // Reuses the same prefix matcher in the same first-match order. DCInterlock, Contact,
            // MnetFanSpeed and MnetHeatValue are never returned by this method.
            if (InterlockOperationCmdModel.InterlockCommandMatches(MnetSendCommands.DriveOpeSet, hdCm)) return MnetCmdCategory.DCOnOff;
            if (InterlockOperationCmdModel.InterlockCommandMatches(MnetSendCommands.DriveModeSet, hdCm)) return MnetCmdCategory.DCOperMode;
            if (InterlockOperationCmdModel.InterlockCommandMatches(MnetSendCommands.TempSettingSet, hdCm)) return MnetCmdCategory.DCTemp;
            if (InterlockOperationCmdModel.InterlockCommandMatches(MnetSendCommands.FanSet, hdCm)) return MnetCmdCategory.DCFanSpeed;
            if (InterlockOperationCmdModel.InterlockCommandMatches(MnetSendCommands.PowerSavingStateSet, hdCm)) return MnetCmdCategory.PowerSaving;
            return MnetCmdCategory.None;
        }
    }

    /// <summary>圧縮機周波数運転状態</summary>
    public class CompFrequencyOperationModel
    {
        /// <summary>
        /// These are public fields, not properties, so they start at false and 0.
        /// </summary>
        public bool IsFixed;
        public int Frequency;
    }

    /// <summary>DC運転の入力状態</summary>
    public partial class DcOperationInputStatusModel
    {
        public enum InputStatus { Stop, Run }
        public enum AbnormalStatus { Normal, Abnormal }

        /// <summary>
        /// Both start at their zero members, Stop and Normal.
        /// </summary>
        public InputStatus InputState { get; set; }
        public AbnormalStatus AbnormalState { get; set; }
    }

    /// <summary>DC運転の出力状態</summary>
    public partial class DcOperationOutputStatusModel
    {
        public enum OutputStatus { Stop, Run, Nothing }

        /// <summary>
        /// Nothing is a third state; OutputStateToString shows it as stop.
        /// </summary>
        public OutputStatus State { get; set; }
    }

    /// <summary>DC運転時間</summary>
    public partial class DcOperationTimeModel
    {
        /// <summary>
        /// Today and SummaryCurrent are the two time categories; a default value is Today.
        /// </summary>
        public enum TimeCategory { Today, SummaryCurrent }
    }

    /// <summary>Modbus情報</summary>
    public class ModbusInfoModel
    {
        /// <summary>
        /// Kept as read from the reply; only PowerConsumption is already a display string.
        /// </summary>
        public int Address { get; set; }
        public int DataSize { get; set; }
        public int WordOrder { get; set; }
        public int Unit { get; set; }
        /// <summary>消費電力(表示文字列)</summary>
        public string PowerConsumption { get; set; }
    }

    /// <summary>OCの制御モード</summary>
    public class OCControlMode
    {
        /// <summary>
        /// eControlMode is used as read; IsErrorSuspend starts false.
        /// </summary>
        public eControlMode CtrlMode { get; set; }
        /// <summary>異常保留中か</summary>
        public bool IsErrorSuspend { get; set; }
    }
}
