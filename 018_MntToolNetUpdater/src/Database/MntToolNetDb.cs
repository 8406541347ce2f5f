/*
 * Holds one column-definition string per table and builds SQL from it. The CREATE column list, the
 * INSERT column and parameter lists and the system table list therefore all come from the same
 * dictionary. Keys match without regard to case. The TxRx entry is shared by every per-request
 * TxRx table and is left out of the system table list. GetSqlString splits a key such as
 * UnitInfo_INSERT into a definition name and an action, while the delete and select helpers only
 * wrap a table name in brackets.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MntToolNetUpdater.Database
{
    /// <summary>
    /// MntToolNet データベースのテーブル定義とSQL
    /// </summary>
    public static class MntToolNetDb
    {
        /// <summary>
        /// TxRxテーブル(TxRx_*)共通のSQLキー
        /// </summary>
        private const string TXRX_KEY = "TxRx";

        /// <summary>
        /// テーブルごとの列定義 (列の並びがINSERTのパラメータとSELECTの並び)
        /// </summary>
        private static readonly Dictionary<string, string> TableColumns = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "MonitorInfo", "REQUESTID TEXT PRIMARY KEY, MONITORNAME TEXT, G50_PRODUCTNO TEXT, G50_NAME TEXT, G50_LOCATIONID TEXT, FINISHED INTEGER, "
                + "DATATYPE TEXT, MONITYPE TEXT, DIALUP_NAME TEXT, G50_IPADDR TEXT, G50_MAILFROM TEXT, SMTP_IPADDR TEXT, G50_MAILTO1 TEXT, G50_MAILTO2 TEXT, "
                + "G50_MAILTO3 TEXT, G50_MAILTO4 TEXT, G50_MAILTO5 TEXT, COMMENT TEXT, STARTDATETIME DATETIME, SENDINTERVAL INTEGER, COMMANDINTERVAL INTEGER, "
                + "NOTIFYINTERVAL INTEGER, POPACCESSINTERVAL INTEGER, ENDDATETIME DATETIME, CURTXDATETIME DATETIME, CURMONIRECORDNO INTEGER, UPDATED DATETIME, "
                + "CUSTOMERNAME TEXT, DBNAME TEXT, TABLENAME TEXT, AREANAME TEXT, ACSYSTEMNAME TEXT, OPERATEMODE INTEGER, ACCESSNO TEXT, SERIESNO INTEGER, "
                + "SERIESNAME TEXT, LOGIN_PASSWORD TEXT, IS_FLEXIBLE_CYCLE INTEGER, MNTTOOL_VERSION TEXT, OS_VERSION TEXT, OS_LOCALIZE_INFO TEXT, "
                + "CONNECT_STATUS TEXT, SUPPORT_COMMENT TEXT, ANOTHER_INFO_1 TEXT" },
            { "UnitInfo", "LK_REQUEST_ID TEXT, UNIT_NO INTEGER, UNIT_ADRS INTEGER, UNIT_ATTR_COD INTEGER, UNIT_KISYU_COD INTEGER, UNIT_TYPE_COD INTEGER, "
                + "UNIT_CAPA INTEGER, LOCATE_COD INTEGER, MNET_VER INTEGER, ROM_VER_MAIN TEXT, ROM_VER_SUB TEXT, ROM_SUBNO TEXT, UNIT_TYPE TEXT, GROUP_NO INTEGER, "
                + "BUNKI_NO INTEGER, CONNECT_INFO TEXT, COMMENT TEXT, UPDATED DATETIME, UNIT_TYPE_NAME TEXT, LUMP_MONITOR_ENABLED INTEGER, "
                + "PRE_ERROR_DATA_NUM INTEGER, MON_COMM_GENE REAL, INCIDENT_STATUS TEXT" },
            { "MonTxRxFrame", "UnitKey TEXT, SWVer1 TEXT, SWVer2 TEXT, No INTEGER, TxFrame TEXT, RxFrame TEXT, Updated DATETIME" },
            { "CompMonitor", "RequestID TEXT, UnitAdr INTEGER, UnitAtr INTEGER, No1Comp INTEGER, No2Comp INTEGER, No3Comp INTEGER, MonitorDate DATETIME, Comment TEXT" },
            { "DrivingTotalData", "RequestID TEXT, UnitAdr INTEGER, Part INTEGER, OperatingTime INTEGER, StartupCount INTEGER, MonitorDate DATETIME" },
            { "AreaList", "AreaID INTEGER PRIMARY KEY, AreaName TEXT, Updated DATETIME" },
            { "CustomerList", "CustomerID INTEGER PRIMARY KEY, CustomerName TEXT, AreaID INTEGER, Updated DATETIME" },
            { "AcSystemList", "AcSystemID INTEGER PRIMARY KEY, CustomerID INTEGER, AcSystemName TEXT, Updated DATETIME" },
            { "AutoRemoteMonInfo", "AreaID INTEGER, CustomerID INTEGER, AcSystemID INTEGER, RequestID TEXT, Updated DATETIME" },
            { TXRX_KEY, "No INTEGER PRIMARY KEY, MoniRecordNo INTEGER, TxDateTime DATETIME, RxDateTime DATETIME, SelfAdrs INTEGER, UnitAdrs INTEGER, "
                + "HDCMOP TEXT, XML TEXT, TxOrRx INTEGER, Updated DATETIME, Comment TEXT" },
        };

        /// <summary>
        /// システムDBのテーブル名一覧
        /// </summary>
        public static List<string> GetSystemTableNames()
        {
            // Every key except the shared TxRx definition, in the dictionary's enumeration order;
            // with the entries shown this gives nine names, MonitorInfo through AutoRemoteMonInfo.
            return TableColumns.Keys.Where(table => table != TXRX_KEY).ToList();
        }

        /// <summary>
        /// TxRx DBファイルのテーブル名一覧 (ファイル名と同じ名前の TxRx_* テーブル1つ)
        /// </summary>
        /// <param name="txrxFileName">TxRx DBファイル名</param>
        public static List<string> GeTxRxTableNames(string txrxFileName)
        {
            // A TxRx file holds one table named after the file: C:\dir\TxRx_12_1.sdf gives
            // TxRx_12_1. Only the name without extension is used, so the extension does not
            // matter.
            return new List<string>() { Path.GetFileNameWithoutExtension(txrxFileName) };
        }

        /// <summary>
        /// SQL文を返す
        /// </summary>
        /// <param name="key">[定義名]_CREATE または [定義名]_INSERT</param>
        /// <param name="table">テーブル名</param>
        public static string GetSqlString(string key, string table)
        {
            // The last underscore splits the key, so a definition name may hold underscores
            // itself: TxRx_INSERT gives TxRx and INSERT. A key with no underscore gives -1, and
            // the Substring below throws.
            int separator = key.LastIndexOf('_');
            // Splitting on commas and trimming gives one definition per column, such as AreaID
            // INTEGER PRIMARY KEY. An unknown definition name throws KeyNotFoundException from the
            // indexer.
            string[] columns = TableColumns[key.Substring(0, separator)].Split(',').Select(column => column.Trim()).ToArray();
            // The first word of each definition is the column name and also becomes the parameter
            // name. INSERT parameters therefore follow the defined column order, and values must
            // be supplied in that order.
            List<string> names = columns.Select(column => column.Split(' ')[0]).ToList();
            switch (key.Substring(separator + 1))
            {
                case "CREATE":
                    // Example for definition AreaList and table AreaList: CREATE TABLE IF NOT
                    // EXISTS [AreaList] (AreaID INTEGER PRIMARY KEY, AreaName TEXT, Updated
                    // DATETIME). IF NOT EXISTS lets the same statement run again on an existing
                    // table without error.
                    return string.Format("CREATE TABLE IF NOT EXISTS [{0}] ({1})", table, string.Join(", ", columns));
                case "INSERT":
                    // Example: INSERT INTO [AreaList] (AreaID, AreaName, Updated) VALUES (@AreaID,
                    // @AreaName, @Updated). MntToolNetSQLite.Insert in merge mode rewrites the
                    // leading INSERT INTO, which relies on the statement starting with those
                    // words.
                    return string.Format("INSERT INTO [{0}] ({1}) VALUES ({2})", table, string.Join(", ", names), string.Join(", ", names.Select(name => "@" + name)));
                default:
                    // Any action other than CREATE or INSERT, matched case-sensitively, reports
                    // the whole key as not found.
                    throw new KeyNotFoundException(key);
            }
        }

        /// <summary>
        /// 全行削除のSQL
        /// </summary>
        /// <param name="table">テーブル名</param>
        public static string CreateDeleteString(string table)
        {
            // Removes every row but keeps the table and its definition.
            return string.Format("DELETE FROM [{0}]", table);
        }

        /// <summary>
        /// 列を指定したSELECTのSQL
        /// </summary>
        /// <param name="table">テーブル名</param>
        /// <param name="cols">列名一覧</param>
        public static string CreateSelectString(string table, List<string> cols)
        {
            // Each column name is bracketed, so names such as No still parse as identifiers.
            // Example: SELECT [AreaID], [AreaName] FROM [AreaList].
            return string.Format("SELECT {0} FROM [{1}]", string.Join(", ", cols.Select(col => "[" + col + "]")), table);
        }
    }
}
