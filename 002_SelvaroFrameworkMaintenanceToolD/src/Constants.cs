namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// SQL fragments of the compressor monitor tables (CompMonitor, T_CHILLER_COMP_MONITOR). The
    /// callers join them line by line: an INSERT prefix ends with the opening parenthesis of its
    /// column list, each field after the first starts with its comma, and the VALUES part closes
    /// the column list. Parameter names are those of the SQL_PARAM_* constants.
    /// </summary>
    public static partial class Constants
    {
        public const string T_CHILLER_COMP_MONITOR = "T_CHILLER_COMP_MONITOR";

        public const string SQL_INSERT_COMP_MONITOR = "INSERT INTO CompMonitor (";
        public const string SQL_SELECT_COMP_MONITOR = "SELECT";
        public const string SQL_SELECT_COMP_MONITOR_LIST = "SELECT";
        public const string SQL_DELETE_COMP_MONITOR = "DELETE FROM CompMonitor";
        public const string SQL_FROM_COMP_MONITOR = "FROM CompMonitor";

        public const string SQL_INSERT_CHILLER_COMP_MONITOR = "INSERT INTO T_CHILLER_COMP_MONITOR (";
        public const string SQL_SELECT_CHILLER_COMP_MONITOR = "SELECT";
        public const string SQL_SELECT_CHILLER_COMP_MONITOR_LIST = "SELECT";
        public const string SQL_DELETE_CHILLER_COMP_MONITOR = "DELETE FROM T_CHILLER_COMP_MONITOR";
        public const string SQL_FROM_CHILLER_COMP_MONITOR = "FROM T_CHILLER_COMP_MONITOR";

        /// <summary>Key of the CREATE statement in SqlResourceManager.</summary>
        public const string SQL_CREATE_CHILLER_COMP_MONITOR = "CreateChillerCompMonitor";
        public const string SQL_SELECT_TABLE_NAMES = "SELECT name FROM sqlite_master WHERE type = 'table'";

        /// <summary>The whole CompMonitor column list; Get reads its columns in this order.</summary>
        public const string SQL_FIELDS_REQUEST_ID_ALL = "RequestID, UnitAdr, UnitAtr, No1Comp, No2Comp, No3Comp, MonitorDate, Comment";
        public const string SQL_FIELDS_REQUEST_ID = "RequestID";
        public const string SQL_FIELDS_UNIT_ADR = ", UnitAdr";
        public const string SQL_FIELDS_UNIT_ATR = ", UnitAtr";
        public const string SQL_FIELDS_No1CompOperatingTime = ", No1CompOperatingTime";
        public const string SQL_FIELDS_No1CompStartupCount = ", No1CompStartupCount";
        public const string SQL_FIELDS_No2CompOperatingTime = ", No2CompOperatingTime";
        public const string SQL_FIELDS_No2CompStartupCount = ", No2CompStartupCount";
        public const string SQL_FIELDS_No3CompOperatingTime = ", No3CompOperatingTime";
        public const string SQL_FIELDS_No3CompStartupCount = ", No3CompStartupCount";
        public const string SQL_FIELDS_No4CompOperatingTime = ", No4CompOperatingTime";
        public const string SQL_FIELDS_No4CompStartupCount = ", No4CompStartupCount";
        public const string SQL_FIELDS_No5CompOperatingTime = ", No5CompOperatingTime";
        public const string SQL_FIELDS_No5CompStartupCount = ", No5CompStartupCount";
        public const string SQL_FIELDS_MONITOR_DATE = ", MonitorDate";
        public const string SQL_FIELDS_COMMENT = ", Comment";

        /// <summary>Closes the CompMonitor column list of SQL_FIELDS_REQUEST_ID_ALL.</summary>
        public const string SQL_VALUES_PARAMS_ALL = ") VALUES (@RequestID, @UnitAdr, @UnitAtr, @No1Comp, @No2Comp, @No3Comp, @MonitorDate, @Comment)";
        /// <summary>Closes the fifteen chiller fields appended one by one.</summary>
        public const string SQL_VALUES_CHILLER_PARAMS_ALL = ") VALUES (@RequestID, @UnitAdr, @UnitAtr, @No1CompOperatingTime, @No1CompStartupCount, @No2CompOperatingTime, @No2CompStartupCount, @No3CompOperatingTime, @No3CompStartupCount, @No4CompOperatingTime, @No4CompStartupCount, @No5CompOperatingTime, @No5CompStartupCount, @MonitorDate, @Comment)";

        public const string SQL_WHERE_REQUEST_ID = "WHERE RequestID = @RequestID";
        /// <summary>Takes no parameter. Keeps the rows of one request together, newest monitoring first.</summary>
        public const string SQL_WHERE_PARAM_ALL = "WHERE RequestID IS NOT NULL ORDER BY MonitorDate DESC, RequestID";

        public const string SQL_PARAM_REQUEST_ID = "@RequestID";
        public const string SQL_PARAM_UNIT_ADR = "@UnitAdr";
        public const string SQL_PARAM_UNIT_ATR = "@UnitAtr";
        public const string SQL_PARAM_No1Comp = "@No1Comp";
        public const string SQL_PARAM_No2Comp = "@No2Comp";
        public const string SQL_PARAM_No3Comp = "@No3Comp";
        public const string SQL_PARAM_No1CompOperatingTime = "@No1CompOperatingTime";
        public const string SQL_PARAM_No1CompStartupCount = "@No1CompStartupCount";
        public const string SQL_PARAM_No2CompOperatingTime = "@No2CompOperatingTime";
        public const string SQL_PARAM_No2CompStartupCount = "@No2CompStartupCount";
        public const string SQL_PARAM_No3CompOperatingTime = "@No3CompOperatingTime";
        public const string SQL_PARAM_No3CompStartupCount = "@No3CompStartupCount";
        public const string SQL_PARAM_No4CompOperatingTime = "@No4CompOperatingTime";
        public const string SQL_PARAM_No4CompStartupCount = "@No4CompStartupCount";
        public const string SQL_PARAM_No5CompOperatingTime = "@No5CompOperatingTime";
        public const string SQL_PARAM_No5CompStartupCount = "@No5CompStartupCount";
        public const string SQL_PARAM_MONITOR_DATE = "@MonitorDate";
        public const string SQL_PARAM_COMMENT = "@Comment";
    }
}
