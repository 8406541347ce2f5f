/*
 * Codes for the simple incorrect-address setting check: error causes, the outcome per group,
 * error-type bits and each check's progress state.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Diagnostics.IncorrectAddressSettingCheck_Simple
{
    public enum eErrorCodes
    {
        Timeout = 1,
        CommunicationError = 2,
        OutTempError = 3,
        TempError = 4,
        ThermoError = 5,
    }

    public enum eGroupResult
    {
        _None = 0,
        Finished_OK = 1,
        Finished_NG = 2,
        Aborded = 3,
    }

    /// <summary>
    /// Members are distinct powers of two without [Flags], so they can be OR-ed: IcError_CoolCond1
    /// | OC_Error is 9, but ToString then prints 9 rather than the names.
    /// </summary>
    public enum eIascSimpleErrorType
    {
        IcError_CoolCond1 = 1,
        IcError_CoolCond2 = 2,
        IcError_HeatCond2 = 4,
        OC_Error = 8,
        DataGetError = 16,
    }

    /// <summary>
    /// Finished_OK here is 4 while eGroupResult.Finished_OK is 1, so the two enums must not be cast
    /// into each other.
    /// </summary>
    public enum eState
    {
        Disabled = 0,
        Waiting = 1,
        OnProgress = 2,
        Error = 3,
        Finished_OK = 4,
        Finished_NG = 5,
    }
}
