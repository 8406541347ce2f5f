using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;
using Selvaro.Framework.MaintenanceTool.MtSqliteLibrary;

namespace Selvaro.Framework.MaintenanceTool.Database
{
    /// <summary>
    /// The TxRx records of each monitoring request, kept beside the main database in one file per
    /// day of monitoring. The day ("identity") is the number of whole days since the start of the
    /// monitoring. Day 0 is TxRx_{request}.db and day n is TxRx_{request}_{n}.db; each file holds
    /// one TxRx table named like the file. The day 0 file is also the request's session file: it
    /// keeps the request's own copy of the frame and master rows of each unit address, the output
    /// files and the operation log.
    /// </summary>
    public partial class TxRxData
    {
        private const string FILE_PREFIX = "TxRx_";

        private const string FILE_EXTENSION = ".db";

        private const string UNIT_ADRS = "UnitAdrs";

        private readonly dbAccessManager _mainManager;

        /// <summary>Its directory holds the TxRx files.</summary>
        private readonly dbAccessManager _mtServerManager;

        internal TxRxData(dbAccessManager mainManager, dbAccessManager mtServerManager)
        {
            _mainManager = mainManager;
            _mtServerManager = mtServerManager;
        }

        #region Files
        public static string GetTableName(string requestID, int identity)
        {
            return FILE_PREFIX + requestID + (identity == 0 ? "" : "_" + identity);
        }

        /// <summary>Whole days from the start to the record time; earlier times belong to day 0.</summary>
        public int GetTableIdentity(string requestID, DateTime startDateTime, DateTime txDateTime)
        {
            return Math.Max(0, (int)Math.Floor((txDateTime - startDateTime).TotalDays));
        }

        /// <summary>Creates the file of the identity when it is missing and returns the identity.</summary>
        public int GetTableIdentity(string requestID, int identity)
        {
            GetCreatedSDFFilename(requestID, identity);
            return identity;
        }

        public int GetIdentify(string requestID, DateTime txDateTime)
        {
            return GetTableIdentity(requestID, GetStartDateTime(requestID, txDateTime), txDateTime);
        }

        /// <summary>The identities of the request's files, in ascending order.</summary>
        public List<int> GetIdentities(string requestID)
        {
            if (!Directory.Exists(_mtServerManager.SourceDirectory))
            {
                return new List<int>();
            }
            return Directory.GetFiles(_mtServerManager.SourceDirectory, FILE_PREFIX + requestID + "*" + FILE_EXTENSION)
                .Select(f => Path.GetFileNameWithoutExtension(f).Substring(FILE_PREFIX.Length + requestID.Length))
                .Select(rest => rest == "" ? 0 : rest.StartsWith("_") && int.TryParse(rest.Substring(1), out int identity) && identity > 0 ? identity : -1)
                .Where(identity => identity >= 0)
                .OrderBy(identity => identity)
                .ToList();
        }

        /// <summary>Path of the file of the identity, created with its tables when missing.</summary>
        public string GetCreatedSDFFilename(string requestID, int identity)
        {
            string path = GetFilePath(requestID, identity);
            if (!File.Exists(path))
            {
                List<string> createSqls = new List<string> { string.Format(SqlResourceManager.GetString("CreateTxRx"), GetTableName(requestID, identity)) };
                if (identity == 0)
                {
                    createSqls.Add(AbsDatabase<MonTxRxFrameModel>.CreateTableSql(AbsDatabase<MonTxRxFrameModel>.TableName, UNIT_ADRS + " INTEGER"));
                    createSqls.Add(AbsDatabase<MonDspMasterModel>.CreateTableSql(AbsDatabase<MonDspMasterModel>.TableName, UNIT_ADRS + " INTEGER"));
                    createSqls.Add(AbsDatabase<ErrTxFrameModel>.CreateTableSql(AbsDatabase<ErrTxFrameModel>.TableName, UNIT_ADRS + " INTEGER"));
                    createSqls.Add(AbsDatabase<ErrDspMasterModel>.CreateTableSql(AbsDatabase<ErrDspMasterModel>.TableName, UNIT_ADRS + " INTEGER"));
                    createSqls.Add(AbsDatabase<OutputFileInfoModel>.CreateTableSql(MtDatabaseConstants.MT_TABLE_MTOUTPUTFILEINFO_NAME));
                }
                SQLiteFile.Create(path, createSqls);
            }
            return path;
        }

