/*
 * Result codes for Mnet command analysis and unit ID writes, plus the power states a unit can be
 * shown in. Zero is the normal or empty member of each enum here, so default(T) reads as OK,
 * Unknown, Available, No or None.
 */
using System;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command
{
    [Flags]
    public enum MnetCommandAnalyzerResult
    {
        OK = 0,
        NG_BadAnswer = 1,
        NG_NoAnswer = 2,
        NG_BadAnswer80 = 3,
        NG_BadFuncNo = 4,
    }

    public enum MnetCommandAnalyzerResultDetail
    {
        Unknown = 0,
        BadAnswer_Unavailable = 1,
        BadAnswer_Unparsable = 2,
        NoAnswer_Unexpected = 3,
        NoAnswer_NoResponse = 4,
    }

    public enum UnitIdFunc_WriteResponseSts
    {
        Available = 0,
        NotAvailable = 1,
    }

    public enum UnitIdFunc_WriteSts
    {
        No = 0,
        Factory = 1,
        Market = 2,
    }

    public enum ePowerStatus
    {
        None = 0,
        PowerOutage = 1,
        Energized = 2,
        Unknown = 3,
        // used by the main window's branch for it; nothing in this version selects it
        IDUMON = 4,
    }
}
