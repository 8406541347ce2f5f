/*
 * Builds the tool's data, table, develop-table and cache directory paths next to the executable,
 * once, in the static constructor. Its helpers create a scratch directory under the system temp
 * folder, split a delimited table line into trimmed columns, and extract a password-protected zip
 * backup. Defreezeing checks the shared IsCancel flag before each entry. Calling SetCancel(true)
 * stops the extraction between entries. The flag is not cleared by Defreezeing, so it must be set
 * back to false before the next extraction.
 */
using Ionic.Zip;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.MainteToolNetCommon;
using System;
using System.IO;
using System.Text;
using System.Windows;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common
{
    /// <summary>
    /// テーブルファイルの管理処理クラス
    /// </summary>
    public partial class MntFile
    {
        /// <summary>
        /// 実行ファイルを配置しているディレクトリ
        /// </summary>
        public static string ExecutablePath;

        /// <summary>
        /// dataフォルダ
        /// </summary>
        public static string DataDirectory;
        /// <summary>
        /// tableフォルダ
        /// </summary>
        public static string TableDirectory;
        /// <summary>
        /// table/developフォルダ
        /// </summary>
        public static string TableDevelopDirectory;
        /// <summary>
        /// データ識別情報キャッシュファイルを格納するフォルダ
        /// </summary>
        public static string MntDataIdentityCacheDirectory;

        /// <summary>
        /// Shared by all callers; once it is true it stays true until SetCancel(false) is called.
        /// </summary>
        private static bool IsCancel { get; set; } = false;

        static MntFile()
        {
            // The static constructor runs before any member is first used, and every path is built
            // from the directory of GetApplicationExecutablePath.
            MntFile.ExecutablePath = Path.GetDirectoryName(MntToolNetCommon.GetApplicationExecutablePath());
            MntFile.DataDirectory = MntToolNetCommon.PathCombine(Path.GetDirectoryName(MntToolNetCommon.GetApplicationExecutablePath()), yu.fet());
            MntFile.TableDirectory = MntToolNetCommon.PathCombine(Path.GetDirectoryName(MntToolNetCommon.GetApplicationExecutablePath()), yu.feu());
            // This is TableDirectory's path with yu.fev() added one level deeper.
            MntFile.TableDevelopDirectory = MntToolNetCommon.PathCombine(MntToolNetCommon.PathCombine(Path.GetDirectoryName(MntToolNetCommon.GetApplicationExecutablePath()), yu.feu()), yu.fev());
            MntFile.MntDataIdentityCacheDirectory = MntToolNetCommon.PathCombine(Path.GetDirectoryName(MntToolNetCommon.GetApplicationExecutablePath()), yu.few());
        }

        internal static string CreateTempDirectory(string dirName)
        {
            // The shared parent folder under the temp path is created only if it is missing, and
            // it is kept between calls.
            var tempPath = Path.Combine(Path.GetTempPath(), yu.fey());
            if (!Directory.Exists(tempPath))
            {
                Directory.CreateDirectory(tempPath);
            }
            var tmpDirPath = Path.Combine(tempPath, dirName);
            // An existing subfolder with the same name is deleted with all its contents, so the
            // caller always gets an empty directory, and a second call with the same dirName wipes
            // the first call's files.
            if (Directory.Exists(tmpDirPath))
            {
                Directory.Delete(tmpDirPath, true);
            }
            Directory.CreateDirectory(tmpDirPath);
            return tmpDirPath;
        }

        /// <summary>
        /// テーブルの描画1行を読み込み
        /// </summary>
        /// <param name="readLine">読み込んだ文字列</param>
        /// <param name="columnCount">読み込む列数(0:可変)</param>
        /// <param name="split">分割文字列</param>
        /// <param name="isTrim">先頭か末尾がsplitで終了した場合に空文字列を返すか</param>
        public static string[] GetReadLine(string readLine, int columnCount, char split, bool isTrim, string skipLineText = null)
        {
            string[] cols = null;

            // Null or empty input returns null, the same result as a rejected line, so callers
            // cannot tell the two cases apart.
            if (string.IsNullOrEmpty(readLine))
            {
                return cols;
            }

            // テーブル行スキップ文字が指定されている場合は、'で検索
            // problem：#571839
            if (false == string.IsNullOrEmpty(skipLineText))
            {
                // Only whether skipLineText is non-empty matters here. Any line that contains a
                // single-quote character anywhere is rejected with null.
                int idx = readLine.IndexOf('\'');

                // 「'」が見つかった場合はスキップする
                if (-1 < idx)
                {
                    return cols;
                }
            }

            // With isTrim, the outer whitespace is trimmed and empty pieces are dropped, so
            // "a,,b," with ',' gives 2 columns. Without it, the same line gives 4 columns, two of
            // them empty.
            if (isTrim)
            {
                readLine = readLine.Trim();
                cols = readLine.Split(new char[] { split }, StringSplitOptions.RemoveEmptyEntries);
            }
            else
            {
                cols = readLine.Split(new char[] { split });
            }
            // Each column is trimmed, so a piece made only of spaces becomes an empty string even
            // when isTrim kept it.
            for (int i = 0; i < cols.Length; i++)
            {
                cols[i] = cols[i].Trim();
            }
            // A columnCount of 0 accepts any width. Otherwise a mismatch returns null; for
            // example, columnCount 3 with the 4-column result above gives null.
            if (columnCount != 0 && cols.Length != columnCount)
            {
                cols = null;
            }
            return cols;
        }

        /// <summary>
        /// バックアップファイル(.mnz)の解凍
        /// </summary>
        /// <param name="fileName">バックアップファイル名</param>
        /// <param name="tmpDirPath">解凍先</param>
        public static void Defreezeing(string fileName, string tmpDirPath)
        {
            // The entry-name encoding comes from yu.dso(), and the same password yu.fex() is
            // applied to every entry.
            using (ZipFile z = ZipFile.Read(fileName, new ReadOptions { Encoding = Encoding.GetEncoding(yu.dso()) }))
            {
                z.Password = yu.fex();
                z.ExtractExistingFile = ExtractExistingFileAction.OverwriteSilently;
                // Flattening puts entries from every subfolder directly into tmpDirPath, and
                // OverwriteSilently means files with the same name replace each other, so the
                // later entry wins.
                z.FlattenFoldersOnExtract = true;
                foreach (ZipEntry e in z)
                {
                    if (IsCancel)
                    {
                        // Returning on cancel leaves the entries already extracted in place, and
                        // the using block still disposes the archive.
                        return;
                    }
                    e.Extract(tmpDirPath);
                }
            }
        }

        /// <summary>
        /// キャンセル情報を設定
        /// </summary>
        /// <param name="isCancel"></param>
        public static void SetCancel(bool isCancel)
        {
            // This is the only writer of the flag that Defreezeing checks before each entry.
            IsCancel = isCancel;
        }
    }
}
