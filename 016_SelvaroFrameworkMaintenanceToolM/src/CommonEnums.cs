/*
 * Enumerations and one delegate shared across the maintenance library: demand levels, measurement
 * categories, release-level flags, history intervals, pulse units, mode kinds, time and address
 * kinds, and index positions into unit-info arrays and grid rows.
 */
using System;
using System.ComponentModel;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// Count (4) equals the number of levels and is one past the last index, so it can serve as the
    /// length of a per-level array; a new level must go before Count and push it up.
    /// </summary>
    public enum DemandLevel
    {
        Level1 = 0,
        Level2 = 1,
        Level3 = 2,
        Level4 = 3,
        Count = 4,
    }

    public enum EnvMcMeasurementCategory
    {
        None = 0,
        Temperature = 17,
        Humidity = 26,
        SetTemp = -1,
        MstexTempWH = -2,
        FloorNewTemperatureSet = -3,
    }

    /// <summary>
    /// Bit flags that can be combined: Distributer | Advanced is 3, and None (0) means no level is
    /// set.
    /// </summary>
    [Flags]
    public enum FuncReleaseLevel
    {
        None = 0,
        Distributer = 1,
        Advanced = 2,
        Brinobex = 4,
    }

    /// <summary>
    /// None (0) and Nothing (1) are separate members, so a test for one does not catch the other;
    /// PulseUnitCode below has the same pair.
    /// </summary>
    public enum HistoryIntervalCode
    {
        None = 0,
        Nothing = 1,
        Interval10Minutes = 2,
        Interval15Minutes = 3,
        Interval30Minutes = 4,
    }

    public enum MCDDCAttribute
    {
        MC = 0,
        DDC = 1,
    }

    public enum MtNetModeKind
    {
        Normal = 0,
        MfC = 1,
        MellaNia = 2,
        Parser = 3,
        /// <summary>The main program's name for Normal.</summary>
        MainteTool = Normal,
        /// <summary>動作モニタ専用のモード：ツリーに無い値（負の値）</summary>
        OperationMonitorMode = -1,
    }

    /// <summary>
    /// Progress callback using the standard ProgressChangedEventArgs, whose ProgressPercentage and
    /// UserState carry the amount done and any extra state.
    /// </summary>
    public delegate void OnMailCheckProgressChanged(object sender, ProgressChangedEventArgs e);

    public enum PowerTimeClassification
    {
        inTime = 0,
        outTime = 1,
    }

    public enum PulseUnitCode
    {
        None = 0,
        Nothing = 1,
        kWh = 2,
        m3 = 3,
        MJ = 4,
    }

    internal enum SKType
    {
        MainteToolNetLibraryCreate = 0,
        MnConverterConnect = 1,
        G50Connect = 2,
        DataStorageConnect = 3,
        DatabaseAccess = 4,
    }

    public enum SoftPowerSaveLevel
    {
        [EnumString("Level 0")]
        Level0 = 0,
        [EnumString("Level 1")]
        Level1 = 1,
        [EnumString("Level 2")]
        Level2 = 2,
        [EnumString("Level 3")]
        Level3 = 3,
    }

    public enum SystemDiagramDrawStatus
    {
        CanDrawing = 0,
        Unretrieval = 1,
        Uncorrespondence = 2,
    }

    public enum TimeCategory
    {
        Output = 0,
        Input = 1,
    }

    public enum UnitAddressType
    {
        UnitOcOs = 1,
        UnitIC = 2,
    }

    /// <summary>
    /// Positions 0 to 2 in an indirect-unit info array: type name, serial number, then type name
    /// code.
    /// </summary>
    public enum UnitIndirectInfo_ArrayNum
    {
        UnitTypeName = 0,
        SerialNumber = 1,
        TypeNameCode = 2,
    }

    /// <summary>
    /// Positions 0 to 19 with no gaps, so a row holding every column needs 20 entries; a new column
    /// takes the next free index, and any code that sizes rows must grow with it.
    /// </summary>
    public enum UnitInfoViewDGV_ArrayNum
    {
        UnitAddress = 0,
        AttributeName = 1,
        UnitTypeName = 2,
        SerialNumber = 3,
        ROMVersion = 4,
        GroupNo = 5,
        Capacity = 6,
        BranchNo = 7,
        OnOff = 8,
        Mode = 9,
        TempAirIntake = 10,
        TempAirSet = 11,
        ErrorCode = 12,
        UnitPowerStatus = 13,
        IndirectUnits = 14,
        AttributeCode = 15,
        KisyuCode = 16,
        FactoryPlaceCode = 17,
        MSpec = 18,
        TypeCode = 19,
    }
}
