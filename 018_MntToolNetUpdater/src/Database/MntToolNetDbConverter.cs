/*
 * Copies the application's databases from the older CE (.sdf) files into SQLite files, table by
 * table. ConvertSystemDb and ConvertTxRxDb build fresh SQLite files and fill them through
 * ConvertCeToLite. MargeSystemDb instead adds rows to an existing SQLite system database through
 * MargeCeToLite, which shifts selected integer columns by 10000. Each public path first totals the
 * source row counts to get a progress maximum, then passes one counter by ref through every
 * per-table call so the reported fraction runs across the whole job. On failure the new file is
 * deleted, or the merged file is restored from its backup, and the exception is rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace MntToolNetUpdater.Database
{
    public class MntToolNetDbConverter
    {

        #region Parameter
        /// <summary>
        /// MntToolNetLite(sqlite)システムファイル名
        /// </summary>
        public static string NEW_SYSTEM_DB_FILENAME = "mnttoolNet.db";

        /// <summary>
        /// MntToolNet(sdf)システムファイル
        /// </summary>
        public static string OLD_SYSTEM_DB_FILENAME = "mnttoolNet.sdf";
        #endregion

        #region Methods
        /// <summary>
        /// 空のSystemDBを作成する
        /// </summary>
        /// <param name="targetDir">先 ディレクトリ パス</param>
        public void CreateEmptySystemDb(string targetDir)
        {

            // The SQLite file is created before any table, then each system table is created from
            // its "<table>_CREATE" SQL template, so the result has the full schema and no rows.
            MntToolNetSQLite liteSystemDb = new MntToolNetSQLite(Path.Combine(targetDir, NEW_SYSTEM_DB_FILENAME));
            liteSystemDb.Create();

            MntToolNetDb.GetSystemTableNames().ForEach(table =>
            {
                //init system
                string liteCreateSql = MntToolNetDb.GetSqlString(string.Format("{0}_CREATE", table), table);
                liteSystemDb.Execute(liteCreateSql);
            });

        }

        /// <summary>
        /// CE(V4)のSystemテーブルをSqlite(V5)に変換する
        /// </summary>
        /// <param name="srcDir">元 ディレクトリ パス</param>
        /// <param name="dstDir">先 ディレクトリ パス</param>
        /// <param name="callback">進捗率通知callback</param>
        public void ConvertSystemDb(string srcDir, string dstDir, Func<double, bool> callback)
        {
            //出力先
            MntToolNetSQLite liteSystemDb = new MntToolNetSQLite(Path.Combine(dstDir, NEW_SYSTEM_DB_FILENAME));

            //入力ソース
            MntToolNetCe ceSystemDb = new MntToolNetCe(Path.Combine(srcDir, OLD_SYSTEM_DB_FILENAME));

            // progressMax is the total row count of all source system tables, summed before any
            // copying so each copied row advances progressCnt by one step on the same scale; for
            // example tables of 2000 and 3000 rows give 5000, and the 1000th copied row reports
            // 0.2.
            int progressMax = 0;
            int progressCnt = 0;

            //SystemDB
            liteSystemDb.Create();

            try
            {
                //進捗率
                progressMax += MntToolNetDb.GetSystemTableNames().Sum(table => ceSystemDb.GetTotalRows(table));

                MntToolNetDb.GetSystemTableNames().ForEach(table =>
                {
                    // progressCnt is passed by ref so the count carries on from one table to the
                    // next instead of restarting at zero.
                    ConvertCeToLite(ceSystemDb, liteSystemDb, table, (d) => false, ref progressCnt, progressMax);
                });
            }
            catch (Exception)
            {
                // Any failure removes the half-built SQLite file before the exception is rethrown
                // to the caller.
                liteSystemDb.Delete();
                throw;
            }
        }

        /// <summary>
        /// CE(V4)のSystemテーブルをSqlite(V5)に結合する
        /// </summary>
        /// <param name="srcDir">元 ディレクトリ パス</param>
        /// <param name="dstDir">先 ディレクトリ パス</param>
        /// <param name="callback">進捗率通知callback</param>
        public void MargeSystemDb(string srcDir, string dstDir, Func<double, bool> callback)
        {
            //入力ソース
            MntToolNetCe ceSystemDb = new MntToolNetCe(Path.Combine(srcDir, OLD_SYSTEM_DB_FILENAME));

            int progressMax = 0;
            int progressCnt = 0;

            // Merging needs an existing target, so a missing SQLite system file stops here before
            // a backup is taken or any source row is read.
            if (!File.Exists(Path.Combine(dstDir, NEW_SYSTEM_DB_FILENAME)))
            {
                throw new FileNotFoundException(string.Format("{0} is not found.", Path.Combine(dstDir, NEW_SYSTEM_DB_FILENAME)));
            }
            //出力先
            MntToolNetSQLite liteSystemDb = new MntToolNetSQLite(Path.Combine(dstDir, NEW_SYSTEM_DB_FILENAME));

            //バックアップ
            liteSystemDb.BackUp();

            // The backup taken just above is what the catch block restores, so a failure in any
            // table rolls the whole system file back instead of leaving some tables merged.
            try
            {
                //進捗率
                progressMax += MntToolNetDb.GetSystemTableNames().Sum(table => ceSystemDb.GetTotalRows(table));

                MntToolNetDb.GetSystemTableNames().ForEach(table =>
                {
                    // Unlike the convert path, existing SQLite rows are not deleted first, and the
                    // key shifts from getOverwritePropertyInfo are applied to the incoming rows.
                    MargeCeToLite(ceSystemDb, liteSystemDb, table, (d) => false, ref progressCnt, progressMax);
                });
            }
            catch (Exception)
            {
                //リストア
                liteSystemDb.Restore();
                throw;
            }
        }

        /// <summary>
        /// ver4.3以下からのデータベース更新が可能かのチェック
        /// </summary>
        /// <param name="srcDir">変換元(uxp) ディレクトリ パス</param>
        /// <param name="dstDir">変換先 ディレクトリ パス</param>
        /// <returns>true:可能</returns>
        public bool CanConvertVer40(string srcDir, string dstDir)
        {

            // Returns true only when both files exist, the source has a DrivingTotalData table,
            // and at least one RequestID in MonitorInfo appears in both databases; any exception
            // thrown by these checks also gives false.
            try
            {

                //入力ソース
                string srcSystemDb = Path.Combine(srcDir, OLD_SYSTEM_DB_FILENAME);

                //出力先
                string dstSystemDb = Path.Combine(dstDir, NEW_SYSTEM_DB_FILENAME);

                //存在チェック
                if (!File.Exists(srcSystemDb) || !File.Exists(dstSystemDb)) { return false; }

                MntToolNetCe ceSystemDb = new MntToolNetCe(srcSystemDb);
                MntToolNetSQLite liteSystemDb = new MntToolNetSQLite(dstSystemDb);

                // CE DB version check;
                if (!ceSystemDb.IsTableExist("DrivingTotalData")) { return false; }

                string sql = "SELECT RequestID FROM MonitorInfo";
                var ceRequestIds = ceSystemDb.SelectRows(sql).Select(x => x[0].ToString()).ToList();
                // IDs from both sides are compared by their ToString() text, and Intersect needs
                // just one shared value for the result to be true.
                var liteRequestIds = liteSystemDb.SelectRows(sql).Select(x => x[0].ToString()).ToList();

                return liteRequestIds.Intersect(ceRequestIds).Any();
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// CE(V4)のTxRxテーブルをSqlite(V5)に変換する
        /// </summary>
        /// <param name="srcDir">元 ディレクトリ パス</param>
        /// <param name="dstDir">先 ディレクトリ パス</param>
        /// <param name="requestIds">RequestId一覧</param>
        /// <param name="callback">進捗率通知callback</param>
        public void ConvertTxRxDb(string srcDir, string dstDir, List<string> requestIds, Func<double, bool> callback)
        {
            //srcとRequestアイ
            var srcTxRxDbList = MntToolNetCe.GetTxRxDbList(srcDir, requestIds);
            // Each output file keeps its source file name with the extension switched by
            // ChangeExtensionCeToLite and is placed in dstDir; the three lists share indexes, so
            // fIdx picks the matching source path, name and target.
            var srcFileNameList = srcTxRxDbList.Select(Path.GetFileName).ToList();
            var dstFileNameList = srcFileNameList.Select(x => Path.Combine(dstDir, MntToolNetSQLite.ChangeExtensionCeToLite(x))).ToList();

            int progressMax = 0;
            // The first pass only counts rows, over every table of every file, so the progress
            // fraction spans all files instead of resetting per file.
            for (int fIdx = 0; fIdx < srcFileNameList.Count; fIdx++)
            {
                var ceTxRxDb = new MntToolNetCe(srcTxRxDbList[fIdx]);

                //テーブル一覧
                progressMax += MntToolNetDb.GeTxRxTableNames(srcFileNameList[fIdx]).Sum(table => ceTxRxDb.GetTotalRows(table));
            }

            int progressCnt = 0;
            // The second pass converts file by file, and progressCnt keeps growing across files.
            for (int fIdx = 0; fIdx < srcFileNameList.Count; fIdx++)
            {

                var liteTxRxDb = new MntToolNetSQLite(dstFileNameList[fIdx]);

                var ceTxRxDb = new MntToolNetCe(srcTxRxDbList[fIdx]);

                try
                {
                    liteTxRxDb.Create();

                    //テーブル一覧
                    foreach (var table in MntToolNetDb.GeTxRxTableNames(srcFileNameList[fIdx]))
                    {

                        // The caller's callback is passed through here, so returning true from it
                        // throws OperationCanceledException inside ConvertCeToLite.
                        ConvertCeToLite(ceTxRxDb, liteTxRxDb, table, callback, ref progressCnt, progressMax);
                    }
                }
                catch
                {
                    // Only the file being written when the error occurs is deleted; SQLite files
                    // finished in earlier iterations stay in dstDir.
                    liteTxRxDb.Delete();
                    throw;
                }
            }
        }
        #endregion

        #region privateメソッド

        /// <summary>
        /// 変換
        /// </summary>
        /// <param name="ce">変換元</param>
        /// <param name="lite">変換先</param>
        /// <param name="table">テーブル名</param>
        /// <param name="progressCnt">進捗値</param>
        /// <param name="progressMax">最大進捗値</param>
        /// <param name="callback">進捗率通知callback</param>
        private void ConvertCeToLite(MntToolNetCe ce, MntToolNetSQLite lite, string table, Func<double, bool> callback, ref int progressCnt, int progressMax)
        {
            // Tables whose names start with TxRx_, in any letter case, share the generic TxRx SQL
            // templates while the real table name is still passed to GetSqlString; for example
            // TxRx_A uses TxRx_CREATE and TxRx_INSERT.
            string tx1 = table;
            if (table.StartsWith("TxRx_", true, CultureInfo.InvariantCulture))
            {
                tx1 = "TxRx";
            }

            //テーブルCreate
            string liteCreateSql = MntToolNetDb.GetSqlString(string.Format("{0}_CREATE", tx1), table);
            lite.Execute(liteCreateSql);

            SqlInsertParam insParam = new SqlInsertParam();

            //insert
            string liteInsertSql = MntToolNetDb.GetSqlString(string.Format("{0}_INSERT", tx1), table);
            // Every @name placeholder in the insert SQL becomes a key, in order of appearance; the
            // same key list is also handed to CreateSelectString for the source query.
            foreach (Match mc in Regex.Matches(liteInsertSql, "@(?<param>[A-Za-z0-9_]*)"))
            {
                insParam.Keys.Add(mc.Groups["param"].Value);
            }

            //Overwrite
            lite.Execute(MntToolNetDb.CreateDeleteString(table));

            // The target table is created and emptied before this check, so a table absent from
            // the source still exists in SQLite, with no rows.
            if (!ce.IsTableExist(table)) return;

            //select
            string ceSelectSql = MntToolNetDb.CreateSelectString(table, insParam.Keys);

            foreach (var rows in ce.SelectRows(ceSelectSql))
            {
                // Rows are buffered before insertion. The callback gets the fraction done, or 1
                // whenever progressMax is 0 (the counter is then left unchanged), and a true
                // return aborts with OperationCanceledException.
                insParam.InsertRows.Add(lite.ToObjects(rows));

                //進捗率
                if (callback(progressMax == 0 ? 1 : ++progressCnt / (double)progressMax)) { throw new OperationCanceledException(); }


                // A batch is written once the buffer exceeds 5000 rows, that is at 5001; for 12000
                // rows this gives inserts of 5001 and 5001, then 1998 after the loop.
                if (insParam.InsertRows.Count > 5000)
                {
                    lite.Insert(liteInsertSql, insParam, false);
                    insParam.InsertRows.Clear();
                }
            }

            // Writes the remaining partial batch; for an empty source table nothing is inserted.
            if (insParam.InsertRows.Any())
            {
                lite.Insert(liteInsertSql, insParam, false);
                insParam.InsertRows.Clear();
            }

        }

        /// <summary>
        /// 変換
        /// </summary>
        /// <param name="ce">変換元</param>
        /// <param name="lite">変換先</param>
        /// <param name="table">テーブル名</param>
        /// <param name="progressCnt">進捗値</param>
        /// <param name="progressMax">最大進捗値</param>
        /// <param name="callback">進捗率通知callback</param>
        private void MargeCeToLite(MntToolNetCe ce, MntToolNetSQLite lite, string table, Func<double, bool> callback, ref int progressCnt, int progressMax)
        {
            // Uses the same template lookup, key extraction, batching and progress as
            // ConvertCeToLite, except that existing rows are not deleted, Insert is called with
            // true instead of false, and listed integer columns are shifted.
            string tx1 = table;
            if (table.StartsWith("TxRx_", true, CultureInfo.InvariantCulture))
            {
                tx1 = "TxRx";
            }

            //テーブルCreate
            string liteCreateSql = MntToolNetDb.GetSqlString(string.Format("{0}_CREATE", tx1), table);
            lite.Execute(liteCreateSql);

            SqlInsertParam insParam = new SqlInsertParam();

            //insert
            string liteInsertSql = MntToolNetDb.GetSqlString(string.Format("{0}_INSERT", tx1), table);
            foreach (Match mc in Regex.Matches(liteInsertSql, "@(?<param>[A-Za-z0-9_]*)"))
            {
                insParam.Keys.Add(mc.Groups["param"].Value);
            }


            // A table missing from the source is only created in SQLite, with no rows added.
            if (!ce.IsTableExist(table)) return;

            //Overwrite
            var overwritePropertyIndexs = getOverwritePropertyInfo(table);

            //select
            string ceSelectSql = MntToolNetDb.CreateSelectString(table, insParam.Keys);

            foreach (var rows in ce.SelectRows(ceSelectSql))
            {
                var liteObject = lite.ToObjects(rows);
                if (overwritePropertyIndexs.Count > 0)
                {
                    // Shifting happens only when the row has a value at the highest listed index.
                    // Each listed value that is a non-null int then gets 10000 added, so an
                    // AreaList row with 7 in column 0 is inserted as 10007; values of other types
                    // are left as they are.
                    if (liteObject.Count > overwritePropertyIndexs.Max(x => x))
                    {
                        foreach (int overwriteIdx in overwritePropertyIndexs.Where(idx => liteObject[idx] != null && liteObject[idx] is int))
                        {
                            liteObject[overwriteIdx] = (int)liteObject[overwriteIdx] + 10000;
                        }
                    }
                }

                insParam.InsertRows.Add(liteObject);

                //進捗率
                if (callback(progressMax == 0 ? 1 : ++progressCnt / (double)progressMax)) { throw new OperationCanceledException(); }


                if (insParam.InsertRows.Count > 5000)
                {
                    lite.Insert(liteInsertSql, insParam, true);
                    insParam.InsertRows.Clear();
                }
            }

            if (insParam.InsertRows.Any())
            {
                lite.Insert(liteInsertSql, insParam, true);
                insParam.InsertRows.Clear();
            }
        }


        /// <summary>
        /// 変換損属性の情報を返却
        /// </summary>
        /// <param name="table">テーブル名</param>
        /// <returns>上書き対象のインデックス一覧</returns>
        private List<int> getOverwritePropertyInfo(string table)
        {
            // Table names match regardless of case because both sides are lowercased. Tables not
            // listed get an empty list, so their rows are inserted unchanged. Indexes are
            // positions in the row built from the insert parameters; for example CustomerList
            // shifts the first and third values.
            var overwritePropertyIndexs = new List<int>();
            string tableName = table.ToLower();
            if (tableName == "AcSystemList".ToLower())
            {
                overwritePropertyIndexs = new List<int>() { 0, 1 };
            }
            else if (tableName == "AreaList".ToLower())
            {
                overwritePropertyIndexs = new List<int>() { 0 };
            }
            else if (tableName == "AutoRemoteMonInfo".ToLower())
            {
                overwritePropertyIndexs = new List<int>() { 0, 1, 2 };
            }
            else if (tableName == "CustomerList".ToLower())
            {
                overwritePropertyIndexs = new List<int>() { 0, 2 };
            }

            return overwritePropertyIndexs;
        }
        #endregion
    }
}
