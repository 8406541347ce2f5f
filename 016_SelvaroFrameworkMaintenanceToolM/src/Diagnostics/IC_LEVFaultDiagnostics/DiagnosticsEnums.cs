/*
 * States and results of the indoor LEV fault diagnosis: per-unit error status, the A or B group a
 * unit falls into, the cooling or heating mode tested, the lock result and the overall progress
 * state.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Diagnostics.IC_LEVFaultDiagnostics
{
    public enum eDiagErrorStatusIndoor
    {
        None = 0,
        CommError = 1,
        NotTargetKisyu = 2,
        NotOperationMonitor = 3,
        /// <summary>異常なし（None と同じ）</summary>
        Success = None,
    }

    public enum eDiagGroup
    {
        /// <summary>
        /// Unexecuted is 0, so a new value reads as not yet grouped.
        /// </summary>
        Unexecuted = 0,
        A = 1,
        B = 2,
    }

    public enum eDiagMode
    {
        Cooling = 0,
        Heating = 1,
    }

    public enum eDiaglock
    {
        Unknown = 0,
        OK = 1,
        Failed = 2,
    }

    public enum eState
    {
        None = 0,
        Completed = 1,
        Grouping = 2,
        /// <summary>
        /// The waiting states are not contiguous: the first two are 3 and 4, while
        /// CtrlModeStablizedWaiting_2 and the StablizedWaiting states start at 4194304, so ranges
        /// of this enum cannot be found by stepping through adjacent values.
        /// </summary>
        CtrlModeStablizedWaiting_Only = 3,
        CtrlModeStablizedWaiting_1 = 4,
        CtrlModeStablizedWaiting_2 = 4194304,
        StablizedWaiting_Only = 4194305,
        StablizedWaiting_1 = 4194306,
        StablizedWaiting_2 = 4194307,
        AbortedCleaningMode = 8388608,
        /// <summary>
        /// Every abort and failure state from here on lies in one block starting at 8388608, in
        /// declaration order, above all waiting states.
        /// </summary>
        AbortedStopMode = 8388609,
        AbortedThermoOffMode = 8388610,
        AbortedAbnomalStopMode = 8388611,
        AbortedInitialMode = 8388612,
        AbortedLeakDetectionMode = 8388613,
        AbortedDefrostMode = 8388614,
        AbortedComErr = 8388615,
        AbortedUndefined = 8388616,
        MultiSystemGrouping = 8388617,
        CantStartOperationMonitor = 8388618,
        NoTargetOC = 8388619,
        BcIsNotTarget = 8388620,
        DriveStateSaveFailure = 8388621,
    }
}
