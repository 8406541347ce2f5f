/*
 * String constants for the error report history: the column names of its grid and the folder, file
 * prefix and extension of its CSV export.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// Fixed names of the error history screen: grid column names and the export file.
    /// </summary>
    internal static class MaintenanceToolDefaultValues
    {
        internal const string ERROR_REPORT_HISTORY_NUMBER = "No";
        internal const string ERROR_REPORT_HISTORY_ADDRESS = "Address";
        internal const string ERROR_REPORT_HISTORY_ATTRIBUTE = "Attribute";
        internal const string ERROR_REPORT_HISTORY_SYSTEM = "SystemClm";
        internal const string ERROR_REPORT_HISTORY_CODE = "Code";
        internal const string ERROR_REPORT_HISTORY_DETAIL = "Detail";
        internal const string ERROR_REPORT_HISTORY_DESCRIPTION = "Description";
        internal const string ERROR_REPORT_HISTORY_DATETIME = "DateTimeClm";
        internal const string ERROR_REPORT_HISTORY_FLAG = "Flag";
        internal const string ERROR_REPORT_HISTORY_STATUS = "Status";
        internal const string ERROR_REPORT_HISTORY_LINE = "Line";
        internal const string ERROR_REPORT_HISTORY_OUTBREAK = "Outbreak";
        internal const string ERROR_REPORT_HISTORY_RESTORATION = "Restoration";

        /// <summary>
        /// Begins with a backslash, so it is joined to a base folder by string concatenation;
        /// passed to Path.Combine, it would count as rooted and replace the base.
        /// </summary>
        internal const string ERROR_RECORD_HISTORY_FOLDER = @"\ErrorReportHistory";
        /// <summary>
        /// Ends in an underscore so that a further part can follow before
        /// ERROR_RECORD_HISTORY_FILE_EXTENSION.
        /// </summary>
        internal const string ERROR_RECORD_HISTORY_FILE_NAME = "ErrorReportHistory_";
        internal const string ERROR_RECORD_HISTORY_FILE_EXTENSION = ".csv";
    }
}
