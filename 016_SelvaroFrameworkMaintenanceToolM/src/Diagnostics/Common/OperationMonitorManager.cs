/*
 * Runs a periodic operation monitor over a set of unit addresses through its own
 * OperationMonitorLibrary, and lets several callers pause and resume it by holding objects in a
 * list. A start removes duplicate addresses and waits until no pause holder remains. It then
 * builds a fresh library, loads the commands, computes the cycle and starts sending, and the first
 * completed cycle raises OnOperationMonitorStarted. Pauses and resumes run under m_lockObj, and
 * m_mre_monitorStarting makes a pause wait until a start that is in progress has finished.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Collections.Generic;
using System.Threading;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Edition.FunctionManager.Behavior;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Diagnostics.Common
{
    /// <summary>
    /// 特定工程運転において、運転モニタの整理を行うクラス
    /// </summary>
    public partial class OperationMonitorManager
    {
        /// <summary>ログ出力</summary>
        protected ILogOutput processLog;

        #region プロパティ

        /// <summary>
        /// Replaced by a new instance on every monitorStart, so a reference obtained before a
        /// restart points to the previous library.
        /// </summary>
        internal OperationMonitorLibrary m_opeMonLib;

        /// <summary>UIに表示しているIP3へのアクセスを目的としてプロパティで提供する</summary>
        public MainteToolNetLibrary m_mtLib;

        /// <summary>
        /// 運転モニタロジック
        /// </summary>
        public OperationMonitorLibrary OperationMonitorLibrary { get { return this.m_opeMonLib; } }

        /// <summary>
        /// 運転モニター実行中かを示す値
        /// </summary>
        public bool IsMonitorWorking { get; protected set; }

        /// <summary>
        /// リクエストIDをプロパティへ
        /// </summary>
        public string RequestID
        {
            get
            {
                // Any exception from the library, including the NullReferenceException raised when
                // m_opeMonLib was never created, is turned into null.
                try
                {
                    return m_opeMonLib.RequestID;
                }
                catch
                {
                    return null;
                }
            }
        }

        #endregion　プロパティ

        /// <summary>運転モニタを一時停止したオブジェクト</summary>
        /// <remarks>
        /// オブジェクト自体を保持することで多重呼び出し時のスレッド同期に使用する
        /// </remarks>
        protected List<object> m_pauseObjects = new List<object>();

        /// <summary>ロックオブジェクト</summary>
        private object m_lockObj = new object();

        /// <summary>モニター開始を抑止するイベント。 運転モニター開始中は、両運転の運転モニターを制御しない</summary>
        protected ManualResetEvent m_mre_monitorStarting = new ManualResetEvent(true);

        #region イベント

        /// <summary>
        /// 運転モニター開始通知イベント(初回のモニターサイクル完了時に通知する)
        /// </summary>
        public event EventHandler OnOperationMonitorStarted = delegate { };

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mtLib">FoundationIP3</param>
        /// <param name="isInitMonLib">OperationMonitorLibraryを初期化するか</param>
        public OperationMonitorManager(MainteToolNetLibrary mtLib, bool isInitMonLib = false)
        {
            #region プロパティ初期化

            this.IsMonitorWorking = false;
            
            #endregion プロパティ初期化

            m_mtLib = mtLib;

            // The operational mode is read even when no library is created here; monitorStart
            // reads it again when it builds its own library.
            int opeMode = FunctionManager.Behavior.IFunctionDriveMonitor.GetOperationalMode();
            // Without isInitMonLib, m_opeMonLib stays null until monitorStart runs. Until then,
            // GetDispModel, WaitSpecifiedCycles and the report methods throw
            // NullReferenceException.
            if (isInitMonLib)
                m_opeMonLib = new OperationMonitorLibrary(mtLib, opeMode, "");

            processLog = LogManager.GetLogOutputInstance(LogType.SYSTEM);

        }

        #endregion

        #region 外部からアクセスするスタティックメソッド

        #region 静的ユーティリティメソッド

        #region モニタ系ユーティリティ

        /// <summary>
        /// センドコマンドから、変換テーブル番号を求める
        /// </summary>
        /// <param name="rcvCommand">コマンド系列</param>
        /// <param name="unitAtr">対象機器アトリビュート</param>
        /// <returns>変換テーブル番号</returns>
        public static int GetConvTblNo(string rcvCommand, UnitAttribute unitAtr)
        {
            return MonitorCommandAnalyzer.GetConvTblNo(rcvCommand, unitAtr);
        }

        /// <summary>
        /// 全機器のモニタ表示内容をintで引けるようにして返却する
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, MonitorDispTbl[]> GetDispModel()
        {
            Dictionary<int, MonitorDispTbl[]> micrDispModels = new Dictionary<int, MonitorDispTbl[]>();
            // dispTbl[i] is assumed to belong to UnitAddress[i], so the two arrays must line up in
            // order and length. For example, UnitAddress {5, 12} maps address 5 to dispTbl[0] and
            // address 12 to dispTbl[1].
            MonitorDispTbl[][] dispTbl = MonitorDispTbl.Clone(m_opeMonLib.GetMonitorDispTblAll(true));
            for (int i = 0; i < m_opeMonLib.UnitAddress.Length; i++)
            {
                // 画面表示用モデルから、接続機種用に変更したモデルへ移し替えていく（モニタリング中のモデルへ影響を与えないために参照渡しでは駄目）
                micrDispModels[m_opeMonLib.UnitAddress[i]] = dispTbl[i];
            }

            return micrDispModels;
        }

        /// <summary>
        /// ライブラリの変換テーブル入り運転モニタ表(画面用)をそのまま返却する
        /// </summary>
        /// <param name="adrMap">運転モニタ上の接続機器アドレスと実際のシステムの接続機器アドレスをキー項目とした辞書(運転モニタエラーの出力処理の中で使用)</param>
        /// <returns>変換テーブル入り運転モニタ表</returns>
        public MonitorDispTbl[][] GetMonitorDispTblRefAll(out Dictionary<int, int> adrMap)
        {
            return m_opeMonLib.GetMonitorDispTblRefAll(true, out adrMap);
        }

        /// <summary>
        /// 指定アドレスの指定変換テーブル番号、指定内部項目番号の運転モニタ表を返す
        /// </summary>
        /// <param name="address">アドレス</param>
        /// <param name="ConvTableNo">変換テーブル番号</param>
        /// <param name="ItemNos">内部項目番号リスト</param>
        /// <returns>該当のモニタ表</returns>
        internal MonitorDispTbl GetMonitorTableAt(int address, int ConvTableNo, List<int> ItemNos)
        {
            // Rebuilds the full address-to-table map through GetDispModel on every call.
            Dictionary<int, MonitorDispTbl[]> dspTbs = GetDispModel();

            // Returns the first row whose table number equals ConvTableNo and whose item number is
            // in ItemNos. An unmonitored address, or no matching row, gives null.
            if (dspTbs.ContainsKey(address))
                return dspTbs[address].FirstOrDefault(a => a.ConvTableFileNo == ConvTableNo && ItemNos.Contains(a.ItemNo));

            return null;
        }
        #endregion

        /// <summary>
        /// 起動室外機を返す
        /// </summary>
        /// <param name="lib"></param>
        /// <returns>
        /// 起動室外機をシステムのアドレスで返す。
        /// 取得できない場合は -1 を返す。
        /// </returns>
        public int GetStartupOutdoorAddress(MainteToolNetLibrary lib)
        {
            // Takes the first monitored unit with attribute RC and reads its row for table 2, item
            // 116. It then turns that value into an outdoor unit address, or into the RC unit's
            // own address.
            Dictionary<int, MonitorDispTbl[]> dispModels = GetDispModel();

            UnitAttribute soleRack = lib.UnitAttributeInfo.FirstOrDefault(
                a => dispModels.ContainsKey(a.Address) && a.AttributeCode == (int)AttributeCodes.RC);

            if (soleRack == null)
            {
                return -1;
            }

            MonitorDispTbl mdts = dispModels[soleRack.Address].FirstOrDefault(a => a.ConvTableFileNo == 2 && a.ItemNo == 116);

            if (mdts == null)
            {
                return -1;
            }

            // When the value equals Mnet.RCUNIT_NODEVICE_MNET_BUT, the RC unit's own address is
            // returned instead of an outdoor unit's address.
            if (mdts.ItemValue == Mnet.RCUNIT_NODEVICE_MNET_BUT)
            {
                return soleRack.Address;
            }

            int keyNum, searchNum;
            // Removes Mnet.RCUNIT_MNET_BUT from the value and parses the rest as a 1-based
            // position. A null value becomes "", which fails the parse and returns -1.
            if (!int.TryParse((mdts.ItemValue ?? "").Replace(Mnet.RCUNIT_MNET_BUT, ""), out keyNum))
            {
                return -1;
            }

            // Lists the monitored OS units that are UnitAttributeOS, ordered by Capacity
            // descending and then by address ascending. For example, capacity 10 at 51, 14 at 53
            // and 10 at 52 gives [53, 51, 52].
            int[] arrAdrs = lib.UnitAttributeInfo.Where(a => dispModels.ContainsKey(a.Address) && a.AttributeCode == (int)AttributeCodes.OS)
                                                 .ToArray()
                                                 .Select(a => a.Address)
                                                 .Where(a => lib.UnitAttributeInfo[a] is UnitAttributeOS)
                                                 .OrderByDescending(a => (lib.UnitAttributeInfo[a] as UnitAttributeOS).Capacity)
                                                 .ThenBy(a => a)
                                                 .ToArray();

            // 該当のアドレスを返す
            searchNum = keyNum - 1;
            // keyNum 2 gives searchNum 1 and picks the second entry, which is 51 in the example
            // above. A position past the end of the list returns -1.
            if (searchNum < arrAdrs.Count())
            {
                return arrAdrs[searchNum];
            }
            else
            {
                return -1;
            }
        }

        #endregion 静的ユーティリティメソッド

        #region インスタンスメソッド群

        #region 初期化

        /// <summary>
        /// 初期化処理
        /// </summary>
        public void Initialize()
        {
            // Ends any running monitor first, then drops every pause holder so a later
            // StartOperationMonitor does not wait on holders left over from before.
            EndOperationMonitor();

            //鍵は念のためクリアしておく
            m_pauseObjects.Clear();

            //運転モニター設定時に設定したコールバックは初期化時に削除しておく
            ReplaceMoniorCycleCallback(null);
        }

        #endregion 初期化

        #region 運転モニター制御

        #region 開始

        /// <summary>
        /// 運転モニターを開始する。
        /// StartOperationMonitor(units)を呼び出す
        /// </summary>
        /// <param name="lib">FoundationIP3</param>
        /// <param name="unitAddresses">運転モニターを行う機器のアドレス配列</param>
        /// <returns>運転モードを実行できたらtrue</returns>
        public bool StartOperationMonitor(MainteToolNetLibrary lib, IEnumerable<int> unitAddresses)
        {
            // Addresses not found in lib.UnitAttributeInfo are silently dropped. The filter is
            // lazy and is evaluated when the other overload copies it into a list.
            IEnumerable<UnitAttribute> units = lib.UnitAttributeInfo.Where(a => unitAddresses.Contains(a.Address));
            return StartOperationMonitor(units);
        }

        /// <summary>
        /// 運転モニターを開始する。
        /// </summary>
        /// <param name="units">運転モニターを行う機器の情報のリスト</param>
        /// <returns>運転モードを実行できたらtrue</returns>
        public bool StartOperationMonitor(IEnumerable<UnitAttribute> units)
        {
            try
            {
                // Reset before anything else, so PauseOperationMonitor blocks until this start
                // returns. The finally block sets it again on every exit path, including an
                // exception.
                m_mre_monitorStarting.Reset();
                //---------------------------
                // 監視対象の重複チェック(同IPを一つにする)

                List<UnitAttribute> distinctUnits = new List<UnitAttribute>();

                // Keeps the first unit seen for each address and ignores later ones. For example,
                // addresses 5, 7, 5 become 5, 7.
                units.ToList().ForEach(unit =>
                {
                    if (distinctUnits.All(a => a.Address != unit.Address))
                    {
                        distinctUnits.Add(unit);
                    }
                });
                //---------------------------

                while (true)
                {
                    // Polls every 10 ms until the holder list is empty, then starts inside the
                    // lock so no pause can slip in between the check and the start. The call
                    // blocks for as long as any holder stays paused.
                    lock (m_lockObj)
                    {
                    if (!m_pauseObjects.Any())
                    {
                        return monitorStart(distinctUnits);
                    }
                    }
                    Thread.Sleep(10);
                }
            }
            finally
            {
                m_mre_monitorStarting.Set();
            }
        }

        /// <summary>
        /// 指定の機器に対して運転モニタリングを開始する。
        /// </summary>
        /// <param name="units">運転モニターを行う機器の情報のリスト</param>
        /// <returns>運転モードを実行できたらtrue</returns>
        protected bool monitorStart(IEnumerable<UnitAttribute> units)
        {
            //UIに表示しているライブラリではなく、モニタ専用ライブラリを使用する。
            m_opeMonLib = new OperationMonitorLibrary(m_mtLib, FunctionManager.Behavior.IFunctionDriveMonitor.GetOperationalMode(), null);

            // tmp is only a scratch argument: both ref outputs of CheckTableFile are written into
            // it and then ignored.
            string tmp = "";

            // Addresses that fail CheckTableFile are dropped without any error. If none pass,
            // UnitAddress ends up empty.
            m_opeMonLib.UnitAddress = units.Select(a => a.Address).Where(a => m_opeMonLib.CheckTableFile(a, ref tmp, ref tmp, out MonitorTableLoader.CheckTableResult cret)).ToArray();

            m_opeMonLib.SetLumpMonitor();
            m_opeMonLib.CycleType = MonitorCycleType.Normal;
            m_opeMonLib.FixedCycleValue = 60;

            m_opeMonLib.OnMonitorCycleStarted += () => { };
            m_opeMonLib.OnMonitorCycleCompleted += () => { };

            // The monitor starts, and IsMonitorWorking becomes true, only when the commands are
            // built. Otherwise false is returned and the new library stays assigned but is never
            // started.
            if (m_opeMonLib.MakeMonitorComamnds())
            {
                //モニタリング周期を算出する
                int cyc = m_opeMonLib.CalculateMonitorCycle(true);
                m_opeMonLib.MonitorCycle = cyc;
                // Subscribed before MonitorStart so the first cycle's completion cannot be missed.
                m_opeMonLib.OnMonitorCycleCompleted += onFirstMonitorCycleCompleted;
                //送信開始
                m_opeMonLib.MonitorStart();
                //状態監視でモニター中にするために専用フラグを用意
                this.IsMonitorWorking = true;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 初回の運転モニターサイクル完了時に開始通知を行う
        /// </summary>
        private void onFirstMonitorCycleCompleted()
        {
            // Unsubscribes itself first, so the started event fires once per monitorStart.
            m_opeMonLib.OnMonitorCycleCompleted -= onFirstMonitorCycleCompleted;
            if (OnOperationMonitorStarted != null) OnOperationMonitorStarted(this, EventArgs.Empty);
        }

        /// <summary>
        /// 運転モニターを指定サイクル数待ちます。
        /// 運転モニター未実行の時はすぐreturnする。
        /// </summary>
        /// <param name="cycles">待つ運転モニターのサイクル数</param>
        /// <param name="mre">終了命令等の通知を受ける場合にしていしてください</param>
        public void WaitSpecifiedCycles(int cycles, ManualResetEvent mre)
        {
            // The target cycle is counted from the current cycle number. For example, at cycle 7
            // with cycles 3, the method returns once CycleNumber reaches 10. It also returns when
            // IsMonitorWorking turns false or mre is signalled, and it checks once per second.
            int num = m_opeMonLib.CycleNumber + cycles;
            while (true)
            {
                if (m_opeMonLib.CycleNumber >= num || !this.IsMonitorWorking) return;
                if (mre.WaitOne(1000)) return;
            }
        }

        #endregion 開始

        #region 停止/再開

        /// <summary>
        /// 運転モニターを一時停止する。
        /// </summary>
        /// <param name="obj">一時停止したか、把握できるようにしておくために変数が必要です。変数はなんでも構わないので、変数を指定してください。オブジェクト自体を保持します。</param>
        public void PauseOperationMonitor(object obj)
        {
            //運転モニター開始処理終了を待ちます。(手動運転監視の停止で運転モニター開始前に解除する可能性がある為)
            m_mre_monitorStarting.WaitOne();
            lock (m_lockObj)
            {
                // Only the first holder actually stops sending, and only while a monitor is
                // running. Later holders just join the list: pauses by A and then B stop sending
                // once.
                if (m_pauseObjects.Count == 0 && IsMonitorWorking)//IsMonitorWokingをチェックしないと送信停止の中で送信停止してしまう可能性
                {
                    ManualResetEvent mre = new ManualResetEvent(false);
                    //送信停止 送信停止終了通知を受けて、UIポーリングを停止
                    m_opeMonLib.PauseMonitor(delegate (object aa, EventArgs bb) { mre.Set(); });

                    // Blocks without a timeout until the library reports that sending has stopped,
                    // then waits 500 ms more. m_lockObj is held the whole time, so Resume and End
                    // calls wait as well.
                    mre.WaitOne();//Opeモニ送信停止までのあいだブロック ※タイムアウトで終了すると運転モニターを再開したときに送信停止してしまう
                    Thread.Sleep(500);
                }
                // The holder is recorded even when no monitor is running, so a later
                // StartOperationMonitor waits until that holder is resumed.
                m_pauseObjects.Add(obj);
            }
        }

        /// <summary>
        /// 運転モニターを再開する。
        /// </summary>
        /// <remarks>
        /// なんのために運転モニターを再開したのか、引数からで判定して、1対ではない運転モニターの再開を防止する。
        /// </remarks>
        /// <param name="obj">一時停止した時に保持したobjectを指定します</param>
        public void ResumeOperationMonitor(object obj)
        {
            lock (m_lockObj)
            {
                // List.Remove drops one matching entry, so an object paused twice needs two
                // resumes. An object that was never paused is ignored.
                m_pauseObjects.Remove(obj);
                // Sending restarts only when the last holder leaves and a monitor is running.
                if (m_pauseObjects.Count == 0 && IsMonitorWorking)
                    m_opeMonLib.ResumeMonitor();
            }
        }

        #endregion 停止/再開

        #region 運転モニター終了

        /// <summary>
        /// 運転モニターを終了する。
        /// </summary>
        public void EndOperationMonitor()
        {
            lock (m_lockObj)
            {
                // Clearing IsMonitorWorking first makes WaitSpecifiedCycles return and makes pause
                // and resume skip the library. Repeated calls do nothing, and m_opeMonLib keeps
                // pointing at the disposed library until the next start.
                if (this.IsMonitorWorking)
                {
                    this.IsMonitorWorking = false;
                    m_opeMonLib.MonitorEnd(true);
                    m_opeMonLib.Dispose();
                }
            }
        }

        #endregion 終了

        #endregion 運転モニター制御

        #region 運転モニターサイクルコールバック

        /// <summary>
        /// 初回以外の運転モニターサイクルコールバックを変更
        /// </summary>
        /// <param name="act">モニターサイクルの最後に呼ばれる処理</param>
        public void ReplaceMoniorCycleCallback(Action act)
        {
            // Detaches the previous wrapper before installing a new one, so at most one
            // replaceable callback is attached at a time. Passing null only removes the current
            // one; the removal matches because Invoke on the same Action gives an equal delegate.
            lock (m_lockObj)
            {
                //監視コールバック削除
                if (m_monitorCycleCallback != null)
                    m_opeMonLib.OnMonitorCycleCompleted -= m_monitorCycleCallback.Invoke;//始めの監視処理削除

                m_monitorCycleCallback = null;
                //監視コールバック設定
                if (act != null)
                {
                    //監視コールバック設定
                    m_monitorCycleCallback = () =>
                    {
                        //--------------------
                        // コールバックはUIスレッドで起動するので非同期で処理する
                        BackgroundWorker bg = new BackgroundWorker();
                        // Each completed cycle starts act on a new BackgroundWorker, so act runs
                        // off the raising thread. Runs can overlap if one of them takes longer
                        // than a cycle.
                        bg.DoWork += (_, __) => { act(); };
                        bg.RunWorkerAsync();
                        //--------------------
                    };
                    m_opeMonLib.OnMonitorCycleCompleted += m_monitorCycleCallback.Invoke;
                }
            }
        }

        /// <summary>運転モニターサイクルコールバック</summary>
        private Action m_monitorCycleCallback;

        #endregion 運転モニターサイクルコールバック

        #region 運転モニター情報

        /// <summary>
        /// 接続情報から運転モニタリング対象の機器群をリストで返す
        /// </summary>
        /// <param name="mtNetLib"></param>
        /// <remarks>
        /// 引数はFoundationIP3クラスが持つUnitAttributeList
        /// </remarks>
        /// <param name="targetList">UnitAttribute配列</param>
        /// <returns>FoundationIP3クラスが持つUnitAttribute配列</returns>
        public static IEnumerable<UnitAttribute> GetAllConnectedUnitAttributes(MainteToolNetLibrary mtNetLib, IEnumerable<UnitAttribute> targetList)
        {
            // Joins the addresses of the target units that allow status monitoring with the
            // addresses of their connected units that allow it. Duplicates do no harm, because the
            // final filter only tests membership. The lazy concatenation is re-evaluated by each
            // Contains call.
            IEnumerable<int> allConnectedAddressList =
                targetList.Where(a => a.IUnitEnables.CanStatusMonitor()).Select(a => a.Address).Concat(
                targetList.SelectMany(a => a.ConnectInfo.UnitList).Where(a => mtNetLib.UnitAttributeInfo[a.Address].IUnitEnables.CanStatusMonitor()).Select(a => a.Address));

            return mtNetLib.UnitAttributeInfo.Where(a => allConnectedAddressList.Contains(a.Address));
        }

        #endregion 運転モニター情報

        #region レポート出力

        /// <summary>
        /// 期間を指定せずに現在時刻の運転モニター結果を出力する
        /// </summary>
        /// <param name="mtNetLib"></param>
        /// <param name="outputDirPath">出力先ディレクトリパス</param>
        /// <param name="filename">ファイル名</param>
        /// <param name="flags">出力ファイルフラグ</param>
        /// <returns>出力したファイルのパスリスト</returns>
        public IEnumerable<string> OutputOperationMonitorCurrentData(MainteToolNetLibrary mtNetLib, string outputDirPath, string filename, OperationMonitorLibrary.eOutFileFlags flags)
        {
            return m_opeMonLib.OutputOperationMonitorCurrentData(mtNetLib, outputDirPath, filename, flags, false);
        }

        /// <summary>
        /// TSVを生成する(OperationMonitorLibrary.OutputReportDataFileを使用する)。
        /// </summary>
        /// <param name="mtNetLib">FoundationIP3(機器情報取得用)</param>
        /// <param name="targetAddressList">モニタ表を出力する機器アドレス</param>
        /// <param name="outputTimeList">出力する運転モニターの運転時刻群</param>
        /// <param name="outputDirPath">出力ファイルディレクトリパス</param>
        /// <param name="filename">出力ファイル名</param>
        public void OutputTSV(MainteToolNetLibrary mtNetLib, IEnumerable<int> targetAddressList, IEnumerable<DateTime> outputTimeList, string outputDirPath, string filename)
        {
            // Passes this.RequestID, which becomes null when the library throws while it is read.
            m_opeMonLib.OutputReportDataFile(mtNetLib, this.RequestID, targetAddressList, outputTimeList, outputDirPath, filename);
        }

        #endregion

        #endregion 外部公開クラスのインスタンスメソッド群

        /// <summary>
        /// モニターサイクルの最後に呼ばれる処理を追加します。
        /// </summary>
        /// <param name="act">モニターサイクルの最後に呼ばれる処理</param>
        public void AddMoniorCycleCallback(Action act)
        {
            // Attaches act directly to the current library, unlike ReplaceMoniorCycleCallback, so
            // act runs on the thread that raises the event. It is not carried over when
            // monitorStart creates a new library.
            m_opeMonLib.OnMonitorCycleCompleted += act.Invoke;
        }

        /// <summary>
        /// モニターサイクルの最後に呼ばれる処理を削除します。
        /// </summary>
        /// <param name="act">モニターサイクルの最後に呼ばれる処理</param>
        public void RemoveMoniorCycleCallback(Action act)
        {
            // Removal works only with the same Action instance that was added; a different Action
            // wrapping the same code is not removed.
            m_opeMonLib.OnMonitorCycleCompleted -= act.Invoke;
        }

        #endregion 外部からアクセスするスタティックメソッド
    }
}
