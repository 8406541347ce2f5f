/*
 * Builds a name-to-text table of SQL statements and messages once, in the static constructor, and
 * hands the texts out by name through GetString and ResourcesSQL. Each column definition string is
 * used twice: whole, as a CREATE TABLE body, and reduced to bare names by Names, as the column
 * list of SELECT, INSERT and UPDATE texts, with Params turning those names into same-named @
 * parameters. The MonitorInfo export SELECT is kept as pieces that the caller joins around quoted
 * literals, and the pieces pick columns by their position in MONITORINFO_COLUMNS.
 */
using System.Collections.Generic;
using System.Linq;

namespace Selvaro.Framework.MaintenanceTool.Database
{
    /// <summary>
    /// SQL texts and messages of the database classes, looked up by name. Values are bound as
    /// parameters; only the export statement takes literals, which its caller quotes. Each table
    /// definition lists the columns in the order the Get methods read them.
    /// </summary>
    internal static class SqlResourceManager
    {
        /// <summary>
        /// The export pieces count positions in this list: 0 REQUESTID, 1 MONITORNAME, 2 to 17
        /// G50_PRODUCTNO through COMMENT, 18 STARTDATETIME, 19 to 22 the four intervals, 23
        /// ENDDATETIME, 24 CURTXDATETIME, 25 CURMONIRECORDNO, and 26 onward from UPDATED. Inserting
        /// or moving a column here shifts those pieces. MNTIDLIST is not in this list; only the
        /// CREATE text and the export tail add it.
        /// </summary>
        internal const string MONITORINFO_COLUMNS = "REQUESTID TEXT PRIMARY KEY, MONITORNAME TEXT, G50_PRODUCTNO TEXT, G50_NAME TEXT, G50_LOCATIONID TEXT, "
            + "FINISHED INTEGER DEFAULT 0, DATATYPE TEXT, MONITYPE TEXT, DIALUP_NAME TEXT, G50_IPADDR TEXT, G50_MAILFROM TEXT, SMTP_IPADDR TEXT, "
            + "G50_MAILTO1 TEXT, G50_MAILTO2 TEXT, G50_MAILTO3 TEXT, G50_MAILTO4 TEXT, G50_MAILTO5 TEXT, COMMENT TEXT, STARTDATETIME DATETIME DEFAULT '1899-12-30 00:00:00', "
            + "SENDINTERVAL INTEGER DEFAULT 0, COMMANDINTERVAL INTEGER DEFAULT 0, NOTIFYINTERVAL INTEGER DEFAULT 0, POPACCESSINTERVAL INTEGER DEFAULT 0, "
            + "ENDDATETIME DATETIME DEFAULT '1899-12-30 00:00:00', CURTXDATETIME DATETIME DEFAULT '1899-12-30 00:00:00', CURMONIRECORDNO INTEGER DEFAULT 0, "
            + "UPDATED DATETIME DEFAULT '1899-12-30 00:00:00', CUSTOMERNAME TEXT, DBNAME TEXT, TABLENAME TEXT, AREANAME TEXT, ACSYSTEMNAME TEXT, "
            + "OPERATEMODE INTEGER DEFAULT 0, ACCESSNO TEXT, SERIESNO INTEGER DEFAULT 0, SERIESNAME TEXT, LOGIN_PASSWORD TEXT, IS_FLEXIBLE_CYCLE INTEGER DEFAULT 0, "
            + "MNTTOOL_VERSION TEXT, OS_VERSION TEXT, OS_LOCALIZE_INFO TEXT, CONNECT_STATUS TEXT, SUPPORT_COMMENT TEXT, ANOTHER_INFO_1 TEXT";