        public bool Exists(string requestID)
        {
            return GetIdentities(requestID).Any();
        }

        public bool CanConnect(string requestID)
        {
            return Exists(requestID);
        }

        /// <summary>Opens the session file, creating it when missing.</summary>
        public DbConnection Connect(string requestID)
        {
            return _mtServerManager.ConnectSQLite(GetCreatedSDFFilename(requestID, 0), JournalMode.Memory);
        }

        /// <summary>Deletes every file of the request and returns how many there were.</summary>
        public int Delete(string requestID)
        {
            List<int> identities = GetIdentities(requestID);
            identities.ForEach(identity => File.Delete(GetFilePath(requestID, identity)));
            return identities.Count;
        }

        private string GetFilePath(string requestID, int identity)
        {
            return Path.Combine(_mtServerManager.SourceDirectory, GetTableName(requestID, identity) + FILE_EXTENSION);
        }
        #endregion

        #region Records
        /// <summary>
        /// Adds the records to the files of their days. Days count from the start of the request's
        /// monitoring, or from its first stored record, or from the first of these records.
        /// </summary>
        public bool Create(string requestID, List<TxRxDataModel> models)
        {
            return Set(requestID, models, GetStartDateTime(requestID, models.Count > 0 ? models[0].TxDateTime : DateTime.Now));
        }

