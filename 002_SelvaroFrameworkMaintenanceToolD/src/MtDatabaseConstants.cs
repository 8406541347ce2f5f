namespace Selvaro.Framework.MaintenanceTool.Database
{
    /// <summary>
    /// Table names and the text formats of the import and export packages (MonitorInfo.cs uses
    /// them unqualified). A table file holds a header line of bracketed column names and one line
    /// per row, fields separated by a tab. Inside a value, a tab or line break is written as the
    /// interchange (or MTDX) replacement text.
    /// </summary>
    public static class MtDatabaseConstants
    {
        public const string MT_TABLE_MONITORINFO_NAME = "MonitorInfo";
        public const string MT_TABLE_UNITINFO_NAME = "UnitInfo";
        public const string MT_TABLE_UNITINFO_MONITORINFO_NAME = "IndirectUnitInfo";
        public const string MT_TABLE_DATATXRX_NAME = "DataTxRx";
        public const string MT_TABLE_MONTXRXFRAME_NAME = "MonTxRxFrame";
        public const string MT_TABLE_MONDSPMASTER_NAME = "MonDspMaster";
        public const string MT_TABLE_ERRTXFRAME_NAME = "ErrTxFrame";
        public const string MT_TABLE_ERRDSPMASTER_NAME = "ErrDspMaster";
        public const string MT_TABLE_MTOUTPUTFILEINFO_NAME = "MtOutputFileInfo";

        /// <summary>Prefix of the package tables that hold a session's own copy of a frame or master table.</summary>
        public const string MT_IMPORTTABLE_EX = "Ex";
        public const string MT_TABLE_MONTXRXFRAMEINFO_NAME = MT_IMPORTTABLE_EX + MT_TABLE_MONTXRXFRAME_NAME;
        public const string MT_TABLE_MONDSPMASTERINFO_NAME = MT_IMPORTTABLE_EX + MT_TABLE_MONDSPMASTER_NAME;
        public const string MT_TABLE_ERRTXFRAMEINFO_NAME = MT_IMPORTTABLE_EX + MT_TABLE_ERRTXFRAME_NAME;
        public const string MT_TABLE_ERRDSPMASTERINFO_NAME = MT_IMPORTTABLE_EX + MT_TABLE_ERRDSPMASTER_NAME;

        // Date columns; FieldTypeModel matches them without regard to case.
        public const string MT_SETDATE_FIELD_NAME = "STARTDATETIME";
        public const string MT_ENDDATE_FIELD_NAME = "ENDDATETIME";
        public const string MT_NNMINDATE_FIELD_NAME = "CURTXDATETIME";
        public const string MT_INSERTDATE_FIELD_NAME = "UPDATED";
        public const string MT_UNITINFO_LASTDATE_FIELD_NAME = "Updated";
        public const string MT_DATETIME_FIELD_NAME = "TxDateTime";
        public const string MT_NNMAXDATE_FIELD_NAME = "RxDateTime";
        public const string MT_EENMAXDATE_FIELD_NAME = "MonitorDate";
        public const string MT_EENMINDATE_FIELD_NAME = "MonitorDateTime";
        public const string MT_RECORDNO_FIELD_NAME = "MoniRecordNo";

        public const string MT_DATA_MONITORMODE_TXRX = "DT_TXRXDATA";
        public const string MT_DATA_MONITORMODE_ERROR = "DT_OLD_ERRORDATA";
        public const string MT_DATA_MONITORMODE_FLEXIBLE = "DT_FLEXIBLE";

        // Package files.
        public const string MT_PACKAGE_INFO_KEY_NAME = "PackageInfo";
        public const string PACKAGE_VERSION = "File.Version";
        public const string PACKAGE_INFO_FILE_CODE = "shift_jis";
        public const string TABLE_SEPARATOR = "=";
        public const string TEXTFILE_EXTENSION_SEPARATOR = ".";
        public const string TABLE_EXTENSION = "tbl";
        public const string MNF_EXTENSION = "MNF";
        public const string MT_TXRXEVENT_FILENAME = "TxRxEvent.dat";
        public const string IMPORT_FILE_SEARCH_PATTERN = "*";
        public const string PATH_DELIMITER = "/";
        public const string NUMBERFORMAT_NONE_PAD = "0";

        // Table file text.
        public const string FIELD_INITIAL = "[";
        public const string FIELD_TERMINATE = "]";
        public const string FIELD_TERMINATE_REPLACE = "\t";
        public const string ROOT_TERMINATE = "\r\n";
        public const string FIELD_QUOTATION = "\"";
        public const string FIELD_RIGHT_BLANK = " ";
        public const string INTERCHANGE_FIELD_TERMINATE_REPLACE = "\\t";
        public const string INTERCHANGE_ROOT_TERMINATE_REPLACE = "\\r\\n";
        public const string MTDX_FIELD_TERMINATE_REPLACE = "&#9;";
        public const string ROOT_TERMINATE_REPLACE = "&#13;&#10;";
        /// <summary>Text-field value that stands for no data; it is stored as an empty string.</summary>
        public const string TEBIKI_EXTEND_FIELD_VALUE_NODATA_FALSE = "-";
        public const string RECORDNO_SEPARATOR = ";";
        public const string UNITINFO_KEY_FORMAT = MtNetLibrary.ToolConst.strFmt3;

        // MNF files: one file holding several tables, each opened by its marker line.
        public const string MNF_MONITORINFO_START = "<MonitorInfo>";
        public const string MNF_UNITINFO_START = "<UnitInfo>";
        public const string MNF_MONTXRXFRAME_START = "<MonTxRxFrame>";
        public const string MNF_MONDSPMASTER_START = "<MonDspMaster>";
        public const string MNF_ERRTXFRAME_START = "<ErrTxFrame>";
        public const string MNF_ERRDSPMASTER_START = "<ErrDspMaster>";
        public const string MNF_DATATXRX_START = "<DataTxRx>";
        public const string MNF_MTOUTPUTFILEINFO_START = "<MtOutputFileInfo>";
        /// <summary>Older MNF headers put no tab between the bracketed names.</summary>
        public const string MNF_COLUMN_SEPARATOR_OLD = "][";
        public const string MNF_COLUMN_SEPARATOR = "]\t[";
        /// <summary>Twelve characters; the lump monitor type is the character after it.</summary>
        public const string MNF_LUMPMONITOR_KEY = "LUMPMONITOR=";
        public const string PACKAGE_INFO_CODE_TIMESEND = "TIMESEND";
        public const string PACKAGE_INFO_CODE_TIMEZONE = "TIMEZONE";
        public const string PACKAGE_INFO_CODE_DATE = "SETDATE";

        // Import statements.
        public const string SQLITE_FIELD_TYPE_INTEGER = "INTEGER";
        public const string SQLITE_FIELD_TYPE_REAL = "REAL";
        /// <summary>Parameter prefix of a column.</summary>
        public const string COLUMNH_NAME = "@";
    }

    /// <summary>
    /// The frame table (MonTxRxFrame). Column names double as parameter names.
    /// </summary>
    public static class ConstDbMonTxRxFrame
    {
        public const string TABLENAME = "MonTxRxFrame";
        public const string COL_UnitKey = "UnitKey";
        public const string COL_SWVer1 = "SWVer1";
        public const string COL_SWVer2 = "SWVer2";
        public const string COL_No = "No";
        public const string COL_TxFrame = "TxFrame";
        public const string COL_RxFrame = "RxFrame";

        private const string COLUMNS = "UnitKey, SWVer1, SWVer2, No, TxFrame, RxFrame, Updated";
        private const string WHERE_KEY = " WHERE UnitKey = @UnitKey AND SWVer1 = @SWVer1 AND SWVer2 = @SWVer2";

        /// <summary>Writes a frame, replacing the row of the same key and number.</summary>
        public const string SQL_UPSERT_MTRF = "INSERT OR REPLACE INTO MonTxRxFrame (" + COLUMNS + ") VALUES (@UnitKey, @SWVer1, @SWVer2, @No, @TxFrame, @RxFrame, @Updated)";
        public const string SQL_SELECT_MTRF = "SELECT " + COLUMNS + " FROM MonTxRxFrame" + WHERE_KEY + " ORDER BY No";
        public const string SQL_DELETE_MTRF = "DELETE FROM MonTxRxFrame" + WHERE_KEY;
        /// <summary>The rows of one key for an export table.</summary>
        public const string SQL_SELECT_AND_TXRXDATA_MTRF = SQL_SELECT_MTRF;
    }

    public static class ConstDbUnitInfo
    {
        public const string COL_Updated = "Updated";
    }
}
