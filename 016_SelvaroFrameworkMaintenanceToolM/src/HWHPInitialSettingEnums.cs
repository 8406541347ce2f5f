/*
 * Enumerations for the HW-HP initial setting tables: the setting groups with their display text,
 * the column layout of the setting table, the export file and the item-code table, the sign,
 * decimal place, unit and conversion kind of each item, and the outcome of checking a typed value.
 * Each column enum ends with a Count equal to its number of columns.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    [EnumKeyValueCrossRefer(typeof(HWHPInitialSettingGroups))]
    public enum HWHPInitialSettingGroups
    {
        [EnumString("System Setting")]
        SystemSetting = 0,
        [EnumString("Unit Initialize Setting")]
        UnitInitializeSetting = 1,
        [EnumString("Drive Operation Setting")]
        DriveOperationSetting = 2,
        [EnumString("Service Setting")]
        ServiceSetting = 3,
        [EnumString("Slave Unit Setting")]
        SlaveUnitSetting = 4,
        [EnumString("Indoor Unit Setting")]
        IndoorUnitSetting = 5,
        [EnumString("Outdoor Unit Setting")]
        OutdoorUnitSetting = 6,
        [EnumString("Hot Water Unit Setting")]
        HotWaterUnitSetting = 7,
    }

    /// <summary>
    /// OK is 0 and every non-zero member is a failure that names which check rejected the input.
    /// </summary>
    public enum HWHPInitializeSettingCheckInputResult
    {
        OK = 0,
        NG_Format = 1,
        NG_Range = 2,
        NG_Step = 3,
    }

    public enum HWHPInitializeSettingExportFileColumn
    {
        ItemCode = 0,
        SetValue = 1,
        Count = 2,
    }

    /// <summary>
    /// Integer is 0 and Real_1 to Real_6 are 1 to 6, so each member's value equals the number in
    /// its name.
    /// </summary>
    public enum HWHPInitializeSettingPlace
    {
        Integer = 0,
        Real_1 = 1,
        Real_2 = 2,
        Real_3 = 3,
        Real_4 = 4,
        Real_5 = 5,
        Real_6 = 6,
    }

    public enum HWHPInitializeSettingSign
    {
        Unsigned = 0,
        Signed = 1,
    }

    /// <summary>
    /// Indexes 0 to 9 of the setting table's columns; Count (10) is one past the last index, so
    /// adding a column means renumbering Count.
    /// </summary>
    public enum HWHPInitializeSettingTableColumn
    {
        Group = 0,
        ItemName = 1,
        ItemCode = 2,
        MinValue = 3,
        MaxValue = 4,
        StepValue = 5,
        Sign = 6,
        Place = 7,
        Unit = 8,
        UnitConvertType = 9,
        Count = 10,
    }

    public enum HWHPInitializeSettingUnit
    {
        ConstValue = 0,
        Time = 1,
        Minute = 2,
        Second = 3,
        Temperature = 4,
        Percent = 5,
        Frequency = 6,
        Voltage = 7,
        Current = 8,
        Power = 9,
        Pressure = 10,
        FlowRate = 11,
        Hour = 12,
        Pressure_k = 13,
        Density = 14,
        Specific_Heat = 15,
        Pulse = 16,
    }

    public enum HWHPInitializeSettingUnitConvertType
    {
        Temp_Calc = 0,
        Temp_Table = 1,
        Temp_Table_Diff = 2,
    }

    /// <summary>
    /// Item-code table columns: the item code, then the set and monitor command numbers, at indexes
    /// 0 to 2 with Count 3.
    /// </summary>
    public enum HWHPItemCodeTableColumn
    {
        ItemCode = 0,
        SetCmdNo = 1,
        MonCmdNo = 2,
        Count = 3,
    }
}
