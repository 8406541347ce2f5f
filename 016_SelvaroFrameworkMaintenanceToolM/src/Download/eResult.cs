namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Download
{
    /// <summary>
    /// Failures start at 65536 (0x10000), so any value at or above NG is a failure.
    /// </summary>
    public enum eResult
    {
        None = 0,
        OK = 1,
        Unsupported = 2,
        NotExist = 3,
        DataCollecting = 4,
        DataNothing = 5,
        /// <summary>The unit does not have the item: nothing is written and nothing is reported.</summary>
        NA = 6,
        NG = 65536,
        CommError = 65537,
        FileEmpty = 65538,
    }
}
