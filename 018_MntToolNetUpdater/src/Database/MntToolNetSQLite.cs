/*
 * Manages one SQLite file at a fixed path. Create replaces it with an empty file, and BackUp and
 * Restore copy it to and from the same path with .bak appended. Execute, SelectRows and Insert
 * each open their own connection through Open, which refuses to create a missing file, so Create
 * must run before the first query on a new path. ToObjects turns rows read from the Compact
 * database into values Insert can take, and Insert loads a whole SqlInsertParam inside one
 * transaction.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace MntToolNetUpdater.Database
{
    /// <summary>
    /// MntToolNetLite(v5) SQLite データベースファイル
    /// </summary>
    public class MntToolNetSQLite
    {
        /// <summary>
        /// SQLite DBファイルの拡張子
        /// </summary>
        private const string LITE_EXTENSION = ".db";

        /// <summary>
        /// バックアップファイルの拡張子
        /// </summary>
        private const string BACKUP_EXTENSION = ".bak";

        /// <summary>
        /// DBファイルパス
        /// </summary>
        private readonly string _file;

        public MntToolNetSQLite(string file)
        {
            _file = file;
        }

        /// <summary>
        /// 空のDBファイルを作成する (既存ファイルは削除)
        /// </summary>
        public void Create()
        {
            // Deleting first lets CreateFile start from nothing; deleting a missing file does
            // nothing.
            Delete();
            SQLiteConnection.CreateFile(_file);
        }

        /// <summary>
        /// DBファイルを削除する
        /// </summary>
        public void Delete()
        {
            File.Delete(_file);
        }

        /// <summary>
        /// バックアップ
        /// </summary>
        public void BackUp()
        {
            // The backup path appends .bak to the full name, so a.db is copied to a.db.bak, and an
            // older backup is overwritten.
            File.Copy(_file, _file + BACKUP_EXTENSION, true);
        }

        /// <summary>
        /// リストア
        /// </summary>
        public void Restore()
        {
            // Copies the backup over the live file, overwriting it; File.Copy throws when no
            // backup exists.
            File.Copy(_file + BACKUP_EXTENSION, _file, true);
        }

        /// <summary>
        /// SQL実行
        /// </summary>
        /// <param name="sql">SQL</param>
        public void Execute(string sql)
        {
            using (SQLiteConnection conn = Open())
            using (var cmd = new SQLiteCommand(sql, conn))
            {
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// SELECT結果を1行ずつ返す
        /// </summary>
        /// <param name="sql">SELECT文</param>
        public IEnumerable<object[]> SelectRows(string sql)
        {
            // Iterator: the connection opens on the first MoveNext and closes when enumeration
            // finishes or the enumerator is disposed.
            using (SQLiteConnection conn = Open())
            using (var cmd = new SQLiteCommand(sql, conn))
            using (SQLiteDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    // A new array per row, so a yielded row stays intact after the reader
                    // advances.
                    object[] row = new object[reader.FieldCount];
                    reader.GetValues(row);
                    yield return row;
                }
            }
        }

        /// <summary>
        /// CE(v4)の行の値をSQLiteに格納できる値にする (DBNull→null, Guid→文字列)
        /// </summary>
        /// <param name="ceRow">CEの行</param>
        public List<object> ToObjects(object[] ceRow)
        {
            // Example: a row [DBNull, a Guid, 5] becomes [null, the Guid's text in its default
            // hyphenated form, 5]. Other values pass through unchanged.
            return ceRow.Select(value => value is DBNull ? null : value is Guid ? value.ToString() : value).ToList();
        }

        /// <summary>
        /// 一括挿入 (1トランザクション)
        /// </summary>
        /// <param name="sql">INSERT文</param>
        /// <param name="param">パラメータ名と行</param>
        /// <param name="merge">true:結合 (既存のキーと重なる行は挿入しない)</param>
        public void Insert(string sql, SqlInsertParam param, bool merge)
        {
            if (merge)
            {
                // With merge, the leading INSERT INTO becomes INSERT OR IGNORE INTO, so SQLite
                // skips rows that would break a primary-key or unique constraint instead of
                // failing. Only a statement that starts with INSERT INTO, after optional
                // whitespace, is changed.
                sql = Regex.Replace(sql, @"^\s*INSERT\s+INTO\b", "INSERT OR IGNORE INTO", RegexOptions.IgnoreCase);
            }

            using (SQLiteConnection conn = Open())
            using (SQLiteTransaction tran = conn.BeginTransaction())
            using (var cmd = new SQLiteCommand(sql, conn, tran))
            {
                // One parameter object per key is created once and reused for every row; only its
                // value changes inside the loop.
                List<SQLiteParameter> parameters = param.Keys.Select(key => new SQLiteParameter("@" + key)).ToList();
                cmd.Parameters.AddRange(parameters.ToArray());
                foreach (List<object> row in param.InsertRows)
                {
                    // Values are assigned by position, so row[idx] must match Keys[idx]. A row
                    // shorter than Keys throws, and extra values are ignored.
                    for (int idx = 0; idx < parameters.Count; idx++)
                    {
                        parameters[idx].Value = row[idx];
                    }
                    cmd.ExecuteNonQuery();
                }
                // A single commit after all rows makes the load all-or-nothing: an exception skips
                // Commit, and disposing the uncommitted transaction rolls it back.
                tran.Commit();
            }
        }

        /// <summary>
        /// CE(v4)のファイル名をSQLite(v5)のファイル名にする (.sdf → .db)
        /// </summary>
        /// <param name="fileName">CEのファイル名</param>
        public static string ChangeExtensionCeToLite(string fileName)
        {
            // Only the extension changes: TxRx_12.sdf gives TxRx_12.db.
            return Path.ChangeExtension(fileName, LITE_EXTENSION);
        }

        /// <summary>
        /// 接続を開く
        /// </summary>
        private SQLiteConnection Open()
        {
            // FailIfMissing makes Open throw for an absent file instead of creating an empty one.
            var conn = new SQLiteConnection(new SQLiteConnectionStringBuilder { DataSource = _file, FailIfMissing = true }.ConnectionString);
            conn.Open();
            return conn;
        }
    }
}
