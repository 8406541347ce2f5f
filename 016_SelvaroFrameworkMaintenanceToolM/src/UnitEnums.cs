/*
 * Codes and states for units and the names the tool gives them: compressor models, control and
 * drive modes, fan, LEV and valve operations, sensor and valve statuses, firmware transfer states,
 * and model and type codes. Several enums hold aliases with the same value as another member, and
 * negative members name things that have no code of their own.
 */
using System;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    public enum eCompressorModel
    {
        ENB52 = 0,
        ENB62 = 1,
        HNS68 = 2,
        HNB71 = 3,
        HNB78 = 4,
        HNB83 = 5,
        HNB84 = 6,
        HNB97 = 7,
        EVK62 = 8,
        HVK85FA = 9,
        HVK97FB = 10,
        /// <summary>
        /// HNB102, HNB108 and HNB108iP are not in the tree: negative values, which no unit reports.
        /// </summary>
        HNB102 = -1,
        HNB108 = -2,
        HNB108iP = -3,
    }

    /// <summary>
    /// 室内機の冷媒系統番号（分岐番号）。NONE は番号の無い室内機で、並べる時は全系統の後
    /// </summary>
    public enum eBranchNo
    {
        NONE = 255,
    }

    /// <summary>
    /// Values are listed out of numeric order (InitialOperation 17 sits between Ordinary 11 and
    /// RefRec 12), and 5, 13, 18 to 21 and 23 have no member, so a received value may match no
    /// name; Enum.IsDefined separates such values.
    /// </summary>
    public enum eControlMode
    {
        Stop = 0,
        ErrorStop = 1,
        Time = 2,
        SigmaQj = 3,
        Defrost = 4,
        ThermoOff = 6,
        Oil_RH = 7,
        Oil_RL = 8,
        UnifOil = 9,
        Initial = 10,
        Ordinary = 11,
        InitialOperation = 17,
        RefRec = 12,
        CRefRec = 14,
        HRefRec = 15,
        Oil_RL2 = 16,
        ThermoOn = 22,
        PipeCleaning = 24,
        RefLeakDetec = 25,
        /// <summary>Control modes whose codes are not in the tree: negative values, which no unit reports.</summary>
        運転状態 = -101,
        連続運転状態 = -102,
        除霜運転状態 = -103,
        停止運転状態 = -104,
        サーモオフ停止運転状態 = -105,
        異常停止状態 = -106,
        初期設定状態 = -107,
        エネ再状態 = -108,
        漏洩検知運転状態 = -109,
        除霜準備運転状態 = -110,
        Operating = -111,
        Operating_DifOutTemp = -112,
        Operating_LowOa = -113,
        Operating_LowOa_DifOutTemp = -114,
        Operating_DifIcOutTemp = -115,
        Operating_DifIcOutTemp_DifOutTemp = -116,
        Operating_Defrost = -117,
        Defrosting_LowOa = -118,
        CondTempDetecting = -119,
        HotTest = -120,
        Waiting = -121,
        EC = -122,
        HPC = -123,
    }

    public enum eDamper
    {
        Lossnay = 0,
        Bypass = 1,
        Auto = 2,
    }

    public enum eDeviceType
    {
        Other = 0,
        CMS_MNG = 1,
    }

    /// <summary>
    /// Drive mode codes are sparse and not in numeric order (AutoCool 9 follows Auto 32); ヒートモード開始
    /// and クールモード開始 are aliases that compare equal to Heat and Cool.
    /// </summary>
    public enum eDriveMode
    {
        Heat = 7,
        Cool = 8,
        Fan = 13,
        Dry = 14,
        Vent = 15,
        Auto = 32,
        AutoCool = 9,
        AutoHeat = 10,
        AutoCool2 = 45,
        AutoHeat2 = 44,
        Setback = 2,
        // DOASの加熱・冷却開始温度の範囲を読むときの呼び名
        ヒートモード開始 = Heat,
        クールモード開始 = Cool,
        SetbackCool = 96,
        SetbackHeat = 97,
        Auto2 = 98,
        Occ = 105,
        UnOcc = 106,
        Heating = 144,
        HeatingEco = 145,
        HotWater = 146,
        AntiFreeze = 147,
        Cooling = 148,
        /// <summary>試運転の標準モード：コードはツリーに無い（負の値）</summary>
        Standard = -1,
    }

    /// <summary>
    /// ForceOff is 51 while the other states lie from 0 to 4, so this enum is not a small
    /// contiguous range.
    /// </summary>
    public enum eDriveState
    {
        Off = 0,
        On = 1,
        TestRun = 3,
        ForceOn = 4,
        ForceOff = 51,
    }

    /// <summary>
    /// None is -1; Enum.GetValues orders members by unsigned value, so None comes last, after
    /// ErrorCode.
    /// </summary>
    public enum eErrorReportTarget
    {
        None = -1,
        All = 0,
        Ac = 1,
        ErrorCode = 2,
    }

    public enum eFWTransOp
    {
        START = 0,
        RESUME = 1,
        SUSPEND = 2,
        COMPLETED = 3,
        STOP = 4,
    }

    /// <summary>
    /// Bit flags that can combine: CrcMismatch | UnitError is 18, and HasFlag tests each reason on
    /// its own.
    /// </summary>
    [Flags]
    public enum eFWTransStatus2Reason
    {
        Extraction_Failure = 1,
        CrcMismatch = 2,
        Other = 4,
        Extraction_Uncompleted = 8,
        UnitError = 16,
    }

    /// <summary>
    /// None is 255, not 0, so default(eFWTransStutas) is Other.
    /// </summary>
    public enum eFWTransStutas
    {
        Other = 0,
        Transferring = 1,
        Suspended = 2,
        NumCalculating = 3,
        None = 255,
    }

    [Flags]
    public enum eFWUpdateCompTypes
    {
        LZ77 = 2,
    }

    /// <summary>
    /// FWUpdate | Security is 3, meaning both functions.
    /// </summary>
    [Flags]
    public enum eFWUpdateFuncs
    {
        FWUpdate = 1,
        Security = 2,
    }

    public enum eFanOperation
    {
        SetValueAndFix = 1,
        FixCurrentValue = 2,
        Release = 128,
    }

    /// <summary>
    /// High and High1 are both 8, so they compare equal and ToString may show either name; Auto
    /// (11) and CancelAuto (12) lie above the stepped values 0 to 10.
    /// </summary>
    public enum eFanSpeedValue
    {
        Stop = 0,
        ExLow2 = 1,
        ExLow1 = 2,
        Low2 = 3,
        Low1 = 4,
        Middle2 = 5,
        Middle1 = 6,
        High2 = 7,
        High1 = 8,
        High = 8,
        ExHigh2 = 9,
        ExHigh1 = 10,
        Auto = 11,
        CancelAuto = 12,
        /// <summary>学習リセット：コードはツリーに無い（負の値）</summary>
        Reset_ = -1,
    }

    public enum eFixRelease
    {
        Fix = 1,
        Release = 128,
        // 運転操作画面での呼び名
        FixState = Fix,
        ReleaseState = Release,
    }

    public enum eFreonGasAlarmType
    {
        SensorAlarmKit = 0,
        AlarmKit = 1,
        None = 2,
    }

    public enum eFwWriteCmd
    {
        WriteByDlFw = 0,
    }

    /// <summary>
    /// The no-error state is the zero member, so test it with ==; HasFlag with a zero value is true
    /// for every value.
    /// </summary>
    [Flags]
    public enum eFwWriteErrorReason
    {
        小型データ書き込みが可能で正常終了状態 = 0,
        BackupStatus = 1,
        UnknownError = 2,
    }

    public enum eFwWriteType
    {
        Individual = 1,
    }

    public enum eGroupSetting
    {
        SpecifiedCancel = 0,
        Set = 1,
        AllCancel = 2,
    }

    public enum eHumidifierMode
    {
        Off = 0,
        On = 1,
        TestRun = 3,
        Auto = 32,
        Error = 131,
    }

    /// <summary>
    /// Several model codes share a value: IC_Slim and OC_Slim_Inverter are both 12,
    /// CE_QAHV_Master_A and CL_Small are both 1, BC_R32_11 and CE_CAHV_11 are both 17, and
    /// HB_Vertical, AEC400, EWC50 and CE_QAHV_Slave_B are all 4, so a cast from an int cannot tell
    /// them apart and ToString may return any matching name.
    /// </summary>
    public enum eKisyuCodes
    {
        IC_Slim = 12,
        IC_Slim_Cooler = 33,
        IC_Slim_HeatPump = 34,
        IC_Slim_Inverter = 35,
        IC_Slim_BHP = 36,
        IC_Slim_Cooler_PAC_SF16MK = 81,
        IC_Slim_HeatPump_PAC_SF16MK = 82,
        IC_P_series = 123,
        IC_M_series = 124,
        IC_CRCX = 138,
        IC_s_Mext = 141,
        DOAS_Step3 = 139,
        DTR_GroupRepUnit = 113,
        DTR_SystemRepUnit = 114,
        DTR_ChildUnit = 115,
        CH_74 = 116,
        DTR_CLUnit = 6,
        OC_R410_R2 = 162,
        OC_R410_WR2 = 167,
        OC_R410_Y = 169,
        OC_R410_WY = 177,
        OC_Slim_Inverter = 12,
        OC_Slim_Inverter_R410A = 172,
        OC_R32_R2 = 194,
        OC_R32_WR2 = 199,
        OC_R32_Y = 201,
        OC_R32_WY = 209,
        OC_PUHV_3step = 80,
        OC_R32_PAC = 128,
        SC_RMD = 97,
        OCOS_ECOV_SRO = 67,
        OCOS_ECOV_Other = 72,
        OCOS_ECOV_Kogata = 73,
        OCOS_ECOV_ShopSC = 74,
        CH_QAHV = 32,
        CE_QAHV_Master_A = 1,
        CE_QAHV_Master_B = 2,
        CE_QAHV_Slave_A = 3,
        CE_QAHV_Slave_B = 4,
        CL_Small = 1,
        CE_CAHV_11 = 17,
        CE_CAHV_13 = 19,
        BC_R32_11 = 17,
        HB_Vertical = 4,
        HS_Vertical = 5,
        MCC50 = 6,
        AEC400 = 4,
        EWC50 = 4,
        SV_Vrf = 1,
        SV_Vrf2 = 2,
        // DTR chiller model codes (ReportDataOutputForm_DTR): their values are not in the tree, so no unit reports them
        MINICHORE_20HP = -1,
        MCHORE_20 = -2,
        WCHORE_20 = -3,
    }

    /// <summary>
    /// SetValueAndFix and FixCurrentValue have the same values as in eFanOperation; AddValueAndFix
    /// is 18.
    /// </summary>
    public enum eLevOperation
    {
        SetValueAndFix = 1,
        FixCurrentValue = 2,
        AddValueAndFix = 18,
    }

    /// <summary>
    /// NoLev (128) stands apart from the states 0 to 3.
    /// </summary>
    public enum eLevState
    {
        Close = 0,
        Open = 1,
        Other = 2,
        Variable = 3,
        NoLev = 128,
    }

    public enum eOpeLogCode
    {
        Unknown = -1,
        Command = 0,
    }

    /// <summary>
    /// Bit flags, one bit per prohibited item; All is 255, all eight bits, and OnOff | Temp is 5.
    /// None is 0, so test it with == rather than HasFlag.
    /// </summary>
    [Flags]
    public enum eOperationProhibitionStatus
    {
        None = 0,
        All = 255,
        OnOff = 1,
        Mode = 2,
        Temp = 4,
        FilterReset = 8,
        WaterReset = 16,
        Schedule = 32,
        Fan = 64,
        WindDir = 128,
    }

    public enum eParts
    {
        CC_LAT = 192,
        SAT = 193,
        IcHexGas = 9,
        IcHexLiq = 16,
    }

    public enum ePhoneTone
    {
        PB = 0,
        DP = 1,
        None = 2,
        Else = 3,
    }

    public enum eRefSysTempMonitorRegion
    {
        Undifined = 0,
        /// <summary>群指定（コードはツリーに無い：負の値）</summary>
        Group = -1,
    }

    /// <summary>
    /// Values 2 and 7 have no member and None is 255, so default(eSensorStatus) is Initial, not
    /// None.
    /// </summary>
    public enum eSensorStatus
    {
        Initial = 0,
        Normal = 1,
        Initial_Manage = 3,
        Normal_Manage = 4,
        CircuitInspect = 5,
        Miswiring = 6,
        Leak = 8,
        Pairing = 9,
        SensorFailure = 10,
        Indeterminate = 11,
        LifeSpan1 = 12,
        LifeSpan2 = 13,
        SWForgotSet = 14,
        ComError = 15,
        ConnectFailure = 16,
        None = 255,
    }

    public enum eSettingMode
    {
        MaintenanceMode = 0,
        ErrorReportMode = 1,
    }

    public enum eShScMonitorRegion
    {
        FrontEv = 6,
    }

    public enum eStartupCountParts
    {
        Comp1 = 67,
        Comp2 = 74,
        Pump1 = 70,
        Valve1 = 194,
    }

    /// <summary>
    /// None (254) and NotTarget (255) sit at the top of the byte range, apart from the statuses 0
    /// to 5; the default is Normal.
    /// </summary>
    public enum eSvStatus
    {
        Normal = 0,
        CircuitInspect = 1,
        Initial = 2,
        ComError = 3,
        Leak = 4,
        PowerOutage = 5,
        None = 254,
        NotTarget = 255,
    }

    /// <summary>
    /// OFF is declared after ON but is 0, so default(eSvmValue) is OFF; Valve_1 and Valve_0 compare
    /// equal to ON and OFF.
    /// </summary>
    public enum eSvmValue
    {
        ON = 1,
        OFF = 0,
        // 運転操作画面での呼び名
        Valve_1 = ON,
        Valve_0 = OFF,
    }

    public enum eTempCmdPattern
    {
        BuilMulti = 0,
        ATW = 1,
        DOAS = 2,
        WELROREN_Chiller = 3,
        DOAS_Step3 = 4,
    }

    public enum eTempRegion
    {
        TH1 = 34,
        TH2 = 16,
    }

    /// <summary>
    /// Declaration order differs from value order: Timeout is 4, the error members are 1 to 3 and
    /// None is -1.
    /// </summary>
    public enum eTestReportResult
    {
        None = -1,
        Success = 0,
        Timeout = 4,
        ErrorModem = 1,
        ErrorPhone = 2,
        ErrorServer = 3,
    }

    public enum eTimeOpetype
    {
        Total = 0,
    }

    public enum eTimeType
    {
        Total = 2,
    }

    /// <summary>
    /// Type codes also share values: OCOS_ECOV_Remote_B and CHCE_QAHV_AB_Type are both 3, and
    /// OCOS_ECOV_Remote_C and CHCE_QAHV_C_Type are both 4, so a cast from an int cannot tell them
    /// apart.
    /// </summary>
    public enum eTypeCodes
    {
        IC_FU = 127,
        OCOS_ECOV_BuiltIn = 1,
        OCOS_ECOV_Remote_A = 2,
        OCOS_ECOV_Remote_B = 3,
        OCOS_ECOV_Remote_C = 4,
        CHCE_QAHV_AB_Type = 3,
        CHCE_QAHV_C_Type = 4,
        CHCE_QAHV_D_Type = 8,
        HB_Vertical_Combine = 7,
        HB_Vertical_Separate = 9,
        HB_Vertical_Sub = 16,
        MCC50_J = 200,
        MCC50_E = 201,
        MCC50_A = 202,
        AE_CZ_J = 30,
        AE_C400_E = 31,
        AE_C400_A = 32,
        TE_C400_A = 33,
        AE_C400_E_X = 34,
        EW_CZ_J = 80,
        EW_C50_E = 81,
        EW_C50_A = 82,
        TW_C50_A = 83,
        EW_C50_E_X = 84,
    }

    public enum eUnitCodes
    {
        Hour = 73,
    }

    public enum eVBKind
    {
        MV1 = 17,
        // 緊急充填弁：点番号はツリーに無い（負の値）
        EmgFill = -1,
    }

    /// <summary>
    /// Fix here is 0 while eFixRelease.Fix is 1, and Release is 128 in both, so casting between the
    /// two keeps Release but not Fix.
    /// </summary>
    public enum eValveFixRelease
    {
        Fix = 0,
        Release = 128,
    }

    /// <summary>
    /// _Invalid is 0, so default(eValveNo) is _Invalid; NA and LEV1 to LEV3 are aliases of _Invalid
    /// and _1 to _3, and 4 to 6 and 9 have no member.
    /// </summary>
    public enum eValveNo
    {
        _Invalid = 0,
        _1 = 1,
        _2 = 2,
        _3 = 3,
        _7_LEV5a = 7,
        _8_LEV5b = 8,
        LEV1a = 10,
        LEV2a = 11,
        /// <summary>熱交分割LEV：コードはツリーに無い（負の値）</summary>
        RV_OPC_LEV1 = -1,
        RV_OPC_LEV2 = -2,
        // 運転操作画面での呼び名。ユニットが返さない弁は負の値
        NA = _Invalid,
        LEV1 = _1,
        LEV2 = _2,
        LEV3 = _3,
        ValveC1Sub = -11,
        ValveC3Sub = -13,
    }

    public enum eValveOnOff
    {
        OFF = 0,
        ON = 1,
    }

    /// <summary>
    /// None is 0; the region codes are sparse and out of order, with _21S4c (175) after _21S4b
    /// (90).
    /// </summary>
    public enum eValveRegion
    {
        None = 0,
        SV4a = 86,
        SV4b = 88,
        SV4c = 94,
        SV4d = 95,
        SV5b = 91,
        SV8 = 170,
        _21S4a = 83,
        _21S4b = 90,
        _21S4c = 175,
        /// <summary>熱交分割の弁：コードはツリーに無い（負の値）</summary>
        HASHI1_OPC_LEV1 = -1,
        HASHI1_OPC_LEV2 = -2,
        HASHI2_OPC_LEV1 = -3,
        HASHI2_OPC_LEV2 = -4,
    }
}