        /// <summary>
        /// Adds the records to the files of their days counted from startDateTime, each file in one
        /// transaction. Record numbers No are given by the table. False after logging a failure.
        /// </summary>
        public bool Set(string requestID, List<TxRxDataModel> models, DateTime startDateTime)
        {
            try
            {
                foreach (IGrouping<int, TxRxDataModel> day in models.GroupBy(m => GetTableIdentity(requestID, startDateTime, m.TxDateTime)))
                {
                    string sql = string.Format(SqlResourceManager.GetString("DataTxRxInsert"), GetTableName(requestID, day.Key));
                    using (SQLiteConnection con = _mtServerManager.ConnectSQLite(GetCreatedSDFFilename(requestID, day.Key), JournalMode.Memory))
                    using (SQLiteTransaction tran = con.BeginTransaction())
                    {
                        foreach (TxRxDataModel m in day)
                        {
                            _mtServerManager.ExecuteNonQuery(sql, AbsDatabase<TxRxDataModel>.Parameters(_mtServerManager, ("MoniRecordNo", m.MoniRecordNo), ("TxDateTime", m.TxDateTime),
                                ("RxDateTime", m.RxDateTime), ("SelfAdrs", m.SelfAdrs), (UNIT_ADRS, m.UnitAdrs), ("HDCMOP", m.HDCMOP), ("XML", m.XML), ("TxOrRx", m.TxOrRx),
                                ("Updated", m.Updated), ("Comment", m.Comment)), con);
                        }
                        tran.Commit();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                _mainManager.AddLog(ex);
                return false;
            }
        }

        /// <summary>The records of one unit address sent from start up to (not including) end.</summary>
        public List<TxRxDataModel> Get(string requestID, DateTime start, DateTime end, int unitAdrs)
        {
            return EachFile(requestID, (con, table) => AbsDatabase<TxRxDataModel>.Read(_mtServerManager, con,
                    AbsDatabase<TxRxDataModel>.SelectSql(table, new string[0]) + " WHERE TxDateTime >= @FROM AND TxDateTime < @TO AND UnitAdrs = @UnitAdrs ORDER BY No",
                    AbsDatabase<TxRxDataModel>.Parameters(_mtServerManager, ("FROM", start), ("TO", end), (UNIT_ADRS, unitAdrs))))
                .SelectMany(records => records).ToList();
        }

        /// <summary>
        /// The records of the cycles cycleMin to cycleMax for one unit address, with the cycle
        /// marker rows, which have address 0.
        /// </summary>
        public List<TxRxDataModel> GetRecordsByAddress(string requestID, int unitAdrs, int cycleMin, int cycleMax)
        {
            return EachFile(requestID, (con, table) => AbsDatabase<TxRxDataModel>.Read(_mtServerManager, con,
                    AbsDatabase<TxRxDataModel>.SelectSql(table, new string[0]) + " WHERE MoniRecordNo BETWEEN @FROM AND @TO AND UnitAdrs IN (@UnitAdrs, 0) ORDER BY No",
                    AbsDatabase<TxRxDataModel>.Parameters(_mtServerManager, ("FROM", cycleMin), ("TO", cycleMax), (UNIT_ADRS, unitAdrs))))
                .SelectMany(records => records).ToList();
        }

        /// <summary>The time of the first record of each cycle from cycleFrom to cycleTo.</summary>
        public List<DateTime> GetTxTimeList(string requestID, int cycleFrom, int cycleTo)
        {
            return EachFile(requestID, (con, table) =>
                {
                    List<(int Cycle, DateTime Time)> times = new List<(int, DateTime)>();
                    using (DbDataReader reader = _mtServerManager.ExecuteReader("SELECT MoniRecordNo, MIN(TxDateTime) FROM [" + table + "] WHERE MoniRecordNo BETWEEN @FROM AND @TO GROUP BY MoniRecordNo",
                        AbsDatabase<TxRxDataModel>.Parameters(_mtServerManager, ("FROM", cycleFrom), ("TO", cycleTo)), con))
                    {
                        while (reader.Read())
                        {
                            times.Add((Convert.ToInt32(reader.GetValue(0)), Convert.ToDateTime(reader.GetValue(1))));
                        }
                    }
                    return times;
                })
                .SelectMany(times => times).GroupBy(t => t.Cycle).OrderBy(g => g.Key).Select(g => g.Min(t => t.Time)).ToList();
        }

        /// <summary>
        /// The record number in progress at the given time, with the times of its first and last
        /// record; DateTime.MinValue when there is none.
        /// </summary>
        public int Get(string requestID, DateTime key, out DateTime minTime, out DateTime maxTime)
        {
            int recordNo = Get(requestID, key);
            List<DateTime> times = EachFile(requestID, (con, table) => new[] { "MIN", "MAX" }
                    .Select(function => Scalar(con, "SELECT " + function + "(TxDateTime) FROM [" + table + "] WHERE MoniRecordNo = @RECORD_NO", ("RECORD_NO", recordNo))).ToList())
                .SelectMany(values => values).Where(value => value != null).Select(Convert.ToDateTime).ToList();
            minTime = times.Count == 0 ? DateTime.MinValue : times.Min();
            maxTime = times.Count == 0 ? DateTime.MinValue : times.Max();
            return recordNo;
        }

        /// <summary>The record (cycle) number in progress at the given time; 0 before the first record.</summary>
        public int Get(string requestID, DateTime key)
        {
            return RecordNumber(requestID, "MAX", Enumerable.Max, " WHERE TxDateTime <= @KEY", ("KEY", key));
        }

        /// <summary>The highest record number; 0 when there are no records.</summary>
        public int GetMaxRecordNumber(string requestID)
        {
            return RecordNumber(requestID, "MAX", Enumerable.Max, "");
        }

        public int GetMaxRecordNumber(string requestID, DateTime fromTime, DateTime toTime)
        {
            return RecordNumber(requestID, "MAX", Enumerable.Max, " WHERE TxDateTime BETWEEN @FROM AND @TO", ("FROM", fromTime), ("TO", toTime));
        }

        /// <summary>The lowest record number; 0 when there are no records.</summary>
        public int GetMinRecordNumber(string requestID)
        {
            return RecordNumber(requestID, "MIN", Enumerable.Min, "");
        }

        public int GetMinRecordNumber(string requestID, DateTime fromTime, DateTime toTime)
        {
            return RecordNumber(requestID, "MIN", Enumerable.Min, " WHERE TxDateTime BETWEEN @FROM AND @TO", ("FROM", fromTime), ("TO", toTime));
        }

        /// <summary>The highest No of the identity's table; 0 when it has no rows.</summary>
        public int GetMaxNo(string requestID, int identity)
        {
            if (!File.Exists(GetFilePath(requestID, identity)))
            {
                return 0;
            }
            using (SQLiteConnection con = _mtServerManager.ConnectSQLite(GetFilePath(requestID, identity), JournalMode.Memory))
            {
                return Convert.ToInt32(Scalar(con, "SELECT MAX(No) FROM [" + GetTableName(requestID, identity) + "]"));
            }
        }

        /// <summary>
        /// The records sent from fromTime to toTime as one export table, read from the files of the
        /// days the window spans; empty when there are none.
        /// </summary>
        public string GetExportTxRxString(string requestID, DateTime startDateTime, DateTime fromTime, DateTime toTime)
        {
            int first = GetTableIdentity(requestID, startDateTime, fromTime);
            int last = GetTableIdentity(requestID, startDateTime, toTime);
            string caption = null;
            StringBuilder rows = new StringBuilder();
            foreach (int identity in GetIdentities(requestID).Where(identity => identity >= first && identity <= last))
            {
                using (SQLiteConnection con = _mtServerManager.ConnectSQLite(GetFilePath(requestID, identity), JournalMode.Memory))
                using (DbDataReader reader = _mtServerManager.ExecuteReader("SELECT * FROM [" + GetTableName(requestID, identity) + "] WHERE TxDateTime BETWEEN @FROM AND @TO ORDER BY No",
                    AbsDatabase<TxRxDataModel>.Parameters(_mtServerManager, ("FROM", fromTime), ("TO", toTime)), con))
                {
                    caption = caption ?? MonitorInfo.GetTableCaption(reader);
                    rows.Append(MonitorInfo.GetDataString(reader));
                }
            }
            return rows.Length > 0 ? caption + rows : "";
        }

        /// <summary>
        /// Start of the day count: the monitoring start of the request when it is set, else the time
        /// of its first stored record, else the given time.
        /// </summary>
        private DateTime GetStartDateTime(string requestID, DateTime firstTime)
        {
            MonitorInfoModel monitorInfo = new MonitorInfo(_mainManager).Get(requestID);
            if (monitorInfo != null && monitorInfo.StartDateTime > new DateTime(1899, 12, 30))
            {
                return monitorInfo.StartDateTime;
            }
            if (!File.Exists(GetFilePath(requestID, 0)))
            {
                return firstTime;
            }
            using (SQLiteConnection con = _mtServerManager.ConnectSQLite(GetFilePath(requestID, 0), JournalMode.Memory))
            {
                object first = Scalar(con, "SELECT MIN(TxDateTime) FROM [" + GetTableName(requestID, 0) + "]");
                return first == null ? firstTime : Convert.ToDateTime(first);
            }
        }

        private int RecordNumber(string requestID, string function, Func<IEnumerable<int>, int> pick, string condition, params (string Column, object Value)[] values)
        {
            List<int> numbers = EachFile(requestID, (con, table) => Scalar(con, "SELECT " + function + "(MoniRecordNo) FROM [" + table + "]" + condition, values))
                .Where(number => number != null).Select(Convert.ToInt32).ToList();
            return numbers.Count == 0 ? 0 : pick(numbers);
        }

        /// <summary>Runs the query on each file of the request, in identity order.</summary>
        private List<TResult> EachFile<TResult>(string requestID, Func<SQLiteConnection, string, TResult> query)
        {
            List<TResult> results = new List<TResult>();
            foreach (int identity in GetIdentities(requestID))
            {
                using (SQLiteConnection con = _mtServerManager.ConnectSQLite(GetFilePath(requestID, identity), JournalMode.Memory))
                {
                    results.Add(query(con, GetTableName(requestID, identity)));
                }
            }
            return results;
        }

        /// <summary>First value of the first row; null for no row or NULL.</summary>
        private object Scalar(DbConnection con, string sql, params (string Column, object Value)[] values)
        {
            using (DbDataReader reader = _mtServerManager.ExecuteReader(sql, AbsDatabase<TxRxDataModel>.Parameters(_mtServerManager, values), con))
            {
                return reader.Read() && !reader.IsDBNull(0) ? reader.GetValue(0) : null;
            }
        }
        #endregion

        #region Session copies
        public int SetMonTxRxFrame(string requestID, int unitAdrs, List<MonTxRxFrameModel> models) => SetCopy(requestID, unitAdrs, models);

        public int SetMonDspMaster(string requestID, int unitAdrs, List<MonDspMasterModel> models) => SetCopy(requestID, unitAdrs, models);

        public int SetErrTxFrame(string requestID, int unitAdrs, List<ErrTxFrameModel> models) => SetCopy(requestID, unitAdrs, models);

        public int SetErrDspMaster(string requestID, int unitAdrs, List<ErrDspMasterModel> models) => SetCopy(requestID, unitAdrs, models);

        public List<ErrTxFrameModel> GetErrTxFrame(string requestID, int unitAdrs, string unitKey, string swVer1, string swVer2) => GetCopy<ErrTxFrameModel>(requestID, unitAdrs, unitKey, swVer1, swVer2);

        public List<ErrDspMasterModel> GetErrDspMaster(string requestID, int unitAdrs, string unitKey, string swVer1, string swVer2) => GetCopy<ErrDspMasterModel>(requestID, unitAdrs, unitKey, swVer1, swVer2);

        public bool IsOperationLumpMonitorCommandExist(DbConnection con) => HasRows(con, AbsDatabase<MonTxRxFrameModel>.TableName);

        public bool IsPreErrorLumpMonitorCommandExist(DbConnection con) => HasRows(con, AbsDatabase<ErrTxFrameModel>.TableName);

        public bool MakeExportTxRxFrameString(string requestID, List<UnitInfo.UnitKeys> unitKeys, out string exportString) => ExportCopy<MonTxRxFrameModel>(requestID, unitKeys, out exportString);

        public bool MakeExportMonDspMasterString(string requestID, List<UnitInfo.UnitKeys> unitKeys, out string exportString) => ExportCopy<MonDspMasterModel>(requestID, unitKeys, out exportString);

        public bool MakeExportErrTxFrameString(string requestID, List<UnitInfo.UnitKeys> unitKeys, out string exportString) => ExportCopy<ErrTxFrameModel>(requestID, unitKeys, out exportString);

        public bool MakeExportErrDspMasterString(string requestID, List<UnitInfo.UnitKeys> unitKeys, out string exportString) => ExportCopy<ErrDspMasterModel>(requestID, unitKeys, out exportString);

        public bool MakeExportOperationLogString(string requestID, out string exportString) => ExportTable(requestID, AbsDatabase<OperationLogModel>.TableName, out exportString);

        public bool MakeExportOutputFileInfoString(string requestID, out string exportString) => ExportTable(requestID, MtDatabaseConstants.MT_TABLE_MTOUTPUTFILEINFO_NAME, out exportString);

        /// <summary>Adds the files to the session; the rows written, or -1 after logging a failure.</summary>
        public int SetOutputFileInfo(string requestID, DataBaseModelList<OutputFileInfoModel> models)
        {
            return InSession(requestID, con => AbsDatabase<OutputFileInfoModel>.Insert(_mtServerManager, con, MtDatabaseConstants.MT_TABLE_MTOUTPUTFILEINFO_NAME, models));
        }

        public List<OutputFileInfoModel> GetOutputFileInfo(string requestID)
        {
            if (!Exists(requestID))
            {
                return new List<OutputFileInfoModel>();
            }
            using (DbConnection con = Connect(requestID))
            {
                return AbsDatabase<OutputFileInfoModel>.Select(_mtServerManager, con, MtDatabaseConstants.MT_TABLE_MTOUTPUTFILEINFO_NAME);
            }
        }

        /// <summary>Replaces the unit address's copy with the given rows.</summary>
        private int SetCopy<T>(string requestID, int unitAdrs, List<T> models) where T : new()
        {
            return InSession(requestID, con =>
            {
                AbsDatabase<T>.Delete(_mtServerManager, con, AbsDatabase<T>.TableName, (UNIT_ADRS, unitAdrs));
                return AbsDatabase<T>.Insert(_mtServerManager, con, AbsDatabase<T>.TableName, models, (UNIT_ADRS, unitAdrs));
            });
        }

        /// <summary>An empty list when the request has no session or the copy no rows.</summary>
        private List<T> GetCopy<T>(string requestID, int unitAdrs, string unitKey, string swVer1, string swVer2) where T : LumpDbModel, new()
        {
            if (!Exists(requestID))
            {
                return new List<T>();
            }
            using (DbConnection con = Connect(requestID))
            {
                return AbsDatabase<T>.Select(_mtServerManager, con, AbsDatabase<T>.TableName, new[] { (UNIT_ADRS, (object)unitAdrs) }.Concat(LumpDatabase<T>.Key(unitKey, swVer1, swVer2)).ToArray());
            }
        }

        /// <summary>Runs the writes in one transaction on the session file; -1 after logging a failure.</summary>
        private int InSession(string requestID, Func<DbConnection, int> write)
        {
            try
            {
                using (DbConnection con = Connect(requestID))
                using (DbTransaction tran = con.BeginTransaction())
                {
                    int rows = write(con);
                    tran.Commit();
                    return rows;
                }
            }
            catch (Exception ex)
            {
                _mainManager.AddLog(ex);
                return -1;
            }
        }

        private bool HasRows(DbConnection con, string table)
        {
            return Convert.ToInt32(Scalar(con, "SELECT COUNT(*) FROM [" + table + "]")) > 0;
        }

        /// <summary>The copy rows of the keys' unit addresses, with their address column.</summary>
        private bool ExportCopy<T>(string requestID, List<UnitInfo.UnitKeys> unitKeys, out string exportString) where T : new()
        {
            exportString = "";
            if (!Exists(requestID))
            {
                return false;
            }
            using (DbConnection con = Connect(requestID))
            {
                exportString = AbsDatabase<T>.ExportString(_mtServerManager, con, "SELECT * FROM [" + AbsDatabase<T>.TableName + "] WHERE UnitAdrs = @UnitAdrs ORDER BY rowid",
                    unitKeys.Select(k => k.UnitAdrs).Distinct().Select(unitAdrs => AbsDatabase<T>.Parameters(_mtServerManager, (UNIT_ADRS, unitAdrs))));
            }
            return exportString != "";
        }

        /// <summary>The whole session table; false when the request, the table or its rows are missing.</summary>
        private bool ExportTable(string requestID, string table, out string exportString)
        {
            exportString = "";
            if (!Exists(requestID))
            {
                return false;
            }
            using (DbConnection con = Connect(requestID))
            {
                if (Convert.ToInt32(Scalar(con, SqlResourceManager.GetString("DbTableExists"), ("TABLE_NAME", table))) > 0)
                {
                    exportString = AbsDatabase<OperationLogModel>.ExportString(_mtServerManager, con, "SELECT * FROM [" + table + "] ORDER BY rowid", new[] { new DbParameter[0] });
                }
            }
            return exportString != "";
        }
        #endregion
    }
}
