/*
 * Polls monitored devices on a background thread and hands each cycle's replies back to the
 * creating thread. Setting copies the caller's MonitorCommandSet array, whose objects stay shared,
 * and starts one of three loops by connection type: the converter loop queues requests on
 * MonitorManagerTxThread and reads replies from IMnet, the G50 loop fills entries from the
 * device-side operation monitor's callback, and the NextGenSC loop sends a precomputed request
 * list and waits on TxCommandResponseMethod. Replies land in each entry's RxCommand and
 * RxDateTime, matched against prefixes kept in RxCommandPlace. Events are posted through the
 * AsyncOperation captured at construction; Setting must run before Close, Continue or NextCycle.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.ComponentModel;

using Selvaro.Framework.CommunicationEngine.G50Xml;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
using Selvaro.Framework.CommunicationEngine.Mnet;

using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperateMode;
using MnetCommon = Selvaro.Framework.CommunicationEngine.Kernel.Mnet.MnetCommon;

namespace Selvaro.Framework.CommunicationEngine.Mnet
{
    /// <summary>
    /// モニタマネージャー、ソックスモニタリング用スレッドクラスです。<br/>
    /// I/F機器と本クラスは同期を取らないため、マルチスレッド環境仕様となります。
    /// </summary>
    internal class MonitorManagerMonitorThread
    {
        /// <summary>
        /// 1送受信セッションで使用する最大ユニット枠
        /// </summary>
        private const int MON_SESSION_UNIT_NUM = 5;

        /// <summary>
        /// 本社機一括モニタ集計タイムアウト時間(単位[msec] : 3000msec = 3sec)
        /// </summary>
        private const int MON_COLLECT_LUMPMON_SEC = 3000;

        /// <summary>
        /// MN-C本体のデバイスポート更新時間(単位[msec] : 3000msec = 3sec)
        /// </summary>
        private const int MON_MNC_PORT_REFRESH_TIME = 3000;

        /// <summary>
        /// MN-C本体のデバイスポート更新周期
        /// </summary>
        private const int MON_MNC_PORT_REFRESH_CYCLE_COUNT = 60;

        /// <summary>
        /// MN-C本体への一括モニタ用最大応答待ち時間(単位[msec] : 15000msec = 15sec)
        /// </summary>
        private const int MON_MNC_LUMPMON_TIMEOUT_TIME = 15000;

        /// <summary>
        /// デバイスポートのアドレス最大数
        /// </summary>
        private const int BUF_ADDRESS_MAX = 256;

        /// <summary>
        /// 接続型Visualループを考慮してのCPU負荷軽減時間
        /// </summary>
        private const int SEND_COMMAND_SPAN = 2;

        /// <summary>
        /// モニタリング用スレッドオブジェクト
        /// </summary>
        private Thread _monitorThread = null;

        /// <summary>
        /// モニタリングスレッド終了フラグ
        /// </summary>
        private bool _isCloseFlag = false;

        /// <summary>
        /// モニタリングスレッド一時停止フラグ
        /// </summary>
        private bool _isPausedFlag = false;

        /// <summary>
        /// 一時停止通達直後の停止フラグ
        /// </summary>
        private bool _isForcedFlag = false;

        /// <summary>
        /// メインスレッドとの同期用オブジェクト
        /// </summary>
        private AsyncOperation _ao = null;

        /// <summary>
        /// スレッド終了シグナル用イベント
        /// </summary>
        private ManualResetEvent _pauseWaitEvents;

        /// <summary>
        /// スレッド進行用イベント
        /// </summary>
        private ManualResetEvent _dispWaitEvents;

        /// <summary>
        /// Mnetオブジェクト
        /// </summary>
        private IMnet _mnet;

        /// <summary>
        /// G50Xmlオブジェクト
        /// </summary>
        private IXmlManager _xmlMng;

        /// <summary>
        /// G50オペレーションモニタオブジェクト
        /// </summary>
        private IG50OperationMonitor _g50OperationMonitor;

        /// <summary>
        /// 送信用スレッドクラス
        /// </summary>
        private MonitorManagerTxThread _txThreadObject;

        /// <summary>
        /// 新規モニタリングサイクルかを示すフラグ(MN-G50用)
        /// </summary>
        private bool _isNewMonitor;

        /// <summary>
        /// モニタリングバッファ設定済みかを示すフラグ(MN-G50用)
        /// </summary>
        private bool _isSetMonitorBuffer;

        /// <summary>
        /// モニタマネージャからセットされるモニタリングバッファ
        /// </summary>
        private MonitorCommandSet[] _monitorSourceBuffer;

        /// <summary>
        /// 最後にモニタリングを実施した時刻(ＧＭＴ時間)
        /// </summary>
        private DateTime _txDateTime;

        /// <summary>
        /// モニタリングを実施した見積の上限時刻(ＧＭＴ時間)
        /// </summary>
        private DateTime _monLimitTime;

        /// <summary>
        /// 最後にモニタリングを実施した時刻(ＧＭＴ時間)
        /// </summary>
        private DateTime _lastMonTime;

        /// <summary>
        /// モニタリング間隔
        /// </summary>
        private int _monitorInterval;

        /// <summary>
        /// モニタリング結果表示用の余裕時間
        /// </summary>
        private int _monitorDispTime;

        /// <summary>
        /// 本社機一括モニタと通常モニタを行うクラスのリスト
        /// </summary>
        private List<MonitorCommandSet> _lumpMonitorCommandSet;
        /// <summary>
        /// Entries polled command by command; the converter and NextGenSC loops put here each
        /// source entry whose UseLumpMonitorUnit is false, while _lumpMonitorCommandSet takes the
        /// rest. The G50 loop uses neither list and works on _monitorSourceBuffer directly.
        /// </summary>
        private List<MonitorCommandSet> _monitorCommandSet;

        /// <summary>
        /// ソックスモニタリング自動リトライを実行するか判定するフラグ
        /// </summary>
        private bool _isAutoCycle;

        /// <summary>
        /// 通常モニタリングが終了済みかを示すフラグ
        /// </summary>
        private bool _isMonitorAllCompleted;

        /// <summary>
        /// 本社機一括モニタリングが終了済みかを示すフラグ
        /// </summary>
        private bool _isLumpMonitorAllCompleted;

        /// <summary>
        /// モニタリングを実行したサイクル数(MN-C専用)
        /// </summary>
        private int _monitorCycleNumber;

        /// <summary>
        /// Maps the address of each normal entry to its position in _monitorCommandSet; the
        /// converter loop fills it while splitting the source buffer, and the NextGenSC loop leaves
        /// it empty.
        /// </summary>
        private System.Collections.Hashtable _monitorCommandSetAddressList;

        /// <summary>
        /// 受信待機用イベント
        /// </summary>
        private ManualResetEvent _rcvWaitEvents;

        /// <summary>
        /// 受信した各ユニットの応答データ
        /// </summary>
        private CommandSet _rcvCommandList;

        /// <summary>
        /// 最新モニタリング開始時刻(TickTime値)
        /// </summary>
        private int _lastMonitorCycleStartTime = 0;

        /// <summary>
        /// 最新モニタリング送信時刻(TickTime値)
        /// </summary>
        private int _lastMonitorCommandTxTime = 0;

        /// <summary>
        /// 最新モニタリング受信時刻(TickTime値)
        /// </summary>
        private int _lastMonitorCommandRxTime = 0;

        /// <summary>
        /// 最新モニタリングユニット情報更新時間(TickTime値)
        /// </summary>
        private int _lastMonitorG50RefreshTime = 0;

        /// <summary>
        /// 実モニタリング間隔
        /// </summary>
        public int ActualMonitorInterval { get; private set; }

        /// <summary>
        /// 接続対象区分
        /// </summary>
        private ConnectDeviceType _conType;

        /// <summary>
        /// ログ出力クラス
        /// </summary>
        private ILogOutput _comLog;

        /// <summary>
        /// デバイスリセット対象判定
        /// </summary>
        private bool _isAlreadyReset = false;

        /// <summary>
        /// 送信間隔判定用構造体
        /// </summary>
        private class TxCheckInfo
        {
            /// <summary>
            /// モニタリング情報
            /// </summary>
            public TxBufferInfo TxBufferInfoData;

            /// <summary>
            /// 前回送信日時
            /// </summary>
            public DateTime LastSendDateTime;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public TxCheckInfo(TxBufferInfo txBufferInfoData, DateTime lastSendDateTime)
            {

                // Pairs a queued request with the time it was built; CheckTxAdr compares the pair
                // stored for an address with a new one to decide whether to resend.
                TxBufferInfoData = txBufferInfoData;
                LastSendDateTime = lastSendDateTime;
            }
        }

        /// <summary>
        /// 送信間隔判定構造体配列
        /// </summary>
        private TxCheckInfo[] _lastTxList;

        /// <summary>
        /// デバイス初期化判定
        /// </summary>
        private bool _isDeviceReset = false;

        /// <summary>
        /// モニタリング間隔
        /// </summary>
        public int MonitorInterval
        {
            set
            {
                // Write-only; the loops read _monitorInterval at every timing check, so a new
                // value affects the next comparison. The NextGenSC loop replaces it once with its
                // own computed interval before its first cycle.
                _monitorInterval = value;
            }
        }

        /// <summary>
        /// 一括モニタの送信間隔秒数
        /// </summary>
        private static readonly decimal LUMP_COMMAND_SPAN = 0.2M;
        /// <summary>
        /// 通常モニタの送信間隔秒数
        /// </summary>
        private static readonly decimal NORMAL_COMMAND_SPAN = 0.6M;

        /// <summary>
        /// 一時停止用イベントハンドラ
        /// </summary>
        public event MonitorCycleCompletedHandler OnMonitorCycleCompleted;

        /// <summary>
        /// 一時停止要請用イベントハンドラ
        /// </summary>
        public event MonitorPausedHandler OnMonitorPaused;

        /// <summary>
        /// モニタリング開始用イベントハンドラ
        /// </summary>
        public event MonitorCycleStartedHandler OnMonitorCycleStarted;

        /// <summary>
        /// 自オブジェクトが保有する通信エンジンの送信用オブジェクト
        /// </summary>
        private MainteToolNetLibrary _mtNetPack;

        /// <summary>
        /// 最新モニタリングデータ更新間隔
        /// </summary>
        private int MON_G50_REFRESH_INT = 7200000; // 2時間

        /// <summary>
        /// モニタリングタイムアウト時間
        /// </summary>
        private int MON_G50_MONITOR_MAX = 10800000; // 3時間

        /// <summary>
        /// モニタリング用スレッドのコンストラクタです。
        /// </summary>
        /// <param name="txThreadObject">送信用スレッドオブジェクト</param>
        /// <param name="mnetInstance">Mnetオブジェクト</param>
        /// <param name="xmlMng">Xmlオブジェクト</param>
        /// <param name="conType">接続対象区分</param>
        public MonitorManagerMonitorThread(MonitorManagerTxThread txThreadObject, IMnet mnetInstance, IXmlManager xmlMng, ConnectDeviceType conType, System.Globalization.CultureInfo mainThreadCulture, MainteToolNetLibrary mtNetPack)
        {
            // These affect the thread that runs the constructor; the monitor thread itself is
            // created later, in Setting.
            Thread.CurrentThread.CurrentCulture = mainThreadCulture;
            Thread.CurrentThread.CurrentUICulture = mainThreadCulture;

            _mtNetPack = mtNetPack;
            _comLog = LogManager.GetLogOutputInstance(LogType.Communication);
            _isCloseFlag = false;
            _mnet = mnetInstance;
            _xmlMng = xmlMng;
            _txThreadObject = txThreadObject;
            _conType = conType;
            // The G50 loop calls through _g50OperationMonitor, so that path needs an Mnet instance
            // implementing IG50OperationMonitor; for other instances the field stays null.
            if (mnetInstance is IG50OperationMonitor)
            {
                _g50OperationMonitor = (IG50OperationMonitor)mnetInstance;
            }
            // Captures the synchronization context current on the constructing thread. The
            // cycle-started, cycle-completed and paused events are raised by handlers posted
            // through this object, so subscribers run on that context rather than on the monitor
            // thread.
            _ao = AsyncOperationManager.CreateOperation(this);

            _lumpMonitorCommandSet = new List<MonitorCommandSet>();
            _monitorCommandSet = new List<MonitorCommandSet>();
            // Initial capacity for one entry per possible address, 0 through BUF_ADDRESS_MAX, plus
            // one.
            _monitorCommandSetAddressList = new Hashtable(BUF_ADDRESS_MAX + 1);

            // Default of 60000 ms until Setting supplies the caller's interval.
            _monitorInterval = 60000;
            _isDeviceReset = false;
        }

        /// <summary>
        /// モニタリングスレッドの基本設定をします。
        /// </summary>
        /// <param name="monitorBuffer">モニタリング対象情報</param>
        /// <param name="monitorInterval">モニタリング間隔</param>
        /// <param name="autoCycle">モニタリング自動間隔ありなし</param>
        /// <param name="completedHandler">モニタリングサイクル終了時に発生するイベントハンドラ</param>
        /// <param name="startedHandler">モニタリングサイクル開始時に発生するイベントハンドラ</param>
        internal void Setting(MonitorCommandSet[] monitorBuffer, int monitorInterval, bool autoCycle, MonitorCycleCompletedHandler completedHandler, MonitorCycleStartedHandler startedHandler)
        {

            // Array.Clone copies the array but not the MonitorCommandSet objects, so the replies
            // and times the loops write into the entries are visible through the caller's array as
            // well.
            _monitorSourceBuffer = (MonitorCommandSet[])monitorBuffer.Clone();
            _monitorInterval = monitorInterval;
            _isAutoCycle = autoCycle;
            // Handlers are added with +=, so each call adds another subscription rather than
            // replacing earlier ones.
            OnMonitorCycleCompleted += completedHandler;
            OnMonitorCycleStarted += startedHandler;
            this.ActualMonitorInterval = monitorInterval;
            // Margin in ms kept free at the end of each interval: sending stops once the cycle has
            // run the interval minus this value. With a 60000 ms interval, sends stop at 59000 ms
            // and the last 1000 ms are spent waiting for the next cycle start.
            _monitorDispTime = 1000;

            // 接続機器の種類に応じた挙動
            _pauseWaitEvents = new ManualResetEvent(true);
            // The pause event starts signaled so a wait on it passes through; the display event
            // starts unsignaled and is set by NextCycle or Close, and the converter and NextGenSC
            // loops replace it with a new unsignaled one at each cycle start.
            _dispWaitEvents = new ManualResetEvent(false);

            _monitorCycleNumber = 0;

            // MnConverter runs the converter loop; G50 runs the NextGenSC loop when the operating
            // mode reports G50 over LAN with HTTPS, otherwise the G50 loop.
            switch (_conType)
            {
                case ConnectDeviceType.MnConverter:
                    {
                        _monitorThread = new Thread(MonitorThreadMethodSpreadSM);
                        break;
                    }
                case ConnectDeviceType.G50:
                    {
                        // NextGenSC_G50LANorHTTPS の時
                        if (_mtNetPack.OpeMode.IsG50LanAndHTTPS)
                        {
                            _monitorThread = new Thread(MonitorThreadMethodNextGenSC);
                        }
                        else
                        {
                            _monitorThread = new Thread(MonitorThreadMethodG50);

                        }
                        break;
                    }
                default:
                    {
                        _monitorThread = null;
                        break;
                    }
            }
            // A background thread does not keep the process running on exit; monitoring begins as
            // soon as Start returns, with the handlers added above already in place.
            _monitorThread.IsBackground = true;
            _monitorThread.Start();
        }

        /// <summary>
        /// モニタリングスレッドを終了します。
        /// </summary>
        internal void Close()
        {
            // Sets the flag first, then signals both events so a loop blocked in its pause wait
            // wakes and sees the flag. Join then blocks the caller until the loop returns, which
            // for the converter and NextGenSC loops includes a 3000 ms sleep and clearing receive
            // buffers for 256 addresses, and for the G50 loop stopping the device-side monitor.
            _isCloseFlag = true;
            _dispWaitEvents.Set();
            _pauseWaitEvents.Set();
            _monitorThread.Join();
        }

        /// <summary>
        /// モニタリングスレッドの一時停止をスレッド外部からから要請する時に使用するメソッドです。
        /// </summary>
        /// <param name="pausedHandler">スレッド一時停止確認用イベントハンドラ</param>
        /// <param name="forcedPause">次の送受信処理間隔を待たずに即時中断するか</param>
        internal void RequestPausing(MonitorPausedHandler pausedHandler, bool forcedPause = false)
        {
            // A non-null OnMonitorPaused is what the loops read as a pending pause request.
            // Replacing _pauseWaitEvents with an unsignaled event makes the converter and
            // NextGenSC loops block after they post the paused event. When a pause is already in
            // effect the handler is called at once on the caller's thread instead.
            if (!_isPausedFlag)
            {
                // With a forced pause the converter send loops leave at their next check and the
                // cycle-completed event is not posted for that cycle; without it the current cycle
                // finishes first.
                _isForcedFlag = forcedPause;
                OnMonitorPaused += pausedHandler;
                _pauseWaitEvents = new ManualResetEvent(false);
            }
            else
            {
                if (pausedHandler != null)
                {
                    pausedHandler(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// モニタリングスレッドの継続をスレッド外部から通達します。
        /// </summary>
        internal void Continue()
        {
            // The current event is set before it is replaced so a loop already waiting on this
            // instance wakes; the new event starts signaled so later waits pass. Clearing
            // OnMonitorPaused ends the pause request the loops test, and clearing the flag lets
            // the next RequestPausing take effect instead of answering at once.
            _pauseWaitEvents.Set();
            _pauseWaitEvents = new ManualResetEvent(true);
            OnMonitorPaused = null;
            _isPausedFlag = false;
        }

        /// <summary>
        /// スレッドの進行をスレッド外部から通達します。
        /// </summary>
        internal void NextCycle()
        {
            // Signals the display event of the current cycle; the loops create a fresh unsignaled
            // one when the next cycle starts.
            _dispWaitEvents.Set();
        }


        /// <summary>
        /// スレッドのメインメソッドです。
        /// </summary>
        private void MonitorThreadMethodSpreadSM()
        {
            // XMLデータをもとに対象機器にモニタリングリクエストを投げ、対象機器から応答を受け、XMLデータにデータを格納する繰り返し処理

            int addressIndex = 0;

            // Splits the entries into bulk and normal lists. RxCommand arrives holding the
            // expected reply prefixes; they are copied into RxCommandPlace because RxCommand is
            // overwritten with actual replies every cycle and matching uses StartsWith against
            // these prefixes.
            foreach (MonitorCommandSet monitorData in _monitorSourceBuffer)
            {
                if (monitorData.UseLumpMonitorUnit)
                {
                    // 一括モニタ対象機器はそれ専用のクラスで管理する
                    monitorData.TxDateTime = new DateTime[monitorData.TxCommand.Length];
                    // RxDateTime is not allocated for bulk entries here; LumpMonitorMnCsm
                    // allocates it at the start of each cycle.
                    monitorData.RxCommandPlace = (string[])monitorData.RxCommand.Clone();
                    _lumpMonitorCommandSet.Add(monitorData);
                }
                else
                {
                    monitorData.TxDateTime = new DateTime[monitorData.TxCommand.Length];
                    monitorData.RxCommandPlace = (string[])monitorData.RxCommand.Clone();
                    monitorData.RxDateTime = new DateTime[monitorData.TxCommand.Length];
                    _monitorCommandSet.Add(monitorData);
                    // Hashtable.Add throws ArgumentException for a key already present, so two
                    // normal entries with the same address end the thread here, before any cycle
                    // runs.
                    _monitorCommandSetAddressList.Add(monitorData.Address, addressIndex);

                    addressIndex++;
                }
            }

            // 送受時の便宜用TxCheckInfo構造配列を作成
            this._lastTxList = new TxCheckInfo[BUF_ADDRESS_MAX];

            // モニタリングサイクルにかかるマージン信号を作成
            int marginSignalForMonitorCycle = OperationMonitorLibrary.MonitorCycleCoefficient(_monitorCommandSet.Sum(v => v.RxCommand.Length) + _lumpMonitorCommandSet.Sum(v => v.RxCommand.Length), _mtNetPack.MtNetMode);

            // モニタリング送信間隔の基準時刻を決定(変動しない最初の基準時刻)
            this._lastMonitorCycleStartTime = 0;
            // Set on every 60th cycle and cleared at the end of each cycle; it lets that cycle's
            // early-finish wait call Refresh on the Mnet instance.
            bool resetCheck = false;

            // _isDeviceReset asks for a device initialization at the start of the next cycle;
            // _isAlreadyReset records that the current cycle has already done one, so its own
            // failure does not request another.
            _isDeviceReset = false;
            _isAlreadyReset = false;

            // Each pass either starts a full cycle, when the time since the last cycle start has
            // reached the interval minus the 1000 ms margin, or sleeps 10 ms; the pause check at
            // the end of the pass runs in both cases.
            do
            {
                // モニタリング開始間隔待機
                if (MnetCommon.GetTickDifference(this._lastMonitorCycleStartTime) >= _monitorInterval - _monitorDispTime)
                {
                    // Spins out the remaining margin in 10 ms steps so cycles start on the
                    // interval. With a 60000 ms interval the outer test passes at 59000 ms and
                    // this loop waits until 60000 ms after the previous start.
                    while (MnetCommon.GetTickDifference(this._lastMonitorCycleStartTime) < _monitorInterval)
                    {
                        Thread.Sleep(10);
                    }
                    _dispWaitEvents = new ManualResetEvent(false);

                    // モニタリング間隔調整用基準時刻を更新
                    this._lastMonitorCycleStartTime = MnetCommon.GetTickTime();
                    // Posts the cycle-started event with the current interval in ms, before any
                    // request of the cycle is queued.
                    _ao.Post(_monitorIntervalProgressHandler, _monitorInterval);

                    // 最終のモニタリング送信時刻を初期化
                    _txDateTime = new DateTime(2001, 1, 1);

                    // The log shows a 1-based cycle number; _monitorCycleNumber itself counts from
                    // 0.
                    _comLog.OutputLog(string.Format(CH.OpeLog_572_devicePollingStart, _monitorCycleNumber + 1, _monitorInterval));

                    // cycle 中継機リセット
                    if (_isDeviceReset)
                    {
                        // A failed initialization is written to Trace and the cycle carries on;
                        // the finally block clears the request and marks this cycle as having
                        // reset, so if it also gets no reply it does not ask again. A reset can
                        // therefore follow at most every second cycle: cycle 5 fails and asks,
                        // cycle 6 resets and fails without asking, cycle 7 may ask again.
                        try
                        {
                            _mnet.InitializeDevice();
                        }
                        catch (Exception ex)
                        {
                            Trace.WriteLine(ex.Message);
                        }
                        finally
                        {
                            _isDeviceReset = false;
                            _isAlreadyReset = true;
                        }
                    }

                    // 編集したモニタリングデータを送受処理に記録
                    try
                    {
                        // Bulk requests go first, then the collection pass for missing bulk
                        // replies, then the normal per-command polling. An exception in any of
                        // them skips the remaining steps; it is written to Trace and the cycle
                        // still reaches the completion and timing steps below.
                        LumpMonitorMnCsm();
                        LumpMonitorReceiveMnCsm();
                        MonitorMnCsm(marginSignalForMonitorCycle);
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine(ex.Message);
                    }

                    // The completion event carries the shared source entries and _txDateTime, the
                    // time of the cycle's first send, or the 2001-01-01 marker when nothing was
                    // sent. It is skipped when closing and when a forced pause is pending.
                    if ((OnMonitorCycleCompleted != null) && (!_isCloseFlag))
                    {
                        if ((OnMonitorPaused == null) || (!_isForcedFlag))
                        {
                            MonitorCycleCompletedArgs monArgs;
                            monArgs = new MonitorCycleCompletedArgs(_monitorSourceBuffer, _txDateTime);
                            _ao.Post(_monitorCycleCompletedHandler, monArgs);
                        }
                    }

                    // 一定サイクルでデバイスポートを更新する(MN-Cの消費電流対策)
                    if ((_monitorCycleNumber != 0) && ((_monitorCycleNumber % MON_MNC_PORT_REFRESH_CYCLE_COUNT) == 0))
                    {
                        // With a count of 60 this fires on cycles 60, 120, 180 and so on; cycle 0
                        // is excluded by the first test.
                        resetCheck = true;
                    }

                    // 規定時間より送受処理が早く上がってきた場合は、ここで調節の待機処理
                    int waitMonitorInvertal = _monitorInterval - MnetCommon.GetTickDifference(this._lastMonitorCycleStartTime);
                    // Remaining time is the interval minus the time spent so far. The wait below
                    // is used only when both the bulk and normal passes finished; an incomplete
                    // cycle goes to the else branch, which can request a reset and lengthen the
                    // interval.
                    if ((waitMonitorInvertal > 0) && _isMonitorAllCompleted && _isLumpMonitorAllCompleted)
                    {
                        // 3秒以上モニタ間隔に余裕がある場合は、次の通Cmd送信までの時間を確保するために、MnCの演算バッファ等を開放
                        if (waitMonitorInvertal > MON_MNC_PORT_REFRESH_TIME)
                        {
                            // Flushing the log and the optional Refresh happen only when more than
                            // 3000 ms remain; the remainder is recomputed afterwards because these
                            // calls use part of it.
                            _comLog.ForceOutputLog();
                            if (resetCheck)
                            {
                                _mnet.Refresh();
                            }
                            waitMonitorInvertal = _monitorInterval - MnetCommon.GetTickDifference(this._lastMonitorCycleStartTime);
                        }

                        if (waitMonitorInvertal > 0)
                        {
                            // Waits until the interval minus the margin so the top of the loop
                            // spends the final 1000 ms; a pause request or Close ends the wait
                            // early so they are handled without waiting out the interval.
                            while (MnetCommon.GetTickDifference(this._lastMonitorCycleStartTime) <= _monitorInterval - _monitorDispTime)
                            {
                                if ((OnMonitorPaused != null) || (_isCloseFlag))
                                {
                                    break;
                                }
                                Thread.Sleep(10);
                            }
                        }
                    }
                    else // 時間内に受信データが取得できずにモニタ処理を終了できなかった場合
                    {
                        // 応答が一切ない場合は、次のサイクル開始時に中継機リセットを行う
                        if (!_isAlreadyReset)
                        {
                            // CheckResetEnable returns true only when not a single slot in either
                            // list holds a reply starting with its expected prefix, so a partly
                            // answering network does not trigger a reset.
                            _isDeviceReset = CheckResetEnable();
                        }
                        else
                        {
                            _isDeviceReset = false;
                        }

                        // モニタリング自動間隔が有効な場合は、モニタリング間隔を延長する
                        if (_isAutoCycle)
                        {
                            // With auto cycle on, each incomplete cycle adds 1000 ms: 60000
                            // becomes 61000 after one such cycle and 62000 after two.
                            // ActualMonitorInterval keeps the value set in Setting.
                            _monitorInterval += 1000;
                        }
                    }

                    resetCheck = false;
                    _isAlreadyReset = false;
                    // Counts completed cycles, used for the log numbering and the refresh every 60
                    // cycles.
                    _monitorCycleNumber++;
                }
                else
                {
                    // 残余時間を速やかに演算するために10ms以下でスリープ
                    Thread.Sleep(10);
                }

                // 一時停止確認用メソッドを実行する前に2秒待つことで、送受旧データキャンセルまでの時間を確保しようとしているが、不可能な場合も考えられる・・・
                if ((OnMonitorPaused != null) && (!_isCloseFlag))
                {
                    // Runs on a pass where a pause was requested, whether or not a cycle ran. The
                    // 2000 ms sleep and the buffer clearing come before the paused event is
                    // posted, so replies already on their way are discarded rather than read after
                    // Continue.
                    Thread.Sleep(2000);

                    // 一時停止に入っても即サイクルを復活してしまう可能性があるため
                    foreach (MonitorCommandSet monitor in _monitorSourceBuffer)
                    {
                        _mnet.ClearRxBuffer(monitor.Address, monitor.RequestID);
                    }

                    // _isPausedFlag is set after the post; until then a second RequestPausing
                    // still adds its handler instead of being answered at once.
                    _ao.Post(_monitorPausedHandler, null);
                    _isPausedFlag = true;

                    // No timeout: the thread stays here until Continue or Close sets the event
                    // that RequestPausing installed.
                    WaitHandle.WaitAny(new WaitHandle[] { _pauseWaitEvents });
                }
            } while (!_isCloseFlag);

            // 送受側のデータキャンセルを確実に行う時間を与えるために待機。
            Thread.Sleep(MON_MNC_PORT_REFRESH_TIME);

            // バッファクリア
            string rqid = _monitorSourceBuffer[0].RequestID;
            // Clears addresses 0 through 255 with the first source entry's request ID, after the
            // 3000 ms sleep above.
            for (int i = 0; i < BUF_ADDRESS_MAX; i++)
            {
                _mnet.ClearRxBuffer(i, rqid);
            }
        }

        /// <summary>
        /// Returns false as soon as a bulk or normal slot holds a non-empty reply starting with its
        /// prefix, and true otherwise, including when both lists are empty. Null slots and the
        /// empty strings LumpMonitorMnCsm writes for missing replies both count as no reply.
        /// </summary>
        private bool CheckResetEnable()
        {
            // 一切のデバイス送受が見られない場合、強制リセットする
            foreach (MonitorCommandSet pnt in _lumpMonitorCommandSet)
            {
                for (int i = 0; i < pnt.RxCommandPlace.Length; ++i)
                {
                    string data = pnt.RxCommand[i];
                    if (data != null && data.Length > 0 && data.StartsWith(pnt.RxCommandPlace[i]))
                    {
                        // 通信間欠
                        return false;
                    }
                }
            }

            // ユニットの応答も一つもない場合も中継機リセットを行う
            foreach (MonitorCommandSet pnt in _monitorCommandSet)
            {
                for (int i = 0; i < pnt.RxCommandPlace.Length; ++i)
                {
                    string data = pnt.RxCommand[i];
                    if (data != null && data.Length > 0 && data.StartsWith(pnt.RxCommandPlace[i]))
                    {
                        // 通信間欠
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 本社機一括のモニタ処理
        /// </summary>
        private void LumpMonitorMnCsm()
        {
            int lumpMonitorCommandSetNo = 0; // 本社機モニタリングクラスのリストインデックス
            // Starts true so an empty bulk list does not hold back the converter loop's
            // early-finish wait.
            _isLumpMonitorAllCompleted = true;
            if (_lumpMonitorCommandSet.Count > 0)
            {
                _isLumpMonitorAllCompleted = false;
                foreach (MonitorCommandSet lumpMonitorCommandSet in _lumpMonitorCommandSet)
                {
                    // 本社機一括モニタの監視対象の情報を初期化
                    lumpMonitorCommandSet.IsMonitorCompleted = false;
                    // Fresh arrays each cycle, so replies from the previous cycle cannot count
                    // toward this one.
                    lumpMonitorCommandSet.NextTxDataIndex = 0;
                    lumpMonitorCommandSet.TxDateTime = new DateTime[lumpMonitorCommandSet.TxCommand.Length];
                    lumpMonitorCommandSet.RxCommand = new string[lumpMonitorCommandSet.TxCommand.Length];
                    lumpMonitorCommandSet.RxDateTime = new DateTime[lumpMonitorCommandSet.TxCommand.Length];

                    // Drops replies still queued in Mnet for this address and request ID before
                    // the new request goes out.
                    _mnet.ClearRxBuffer(lumpMonitorCommandSet.Address, lumpMonitorCommandSet.RequestID);
                }

                // One request per bulk entry, in list order, while the cycle has time left before
                // the margin; entries not reached keep null RxCommand slots and are not marked
                // complete.
                while ((lumpMonitorCommandSetNo < _lumpMonitorCommandSet.Count) && (MnetCommon.GetTickDifference(this._lastMonitorCycleStartTime) < _monitorInterval - _monitorDispTime))
                {
                    MonitorCommandSet pointer = _lumpMonitorCommandSet[lumpMonitorCommandSetNo];

                    // 本社機一括モニタの要求データを構築
                    CommandSet commands = new CommandSet { RequestID = pointer.RequestID };
                    // A single bulk request per entry, built by MnetCommandsGenerator from the
                    // entry's address, the current interval and whether the entry can tell
                    // individual responses apart.
                    commands.Commands.Add(MnetCommandsGenerator.OperationLumpMonitorReq(pointer.Address, 100, 200, _monitorInterval, pointer.CanIdentificationIndividualResponse));

                    // 本社機一括モニタの監視対象の状態をモニタリング開始に設定
                    if (_txDateTime == new DateTime(2001, 1, 1))
                    {
                        // The first send of the cycle fixes _txDateTime; later sends in the same
                        // cycle keep it because the marker has been replaced.
                        _txDateTime = DateTime.Now;
                    }

                    // 電文データを構築
                    var tmpRxCommandList = new CommandSet(new SessionInfo());
                    // Placeholder with one empty SessionInfo; if no reply arrives before the wait
                    // ends, the matching code below reads this placeholder instead of a reply kept
                    // from an earlier entry.
                    this._rcvCommandList = tmpRxCommandList;
                    // Made before queuing, as the reply can come before the wait below.
                    _rcvWaitEvents = new ManualResetEvent(false);
                    // TxCommandResponseMethod is the callback, so the transmit thread's reply ends
                    // up in _rcvCommandList and releases the wait below.
                    _txThreadObject._SetTxBuffers(new TxBufferInfo(commands, TxCommandResponseMethod, TxFunctionKind.Polling), TxPriority.High);

                    // Every slot of the entry gets the cycle's first-send time, not the moment of
                    // this particular send.
                    for (int i = 0; i < pointer.TxDateTime.Length; i++)
                    {
                        pointer.TxDateTime[i] = _txDateTime;
                    }

                    // Waits up to 15000 ms; whether the wait timed out is not checked, so the code
                    // below runs on either the reply or the placeholder.
                    WaitHandle.WaitAny(new WaitHandle[] { _rcvWaitEvents }, MON_MNC_LUMPMON_TIMEOUT_TIME);

                    // データを更新する
                    List<string> responseCmds = new List<string>();
                    // IsMonitorCompleted starts true and is cleared below as soon as one expected
                    // prefix has no matching line.
                    pointer.RxDateTime = new DateTime[pointer.RxCommand.Length];
                    pointer.IsMonitorCompleted = true;
                    CommandSet rcvcommand = this._rcvCommandList;

                    // The reply is used only when its first command was sent to this entry's
                    // address and carries a response; otherwise every slot is set to an empty
                    // string.
                    if (rcvcommand.Commands[0].SendAddress == pointer.Address && rcvcommand.Commands[0].HasResponse())
                    {
                        // Response lines containing the text of
                        // CH.MainteTool_12_dataBufAccessErrMsgStd are left out; the remaining
                        // lines are the candidates for matching.
                        for (int i = 0; i < rcvcommand.Commands[0].ResponseCommands.Count; i++)
                        {
                            // コマンドデータ 挿入処理
                            if (rcvcommand.Commands[0].ResponseCommands[i].IndexOf(CH.MainteTool_12_dataBufAccessErrMsgStd) == -1)
                            {
                                responseCmds.Add(rcvcommand.Commands[0].ResponseCommands[i]);
                            }
                        }
                        // For each expected prefix the first candidate starting with it fills the
                        // slot. With prefixes P1 and P2 and candidate lines "P2x" and "P1y", the
                        // slots become "P1y" and "P2x"; a line matching no prefix is dropped.
                        for (int i = 0; i < pointer.RxCommand.Length; i++)
                        {
                            bool isExist = false;
                            foreach (string cmd in responseCmds)
                            {
                                if (cmd.StartsWith(pointer.RxCommandPlace[i]))
                                {
                                    pointer.RxDateTime[i] = DateTime.Now;
                                    pointer.RxCommand[i] = cmd;
                                    isExist = true;
                                    break;
                                }
                            }

                            if (!isExist)
                            {
                                // A missing reply is stored as an empty string with a timestamp;
                                // LumpMonitorReceiveMnCsm later counts empty and null slots alike
                                // as still missing.
                                pointer.RxDateTime[i] = DateTime.Now;
                                pointer.RxCommand[i] = "";
                                pointer.IsMonitorCompleted = false;
                            }
                        }
                    }
                    else
                    {
                        // The completion flag keeps the value set above here;
                        // LumpMonitorReceiveMnCsm recomputes it from these empty slots when it
                        // gets time to run.
                        for (int i = 0; i < pointer.RxCommand.Length; i++)
                        {
                            pointer.RxDateTime[i] = DateTime.Now;
                            pointer.RxCommand[i] = "";
                        }
                    }

                    lumpMonitorCommandSetNo++;
                    Thread.Sleep(1);

                    // ソックスモニタの合間に全本社のモニタの終了確認をする
                    _isLumpMonitorAllCompleted = true;
                    // Recomputed after each entry so the flag reflects the whole list even when
                    // the loop stops early.
                    for (int i = 0; i < _lumpMonitorCommandSet.Count; i++)
                    {
                        if (!_lumpMonitorCommandSet[i].IsMonitorCompleted)
                        {
                            _isLumpMonitorAllCompleted = false;
                            break;
                        }
                    }

                    // Close or a forced pause stops sending to the remaining bulk entries.
                    if (_isCloseFlag || ((OnMonitorPaused != null) && (_isForcedFlag)))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 本社機一括モニタの受信処理
        /// </summary>
        private void LumpMonitorReceiveMnCsm()
        {
            // Polls Mnet directly for bulk replies still missing after LumpMonitorMnCsm, for at
            // most 3000 ms from here and no later than the cycle's interval minus the margin,
            // whichever comes first.
            _comLog.OutputLog(string.Format(CH.OpeLog_573_mnConverterStart, 100, 200));

            int rxCommandCount;
            int collectStartTime = MnetCommon.GetTickTime();
            while ((MnetCommon.GetTickDifference(this._lastMonitorCycleStartTime) < _monitorInterval - _monitorDispTime)
                && (MnetCommon.GetTickDifference(collectStartTime) < MON_COLLECT_LUMPMON_SEC))
            {
                _isLumpMonitorAllCompleted = true;
                //  本社機一括監視モニタリング情報数
                foreach (MonitorCommandSet pnt in this._lumpMonitorCommandSet)
                {
                    //  未受信コマンド数のループ
                    int count = 0;
                    // Receive is called once per missing slot on each pass. With four slots of
                    // which one is filled, three calls are made; a result counts only when the
                    // returned count is from 0 to 99998 and the text is non-empty.
                    foreach (string data in pnt.RxCommand)
                    {
                        if (data == null || data.Length <= 0)
                        {
                            count++;
                        }
                    }
                    int i = 0;
                    while (i < count)
                    {
                        string rxCmd;
                        rxCommandCount = _mnet.Receive(pnt.Address, out rxCmd, pnt.RequestID);
                        if (rxCommandCount < 99999 && rxCommandCount > -1 && rxCmd != null && rxCmd.Length > 0)
                        {
                            // No break after a match, so a line fills every slot whose prefix it
                            // starts with, and a later line with the same prefix replaces an
                            // earlier one.
                            for (int y = 0; y < pnt.RxCommand.Length; y++)
                            {
                                if (rxCmd.StartsWith(pnt.RxCommandPlace[y]))
                                {
                                    pnt.RxDateTime[y] = System.DateTime.Now;
                                    pnt.RxCommand[y] = rxCmd;
                                }
                            }
                        }
                        i++;
                        Thread.Sleep(1);
                    }
                    // An entry is complete when no slot is null or empty; the AND below makes the
                    // list complete only when every entry is.
                    pnt.IsMonitorCompleted = true;
                    foreach (string data in pnt.RxCommand)
                    {
                        if (data == null || data.Length <= 0)
                        {
                            pnt.IsMonitorCompleted = false;
                            break;
                        }
                    }
                    _isLumpMonitorAllCompleted &= pnt.IsMonitorCompleted;

                } //  foreach (MonitorCommandSet pnt in this._lumpMonitorCommandSet)

                // Stops as soon as everything is in, or on close or a forced pause; otherwise
                // sleeps 1 ms and polls again.
                if ((_isLumpMonitorAllCompleted) || (_isCloseFlag) || ((OnMonitorPaused != null) && (_isForcedFlag)))
                {
                    break;
                }

                Thread.Sleep(1);
            }

            _comLog.OutputLog(string.Format(CH.OpeLog_573_mnConverterStart, MON_COLLECT_LUMPMON_SEC, 200));
        }

        /// <summary>
        /// ソックスのモニタ処理
        /// </summary>
        /// <param name="marginSignalForMonitorCycle">モニタリングサイクルにかかるマージン信号</param>
        private void MonitorMnCsm(int marginSignalForMonitorCycle)
        {
            //  ソックスモニタリング対象機器の表示順でインデックスを取る
            int pointOrderIndex = 0;
            // Sends normal requests round robin in sessions of up to MON_SESSION_UNIT_NUM entries,
            // one command per entry per session, then reads replies for all entries before the
            // next session. deviceResetIndex is the receive-pass position and pointOrderIndex
            // carries the send position across sessions.
            int deviceResetIndex = 0;

            List<int> txAddredss = new List<int>();
            List<int> rxAddredss = new List<int>();

            // Both spans stay 0 in this method, so send and receive pacing depend on the sleeps in
            // the loops rather than on these values.
            int txCommandSpan = 0;
            int rxCommandSpan = 0;

            // Starts true so a setup without normal entries does not block the cycle's
            // early-finish wait.
            this._isMonitorAllCompleted = true;

            if (this._monitorCommandSet.Count > 0)
            {
                this._isMonitorAllCompleted = false;
                foreach (MonitorCommandSet cmdSet in this._monitorCommandSet)
                {
                    //  ソックスモニタリング対象の情報を初期化
                    cmdSet.IsMonitorCompleted = false;
                    cmdSet.NextTxDataIndex = 0;
                    cmdSet.TxDateTime = new DateTime[cmdSet.TxCommand.Length];
                    cmdSet.RxCommand = new string[cmdSet.TxCommand.Length];
                    cmdSet.RxDateTime = new DateTime[cmdSet.TxCommand.Length];

                    // Drops pending replies for the entry before this cycle's requests go out.
                    _mnet.ClearRxBuffer(cmdSet.Address, cmdSet.RequestID);
                }

                // Repeats send and receive sessions until every normal entry is complete, the
                // thread is closing, or the cycle reaches the interval minus the margin.
                while (!this._isMonitorAllCompleted && !_isCloseFlag && ((MnetCommon.GetTickDifference(this._lastMonitorCycleStartTime) < _monitorInterval - _monitorDispTime)))
                {

                    txAddredss.Clear();
                    // Counts entries visited in this session, both those sent to and those skipped
                    // as complete; the continue for an entry with no null slot does not count.
                    int txTmsCounter = 0;

                    //  1送受信セッションで使用する最大ユニット枠分の送信命令が行われるまでループ
                    while (txTmsCounter < MON_SESSION_UNIT_NUM)
                    {
                        // Wraps the send position so sessions cycle through the list. With seven
                        // entries at distinct addresses and none complete, the first session sends
                        // to entries 0 to 4 and the second to 5, 6, 0, 1 and 2.
                        if (pointOrderIndex >= _monitorCommandSet.Count)
                        {
                            pointOrderIndex = 0;
                        }

                        //  送信間隔調節
                        if (MnetCommon.GetTickDifference(this._lastMonitorCommandTxTime) >= txCommandSpan)
                        {
                            MonitorCommandSet cmdSet = _monitorCommandSet[pointOrderIndex];

                            //  送信すべき情報の状態が送信未完に設定されている場合
                            if (!cmdSet.IsMonitorCompleted)
                            {
                                //  この送信先アドレスに既に送信命令を出した場合
                                if (txAddredss.IndexOf(cmdSet.Address) != -1)
                                {
                                    // Ends the session early when the address already has a
                                    // request in this session, keeping one outstanding request per
                                    // address. The position is not advanced, so the next session
                                    // starts with this entry.
                                    break;
                                }

                                int lackDataIndex = -1;
                                //  送信すべき電文を構築
                                for (int index = 0; index < cmdSet.RxCommand.Length; index++)
                                {
                                    // Picks the first slot still null, so an entry asks for one
                                    // command per session and moves to the next only after the
                                    // receive pass fills the earlier one.
                                    if (cmdSet.RxCommand[index] == null)
                                    {
                                        lackDataIndex = index;
                                        break;
                                    }
                                }

                                if (lackDataIndex < 0)
                                {
                                    pointOrderIndex++;
                                    continue;
                                }

                                CommandSet commands = new CommandSet() { RequestID = cmdSet.RequestID };
                                // One SessionInfo carrying the address and the missing slot's
                                // command; the flag is true for the converter connection.
                                commands.Commands.Add(new SessionInfo(cmdSet.Address, cmdSet.TxCommand[lackDataIndex], (_conType == ConnectDeviceType.MnConverter)));
                                if (_txDateTime == new DateTime(2001, 1, 1))
                                {
                                    _txDateTime = DateTime.Now;
                                }

                                // 電文データを構築
                                var txBufferInfo = new TxBufferInfo(commands, null, TxFunctionKind.Transmit);
                                // No callback is given, so replies are not pushed back; the
                                // receive pass below reads them from Mnet.
                                var info = new TxCheckInfo(txBufferInfo, DateTime.Now);

                                // 前回送信情報があり、同一アドレス・同一コマンドで規定秒数以内なら送信を行わない
                                if (this.CheckTxAdr(info))
                                {
                                    // When CheckTxAdr refuses, nothing is queued but the address
                                    // is still recorded and the position advanced, so the slot
                                    // waits for a reply to the earlier identical request.
                                    this._txThreadObject._SetTxBuffers(txBufferInfo, TxPriority.High);

                                    // 送信情報を更新
                                    this._lastTxList[cmdSet.Address] = info;

                                    cmdSet.TxDateTime[lackDataIndex] = _txDateTime;
                                }

                                // 今回送信先を追加
                                txAddredss.Add(cmdSet.Address);

                                //  次回送信のためのポインタ移動
                                pointOrderIndex++;
                                //  最終送信時刻を更新
                                this._lastMonitorCommandTxTime = MnetCommon.GetTickTime();
                            }
                            else
                            {
                                pointOrderIndex++;
                            }

                            txTmsCounter++;
                        }
                        else
                        {
                            // 残余時間を速やかに演算するために10ms以下でスリープ
                            Thread.Sleep(10);
                        }
                    }       //  while (txTmsCounter < MON_SESSION_UNIT_NUM)

                    // 今回送信先一覧ほ判定用情報を複製
                    rxAddredss.Clear();
                    // The receive pass works on a copy so the send list can be cleared at the next
                    // session.
                    rxAddredss.AddRange(txAddredss);

                    //  受信処理用処理時間揺らぎ回避ループ
                    deviceResetIndex = 0;
                    // Visits every normal entry once per session, including ones not sent to in
                    // it, since their replies may still arrive from earlier sessions.
                    while (deviceResetIndex < _monitorCommandSet.Count)
                    {

                        string rxCommand = "";
                        //  受信間隔調節
                        if (MnetCommon.GetTickDifference(this._lastMonitorCommandRxTime) >= rxCommandSpan)
                        {
                            MonitorCommandSet cmdSet = _monitorCommandSet[deviceResetIndex];
                            //  モニタリング終了状態でない場合
                            if (!cmdSet.IsMonitorCompleted)
                            {
                                // 電文データ受信
                                // アドレス単位で複数の応答を受け取るようにする
                                List<string> responseCmds = new List<string>();
                                int rxCommandCount;
                                // Drains the address's pending replies: sleeps 10 ms before each
                                // Receive and continues while the returned count is from 1 to
                                // 99998. A call returning 0 with non-empty text still has its line
                                // kept before the loop ends.
                                do
                                {
                                    Thread.Sleep(10);
                                    rxCommandCount = _mnet.Receive(cmdSet.Address, out rxCommand, cmdSet.RequestID);

                                    if ((rxCommandCount < 99999) && (rxCommandCount > -1) && (rxCommand != null && rxCommand.Length > 0))
                                    {
                                        responseCmds.Add(rxCommand);
                                    }

                                } while (rxCommandCount >= 1 && rxCommandCount < 99999);

                                if (responseCmds.Count > 0)
                                {
                                    // Each line fills the first slot whose prefix it starts with;
                                    // a later line with the same prefix replaces the earlier one.
                                    string[] boundCmds = (string[])responseCmds.ToArray().Clone();
                                    for (int i = 0; i < boundCmds.Length; i++)
                                    {
                                        for (int y = 0; y < cmdSet.RxCommand.Length; y++)
                                        {
                                            if (boundCmds[i].StartsWith(cmdSet.RxCommandPlace[y]))
                                            {
                                                cmdSet.RxCommand[y] = boundCmds[i];
                                                cmdSet.RxDateTime[y] = DateTime.Now;

                                                break;
                                            }
                                        }
                                    }
                                }

                                // 全コマンドの応答を受信したかを判定する
                                bool monComp = true;
                                // Only null marks a missing slot here, since this path writes
                                // slots only with non-empty lines.
                                foreach (string str in cmdSet.RxCommand)
                                {
                                    if (str == null)
                                    {
                                        monComp = false;
                                        break;
                                    }
                                }

                                cmdSet.IsMonitorCompleted = monComp;

                                //最終受信時刻を更新
                                this._lastMonitorCommandRxTime = MnetCommon.GetTickTime();
                            }


                            deviceResetIndex++;
                        }
                        else
                        {
                            // 残余時間を速やかに演算するために10ms以下でスリープ
                            Thread.Sleep(10);
                        }
                    }   //  while (deviceResetIndex < _monitorCommandSet.Count)

                    // Recomputed after each session for the outer loop's test and for the
                    // converter loop's early-finish check.
                    this._isMonitorAllCompleted = true;
                    for (int i = 0; i < _monitorCommandSet.Count; i++)
                    {
                        if (!_monitorCommandSet[i].IsMonitorCompleted)
                        {
                            _isMonitorAllCompleted = false;
                            break;
                        }
                    }

                    //  一時停止状態で強制終了の場合はカットアウトする
                    if ((OnMonitorPaused != null) && (_isForcedFlag))
                    {
                        // A forced pause leaves after the current session; an unforced one lets
                        // the sessions run until completion or the deadline.
                        break;
                    }
                }   //  while (!this._isMonitorAllCompleted && !_isCloseFlag && ((MnetCommon.GetTickDifference(this._lastMonitorCycleStartTime) < _monitorInterval - _monitorDispTime)))

                // Logs the cycle number and whether every normal entry completed.
                _comLog.OutputLog(string.Format(CH.OpeLog_574_mnConverterEnd, _monitorCycleNumber + 1, _isMonitorAllCompleted.ToString()));
            } //  if (this._monitorCommandSet.Count > 0)
        } //  private void MonitorMnCsm(int marginSignalForMonitorCycle)

        /// <summary>
        /// モニタ送信の重複回避
        /// </summary>
        /// <param name="info">今回分に前回送信情報に相当する送信間隔判定用構造体</param>
        /// <returns>送信を行うかどうか</returns>
        private bool CheckTxAdr(TxCheckInfo info)
        {
            // Suppresses a resend to an address when the request command equals the one last sent
            // there and the new request falls within the wait window. The window in seconds is 0.4
            // per normal entry plus 1, truncated, with 3 as the floor: 5 entries give 3, 10 give
            // 5, 12 give (int)5.8 = 5, and 3 entries give 2, raised to 3.
            bool result = true;

            // Indexes by send address, so addresses must lie in 0 through 255; an address with no
            // earlier send has a null slot and is sent.
            TxCheckInfo lastTxInfo = this._lastTxList[info.TxBufferInfoData.Cmds[0].SendAddress];
            if (lastTxInfo != null)
            {
                // A different command to the same address is sent even inside the window. Example
                // with a 3 s window: the same command 2 s later is refused, 4 s later it is sent.
                if (lastTxInfo.TxBufferInfoData.Cmds[0].RequestCommand == info.TxBufferInfoData.Cmds[0].RequestCommand)
                {
                    int firstWaitSec = (int)(0.4 * _monitorCommandSet.Count + 1.0); // 400ms * 通常監視機数 + 1sec
                    if (firstWaitSec < 3)
                    {
                        firstWaitSec = 3; // 3秒を下限とする
                    }

                    // The comparison is inclusive, so a gap of exactly the window length is still
                    // refused.
                    if ((info.LastSendDateTime - lastTxInfo.LastSendDateTime) <= new TimeSpan(0, 0, firstWaitSec))
                    {
                        result = false;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// モニタリングスレッドのメインメソッドです。
        /// G50ソックスモニタ機能用の処理となります。
        /// 送受内処理は送受セッションクラスでの循環モニタリングを活用します。
        /// </summary>
        private void MonitorThreadMethodG50()
        {
            // Hands the polling itself to the device-side operation monitor and keeps only the
            // timing here: a deadline per round, periodic refresh requests, the pause notice and
            // the final stop. Replies are gathered by
            // MonitorThreadMethodG50ForCollectXmlMonitorDataRefinement, which the monitor calls
            // back.
            this._isNewMonitor = true;
            this._isSetMonitorBuffer = false;

            // The first entry's request ID names the whole monitoring session for start, refresh
            // and stop.
            string reqId = _monitorSourceBuffer[0].RequestID;
            List<int> dataAddressList = new List<int>();
            List<string> dataCommandList = new List<string>();

            // NextGenSC
            if (_mtNetPack.IsSmtpProblemController())
            {
                // Builds a new request ID from a resource string and the original ID without its
                // characters at positions 10 and 11, and gives it to every entry; string.Remove
                // throws ArgumentOutOfRangeException when the ID is shorter than 12 characters.
                reqId = CH.MainteTool_3_parallelMnMoni + reqId.Remove(10, 2);
                foreach (var data in _monitorSourceBuffer)
                {
                    data.RequestID = reqId;
                }

                // NextGenSC専用モニタリング間隔
                MON_G50_MONITOR_MAX = 1800000;  //  モニタリングのタイムアウトは30分
                MON_G50_REFRESH_INT = 300000;   //  最終モニタリング要求時刻更新間隔は5分
            }

            foreach (MonitorCommandSet bufferInfo in _monitorSourceBuffer)
            {
                //  モニタリング申請用指定インデックス設定
                for (int i = 0; i < bufferInfo.TxCommand.Length; i++)
                {
                    // Flattens the entries into parallel lists, one position per command. An entry
                    // at address 3 with two commands and one at address 5 with one give addresses
                    // 3, 3, 5 and the three commands in the same order.
                    dataAddressList.Add(bufferInfo.Address);
                    dataCommandList.Add(bufferInfo.TxCommand[i]);
                }

                // The expected prefixes are saved before RxCommand is replaced by an empty array
                // for replies.
                bufferInfo.RxCommandPlace = (string[])bufferInfo.RxCommand.Clone();

                bufferInfo.TxDateTime = new DateTime[bufferInfo.TxCommand.Length];
                bufferInfo.RxCommand = new string[bufferInfo.TxCommand.Length];
                bufferInfo.RxDateTime = new DateTime[bufferInfo.TxCommand.Length];
            }

            // 指定対象モニタリング開始
            _g50OperationMonitor.StartG50OperationMonitor(dataAddressList.ToArray(), dataCommandList.ToArray(), reqId, _monitorInterval / 1000, MON_G50_MONITOR_MAX / 1000, MonitorThreadMethodG50ForCollectXmlMonitorDataRefinement);

            // 最終的に利用するモニタリング中の最新データ
            _txDateTime = new DateTime(2001, 1, 1);
            _monLimitTime = DateTime.Now;
            // The first deadline is now plus the interval plus the 15 s added below: with 60000
            // ms, 75 s from now.
            _monLimitTime = _monLimitTime.AddMilliseconds(_monitorInterval);

            // G50レスポンスが終了していない場合の余裕時間
            _monLimitTime = _monLimitTime.AddSeconds(15);

            // 最新モニタリングデータを取得するために実施
            _g50OperationMonitor.RefreshG50OperationMonitor(reqId);
            // Time of the last refresh request, compared against MON_G50_REFRESH_INT in the loop.
            _lastMonitorG50RefreshTime = MnetCommon.GetTickTime();

            do
            {
                // メモリ負荷軽減
                Thread.Sleep(10);

                // 指定対象モニタリング中データ監視、収集
                if (DateTime.Now >= this._monLimitTime)
                {
                    // At a deadline with no callback having started a round since the last one,
                    // the entries are reset before the completion is posted, so that cycle reports
                    // empty replies.
                    if (this._isNewMonitor)
                    {
                        foreach (MonitorCommandSet bufferInfo in this._monitorSourceBuffer)
                        {
                            bufferInfo.IsMonitorCompleted = false;
                            bufferInfo.NextTxDataIndex = 0;

                            bufferInfo.TxDateTime = new DateTime[bufferInfo.TxCommand.Length];
                            bufferInfo.RxCommand = new string[bufferInfo.TxCommand.Length];
                            bufferInfo.RxDateTime = new DateTime[bufferInfo.TxCommand.Length];
                        }
                    }

                    this._isNewMonitor = true;
                    // The deadline moves by the interval from its previous value, not from now, so
                    // rounds stay on a fixed schedule: 75 s, 135 s, 195 s with a 60000 ms
                    // interval.
                    _monLimitTime = _monLimitTime.AddMilliseconds(_monitorInterval);

                    // モニタリング終了時に発生するイベントハンドラを実行
                    if ((OnMonitorCycleCompleted != null) && (!_isCloseFlag))
                    {
                        MonitorCycleCompletedArgs monArgs;
                        monArgs = new MonitorCycleCompletedArgs(_monitorSourceBuffer, _txDateTime);
                        _ao.Post(_monitorCycleCompletedHandler, monArgs);
                    }
                } //  if (DateTime.Now >= this._monLimitTime)

                // 最新モニタリングデータを取得する
                if (MnetCommon.GetTickDifference(_lastMonitorG50RefreshTime) >= MON_G50_REFRESH_INT)
                {
                    // Asks again every MON_G50_REFRESH_INT ms, two hours by default and five
                    // minutes in the variant set above.
                    _g50OperationMonitor.RefreshG50OperationMonitor(reqId);
                    _lastMonitorG50RefreshTime = MnetCommon.GetTickTime();
                }

                //  一時停止用に関数が与えられた時(＝外部からの一時停止通達がある場合)のみ、一時停止確認処理を動かす
                if ((OnMonitorPaused != null) && (!_isCloseFlag))
                {
                    // This loop does not block on a pause: it posts the paused event once, marks
                    // the pause, and keeps looping while the callback goes on collecting.
                    if (!this._isPausedFlag)
                    {
                        _ao.Post(_monitorPausedHandler, null);
                        _isPausedFlag = true;
                    }
                    else
                    {
                        // 残余時間を速やかに演算するために10ms以下でスリープ
                        Thread.Sleep(10);
                    }
                }//  if ((OnMonitorPaused != null) && (!_isCloseFlag))
            } while (!_isCloseFlag);

            // 指定対象モニタリング終了
            _g50OperationMonitor.StopG50OperationMonitor(reqId);

        } //  private void MonitorThreadMethodG50()

        /// <summary>
        /// MN-G50からのモニタリング結果通知を受けて、受信データをモニタリング情報に振り分けます。
        /// </summary>
        /// <param name="lastProcDataTime">最終モニタリングデータ更新時刻</param>
        private void MonitorThreadMethodG50ForCollectXmlMonitorDataRefinement(System.DateTime lastProcDataTime)
        {
            // 以下の二条件のうち、ないしは終了しないと、モニタリング間隔通りにダイアログが進まないので注意！
            // 1:全監視対象機種が登録されている状態
            // 2:送達最終時刻(送受内処理時刻として)が、過去の送達最終時刻より増えている状態

            if (_isNewMonitor)
            {
                // On the first callback of a round, the round's time comes from lastProcDataTime
                // unless it holds the 2001-01-01 marker, in which case the last time recorded by a
                // mid-round callback is used. Mid-round callbacks only record a non-marker time
                // for that purpose.
                if (lastProcDataTime != new DateTime(2001, 1, 1))
                {
                    _txDateTime = lastProcDataTime;
                }
                else
                {
                    _txDateTime = this._lastMonTime;
                }
            }
            else
            {
                if (lastProcDataTime != new DateTime(2001, 1, 1))
                {
                    this._lastMonTime = lastProcDataTime;
                }
            }

            if (this._isNewMonitor)
            {
                // A new round resets every entry and presets its send times to the round's time,
                // which the completed-cycle consumer receives with the replies.
                foreach (MonitorCommandSet bufferInfo in _monitorSourceBuffer)
                {
                    bufferInfo.IsMonitorCompleted = false;
                    bufferInfo.NextTxDataIndex = 0;
                    bufferInfo.TxDateTime = new DateTime[bufferInfo.TxCommand.Length];
                    for (int i = 0; i < bufferInfo.TxDateTime.Length; i++)
                    {
                        // 更新チェック動作のため、初期値(ダミーデータ)としてモニタリング時刻を指定する
                        bufferInfo.TxDateTime[i] = this._txDateTime;
                    }
                    bufferInfo.RxCommand = new string[bufferInfo.TxCommand.Length];
                    bufferInfo.RxDateTime = new DateTime[bufferInfo.TxCommand.Length];
                }
                _isNewMonitor = false;
            }

            foreach (MonitorCommandSet bufferInfo in this._monitorSourceBuffer)
            {
                // Entries already complete are skipped, so a later callback in the same round
                // reads only for those still missing replies.
                if (!bufferInfo.IsMonitorCompleted)  //まだ、そのアドレスのモニタリングが指定時間以内に終了してなければ・・・
                {
                    int xmlDataCnt = 0; //受け取ったデータの数
                    do
                    {
                        string data = "";
                        DateTime lastData;
                        // _mnet is the same object held as _g50OperationMonitor; this Receive also
                        // returns the device-side time of the data.
                        xmlDataCnt = ((IG50OperationMonitor)_mnet).Receive(bufferInfo.Address, out data, out lastData, bufferInfo.RequestID);
                        if (xmlDataCnt < 99999 && xmlDataCnt > -1)
                        {
                            for (int i = 0; i < bufferInfo.RxCommand.Length; i++)
                            {
                                // A line is accepted only when both it and the prefix are at least
                                // four characters long and it starts with the prefix. The first
                                // matching slot decides: if that slot is already filled the line
                                // is discarded rather than tried against later slots.
                                if (bufferInfo.RxCommandPlace[i].Length >= 4 && data.Length >= 4 && data.StartsWith(bufferInfo.RxCommandPlace[i]))
                                {
                                    if (bufferInfo.RxCommand[i] != null && bufferInfo.RxCommand[i] != "")
                                    {
                                        break;
                                    }

                                    bufferInfo.RxCommand[i] = data;
                                    bufferInfo.RxDateTime[i] = lastData;
                                    // NextTxDataIndex here counts the slots filled in the current
                                    // round.
                                    bufferInfo.NextTxDataIndex++;
                                    break;
                                }
                            }//for (int i = 0; i < bufferInfo.RxCommand.Length; i++)
                        } //if (xmlDataCnt < 99999 && xmlDataCnt > -1)

                        // RxCommand配列に値が未定データがなければ
                        if (this.IsMonitorComp(bufferInfo))
                        {
                            // Filling the last slot completes the entry and moves on to the next
                            // one without further Receive calls.
                            bufferInfo.IsMonitorCompleted = true; // モニタリング終了とする
                            break; // 次の指定アドレスに処理を移す
                        } //if (IsMonitorComp(bufferInfo))

                        // 受信データがなければ次の指定アドレスに処理を移す
                        if (xmlDataCnt < 1 && xmlDataCnt != 99999)
                        {
                            // A count below 1 ends the draining for this entry; a count of 99999
                            // does not, and draining continues until the round's deadline.
                            break;
                        }

                    } while (DateTime.Now < _monLimitTime);
                } //if (!bufferInfo.IsMonitorCompleted)
            } //foreach (MonitorCommandSet bufferInfo in _monitorSourceBuffer)

            // [A]（すべての監視対象機種に応答を受け取ったら） or [B](設定時間が終了したら)
            if (IsMonitorComp(this._monitorSourceBuffer) || DateTime.Now >= _monLimitTime)
            {
                // The round ends when every entry is complete or the deadline has passed;
                // _isNewMonitor makes the next callback start a new round, and the deadline moves
                // on by one interval so the thread loop does not also close this round.
                this._isNewMonitor = true;
                _monLimitTime = _monLimitTime.AddMilliseconds(_monitorInterval);

                // モニタリング終了時に発生するイベントハンドラを実行
                if ((OnMonitorCycleCompleted != null) && (!_isCloseFlag))
                {
                    MonitorCycleCompletedArgs monArgs;
                    monArgs = new MonitorCycleCompletedArgs(_monitorSourceBuffer, _txDateTime);
                    _ao.Post(_monitorCycleCompletedHandler, monArgs);
                }
            } // if(IsMonitorComp(bufferInfo) || DateTime.Now >= _monLimitTime)

        }// private void MonitorThreadMethodG50ForCollectXmlMonitorDataRefinement(DateTime lastProcDataTime)

        /// <summary>
        /// 監視、受け取ったデータが指定対象の回数のデータが受け取ったかを確認するメソッドです。
        /// </summary>
        /// <param name="bufferInfo">監視対象</param>
        /// <returns>指定対象の応答データが返ってきているかどうか</returns>
        private bool IsMonitorComp(MonitorCommandSet bufferInfo)
        {
            // A slot counts as missing when null or empty; an entry with no slots is complete.
            bool result = true;
            for (int i = 0; i < bufferInfo.RxCommand.Length; i++)
            {
                if (bufferInfo.RxCommand[i] == null || bufferInfo.RxCommand[i] == "")
                {
                    result = false;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// モニタリング完結判定を行うメソッド
        /// </summary>
        /// <param name="bufferInfo">監視対象配列</param>
        /// <returns>全指定対象が監視終了したかどうか</returns>
        private bool IsMonitorComp(MonitorCommandSet[] bufferInfo)
        {
            // ANDs the entries' completion flags; an empty array gives true.
            bool result = true;
            for (int i = 0; i < bufferInfo.Length; i++)
            {
                result &= bufferInfo[i].IsMonitorCompleted;
            }
            return result;
        }

        /// <summary>
        /// 送信コマンドの応答処理。受け取った応答を保持し、受信待機を解除する。
        /// </summary>
        /// <param name="test">CommandSet型を持ったオブジェクト(CommandSetで応答が入ったcmdを受け取ってるため)</param>
        private void TxCommandResponseMethod(object test)
        {
            // The reply is stored before the event is set, so the loop woken by the event reads
            // this reply.
            this._rcvCommandList = (CommandSet)test;
            _rcvWaitEvents.Set();
        }


        /// <summary>
        /// スレッドのメインメソッドです。
        /// NextGenSCのソックスモニタを実現します。
        /// </summary>
        private void MonitorThreadMethodNextGenSC()
        {
            // 一括モニタ監視、ソックスモニタ監視に振り分ける
            foreach (MonitorCommandSet monitorData in this._monitorSourceBuffer)
            {
                // Same split as the converter loop, but without the address table; RxCommandPlace
                // holds the expected prefixes for matching.
                if (monitorData.UseLumpMonitorUnit)
                {
                    // 一括モニタ対象機器はそれ専用のクラスで管理する
                    monitorData.TxDateTime = new DateTime[monitorData.TxCommand.Length];
                    monitorData.RxCommandPlace = (string[])monitorData.RxCommand.Clone();
                    this._lumpMonitorCommandSet.Add(monitorData);
                }
                else
                {
                    monitorData.TxDateTime = new DateTime[monitorData.TxCommand.Length];
                    monitorData.RxCommandPlace = (string[])monitorData.RxCommand.Clone();
                    monitorData.RxDateTime = new DateTime[monitorData.TxCommand.Length];
                    this._monitorCommandSet.Add(monitorData);
                }
            }

            // モニタリング送信間隔の基準時刻を決定(変動しない最初の基準時刻)
            _lastMonitorCycleStartTime = 0;
            // Same reset bookkeeping as the converter loop.
            bool resetCheck = false;

            _isDeviceReset = false;
            _isAlreadyReset = false;

            //●送信コマンド数を踏まえたモニタリング間隔調整

            List<int> dstAdrList = this._monitorSourceBuffer
                                        .Select((v) => v.Address)
                                        .Distinct()
                                        .ToList();
            // Requests go out in ascending address order, and at each address the bulk request
            // comes before the normal chunks.
            dstAdrList.Sort();

            int numOfTotalRxCmd = 0;
            List<SendCommandData_NextGenSC> sendCmdDataList = new List<SendCommandData_NextGenSC>();
            
            foreach (var adr in dstAdrList)
            {
                // 一括モニタ対象サーチ
                MonitorCommandSet tgtLumpMonCmdSet = _lumpMonitorCommandSet.FirstOrDefault((v) => (v.Address == adr));
                // FirstOrDefault takes the first bulk entry with this address; the same holds for
                // normal entries below.
                if (tgtLumpMonCmdSet != null)
                {
                    // Time units for the bulk request: expected replies plus one, times 0.2,
                    // rounded up, plus 2. Seven expected replies give ceil(1.6) + 2 = 4.
                    int spCnt = (int)Math.Ceiling((tgtLumpMonCmdSet.RxCommand.Count() + 1) * LUMP_COMMAND_SPAN) + SEND_COMMAND_SPAN;
                    sendCmdDataList.Add(new SendCommandData_NextGenSC(tgtLumpMonCmdSet.RequestID, adr, true, tgtLumpMonCmdSet.TxCommand.ToList(), tgtLumpMonCmdSet.RxCommand.ToList()));
                    numOfTotalRxCmd += spCnt;
                }

                // 通常ソックス
                MonitorCommandSet tgtMonCmdSet = _monitorCommandSet.FirstOrDefault((v) => (v.Address == adr));
                if (tgtMonCmdSet != null)
                {
                    // 送信コマンドを6件ずつに分割して、各送信コマンドに対して同一RequestIDを送信させる
                    for (int i = 0; i < tgtMonCmdSet.TxCommand.Count(); i += 6)
                    {
                        // Commands are sent in chunks of six under the entry's request ID.
                        // Fourteen commands give chunks of 6, 6 and 2, costing ceil(3.6) + 2 = 6,
                        // 6 and ceil(1.2) + 2 = 4 units.
                        var cmd = tgtMonCmdSet.TxCommand.Skip(i).Take(6);
                        int spCnt = (int)Math.Ceiling(cmd.Count() * NORMAL_COMMAND_SPAN) + SEND_COMMAND_SPAN;

                        sendCmdDataList.Add(new SendCommandData_NextGenSC(tgtMonCmdSet.RequestID, adr, false, cmd.ToList(), null));
                        numOfTotalRxCmd += spCnt;
                    }
                } //if (tgtMonCmdSet != null)
            } //foreach (var adr in dstAdrList)

            // モニタリング間隔再調整 必要秒数を1分単位に切り上げたモニタリング間隔に直している
            int monIntvBySendCmdDataListCnt = (int)Math.Ceiling((numOfTotalRxCmd + sendCmdDataList.Count()) / 60.0) * 1000 * 60;
            // The interval is the unit total plus the number of send entries, rounded up to whole
            // minutes. Units 16 + 4 = 20 plus 4 entries give 24, so ceil(24 / 60) = 1 minute,
            // 60000 ms; a sum of 70 gives 2 minutes. This replaces the interval from Setting, and
            // ActualMonitorInterval reports it.
            _monitorInterval = monIntvBySendCmdDataListCnt;
            ActualMonitorInterval = monIntvBySendCmdDataListCnt;

            do
            {
                // Same cycle timing as the converter loop; this loop does not lengthen the
                // interval for auto cycle.
                if (MnetCommon.GetTickDifference(this._lastMonitorCycleStartTime) >= _monitorInterval - _monitorDispTime)
                {
                    while (MnetCommon.GetTickDifference(this._lastMonitorCycleStartTime) < _monitorInterval)
                    {
                        Thread.Sleep(10);
                    }

                    // モニタリング開始間隔待機
                    _dispWaitEvents = new ManualResetEvent(false);

                    // モニタリング間隔調整用基準時刻を更新
                    this._lastMonitorCycleStartTime = MnetCommon.GetTickTime();
                    _ao.Post(_monitorIntervalProgressHandler, _monitorInterval);

                    // 最終のモニタリング送信時刻を初期化
                    this._txDateTime = new DateTime(2001, 1, 1);

                    _comLog.OutputLog(string.Format(CH.OpeLog_572_devicePollingStart, _monitorCycleNumber + 1, _monitorInterval));

                    // 【中継機リセット】
                    if (_isDeviceReset)
                    {
                        try
                        {
                            _mnet.InitializeDevice();
                        }
                        catch (Exception ex)
                        {
                            Trace.WriteLine(ex.Message);
                        }
                        finally
                        {
                            _isDeviceReset = false;
                            _isAlreadyReset = true;
                        }
                    }

                    // 編集したモニタリングデータを送受処理に記録
                    try
                    {
                        // Sends the precomputed list; an exception ends the cycle's sending, goes
                        // to Trace, and the cycle carries on with completion and timing.
                        this.MonitorThreadMethodNextGenSCSub(sendCmdDataList);
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine(ex.Message);
                    }

                    if ((OnMonitorCycleCompleted != null) && (!_isCloseFlag))
                    {
                        if ((OnMonitorPaused == null) || (!_isForcedFlag))
                        {
                            MonitorCycleCompletedArgs monArgs;
                            monArgs = new MonitorCycleCompletedArgs(_monitorSourceBuffer, _txDateTime);
                            _ao.Post(_monitorCycleCompletedHandler, monArgs);
                        }
                    }

                    // 一定サイクルでデバイスポートを更新する(MN-Cの消費電力対策)
                    if ((_monitorCycleNumber != 0) && ((_monitorCycleNumber % MON_MNC_PORT_REFRESH_CYCLE_COUNT) == 0))
                    {
                        resetCheck = true;
                    }

                    // 規定時間より送受処理が早く上がってきた場合は、ここで調節の待機処理
                    int waitMonitorInvertal = _monitorInterval - MnetCommon.GetTickDifference(this._lastMonitorCycleStartTime);
                    // This path sets no completion flags, so any remaining time leads to the wait;
                    // only a cycle that used up the whole interval goes on to the reset check.
                    if (waitMonitorInvertal > 0)
                    {
                        // 3秒以上モニタリング間隔に余裕がある場合は、次の通信コマンド送信までの時間を確保するために、
                        // MNCの演算バッファ等を開放しようとしている
                        if (waitMonitorInvertal > MON_MNC_PORT_REFRESH_TIME)
                        {
                            _comLog.ForceOutputLog();
                            if (resetCheck)
                            {
                                _mnet.Refresh();
                            }
                            waitMonitorInvertal = _monitorInterval - MnetCommon.GetTickDifference(this._lastMonitorCycleStartTime);
                        }

                        if (waitMonitorInvertal > 0)
                        {
                            while (MnetCommon.GetTickDifference(this._lastMonitorCycleStartTime) <= _monitorInterval - _monitorDispTime)
                            {
                                if ((OnMonitorPaused != null) || (_isCloseFlag))
                                {
                                    break;
                                }
                                Thread.Sleep(10);
                            }
                        }
                    }
                    else if (!_isAlreadyReset)
                    {
                        // Same reset rule as the converter loop, checking both lists.
                        _isDeviceReset = CheckResetEnable();
                    }
                    else
                    {
                        _isDeviceReset = false;
                    }

                    resetCheck = false;
                    _isAlreadyReset = false;
                    _monitorCycleNumber++;
                }
                else
                {
                    Thread.Sleep(10);
                }

                // 一時停止確認用メソッドを実行する前に2秒待つことで、送受処理部のデータキャンセルまでの時間を確保しようとしているが、
                // 不可能な場合も考えられる
                if ((OnMonitorPaused != null) && (!_isCloseFlag))
                {
                    Thread.Sleep(2000);

                    // 一時停止に入っても即サイクルを復活してしまう可能性があるため
                    foreach (MonitorCommandSet monitor in _monitorSourceBuffer)
                    {
                        _mnet.ClearRxBuffer(monitor.Address, monitor.RequestID);
                    }

                    _ao.Post(_monitorPausedHandler, null);
                    _isPausedFlag = true;

                    WaitHandle.WaitAny(new WaitHandle[] { _pauseWaitEvents });
                }
            } while (!_isCloseFlag);

            // バッファクリア
            Thread.Sleep(MON_MNC_PORT_REFRESH_TIME);

            // Clears addresses 0 through 255 with the first entry's request ID after the 3000 ms
            // sleep.
            string rqid = _monitorSourceBuffer[0].RequestID;
            for (int i = 0; i < BUF_ADDRESS_MAX; i++)
            {
                _mnet.ClearRxBuffer(i, rqid);
            }
        }

        /// <summary>
        /// モニタリング
        /// </summary>
        /// <param name="sendCmdDataList">ソックスモニタリング情報構築用リスト</param>
        private void MonitorThreadMethodNextGenSCSub(List<SendCommandData_NextGenSC> sendCmdDataList)
        {
            //  モニタリング対象バッファ内リトライ時に、過去のデータが残っているための初期化
            foreach (MonitorCommandSet monitor in this._lumpMonitorCommandSet.Concat(this._monitorCommandSet))
            {
                // Resets all entries and drops pending replies so only this cycle's replies fill
                // the slots; slots that get no reply stay null.
                monitor.TxDateTime = new DateTime[monitor.TxCommand.Length];
                monitor.RxCommand = new string[monitor.TxCommand.Length];
                monitor.RxDateTime = new DateTime[monitor.TxCommand.Length];

                _mnet.ClearRxBuffer(monitor.Address, monitor.RequestID);
            }

            foreach (SendCommandData_NextGenSC sendCmdData in sendCmdDataList)
            {
                // ユーザーが外部から終了を有効にした場合に終了可能な状態にする
                if (this._isCloseFlag)
                {
                    break;
                }

                // モニタリング間隔を超えた場合は終了する
                if (MnetCommon.GetTickDifference(_lastMonitorCycleStartTime) >= _monitorInterval - _monitorDispTime)
                {
                    // Send entries not reached before the cycle's margin are skipped for this
                    // cycle; the next cycle starts again from the head of the list.
                    break;
                }

                MonitorCommandSet targetTx;
                if (sendCmdData.IsLumpMonitor)
                {
                    // Finds the entry whose address matches and one of whose commands starts with
                    // the first command of this send entry; for a bulk send entry that is the
                    // entry that produced it.
                    targetTx = this._lumpMonitorCommandSet.FirstOrDefault(v => (v.Address == sendCmdData.Address) && v.TxCommand.Any(w => w.StartsWith(sendCmdData.TxCommand[0])));
                }
                else
                {
                    targetTx = this._monitorCommandSet.FirstOrDefault(v => (v.Address == sendCmdData.Address) && v.TxCommand.Any(w => w.StartsWith(sendCmdData.TxCommand[0])));
                }

                // 指定モニタリング対象情報のセッションリストを作成
                CommandSet commands = new CommandSet();
                commands.RequestID = targetTx.RequestID;
                foreach (var tmpCmd in sendCmdData.TxCommand)
                {
                    // 一括モニタは受信コマンド数+1、通常モニタは1を予約数とする
                    int mocTimeOut = sendCmdData.IsLumpMonitor ? sendCmdData.RxCommand.Count() + 1
                                                                : 1;

                    // A bulk request is built by MnetCommandsGenerator and the loop stops after
                    // it, so a bulk send entry produces one command; a normal chunk produces one
                    // SessionInfo per command.
                    SessionInfo command = sendCmdData.IsLumpMonitor ? MnetCommandsGenerator.OperationLumpMonitorReq(sendCmdData.Address, 100, 200, this._monitorInterval, false) : new SessionInfo(sendCmdData.Address, tmpCmd, false);
                    command.Option = new CommOption { NewMnetRouterRsvNum = mocTimeOut, IsLumpMonitor = sendCmdData.IsLumpMonitor, IsDriveMonitor = true };
                    commands.Commands.Add(command);

                    // 本社機一括指定の場合は最初の送信命令だけで終了する
                    if (sendCmdData.IsLumpMonitor)
                    {
                        break;
                    }
                }

                // 送信時刻を設定
                if (_txDateTime == new DateTime(2001, 1, 1))
                {
                    // Marks the cycle's first send time.
                    _txDateTime = DateTime.Now;
                }

                // A callback is attached here, so replies arrive through TxCommandResponseMethod
                // rather than polling. As in the bulk loop, the field is preset to an empty set
                // before queuing, so a timeout reads no replies rather than the previous entry's.
                this._rcvCommandList = new CommandSet();
                // Each entry waits up to 15000 ms, and the result of the wait is not checked. The
                // event is made before queuing, as the reply can come before the wait below.
                _rcvWaitEvents = new ManualResetEvent(false);
                TxBufferInfo tmpBufTxCmd = new TxBufferInfo(commands, this.TxCommandResponseMethod, TxFunctionKind.Polling);
                this._txThreadObject._SetTxBuffers(tmpBufTxCmd, TxPriority.High);

                // コマンド送信時刻設定
                for (int i = 0; i < targetTx.TxDateTime.Length; i++)
                {
                    // Stamps only the slots whose command begins a command in this send entry, so
                    // a chunk of six stamps its own six slots.
                    if (sendCmdData.TxCommand.Any(v => (v.StartsWith(targetTx.TxCommand[i]))))
                    {
                        targetTx.TxDateTime[i] = _txDateTime;
                    }
                }

                // 応答を待機する
                WaitHandle.WaitAny(new WaitHandle[] { _rcvWaitEvents }, MON_MNC_LUMPMON_TIMEOUT_TIME);

                // 今回のソックスモニタリング応答情報の反映
                foreach (SessionInfo rcvCommand in this._rcvCommandList.Commands)
                {
                    // Each non-empty reply line is matched to the first entry at the address with
                    // a prefix it starts with, then to that entry's first such slot; a later line
                    // with the same prefix replaces the earlier one, and lines matching nothing
                    // are dropped.
                    foreach (string rxCmd in rcvCommand.ResponseCommands)
                    {
                        if (!string.IsNullOrEmpty(rxCmd))
                        {
                            // 送信先アドレスが一致し、受信コマンドの先頭が一致する監視対象を探す
                            MonitorCommandSet responseTarget;
                            if (sendCmdData.IsLumpMonitor)
                            {
                                responseTarget = this._lumpMonitorCommandSet.FirstOrDefault(v => v.Address == sendCmdData.Address && v.RxCommandPlace.Any(w => rxCmd.StartsWith(w)));
                            }
                            else
                            {
                                responseTarget = this._monitorCommandSet.FirstOrDefault(v => v.Address == sendCmdData.Address && v.RxCommandPlace.Any(w => rxCmd.StartsWith(w)));
                            }

                            if (responseTarget != null)
                            {
                                for (int i = 0; i < responseTarget.RxCommandPlace.Length; i++)
                                {
                                    if (rxCmd.StartsWith(responseTarget.RxCommandPlace[i]))
                                    {
                                        responseTarget.RxCommand[i] = rxCmd;
                                        responseTarget.RxDateTime[i] = DateTime.Now;

                                        break;
                                    }
                                } // for (int i = 0; i < responseTarget.RxCommandPlace.Length; i++)
                            } // if (responseTarget != null)
                        } // if (!string.IsNullOrEmpty(rxCmd))
                    } // foreach (string rxCmd in rcvCommand.ResponseCommands)
                } // foreach (SessionInfo rcvCommand in _rcvCommandList.Commands)
            } // foreach (SendCommandData_NextGenSC sendCmdData in sendCmdDataList)

            // Logs only the cycle number; the converter path also passes the completion flag, which the format leaves out.
            _comLog.OutputLog(string.Format(CH.OpeLog_574_mnConverterEnd, _monitorCycleNumber + 1));
        } // private void MonitorThreadMethodNextGenSCSub(List<SendCommandData_NextGenSC> sendCmdDataList)

        /// <summary>
        /// ソックスモニタリングの実行情報を格納する構造体
        /// </summary>
        public class SendCommandData_NextGenSC
        {
            /// <summary>
            /// 要求先頭コマンド
            /// </summary>
            public string RequestID { get; set; }
            /// <summary>
            /// 送信機器アドレス
            /// </summary>
            public int Address { get; set; }
            /// <summary>
            /// 一括モニタリング要求かどうか
            /// </summary>
            public bool IsLumpMonitor { get; set; }
            /// <summary>
            /// 送信命令コマンド
            /// </summary>
            public List<string> TxCommand { get; set; }
            /// <summary>
            /// 受信命令コマンド（受信先頭などを含む）
            /// </summary>
            public List<string> RxCommand { get; set; }

            /// <summary>
            /// 引数付きコンストラクタ
            /// </summary>
            /// <param name="reqID">要求先頭コマンド</param>
            /// <param name="adr">送信機器アドレス</param>
            /// <param name="isLumpMonitor">一括モニタリング要求かどうか</param>
            /// <param name="txCmd">送信命令コマンド</param>
            /// <param name="rxCmd">受信命令コマンド</param>
            public SendCommandData_NextGenSC(string reqID, int adr, bool isLumpMonitor, List<string> txCmd, List<string> rxCmd)
            {
                // RxCommand is null for normal chunks and holds the expected prefixes for bulk
                // entries; MonitorThreadMethodNextGenSCSub reads its count only for bulk entries.
                this.RequestID = reqID;
                this.Address = adr;
                this.IsLumpMonitor = isLumpMonitor;
                this.TxCommand = txCmd;
                this.RxCommand = rxCmd;
            }
        }

        /// <summary>
        /// 受信コマンドと受信時刻を保持するクラスです。
        /// </summary>
        private class RcvDataElem
        {
            /// <summary>
            /// 受信コマンドを格納するプロパティです。
            /// </summary>
            public string RxCommand;

            /// <summary>
            /// 受信時刻を格納するプロパティです。
            /// </summary>
            public DateTime RxDateTime;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public RcvDataElem() : this("", new DateTime(2001, 1, 1)) { }

            /// <summary>
            /// 引数付きコンストラクタです。受信コマンドと受信時刻を格納します。
            /// </summary>
            /// <param name="rxCommand">受信コマンド</param>
            /// <param name="rxDateTime">受信時刻</param>
            public RcvDataElem(string rxCommand, DateTime rxDateTime)
            {
                // The parameterless constructor stores an empty command and the 2001-01-01 value
                // this class uses to mean no time set.
                this.RxCommand = rxCommand;
                this.RxDateTime = rxDateTime;
            }
        }

        /// <summary>
        /// モニタリングサイクル完了のイベントを発行します。
        /// </summary>
        /// <param name="monArgs">モニタリングサイクル完了時にやり取りされるイベントメソッドの引数</param>
        private void _monitorCycleCompletedHandler(object monArgs)
        {
            // Runs on the context captured by the AsyncOperation; the posted object is the
            // MonitorCycleCompletedArgs built by the loop.
            OnMonitorCycleCompleted(this, (MonitorCycleCompletedArgs)monArgs);
        }

        /// <summary>
        /// モニタリング一時停止要請完了のイベントを発行します。
        /// </summary>
        /// <param name="test">ダミー</param>
        private void _monitorPausedHandler(object test)
        {
            // Runs on the captured context. A Continue that clears the handlers before this post
            // is processed leaves the event null here: the pause is then no longer awaited.
            OnMonitorPaused?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// モニタリング自動調整間隔待機中イベントメソッド
        /// </summary>
        /// <param name="timeSpan">モニタリング間隔</param>
        private void _monitorIntervalProgressHandler(object timeSpan)
        {
            // The posted value is the interval in ms, unboxed back to int for the event arguments.
            OnMonitorCycleStarted(this, new MonitorCycleStartedArgs((int)timeSpan));
        }
    }
}
