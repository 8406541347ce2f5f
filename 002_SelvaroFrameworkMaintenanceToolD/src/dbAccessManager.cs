using System;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using Selvaro.Framework.MaintenanceTool.MtSqliteLibrary;

namespace Selvaro.Framework.MaintenanceTool.Database
{
    /// <summary>
    /// Access to the SQLite files of one directory: the main database DATABASE_FILENAME, and any
    /// other file through ConnectSQLite. The table classes were written against several spellings
    /// of the same calls, so each operation answers to each name they use. Connections of the main
    /// database are handed out closed and opened by their first command, inside the caller's try
    /// block and transaction scope; a missing or locked file therefore fails there.
    /// </summary>
    internal class dbAccessManager
    {
        internal const string MAIN_DB_FILENAME = "mnttoolNet.db";

        public readonly string DATABASE_FILENAME = MAIN_DB_FILENAME;

        private readonly string _logFilePath;

        internal dbAccessManager(string sourceDirectory, string logFilePath = null)
        {
            SourceDirectory = sourceDirectory;
            _logFilePath = logFilePath;
        }

        public string SourceDirectory { get; }

        public string MainDbPath => Path.Combine(SourceDirectory, DATABASE_FILENAME);

        #region Connections
        public string CreateConnectionString(string path) => SQLiteFile.CreateConnectionString(path, JournalMode.Delete);

        public DbConnection GetDbConnection(JournalMode mode) => new SQLiteConnection(SQLiteFile.CreateConnectionString(MainDbPath, mode));

        public DbConnection GetConnXSync(JournalMode mode) => GetDbConnection(mode);

        public DbConnection GetRollbackableConnect() => GetDbConnection(JournalMode.Delete);

        public DbConnection EasyOpen() => GetDbConnection(JournalMode.Delete);

        /// <summary>Opens the given file at once.</summary>
        public SQLiteConnection ConnectSQLite(string file, JournalMode mode) => SQLiteFile.Open(file, mode);

        /// <summary>
        /// A transaction scope has committed or rolled back its work when it is disposed, so nothing
        /// is left to do on the connection; the outcome is handed back.
        /// </summary>
        public bool FinishTransaction(bool completed) => completed;

        public bool ExecuteTransaction(bool completed) => FinishTransaction(completed);

        public bool ResetConn(bool committed) => FinishTransaction(committed);
        #endregion

        #region Commands
        /// <summary>A null value is bound as NULL.</summary>
        public DbParameter GetDbParameter(string name, object value) => new SQLiteParameter(name, value ?? DBNull.Value);

        public DbParameter GetParameter(string name, object value) => GetDbParameter(name, value);

        public DbParameter CreateParam(string name, object value) => GetDbParameter(name, value);

        public int ExecuteNonQuery(string sql, DbParameter[] parameters, DbConnection con)
        {
            using (DbCommand cmd = CreateCommand(sql, parameters, con))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        public int Exec(string sql, DbParameter[] parameters, DbConnection con) => ExecuteNonQuery(sql, parameters, con);

        /// <summary>The command is disposed with the reader (System.Data.SQLite defers it until the reader closes).</summary>
        public DbDataReader ExecuteReader(string sql, DbParameter[] parameters, DbConnection con)
        {
            using (DbCommand cmd = CreateCommand(sql, parameters, con))
            {
                return cmd.ExecuteReader();
            }
        }

        public DbDataReader ReaderOpen(string sql, DbParameter[] parameters, DbConnection con) => ExecuteReader(sql, parameters, con);

        public DbDataReader GetDR(string sql, DbParameter[] parameters, DbConnection con) => ExecuteReader(sql, parameters, con);

        private static DbCommand CreateCommand(string sql, DbParameter[] parameters, DbConnection con)
        {
            if (con.State != ConnectionState.Open)
            {
                con.Open();
            }
            DbCommand cmd = con.CreateCommand();
            cmd.CommandText = sql;
            cmd.Parameters.AddRange(parameters);
            return cmd;
        }
        #endregion

        #region Read values
        public void ConvertNullToEmptyString(object[] values) => ReplaceDBNull(values, "");

        public void ConvertNullToNullString(object[] values) => ReplaceDBNull(values, null);

        public void FlGetNull(object[] values) => ReplaceDBNull(values, null);

        public void InspectDBNullData(object[] values) => ReplaceDBNull(values, null);

        private static void ReplaceDBNull(object[] values, object replacement)
        {
            for (int i = 0; i < values.Length; i++)
            {
                if (values[i] is DBNull)
                {
                    values[i] = replacement;
                }
            }
        }
        #endregion

        #region Log
        /// <summary>Appends a time-stamped line to the log file; without a log file nothing is written.</summary>
        public void AddLog(string message)
        {
            if (_logFilePath == null)
            {
                return;
            }
            lock (this)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(_logFilePath)));
                File.AppendAllText(_logFilePath, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff") + "\t" + message + Environment.NewLine);
            }
        }

        public void AddLog(Exception ex) => AddLog(ex.ToString());

        public void AppendSqlLogs(Exception ex) => AddLog(ex);

        public void SetLastErrorInfo(Exception ex) => AddLog(ex);

        public void PutError(Exception ex) => AddLog(ex);
        #endregion
    }
}
