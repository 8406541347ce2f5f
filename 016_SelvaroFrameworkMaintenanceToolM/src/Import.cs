/*
 * Imports a monitor file by staging it in a fresh temporary folder and passing that folder to
 * DatabaseManager.MonitorInfo.Import. A ZIP-type file is opened with Shift-JIS entry names and the
 * configured password, and every entry is extracted flat into the folder; a text file is copied
 * in, and any other extension is rejected. The staging folder is named after the file, sits inside
 * a FLAG_PARAM_BIKO subfolder of the system temp path, is recreated empty before use and is
 * deleted afterwards whatever the outcome. Progress reported by MonitorInfo during the import is
 * relayed through this class's ProgressChanged event.
 */
using System;
using System.IO;
using Ionic.Zip;
using Selvaro.Framework.CommunicationEngine;
using Selvaro.Framework.MaintenanceTool.Database;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 監視ファイルのインポート機能を提供する。
    /// </summary>
    public class Import
    {
        /// <summary>
        /// 進捗状況を通知するデリゲート
        /// </summary>
        /// <param name="value">値</param>
        public delegate void Progress(int value);

        /// <summary>
        /// 操作ライブラリ
        /// </summary>
        private MainteToolNetLibrary _mtNetPack;

        /// <summary>
        /// 進捗状況が更新したことを通知するイベント
        /// </summary>
        public event Progress ProgressChanged;

        /// <summary>
        /// 監視ファイルのインポート機能を初期化する。
        /// </summary>
        /// <param name="mtNetPack">操作ライブラリ</param>
        public Import(MainteToolNetLibrary mtNetPack)
        {
            this._mtNetPack = mtNetPack;
            // The handler is added once per instance, so every Import built on the same library
            // relays the progress of any import run by that MonitorInfo.
            this._mtNetPack.DatabaseManager.MonitorInfo.ProgressChanged += new MonitorInfo.Progress(this.importingPage_ProgressChanged);
        }

        /// <summary>
        /// インポートを開始する。
        /// </summary>
        /// <param name="fileName">監視ファイルのパス</param>
        /// <param name="requestID">リクエストID</param>
        /// <returns>インポートの結果</returns>
        public bool ImportStart(string fileName, ref string requestID)
        {
            // Stays empty until the folder is created, so if creation throws, the finally block's
            // Directory.Exists check is false and nothing is deleted.
            string tempFolderPath = string.Empty;

            try
            {
                //TEMPフォルダ内にファイル名のサブフォルダを作成
                tempFolderPath = CreateTempFolderPath(Path.GetFileNameWithoutExtension(fileName));

                //拡張子毎に一時フォルダにファイルをグループ制する。テキストファイル形式以外のファイルはエラーにする
                if (Path.GetExtension(fileName).ToUpper() == Communication.FILETYPE_ZIP || Path.GetExtension(fileName).ToUpper() == Communication.FILETYPE_ZIP_AID)
                {
                    //指定ファイルのパスを取得
                    using (ZipFile tempZip = ZipFile.Read(fileName, System.Text.Encoding.GetEncoding(Communication.ENCODEING_SHIFTJIS)))
                    {
                        //自己解凍用のパスワード設定
                        tempZip.Password = Communication.ZIP_PASSWORD;
                        //既存のファイルを上書きで設定
                        tempZip.ExtractExistingFile = ExtractExistingFileAction.OverwriteSilently;
                        //すべての階層フォルダ内のファイルをtempフォルダの直下に解凍
                        tempZip.FlattenFoldersOnExtract = true;
                        //指定ファイルの解凍開始。とりあえず複数対応可
                        foreach (ZipEntry zip in tempZip)
                        {
                            // With FlattenFoldersOnExtract and OverwriteSilently, entries with the
                            // same file name in different archive folders overwrite one another,
                            // and the one extracted last remains.
                            zip.Extract(tempFolderPath);
                        }
                    }
                }
                else if (Path.GetExtension(fileName).ToUpper() == Communication.FILETYPE_TEXT)
                {
                    // File.Copy is called without overwrite, which works because the folder has
                    // just been recreated empty.
                    File.Copy(fileName, string.Concat(tempFolderPath, Communication.SLASH, Path.GetFileName(fileName)));
                }
                else
                {
                    // Returning here still runs the finally block, so the empty staging folder is
                    // removed.
                    return false;
                }

                //インポート開始
                return this._mtNetPack.DatabaseManager.MonitorInfo.Import(tempFolderPath, ref requestID);
            }
            #region 例外処理
            catch (Exception)
            {
                // Any failure, from reading the archive to the database import, is reported only
                // as false.
                return false;
            }
            finally
            {
                //成功失敗に関わらず実施する
                //一時フォルダ削除
                if (Directory.Exists(tempFolderPath))
                {
                    // This runs after MonitorInfo.Import has returned, so the import must be done
                    // with the files by then.
                    Directory.Delete(tempFolderPath, true);
                }
            }
            #endregion
        }

        /// <summary>
        /// TEMPフォルダのパスを作成する。
        /// </summary>
        /// <returns>作成したTEMPフォルダのパス</returns>
        internal static string CreateTempFolderPath()
        {
            //TEMPフォルダパスを一時フォルダとして設定する
            string tempFolderPath = System.IO.Path.GetTempPath();

            //一時フォルダのパスに、作業用のサブフォルダを追加
            tempFolderPath = string.Format(Communication.DIGIT_S_S_S,
                tempFolderPath,
                tempFolderPath.Substring(tempFolderPath.Length - 1) == Communication.SLASH ? "" : Communication.SLASH,
                Communication.FLAG_PARAM_BIKO);

            //一時フォルダ(TEMP)を設定する。
            System.IO.Directory.CreateDirectory(tempFolderPath);

            // Directory.CreateDirectory does nothing when the folder already exists, so this work
            // folder is kept between imports and only the per-file subfolder is cleared.
            return tempFolderPath;
        }

        /// <summary>
        /// ファイル名が一致するTEMPフォルダのパスを作成する。
        /// 既に存在していたら削除して新規に作成する。
        /// </summary>
        /// <param name="subDirPath">サブディレクトリパス</param>
        /// <returns>作成したTEMPフォルダのパス</returns>
        internal static string CreateTempFolderPath(string subDirPath)
        {
            //作業用のTEMPフォルダを一時フォルダとして設定する
            string tempFolderPath = CreateTempFolderPath();

            //一時フォルダのパスに、ファイル名のサブフォルダを追加
            tempFolderPath = string.Format(Communication.DIGIT_S_S_S,
                tempFolderPath,
                tempFolderPath.Substring(tempFolderPath.Length - 1) == Communication.SLASH ? "" : Communication.SLASH,
                subDirPath);

            // Deleting first removes files left by an earlier import of a file with the same base
            // name, so only the new contents get imported.
            if (Directory.Exists(tempFolderPath))
            {
                Directory.Delete(tempFolderPath, true);
            }

            //一時フォルダ(TEMP)を設定する。
            System.IO.Directory.CreateDirectory(tempFolderPath);

            return tempFolderPath;
        }

        /// <summary>
        /// 進捗状況が更新したことを通知する。
        /// </summary>
        /// <param name="value"></param>
        private void importingPage_ProgressChanged(int value)
        {
            // With no subscribers the event is null and the progress value is dropped.
            if (this.ProgressChanged != null)
            {
                this.ProgressChanged(value);
            }
        }
    }
}
