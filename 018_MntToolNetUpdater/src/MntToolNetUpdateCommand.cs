/*
 * Provides one method per updater command. Each method runs a database operation and reports its
 * outcome through the process exit code and a console line instead of throwing. SetExitValue
 * writes the message and stores the code in Environment.ExitCode; its exception overload maps
 * OperationCanceledException to Cancel and every other exception to ErrorException.
 * Environment.ExitCode is simply overwritten, so the value left by the last call is the one the
 * process exits with.
 */
using MntToolNetUpdater.Database;

using System;
using System.Collections.Generic;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

namespace MntToolNetUpdater
{
    /// <summary>
    /// MntToolNetユーティリティ呼び出しコマンド
    /// </summary>
    public class MntToolNetUpdateCommand
    {
        /// <summary>
        /// SystemDBの生成
        /// </summary>
        /// <param name="targetDir">出力DBパス(v5) Directory</param>
        public void TestDb(string targetDir)
        {

            // Write access to targetDir is probed by having MntToolNetCe write a dummy .sdf file,
            // and success or failure becomes the exit code.
            MntToolNetCe testDb = new MntToolNetCe(Path.Combine(targetDir, "DummyDB.sdf"));

            try
            {
                testDb.TestWriting();
                SetExitValue(MntUpdateExitCode.Success, "");
            }
            catch (Exception ex)
            {
                string errMessage = "";
                string errDetail = "";
                // Building the detailed text has its own try so that, if ex.ToString() throws, the
                // exit value is still set with just the message.
                try
                {
                    errMessage = ex.Message;
                    errDetail = ex.ToString();
                    SetExitValue(ex, errMessage + Environment.NewLine + errDetail);
                }
                catch
                {
                    SetExitValue(ex, errMessage);
                }
            }
        }

        /// <summary>
        /// DBの初期化
        /// </summary>
        /// <param name="srcDir">入力ソースパス(v4) Directory</param>
        /// <param name="dstDir">出力DBパス(v5) Directory</param>
        /// <param name="callback">進捗率通知callback</param>
        public void Init(string srcDir, string dstDir, Func<double, bool> callback)
        {
            // On failure ConvertSystemDb has already removed its partial SQLite file, and the
            // catch below replaces it with an empty system database, so dstDir holds a database
            // whether or not the conversion succeeds.
            MntToolNetDbConverter conv = new MntToolNetDbConverter();
            try
            {
                //SystemDB
                conv.ConvertSystemDb(srcDir, dstDir, callback);

                SetExitValue(MntUpdateExitCode.Success, "");
            }
            catch (Exception ex)
            {
                //Cancel時に空の DBファイル作る
                conv.CreateEmptySystemDb(dstDir);
                // The exit code still reports the original error, or Cancel, even though an empty
                // database now exists.
                SetExitValue(ex, ex.Message);
            }
        }

        /// <summary>
        /// システムマージ
        /// </summary>
        /// <param name="srcDir">入力ソースパス(v4) Directory</param>
        /// <param name="dstDir">出力DBパス(v5) Directory</param>
        /// <param name="callback">進捗率通知callback</param>
        public void Marge(string srcDir, string dstDir, Func<double, bool> callback)
        {
            // MargeSystemDb restores its own backup on failure, so this method only has to report
            // the error.
            MntToolNetDbConverter conv = new MntToolNetDbConverter();
            try
            {
                //SystemDB
                conv.MargeSystemDb(srcDir, dstDir, callback);

                SetExitValue(MntUpdateExitCode.Success, "");
            }
            catch (Exception ex)
            {
                SetExitValue(ex, ex.Message);
            }
        }

        /// <summary>
        /// ver4.3以下からのインポート可否
        /// </summary>
        /// <param name="srcDir">入力ソースパス(v4) Directory</param>
        /// <param name="dstDir">出力DBパス(v4.3以下) file</param>
        /// <param name="callback">進捗率通知callback</param>
        public void CanConvertVer40(string srcDir, string dstDir, Func<double, bool> callback)
        {
            MntToolNetDbConverter conv = new MntToolNetDbConverter();
            if (conv.CanConvertVer40(srcDir, dstDir))
            {
                SetExitValue(MntUpdateExitCode.Success, "");
            }
            else
            {
                // A false result carries no exception, so a new empty Exception is passed to get
                // the ErrorException code with an empty message.
                SetExitValue(new Exception(""), "");
            }
        }

        /// <summary>
        /// TxRxの更新
        /// </summary>
        /// <param name="srcDir">入力ソースパス(v4) Directory</param>
        /// <param name="dstDir">出力DBパス(v5) Directory</param>
        /// <param name="requestIds">RequestId一覧</param>
        /// <param name="callback">進捗率通知callback</param>
        public void ConvertTxRx(string srcDir, string dstDir, List<string> requestIds, Func<double, bool> callback)
        {
            try
            {
                MntToolNetDbConverter conv = new MntToolNetDbConverter();
                //TxRx
                conv.ConvertTxRxDb(srcDir, dstDir, requestIds, callback);

                SetExitValue(MntUpdateExitCode.Success, "");
            }
            catch (Exception ex)
            {
                // With several TxRx files, a failure leaves the files converted earlier in dstDir,
                // and only the exit code reports the error.
                SetExitValue(ex, ex.Message);
            }
        }

