/*
 * Builds one dbAccessManager over the base directory, with its log file in the log folder, and
 * hands it to two table wrappers. ErrorMailInfo runs each create, delete and insert in its own
 * InTransaction call through the AbsDatabase base. OperationMonitorData lists the per-request
 * database files in the data directory and opens each one separately to read its first row.
 */
using System.IO;
using System.Linq;

namespace Selvaro.Framework.MaintenanceTool.Database
{
    /// <summary>
    /// 解析ツール向けに開いたデータベースのマネージャ。エラーメール情報の表は本体のデータベースに置き、
    /// 要求ごとの運転状態モニタのデータベースはデータディレクトリのファイルを読みます。
    /// </summary>
    public class OpenDatabaseManager
    {
        /// <param name="baseDirectory">本体のデータベースのディレクトリ</param>
        /// <param name="dataDirectory">解析データの作業ディレクトリ</param>
        /// <param name="logFileName">ログフォルダ内のデータベースログ名(拡張子なし)</param>
        public OpenDatabaseManager(string baseDirectory, string dataDirectory, string logFileName)
        {
            BaseDirectory = baseDirectory;
            DataDirectory = dataDirectory;
            // The log path is the log folder joined with logFileName plus ".log". ErrorMailInfo
            // and OperationMonitorData share this single db instance.
            dbAccessManager db = new dbAccessManager(baseDirectory, Path.Combine(Selvaro.Framework.LogManager.GetLogPath, logFileName + ".log"));
            ErrorMailInfo = new ErrorMailInfo(db);
            OperationMonitorData = new OperationMonitorData(db, dataDirectory);
        }

        public string BaseDirectory { get; }

        public string DataDirectory { get; }

        public ErrorMailInfo ErrorMailInfo { get; }

        public OperationMonitorData OperationMonitorData { get; }
    }

    /// <summary>
    /// エラーメール情報(エラーコード名称とエラーステータス名称、言語ごと)の表
    /// </summary>
    public class ErrorMailInfo : AbsDatabase<ErrorNameInfoModel>
    {
        private const string LANGUAGE = "Language";

        internal ErrorMailInfo(dbAccessManager db) : base(db)
        {
        }

        /// <summary>両方の表がなければ作ります。</summary>
        public void CreateErrorMailInfo()
        {
            // Both CREATE statements run inside the same InTransaction call on the same
            // connection. The first creates this class's error-name table and the second the
            // status-name table. The summed result is discarded.
            InTransaction(con =>
                Db.ExecuteNonQuery(CreateTableSql(TableName), new System.Data.Common.DbParameter[0], con)
                + Db.ExecuteNonQuery(AbsDatabase<ErrorStatusNameInfoModel>.CreateTableSql(AbsDatabase<ErrorStatusNameInfoModel>.TableName), new System.Data.Common.DbParameter[0], con));
        }

        public int DeleteErrorNameInfo(string language)
        {
            // Deletes only rows whose Language column equals language, leaving other languages in
            // place.
            return InTransaction(con => Delete(Db, con, TableName, (LANGUAGE, language)));
        }

        public int InsertErrorNameInfo(ErrorNameInfoModel[] models)
        {
            return InTransaction(con => Insert(Db, con, TableName, models));
        }

        public int DeleteErrorStatusNameInfo(string language)
        {
            // The status-name table is reached through the AbsDatabase<ErrorStatusNameInfoModel>
            // static members, because this class's own TableName and helpers belong to
            // ErrorNameInfoModel.
            return InTransaction(con => AbsDatabase<ErrorStatusNameInfoModel>.Delete(Db, con, AbsDatabase<ErrorStatusNameInfoModel>.TableName, (LANGUAGE, language)));
        }

        public int InsertErrorStatusNameInfo(ErrorStatusNameInfoModel model)
        {
            // The single model is wrapped in a one-element array for the array-based Insert.
            return InTransaction(con => AbsDatabase<ErrorStatusNameInfoModel>.Insert(Db, con, AbsDatabase<ErrorStatusNameInfoModel>.TableName, new[] { model }));
        }
    }

    /// <summary>
    /// 要求ごとの運転状態モニタのデータベース(データディレクトリの「要求ID*.db」)
    /// </summary>
    public class OperationMonitorData : AbsDatabase<OperationMonitorDataInfoModel>
    {
        private readonly string _dataDirectory;

        internal OperationMonitorData(dbAccessManager db, string dataDirectory) : base(db)
        {
            _dataDirectory = dataDirectory;
        }

        /// <summary>要求のデータベースファイルを名前順に返します。</summary>
        public string[] GetOpenDBFilePathList(string requestID)
        {
            // An empty or non-existent directory gives an empty array instead of letting
            // Directory.GetFiles throw.
            if (string.IsNullOrEmpty(_dataDirectory) || !Directory.Exists(_dataDirectory))
            {
                return new string[0];
            }
            // The search pattern is requestID, any text, then the main database file's extension;
            // if that extension is .db, request R1 gives R1*.db. Results are sorted by full path
            // with the default string comparer.
            return Directory.GetFiles(_dataDirectory, requestID + "*" + Path.GetExtension(dbAccessManager.MAIN_DB_FILENAME)).OrderBy(path => path).ToArray();
        }

        /// <summary>データベースファイルの運転状態モニタ情報(先頭行、なければ空の情報)を返します。</summary>
        public OperationMonitorDataInfoModel GetOperationMonitorDataInfo(string path)
        {
            // Opens the given file as its own SQLite connection with Delete journal mode and
            // disposes it after the read, independent of the base database.
            using (var con = Db.ConnectSQLite(path, JournalMode.Delete))
            {
                // An empty table yields a new model with default dates rather than null.
                return Select(Db, con, TableName).FirstOrDefault() ?? new OperationMonitorDataInfoModel();
            }
        }
    }
}
