/*
 * Runs one monitoring session over a list of unit addresses, both live and from stored records.
 * MakeMonitorComamnds turns UnitAddress and the per-address IsLumpMonitor flags into transmit
 * commands, receive headers and display tables. MonitorStart then hands the resulting command sets
 * to CctlMng together with the two cycle handlers wired up in the constructors. Each completed
 * cycle is parsed into the online tables, written to the DB (session, unit and master rows on the
 * first cycle only) and announced through OnMonitorCycleCompleted. For playback,
 * SetMonitorInfoFromDB restores addresses and the cycle range, and SetOfflineData rebuilds the
 * offline tables for one cycle by matching stored rows against rxHeaders.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.Database;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// モニター処理クラス
    /// </summary>
    public class OperationMonitor : IDisposable
    {
        #region 定数

        /// <summary>
        /// モニター周期の最小値
        /// </summary>
        public readonly int MONITOR_CYCLE_MIN;

        /// <summary>
        /// モニター周期の最大値
        /// </summary>
        public readonly int MONITOR_CYCLE_MAX;

        /// <summary>
        /// モニタ開始時の識別文字列
        /// </summary>
        public readonly string MONITOR_START_STRING;

        /// <summary>
        /// 一周期中の一般ユニットコマンド間隔
        /// </summary>
        public readonly int COMMAND_INTERVAL_MN;

        /// <summary>
        /// 一周期中のG50コマンド間隔
        /// </summary>
        public readonly int COMMAND_INTERVAL_G50;
        #endregion

        #region フィールド

        /// <summary>
        /// MainteToolNetLibraryクラスのインスタンス
        /// </summary>
        private MainteToolNetLibrary mtNetPac;

        /// <summary>
        /// モニター一周期完了通知ハンドラ
        /// </summary>
        private MonitorCycleCompletedHandler cycleCompletedHandler;

        /// <summary>
        /// モニター一周期完了通知イベント
        /// </summary>
        private MonitorCycleCompleted monitorCycleCompleted;

        /// <summary>
        /// モニター一周期開始通知ハンドラ
        /// </summary>
        private MonitorCycleStartedHandler cycleStartedHandler;

        /// <summary>
        /// モニター一周期開始通知イベント
        /// </summary>
        private MonitorCycleStarted monitorCycleStarted;

        /// <summary>
        /// モニターユニットアドレス
        /// </summary>
        private int[] unitAddress;

        /// <summary>
        /// 一括モニター未対象ユニットアドレスリスト
        /// </summary>
        private List<int> lumpDisabledAddressList;

        /// <summary>
        /// モニター管理ID
        /// </summary>
        private string requestID;

        /// <summary>
        /// モニター周期
        /// </summary>
        private int monitorCycle;

        /// <summary>
        /// 現在の周期数
        /// </summary>
        private int cycleNumber;

        /// <summary>
        /// 最小周期数
        /// </summary>
        private int cycleNumberMin;

        /// <summary>
        /// 最大周期数
        /// </summary>
        private int cycleNumberMax;

        /// <summary>
        /// 次取得開始レコード番号
        /// </summary>
        private int cycleNumberOffline;

        /// <summary>
        /// 現周期の時刻
        /// </summary>
        private DateTime onlineTxDateTime;

        /// <summary>
        /// 現周期の時刻（オフライン用
        /// </summary>
        private DateTime offlineTxDateTime;

        /// <summary>
        /// 言語種(日英/北米など
        /// </summary>
        private Edition edition;

        /// <summary>
        /// オンライントランスミッションフレーム
        /// </summary>
        private string[][] txCommands;

        /// <summary>
        /// オンラインリシーブフレームヘッダ
        /// </summary>
        private string[][] rxHeaders;

        /// <summary>
        /// オンラインデータ表示項目
        /// </summary>
        private MonitorDispTbl[][] onlineDispTbl;

        /// <summary>
        /// オフラインデータ表示項目
        /// </summary>
        private MonitorDispTbl[][] offlineDispTbl;

        /// <summary>
        /// モニターコマンドセット
        /// </summary>
        private MonitorCommandSet[] commandSets;

        /// <summary>
        /// モニター表示タイプ
        /// </summary>
        private DispType dispType;

        /// <summary>
        /// モニター名称
        /// </summary>
        private string monitorName;

        /// <summary>
        /// モニタ周期設定値
        /// </summary>
        private MonitorCycleType cycleType;

        /// <summary>
        /// モニタ固定周期値（一括の自動周期計算に影響を与えないモニタの場合に利用）
        /// </summary>
        private int fixedCycleValue;

        /// <summary>
        /// モニタ一括対象ユニットフラグテーブル
        /// </summary>
        private bool[] lumpMonitorFlags;


        #endregion

        #region イベント

        /// <summary>
        /// モニター一周期完了イベント
        /// </summary>
        public event MonitorCycleCompleted OnMonitorCycleCompleted
        {
            // Subscribers are kept in the private monitorCycleCompleted delegate, which
            // MonitorOneCycleComplete invokes at the end of every completed cycle without a null
            // check, so a handler must be attached before an online monitor starts.
            add { this.monitorCycleCompleted += value; }
            remove { this.monitorCycleCompleted -= value; }
        }

        /// <summary>
        /// モニター一周期開始イベント
        /// </summary>
        public event MonitorCycleStarted OnMonitorCycleStarted
        {
            // Stored in monitorCycleStarted and invoked by MonitorOneCycleStart at the start of
            // each cycle, also without a null check, so this event needs a subscriber before the
            // engine starts calling back.
            add { this.monitorCycleStarted += value; }
            remove { this.monitorCycleStarted -= value; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// クラスの初期化
        /// </summary>
        /// <param name="mtNetPac">MainteToolNetLibraryのインスタンス</param>
        public OperationMonitor(MainteToolNetLibrary mtNetPac)
        {
            // 定数を初期化
            MONITOR_CYCLE_MIN = 2;
            // Cycle bounds are in seconds: CalculateCycle clamps its result to 2..300, and
            // MonitorStart multiplies the cycle by 1000 before passing it to the engine.
            MONITOR_CYCLE_MAX = 300;
            // Text written into HDCMOP of the marker row that opens each stored cycle;
            // SetOfflineData uses it to tell that row apart from received frames.
            MONITOR_START_STRING = "Monitor start";
            // Per-command spacing in milliseconds, 200 for non-G50 connections and 300 for G50,
            // used both in the cycle estimate and in the stored session record.
            COMMAND_INTERVAL_MN = 200;
            COMMAND_INTERVAL_G50 = 300;

            // フィールドの初期化
            // オフラインモニター側の取得開始時刻は周期番号下限に合わせる
            this.cycleNumberMin = 1;
            // Both start at 1 until SetMonitorInfoFromDB replaces them with the lowest stored
            // record number; cycleNumber and cycleNumberMax stay 0, so the first completed online
            // cycle becomes number 1.
            this.cycleNumberOffline = 1;
            // Stays empty until SetMonitorInfoFromDB loads the stored name.
            this.monitorName = "";

            // MainteToolNetLibraryクラスのインスタンスをフィールドに格納
            this.mtNetPac = mtNetPac;

            // モニター一周期完了通知ハンドラにイベントハンドラを追加
            this.cycleCompletedHandler += new MonitorCycleCompletedHandler(MonitorOneCycleComplete);
            // These handler objects are what MonitorStart passes to CctlMng, so the engine calls
            // back into this instance. This constructor leaves requestID null, so
            // MakeMonitorComamnds creates one, and it does not create lumpDisabledAddressList.
            this.cycleStartedHandler += new MonitorCycleStartedHandler(MonitorOneCycleStart);
        }

        #endregion

        #region コンストラクタ　ファイルセーブ

        /// <summary>
        /// クラスの新規初期化（ファイルセーブ用）
        /// </summary>
        /// <param name="mtNetPac">MainteToolNetLibraryのインスタンス</param>
        /// <param name="edition">言語種</param>
        /// <param name="requestID">リクエストID(NULLなら新規作成)</param>
        public OperationMonitor(MainteToolNetLibrary mtNetPac, int edition, string requestID)
        {
            // 定数を初期化
            MONITOR_CYCLE_MIN = 2;
            // Same constant values as the one-argument constructor; the two sets of assignments
            // have to be kept equal.
            MONITOR_CYCLE_MAX = 300;
            MONITOR_START_STRING = "Monitor start";
            COMMAND_INTERVAL_MN = 200;
            COMMAND_INTERVAL_G50 = 300;

            // フィールドの初期化
            // オフラインモニター側の取得開始時刻は周期番号下限に合わせる
            this.cycleNumberMin = 1;
            this.cycleNumberOffline = 1;
            this.monitorName = "";

            // MainteToolNetLibraryクラスのインスタンスをフィールドに格納
            this.mtNetPac = mtNetPac;
            // The int is cast without a range check; 0..3 map to the Edition members in
            // declaration order, and any other value gives an unnamed Edition value.
            this.edition = (Edition)edition;
            // A null ID is filled in by MakeMonitorComamnds; a non-null one ties this instance to
            // an existing stored session, which SetMonitorInfoFromDB, SetOfflineData and
            // DeleteMonitorData look up by this ID.
            this.requestID = requestID;

            // Only this constructor creates the list that SetLumpMonitorDisenabled appends to.
            this.lumpDisabledAddressList = new List<int>();

            // モニター一周期完了通知ハンドラにイベントハンドラを追加
            this.cycleCompletedHandler += new MonitorCycleCompletedHandler(MonitorOneCycleComplete);
            this.cycleStartedHandler += new MonitorCycleStartedHandler(MonitorOneCycleStart);
        }

        #endregion

        #region モニターコマンド

        /// <summary>
        /// モニターコマンドを生成する
        /// </summary>
        public bool MakeMonitorComamnds()
        {
            // The ID is fixed before any command set is built because every MonitorCommandSet and
            // every DB row of the session carries it.
            if (this.requestID == null)
            {
                // モニター管理IDが未設定の場合はここで設定
                this.requestID = this.mtNetPac.CctlMng.CreateRequestID();
            }

            // オンライン表示用のコマンドを生成
            this.txCommands = new string[this.unitAddress.Length][];
            // The three arrays are indexed by position in unitAddress, not by address, and every
            // later loop over them relies on that alignment.
            this.rxHeaders = new string[this.unitAddress.Length][];
            this.onlineDispTbl = new MonitorDispTbl[this.unitAddress.Length][];

            // オンラインモニター実行用のコマンド
            List<MonitorCommandSet> commandSetList = new List<MonitorCommandSet>();

            // コマンドを生成する
            MonitorCommandGenerator commandGenerator = new MonitorCommandGenerator(mtNetPac, this);

            // 一括モニター機能超のオンラインフラグ
            bool useLumpMonitor = false;
            // Precondition: unitAddress and lumpMonitorFlags are set; the flags are indexed by
            // unit address, so the array has to cover the highest monitored address
            // (SetLumpMonitor makes 256 entries).
            for (int i = 0; i < this.unitAddress.Length; i++)
            {
                // Reset for each unit so the previous unit's choice does not carry over.
                useLumpMonitor = false;
                // Lump monitoring is chosen only when the unit supports it, the connection is MNet
                // and its flag is on; GetMonitorDispTbl repeats exactly this test, so the two
                // places have to change together.
                if (this.mtNetPac.UnitAttributeInfo[this.unitAddress[i]].CanUseLumpMonitor &&
                        (this.mtNetPac.OpeMode.ConnectDevice == OperateMode.ConnectDeviceType.MNet) &&
                        this.lumpMonitorFlags[this.unitAddress[i]])
                {
                    useLumpMonitor = true;
                }

                // The generator fills the i-th command, header and display slots in place through
                // the out parameters.
                if (!commandGenerator.Generate(this.unitAddress[i], this.unitAddress, useLumpMonitor, false, out this.txCommands[i], out this.rxHeaders[i], out this.onlineDispTbl[i]))
                {
                    // Stops at the first unit that cannot be generated; slots already filled for
                    // earlier units stay in the fields and commandSets keeps its previous value.
                    return false;
                }

                MonitorCommandSet commandSet = new MonitorCommandSet();
                commandSet.Address = this.unitAddress[i];
                commandSet.UseLumpMonitorUnit = useLumpMonitor;
                // Array.Clone gives each command set its own arrays, so the engine working on
                // commandSets does not share array instances with txCommands and rxHeaders.
                commandSet.TxCommand = (string[])this.txCommands[i].Clone();
                commandSet.RxCommand = (string[])this.rxHeaders[i].Clone();
                commandSet.RequestID = this.requestID;

                commandSetList.Add(commandSet);
            }

            // commandSets follows unitAddress order; MonitorOneCycleComplete reads
            // e.MonitorData[i] against rxHeaders[i], which relies on results coming back in this
            // same order.
            this.commandSets = commandSetList.ToArray();

            // オフライン表示用にオンラインデータ表示項目をコピーする
            this.offlineDispTbl = new MonitorDispTbl[this.unitAddress.Length][];
            // The offline tables get their own arrays filled with Clone results of the freshly
            // generated online items, so offline analysis writes into separate arrays and never
            // replaces entries of onlineDispTbl.
            for (int i = 0; i < this.onlineDispTbl.GetLength(0); i++)
            {
                this.offlineDispTbl[i] = new MonitorDispTbl[this.onlineDispTbl[i].Length];
                for (int j = 0; j < this.onlineDispTbl[i].Length; j++)
                {
                    this.offlineDispTbl[i][j] = this.onlineDispTbl[i][j].Clone();
                }
            }

            // True means commandSets and all four per-unit tables are ready for MonitorStart,
            // CalculateCycle and SetOfflineData.
            return true;
        }

        #endregion

        #region オンラインモニター

        #region モニター開始

        /// <summary>
        /// オンラインモニター
        /// </summary>
        public void MonitorStart()
        {
            // The repeat flag handed to the engine is true only for MonitorCycleType.Auto; in that
            // mode MonitorOneCycleStart copies the interval the engine reports back into
            // monitorCycle.
            bool cycleRepeatable = this.CycleType == MonitorCycleType.Auto;
            int monitorCycle = this.monitorCycle;
            // monitorCycle is in seconds and the engine takes milliseconds, so 60 becomes 60000;
            // MakeMonitorComamnds must have run so commandSets is filled.
            this.mtNetPac.CctlMng.StartMonitor(commandSets, monitorCycle * 1000, cycleRepeatable, cycleCompletedHandler, cycleStartedHandler);
        }

        /// <summary>
        /// G50オンラインモニター
        /// </summary>
        public bool MonitorStart(G50MonitorMailSettingModel g50MonMailSet)
        {
            // The mail settings object is filled in place with the session ID, the cycle in
            // seconds and the 300 ms G50 command spacing before it reaches the engine.
            g50MonMailSet.RequestID = this.requestID;
            g50MonMailSet.SendInterval = monitorCycle;
            g50MonMailSet.CommandInterval = COMMAND_INTERVAL_G50;

            List<UnitAttribute> unitAtrList = new List<UnitAttribute>(0);
            // Attributes are collected in unitAddress order so they line up with commandSets.
            foreach (int adr in unitAddress)
            {
                unitAtrList.Add(this.mtNetPac.UnitInfoManager.UnitAttributeInfo[adr]);
            }
            UnitAttribute[] unitAtrs = unitAtrList.ToArray();
            bool ret = this.mtNetPac.CctlMng.StartMonitor(commandSets, g50MonMailSet, unitAtrs);
            // The session row is written only when the engine accepted the start, and the engine's
            // result is returned unchanged.
            if (ret)
            {
                MonitorStartG50(g50MonMailSet);
            }
            return ret;
        }

        /// <summary>
        /// サーバーPCの機能を利用する場合のオンラインモニター、
        /// 通信取得データを保管するオブジェクトを指定する
        /// </summary>
        public void MonitorStart(DataStorageManager dataStorageMng)
        {
            //Tx, Rx及び表示項目(サーバーPC保管に必要なもの)を取得する。
            MonitorDispTbl[][] monitorDispTbl = GetMonitorDispTbl(true);

            // One Tx and one Rx entry per unit, in unitAddress order, carrying the command and
            // header arrays built by MakeMonitorComamnds; no engine session is started on CctlMng
            // here.
            List<MonTxFrame> tx = new List<MonTxFrame>();
            List<MonRxFrame> rx = new List<MonRxFrame>();
            for (int addressIndex = 0; addressIndex < unitAddress.Length; addressIndex++)
            {
                MonTxFrame monTx = new MonTxFrame();
                monTx.Address = this.unitAddress[addressIndex];
                monTx.Command = this.txCommands[addressIndex];
                tx.Add(monTx);

                MonRxFrame monRx = new MonRxFrame();
                monRx.Address = this.unitAddress[addressIndex];
                monRx.Header = this.rxHeaders[addressIndex];
                rx.Add(monRx);
            }

            dataStorageMng.SetTxRxFrame(tx.ToArray(), rx.ToArray());
            // The display tables passed here come from GetMonitorDispTbl(true), so lump-monitored
            // units keep only Visible items and every item is a Clone.
            dataStorageMng.SetMonitorSetting(this.monitorCycle, this.unitAddress, monitorDispTbl);
        }
        #endregion

        #region モニター表示完了

        /// <summary>
        /// モニター表示完了
        /// </summary>
        public void MonitorResultDisplayed()
        {
            // オンラインモードの場合は表示完了を通知する
            if (this.mtNetPac.OpeMode.OnOffModeInfo == OperateMode.OnOffModeInfomation.OnlineMode)
            {
                // Offline playback has no engine session waiting, so the acknowledgement is sent
                // only in online mode.
                this.mtNetPac.CctlMng.NotifyDisplayCompleted();
            }
        }
        #endregion

        #region モニター終了

        /// <summary>
        /// モニター終了
        /// </summary>
        public void MonitorEnd()
        {
            // Only the engine session is stopped; tables, cycle numbers and the request ID of this
            // instance are left as they are.
            this.mtNetPac.CctlMng.EndMonitor();
        }

        #endregion

        #region モニター一周期開始時に実行されるメソッド

        /// <summary>
        /// オンラインモニター一周期開始通知ハンドラ
        /// </summary>
        public void MonitorOneCycleStart(object sender, MonitorCycleStartedArgs e)
        {
            // Only in Auto mode does the interval chosen by the engine replace monitorCycle; it
            // arrives in milliseconds and integer division truncates, so 90000 gives 90 and 1500
            // gives 1.
            if (this.CycleType == MonitorCycleType.Auto)
            {
                this.monitorCycle = e.MonitorInterval / 1000;
            }

            // Raised after monitorCycle is updated so handlers already read the new value.
            this.monitorCycleStarted();
        }
        #endregion

        #region オンラインモニター一周期完了時に実行されるメソッド

        /// <summary>
        /// オンラインモニター一周期完了通知ハンドラ
        /// </summary>
        public void MonitorOneCycleComplete(object sender, MonitorCycleCompletedArgs e)
        {
            //  モニター周期番号を更新する
            this.cycleNumber++;
            // cycleNumber counts cycles of this run and cycleNumberMax is the highest record
            // number; both start at 0 for a new session, so the first completion makes both 1.
            this.cycleNumberMax++;

            //  送信時刻を保持する
            this.onlineTxDateTime = e.DispTxDateTime;

            // 取得したデータを変換して表示用情報を生成する
            for (int i = 0; i < this.unitAddress.Length; i++)
            {
                // メモリ上に表示用情報を展開する
                MonitorCommandAnalyzer.AnalyzeData(e.MonitorData[i].RxCommand, rxHeaders[i],
                    mtNetPac.Model.TableDataToAvgDevVer, ref this.onlineDispTbl[i], mtNetPac.SymbolProcess);
            }

            // By here each online table has been refreshed from e.MonitorData[i] against
            // rxHeaders[i]. On the first cycle only, the session, unit and master rows are written
            // before that cycle's data rows; every cycle then saves its rows and raises
            // OnMonitorCycleCompleted, in that order.
            if (this.cycleNumber == 1)
            {
                MonitorStartNormal(e.MonitorData);
            }

            // DBにモニターデータを保存する
            MonitorDBSaveNormal(e.MonitorData);

            // モニターフォームにイベントを発生させる
            this.monitorCycleCompleted();
        }

        /// <summary>
        /// オンラインモニターフォーム更新完了時に実行されるメソッド
        /// </summary>
        public void MonitorFormUpdated()
        { }
        #endregion

        #region モニター表示用データ取得メソッド

        /// <summary>
        /// モニター表示項目を取得します
        /// </summary>
        /// <returns>MonitorDispTbl[][]</returns>
        public MonitorDispTbl[][] GetMonitorDispTbl(bool online)
        {
            // Picks the live or playback tables; callers get a new outer array filled with Clone
            // results, so editing them does not touch this instance's tables.
            MonitorDispTbl[][] monDispTbl = (online) ? this.onlineDispTbl : this.offlineDispTbl;

            MonitorDispTbl[][] retMonDispTbl = new MonitorDispTbl[monDispTbl.GetLength(0)][];
            for (int i = 0; i < monDispTbl.GetLength(0); i++)
            {
                List<MonitorDispTbl> monDispTblList = new List<MonitorDispTbl>();
                for (int j = 0; j < monDispTbl[i].Length; j++)
                {
                    // 一括モニター対象ユニットの場合
                    if (this.mtNetPac.UnitAttributeInfo[this.unitAddress[i]].CanUseLumpMonitor &&
                        (this.mtNetPac.OpeMode.ConnectDevice == OperateMode.ConnectDeviceType.MNet) &&
                        this.lumpMonitorFlags[this.unitAddress[i]])
                    {
                        // 表示対象の項目のみ追加する
                        if (monDispTbl[i][j].Visible)
                        {
                            // For lump-monitored units only Visible items are returned; the test
                            // matches the one MakeMonitorComamnds used to choose lump commands, so
                            // the flags should not change between the two calls.
                            monDispTblList.Add(monDispTbl[i][j].Clone());
                        }
                    }
                    else
                    {
                        // 一般ユニットの場合
                        monDispTblList.Add(monDispTbl[i][j].Clone());
                    }
                }
                // Row i still belongs to unitAddress[i], but for lump units it can be shorter than
                // the stored table, so item positions may differ from onlineDispTbl.
                retMonDispTbl[i] = monDispTblList.ToArray();
            }

            return retMonDispTbl;
        }
        #endregion

        #endregion

        #region オフラインモニター

        /// <summary>
        /// DBよりモニター情報を設定します
        /// </summary>
        public void SetMonitorInfoFromDB()
        {
            // モニター情報を取得する
            MonitorInfoModel monitorInfoDBModel = this.mtNetPac.DBMng.MonitorInfo.Get(this.requestID);

            // Needs requestID to name a stored session; the stored send interval becomes
            // monitorCycle in seconds.
            this.monitorCycle = monitorInfoDBModel.SendInterval;
            this.monitorName = monitorInfoDBModel.MonitorName;

            // 各ユニットの情報を取得して、変数に格納する
            List<int> al = new List<int>();
            // Each stored unit is recreated in UnitInfoManager and then filled from its DB row, so
            // attribute lookups by address work during playback.
            List<UnitInfoModel> unitInfoDBModelList = this.mtNetPac.DBMng.UnitInfo.Get(this.requestID);
            foreach (UnitInfoModel unitModel in unitInfoDBModelList)
            {
                al.Add((int)unitModel.UnitAdrs);

                // UnitInfoManagerにユニット追加
                this.mtNetPac.UnitInfoManager.CreateUnit((int)unitModel.UnitAdrs, (int)unitModel.UnitAttrCode, (int)unitModel.UnitKisyuCode, (int)unitModel.LocationCode);

                // UnitAttributeにDB情報を設定
                this.mtNetPac.UnitInfoManager.UnitAttributeInfo[(int)unitModel.UnitAdrs].FromDB(unitModel);
            }

            // Addresses keep the order returned by UnitInfo.Get; SetOfflineData reads rxHeaders
            // and offlineDispTbl, which only MakeMonitorComamnds builds, so that has to run for
            // these addresses before playback.
            this.unitAddress = al.ToArray();

            // 周期番号情報を更新する
            this.cycleNumberMin = this.mtNetPac.DBMng.TxRxData.GetMinRecordNumber(this.requestID);
            // Playback starts at the lowest stored record: records 5..40 give cycleNumberMin 5,
            // cycleNumberMax 40, cycleNumber 5 and a search start of 5.
            this.cycleNumberMax = this.mtNetPac.DBMng.TxRxData.GetMaxRecordNumber(this.requestID);
            this.cycleNumber = this.cycleNumberMin;

            // 取得開始番号を更新する
            this.cycleNumberOffline = this.cycleNumberMin;
        }

        /// <summary>
        /// 指定周期のオフラインデータを読み込みます。
        /// </summary>
        public bool SetOfflineData(int cycleNumber)
        {
            // 情報を再読み込みする
            List<TxRxDataModel> txRxDataList = this.mtNetPac.DBMng.TxRxData.Get(this.requestID, cycleNumber, true);

            // When no rows exist for the cycle, the offline tables and time stay as they were and
            // false is returned.
            if (txRxDataList.Count > 0)
            {
                // 受信レコードを取得するためのアドレスと
                // 受信ヘッダのセット
                string[][] commands = new string[this.rxHeaders.GetLength(0)][];
                // commands mirrors the shape of rxHeaders; a slot left null means no stored frame
                // matched that header and is passed to AnalyzeData as null.
                for (int i = 0; i < this.rxHeaders.GetLength(0); i++)
                {
                    commands[i] = new string[this.rxHeaders[i].Length];
                }

                // 受信データを設定（当該モニター周期のものを抽出）
                foreach (TxRxDataModel txRxData in txRxDataList)
                {
                    // The marker row written by MonitorDBSaveNormal, or a blank row, only supplies
                    // the cycle's transmit time returned by GetMonitorTime(false).
                    if (txRxData.HDCMOP == this.MONITOR_START_STRING || (txRxData.HDCMOP.Trim() == ""))
                    {
                        // モニター開始時データは送信日時のみを更新する
                        this.offlineTxDateTime = txRxData.TxDateTime;
                    }
                    else
                    {
                        // 受信ユニットアドレスのインデックスを取得する
                        int addrsIndex = Array.IndexOf(this.unitAddress, (int)txRxData.UnitAdrs);
                     
                        // Rows from addresses that are not in unitAddress are skipped.
                        if (addrsIndex > -1)
                        {
                            for (int comIndex = 0; comIndex < this.rxHeaders[addrsIndex].Length; comIndex++)
                            {
                                // A stored frame is matched to the header it starts with: both
                                // sides are cut to the header's length, so a 6-character header
                                // matches any frame whose first 6 characters equal it.
                                int headerLen = this.rxHeaders[addrsIndex][comIndex].Length;
                                if (Strings.Left(this.rxHeaders[addrsIndex][comIndex], headerLen) == Strings.Left(txRxData.HDCMOP, headerLen))
                                {
                                    // 受信データの格納
                                    commands[addrsIndex][comIndex] = txRxData.HDCMOP;
                                    // The first matching header wins for this row; a later row
                                    // matching the same header overwrites the slot.
                                    break;
                                }
                            }
                        }      
                    }
                }

                // 表示用のデータを生成する
                for (int i = 0; i < this.unitAddress.Length; i++)
                {
                    // メモリ上に表示用情報を展開する
                    MonitorCommandAnalyzer.AnalyzeData(commands[i], this.rxHeaders[i],
                        mtNetPac.Model.TableDataToAvgDevVer, ref this.offlineDispTbl[i], mtNetPac.SymbolProcess);
                }

                // データを更新し終わったので、trueを返す
                return true;
            }
            // もし情報が見つからなければ、falseを返す
            return false;
        }

        /// <summary>
        /// 周期時刻より周期番号を取得する
        /// </summary>
        public int GetCycleNoFromTime(DateTime key)
        {
            // 周期時刻より周期番号を取得する
            int cycleNo = this.mtNetPac.DBMng.TxRxData.Get(this.requestID, key);
            // The lookup from time to record number for this request ID is done by TxRxData.Get.
            return cycleNo;
        }

        #endregion




        #region 一括モニター未対象ユニットの登録メソッド

        /// <summary>
        /// モニター対象ユニットのうち一括モニター未対象のアドレスを登録する
        /// </summary>
        public void SetLumpMonitorDisenabled(int adr)
        {
            // 一括モニター未対象ユニットアドレスリストに登録
            this.lumpDisabledAddressList.Add(adr);
        }
        #endregion

        #region 一括モニター設定メソッド

        /// <summary>
        /// 一括モニター対象ユニットフラグを作成する
        /// </summary>
        public void SetLumpMonitor()
        {
            // Flags are indexed by unit address 0..255 and start from each unit's
            // CanUseLumpMonitor, so UnitAttributeInfo needs at least 256 entries; IsLumpMonitor
            // can replace or edit this array afterwards.
            this.lumpMonitorFlags = new bool[256];
            for (int i = 0; i < 256; i++)
            {
                this.lumpMonitorFlags[i] = this.mtNetPac.UnitAttributeInfo[i].CanUseLumpMonitor;
            }
        }
        #endregion

        #region モニター一時停止メソッド

        /// <summary>
        /// オンラインモニターを一時停止する
        /// </summary>
        public void PauseMonitor(MonitorPausedHandler monitorPausedHandler)
        {
            this.mtNetPac.CctlMng.PauseMonitor(monitorPausedHandler);
        }
        #endregion

        #region モニター再開メソッド

        /// <summary>
        /// オンラインモニターを再開する
        /// </summary>
        public void ResumeMonitor()
        {
            this.mtNetPac.CctlMng.ResumeMonitor();
        }
        #endregion

        #region モニター時刻取得メソッド

        /// <summary>
        /// 表示用モニター時刻を取得する
        /// </summary>
        public DateTime GetMonitorTime(bool online)
        {
            // 引数がfalseならオフライン時刻を返す
            if (online == false)
            {
                // The offline time comes from the marker row read by SetOfflineData; the online
                // one from the last completed cycle.
                return this.offlineTxDateTime;
            }

            // trueだったらオンライン時刻を返す
            return this.onlineTxDateTime;
        }
        #endregion

        #region モニター画面誘導判定メソッド

        #region モニター（トレンド/クラシック）のメニュー場表示可否判定

        /// <summary>
        /// モニタートレンド画面を許可してよいかどうか判定するメソッド
        /// </summary>
        public bool CanUseMonitorTrendForm()
        {
            // Every monitored unit has to qualify; one failing unit disables the trend form, and
            // an empty address list yields true.
            foreach (int adr in this.unitAddress)
            {
                if (!IsTrendMonitorUnit(this.mtNetPac.UnitAttributeInfo[adr]))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// モニタークラシック画面を許可してよいかどうか判定するメソッド
        /// </summary>
        public bool CanUseMonitorClassicForm()
        {
            // Same all-units rule using IsClassicMonitorUnit, which returns the model's
            // NotUseClassicDisp result unchanged.
            foreach (int adr in this.unitAddress)
            {
                if (!IsClassicMonitorUnit(this.mtNetPac.UnitAttributeInfo[adr]))
                {
                    return false;
                }
            }

            return true;
        }
        #endregion

        #region ライブラリ変換対象ファイル取得メソッド

        /// <summary>
        /// 対象アドレスのライブラリ変換対象ファイル名
        /// </summary>
        public string GetTableFileName(int adr)
        {
            // TableDataToAvgDevVerファイル名
            FileName fileName = this.mtNetPac.Model.GetNameOfTableDataToAvgDevVersionData(this.mtNetPac.UnitAttributeInfo[adr]);

            // Only the master file name is returned; the symbol name in FileName is not used here.
            return fileName.master;
        }

        /// <summary>
        /// 対象アドレスの該当ユニットのチェック
        /// </summary>
        public bool CheckTableFile(int adr, ref string refAtr, ref string refFileName)
        {
            // Both ref values are cleared first, so every true result leaves them as empty
            // strings.
            refAtr = "";
            refFileName = "";

            UnitAttribute unitAtr = mtNetPac.UnitAttributeInfo[adr];
            // Lump-capable units pass without a file check when the connection is MNet or the tool
            // runs offline.
            if (unitAtr.CanUseLumpMonitor)
            {
                // G50未接続またはオフラインモードの場合
                if ((mtNetPac.OpeMode.ConnectDevice == OperateMode.ConnectDeviceType.MNet) ||
                    (mtNetPac.OpeMode.OnOffModeInfo == OperateMode.OnOffModeInfomation.OfflineMode))
                {
                    return true;
                }
            }

            //トレンドモニター対応機種か
            string fileName = "";
            bool check = mtNetPac.Model.CanGetNameOfTableDataToAvgDevVersionData(unitAtr, out fileName);
            // On failure the unit's attribute name and the file name that was looked for are
            // handed back through the ref parameters.
            if (!check)
            {
                refAtr = unitAtr.AttributeName;
                // 変換ファイルが見つからないのでファイル名を返す
                refFileName = fileName;
            }
            return check;
        }
        #endregion

        #region モニター表示テーブル取得メソッド

        /// <summary>
        /// 対象ユニットのトレンド表示テーブルを取得
        /// </summary>
        public GraphDispTbl[] GetGdpTable(UnitAttribute unitAtr)
        {
            // The table comes straight from the model for the given attribute.
            return this.mtNetPac.Model.GetTableGdp(unitAtr);
        }

        /// <summary>
        /// モニター表示禁止テーブルを取得
        /// </summary>
        public string[] GetGraphProhibitTable()
        {
            // 表示禁止テーブルを返す
            return this.mtNetPac.Model.GetProhibitTableList();
        }

        /// <summary>
        /// 表示禁止アトリビュート取得
        /// </summary>
        public string[] GetSpreadProhibitTable()
        {
            //表計算禁止テーブルデータを取得し配列に格納
            return this.mtNetPac.Model.DspFulTbl();
        }

        /// <summary>
        /// モニター画面誘導判定用メソッド
        /// </summary>
        internal bool IsTrendMonitorUnit(UnitAttribute a)
        {
            // A unit qualifies for the trend form only when MSpec is 4, it is neither excluded nor
            // a UnitAttributeAIC, it is not the pair AttributeCode 131 with FactoryPlaceCode 3,
            // and the model has no prohibit table for it.
            if (a.MSpec == 4 && !a.IsExcludedUnit() && !(a is UnitAttributeAIC))
            {
                if (a.AttributeCode != 131 || a.FactoryPlaceCode != 3)
                {
                    if (!this.mtNetPac.Model.ExistProhibitTable(a))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        
        /// <summary>
        /// モニター画面誘導判定用メソッド
        /// </summary>
        internal bool IsClassicMonitorUnit(UnitAttribute unit)
        {
            return mtNetPac.Model.NotUseClassicDisp(unit);
        }

        #endregion

        #endregion

        #region モニター設定情報作成

        #region モニター周期の自動計算

        /// <summary>
        /// 丸めたモニター周期を計算し返す。
        /// </summary>
        /// <param name="rounding">計算した時間を丸め込むかどうか</param>
        /// <returns>モニター周期</returns>
        public int CalculateMonitorCycle(bool rounding)
        {
            // Computes the cycle with the 10-second rounding path.
            int monitorCycle = CalculateCycle(true);
            return monitorCycle;
        }

        /// <summary>
        /// モニター周期を計算し返す。
        /// 引数が「true」なら、丸めた周期を返す。
        /// 丸めない場合にライセンスが認証されていなければ、0を返す。
        /// </summary>
        /// <param name="rounding">計算した時間を丸め込むかどうか</param>
        /// <param name="key">シリアル番号</param>
        /// <returns>モニター周期</returns>
        public int CalculateMonitorCycle(bool rounding, string key)
        {
            // 丸めない場合はライセンス認証してなければ0を返す
            if (!rounding)
            {
                // Unrounded values are returned only after SKManager verifies the key for
                // SKType.MainteToolNetLibraryCreate; otherwise the result is 0. Rounded requests
                // skip the check.
                SKManager skm = new SKManager();
                if (!skm.Verification(SKType.MainteToolNetLibraryCreate, key)) return 0;
            }

            int monitorCycle = CalculateCycle(rounding);
            return monitorCycle;
        }

        /// <summary>
        /// 端数処理を実施する際は、第1引数をTrueにしてください。
        /// </summary>
        private int CalculateCycle(bool rounding)
        {
            // Needs txCommands from MakeMonitorComamnds and at least one address; ads is the
            // estimated number of seconds one pass over all commands takes.
            double ads = 0;
            int retival = 0;

            // When the first unit has AttributeCode 127, 90 is returned at once, skipping the
            // estimate and the 2..300 clamp.
            if (mtNetPac.UnitAttributeInfo[unitAddress[0]].AttributeCode == 127)
            {
                return 90;
            }

            #region 計算式
            // Each lump-capable unit adds a fixed 0.1 s once, on top of its per-command time.
            double peakPeriod = 0.1;//一括コマンドは使用時ピークがかならず一回発生

            double onemonInterval;   //モニター間隔
            double reserveMonitorCycle;//余裕を持たせてモニター周期を作る場合の伸ばす率
            // Every non-G50 connection takes this branch, with 200 ms per command and 80 % of the
            // cycle counted as usable.
            if (mtNetPac.OpeMode.ConnectDevice != OperateMode.ConnectDeviceType.G50)
            {
                reserveMonitorCycle = 0.80;

                //モニター間隔を設定する
                onemonInterval = this.COMMAND_INTERVAL_MN / 1000.0;
                double tmpPeakPeriod1 = 0;
                double tmpPeakPeriod2 = 0;

                for (int i = 0; i < unitAddress.Length; i++)
                {
                    // The split uses CanUseLumpMonitor alone, not lumpMonitorFlags. Example: a
                    // lump unit with 10 commands and a normal unit with 5 give 0.1 + 10×0.2 = 2.1
                    // and 5×0.2 = 1.0, so ads = 3.1 s.
                    if (mtNetPac.UnitAttributeInfo[unitAddress[i]].CanUseLumpMonitor)
                    {
                        //一括コマンドは使用時ピーク一回発生
                        tmpPeakPeriod1 += (peakPeriod + txCommands[i].Length * onemonInterval);
                    }
                    else
                    {
                        tmpPeakPeriod2 += (txCommands[i].Length * onemonInterval);
                    }
                }

                ads = tmpPeakPeriod1 + tmpPeakPeriod2;

            }
            else
            {
                // G50 uses 300 ms per command and counts 90 % of the cycle as usable.
                reserveMonitorCycle = 0.90;

                //モニター間隔を設定する
                onemonInterval = this.COMMAND_INTERVAL_G50 / 1000.0;

                int commandCnt = 0;
                for (int i = 0; i < unitAddress.Length; i++)
                {
                    commandCnt += txCommands[i].Length;
                }
                // The command count is divided by the commands per minute at that spacing and
                // share, then turned into seconds: 1/0.3×60×0.9 = 180 per minute, so 90 commands
                // give 90/180×60 = 30 s.
                ads = (commandCnt / (((1 / onemonInterval) * 60) * reserveMonitorCycle)) * 60;
            }

            #region 端数処理

            if (!rounding)
            {
                // Unrounded: ads is stretched by the share and rounded up unless the fraction is
                // below 0.1; 3.1/0.8 = 3.875 plus 0.9 gives 4, and 30/0.9 = 33.3 plus 0.9 gives
                // 34.
                retival = (int)(ads / reserveMonitorCycle + 0.9);
            }
            else
            {
                int rounding10Sec = 10;
                // Rounded: start at 60 s and add 10 s until the usable share covers ads, stopping
                // at 300; ads of 100 with share 0.8 passes 120 (96 usable) and ends at 130, while
                // any ads up to 48 stays at 60.
                retival = 60;

                while (ads > retival * reserveMonitorCycle)
                {
                    if (retival >= this.MONITOR_CYCLE_MAX)
                    {
                        break;
                    }
                    retival += rounding10Sec;
                }
            }

            #endregion

            #region 最低2sec最大300sec
            // Final clamp to 2..300 s; the rounded path already stays within 60..300, so this
            // mainly catches unrounded results such as 0 or 1, which become 2, and large ones,
            // which become 300.
            if (retival < MONITOR_CYCLE_MIN)
            {
                retival = MONITOR_CYCLE_MIN;
            }
            else if (retival > MONITOR_CYCLE_MAX)
            {
                retival = MONITOR_CYCLE_MAX;
            }
            #endregion

            #endregion

            return retival;
        }
        #endregion

        #region モニター設定情報の作成

        #region モニターに必要なアドレスリストをソートする
        /// <summary>
        /// モニター用にアドレスリストを属性順にソートします。
        /// </summary>
        /// <param name="adrs"></param>
        /// <returns>ソートしたアドレスリスト</returns>
        public List<int> GetSortedAddressListForMonitor(int[] adrs)
        {
            // 親機の属性チェック（親機のみだった用の処理の分岐に利用
            bool isOnlyOya = true;
            // The group-wise path is used only when every address has AttributeCode 131; an empty
            // array also falls into that path and returns an empty list.
            foreach (int adr in adrs)
            {
                if (this.mtNetPac.UnitAttributeInfo[adr].AttributeCode != 131)
                {
                    isOnlyOya = false;
                    break;
                }
            }


            //親機以外が含まれていたら、まとめてソートする。

            if (!isOnlyOya)
            {
                // 処理対象アドレスリストとアドレスに対応する表アトリビュート情報リストを作る。
                List<int> targetAdrList = new List<int>();
                List<int> targetAdrKeyList = new List<int>();

                // Mixed lists are sorted as a whole by SortAddressList, each address keyed by its
                // own AttributeCode.
                foreach (int adr in adrs)
                {
                    targetAdrList.Add(adr);
                    targetAdrKeyList.Add(this.mtNetPac.UnitAttributeInfo[adr].AttributeCode);
                }

                return SortAddressList(targetAdrList.ToArray(), targetAdrKeyList.ToArray());
            }

            //親機に接続管制器などが接続されていれば、両方を追加する。
            List<int> newAdrs = new List<int>();
            // Otherwise each address is sorted together with the units in its ConnectInfo, and
            // these groups are concatenated in input order; no duplicates are removed across
            // groups.
            foreach (int adr in adrs)
            {
                List<int> targetAdrList = new List<int>();
                List<int> targetAdrKeyList = new List<int>();
                targetAdrList.Add(adr);
                targetAdrKeyList.Add(this.mtNetPac.UnitAttributeInfo[adr].AttributeCode);

                for (int i = 0; i < this.mtNetPac.UnitAttributeInfo[adr].ConnectInfo.Count; i++)
                {
                    targetAdrList.Add(this.mtNetPac.UnitAttributeInfo[adr].ConnectInfo[i].Address);
                    targetAdrKeyList.Add(this.mtNetPac.UnitAttributeInfo[adr].ConnectInfo[i].AttributeCode);
                }

                newAdrs.AddRange(SortAddressList(targetAdrList.ToArray(), targetAdrKeyList.ToArray()));
            }

            return newAdrs;
        }
        #endregion

        #region モニター設定情報をDBに設定する
        /// <summary>
        /// モニター設定情報の登録
        /// </summary>
        /// <param name="monitorName">モニター名</param>
        /// <param name="comment">コメント</param>
        /// <param name="areaName">エリア名</param>
        /// <param name="customerName">お客様名</param>
        /// <param name="systemName">システム名</param>
        public void SaveMonitorSetting(string monitorName, string comment, string areaName, string customerName, string systemName)
        {
            // Same as the eight-argument overload with tool version, OS version and connection
            // status left null.
            SaveMonitorSetting(monitorName, comment, areaName, customerName, systemName, null, null, null);
        }

        /// <summary>
        /// モニター設定情報の登録
        /// </summary>
        /// <param name="monitorName">モニター名</param>
        /// <param name="comment">コメント</param>
        /// <param name="areaName">エリア名</param>
        /// <param name="customerName">お客様名</param>
        /// <param name="systemName">システム名</param>
        public void SaveMonitorSetting(string monitorName, string comment, string areaName, string customerName, 
            string systemName, string appVersion, string osVersion, string connectInfo)
        {
            // モニター情報をセット
            MonitorInfoModel monitorInfoDBModel = new MonitorInfoModel();
            // Only naming, comment and environment fields are filled here; the rest of the model
            // keeps its defaults, and MonitorInfo.SetName decides what is stored for this request
            // ID.
            monitorInfoDBModel.RequestID = this.requestID;
            monitorInfoDBModel.MonitorName = monitorName;
            monitorInfoDBModel.Comment = comment;
            monitorInfoDBModel.CustomerName = customerName;
            monitorInfoDBModel.AreaName = areaName;
            monitorInfoDBModel.AcSystemName = systemName;
            monitorInfoDBModel.Updated = System.DateTime.Now;

            //端末依存情報
            monitorInfoDBModel.MntToolVersion = appVersion;
            monitorInfoDBModel.OSVersion = osVersion;
            monitorInfoDBModel.ConnectStatus = connectInfo;

            //モニター名などをセットする。
            this.mtNetPac.DBMng.MonitorInfo.SetName(monitorInfoDBModel);
        }
        #endregion

        #endregion

        #endregion

        #region モニター設定情報の削除

        /// <summary>
        /// モニター情報の削除
        /// </summary>
        public void DeleteMonitorData()
        {
            // モニター情報に登録されているID全ての削除
            this.mtNetPac.DBMng.MonitorInfo.Delete(this.requestID);
            // ユニット情報に登録されているID全ての削除
            this.mtNetPac.DBMng.UnitInfo.Delete(this.requestID);
            // 送受信データ情報に登録されているID全ての削除
            this.mtNetPac.DBMng.TxRxData.Delete(this.requestID);
        }
        #endregion

        #region モニター（トレンド表示　FAトレンド用プロパティ

        /// <summary>
        /// トレンド表示項目のトレンドタイトル名
        /// </summary>
        public string GetTrendTitleName(UnitAttribute unitAtr)
        {
            string unitTypeName = unitAtr.GetUnitTypeName();

            // Branches are tested in order, so AttributeCode 128 with KisyuCode 27 is decided
            // before the general 128/129/137 branch; codes 132, 166, 167 and 168 get the trimmed
            // type name alone.
            if (unitAtr.AttributeCode == 132 ||
                unitAtr.AttributeCode == 166 ||
                unitAtr.AttributeCode == 167 ||
                unitAtr.AttributeCode == 168)
            {   //形式名のみにする。
                return unitTypeName.Trim();
            }
            else if (unitAtr.AttributeCode == 128 &&
                     unitAtr.KisyuCode == 27)
            {
                return  aw.bus();
            }
            else if (unitAtr.AttributeCode == 128 ||
                     unitAtr.AttributeCode == 129 ||
                     unitAtr.AttributeCode == 137)
            {
                // Within that group only 128 with TypeCode 127 gets a fixed title; the others use
                // the attribute name alone.
                if (unitAtr.AttributeCode == 128 &&
                    unitAtr.TypeCode == 127)
                {
                    return aw.but();
                }
                else
                {
                    return unitAtr.AttributeName;
                }
            }
            else
            {   //それ以外は、属性名称＋形式名称にする。
                // Any other code joins the attribute name and the trimmed type name with a
                // full-width plus sign.
                return string.Concat(unitAtr.AttributeName, "＋", unitTypeName.Trim());
            }
        }

        /// <summary>
        /// モニター対象のスリムタイプを返す。
        /// </summary>
        /// <returns></returns>
        public int[] GetSlimUnitAdrs()
        {
            List<int> adrs = new List<int>();

            foreach (int a in this.unitAddress)
            {
                // Selects AttributeCode 128 units with KisyuCode 33 to 36 inclusive, keeping
                // unitAddress order; an empty array is returned when none match.
                if (mtNetPac.UnitAttributeInfo[a].AttributeCode == 128 &&
                    mtNetPac.UnitAttributeInfo[a].KisyuCode >= 33 &&
                    mtNetPac.UnitAttributeInfo[a].KisyuCode <= 36)
                {//スリム型計装置のアドレスのみ取得
                    adrs.Add(a);
                }
            }
            
            return adrs.ToArray();
        }
        #endregion

        #region トレンド・クラシック共通メソッド

        /// <summary>
        /// ユニットの型式名称
        /// </summary>
        public string GetDispUnitTypeName(int adr)
        {
            // Looks up the address in UnitAttributeInfo directly, so it works for any address,
            // monitored or not.
            return this.mtNetPac.UnitAttributeInfo[adr].GetUnitTypeName();
        }
        #endregion

        #region クラシックモニターのWindowサイズ計算

        /// <summary>
        /// クラシックモニターの表示行数
        /// </summary>
        /// <param name="adr"></param>
        /// <returns></returns>
        public int GetUnitDispLineCount(int adr)
        {
            // A nonzero line count from the model table wins; 0 means the model has no entry, and
            // the count is then derived from the data.
            int i = this.mtNetPac.Model.GetLine(this.mtNetPac.UnitAttributeInfo[adr]);
            if (i != 0)
            {
                return i;
            }

            // テーブルに無いユニットの場合は、データから計算する

            // 縦の表示行数
            int retValue = 0;
            // Fallback: the largest ClassicDspY among the unit's online display items, e.g. items
            // at rows 3, 7 and 5 give 7; an unmonitored address or an empty table gives 0.
            int ii = Array.IndexOf(this.unitAddress, adr);
            if (ii > -1)
            {
                foreach (MonitorDispTbl ddpTbl in this.onlineDispTbl[Array.IndexOf(this.unitAddress, adr)])
                {
                    if (retValue < ddpTbl.ClassicDspY)
                    {
                        retValue = ddpTbl.ClassicDspY;
                    }
                }
            }

            return retValue;
        }
        #endregion

        #region Disposeインターフェース実装

        /// <summary>
        /// リソースの解放（処理なし）
        /// </summary>
        public void Dispose()
        { }
        #endregion

        #region プライベートメソッド

        #region アドレスをソートするメソッド
        /// <summary>
        /// アドレスを属性順にソートするメソッド
        /// </summary>
        private List<int> SortAddressList(int[] a, int[] b)
        {
            // a holds addresses and b their sort keys at the same index; adrsList tracks which
            // addresses are still unplaced.
            List<int> adrsList = new List<int>(a);

            //ユニーク属性アドレス記載順
            AttributeCodes[] attributeCodes = new AttributeCodes[]{
                AttributeCodes.OC,
                AttributeCodes.OS,
                AttributeCodes.BC,
                AttributeCodes.HB,
                AttributeCodes.BS,
                AttributeCodes.HS,
                AttributeCodes.BU,
                AttributeCodes.WH,
                AttributeCodes.IC,
                AttributeCodes.FU,
                AttributeCodes.LC
            };

            //上記順にソートされたアドレスリスト
            List<int> sortedAdrsList = new List<int>();
            // Addresses come out in the order of the attribute list, keeping input order within
            // one attribute; e.g. addresses [5, 1, 9] with keys [BC, OC, other] come out as [1, 5,
            // 9].
            foreach (int attr in attributeCodes)
            {
                for (int i = 0; i < a.Length; i++)
                {
                    if (b[i] == attr)
                    {
                        sortedAdrsList.Add(a[i]);
                        // Remove drops one occurrence per placed entry, so a repeated address with
                        // a listed key is placed and removed once per occurrence.
                        adrsList.Remove(a[i]);
                    }
                }
            }
            // Addresses whose key is not in the list are appended at the end in their original
            // relative order.
            if (0 < adrsList.Count)
            {
                //上記に含まれない末尾
                sortedAdrsList.AddRange(adrsList.ToArray());
            }

            return sortedAdrsList;
        }
        #endregion

        #region モニター開始時に呼ばれるメソッド

        /// <summary>
        /// モニター開始時のメソッド（オンラインモニター
        /// </summary>
        private void MonitorStartNormal(MonitorCommandSet[] commandSet)
        {
            // Builds the session row for a non-G50 start; the request ID is also stored as the
            // monitor name.
            MonitorInfoModel monitorInfoDBModel = new MonitorInfoModel();
            monitorInfoDBModel.RequestID = this.requestID;                                            // モニター識別
            monitorInfoDBModel.MonitorName = this.requestID;                                          // モニター名称
            monitorInfoDBModel.G50_ProductNo = null;                                            // G50製造番号
            monitorInfoDBModel.G50_Name = null;                                                 // G50名称
            monitorInfoDBModel.G50_LocationID = null;                                           // 位置情報
            monitorInfoDBModel.Finished = 0;                                                    // 終了フラグ
            monitorInfoDBModel.DataType = aw.aya();                                 // データ種別
            monitorInfoDBModel.MoniType = "";                                                   // 親子情報
            monitorInfoDBModel.Comment = null;                                                  // コメント
            // The start time is the first transmit time of the first unit's result, so the first
            // cycle needs at least one unit with at least one command.
            monitorInfoDBModel.StartDateTime = commandSet[0].TxDateTime[0];                     // モニター開始日時
            monitorInfoDBModel.SendInterval = this.monitorCycle;                                          // モニター間隔
            monitorInfoDBModel.EndDateTime = DateTime.Parse(aw.ayc());  // モニター終了日時
            monitorInfoDBModel.CurTxDateTime = System.DateTime.Now;                             // モニター送信日時
            // Stored as 0 here; MonitorDBSaveNormal sets the current record number on every cycle.
            monitorInfoDBModel.CurMoniRecordNo = 0;                                             // モニター周期
            monitorInfoDBModel.Updated = System.DateTime.Now;                                   // 最終更新日時
            monitorInfoDBModel.CustomerName = null;                                             // お客様名（建物名）
            monitorInfoDBModel.DatabaseName = null;                                             // 表データベース名
            monitorInfoDBModel.TableName = null;                                                // 表テーブル名
            monitorInfoDBModel.AreaName = null;                                                 // エリア名
            monitorInfoDBModel.AcSystemName = null;                                             // 空調システム名
            monitorInfoDBModel.OperateMode = 0;                                                 // オペレートモード
            monitorInfoDBModel.AccessNo = null;                                                 // アクセス番号
            monitorInfoDBModel.SeriesNo = 0;                                                    // シリーズ番号
            monitorInfoDBModel.SeriesName = null;                                               // シリーズ名
            monitorInfoDBModel.IsFlexibleCycle = 0;                                             // 設定周期
            monitorInfoDBModel.MntToolVersion = null;                                           // メンテナンスツールVer
            monitorInfoDBModel.OSVersion = null;                                                // OSVer
            monitorInfoDBModel.OSLocalizeInfo = null;                                           // OSの地域・言語設定
            monitorInfoDBModel.ConnectStatus = null;                                            // 接続状態
            monitorInfoDBModel.SupportComment = null;                                           // サポートコメント

            #region ログインパスワードを設定
            // ログインパスワードが設定されているか
            if (this.mtNetPac.IsPasswordMode)
            {
                // 暗号化したままのログインパスワードを登録
                monitorInfoDBModel.LoginPassword = this.mtNetPac.LoginPassword;
            }
            else
            {
                // ログインパスワードを作成しない
                monitorInfoDBModel.LoginPassword = null;
            }
            #endregion

            // G50情報を操作モード情報より取得する
            switch (this.mtNetPac.OpeMode.ConnectDevice)
            {
                // G50 sessions copy connection and mail data from OpeMode.G50Info with only the
                // first recipient filled; every other device type stores nulls and the 200 ms
                // spacing.
                case OperateMode.ConnectDeviceType.G50:
                    // G50情報を取得しモニターModelに設定する。
                    G50Infomation g50Info = this.mtNetPac.OpeMode.G50Info;

                    // ダイアルアップ名（G50モニタ時のみ設定）
                    monitorInfoDBModel.DialUpName = g50Info.DialupEntryName;
                    // G50IPaddress
                    monitorInfoDBModel.G50_IpAddress = g50Info.G50IPAddress;
                    // G50mail送信元
                    monitorInfoDBModel.G50_MailFrom = g50Info.SmtpFromAddress;
                    // SMTP ipAddress
                    monitorInfoDBModel.SMTP_IpAddress = g50Info.SmtpServer;
                    // G50mail送信先
                    monitorInfoDBModel.G50_MailTo1 = g50Info.SmtpToAddress;
                    // G50メール（2/3/4/5は未設定）
                    monitorInfoDBModel.G50_MailTo2 = null;
                    monitorInfoDBModel.G50_MailTo3 = null;
                    monitorInfoDBModel.G50_MailTo4 = null;
                    monitorInfoDBModel.G50_MailTo5 = null;
                    // コマンド間隔
                    monitorInfoDBModel.CommandInterval = COMMAND_INTERVAL_G50;
                    // 異常発生通知スキャンインターバル
                    monitorInfoDBModel.NotifyInterval = g50Info.IntervalSec;
                    // PopAccess間隔
                    monitorInfoDBModel.PopAccessInterval = 0;
                    break;

                // G50未接続
                case OperateMode.ConnectDeviceType.MNet:
                default:
                    monitorInfoDBModel.DialUpName = null;                                               // ダイアルアップ名（G50モニタ時のみ設定）
                    monitorInfoDBModel.G50_IpAddress = null;                                            // G50IPaddress
                    monitorInfoDBModel.G50_MailFrom = null;                                             // G50mail送信元
                    monitorInfoDBModel.SMTP_IpAddress = null;                                           // SMTP ipAddress
                    monitorInfoDBModel.G50_MailTo1 = null;                                              // G50mail送信先
                    monitorInfoDBModel.G50_MailTo2 = null;                                              // G50メール
                    monitorInfoDBModel.G50_MailTo3 = null;                                              // G50メール
                    monitorInfoDBModel.G50_MailTo4 = null;                                              // G50メール
                    monitorInfoDBModel.G50_MailTo5 = null;                                              // G50メール
                    monitorInfoDBModel.CommandInterval = COMMAND_INTERVAL_MN;                           // コマンド間隔
                    monitorInfoDBModel.NotifyInterval = 0;                                              // 異常発生通知スキャンインターバル
                    monitorInfoDBModel.PopAccessInterval = 0;                                           // PopAccess間隔

                    break;
            }

            // 余計なデータを削除する
            this.mtNetPac.DBMng.MonitorInfo.Delete(this.requestID);
            // モニター情報をセットする
            this.mtNetPac.DBMng.MonitorInfo.Set(monitorInfoDBModel);

            // モニター対象ユニットの数だけ行う（アドレスリストの行）
            List<UnitInfoModel> unitModelList = new List<UnitInfoModel>();
            // Unit rows are numbered from 1 in unitAddress order and replace any earlier unit rows
            // of this request ID, just as the session row above replaced the earlier one.
            for (int i = 0; i < this.unitAddress.Length; i++)
            {
                // ユニット情報をセットする
                UnitInfoModel unitInfoDBModel = this.mtNetPac.UnitAttributeInfo[this.unitAddress[i]].ToDB(this.requestID);
                // -1 marks a lump-monitored unit in the stored row and 0 a normal one.
                unitInfoDBModel.LumpMonitorEnabled = this.lumpMonitorFlags[this.unitAddress[i]] ? (short)-1 : (short)0;    // 一括ﾓﾆﾀｰ対象
                unitInfoDBModel.UnitNo = (byte)(i + 1);                                             // ユニット番号
                unitInfoDBModel.Updated = System.DateTime.Now;                                      // 最終更新日
                unitModelList.Add(unitInfoDBModel);
            }

            // 既存のユニット情報を削除して登録する
            this.mtNetPac.DBMng.UnitInfo.Delete(this.requestID);
            this.mtNetPac.DBMng.UnitInfo.Create(unitModelList);

            for (int i = 0; i < this.unitAddress.Length; i++)
            {
                UnitAttribute unitAttr = this.mtNetPac.UnitAttributeInfo[this.unitAddress[i]];

                // 一括モニター対象ユニット
                if (unitAttr.CanUseLumpMonitor)
                {
                    // トランスミッションフレームをセットする
                    List<MonTxRxFrameModel> frameModelList = new List<MonTxRxFrameModel>();
                    for (int j = 0; j < txCommands[i].Length; j++)
                    {
                        MonTxRxFrameModel frameTxRxModel = new MonTxRxFrameModel();
                        frameTxRxModel.UnitKey = this.GetUnitKey(unitAttr);		// ユニット固有情報
                        frameTxRxModel.SWVer1 = unitAttr.SoftwareVersion;	// ソフトウェアバージョン1
                        frameTxRxModel.SWVer2 = unitAttr.SubSoftwareVersion;	// ソフトウェアバージョン2
                        // Frames are numbered from 1 in command order, pairing each command with
                        // the receive header at the same index.
                        frameTxRxModel.No = (short)(j + 1);				// 番号
                        frameTxRxModel.TxFrame = txCommands[i][j];				// トランスミッションフレーム
                        frameTxRxModel.RxFrame = rxHeaders[i][j];				// リシーブフレーム
                        frameTxRxModel.Updated = System.DateTime.Now;		// 最終更新日
                        frameModelList.Add(frameTxRxModel);
                    }

                    this.mtNetPac.DBMng.MonTxRxFrame.Delete(this.GetUnitKey(unitAttr), unitAttr.SoftwareVersion, unitAttr.SubSoftwareVersion);
                    this.mtNetPac.DBMng.MonTxRxFrame.Set(frameModelList);

                    // データ表示項目をセットする
                    List<MonDspMasterModel> masterModelList = new List<MonDspMasterModel>();
                    for (int j = 0; j < onlineDispTbl[i].Length; j++)
                    {
                        MonDspMasterModel dspMasterModel = new MonDspMasterModel();
                        dspMasterModel.UnitKey = this.GetUnitKey(unitAttr);				// ユニット固有情報
                        dspMasterModel.SWVer1 = unitAttr.SoftwareVersion;		// ソフトウェアバージョン1
                        dspMasterModel.SWVer2 = unitAttr.SubSoftwareVersion;		// ソフトウェアバージョン2
                        // The display master is taken from onlineDispTbl after the first cycle was
                        // analysed; positions, lengths and layout values are narrowed to short.
                        dspMasterModel.TableNo = (short)onlineDispTbl[i][j].ConvTableFileNo;	// テーブル番号
                        dspMasterModel.ItemNo = (short)onlineDispTbl[i][j].ItemNo;			// 項目番号
                        dspMasterModel.Name = onlineDispTbl[i][j].ClassicDspTitle;			// 項目名称
                        dspMasterModel.TrendName = onlineDispTbl[i][j].ItemName;			// トレンド項目名称
                        dspMasterModel.RxPos1 = (short)onlineDispTbl[i][j].RxPos1;			// リシーブフレーム位置（先頭）
                        dspMasterModel.RxPos2 = (short)onlineDispTbl[i][j].RxPos2;			// リシーブフレーム位置（末尾）
                        dspMasterModel.DatLen = (short)onlineDispTbl[i][j].DatLen;			// データ長
                        dspMasterModel.TrsPtn = (short)onlineDispTbl[i][j].TrsPtn;			// 変換パターン情報
                        dspMasterModel.DspTblNo = (short)onlineDispTbl[i][j].DspTblNo;		// 表示フォーマットテーブル
                        dspMasterModel.DspResX = (short)onlineDispTbl[i][j].ClassicDspX;		// 画面表示幅
                        dspMasterModel.DspResY = (short)onlineDispTbl[i][j].ClassicDspY;		// 画面表示幅
                        dspMasterModel.Trend1DspY = (short)onlineDispTbl[i][j].Row;			// トレンド１表示幅Y
                        dspMasterModel.Trend1DspX = (short)onlineDispTbl[i][j].Col;			// トレンド１表示幅X
                        dspMasterModel.Updated = System.DateTime.Now;			// 最終更新日
                        // モニターEXCEL記載位置
                        dspMasterModel.GridNo = (short)onlineDispTbl[i][j].GridNo;
                        masterModelList.Add(dspMasterModel);
                    }

                    this.mtNetPac.DBMng.MonDspMaster.Delete(this.GetUnitKey(unitAttr), unitAttr.SoftwareVersion, unitAttr.SubSoftwareVersion);
                    this.mtNetPac.DBMng.MonDspMaster.Set(masterModelList);
                }
            }
        }

        /// <summary>
        /// 開始時コマンド作成処理（G50モニター
        /// </summary>
        private void MonitorStartG50(G50MonitorMailSettingModel g50MonMailSet)
        {
            // Writes the session row for a G50 start right after the engine accepted it; unlike
            // the MNet path the start time is the local clock and no unit or master rows are
            // written here.
            MonitorInfoModel monitorInfoDBModel = new MonitorInfoModel();
            monitorInfoDBModel.RequestID = requestID;									// モニター識別
            monitorInfoDBModel.MonitorName = requestID;									// モニター名称
            monitorInfoDBModel.G50_ProductNo = null;								// G50製造番号
            monitorInfoDBModel.G50_Name = null;									// G50名称
            monitorInfoDBModel.G50_LocationID = null;								// 位置情報
            monitorInfoDBModel.Finished = 0;										// 終了フラグ
            monitorInfoDBModel.DataType = aw.aya();					// データ種別
            monitorInfoDBModel.MoniType = aw.ayb();// 親子情報
            monitorInfoDBModel.Comment = null;									// コメント
            monitorInfoDBModel.StartDateTime = System.DateTime.Now;				// モニター開始日時
            monitorInfoDBModel.SendInterval = monitorCycle;									// モニター間隔
            monitorInfoDBModel.EndDateTime = DateTime.Parse(aw.ayc());	// モニター終了日時
            monitorInfoDBModel.CurTxDateTime = System.DateTime.Now;				// モニター送信日時
            monitorInfoDBModel.CurMoniRecordNo = 0;								// モニター周期
            monitorInfoDBModel.Updated = System.DateTime.Now;						// 最終更新日時
            monitorInfoDBModel.CustomerName = null;								// お客様名（建物名）
            monitorInfoDBModel.DatabaseName = null;								// 表データベース名
            monitorInfoDBModel.TableName = null;									// 表テーブル名
            monitorInfoDBModel.AreaName = null;									// エリア名
            monitorInfoDBModel.AcSystemName = null;								// 空調システム名
            monitorInfoDBModel.OperateMode = 0;									// オペレートモード
            monitorInfoDBModel.AccessNo = null;									// アクセス番号
            monitorInfoDBModel.SeriesNo = 0;										// シリーズ番号
            monitorInfoDBModel.SeriesName = null;									// シリーズ名
            monitorInfoDBModel.IsFlexibleCycle = 0;								// 設定周期
            monitorInfoDBModel.MntToolVersion = null;							// メンテナンスツールVer
            monitorInfoDBModel.OSVersion = null;									// OSVer
            monitorInfoDBModel.OSLocalizeInfo = null;								// OSの地域・言語設定
            monitorInfoDBModel.ConnectStatus = null;								// 接続状態
            monitorInfoDBModel.SupportComment = null;								// サポートコメント

            #region ログインパスワードを設定
            // ログインパスワードが設定されているか
            if (this.mtNetPac.IsPasswordMode)
            {
                // 暗号化したままのログインパスワードを登録
                monitorInfoDBModel.LoginPassword = this.mtNetPac.LoginPassword;
            }
            else
            {
                // ログインパスワードを作成しない
                monitorInfoDBModel.LoginPassword = null;
            }
            #endregion

            // G50情報を取得し保存する
            G50Infomation g50Info = mtNetPac.OpeMode.G50Info;
            monitorInfoDBModel.DialUpName = g50Info.DialupEntryName;								// ダイアルアップ名（G50モニタ時のみ設定）
            monitorInfoDBModel.G50_IpAddress = g50Info.G50IPAddress;								// G50IPaddress
            monitorInfoDBModel.G50_MailFrom = g50MonMailSet.FromMailAddress;						// G50mail送信元
            monitorInfoDBModel.SMTP_IpAddress = g50MonMailSet.SmtpServer;						// SMTP ipAddress
            // Up to five recipients are copied by position from ToMailAddress; missing positions
            // become null and any beyond five are not stored.
            monitorInfoDBModel.G50_MailTo1 = g50MonMailSet.ToMailAddress.Length > 0 ?		// G50mail送信先
                                            g50MonMailSet.ToMailAddress[0] : null;
            monitorInfoDBModel.G50_MailTo2 = g50MonMailSet.ToMailAddress.Length > 1 ?		// G50メール
                                            g50MonMailSet.ToMailAddress[1] : null;
            monitorInfoDBModel.G50_MailTo3 = g50MonMailSet.ToMailAddress.Length > 2 ?		// G50メール
                                            g50MonMailSet.ToMailAddress[2] : null;
            monitorInfoDBModel.G50_MailTo4 = g50MonMailSet.ToMailAddress.Length > 3 ?		// G50メール
                                            g50MonMailSet.ToMailAddress[3] : null;
            monitorInfoDBModel.G50_MailTo5 = g50MonMailSet.ToMailAddress.Length > 4 ?		// G50メール
                                            g50MonMailSet.ToMailAddress[4] : null;
            monitorInfoDBModel.CommandInterval = COMMAND_INTERVAL_G50;		// コマンド間隔
            // The notification interval comes from the mail settings here, whereas
            // MonitorStartNormal takes it from G50Info.
            monitorInfoDBModel.NotifyInterval = g50MonMailSet.MailNotifyInterval;                // 異常発生通知スキャンインターバル
            monitorInfoDBModel.PopAccessInterval = 0;							// PopAccess間隔

            // 余計なデータを削除する
            this.mtNetPac.DBMng.MonitorInfo.Delete(this.requestID);
            // モニター情報をセットする
            this.mtNetPac.DBMng.MonitorInfo.Set(monitorInfoDBModel);
        }
        #endregion

        #region モニターデータ受信時に呼ばれるDB保存メソッド

        /// <summary>
        /// モニター受信処理（オンラインモニター）
        /// </summary>
        private void MonitorDBSaveNormal(MonitorCommandSet[] commandSet)
        {
            // モニター情報の送信日時と周期番号を更新する
            MonitorInfoModel monitorInfoDBModel = new MonitorInfoModel();
            // Moves the session forward each cycle: CurMoniRecordNo takes cycleNumberMax and the
            // current time is the first unit's first transmit time.
            monitorInfoDBModel.RequestID = this.requestID;                            // モニター識別
            monitorInfoDBModel.MonitorName = this.requestID;                          // モニター名称
            monitorInfoDBModel.MoniType = aw.ayb();// 親子情報
            monitorInfoDBModel.CurTxDateTime = commandSet[0].TxDateTime[0];     // モニター送信日時
            monitorInfoDBModel.CurMoniRecordNo = this.cycleNumberMax;                      // モニター周期                              
            monitorInfoDBModel.Updated = System.DateTime.Now;                  // 最終更新日
            this.mtNetPac.DBMng.MonitorInfo.SetDateTimeRecordNumber(monitorInfoDBModel);

            // 送受信データリスト
            List<TxRxDataModel> rxDataModel = new List<TxRxDataModel>();

            // 周期開始レコード
            TxRxDataModel txRxDataModel = new TxRxDataModel();
            // A marker row opens each cycle with address 0, MONITOR_START_STRING and the cycle's
            // transmit time; SetOfflineData reads its time and does not treat it as a frame.
            txRxDataModel.MoniRecordNo = this.cycleNumber;          // モニター周期No
            txRxDataModel.TxDateTime = onlineTxDateTime;      // トランスミッション日時
            txRxDataModel.RxDateTime = onlineTxDateTime;      // リシーブ日時
            txRxDataModel.SelfAdrs = 0;          // セルフアドレス
            txRxDataModel.UnitAdrs = 0;          // ユニットアドレス
            txRxDataModel.HDCMOP = this.MONITOR_START_STRING;   // 内容
            txRxDataModel.XML = "";              // Mnetデータ
            txRxDataModel.TxOrRx = 1;            // Tx/Rx区分（1:Tx ,2:Rx）
            txRxDataModel.Updated = System.DateTime.Now;     // 最終更新日
            txRxDataModel.Comment = "";            // コメント
            rxDataModel.Add(txRxDataModel);

            // 格納
            for (int i = 0; i < commandSet.Length; i++)
            {
                // One row per receive slot of each unit, all tagged with the current cycle number
                // and TxOrRx 1.
                for (int j = 0; j < commandSet[i].RxCommand.Length; j++)
                {
                    TxRxDataModel txRxModel = new TxRxDataModel();
                    txRxModel.MoniRecordNo = this.cycleNumber;                          // モニター周期No
                    // Unset times (DateTime.MinValue) fall back to the cycle's transmit time so
                    // every row carries a usable time stamp.
                    txRxModel.TxDateTime = (commandSet[i].TxDateTime[j] == DateTime.MinValue) ?
                                            // 日時が未設定の場合は周期の送信日時を使う
                                            (this.onlineTxDateTime) : commandSet[i].TxDateTime[j];	// トランスミッション日時
                    txRxModel.RxDateTime = (commandSet[i].RxDateTime[j] == DateTime.MinValue) ?
                                            // 日時が未設定の場合は周期の送信日時を使う
                                            (this.onlineTxDateTime) : commandSet[i].RxDateTime[j];			// リシーブ日時
                    txRxModel.SelfAdrs = (byte)(mtNetPac.CctlMng.SelfMnetAddress);              // セルフアドレス
                    txRxModel.UnitAdrs = (byte)(unitAddress[i]);              // ユニットアドレス
                    // A missing reply is stored as an empty string; on playback SetOfflineData
                    // treats such blank rows like the marker and takes their time as the cycle
                    // time.
                    txRxModel.HDCMOP = commandSet[i].RxCommand[j] == null ? ""
                                            : commandSet[i].RxCommand[j];			// 内容
                    txRxModel.XML = "";                                  // Mnetデータ
                    txRxModel.TxOrRx = 1;                                // Tx/Rx区分（1:Tx ,2:Rx）
                    txRxModel.Updated = System.DateTime.Now;             // 最終更新日
                    txRxModel.Comment = "";                                // コメント
                    rxDataModel.Add(txRxModel);
                }
            }

            // All rows of the cycle go to the DB in one call.
            this.mtNetPac.DBMng.TxRxData.Create(this.requestID, rxDataModel);
        }
        #endregion

        #region モニター情報作成で使われるメソッド

        /// <summary>
        /// ユニット固有情報の作成
        /// </summary>
        internal string GetUnitKey(UnitAttribute a)
        {
            // Concatenates AttributeCode, KisyuCode, FactoryPlaceCode, MSpec and TypeCode without
            // separators; together with the two software versions this key identifies frame and
            // display master rows.
            return string.Concat(
                    a.AttributeCode.ToString(aw.azk()),
                    a.KisyuCode.ToString(aw.azk()),
                    a.FactoryPlaceCode.ToString(),
                    a.MSpec.ToString(),
                    a.TypeCode.ToString(aw.azk()));
        }

        #endregion

        /// <summary>
        /// 999の場合は空文字、それ以外は数値文字列を返す。
        /// </summary>
        private string ToDisplayString(int a)
        {
            // 999 maps to an empty string; any other value, negatives included, uses the default
            // int text.
            if (a == 999)
            {
                return "";
            }

            return a.ToString();
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// モニター対象ユニットのユニットアドレス情報を取得・設定を行う。
        /// </summary>
        public int[] UnitAddress
        {
            // Positions in this array index txCommands, rxHeaders and both display tables, so
            // after changing it MakeMonitorComamnds has to run again.
            get { return this.unitAddress; }
            set { this.unitAddress = value; }
        }

        /// <summary>
        /// リクエストIDを取得する。
        /// </summary>
        public string RequestID
        {
            // Set before MakeMonitorComamnds to reuse an existing ID; every DB call in this class
            // keys on it.
            get { return this.requestID; }
            set { this.requestID = value; }
        }

        /// <summary>
        /// 表示タイプを設定する。
        /// </summary>
        public DispType SetDispType
        {
            set { this.dispType = value; }
        }

        /// <summary>
        /// モニター周期を取得する
        /// </summary>
        public int MonitorCycle
        {
            // In seconds; also overwritten by MonitorOneCycleStart in Auto mode and by
            // SetMonitorInfoFromDB.
            get { return this.monitorCycle; }
            set { this.monitorCycle = value; }
        }

        /// <summary>
        /// モニター名称を取得する
        /// </summary>
        public string MonitorName
        {
            get { return this.monitorName; }
        }

        /// <summary>
        /// モニター周期番号を取得する
        /// </summary>
        public int CycleNumber
        {
            get { return this.cycleNumber; }
        }

        /// <summary>
        /// モニター周期番号の最小値を取得する
        /// </summary>
        public int CycleNumberMin
        {
            get { return this.cycleNumberMin; }
        }

        /// <summary>
        /// モニター周期番号の最大値を取得する
        /// </summary>
        public int CycleNumberMax
        {
            // Grows by one per completed online cycle and is stored as CurMoniRecordNo.
            get { return this.cycleNumberMax; }
        }

        /// <summary>
        /// オフラインモニターで読み込みするデータの検索開始番号を取得・設定する
        /// </summary>
        public int CycleNumberOffline
        {
            // Starts at 1 and is reset to CycleNumberMin by SetMonitorInfoFromDB; this class does
            // not read it otherwise.
            get { return this.cycleNumberOffline; }
            set { this.cycleNumberOffline = value; }
        }

        /// <summary>
        /// 言語種を取得する
        /// </summary>
        public Edition MonitorEdition
        {
            get { return this.edition; }
        }

        /// <summary>
        /// モニター周期設定値
        /// </summary>
        public MonitorCycleType CycleType
        {
            // Auto makes MonitorStart request repeating cycles and lets MonitorOneCycleStart adopt
            // the interval the engine reports.
            get { return cycleType; }
            set { cycleType = value; }
        }

        /// <summary>
        /// モニタ固定周期値（一括の自動周期計算に影響を与えないモニタの場合に利用）
        /// </summary>
        public int FixedCycleValue
        {
            // Kept for callers; no calculation in this class reads it.
            get { return fixedCycleValue; }
            set { fixedCycleValue = value; }
        }

        /// <summary>
        /// モニター一括対象ユニットフラグ
        /// </summary>
        public bool[] IsLumpMonitor
        {
            // Indexed by unit address, not by position; the getter returns the live array, so
            // caller edits affect the next MakeMonitorComamnds and GetMonitorDispTbl.
            get { return lumpMonitorFlags; }
            set { lumpMonitorFlags = value; }
        }
        #endregion

        #region FileName

        /// <summary>
        /// FileName
        /// </summary>
        public class FileName
        {
            /// <summary>
            /// ファイル名
            /// </summary>
            public string master = "";

            /// <summary>
            /// シンボル変数変換テーブルファイル名
            /// </summary>
            public string symbol = "";
        }
        #endregion

        #region 言語クラス
        /// <summary>
        /// 言語クラス
        /// </summary>
        public enum Edition
        {
            /// <summary>
            /// Member order matters: the three-argument constructor casts an int, so 0 is
            /// DomesticNormal up to 3 for ForeignSimple.
            /// </summary>
            DomesticNormal,
            DomesticSimple,
            ForeignNormal,
            ForeignSimple
        }
        #endregion

        #region 表示タイプクラス

        /// <summary>
        /// 表示タイプクラス
        /// </summary>
        public enum DispType
        {
            /// <summary>
            /// Stored through SetDispType; nothing in this class reads it.
            /// </summary>
            Trend,
            Classic
        }
        #endregion

        #region モニター一周期完了通知イベント用デリゲートメソッド

        /// <summary>
        /// モニター一周期完了通知イベント用デリゲートメソッド
        /// </summary>
        public delegate void MonitorCycleCompleted();
        #endregion

        #region モニター一周期開始通知イベント用デリゲートメソッド

        /// <summary>
        /// モニター一周期開始通知イベント用デリゲートメソッド
        /// </summary>
        public delegate void MonitorCycleStarted();
        #endregion
    }
}
