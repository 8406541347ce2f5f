/*
 * Imports analysis result files by their extension and, on the routes that import into the
 * database, writes per-unit CSV reports afterwards. ImportStart picks a route from the upper-cased
 * extension. Some formats are extracted or copied into a temporary directory created for the call
 * and imported through MonitorInfo. RMI and drive recorder files are handed to their analysis
 * objects instead. Progress and cancel-availability events from MonitorInfo and both analysis
 * objects are forwarded through this class's own two events. SetCancel sets a flag that
 * ImportStart checks between steps, and sends the request on to the objects chosen by the current
 * ImportFileKind.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Selvaro.Framework.CommunicationEngine;
using Selvaro.Framework.MaintenanceTool.Database;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Import
{
    /// <summary>
    /// 分析結果ファイル取り込み用ライブラリ
    /// </summary>
    public class ImportLibrary
    {
        #region パブリック列挙
        /// <summary>
        /// 分析結果ファイルの変換エラー結果リスト
        /// </summary>
        public enum ImportErrorInfo
        {
            /// <summary>変換完了(終了コード0)</summary>
            OK = 0,

            /// <summary>変換完了(終了コード1)</summary>
            ConvertOK = 1,

            /// <summary>取込み処理エラー</summary>
            ImportError = 2,

            /// <summary>変換処理エラー</summary>
            ConvertError = 3,

            /// <summary>バージョンエラー</summary>
            FileVersionError = 4,

            /// <summary>MNTフォーマットエラー</summary>
            MntFormatError = 5,

            /// <summary>ドライブレコーダー機能が動作していない</summary>
            DrvNotStarted = 6,

            /// <summary>ドライブレコーダー機能はバージョンアップされているが、システム情報の生成を行えない日時の設定ファイルである（＝CSVエクスポートだけ使用可能）</summary>
            DrvNoRestoreInfo = 7,

            /// <summary>ドライブレコーダー情報がCSVファイル出力のみに制限されているため、取込み不可</summary>
            DrvCsvOnly = 8,

            /// <summary>不明なエラー</summary>
            UnKnown = 9,
        }

        /// <summary>
        /// インポートするファイルの種類
        /// </summary>
        public enum ImportFileKinds
        {
            /// <summary>ドライブレコーダー</summary>
            DriveRecorder,
            /// <summary>不明</summary>
            Unknown
        }
        #endregion

        #region デリゲート
        /// <summary>
        /// 進行状況更新用デリゲート
        /// </summary>
        /// <param name="value"></param>
        /// <param name="progressChange"></param>
        public delegate void OnProgressUpdate(int value, ProgressChangeModel progressChange = null);

        /// <summary>
        /// キャンセルが可能かどうかに変更があったら呼ばれる
        /// </summary>
        /// <param name="isAvailable">true：キャンセル可能</param>
        public delegate void OnCancelAvailableChanged(bool isAvailable);
        #endregion

        #region イベント
        /// <summary>
        /// 進行状況を通知するためのイベント
        /// </summary>
        public event OnProgressUpdate ProgressUpdate;

        /// <summary>
        /// キャンセル可能かどうかに変更があったら通知するためのイベント
        /// </summary>
        public event OnCancelAvailableChanged CancelAvailableChanged;
        #endregion

        #region プロパティ
        /// <summary>
        /// Every database, data-directory and monitor-file call in this class goes through this
        /// object, and the constructor subscribes to events on its MonitorInfo.
        /// </summary>
        private MainteToolNetLibrary MtNetPack { get; set; }
        /// <summary>
        /// The application version, passed to both analysis objects when they are created.
        /// </summary>
        private string AppVersion { get; set; }

        /// <summary> RMI分析結果ファイル分析オブジェクト </summary>
        private RMIFileAnalysis RmiFileAnalysis { get; set; }

        /// <summary> Driveレコーダーファイルの分析オブジェクト </summary>
        private DriveRecorderFileAnalysis DriveRecorderFileAnalysisObject { get; set; }
        /// <summary> Driveレコーダーファイルの分析オブジェクト </summary>
        public DriveRecorderFileAnalysis DriveRecorderAnalyzer { get { return this.DriveRecorderFileAnalysisObject; } }

        /// <summary>
        /// 処理中断中かどうか
        /// </summary>
        private bool IsCancel { get; set; }

        /// <summary>
        /// インポートするファイルの種類
        /// </summary>
        public ImportFileKinds ImportFileKind { get; private set; }

        /// <summary>システム情報がDriveレコーダーファイルから自動復元されたかどうか</summary>
        public bool IsSystemInfoRestoredFromDriveRecorderFile
        {
            get
            {
                // Reads from the drive recorder analysis object, which the constructor always
                // creates, so this never depends on ImportStart having run.
                return this.DriveRecorderFileAnalysisObject.IsSystemInfoRestored;
            }
        }
        #endregion

        #region 公開関数
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mtNetPack"></param>
        /// <param name="appVersion"></param>
        /// <param name="edition"></param>
        public ImportLibrary(MainteToolNetLibrary mtNetPack, string appVersion, int edition)
        {
            this.MtNetPack = mtNetPack;
            this.AppVersion = appVersion;

            this.RmiFileAnalysis = new RMIFileAnalysis(this.MtNetPack, this.AppVersion);

            // Progress and cancel-availability events from the monitor information table, the RMI
            // analyser and the drive recorder analyser all feed the same two handlers. Subscribers
            // to ProgressUpdate and CancelAvailableChanged therefore see every import route
            // through one pair of events.
            this.MtNetPack.DBManager.MonitorInfo.ProgressChanged += new Database.MonitorInfo.Progress(RaiseProgressUpdate);
            this.MtNetPack.DBManager.MonitorInfo.CancelAvailableChanged += new Database.MonitorInfo.Cancel(mirar_CancelAvailableChanged);
            this.RmiFileAnalysis.ProgressUpdate += new RMIFileAnalysis.OnProgressUpdate(RaiseProgressUpdate);
            this.RmiFileAnalysis.CancelAvailableChanged += new RMIFileAnalysis.Cancel(mirar_CancelAvailableChanged);

            // Driveレコーダーファイル仕様拡張：ALL TG Edition対応 edition追加
            this.DriveRecorderFileAnalysisObject = new DriveRecorderFileAnalysis(this.MtNetPack, appVersion, edition);
            this.DriveRecorderFileAnalysisObject.ProgressUpdate += new DriveRecorderFileAnalysis.OnProgressUpdate(RaiseProgressUpdate);
            this.DriveRecorderFileAnalysisObject.CancelAvailableChanged += new DriveRecorderFileAnalysis.Cancel(mirar_CancelAvailableChanged);


            // Stays Unknown until ImportStart takes the drive recorder route; SetCancel reads it
            // to decide where a cancel request goes.
            this.ImportFileKind = ImportFileKinds.Unknown;
        }
        

        public void InitializeImportInfo()
        {
            // Passes straight to MonitorInfo; apart from IsCancel and ImportFileKind, this class
            // keeps no import state of its own.
            this.MtNetPack.DBManager.MonitorInfo.InitializeImportInfo();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="tmpDir"></param>
        /// <returns></returns>
        public string[] UnZipMTPZ(string fileName, out string tmpDir)
        {
            // Extracts the archive into a new temporary directory named after the file. Every
            // top-level extracted file is copied into the open database's data directory,
            // overwriting files with the same name. The method then returns the .mrf paths that
            // are still inside the temporary directory. The caller receives that directory through
            // tmpDir and must remove it; subdirectories are neither copied nor searched.
            string useDir = "";
            //一時解凍作業ディレクトリのパス作成
            useDir = MntFile.CreateTemporaryWorkingDirectory(Path.GetFileNameWithoutExtension(fileName));
            //一時解凍作業ディレクトリを作成
            MntFile.Defreezeing(fileName, useDir);
            foreach (string dtpFile in System.IO.Directory.GetFiles(useDir))
            {
                System.IO.File.Copy(dtpFile, System.IO.Path.Combine(this.MtNetPack.OpenDBManager.DataDirectory, System.IO.Path.GetFileName(dtpFile)), true);
            }
            tmpDir = useDir;
            return (System.IO.Directory.GetFiles(useDir, "*.mrf"));
        }

        /// <summary>
        /// 分析結果ファイルのデータ取り込みを開始する(ドラレコファイルにも対応した)
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="exportDirectory"></param>
        /// <param name="requestID"></param>
        /// <param name="errAddressList"></param>
        /// <param name="isIdError"></param>
        /// <param name="errorInfo">取り込みエラー結果を受け取るための変数</param>
        /// <param name="outputFileDir"></param>
        /// <returns>true:成功 false:失敗</returns>
        public bool ImportStart(string fileName, string exportDirectory, ref string requestID, ref List<string> errAddressList, out bool isIdError, out ImportErrorInfo errorInfo, out string outputFileDir)
        {
            // The outputs start at defaults so that every early return leaves them set. errorInfo
            // is overwritten only on the drive recorder route, and outputFileDir only when CSV
            // files are written.
            errorInfo = ImportErrorInfo.UnKnown;

            // Reset on each call, so a SetCancel during this call reaches the drive recorder
            // analyser only if this call takes that route.
            this.ImportFileKind = ImportFileKinds.Unknown;
            isIdError = false;

            string useDir = "";
            // The temporary directory is created before the try block for every extension,
            // including routes that never use it; the finally block deletes it however the method
            // exits.
            useDir = MntFile.CreateTemporaryWorkingDirectory(Path.GetFileNameWithoutExtension(fileName));
            outputFileDir = "";

            try
            {
                // The extension is upper-cased before it is compared with the extension constants,
                // so the letter case of the file name does not change which branch is taken.
                string extension = Path.GetExtension(fileName).ToUpper();

                switch (extension)
                {
                    case MainteToolNetLibrary.EXTENSION_OF_MTP:
                        // The MTP route does its own extraction, import and CSV output and returns
                        // its result directly.
                        return ImportStart(fileName, useDir, ref requestID, ref outputFileDir);

                    case MainteToolNetLibrary.EXTENSION_OF_MTI:
                    // These two formats are extracted into useDir and then imported as a directory
                    // after the switch.
                    case MainteToolNetLibrary.EXTENSION_OF_MTPZ:
                        //一時解凍作業ディレクトリを作成
                        MntFile.Defreezeing(fileName, useDir);
                        break;

                    case MainteToolNetLibrary.EXTENSION_OF_MRF:
                        // A single result file is copied into useDir, so the directory import
                        // below treats it the same way as extracted content.
                        File.Copy(fileName, Path.Combine(useDir, Path.GetFileName(fileName)));
                        break;

                    // RMI files are only analysed to get the error address list and the request
                    // ID. No CSV files are written, and errorInfo stays UnKnown.
                    case MainteToolNetLibrary.EXTENSION_OF_MWZ:
                        //IMPORT時はエラー結果リストとRequestID取得できればいいので、返していない
                        return this.RmiFileAnalysis.LoadFile(fileName, ref errAddressList, ref requestID, out isIdError);

                    case MainteToolNetLibrary.EXTENSION_OF_MRC:
                        // Set before the import runs, so a SetCancel call made during the import
                        // goes to the drive recorder analyser.
                        this.ImportFileKind = ImportFileKinds.DriveRecorder;
                        return this.DriveRecorderFileAnalysisObject.Import(fileName, exportDirectory, ref requestID, out errorInfo);

                    default:
                        // Unsupported extensions fail without writing to the log; the temporary
                        // directory is still removed.
                        return false;
                }

                // Only the extract and copy routes reach this point, so a cancel set during
                // extraction stops the method before the database import.
                if (this.IsCancel)
                {
                    return false;
                }

                // A fixed 5% progress step is raised once the files are in place and before the
                // database import.
                this.RaiseProgressUpdate(5);

                // Imports the whole temporary directory and sets requestID from the imported data,
                // replacing the value the caller passed in.
                bool isSuccess = ImportStart(useDir, out requestID);

                if (isSuccess)
                {
                    outputFileDir = CreateCSVFiles(requestID);
                }

                return isSuccess;
            }
            catch (Exception ex)
            {
                // Any exception, including one from extraction or from CSV writing, is written to
                // the converter log with its stack trace and reported as false.
                ILogOutput processLog = LogManager.GetLogOutputInstance(LogType.EIConverter);
                processLog.OutputLog(ex.Message);
                processLog.OutputLog(ex.StackTrace);
                return (false);
            }
            finally
            {
                // Runs on every exit path, including the returns inside the switch, so useDir is
                // removed whatever route was taken.
                if (Directory.Exists(useDir))
                {
                    Directory.Delete(useDir, true);
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="isCancel"></param>
        public void SetCancel(bool isCancel)
        {
            // The flag is read by ImportStart between steps, and the request is also passed on so
            // that work already running inside another object can stop. During a drive recorder
            // import only that analyser is told. For any other kind, the monitor information, the
            // RMI analyser and the static MntFile extraction are told.
            this.IsCancel = isCancel;
            switch (this.ImportFileKind)
            {
                case ImportFileKinds.DriveRecorder:
                    //リリース確認
                    this.DriveRecorderFileAnalysisObject.SetCancel(isCancel);

                    break;
                default:
                    //リリース確認
                    this.MtNetPack.DBManager.MonitorInfo.SetCancel(isCancel);
                    this.RmiFileAnalysis.SetCancel(isCancel);
                    MntFile.SetCancel(isCancel);
                    break;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="requestID"></param>
        public void DeleteData(string requestID)
        {
            // Removes the request's rows from the transmit/receive data, unit information and
            // monitor information tables in that order. An exception part-way through leaves the
            // later tables untouched.
            this.MtNetPack.DBManager.TxRxData.Delete(requestID);
            this.MtNetPack.DBManager.UnitInfo.Delete(requestID);
            this.MtNetPack.DBManager.MonitorInfo.Delete(requestID);
        }

        /// <summary>
        /// 分析方法を設定する
        /// </summary>
        /// <param name="method">分析方法クラスのインスタンス</param>
        public void SetDriveRecorderAnalysisMethod(DriveRecorderFileAnalysis.AbsAnalysisMethod method)
        {
            this.DriveRecorderFileAnalysisObject.SetAnalysisMethod(method);
        }

        /// <summary>
        /// 監視情報の変換データ情報を取得する
        /// </summary>
        /// <param name="dspPtn"></param>
        /// <returns></returns>
        public Dictionary<int, string> GetMonConvValues(int dspPtn)
        {
            return this.MtNetPack.MonDataFile.GetMonConvValues(dspPtn);
        }

        /// <summary>
        /// 依頼書の機種情報を取得する
        /// </summary>
        /// <param name="requestId">取得対象のリクエストID</param>
        /// <returns></returns>
        public string GetMonitorType(string requestId)
        {
            // MoniType is read from whatever Get returns for the ID, without a null check.
            return this.MtNetPack.DBManager.MonitorInfo.Get(requestId).MoniType;
        }
        #endregion

        #region プライベート関数
        /// <summary>
        /// 分析結果ファイルのデータ取り込みを開始する
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="tmpDir"></param>
        /// <param name="requestID"></param>
        /// <param name="outputFileDir"></param>
        /// <returns>true:成功 false:失敗</returns>
        private bool ImportStart(string fileName, string tmpDir, ref string requestID, ref string outputFileDir)
        {
            //一時解凍作業ディレクトリを作成
            MntFile.Defreezeing(fileName, tmpDir);

            // The MTP file is extracted twice: first into tmpDir, then by UnZipMTPZ into its own
            // directory, and UnZipMTPZ also copies its files into the data directory. The .mrf
            // list it returns is replaced by the MTI files found in its directory. Each of those
            // MTI files is then extracted into a subfolder of tmpDir and imported in order.
            string unzipDir;
            String[] fileNames = UnZipMTPZ(fileName, out unzipDir);
            fileNames = Directory.GetFiles(unzipDir, "*" + MainteToolNetLibrary.EXTENSION_OF_MTI);

            bool isSuccess = true;
            // Passed by reference through every MonitorInfo.Import call, so a value set while
            // importing one MTI file is visible to the next.
            DateTime systemInfoCreationTime = DateTime.MinValue;
            // Only the first MTI import is told that it is the first.
            bool isFirst = true;

            if (this.IsCancel)
            {
                return false;
            }

            // Each file raises a start event (Value 0, FileIndex i) and an end event (Value 100,
            // FileIndex i + 1). With three files, the last event reports FileIndex 3 of FileCount
            // 3.
            for (int i = 0; i < fileNames.Length; i++)
            {
                string f = fileNames[i];

                ProgressChangeModel progressChange = new ProgressChangeModel();
                progressChange.Value = 0;
                progressChange.FileIndex = i;
                progressChange.FileCount = fileNames.Length;
                progressChange.FileName = Path.GetFileName(f);
                RaiseProgressUpdate(0, progressChange);

                // Checked after the start event, so after an import fails the next file's start is
                // still reported before the loop ends.
                if (!isSuccess)
                {
                    break;
                }

                if (Path.GetExtension(f).ToUpper() == MainteToolNetLibrary.EXTENSION_OF_MTI)
                {
                    //一時解凍作業ディレクトリを作成
                    string mtndir = System.IO.Path.Combine(tmpDir, Path.GetFileNameWithoutExtension(f));
                    MntFile.Defreezeing(f, mtndir);

                    // The import updates requestID, and that ID is the one the CSV files are
                    // written for.
                    isSuccess = this.MtNetPack.DBManager.MonitorInfo.Import(Path.GetFileNameWithoutExtension(f), mtndir, ref requestID, ref systemInfoCreationTime, isFirst);
                    isFirst = false;
                }

                // A cancel returns false before the end event is raised and without writing CSV
                // files.
                if (this.IsCancel)
                {
                    return false;
                }

                progressChange.Value = 100;
                progressChange.FileIndex = i + 1;
                RaiseProgressUpdate(100, progressChange);
            }

            if (isSuccess)
            {
                outputFileDir = CreateCSVFiles(requestID);
            }

            return isSuccess;
        }

        /// <summary>
        /// 分析結果ファイルのデータ取り込みを開始する
        /// </summary>
        /// <param name="path"></param>
        /// <param name="requestID"></param>
        /// <returns>true:成功 false:失敗</returns>
        private bool ImportStart(string path, out string requestID)
        {
            // Delegates to MonitorInfo's directory import; its success flag and request ID are
            // passed back unchanged.
            requestID = string.Empty;

            bool isSuccess = this.MtNetPack.DBManager.MonitorInfo.Import(path, out requestID);

            return isSuccess;
        }

        /// <summary>
        /// 進行状況更新時の呼び出し関数
        /// </summary>
        /// <param name="value"></param>
        /// <param name="progressChange"></param>
        private void RaiseProgressUpdate(int value, object progressChange = null)
        {
            // One handler serves three event sources, so the payload is typed object. It is
            // forwarded only when it is a ProgressChangeModel; otherwise the event is raised with
            // the value alone, and subscribers receive a null model. Nothing is raised when there
            // are no subscribers.
            if (this.ProgressUpdate != null)
            {
                if (progressChange is ProgressChangeModel)
                {
                    ProgressUpdate(value, (ProgressChangeModel)progressChange);
                }
                else
                {
                    ProgressUpdate(value);
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="isAvailable"></param>
        private void mirar_CancelAvailableChanged(bool isAvailable)
        {
            // Forwards cancel-availability changes from every subscribed source unchanged, and
            // only when someone is listening.
            if (this.CancelAvailableChanged != null)
            {
                this.CancelAvailableChanged(isAvailable);
            }
        }

        /// <summary>
        /// 分析結果のCSVファイルを出力する
        /// </summary>
        /// <param name="requestID"></param>
        /// <returns>出力ディレクトリ</returns>
        private string CreateCSVFiles(string requestID)
        {
            // Writes one file for each output-file row of the request under .\Screen\Reports,
            // resolved against the current directory. The folder name comes from the monitor name
            // and a single timestamp taken here, so all files of one call share a folder. Only the
            // folder name is returned, or an empty string when no monitor row is found or no file
            // name is produced.
            string outputFileDir = "";
            string date = DateTime.Now.ToString("yyyyMMddHHmmss");

            MonitorInfoModel monitorInfo = this.MtNetPack.DBManager.MonitorInfo.Get(requestID);

            if (monitorInfo != null)
            {
                List<OutputFileInfoModel> outputFileInfoList = this.MtNetPack.DBManager.TxRxData.GetOutputFileInfo(requestID);

                foreach (OutputFileInfoModel outputFileInfo in outputFileInfoList)
                {
                    // The kind's file name template receives the three-digit unit address and the
                    // monitor time; for example, address 7 gives 007_ followed by the 14-digit
                    // time.
                    string fileName = string.Format(OutputFileInfo.GetFileName((OutputFileInfo.FileKindList)outputFileInfo.FileKind),
                                                    outputFileInfo.UnitAdrs.ToString("000") + "_" + outputFileInfo.MonitorDateTime.ToString("yyyyMMddHHmmss"));

                    if (string.IsNullOrEmpty(fileName))
                    {
                        continue;
                    }

                    // The folder name is fixed when the first file is written, after characters
                    // that Windows does not allow in names have been replaced.
                    if (string.IsNullOrEmpty(outputFileDir))
                    {
                        outputFileDir = MntCommon.ReplaceWindowsNGCharacter(monitorInfo.MonitorName, English.IsEnglish) + "_" + date;
                    }

                    string outputFilePath = Path.Combine(Path.GetFullPath(@".\Screen\Reports\"), outputFileDir, fileName);

                    //出力ファイルのディレクトリを作成
                    Directory.CreateDirectory(Path.GetDirectoryName(outputFilePath));

                    // Passing false as the append flag overwrites any existing file of the same
                    // name. The text is written in the SHIFT_JIS_WIN encoding.
                    using (StreamWriter sw = new StreamWriter(outputFilePath, false, System.Text.Encoding.GetEncoding(CommonUnicode.SHIFT_JIS_WIN)))
                    {
                        sw.Write(outputFileInfo.OutputData);
                    }
                }
            }

            return (outputFileDir);
        }

        #endregion
    }

    /// <summary>
    /// Per-file progress payload. FileIndex is the index of the file being started at the start
    /// event and the number of finished files at the end event. FileCount is the total number of
    /// files.
    /// </summary>
    public class ProgressChangeModel
    {
        public string FileName { get; set; }
        public int Value { get; set; }
        public int FileIndex { get; set; }
        public int FileCount { get; set; }
    }
}
