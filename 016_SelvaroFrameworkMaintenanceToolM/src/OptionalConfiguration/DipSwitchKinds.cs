/*
 * Names the kinds of circuit board that carry DIP switches and the switches found on them.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.OptionalConfiguration
{
    /// <summary>
    /// DIPスイッチを持つ基板の種類
    /// </summary>
    public enum BoardKind
    {
        /// <summary>MonitorDipSwitchForm indexes its board names and label table by these first 13 values, in this order.</summary>
        MAIN04S,
        MAIN02,
        MAIN05,
        MAIN06,
        MAIN07,
        MAIN08,
        MAIN09,
        IndoorUnit,
        IndoorUnit8Pole,
        HBC,
        BCBS,
        BU,
        AU,
        /// <summary>
        /// Invalid takes value 13, the first value past the indexed range; inserting a member above
        /// it shifts every later value.
        /// </summary>
        Invalid,
        AGU_HBC,
        CH11,
        CHFLOW_3,
        CHFLOW_5,
        FU,
        HY_M01,
        Hydro_MAIN,
        IndoorUnitDOAS,
        IndoorUnitDOAS_STEP3,
        LC,
        MAIN03,
        MAIN04,
        MAIN10,
        MAIN12,
        MAIN12_CH,
        MAIN13,
        MAIN15,
        SBC_M01,
        UNKNOWN,
        VFM,
        /// <summary>
        /// Unknown shares UNKNOWN's value, so both names parse to the same member.
        /// </summary>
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
        /// <summary>
        /// SW11 takes value 8, since there are no SW9 or SW10 members.
        /// </summary>
        SW11,
        SWA,
        SWC,
        SWIC,
        SWT,
        JP,
    }
}
