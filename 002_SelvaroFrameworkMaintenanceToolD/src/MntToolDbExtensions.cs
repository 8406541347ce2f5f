using System;
using System.Globalization;
using System.Linq;

namespace Selvaro.Framework.MaintenanceTool.Database
{
    /// <summary>
    /// Date texts and statements of the package tables. The MntTool format is the one SQLite keeps
    /// dates in, so a date written this way reads back as a date.
    /// </summary>
    public static class MntToolDbExtensions
    {
        private const string MNTTOOL_DATETIME_FORMAT = "yyyy-MM-dd HH:mm:ss";

        private static readonly string[] MntToolDateTimeFormats = { MNTTOOL_DATETIME_FORMAT, "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy/MM/dd HH:mm:ss" };

        public static string ToMntToolDateTimeString(this DateTime dateTime)
        {
            return dateTime.ToString(MNTTOOL_DATETIME_FORMAT, CultureInfo.InvariantCulture);
        }

        public static bool TryParseMntToolDateTime(this string text, out DateTime dateTime)
        {
            return DateTime.TryParseExact(text, MntToolDateTimeFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out dateTime);
        }

        /// <summary>
        /// A date as stored or exported: the MntTool format, else the current culture's. Other text
        /// throws FormatException.
        /// </summary>
        public static DateTime ParseDbDateTime(this string text)
        {
            return text.TryParseMntToolDateTime(out DateTime dateTime) ? dateTime : DateTime.Parse(text, CultureInfo.CurrentCulture);
        }

        /// <summary>INSERT of the given columns, each bound to the parameter of its name.</summary>
        public static string ToInsertString(this string[] columns, string table)
        {
            return "INSERT INTO [" + table + "] (" + string.Join(", ", columns.Select(c => "[" + c + "]")) + ") VALUES ("
                + string.Join(", ", columns.Select(c => MtDatabaseConstants.COLUMNH_NAME + c)) + ")";
        }
    }
}