        internal const string UNITINFO_COLUMNS = "LK_REQUEST_ID TEXT, UNIT_NO INTEGER, UNIT_ADRS INTEGER, UNIT_ATTR_COD INTEGER, UNIT_KISYU_COD INTEGER, "
            + "UNIT_TYPE_COD INTEGER, UNIT_CAPA INTEGER, LOCATE_COD INTEGER, MNET_VER INTEGER, ROM_VER_MAIN TEXT, ROM_VER_SUB TEXT, ROM_SUBNO TEXT, UNIT_TYPE TEXT, "
            + "GROUP_NO INTEGER, BUNKI_NO INTEGER, CONNECT_INFO TEXT, COMMENT TEXT, UPDATED DATETIME, UNIT_TYPE_NAME TEXT, LUMP_MONITOR_ENABLED INTEGER, "
            + "PRE_ERROR_DATA_NUM INTEGER, MON_COMM_GENE REAL, INCIDENT_STATUS TEXT";

        /// <summary>
        /// No is the INTEGER PRIMARY KEY, so SQLite fills it as the rowid when an insert leaves it
        /// out, which is what DataTxRxInsert does.
        /// </summary>
        private const string TXRX_COLUMNS = "No INTEGER PRIMARY KEY, MoniRecordNo INTEGER, TxDateTime DATETIME, RxDateTime DATETIME, SelfAdrs INTEGER, "
            + "UnitAdrs INTEGER, HDCMOP TEXT, XML TEXT, TxOrRx INTEGER, Updated DATETIME, Comment TEXT";

        private const string COMPMONITOR_COLUMNS = "RequestID TEXT, UnitAdr INTEGER, UnitAtr INTEGER, No1Comp TEXT, No2Comp TEXT, No3Comp TEXT, MonitorDate DATETIME, Comment TEXT";

        /// <summary>
        /// Five numbered operating time and startup count pairs, all stored as TEXT; only the
        /// CREATE text uses this list.
        /// </summary>
        private const string CHILLER_COMP_MONITOR_COLUMNS = "RequestID TEXT, UnitAdr INTEGER, UnitAtr INTEGER, No1CompOperatingTime TEXT, No1CompStartupCount TEXT, "
            + "No2CompOperatingTime TEXT, No2CompStartupCount TEXT, No3CompOperatingTime TEXT, No3CompStartupCount TEXT, No4CompOperatingTime TEXT, "
            + "No4CompStartupCount TEXT, No5CompOperatingTime TEXT, No5CompStartupCount TEXT, MonitorDate DATETIME, Comment TEXT";

        /// <summary>
        /// Written only in the static constructor; after that it is only read.
        /// </summary>
        private static readonly Dictionary<string, string> Texts = new Dictionary<string, string>();

