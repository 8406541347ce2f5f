namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.OptionalConfiguration
{
    /// <summary>
    /// DIPスイッチを持つ基板の種類
    /// </summary>
    public enum BoardKind
    {
        Invalid,
        AGU_HBC,
        AU,
        BCBS,
        BU,
        CH11,
        CHFLOW_3,
        CHFLOW_5,
        FU,
        HBC,
        HY_M01,
        Hydro_MAIN,
        IndoorUnit,
        IndoorUnit8Pole,
        IndoorUnitDOAS,
        IndoorUnitDOAS_STEP3,
        LC,
        MAIN02,
        MAIN03,
        MAIN04,
        MAIN04S,
        MAIN05,
        MAIN06,
        MAIN07,
        MAIN08,
        MAIN09,
        MAIN10,
        MAIN12,
        MAIN12_CH,
        MAIN13,
        MAIN15,
        SBC_M01,
        UNKNOWN,
        VFM,
        Unknown = UNKNOWN,
    }

    /// <summary>
    /// DIPスイッチの種類
    /// </summary>
    public enum SwitchKind
    {
        SW1,
        SW2,
        SW3,
        SW4,
        SW5,
        SW6,
        SW7,
        SW8,
        SW11,
        SWA,
        SWC,
        SWIC,
        SWT,
        JP,
    }
}
