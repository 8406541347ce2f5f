/*
 * Wraps one SQL Server Compact database file whose path is fixed at construction. Each query
 * method opens its own connection from a connection string built from that path and closes it when
 * done, so no connection outlives a call. TestWriting shows the location can be written by
 * creating, filling and then deleting a scratch database at that same path. GetTotalRows checks
 * the table with IsTableExist before counting through SelectRows. The static GetTxRxDbList finds
 * the per-request TxRx files in a directory without needing an instance.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;

namespace MntToolNetUpdater.Database
{
    /// <summary>
    /// MntToolNet(v4) SqlServerCe データベースファイル
    /// </summary>
    public class MntToolNetCe
    {
        /// <summary>
        /// TxRx DBファイル名の接頭辞 (TxRx_[RequestID].sdf, TxRx_[RequestID]_[識別番号].sdf)
        /// </summary>
        private const string TXRX_FILE_PREFIX = "TxRx_";

        /// <summary>
        /// CE DBファイルの拡張子
        /// </summary>
        private const string CE_EXTENSION = ".sdf";

        /// <summary>
        /// DBファイルパス
        /// </summary>
        private readonly string _file;

        /// <summary>
        /// 接続文字列
        /// </summary>
        private string ConnectionString
        {
            // The path is placed as given, so for the file C:\data\a.sdf the string is Data
            // Source=C:\data\a.sdf.
            get { return string.Format("Data Source={0}", _file); }
        }

        public MntToolNetCe(string file)
        {
            _file = file;
        }

        /// <summary>
        /// 書込みテスト (DBを作成し、テーブル作成・挿入の後に削除する)
        /// </summary>
        public void TestWriting()
        {
            // Any file already at the path is removed first so CreateDatabase starts from nothing;
            // File.Delete does nothing when the file is absent.
            File.Delete(_file);

            using (var engine = new SqlCeEngine(ConnectionString)) { engine.CreateDatabase(); }
            // The finally deletes the scratch file whether the table creation and inserts succeed
            // or throw.
            try
            {
                using (var conn = new SqlCeConnection(ConnectionString))
                {
                    conn.Open();
                    using (var cmd = new SqlCeCommand("CREATE TABLE DBTEST (MyNumber INTEGER)", conn)) { cmd.ExecuteNonQuery(); }
                    // Three fixed values are inserted through a parameter, so writing rows is
                    // tested as well as creating the schema.
                    foreach (int number in new[] { 123, 456, 789 })
                    {
                        using (var cmd = new SqlCeCommand("INSERT INTO DBTEST (MyNumber) VALUES (@MyNumber)", conn))
                        {
                            cmd.Parameters.AddWithValue("@MyNumber", number);
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
            }
            finally { File.Delete(_file); }
        }

        /// <summary>
        /// テーブルの行数 (テーブルが無い時は0)
        /// </summary>
        /// <param name="table">テーブル名</param>
        public int GetTotalRows(string table)
        {
            if (!IsTableExist(table)) return 0;
            // First reads the single COUNT(*) row, and disposing the enumerator closes SelectRows'
            // connection. For a table with 42 rows the row is [42], and Convert.ToInt32 returns 42
            // whatever integer type the provider gives.
            return Convert.ToInt32(SelectRows(string.Format("SELECT COUNT(*) FROM [{0}]", table)).First()[0]);
        }

        /// <summary>
        /// テーブルの存在チェック
        /// </summary>
        /// <param name="table">テーブル名</param>
        public bool IsTableExist(string table)
        {
            // The table name goes in as a parameter here and is matched against
            // INFORMATION_SCHEMA.TABLES on a connection of its own.
            using (var conn = new SqlCeConnection(ConnectionString))
            using (var cmd = new SqlCeCommand("SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = @TableName", conn))
            {
                conn.Open();
                cmd.Parameters.AddWithValue("@TableName", table);
                return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
            }
        }

        /// <summary>
        /// SELECT結果を1行ずつ返す
        /// </summary>
        /// <param name="sql">SELECT文</param>
        public IEnumerable<object[]> SelectRows(string sql)
        {
            // Iterator method: nothing runs, not even opening the connection, until the caller
            // starts enumerating. The connection and reader stay open until enumeration ends or
            // the enumerator is disposed.
            using (var conn = new SqlCeConnection(ConnectionString))
            using (var cmd = new SqlCeCommand(sql, conn))
            {
                conn.Open();
                using (SqlCeDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // A fresh array is made for each row, because a caller may keep a yielded
                        // row after the reader moves on.
                        object[] row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        yield return row;
                    }
                }
            }
        }

        /// <summary>
        /// RequestIDごとの TxRx DBファイル一覧
        /// </summary>
        /// <param name="dir">ディレクトリ パス</param>
        /// <param name="requestIds">RequestId一覧</param>
        /// <returns>フルパス一覧</returns>
        public static List<string> GetTxRxDbList(string dir, List<string> requestIds)
        {
            // For each request ID the wildcard TxRx_{id}*.sdf is used and the result is narrowed
            // twice. First, only names ending exactly in .sdf (case ignored) are kept, since a
            // wildcard with a three-letter extension can also match longer extensions. Second,
            // only TxRx_{id} or TxRx_{id}_suffix are kept. Example: id 12 keeps TxRx_12.sdf and
            // TxRx_12_1.sdf but not TxRx_123.sdf. Files are sorted within each ID, IDs stay in the
            // given order, and an ID with no file adds nothing.
            return requestIds.SelectMany(requestId => Directory.GetFiles(dir, TXRX_FILE_PREFIX + requestId + "*" + CE_EXTENSION)
                    .Where(file => Path.GetExtension(file).Equals(CE_EXTENSION, StringComparison.OrdinalIgnoreCase))
                    .Where(file =>
                    {
                        string name = Path.GetFileNameWithoutExtension(file).Substring(TXRX_FILE_PREFIX.Length);
                        return name == requestId || name.StartsWith(requestId + "_");
                    })
                    .OrderBy(file => file))
                .ToList();
        }
    }
}
