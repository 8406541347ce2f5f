namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// Separator and date formats of the error history CSV file.
    /// </summary>
    internal static class Utility
    {
        internal const string COMMA = ",";

        internal const string YYYY_MM_DD_hh_mm_ss = "yyyy/MM/dd HH:mm:ss";

        internal const string YYYYMMDD_hhmmss = "yyyyMMdd_HHmmss";
    }
}
