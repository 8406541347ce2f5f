/*
 * Drives a controller through a chain of HTTP XML orders that make it write operation-data CSV
 * files, then downloads the matching files into a temporary directory and packs them into one
 * password-protected zip at the chosen path. A table indexed by state and event maps every pair to
 * a handler method. HTTP client callbacks, the two timers, Start and Cancel never do work
 * themselves; they only put events on a queue under a lock. RMIOperationDataDownloadMain runs on
 * the caller's thread, takes events one at a time and runs the handler for the current State. The
 * handlers send the next request, start or stop timers, report progress and move State on, and
 * setting IsFinish or IsCancel ends the loop, which returns the shared result model. Because
 * events wait in the queue, Start may be called before Main or from another thread while Main is
 * running.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Timers;
using Timer = System.Timers.Timer;
using System.Text;
using Common = Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common.MntFile;
using System.Text.RegularExpressions;
using System.ComponentModel;
using Ionic.Zip;
using Ionic.Zlib;
using Selvaro.Framework.CommunicationEngine.Kernel.Network.Protocol.Http;
using Selvaro.Framework.CommunicationEngine.Kernel.Network.Xml;
using System.IO;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// RMI稼働データ出力を制御するクラス
    /// </summary>
    public class RMIOperationDataDownloadLib
    {
        #region Enum

        /// <summary>
        /// RMIのイベント列挙定義
        /// </summary>
        private enum RMIOperationDataDownloadEvent
        {
            /// <summary>
            /// なし
            /// </summary>
            e00_None = 0,

            /// <summary>
            /// 開始ボタンが押された
            /// </summary>
            e01_Start,

            /// <summary>
            /// RMIにOrderしたXMLのResponseが来た
            /// </summary>
            e02_GetResponseXML,

            /// <summary>
            /// RMIのWriteチェックのPollingタイマのTimerイベント
            /// </summary>
            e03_ElapseRMIWriteMonitorPollingTimer,

            /// <summary>
            /// RMI出力フォルダに対するDirListingのResponseが来た
            /// </summary>
            e04_GetFileListResponse,

            /// <summary>
            /// RMIの出力ファイルのダウンロードの完了通知
            /// </summary>
            e05_CompleteFileDownload,

            /// <summary>
            /// ユーザーキャンセル
            /// </summary>
            e90_NotifyUserCancel,

            /// <summary>
            /// コミュニケーションがタイムアウトした
            /// </summary>
            e97_CommTimeout,

            /// <summary>
            /// コミュニケーションエラーが発生した
            /// </summary>
            e98_CommError,

            /// <summary>
            /// コミュニケーションの応答なし（現状使用なし）
            /// </summary>
            e99_CommNoResponse,

            /// <summary>
            /// イベント数
            /// </summary>
            EventCount,
        }

        /// <summary>
        /// RMIの状態列挙定義
        /// </summary>
        private enum RMIOperationDataDownloadState
        {
            /// <summary>
            /// 開始中
            /// </summary>
            s01_Starting = 0,

            /// <summary>
            /// G-50のシステム情報Orderのレスポンス待ち
            /// </summary>
            s02_GetSystemDataResWaiting,

            /// <summary>
            /// G-50の現在時刻取得Orderのレスポンス待ち
            /// </summary>
            s03_GetDateTimeResWaiting,

            /// <summary>
            /// RMIの出力Order Startのレスポンス待ち
            /// </summary>
            s04_OrderRMIWriteResWaiting,

            /// <summary>
            /// RMIのWriteチェックのOrderのレスポンス待ち
            /// </summary>
            s05_OrderRMIWriteMonitorResWaiting,

            /// <summary>
            /// RMIのWriteチェックのPollingタイマの待ち
            /// </summary>
            s06_OrderRMIWriteMonitorTimerWaiting,

            /// <summary>
            /// 出力フォルダに対するDirListingのレスポンス待ち
            /// </summary>
            s07_GetFileListResWaiting,

            /// <summary>
            /// 出力ファイルのダウンロード中
            /// </summary>
            s08_FileDownloading,

            /// <summary>
            /// 状態数
            /// </summary>
            StateCount,
        }

        #endregion

        #region Delegate

        /// <summary>
        /// RMI稼働データ出力のイベント毎の処理定義
        /// </summary>
        private delegate void RMIOperationDataDownloadProc();

        #endregion

        #region Constancs

        /// <summary>
        /// G-50からの結果待ちポーリング間隔（msec）
        /// </summary>
        private const int TIMER_POLLING_INTERVAL = 10000;

        /// <summary>
        /// 通信のタイムアウト（msec）
        /// </summary>
        private const int TIMER_COMM_TIMEOUT = 60000;

        /// <summary>
        /// Timerポーリング回数
        /// </summary>
        private const int TIMER_POLLING_COUNT = 15;

        /// <summary>
        /// ドライブの空きスペースマージン（Byte）
        /// </summary>
        private const long DRIVE_EMPTY_SPACE_MARGIN = 52428800; // = 50 * 1024 * 1024（50M Bytes）

        #endregion

        #region Fields

        /// <summary>
        /// HTTPクライアント
        /// </summary>
        private MainteHttpClient _httpClient;

        /// <summary>
        /// RMI稼働データが出力されるディレクトリのHTTPファイル名
        /// </summary>
        private readonly string _httpFileDirectory = @"RMI";

        /// <summary>
        /// ダウンロード対象として許容するファイル
        /// </summary>
        private readonly string[] ValidFileNameList = {
                @"^a_.*\.csv$",
                @"^at_.*\.csv$",
                @"^Lr_.*\.csv$",
                @"^Sd_.*\.csv$",
                @"^Sy_.*\.csv$",
                @"^Tm_.*\.csv$",
            };

        /// <summary>
        /// イベントロック
        /// </summary>
        private static object _eventLock = new object();

        /// <summary>
        /// ログ出力
        /// </summary>
        private ILogOutput _processLog;

        /// <summary>
        /// RMIイベントテーブル（ 状態数 ／ イベント数 ）
        /// </summary>
        private RMIOperationDataDownloadProc[,] _rmiOperationDataDownloadTable;

        #endregion

        #region Events

        /// <summary>
        /// 処理進捗通知イベントハンドラ
        /// </summary>
        public event ProgressChangedEventHandler OnProgressChanged;

        #endregion

        #region Property - Public

        #endregion

        #region Property - Private

        /// <summary>
        /// メンテツールライブラリのオブジェクト
        /// </summary>
        private MainteToolNetLibrary MainteToolNetPackage { get; set; }

        /// <summary>
        /// 出力先MTDSファイルのパス
        /// </summary>
        private string OutputMTDSFilePath { get; set; }

        /// <summary>
        /// テンポラリディレクトリのパス
        /// </summary>
        private string TemporaryDirectoryPath { get; set; }

        /// <summary>
        /// RMI稼働データ出力結果のモデル
        /// </summary>
        private RMIOperationDataDownloadResultModel RMIOperationDataDownloadResult { get; set; }

        /// <summary>
        /// キャンセルされたかどうか
        /// </summary>
        private bool IsCancel { get; set; }

        /// <summary>
        /// 処理が完了したかどうか
        /// </summary>
        private bool IsFinish { get; set; }

        /// <summary>
        /// 状態
        /// </summary>
        private RMIOperationDataDownloadState State { get; set; }

        /// <summary>
        /// イベントキュー
        /// </summary>
        private Queue<RMIOperationDataDownloadEvent> EventQueue { get; set; }   // イベントキュー

        /// <summary>
        /// 書き込みPolling確認回数
        /// </summary>
        private int WriteMonitorPollingCount { get; set; }

        /// <summary>
        /// ダウンロードしているファイルのインデックス
        /// </summary>
        private int DownloadFileIndex { get; set; }

        /// <summary>
        /// ResponseのXMLのデータ
        /// </summary>
        private string ResponseXML { get; set; }

        /// <summary>
        /// ファイルリストデータ
        /// </summary>
        private string FileInfo { get; set; }

        /// <summary>
        /// ファイルリスト
        /// </summary>
        private FileInformation[] FileInfoList { get; set; }

        /// <summary>
        /// ドライブの空きスペースの閾値（Byte）
        /// </summary>
        private long DriveEmptySpaceThreshold { get; set; }

        /// <summary>
        /// ファイルリスト解析用の正規表現（通常用）
        /// </summary>
        private Regex FileListRegex { get; set; }

        /// <summary>
        /// RMI出力時のPolllingタイマ
        /// </summary>
        private Timer OrderRMIWriteMonitorPollingTimer { get; set; }

        /// <summary>
        /// コミュニケーションタイムアウトタイマ
        /// </summary>
        private Timer CommTimeoutTimer { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mtNetPack">メンテツールライブラリのオブジェクト</param>
        public RMIOperationDataDownloadLib(MainteToolNetLibrary mtNetPack)
        {
            // Builds everything a run needs before Start: the HTTP client aimed at the controller
            // address from the tool settings, the three receive handlers, the state/event table,
            // the event queue, a fresh result model and the listing regex.
            this.MainteToolNetPackage = mtNetPack;

            // プロセスログ用のログ出力オブジェクトを作成する
            this._processLog = LogManager.GetLogOutputInstance(LogType.PROCESS);

            // HttpClientを初期化する
            _httpClient = new MainteHttpClient();

            // HttpClientにIPアドレス（ホスト名）をセットする
            _httpClient.IPAddress = this.MainteToolNetPackage.OpeMode.G50Info.G50IPAddress;

            // Xmlの受信イベントを設定する
            _httpClient.OnReceiveXml += new ReceiveXMLEventHandler(httpClient_OnReceiveXMLEvent);
            // All three client callbacks use overloads of one handler name, and the compiler picks
            // the overload from the event argument type. XML replies, directory listings and
            // finished file downloads therefore each raise their own queue event.
            _httpClient.OnReceiveFileList += new ReceiveHttpFileListEventHandler(httpClient_OnReceiveXMLEvent);
            _httpClient.OnReceiveFile += new ReceiveHttpFileEventHandler(httpClient_OnReceiveXMLEvent);

            // チャート作成
            ChartCreate();

            // イベントキュー作成
            this.EventQueue = new Queue<RMIOperationDataDownloadEvent>();

            // 結果オブジェクト作成
            this.RMIOperationDataDownloadResult = new RMIOperationDataDownloadResultModel();

            // ファイルリスト解析用の正規表現（通常用）を初期化する
            this.FileListRegex = new Regex(@"^(?<FileSize>\d+) (?<FileName>.+)$", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        }

        #endregion

        #region EventHandler

        /// <summary>
        /// HTTPクライアントからのXmlの受信イベントハンドラ
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント情報</param>
        void httpClient_OnReceiveXMLEvent(object sender, ReceiveXMLEventArgs e)
        {
            // The reply text is stored before e02 is queued, so the handler that the main loop
            // later runs for e02 finds it in ResponseXML. A failed reply becomes e98 instead,
            // which each waiting state maps to its own failure result.
            if (e.Result)
            {
                ResponseXML = e.ResponseXML;
                EntryRMIOperationDataDownloadEvent(RMIOperationDataDownloadEvent.e02_GetResponseXML);
            }
            else
            {
                // Cleared so that no earlier reply stays in ResponseXML after a failed exchange.
                ResponseXML = "";   // 念のため
                EntryRMIOperationDataDownloadEvent(RMIOperationDataDownloadEvent.e98_CommError);
            }
        }

        /// <summary>
        /// HTTPクライアントからのファイルリストの受信イベントハンドラ
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント情報</param>
        void httpClient_OnReceiveXMLEvent(object sender, ReceiveHttpFileListEventArgs e)
        {
            if (e.Result)
            {
                
                // The raw listing is kept as text. It is split and filtered only when the loop
                // dequeues e04 in s07 and runs parse_FileListResponse.
                FileInfo = e.FileList;
                EntryRMIOperationDataDownloadEvent(RMIOperationDataDownloadEvent.e04_GetFileListResponse);
            }
            else
            {
                FileInfo = "";   // 念のため
                EntryRMIOperationDataDownloadEvent(RMIOperationDataDownloadEvent.e98_CommError);
            }
        }

        /// <summary>
        /// HTTPクライアントからのファイルの受信イベントハンドラ
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント情報</param>
        void httpClient_OnReceiveXMLEvent(object sender, ReceiveHttpFileEventArgs e)
        {
            // A finished download carries no data here. e05 only tells prepareNextFileDownload to
            // request the next file or to build the zip.
            if (e.Result)
            {
                EntryRMIOperationDataDownloadEvent(RMIOperationDataDownloadEvent.e05_CompleteFileDownload);
            }
            else
            {
                EntryRMIOperationDataDownloadEvent(RMIOperationDataDownloadEvent.e98_CommError);
            }
        }

        /// <summary>
        /// 　書き込み監視Pollingタイマのタイマイベントハンドラ
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント情報</param>
        private void OrderRMIWriteMonitorPollingTimer_Event(object sender, EventArgs e)
        {
            // This runs on a timer thread, so it only stops the timer and queues e03. Deciding
            // what the elapse means is left to the main loop and the current state.
            OrderRMIWriteMonitorPollingTimer.Stop();
            EntryRMIOperationDataDownloadEvent(RMIOperationDataDownloadEvent.e03_ElapseRMIWriteMonitorPollingTimer);
        }

        /// <summary>
        /// 　無通信監視タイマのタイマイベントハンドラ
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント情報</param>
        private void CommTimeoutTimer_Event(object sender, EventArgs e)
        {
            // Fires once, TIMER_COMM_TIMEOUT (60 s) after the timer was last started without a
            // matching Stop. The resulting e97 is acted on only in s02 to s05, where it ends the
            // run with the same result kind as a communication error for that step.
            CommTimeoutTimer.Stop();
            EntryRMIOperationDataDownloadEvent(RMIOperationDataDownloadEvent.e97_CommTimeout);
        }
        #endregion

        #region Method - Public

        /// <summary>
        /// スタート処理
        /// </summary>
        public void Start(string outputMTDSFilePath)
        {
            // Start only stores the output path, reports Starting and queues e01. The first
            // request is actually sent by sendXml_SystemDataRequest, when the main loop dequeues
            // e01 while still in s01.
            this.OutputMTDSFilePath = outputMTDSFilePath;
            // 進捗通知に開始中を設定する
            this.ProgressChanged(-1, new RMIOperationDataDownloadProgressModel(RMIOperationDataDownloadProgressModel.ProgressKind.Starting, null));
            EntryRMIOperationDataDownloadEvent(RMIOperationDataDownloadEvent.e01_Start);
        }

        /// <summary>
        /// キャンセル処理
        /// </summary>
        public void Cancel()
        {
            // 進捗通知にキャンセル中を設定する
            this.ProgressChanged(-1, new RMIOperationDataDownloadProgressModel(RMIOperationDataDownloadProgressModel.ProgressKind.UserCanceling, null));
            // Cancel just queues e90, so it takes effect only when the loop reaches it. In s02 to
            // s06 it also stops the timeout timer, in s07 and s08 it only sets the cancel result
            // and flag, and in s01 it is dropped.
            EntryRMIOperationDataDownloadEvent(RMIOperationDataDownloadEvent.e90_NotifyUserCancel);
        }

        /// <summary>
        /// RMI稼働データ出力の主処理
        /// </summary>
        /// <returns>結果オブジェクト</returns>
        public RMIOperationDataDownloadResultModel RMIOperationDataDownloadMain()
        {
            // Loops until a handler sets IsFinish or IsCancel. Neither flag is ever reset, so a
            // second call on the same instance returns at once with the earlier result.
            while (!this.IsFinish && !this.IsCancel)
            {
                // イベントキューからイベント取得
                RMIOperationDataDownloadEvent evn = GetRMIOperationDataDownloadEvent();
                // e00 means the queue was empty and is not logged. The table call below then runs
                // do_Nothing, and its 100 ms sleep keeps the loop from spinning. An event that
                // arrives in a state whose cell is do_Nothing is consumed and lost, not kept for
                // later.
                if (evn != RMIOperationDataDownloadEvent.e00_None)
                {
                    this._processLog.OutputLog(string.Format("状態：{0}、イベント：{1}", this.State.ToString(), evn.ToString()));
                }

                // イベントに応じた処理を実行する
                _rmiOperationDataDownloadTable[(int)this.State, (int)evn]();
            }

            // キャンセルの結果をセットする
            this.RMIOperationDataDownloadResult.IsCancel = this.IsCancel;

            // IsCancel is copied in so the caller can tell a user cancel apart from other endings.
            // Result holds whatever kind the last handler assigned.
            return this.RMIOperationDataDownloadResult;
        }

        /// <summary>
        /// G-50が稼働データ出力可能かどうかの判定
        /// </summary>
        /// <param name="model">モデル</param>
        /// <param name="version">バージョン</param>
        /// <returns>判定値(true=稼働データ出力可能, false=稼働データ出力不可)</returns>
        public static bool IsValidCentralizedController(string model, string version)
        {
            // Entry point for callers that only have model and version strings. It wraps them in a
            // SystemDataValueModel and reuses the private check, so both paths accept the same
            // controllers.
            var systemDataValue = new SystemDataValueModel(model, version);
            return IsValidCentralizedController(systemDataValue);
        }

        #endregion

        #region Method - Private

        /// <summary>
        /// イベントキュー取得
        /// </summary>
        /// <returns>先頭のイベント</returns>
        private RMIOperationDataDownloadEvent GetRMIOperationDataDownloadEvent()
        {
            // Returns e00 instead of blocking when nothing is queued, which lets the main loop
            // re-check IsFinish and IsCancel on every pass.
            RMIOperationDataDownloadEvent evn = RMIOperationDataDownloadEvent.e00_None;
            // _eventLock is static, so queue access from every instance in the process goes
            // through one lock, even though each instance has its own queue.
            lock (_eventLock)
            {
                if (this.EventQueue.Count > 0)
                {
                    // Events come out in the order they were entered, one per pass of the main
                    // loop.
                    evn = this.EventQueue.Dequeue();
                }
            }

            return evn;
        }

        /// <summary>
        /// イベントキュー登録
        /// </summary>
        /// <param name="evn">登録するイベント</param>
        private void EntryRMIOperationDataDownloadEvent(RMIOperationDataDownloadEvent evn)
        {
            lock (_eventLock)
            {
                // Callers include timer threads, HTTP client callbacks and the public Start and
                // Cancel. The Enqueue therefore has to take the same lock as the Dequeue.
                this.EventQueue.Enqueue(evn);
            }
        }

        /// <summary>
        /// 処理進行状況通知メソッド
        /// </summary>
        /// <param name="percentage">パーセンテージ</param>
        /// <param name="model">進行状況詳細情報モデル</param>
        private void ProgressChanged(int percentage, RMIOperationDataDownloadProgressModel model)
        {
            // The event is raised on the thread of whoever calls this method. That is the main
            // loop's thread for every table handler, and the caller's own thread for Start and
            // Cancel.
            if (this.OnProgressChanged != null)
            {
                this.OnProgressChanged(this, new ProgressChangedEventArgs(percentage, model));
            }
        }

        /// <summary>
        /// チャート作成
        /// </summary>
        private void ChartCreate()
        {
            // Rows are states and columns are events, sized by the StateCount and EventCount
            // sentinels. Every one of the 8 × 10 cells below is filled, because the loop invokes
            // its cell without a null check.
            var rmiOpeDLTable = new RMIOperationDataDownloadProc[(int)RMIOperationDataDownloadState.StateCount, (int)RMIOperationDataDownloadEvent.EventCount];

            // ----------------------------------------------------------------------
            // 状態             イベント                 処理イベント
            // ----------------------------------------------------------------------
            // s01_Starting
            // e01_Start                                 sendXml_SystemDataRequest
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s01_Starting, (int)RMIOperationDataDownloadEvent.e00_None] = do_Nothing;
            // Only e01 leaves s01. Every other event before Start has been handled, including a
            // cancel, is discarded.
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s01_Starting, (int)RMIOperationDataDownloadEvent.e01_Start] = sendXml_SystemDataRequest;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s01_Starting, (int)RMIOperationDataDownloadEvent.e02_GetResponseXML] = do_Nothing;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s01_Starting, (int)RMIOperationDataDownloadEvent.e03_ElapseRMIWriteMonitorPollingTimer] = do_Nothing;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s01_Starting, (int)RMIOperationDataDownloadEvent.e04_GetFileListResponse] = do_Nothing;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s01_Starting, (int)RMIOperationDataDownloadEvent.e05_CompleteFileDownload] = do_Nothing;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s01_Starting, (int)RMIOperationDataDownloadEvent.e90_NotifyUserCancel] = do_Nothing;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s01_Starting, (int)RMIOperationDataDownloadEvent.e97_CommTimeout] = do_Nothing;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s01_Starting, (int)RMIOperationDataDownloadEvent.e98_CommError] = do_Nothing;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s01_Starting, (int)RMIOperationDataDownloadEvent.e99_CommNoResponse] = do_Nothing;

            // s02_GetSystemDataResWaiting
            // e02_GetResponseXML                        parse_SystemDataResponse
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s02_GetSystemDataResWaiting, (int)RMIOperationDataDownloadEvent.e00_None] = do_Nothing;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s02_GetSystemDataResWaiting, (int)RMIOperationDataDownloadEvent.e01_Start] = do_Nothing;
            // A system-info reply is parsed only here. An e02 arriving in a state whose e02 cell
            // is do_Nothing is thrown away.
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s02_GetSystemDataResWaiting, (int)RMIOperationDataDownloadEvent.e02_GetResponseXML] = parse_SystemDataResponse;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s02_GetSystemDataResWaiting, (int)RMIOperationDataDownloadEvent.e03_ElapseRMIWriteMonitorPollingTimer] = do_Nothing;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s02_GetSystemDataResWaiting, (int)RMIOperationDataDownloadEvent.e04_GetFileListResponse] = do_Nothing;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s02_GetSystemDataResWaiting, (int)RMIOperationDataDownloadEvent.e05_CompleteFileDownload] = do_Nothing;
            // From s02 through s06 a user cancel goes to cancelRMIOperationDataDownload, which
            // also stops CommTimeoutTimer.
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s02_GetSystemDataResWaiting, (int)RMIOperationDataDownloadEvent.e90_NotifyUserCancel] = cancelRMIOperationDataDownload;
            // Timeout, error and no-response all go to the failure handler for the request being
            // waited on, so the Result kind names the step that failed.
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s02_GetSystemDataResWaiting, (int)RMIOperationDataDownloadEvent.e97_CommTimeout] = commErrorRMIOperationDataDownload_GetSystemData;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s02_GetSystemDataResWaiting, (int)RMIOperationDataDownloadEvent.e98_CommError] = commErrorRMIOperationDataDownload_GetSystemData;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s02_GetSystemDataResWaiting, (int)RMIOperationDataDownloadEvent.e99_CommNoResponse] = commErrorRMIOperationDataDownload_GetSystemData;

            // s03_GetDateTimeResWaiting
            // e02_GetResponseXML                        parse_ClockResponse
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s03_GetDateTimeResWaiting, (int)RMIOperationDataDownloadEvent.e00_None] = do_Nothing;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s03_GetDateTimeResWaiting, (int)RMIOperationDataDownloadEvent.e01_Start] = do_Nothing;
            // s03 waits for the clock reply, and parse_ClockResponse decides whether the
            // controller's time of day allows the write order.
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s03_GetDateTimeResWaiting, (int)RMIOperationDataDownloadEvent.e02_GetResponseXML] = parse_ClockResponse;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s03_GetDateTimeResWaiting, (int)RMIOperationDataDownloadEvent.e03_ElapseRMIWriteMonitorPollingTimer] = do_Nothing;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s03_GetDateTimeResWaiting, (int)RMIOperationDataDownloadEvent.e04_GetFileListResponse] = do_Nothing;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s03_GetDateTimeResWaiting, (int)RMIOperationDataDownloadEvent.e05_CompleteFileDownload] = do_Nothing;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s03_GetDateTimeResWaiting, (int)RMIOperationDataDownloadEvent.e90_NotifyUserCancel] = cancelRMIOperationDataDownload;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s03_GetDateTimeResWaiting, (int)RMIOperationDataDownloadEvent.e97_CommTimeout] = commErrorRMIOperationDataDownload_GetDateTime;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s03_GetDateTimeResWaiting, (int)RMIOperationDataDownloadEvent.e98_CommError] = commErrorRMIOperationDataDownload_GetDateTime;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s03_GetDateTimeResWaiting, (int)RMIOperationDataDownloadEvent.e99_CommNoResponse] = commErrorRMIOperationDataDownload_GetDateTime;

            // s04_OrderRMIWriteResWaiting
            // e02_GetResponseXML                        parse_RMIDataWriteResponse
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s04_OrderRMIWriteResWaiting, (int)RMIOperationDataDownloadEvent.e00_None] = do_Nothing;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s04_OrderRMIWriteResWaiting, (int)RMIOperationDataDownloadEvent.e01_Start] = do_Nothing;
            // The start-write reply leads to parse_RMIDataWriteResponse. That handler creates the
            // polling timer and sends the first completion check.
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s04_OrderRMIWriteResWaiting, (int)RMIOperationDataDownloadEvent.e02_GetResponseXML] = parse_RMIDataWriteResponse;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s04_OrderRMIWriteResWaiting, (int)RMIOperationDataDownloadEvent.e03_ElapseRMIWriteMonitorPollingTimer] = do_Nothing;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s04_OrderRMIWriteResWaiting, (int)RMIOperationDataDownloadEvent.e04_GetFileListResponse] = do_Nothing;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s04_OrderRMIWriteResWaiting, (int)RMIOperationDataDownloadEvent.e05_CompleteFileDownload] = do_Nothing;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s04_OrderRMIWriteResWaiting, (int)RMIOperationDataDownloadEvent.e90_NotifyUserCancel] = cancelRMIOperationDataDownload;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s04_OrderRMIWriteResWaiting, (int)RMIOperationDataDownloadEvent.e97_CommTimeout] = commErrorRMIOperationDataDownload_RMIWrite;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s04_OrderRMIWriteResWaiting, (int)RMIOperationDataDownloadEvent.e98_CommError] = commErrorRMIOperationDataDownload_RMIWrite;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s04_OrderRMIWriteResWaiting, (int)RMIOperationDataDownloadEvent.e99_CommNoResponse] = commErrorRMIOperationDataDownload_RMIWrite;

            // s05_OrderRMIWriteMonitorResWaiting
            // e02_GetResponseXML                        parse_RMIDataWriteMonitorResponse
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s05_OrderRMIWriteMonitorResWaiting, (int)RMIOperationDataDownloadEvent.e00_None] = do_Nothing;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s05_OrderRMIWriteMonitorResWaiting, (int)RMIOperationDataDownloadEvent.e01_Start] = do_Nothing;
            // Every completion-check reply is handled here, the first one and each polled one.
            // parse_RMIDataWriteMonitorResponse either re-arms polling, requests the file list or
            // fails the run.
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s05_OrderRMIWriteMonitorResWaiting, (int)RMIOperationDataDownloadEvent.e02_GetResponseXML] = parse_RMIDataWriteMonitorResponse;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s05_OrderRMIWriteMonitorResWaiting, (int)RMIOperationDataDownloadEvent.e03_ElapseRMIWriteMonitorPollingTimer] = do_Nothing;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s05_OrderRMIWriteMonitorResWaiting, (int)RMIOperationDataDownloadEvent.e04_GetFileListResponse] = do_Nothing;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s05_OrderRMIWriteMonitorResWaiting, (int)RMIOperationDataDownloadEvent.e05_CompleteFileDownload] = do_Nothing;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s05_OrderRMIWriteMonitorResWaiting, (int)RMIOperationDataDownloadEvent.e90_NotifyUserCancel] = cancelRMIOperationDataDownload;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s05_OrderRMIWriteMonitorResWaiting, (int)RMIOperationDataDownloadEvent.e97_CommTimeout] = commErrorRMIOperationDataDownload_RMIWriteMonitor;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s05_OrderRMIWriteMonitorResWaiting, (int)RMIOperationDataDownloadEvent.e98_CommError] = commErrorRMIOperationDataDownload_RMIWriteMonitor;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s05_OrderRMIWriteMonitorResWaiting, (int)RMIOperationDataDownloadEvent.e99_CommNoResponse] = commErrorRMIOperationDataDownload_RMIWriteMonitor;

            // s06_OrderRMIWriteMonitorTimerWaiting
            // e03_Elapsed_RMIWriteMonitorPollingTimer   sendXml_RMIDataWriteMonitorRequest
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s06_OrderRMIWriteMonitorTimerWaiting, (int)RMIOperationDataDownloadEvent.e00_None] = do_Nothing;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s06_OrderRMIWriteMonitorTimerWaiting, (int)RMIOperationDataDownloadEvent.e01_Start] = do_Nothing;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s06_OrderRMIWriteMonitorTimerWaiting, (int)RMIOperationDataDownloadEvent.e02_GetResponseXML] = do_Nothing;
            // In s06 only the polling timer is running, and its elapse is the one event that sends
            // the next completion check.
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s06_OrderRMIWriteMonitorTimerWaiting, (int)RMIOperationDataDownloadEvent.e03_ElapseRMIWriteMonitorPollingTimer] = sendXml_RMIDataWriteMonitorRequest;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s06_OrderRMIWriteMonitorTimerWaiting, (int)RMIOperationDataDownloadEvent.e04_GetFileListResponse] = do_Nothing;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s06_OrderRMIWriteMonitorTimerWaiting, (int)RMIOperationDataDownloadEvent.e05_CompleteFileDownload] = do_Nothing;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s06_OrderRMIWriteMonitorTimerWaiting, (int)RMIOperationDataDownloadEvent.e90_NotifyUserCancel] = cancelRMIOperationDataDownload;
            // No XML request is outstanding in s06, so timeout and communication events are
            // ignored here.
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s06_OrderRMIWriteMonitorTimerWaiting, (int)RMIOperationDataDownloadEvent.e97_CommTimeout] = do_Nothing;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s06_OrderRMIWriteMonitorTimerWaiting, (int)RMIOperationDataDownloadEvent.e98_CommError] = do_Nothing;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s06_OrderRMIWriteMonitorTimerWaiting, (int)RMIOperationDataDownloadEvent.e99_CommNoResponse] = do_Nothing;

            // s07_GetFileListResWaiting
            // e04_GetFileListResponse                   parse_FileListResponse
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s07_GetFileListResWaiting, (int)RMIOperationDataDownloadEvent.e00_None] = do_Nothing;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s07_GetFileListResWaiting, (int)RMIOperationDataDownloadEvent.e01_Start] = do_Nothing;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s07_GetFileListResWaiting, (int)RMIOperationDataDownloadEvent.e02_GetResponseXML] = do_Nothing;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s07_GetFileListResWaiting, (int)RMIOperationDataDownloadEvent.e03_ElapseRMIWriteMonitorPollingTimer] = do_Nothing;
            // s07 and s08 never start CommTimeoutTimer, so e97 is ignored there. Failures in these
            // states arrive from the HTTP client as e98.
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s07_GetFileListResWaiting, (int)RMIOperationDataDownloadEvent.e04_GetFileListResponse] = parse_FileListResponse;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s07_GetFileListResWaiting, (int)RMIOperationDataDownloadEvent.e05_CompleteFileDownload] = do_Nothing;
            // The timeout timer is already stopped by this stage, so this cancel variant only sets
            // the result and the flag.
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s07_GetFileListResWaiting, (int)RMIOperationDataDownloadEvent.e90_NotifyUserCancel] = cancelRMIOperationDataDownload2;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s07_GetFileListResWaiting, (int)RMIOperationDataDownloadEvent.e97_CommTimeout] = do_Nothing;
            // e98 while listing or downloading ends the run with the generic CommError kind rather
            // than a step-specific one.
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s07_GetFileListResWaiting, (int)RMIOperationDataDownloadEvent.e98_CommError] = commError_Write;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s07_GetFileListResWaiting, (int)RMIOperationDataDownloadEvent.e99_CommNoResponse] = commError_Download;

            // s08_FileDownloading
            // e05_CompleteFileDownload                  prepareNextFileDownload
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s08_FileDownloading, (int)RMIOperationDataDownloadEvent.e00_None] = do_Nothing;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s08_FileDownloading, (int)RMIOperationDataDownloadEvent.e01_Start] = do_Nothing;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s08_FileDownloading, (int)RMIOperationDataDownloadEvent.e02_GetResponseXML] = do_Nothing;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s08_FileDownloading, (int)RMIOperationDataDownloadEvent.e03_ElapseRMIWriteMonitorPollingTimer] = do_Nothing;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s08_FileDownloading, (int)RMIOperationDataDownloadEvent.e04_GetFileListResponse] = do_Nothing;
            // Each finished download keeps the state at s08. prepareNextFileDownload either
            // requests the next file or, after the last one, writes the output file and finishes.
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s08_FileDownloading, (int)RMIOperationDataDownloadEvent.e05_CompleteFileDownload] = prepareNextFileDownload;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s08_FileDownloading, (int)RMIOperationDataDownloadEvent.e90_NotifyUserCancel] = cancelRMIOperationDataDownload2;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s08_FileDownloading, (int)RMIOperationDataDownloadEvent.e97_CommTimeout] = do_Nothing;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s08_FileDownloading, (int)RMIOperationDataDownloadEvent.e98_CommError] = commError_Write;
            rmiOpeDLTable[(int)RMIOperationDataDownloadState.s08_FileDownloading, (int)RMIOperationDataDownloadEvent.e99_CommNoResponse] = commError_Download;
            // ----------------------------------------------------------------------

            _rmiOperationDataDownloadTable = rmiOpeDLTable;
        }

        /// <summary>
        /// <para>何もしない処理を実行するメソッド</para>
        /// <para>【タイトル：何もしない処理】</para>
        /// <para>Do Nothing.</para>
        /// </summary>
        private void do_Nothing()
        {
            // タイミングを少しずらす為に100ms待たせる
            Thread.Sleep(100);
        }

        /// <summary>
        /// <para>G-50に対してシステム情報取得Orderを送信するメソッド</para>
        /// <para>【タイトル：Orderシステム情報取得】</para>
        /// <para>Send the XML of system information.</para>
        /// </summary>
        private void sendXml_SystemDataRequest()
        {
            // タイムアウトタイマを作成する
            this.CommTimeoutTimer = new Timer();
            // Created once per run here and reused, through Stop and Start, for every later XML
            // request. AutoReset false makes it raise at most one e97 per Start.
            this.CommTimeoutTimer.Enabled = false;
            this.CommTimeoutTimer.Interval = RMIOperationDataDownloadLib.TIMER_COMM_TIMEOUT;
            this.CommTimeoutTimer.AutoReset = false;
            // The Elapsed handler only stops the timer and queues e97. What a timeout means is
            // decided by the main loop in the current state, not on the timer thread.
            this.CommTimeoutTimer.Elapsed += new ElapsedEventHandler(this.CommTimeoutTimer_Event);

            // システム情報要求XMLを作成する
            string requestXML = MainteXMLCreator.GetSystemInfoRequrestXML();

            // XMLを送信する
            this._httpClient.SendXml(requestXML);

            // タイムアウトタイマを開始する
            this.CommTimeoutTimer.Start();

            // 進捗通知にシステム情報待ちを設定する
            this.ProgressChanged(-1, new RMIOperationDataDownloadProgressModel(RMIOperationDataDownloadProgressModel.ProgressKind.GetSystemDataResWaiting, null));

            // 状態をシステム情報Order応答待ちに変更する
            this.State = RMIOperationDataDownloadState.s02_GetSystemDataResWaiting;
        }

        /// <summary>
        /// <para>システム情報Orderの応答を解析するメソッド</para>
        /// <para>【タイトル：システム情報の応答】</para>
        /// <para>Parse the XML of system information.</para>
        /// </summary>
        private void parse_SystemDataResponse()
        {
            // タイムアウトタイマを終了する
            this.CommTimeoutTimer.Stop();

            // 受信XMLからシステム情報を取得し、稼働データ出力可能かの判定を行う
            SystemDataValueModel systemDataValue = null;
            // The model is checked only when parsing succeeded, because || stops evaluating at the
            // first true operand.
            bool parseRet1 = MainteXMLParser.ParseSystemInfoRequrestXML(this.ResponseXML, out systemDataValue);
            if ((!parseRet1) || (!IsValidCentralizedController(systemDataValue)))
            {
                // An unreadable reply and an unsupported model both end the run as InvalidModel.
                // No request is left outstanding, since the timer was stopped above.
                this.RMIOperationDataDownloadResult.Result = RMIOperationDataDownloadResultModel.ResultKind.InvalidModel;
                this.IsFinish = true;
                return;
            }

            // 時刻要求XMLを作成する
            string requestXML = MainteXMLCreator.GetClockRequrestXML();

            // XMLを送信する
            this._httpClient.SendXml(requestXML);

            // タイムアウトタイマを開始する
            this.CommTimeoutTimer.Start();

            // 進捗通知に時刻取得待ちを設定する
            this.ProgressChanged(-1, new RMIOperationDataDownloadProgressModel(RMIOperationDataDownloadProgressModel.ProgressKind.GetDateTimeResWaiting, null));

            // 状態を時刻取得応答待ちに変更する
            this.State = RMIOperationDataDownloadState.s03_GetDateTimeResWaiting;
        }

        /// <summary>
        /// ユーザキャンセル時の処理
        /// </summary>
        private void cancelRMIOperationDataDownload()
        {
            // タイムアウトタイマを終了する
            this.CommTimeoutTimer.Stop();

            // 結果にキャンセルを設定、キャンセルフラグを立てる
            this.RMIOperationDataDownloadResult.Result = RMIOperationDataDownloadResultModel.ResultKind.UserCancel;
            // Setting IsCancel rather than IsFinish makes the loop exit and the returned result
            // report IsCancel as true.
            this.IsCancel = true;
        }

        /// <summary>
        /// 通信エラー発生時処理。システム情報要求
        /// </summary>
        private void commErrorRMIOperationDataDownload_GetSystemData()
        {
            // タイムアウトタイマを終了する
            this.CommTimeoutTimer.Stop();

            // 結果にシステム情報取得失敗を設定、終了フラグを立てる
            this.RMIOperationDataDownloadResult.Result = RMIOperationDataDownloadResultModel.ResultKind.FailedGetSystemData;
            // Any e97, e98 or e99 in s02 ends here as FailedGetSystemData.
            this.IsFinish = true;
        }

        /// <summary>
        /// 通信エラー発生時処理。時刻取得要求
        /// </summary>
        private void commErrorRMIOperationDataDownload_GetDateTime()
        {
            // タイムアウトタイマを終了する
            this.CommTimeoutTimer.Stop();

            // 結果に時刻取得失敗を設定、終了フラグを立てる
            this.RMIOperationDataDownloadResult.Result = RMIOperationDataDownloadResultModel.ResultKind.FailedGetDatetime;
            // Any e97, e98 or e99 in s03 ends here as FailedGetDatetime.
            this.IsFinish = true;
        }

        /// <summary>
        /// 通信エラー発生時処理。RMI稼働データ出力要求
        /// </summary>
        private void commErrorRMIOperationDataDownload_RMIWrite()
        {
            // タイムアウトタイマを終了する
            this.CommTimeoutTimer.Stop();

            // 結果にRMI出力失敗を設定、終了フラグを立てる
            this.RMIOperationDataDownloadResult.Result = RMIOperationDataDownloadResultModel.ResultKind.FailedWrite;
            // Failures in s04 share the FailedWrite kind with failures during the completion
            // checks in s05.
            this.IsFinish = true;
        }

        /// <summary>
        /// 時刻取得Orderの応答を解析するメソッド
        /// </summary>
        private void parse_ClockResponse()
        {
            // タイムアウトタイマを終了する
            this.CommTimeoutTimer.Stop();

            // 受信XMLから時刻を取得し、稼働データ出力可能な時刻かの判定を行う
            DateTime datetime;
            // The language guarantees that the out value is assigned, but it is used only when
            // parseRet is true.
            bool parseRet = MainteXMLParser.ParseClockRequrestXML(this.ResponseXML, out datetime);
            // An unparsable reply and a controller time inside the blocked window around midnight
            // both end as InvalidDatetime. IsValidDatetime defines the window.
            if ((!parseRet) || (!IsValidDatetime(datetime)))
            {
                this.RMIOperationDataDownloadResult.Result = RMIOperationDataDownloadResultModel.ResultKind.InvalidDatetime;
                this.IsFinish = true;
                return;
            }

            // 稼働データ出力Order START要求XMLを作成する
            string requestXML = MainteXMLCreator.GetRMIDataWriteRequrestXML();

            // XMLを送信する
            this._httpClient.SendXml(requestXML);

            // タイムアウトタイマを開始する
            this.CommTimeoutTimer.Start();

            // 進捗通知に稼働データ出力START Order応答待ちを設定する
            this.ProgressChanged(-1, new RMIOperationDataDownloadProgressModel(RMIOperationDataDownloadProgressModel.ProgressKind.OrderRMIWriteResWaiting, null));

            // 状態を稼働データ出力START Order応答待ちに変更する
            this.State = RMIOperationDataDownloadState.s04_OrderRMIWriteResWaiting;
        }

        /// <summary>
        /// 通信エラー発生時処理。RMI稼働出力完了チェック処理要求
        /// </summary>
        private void commErrorRMIOperationDataDownload_RMIWriteMonitor()
        {
            // タイムアウトタイマを終了する
            this.CommTimeoutTimer.Stop();

            // 結果にRMI出力失敗を設定、終了フラグを立てる
            this.RMIOperationDataDownloadResult.Result = RMIOperationDataDownloadResultModel.ResultKind.FailedWrite;
            this.IsFinish = true;
        }

        /// <summary>
        /// 稼働出力データOrder START処理の応答を解析するメソッド
        /// </summary>
        private void parse_RMIDataWriteResponse()
        {
            // タイムアウトタイマを終了する
            this.CommTimeoutTimer.Stop();

            // resultString is not examined for the start-write reply. Only whether the reply
            // parsed decides between continuing and FailedWrite.
            string resultString;
            // 受信XMLから稼働出力データOrder START処理結果を取得する
            bool parseRet = MainteXMLParser.ParseRMIDataWriteRequrestXML(this.ResponseXML, out resultString);

            if (!parseRet)
            {
                // 結果にRMI出力失敗を設定、終了フラグを立てる
                this.RMIOperationDataDownloadResult.Result = RMIOperationDataDownloadResultModel.ResultKind.FailedWrite;
                this.IsFinish = true;
                return;
            }

            // 書き込み監視の試行回数初期化
            this.WriteMonitorPollingCount = 0;

            // 書き込み監視用タイマ作成
            this.OrderRMIWriteMonitorPollingTimer = new Timer();
            // The polling timer exists only once the write order has been accepted.
            // WriteMonitorPollingCount is reset just above, so each run gets the full
            // TIMER_POLLING_COUNT budget.
            this.OrderRMIWriteMonitorPollingTimer.Enabled = false;
            this.OrderRMIWriteMonitorPollingTimer.Interval = RMIOperationDataDownloadLib.TIMER_POLLING_INTERVAL;
            this.OrderRMIWriteMonitorPollingTimer.AutoReset = false;
            // With AutoReset false and a 10 s Interval, each Start yields exactly one e03 ten
            // seconds later. Only a RUNNING reply restarts the timer.
            this.OrderRMIWriteMonitorPollingTimer.Elapsed += new ElapsedEventHandler(this.OrderRMIWriteMonitorPollingTimer_Event);

            // 稼働データ出力完了チェックXMLを作成する
            string requestXML = MainteXMLCreator.GetRMIDataWriteMonitorRequrestXML();

            // XMLを送信する
            this._httpClient.SendXml(requestXML);

            // タイムアウトタイマを開始する
            this.CommTimeoutTimer.Start();

            // 進捗通知に稼働データ出力完了チェックXML応答待ちを設定する
            this.ProgressChanged(-1, new RMIOperationDataDownloadProgressModel(RMIOperationDataDownloadProgressModel.ProgressKind.OrderRMIWriteMonitorResWaiting, null));

            // 状態を稼働データ出力完了チェック応答待ちに変更する
            this.State = RMIOperationDataDownloadState.s05_OrderRMIWriteMonitorResWaiting;
        }

        /// <summary>
        /// 稼働出力完了チェックOrderの応答を解析するメソッド
        /// </summary>
        private void parse_RMIDataWriteMonitorResponse()
        {
            // タイムアウトタイマを終了する
            this.CommTimeoutTimer.Stop();

            string resultString;
            // 受信XMLから稼働出力完了チェック結果を取得する
            bool parseRet = MainteXMLParser.ParseRMIDataWriteMonitorRequrestXML(this.ResponseXML, out resultString);
            // A completion reply that cannot be parsed ends as FailedWrite, the same as an unknown
            // status below.
            if (!parseRet)
            {
                // 結果にRMI出力失敗を設定、終了フラグを立てる
                this.RMIOperationDataDownloadResult.Result = RMIOperationDataDownloadResultModel.ResultKind.FailedWrite;
                this.IsFinish = true;
                return;
            }

            // The status is compared in upper case, so running, Running and RUNNING all reach the
            // same case.
            switch (resultString.ToUpper())
            {
                case "RUNNING":
                    // Order未完了（Runnning）の場合は、Pollingを行う（但し一定回数まで）
                    this.WriteMonitorPollingCount++;
                    // The count is raised before the test. With TIMER_POLLING_COUNT at 15, the
                    // fifteenth RUNNING reply ends as RetryOver. Replies 1 to 14 each wait 10 s
                    // and send another check, giving about 140 s of polling plus reply time.
                    if (this.WriteMonitorPollingCount >= TIMER_POLLING_COUNT)
                    {
                        this.RMIOperationDataDownloadResult.Result = RMIOperationDataDownloadResultModel.ResultKind.RetryOver;
                        this.IsFinish = true;
                        return;
                    }

                    // ポーリンクタイマーを開始する
                    this.OrderRMIWriteMonitorPollingTimer.Start();

                    // 進捗通知に稼働データ出力完了チェックタイマ待ちを設定する
                    this.ProgressChanged(-1, new RMIOperationDataDownloadProgressModel(RMIOperationDataDownloadProgressModel.ProgressKind.OrderRMIWriteMonitorTimerWaiting, this.WriteMonitorPollingCount));

                    // 状態を稼働データ出力完了チェックタイマ待ちに変更する
                    this.State = RMIOperationDataDownloadState.s06_OrderRMIWriteMonitorTimerWaiting;

                    break;
                // On SUCCESS the RMI directory listing is requested. CommTimeoutTimer is not
                // restarted, so from here only a client error or a cancel can end the wait early.
                case "SUCCESS":

                    // Order完了（Success）の場合は、ファイルリストを要求
                    this._httpClient.GetFileList(_httpFileDirectory);

                    // 進捗通知にファイルリスト取得中を設定する
                    this.ProgressChanged(-1, new RMIOperationDataDownloadProgressModel(RMIOperationDataDownloadProgressModel.ProgressKind.GetFileListResWaiting, null));

                    // 状態をファイルリスト要求応答待ちに変更する
                    this.State = RMIOperationDataDownloadState.s07_GetFileListResWaiting;
                    break;

                // Any status other than RUNNING or SUCCESS, including an empty one, ends the run
                // as FailedWrite.
                default:
                    // 結果にRMI稼働データ出力失敗を設定、終了フラグを立てる
                    this.RMIOperationDataDownloadResult.Result = RMIOperationDataDownloadResultModel.ResultKind.FailedWrite;
                    this.IsFinish = true;
                    return;
            }

        }

        /// <summary>
        /// ファイルリスト取得OrderのResponseを解析するメソッド
        /// </summary>
        private void parse_FileListResponse()
        {
            // 受信したテキストからファイルリストを取得する
            this.FileInfoList = GetFileInfoList(this.FileInfo);
            // The listing has already been narrowed to the allowed CSV names, so a directory
            // holding only other files also ends as NoDownloadFile. No temporary directory is
            // created in that case.
            if (this.FileInfoList.Length <= 0)
            {
                // ファイルが無いので正常終了の扱い
                this.RMIOperationDataDownloadResult.Result = RMIOperationDataDownloadResultModel.ResultKind.NoDownloadFile;
                this.IsFinish = true;
                return;
            }

            // ドライブの空きスペースの閾値を算出
            this.DriveEmptySpaceThreshold = GetDownloadFilesSize(this.FileInfoList) + RMIOperationDataDownloadLib.DRIVE_EMPTY_SPACE_MARGIN;

            // テンポラリディレクトリを作成
            this.TemporaryDirectoryPath = Common.MntFile.CreateTempDirectory(Path.GetRandomFileName());

            // テンポラリ用ディレクトリの格納先を設定する
            this._httpClient.LocalDirectory = this.TemporaryDirectoryPath;

            // ディスク容量チェック
            bool checkDrive = CheckDriveEmptySpace(this.TemporaryDirectoryPath);
            // The threshold is the sum of the listed sizes plus a 50 MiB margin. For example,
            // files of 1,000 and 2,000 bytes need at least 3,000 + 52,428,800 = 52,431,800 free
            // bytes on the temporary directory's drive. The check runs after the directory is
            // created because it needs that path.
            if (!checkDrive)
            {
                this.RMIOperationDataDownloadResult.Result = RMIOperationDataDownloadResultModel.ResultKind.NoDriveEmpty;
                this.IsFinish = true;
                return;
            }

            // ダウンロードインデックスを初期化
            this.DownloadFileIndex = 0;

            // ファイルをダウンロード
            this._httpClient.GetFile(_httpFileDirectory, this.FileInfoList[this.DownloadFileIndex].Name);

            // 進捗通知にファイルダウンロード中を設定する
            this.ProgressChanged((int)((double)(this.DownloadFileIndex + 1) / this.FileInfoList.Length * 100), new RMIOperationDataDownloadProgressModel(RMIOperationDataDownloadProgressModel.ProgressKind.FileDownloading, this.FileInfoList[this.DownloadFileIndex].Name));

            // 状態をファイルダウンロード中
            this.State = RMIOperationDataDownloadState.s08_FileDownloading;
        }

        /// <summary>
        /// ユーザキャンセル時の処理
        /// </summary>
        private void cancelRMIOperationDataDownload2()
        {
            // 結果にキャンセルを設定、キャンセルフラグを立てる
            this.RMIOperationDataDownloadResult.Result = RMIOperationDataDownloadResultModel.ResultKind.UserCancel;
            this.IsCancel = true;
        }

        /// <summary>
        /// 通信エラー時の処理
        /// </summary>
        private void commError_Write()
        {
            // 結果をCOMMエラーにして、終了フラグを立てる
            this.RMIOperationDataDownloadResult.Result = RMIOperationDataDownloadResultModel.ResultKind.CommError;
            this.IsFinish = true;
        }

        /// <summary>
        /// 通信エラー時の処理
        /// </summary>
        private void commError_Download()
        {
            // 結果をCOMMエラーにして、終了フラグを立てる
            this.RMIOperationDataDownloadResult.Result = RMIOperationDataDownloadResultModel.ResultKind.CommError;
            this.IsFinish = true;
        }

        /// <summary>
        /// ファイルダウンロード完了時の後始末
        /// </summary>
        private void prepareNextFileDownload()
        {
            // DownloadFileIndex starts at 0 in parse_FileListResponse, where the first file was
            // requested, so after the increment it points at the file to fetch next.
            this.DownloadFileIndex++;
            // The percentage sent with each request is (index + 1) / count * 100, truncated to
            // int. With 3 files it reports 33, 66 and 100 as files 1, 2 and 3 are requested, so
            // 100 means the last file has started, not finished. The free-space check is repeated
            // before every further file against the threshold computed from the whole list.
            if (this.DownloadFileIndex < this.FileInfoList.Length)
            {
                // ディスク容量チェック
                bool checkDrive = CheckDriveEmptySpace(this.TemporaryDirectoryPath);
                if (!checkDrive)
                {
                    this.RMIOperationDataDownloadResult.Result = RMIOperationDataDownloadResultModel.ResultKind.NoDriveEmpty;
                    this.IsFinish = true;
                    return;
                }

                // ファイルをダウンロード
                this._httpClient.GetFile(_httpFileDirectory, this.FileInfoList[this.DownloadFileIndex].Name);

                // 進捗通知にファイルダウンロード中を設定する
                this.ProgressChanged((int)((double)(this.DownloadFileIndex + 1) / this.FileInfoList.Length * 100), new RMIOperationDataDownloadProgressModel(RMIOperationDataDownloadProgressModel.ProgressKind.FileDownloading, this.FileInfoList[this.DownloadFileIndex].Name));

                // この場合は状態は変わらない
            }
            else
            {
                // ファイル圧縮
                MakeOutputMTDSFile();
                // zipを作成した後、テンポラリを削除
                System.IO.Directory.Delete(this.TemporaryDirectoryPath, true);
                // The output zip is written and the temporary directory deleted before this flag
                // is set. No Result kind is assigned on this path, so the caller sees the value
                // the result model was created with.
                this.IsFinish = true;
            }

        }

        /// <summary>
        /// RMI出力状態チェックXMLの送信
        /// </summary>
        private void sendXml_RMIDataWriteMonitorRequest()
        {
            // 書き込み監視Pollingタイマを停止する
            this.OrderRMIWriteMonitorPollingTimer.Stop();

            // 稼働データ出力完了チェックXMLを作成する
            string requestXML = MainteXMLCreator.GetRMIDataWriteMonitorRequrestXML();

            // XMLを送信する
            this._httpClient.SendXml(requestXML);

            // タイムアウトタイマを開始する
            this.CommTimeoutTimer.Start();

            // 進捗通知に稼働データ出力完了チェックXML応答待ちを設定する
            this.ProgressChanged(-1, new RMIOperationDataDownloadProgressModel(RMIOperationDataDownloadProgressModel.ProgressKind.OrderRMIWriteMonitorResWaiting, null));

            // 状態を稼働データ出力完了チェック応答待ちに変更する
            this.State = RMIOperationDataDownloadState.s05_OrderRMIWriteMonitorResWaiting;

        }
        #endregion

        #region RMI

        /// <summary>
        /// G-50が稼働データ出力可能かどうかの判定
        /// </summary>
        /// <param name="systemDataValue">システム情報</param>
        /// <returns>判定値(true=稼働データ出力可能, false=稼働データ出力不可)</returns>
        private static bool IsValidCentralizedController(SystemDataValueModel systemDataValue)
        {
            // Switch on a string uses exact, case-sensitive comparison. Only the three listed
            // Model values return true, and any other value, including null, falls through to
            // false.
            switch (systemDataValue.Model)
            {
                case "G-50":
                case "LSC V2.0":
                case "LSC V1.3":
                    return true;

                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// 稼働データ集約可能な時刻かどうかの判定
        /// </summary>
        /// <param name="datetime">時刻</param>
        /// <returns>判定値(true=稼働データ集約可能、false=稼働データ集約不可)</returns>
        private static bool IsValidDatetime(DateTime datetime)
        {
            // 集約不可区間
            //    23:20:00以上        時刻NG
            //    0:20:00以下         時刻NG
            //    上記以外            時刻OK

            var beforESC_DateTime = new DateTime(datetime.Year, datetime.Month, datetime.Day, 23, 20, 0);
            // Both cut-offs are built on the same calendar day as the input, so only the time of
            // day matters. Here 23:19:59 passes and 23:20:00 fails.
            if (DateTime.Compare(datetime, beforESC_DateTime) >= 0)
            {
                return false;
            }

            var afterESC_DateTime = new DateTime(datetime.Year, datetime.Month, datetime.Day, 0, 20, 0);
            // This test is inclusive too, so 0:20:00 fails and 0:20:01 passes. Together the two
            // tests reject every time from 23:20:00 through midnight to 0:20:00.
            if (DateTime.Compare(datetime, afterESC_DateTime) <= 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ファイルリストを取得する
        /// </summary>
        /// <param name="fileInfoString">ファイル情報の文字列</param>
        /// <returns>ファイルリスト</returns>
        private FileInformation[] GetFileInfoList(string fileInfoString)
        {
            var fileList = new List<FileInformation>();
            // Splitting on CRLF, CR or LF parses listings with any of these line endings the same
            // way. Empty pieces simply fail the line pattern.
            string[] fileInfoList = Regex.Split(fileInfoString, "\r\n|\r|\n");
            foreach (string fileInfo in fileInfoList)
            {
                // Lines without the size-space-name form give null and are skipped. Names that
                // match none of the ValidFileNameList patterns are dropped as well.
                FileInformation fileInformation = GetFileInfomation(fileInfo);
                if (fileInformation != null)
                {
                    if (IsDownloadingFile(fileInformation))
                    {
                        fileList.Add(fileInformation);
                    }
                }
            }
            return fileList.ToArray();
        }

        /// <summary>
        /// ファイル情報を取得する
        /// </summary>
        /// <param name="fileInfoString">ファイル情報の文字列</param>
        /// <returns>ファイル情報</returns>
        private FileInformation GetFileInfomation(string fileInfoString)
        {
            // 「{ファイルサイズ} {ファイル名}」の形式でマッチング
            Match fileInfoMatch = this.FileListRegex.Match(fileInfoString);
            // The whole line must be digits, one space, then at least one character. For example,
            // '2048 a_0001.csv' gives size 2048 and name 'a_0001.csv', while a header line or a
            // line with a leading space returns null.
            if (!fileInfoMatch.Success)
            {
                return null;
            }

            // Name takes everything after the first space, so a name that itself contains spaces
            // stays whole.
            return new FileInformation(long.Parse(fileInfoMatch.Groups["FileSize"].Value), fileInfoMatch.Groups["FileName"].Value);
        }

        /// <summary>
        /// 処理対象ファイルかどうかを判定する
        /// </summary>
        /// <param name="fileInformation">ファイル情報</param>
        /// <returns>判定値（true=対象、false=非対象）</returns>
        private bool IsDownloadingFile(FileInformation fileInformation)
        {
            foreach (var validFileName in this.ValidFileNameList)
            {
                // Each pattern is anchored at both ends and matched ignoring case. 'A_1.CSV' is
                // accepted, while 'xa_1.csv' and 'a_1.csv.bak' are not.
                if (Regex.IsMatch(fileInformation.Name, validFileName, RegexOptions.IgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 処理対象ファイルリストの合計サイズを取得する
        /// </summary>
        /// <param name="fileInformationList">ファイル情報リスト</param>
        /// <returns>合計サイズ</returns>
        private long GetDownloadFilesSize(FileInformation[] fileInformationList)
        {
            // Sizes come from the listing as reported, and the total is used only to build the
            // free-space threshold.
            long totalSize = 0;
            foreach (var fileInfo in fileInformationList)
            {
                totalSize += fileInfo.Size;
            }

            return totalSize;
        }

        /// <summary>
        /// ディスク容量をチェックする
        /// </summary>
        /// <param name="path">チェック対象のパス</param>
        /// <returns>判定値（true=オッケー、false=容量不足）</returns>
        private bool CheckDriveEmptySpace(string path)
        {
            // Only the first character of the path is looked at. A path such as 'C:\work' yields
            // 'C', which DriveInfo accepts as a drive name.
            string driveLetter = path.Substring(0, 1);
            // A path that starts with anything but a letter, such as a UNC path beginning with a
            // backslash, skips the check and counts as having enough space.
            if (!Regex.IsMatch(driveLetter, @"^[a-zA-Z]$"))
            {
                // アルファベット以外の時はドライブで始まるパスではないのでチェックしない
                return true;
            }

            // AvailableFreeSpace is the space available to the current user, which can be less
            // than the drive's total free space.
            System.IO.DriveInfo drv = new System.IO.DriveInfo(driveLetter);
            // The comparison is strictly less than, so free space exactly equal to the threshold
            // is accepted.
            if (drv.AvailableFreeSpace < this.DriveEmptySpaceThreshold)
            {
                // 足りない
                return false;
            }

            return true;
        }

        /// <summary>
        /// MTDSファイルを作成する
        /// </summary>
        private void MakeOutputMTDSFile()
        {
            // テンポラリディレクトリがある前提
            
            // 選択した保存先ファイルパス
            string zipTargetFile = this.OutputMTDSFilePath;

            // ダウンロードしたテンポラリディレクトリ
            string zipInFile = this.TemporaryDirectoryPath;

            // mtdsファイルに圧縮する処理
            using (ZipFile zip = new ZipFile())
            {
                // ProvisionalAlternateEncodingを指定しないとファイル名が日本語だと扱えない
                zip.ProvisionalAlternateEncoding = System.Text.Encoding.GetEncoding("Shift_JIS");
                // 最圧縮
                zip.CompressionLevel = CompressionLevel.BestCompression;
                // ファイル内でエラーになった場合はそのファイルをスキップ
                zip.ZipErrorAction = ZipErrorAction.Skip;
                // パスワード（設定ファイルに無ければ既定値）
                zip.Password = new IniFileAccessManager(Common.DefineData.iniFilePath).GetString("RMI_OPERATION_DATA_SECTION", "MTDS_PASSWORD_KEY", "31@m2er27Wq6@1$USBRefresh");
                // 圧縮先（選択した保存先ファイル）に入力元ディレクトリを追加
                zip.AddDirectory(zipInFile);
                // ファイル保存
                zip.Save(zipTargetFile);
            }
        }

        #endregion
    }
}