        static SqlResourceManager()
        {
            // Example: "REQUESTID TEXT PRIMARY KEY, MONITORNAME TEXT" becomes "REQUESTID,
            // MONITORNAME".
            string monitorInfo = Names(MONITORINFO_COLUMNS);
            string unitInfo = Names(UNITINFO_COLUMNS);
            // Drops the text up to the first comma, that is the No definition, so txRx names
            // MoniRecordNo through Comment.
            string txRx = Names(TXRX_COLUMNS.Substring(TXRX_COLUMNS.IndexOf(',') + 1));

            // Tables (the TxRx table of a session file is named by the caller).
            Texts["CreateMonitorInfo"] = "CREATE TABLE IF NOT EXISTS MonitorInfo (" + MONITORINFO_COLUMNS + ", MNTIDLIST TEXT)";
            Texts["CreateUnitInfo"] = "CREATE TABLE IF NOT EXISTS UnitInfo (" + UNITINFO_COLUMNS + ")";
            // The four-column key is what lets ConstDbMonTxRxFrame's INSERT OR REPLACE overwrite
            // the row with the same key and No.
            Texts["CreateMonTxRxFrame"] = "CREATE TABLE IF NOT EXISTS MonTxRxFrame (UnitKey TEXT, SWVer1 TEXT, SWVer2 TEXT, No INTEGER, TxFrame TEXT, RxFrame TEXT, Updated DATETIME, "
                + "PRIMARY KEY (UnitKey, SWVer1, SWVer2, No))";
            Texts["CreateCompMonitor"] = "CREATE TABLE IF NOT EXISTS CompMonitor (" + COMPMONITOR_COLUMNS + ")";
            Texts[MtNetLibrary.Constants.SQL_CREATE_CHILLER_COMP_MONITOR] = "CREATE TABLE IF NOT EXISTS T_CHILLER_COMP_MONITOR (" + CHILLER_COMP_MONITOR_COLUMNS + ")";
            // {0} is the table name, filled in with string.Format by the caller; the brackets
            // quote it as an identifier.
            Texts["CreateTxRx"] = "CREATE TABLE IF NOT EXISTS [{0}] (" + TXRX_COLUMNS + ")";
            Texts["DbTableInfo"] = "PRAGMA table_info([{0}])";
            // Gives 1 when the table exists and 0 when it does not.
            Texts["DbTableExists"] = "SELECT COUNT(*) FROM sqlite_master WHERE type = 'table' AND name = @TABLE_NAME";
            Texts["DbQuickCheck"] = "PRAGMA quick_check";

            // MonitorInfo
            Texts["MonitorInfoDelete"] = "DELETE FROM MonitorInfo WHERE REQUESTID = @REQUESTID";
            // MNTIDLIST is not in this column list, so it stays NULL until
            // MonitorInfoUpdateForUpdateMntID sets it.
            Texts["MonitorInfoInsert"] = "INSERT INTO MonitorInfo (" + monitorInfo + ") VALUES (" + Params(monitorInfo) + ")";
            Texts["MonitorInfoInsertForDateTimeRecordNumber"] = "INSERT INTO MonitorInfo (REQUESTID, MONITORNAME, MONITYPE, CURTXDATETIME, CURMONIRECORDNO, UPDATED, TABLENAME) "
                + "VALUES (@REQUESTID, @MONITORNAME, @MONITYPE, @CURTXDATETIME, @CURMONIRECORDNO, @UPDATED, @TABLENAME)";
            Texts["MonitorInfoUpdateForSetRemote"] = "UPDATE MonitorInfo SET COMMENT = @COMMENT, UPDATED = @UPDATED, CUSTOMERNAME = @CUSTOMERNAME, MONITORNAME = @MONITORNAME, "
                + "AREANAME = @AREANAME, ACSYSTEMNAME = @ACSYSTEMNAME, MNTTOOL_VERSION = @MNTTOOL_VERSION, OS_VERSION = @OS_VERSION, CONNECT_STATUS = @CONNECT_STATUS "
                + "WHERE REQUESTID = @REQUESTID";
            Texts["MonitorInfoUpdateForUpdateDateTimeRecordNo"] = "UPDATE MonitorInfo SET MONITORNAME = @MONITORNAME, MONITYPE = @MONITYPE, CURTXDATETIME = @CURTXDATETIME, "
                + "CURMONIRECORDNO = @CURMONIRECORDNO, UPDATED = @UPDATED, TABLENAME = @TABLENAME WHERE REQUESTID = @REQUESTID";
            Texts["MonitorInfoUpdateForSetRemoteGrouping"] = "UPDATE MonitorInfo SET MONITORNAME = @MONITORNAME, OPERATEMODE = @OPERATEMODE, ACCESSNO = @ACCESSNO, "
                + "SERIESNO = @SERIESNO, SERIESNAME = @SERIESNAME WHERE REQUESTID = @REQUESTID";
            Texts["MonitorInfoUpdateForSetRemoteTimeSend"] = "UPDATE MonitorInfo SET SENDINTERVAL = @SENDINTERVAL WHERE REQUESTID = @REQUESTID";
            Texts["MonitorInfoUpdateForUpdateMonitorName"] = "UPDATE MonitorInfo SET MONITORNAME = @MONITORNAME WHERE REQUESTID = @REQUESTID";
            // MNTIDLIST is not read here; MonitorInfoSelectMntID reads it separately.
            Texts["MonitorInfoSelectAll"] = "SELECT " + monitorInfo + " FROM MonitorInfo WHERE REQUESTID = @REQUESTID";
            Texts["MonitorInfoSelectAllConditionWithSortOrder"] = "SELECT " + monitorInfo + " FROM MonitorInfo WHERE MONITYPE = @MONITYPE";
            // Format for a sort: {0} is a complete select such as the one above, {1} the column,
            // {2} the direction.
            Texts["SelectSql.SortOrder"] = "{0} ORDER BY {1} {2}";
            Texts["MonitorInfoSelectCount"] = "SELECT COUNT(*) FROM MonitorInfo";
            // Begins with a space so it can be appended to MonitorInfoSelectCount.
            Texts["MonitorInfoSelectCanDelete"] = " WHERE FINISHED <> 0";
            Texts["MonitorInfoSelectMntID"] = "SELECT MNTIDLIST FROM MonitorInfo WHERE REQUESTID = @REQUESTID";
            Texts["MonitorInfoUpdateForUpdateMntID"] = "UPDATE MonitorInfo SET MNTIDLIST = @MNTIDLIST WHERE REQUESTID = @REQUESTID";
            // Export row: the caller puts the quoted request ID, monitor name, time window and record
            // count between these pieces.
            Texts["MonitorInfoSelectForExport"] = "SELECT '";
            // The request ID the caller puts before this piece takes the place of the stored one.
            Texts["MonitorInfoSelectForExportMonitorName"] = "' AS REQUESTID, '";
            // Columns 2 to 17; the caller's start time follows, in place of column 18.
            Texts["MonitorInfoSelectForExportFromTime"] = "' AS MONITORNAME, " + string.Join(", ", Split(monitorInfo).Skip(2).Take(16)) + ", '";
            // Columns 19 to 22; the caller's end time follows, in place of column 23.
            Texts["MonitorInfoSelectForExportToTime"] = "' AS STARTDATETIME, " + string.Join(", ", Split(monitorInfo).Skip(19).Take(4)) + ", '";
            // Column 24 stays as stored; the caller's record count follows, in place of column 25.
            Texts["MonitorInfoSelectForExportRecordCount"] = "' AS ENDDATETIME, CURTXDATETIME, ";
            // Columns 26 onward, then MNTIDLIST, for the one request bound as @REQUESTID.
            Texts["MonitorInfoSelectForExportTail"] = " AS CURMONIRECORDNO, " + string.Join(", ", Split(monitorInfo).Skip(26)) + ", MNTIDLIST FROM MonitorInfo WHERE REQUESTID = @REQUESTID";
            Texts["MonitorInfoUpdateForImport"] = "UPDATE MonitorInfo SET";
            // The first two clauses end with a comma and the third does not, so they must be
            // joined in this order, between the SET piece and the WHERE piece.
            Texts["MonitorInfoUpdateForImportStartDateTime"] = "STARTDATETIME = @STARTDATETIME,";
            Texts["MonitorInfoUpdateForImportCurTxDateTime"] = "CURTXDATETIME = @CURTXDATETIME,";
            Texts["MonitorInfoUpdateForImportCurMoniRecordNo"] = "CURMONIRECORDNO = @CURMONIRECORDNO";
            Texts["MonitorInfoUpdateForImportWhere"] = "WHERE REQUESTID = @REQUESTID";
            // Leaves out No, so each row gets the next rowid of the table named by {0}.
            Texts["DataTxRxInsert"] = "INSERT INTO [{0}] (" + txRx + ") VALUES (" + Params(txRx) + ")";

            // UnitInfo
            Texts["InsertUnitInfo"] = "INSERT INTO UnitInfo (" + unitInfo + ") VALUES (" + Params(unitInfo) + ")";
            // Every column except the two key columns is set; for example, UNIT_NO becomes
            // "UNIT_NO = @UNIT_NO".
            Texts["ReplaceUnitInfo"] = "UPDATE UnitInfo SET " + string.Join(", ", Split(unitInfo).Where(c => c != "LK_REQUEST_ID" && c != "UNIT_ADRS").Select(c => c + " = @" + c))
                + " WHERE LK_REQUEST_ID = @LK_REQUEST_ID AND UNIT_ADRS = @UNIT_ADRS";
            Texts["UpdateLumpMonitorEnabled"] = "UPDATE UnitInfo SET LUMP_MONITOR_ENABLED = @LUMP_MONITOR_ENABLED WHERE LK_REQUEST_ID = @LK_REQUEST_ID AND UNIT_ADRS = @UNIT_ADRS";
            Texts["UpdateUnitInfo_ErrorIncident"] = "UPDATE UnitInfo SET COMMENT = @COMMENT, UPDATED = @UPDATED, INCIDENT_STATUS = @INCIDENT_STATUS WHERE LK_REQUEST_ID = @LK_REQUEST_ID AND UNIT_ADRS = @UNIT_ADRS";
            Texts["SelectUnitInfo"] = "SELECT " + unitInfo + " FROM UnitInfo WHERE LK_REQUEST_ID = @LK_REQUEST_ID ORDER BY UNIT_ADRS";
            // Copies a request's units under the ID bound as @EXPORT_REQUEST_ID, while still
            // selecting by the stored LK_REQUEST_ID.
            Texts["SelectUnitInfoForExport"] = "SELECT @EXPORT_REQUEST_ID AS LK_REQUEST_ID, " + string.Join(", ", Split(unitInfo).Skip(1))
                + " FROM UnitInfo WHERE LK_REQUEST_ID = @LK_REQUEST_ID ORDER BY UNIT_ADRS";
            Texts["DeleteUnitInfo"] = "DELETE FROM UnitInfo WHERE LK_REQUEST_ID = @LK_REQUEST_ID";
            // Units monitored in bulk (-1 or -3, see UnitInfoModel.IsLumpMonitor): the five numbers of
            // the unit key, the two software versions and the address.
            Texts["SelectUnitKeyFromLumpMonitorEnabled"] = "SELECT UNIT_KISYU_COD, UNIT_TYPE_COD, UNIT_CAPA, LOCATE_COD, MNET_VER, IFNULL(ROM_VER_MAIN, ''), IFNULL(ROM_VER_SUB, ''), UNIT_ADRS "
                + "FROM UnitInfo WHERE LK_REQUEST_ID = @LK_REQUEST_ID AND LUMP_MONITOR_ENABLED IN (-1, -3) ORDER BY UNIT_ADRS";

            // Messages
            Texts["MT_TXT_ERR_1"] = "The import data is not a valid monitoring package.";
            // {0} is the original start time and {1} the time that replaced it.
            Texts["MT_LOG_MSG_28"] = "The monitoring start {0} was replaced by the time of the first TxRx record {1}.";
        }

        public static string GetString(string key)
        {
            // An unknown name throws KeyNotFoundException from the dictionary indexer; there is no
            // fallback text.
            return Texts[key];
        }

        /// <summary>Column names of a column definition list, comma separated.</summary>
        private static string Names(string columns)
        {
            // Each definition is trimmed, and its first word is the column name, so "FINISHED
            // INTEGER DEFAULT 0" gives FINISHED.
            return string.Join(", ", columns.Split(',').Select(c => c.Trim().Split(' ')[0]));
        }

        private static string[] Split(string names)
        {
            // Expects bare names; the trim removes the space left after each comma.
            return names.Split(',').Select(c => c.Trim()).ToArray();
        }

        private static string Params(string names)
        {
            // Example: "REQUESTID, MONITORNAME" becomes "@REQUESTID, @MONITORNAME".
            return string.Join(", ", Split(names).Select(c => "@" + c));
        }
    }

    /// <summary>
    /// SQL texts of the unit tables by name; they are kept with the other texts.
    /// </summary>
    internal static class ResourcesSQL
    {
        public static string GetCommandTextByName(string name)
        {
            // Looks the name up in the same table, so names missing from it throw here as well.
            return SqlResourceManager.GetString(name);
        }
    }
}
