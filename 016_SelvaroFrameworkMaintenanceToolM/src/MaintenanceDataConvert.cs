/*
 * Packages operation-monitor data for maintenance export. The monitor library writes JSON files
 * into a temporary directory, and those files are zipped with a password derived from a new UUID.
 * The UUID is then written beside that inner zip, and the directory is zipped again under a fixed
 * password into a .mtdc file. ExportMonitorFile drives this path: it must create the UUID before
 * MakePassWord and delete the loose files before the outer zip, and its finally block deletes the
 * temporary directory whenever one was created.
 */
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System;
using System.Text;
using System.Security.Cryptography;
using Ionic.Zip;
using System.Threading;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 保守データ変換-運転監視データ編
    /// </summary>
    public class MaintenanceDataConvert : TextConvert
    {
        #region 定数

        /// <summary>
        /// パスワード
        /// </summary>
        public readonly string PASSWORD_MTDC = "MTDCTool.exe";

        /// <summary>
        /// パスワード生成用変換テーブル
        /// </summary>
        public readonly string PASSWORD_CONVERT_TABLE = "ARsPqOGJyaFNKRHbBGvJGZ17RyJwDhpm19oo14sCeGdCLpNKwJ1Apdn1oYw1RkjqvRt0rA2i0WCbmJ9P0V8eTZgLDNkhpDitrT0tffk69rbuohXCPiAVLBl4HN2gNPQ0";

        /// <summary>
        /// uuid書き込みファイル名
        /// </summary>
        public readonly string UUID_FILE_NAME = "MTDC.dat";

        /// <summary>
        /// Json圧縮データファイル名
        /// </summary>
        public readonly string JSON_ZIP_NAME = "MTDCData.zip";
        #endregion

        #region フィールド
        /// <summary>
        /// Keeps the request ID passed to the constructor, which also hands the same value to the
        /// base class.
        /// </summary>
        private string _requestID = "";
        #endregion

        public MaintenanceDataConvert(MainteToolNetLibrary mtNetPack, string requestID)
        : base(mtNetPack, 0, requestID, false, false)
        {
            _requestID = requestID;
        }

        #region UUIDファイル作成
        /// <summary>
        /// UUID文字列を生成します。
        /// </summary>
        /// <returns>UUID文字列</returns>
        public string MakeUuidCode()
        {
            // Format "D" yields 32 lowercase hex digits in five hyphen-separated groups, 36
            // characters in all.
            return System.Guid.NewGuid().ToString("D");
        }

        #region ファイル書き込み
        /// <summary>
        /// ファイルを作成しUUIDを記入します。
        /// </summary>
        /// <param name="dir">ファイルの作成先ディレクトリ</param>
        /// <param name="uuid">記入するUUID</param>
        private void WriteUuidFile(string dir, string uuid)
        {
            File.WriteAllText(Path.Combine(dir, UUID_FILE_NAME), uuid);
        }
        #endregion

        #endregion

        #region パスワード生成
        /// <summary>
        /// uuidからパスワードを作成します。
        /// </summary>
        /// <param name="uuid">UUID文字列</param>
        public string MakePassWord(string uuid)
        {
            // UUIDのハッシュ値を算出
            byte[] hash;
            using (SHA256 sha256 = SHA256.Create())
            {
                // The hash is taken over the UTF-8 bytes of the UUID text, so the same UUID always
                // gives the same 32 bytes and the same password.
                hash = sha256.ComputeHash(Encoding.UTF8.GetBytes(uuid));
            }

            // パスワード変換用配列
            char[] convertTable = PASSWORD_CONVERT_TABLE.ToCharArray();
            StringBuilder convertPw = new StringBuilder();

            // 直前のバイト値の初期化
            byte xor = 0x00;
            // Runs once per hash byte, 32 times, building a 32-character intermediate string.
            foreach (byte item in hash)
            {
                // Adds the current byte to the previous one and casts the sum to a byte, so it
                // wraps at 256. For example, 0xF0 plus a previous 0x20 gives 0x110, which wraps to
                // 16 and selects table index 16 modulo the table length.
                convertPw.Append(convertTable[(byte)(item + xor) % convertTable.Length]);
                // Despite its name, this variable is added to the next byte rather than XORed with
                // it; the first byte is paired with 0.
                xor = item;
            }

            // Keeps the characters at even positions 0, 2, …, 30 of the 32, which is exactly 16,
            // so Take(16) returns all of them and the password is 16 characters long.
            return new string(convertPw.ToString().Where((charactor, index) => index % 2 == 0).Take(16).ToArray());
        }
        #endregion

        #region 運転監視ファイル出力
        /// <summary>
        /// 運転監視ファイルを出力する
        /// </summary>
        /// <param name="monitorLib">運転監視ライブラリ</param>
        /// <param name="dir">出力先ディレクトリ</param>
        /// <param name="startTime">開始日時文字列</param>
        /// <returns>jsonファイルパス配列</returns>
        private IEnumerable<string> CallMonitorFileOut(OperationMonitorLibrary monitorLib, string dir, string startTime)
        {
            // Asks the monitor library to write maintenance-data output for the given start date
            // into dir, and returns the paths of the JSON files it wrote.
            return monitorLib.OutputOperationMonitorCurrentData(MtNetPack, dir, startTime, OperationMonitorLibrary.eOutFileFlags.MainteData, true);
        }
        #endregion

        #region 保守データエクスポート
        /// <summary>
        /// 保守データエクスポート(メイン)
        /// </summary>
        /// <param name="dir">出力先ディレクトリ</param>
        /// <param name="num">保守データ出力ファイル番号</param>
        /// <param name="outputPath">出力ファイルパス</param>
        public bool ExportMonitorFile(OperationMonitorLibrary monitorLib, string dir, int num, out string outputPath)
        {
            outputPath = "";
            // The eight-digit year-month-day string names both the temporary directory and the
            // text file deleted later.
            var startTime = GetStartTime().ToString("yyyyMMdd");
            string tmpDir = null;
            try
            {
                // 一時ディレクトリを生成
                tmpDir = MntFile.CreateTempDirectory(startTime);

                // 運転監視ファイルを出力
                var monitorPaths = CallMonitorFileOut(monitorLib, tmpDir, startTime);

                // スレッド終了を待つ
                Thread.Sleep(1000);

                // 運転監視データが収録されているかどうか判定
                if (monitorPaths.Any())
                {
                    // UUIDコードを生成する
                    var uuidCode = MakeUuidCode();

                    // パスワードを生成する
                    var passWord = MakePassWord(uuidCode);

                    // jsonファイルをzipに圧縮する
                    var jsonZipPath = Path.Combine(tmpDir, JSON_ZIP_NAME);
                    // Compresses everything currently in the temporary directory into MTDCData.zip
                    // inside that same directory, using the UUID-derived password.
                    MakeZipFile(tmpDir, jsonZipPath, passWord);
                    // Removes the text file named after the start date, so that it is not packed
                    // into the outer archive.
                    File.Delete(Path.Combine(tmpDir, $"{startTime}.txt"));
                    foreach (var monitorPath in monitorPaths)
                    {
                        // After these deletions the directory holds only the inner zip, and the
                        // UUID file is added next.
                        File.Delete(monitorPath);
                    }

                    // UUIDファイルを書き込む
                    WriteUuidFile(tmpDir, uuidCode);

                    // zipにして出力する
                    var no = num == 0 ? "" : num.ToString("000");
                    // Replaces characters that Windows forbids in file names; the second argument
                    // selects the English variant.
                    var monitorName = MntCommon.ReplaceWindowsNGCharacter(monitorLib.MonitorName, English.IsEnglish);
                    // When num is 0, no suffix is added; when num is 7, the file is named
                    // Name007.mtdc.
                    var outPath = Path.Combine(dir, $"{monitorName}{no}.mtdc");
                    // The outer archive carries the UUID file next to the inner zip, so the inner
                    // password can be rebuilt with MakePassWord.
                    MakeZipFile(tmpDir, outPath, PASSWORD_MTDC);
                    outputPath = outPath;
                }
                // Returns false when the monitor wrote no files; outputPath then stays empty.
                return monitorPaths.Any();
            }
            catch (Exception e)
            {
                // エラー
                LogManager.GetLogOutputInstance(LogType.MNTLOG).OutputLog("保守データ変換処理において失敗 : " + e.Message + "\n");
                // Any failure is logged with its message. outputPath is only assigned as the last
                // step on success, so here it is still empty.
                return false;
            }
            finally
            {
                // ゴミ掃除
                if (!string.IsNullOrEmpty(tmpDir)) Directory.Delete(tmpDir, true);
            }
        }

        /// <summary>
        /// Zipファイルを作ります。
        /// </summary>
        /// <param name="compressionPath">一時ファイルの位置</param>
        /// <param name="passWord">パスワード文字列</param>
        /// <param name="zipPath">作成されるzipファイルの位置</param>
        public void MakeZipFile(string compressionPath, string zipPath, string passWord)
        {
            string compPath = compressionPath;
            using (ZipFile zipFile = new ZipFile())
            {
                // Entry names are encoded in Shift_JIS rather than UTF-8.
                zipFile.ProvisionalAlternateEncoding = System.Text.Encoding.GetEncoding("shift_jis");
                zipFile.CompressionLevel = Ionic.Zlib.CompressionLevel.BestCompression;
                // Files that cannot be read are skipped instead of aborting the save.
                zipFile.ZipErrorAction = ZipErrorAction.Skip;
                // The password is set before items are added, so each added entry is encrypted
                // with it.
                zipFile.Password = passWord;
                // compressionPath is a directory, and its contents are added recursively.
                zipFile.AddItem(compPath);
                zipFile.Save(zipPath);
            }
        }
        #endregion
    }
}