        /// <summary>
        /// MainDBが無い時に空のMainDBを作成する
        /// </summary>
        /// <param name="dbDir">MainDB Directory</param>
        public void UpdateSetting(string dbDir)
        {
            try
            {
                // An existing system database is left as it is. Only a missing one leads to
                // creating the folder, which CreateDirectory skips when it already exists, and
                // then an empty database inside it.
                if (!File.Exists(Path.Combine(dbDir, MntToolNetDbConverter.NEW_SYSTEM_DB_FILENAME)))
                {
                    Directory.CreateDirectory(dbDir);
                    new MntToolNetDbConverter().CreateEmptySystemDb(dbDir);
                }
                SetExitValue(MntUpdateExitCode.Success, "");
            }
            catch (Exception ex)
            {
                SetExitValue(ex, ex.Message);
            }
        }

        /// <summary>
        /// MainDBの判定とバージョンアップ (v4のSystemDBがあれば変換する)
        /// </summary>
        /// <param name="srcDir">入力ソースパス(v4) Directory</param>
        /// <param name="dstDir">出力DBパス(v5) Directory</param>
        /// <param name="callback">進捗率通知callback</param>
        public void Decision_MntDB_And_Verup(string srcDir, string dstDir, Func<double, bool> callback)
        {
            // Conversion runs only when the old .sdf file is present, and Init then sets the exit
            // code; with no old file there is nothing to convert and the result is Success.
            if (File.Exists(Path.Combine(srcDir, MntToolNetDbConverter.OLD_SYSTEM_DB_FILENAME)))
            {
                Init(srcDir, dstDir, callback);
                return;
            }
            SetExitValue(MntUpdateExitCode.Success, "");
        }

        /// <summary>
        /// MainDBファイルの権限更新 (Usersにフルコントロール、権限の無いOSでは読み取り専用の解除)
        /// </summary>
        /// <param name="srcDir">入力ソースパス Directory</param>
        /// <param name="dstDir">MainDB Directory</param>
        public void UpdateAuth(string srcDir, string dstDir)
        {
            try
            {
                string dbFile = Path.Combine(dstDir, MntToolNetDbConverter.NEW_SYSTEM_DB_FILENAME);
                if (!File.Exists(dbFile)) { throw new FileNotFoundException(string.Format("{0} is not found.", dbFile)); }

                // The read-only flag is cleared first, on any platform. On NT-based Windows an
                // Allow rule granting FullControl to the built-in Users group is then added to the
                // file's ACL.
                File.SetAttributes(dbFile, File.GetAttributes(dbFile) & ~FileAttributes.ReadOnly);
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    FileSecurity security = File.GetAccessControl(dbFile);
                    security.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null), FileSystemRights.FullControl, AccessControlType.Allow));
                    File.SetAccessControl(dbFile, security);
                }
                SetExitValue(MntUpdateExitCode.Success, "");
            }
            catch (Exception ex)
            {
                SetExitValue(ex, ex.Message);
            }
        }

        /// <summary>
        /// MainDBを空のDBで作り直す
        /// </summary>
        /// <param name="srcDir">入力ソースパス Directory</param>
        /// <param name="dstDir">MainDB Directory</param>
        public void RecreateMainDb(string srcDir, string dstDir)
        {
            try
            {
                new MntToolNetDbConverter().CreateEmptySystemDb(dstDir);
                SetExitValue(MntUpdateExitCode.Success, "");
            }
            catch (Exception ex)
            {
                SetExitValue(ex, ex.Message);
            }
        }

        /// <summary>
        /// exit code
        /// </summary>
        /// <param name="code">終了コード</param>
        /// <param name="message">メッセージ</param>
        public static void SetExitValue(MntUpdateExitCode code, string message = "")
        {

            // The message is printed even when it is empty, so each call writes one console line.
            Console.WriteLine(message);
            Environment.ExitCode = (int)code;

        }
        /// <summary>
        /// exit code
        /// </summary>
        /// <param name="ex">例外</param>
        /// <param name="message">メッセージ</param>
        public static void SetExitValue(Exception ex, string message = "")
        {

            // Any exception that is not a cancellation maps to ErrorException; for example an
            // OperationCanceledException thrown from a progress callback gives Cancel.
            MntUpdateExitCode code = MntUpdateExitCode.ErrorException;
            //キャンセルの時
            if (ex is OperationCanceledException)
            {
                code = MntUpdateExitCode.Cancel;
            }

            SetExitValue(code, message);

        }

    }
}
