/*
 * Runs an operation-monitor session for a set of unit addresses. MakeMonitorComamnds builds the
 * transmit and receive command lists and display tables for each unit, and MonitorStart hands them
 * to the shared library's monitor manager. After each completed cycle the replies are decoded into
 * the online tables and written to the database. For replay, SetMonitorInfoFromDB reloads a stored
 * session, and UpdateDspTblByTxRxData decodes stored rows into a separate offline table set, while
 * a page list of at most PAGE_MAX entries tracks which record ranges are loaded. Per-unit arrays
 * are indexed by position in UnitAddress, and lump flags by address, so set UnitAddress and call
 * SetLumpMonitor before building commands. The same object also computes the cycle length, orders
 * address lists, builds title strings, exports files and feeds the circuit diagram containers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using Microsoft.VisualBasic;
using System.Collections;

using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;

using Selvaro.Framework.MaintenanceTool.Database;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Edition;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Edition.FunctionManager.Behavior;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OptionalConfiguration;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Properties;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor
{
	/// <summary>
	/// Holds online state (_dspTblAll, _txTime, _cycleNumber) and offline replay state
	/// (_dspTblOffline, _txTimeOffline) side by side. Both sets are decoded against the same
	/// _rxCommandAll headers, so the two views only line up while the command arrays stay
	/// unchanged. Dispose releases nothing.
	/// </summary>
	public class OperationMonitorLibrary : IDisposable
	{
		#region イベント・デリゲート宣言

		/// <summary>
		/// モニタ周期の開始を知らせる通知ハンドラ
		/// </summary>
		/// <remarks></remarks>
		public delegate void MonitorCycleStarted();

		/// <summary>
		/// モニタ周期の完了を知らせる通知ハンドラ
		/// </summary>
		/// <remarks></remarks>
		public delegate void MonitorCycleCompleted();

		/// <summary>
		/// モニタ周期の完了を知らせる通知イベント
		/// </summary>
		/// <remarks></remarks>
		public event MonitorCycleCompleted OnMonitorCycleCompleted;

		/// <summary>
		/// モニタ周期の開始を知らせる通知イベント
		/// </summary>
		/// <remarks></remarks>
		public event MonitorCycleStarted OnMonitorCycleStarted;

		#endregion

		#region 変数・定数宣言

		/// <summary>
		/// SaveMonitorDataToDB writes this marker as the HDCMOP of the first row of every cycle. On
		/// replay, a row carrying this value or a blank HDCMOP is taken as a cycle start row, and
		/// its TxDateTime becomes the cycle time instead of being decoded.
		/// </summary>
		public static readonly string MONITOR_START_STRING = CommunicationEngine.Mnet.yu.fvq();

		/// <summary>
		/// MNC運転モニタ：接続台数毎の1～5台
		/// </summary>
		/// <remarks></remarks>
		public readonly int MONITOR_CYCLE_MIN = 2;

		/// <summary>
		/// MNC運転モニタ：接続台数毎の1～5台
		/// </summary>
		/// <remarks></remarks>
		public readonly int MONITOR_CYCLE_MAX = 300;

		/// <summary>
		/// 運転モニタのMC間のコマンド送受信時間(インターバル)[ms]
		/// </summary>
		/// <remarks></remarks>
		public static readonly int COMMAND_INTERVAL_MNC = 200;
		/// <summary>
		/// 運転モニタのMC間のコマンド送受信時間(インターバル)[ms] M3IC向け
		/// </summary>
		public readonly int COMMAND_INTERVAL_MNC_M3IC = 400;
		/// <summary>
		/// 運転モニタのDC間のコマンド送受信時間(インターバル)[ms]
		/// </summary>
		/// <remarks></remarks>
		public readonly int COMMAND_INTERVAL_G50 = 300;
		/// <summary>
		/// 運転モニタのDC間のコマンド送受信時間(インターバル)[ms] M3IC向け
		/// </summary>
		public readonly int COMMAND_INTERVAL_G50_M3IC = 400;
		/// <summary>
		/// 一括監視ユニット時の馬鹿待ち時間
		/// </summary>
		private readonly int LUMP_MONITOR_INTERVAL = 700;

		/// <summary>
		/// モニタを行うユニット数に応じたデフォルトモニタ周期[s]
		/// </summary>
		private readonly int MONITOR_CYCLE_LMAP = 90;

		/// <summary>
		/// モニタ周期を割り出す際の係数
		/// </summary>
		private readonly double MONITOR_CYCLE_MARGIN_MNC = 0.8;

		/// <summary>
		/// モニタ周期を割り出す際の係数
		/// </summary>
		private readonly double MONITOR_CYCLE_MARGIN_G50 = 0.9;

		/// <summary>
		/// モニタ周期の設定最低値(これ以下には設定不可)
		/// </summary>
		private readonly int MONITOR_CYCLE_RATE = 10;

		/// <summary>ライブラリ本体</summary>
		private MainteToolNetLibrary _mtNetPack;

		/// <summary>モニタ周期の完了ハンドラ</summary>
		private MonitorCycleCompletedHandler _monCycleCompleted;

		/// <summary>モニタ周期の開始ハンドラ</summary>
		private MonitorCycleStartedHandler _monCycleStarted;

		/// <summary>ユニットアドレス</summary>
		/// <remarks></remarks>
		private int[] _unitAdrs;

		/// <summary>一括監視信号禁止ユニット</summary>
		/// <remarks></remarks>
		private List<int> _noUselumpMonitor;

		/// <summary>RequestId</summary>
		/// <remarks></remarks>
		private string _requestID;
		
		/// <summary>モニタ周期</summary>
		/// <remarks></remarks>
		private int _monitorCycle;
		/// <summary>サイクル番号</summary>
		/// <remarks></remarks>
		private int _cycleNumber;//MAX以外の用途は、Minで使用しています。1からスタートする
		/// <summary>サイクル番号最大値(クリアされない値)</summary>
		/// <remarks></remarks>
		private int _cycleNumberMax;
		/// <summary>サイクル番号最小値</summary>
		/// <remarks></remarks>
		private int _cycleNumberMin = 1;

		/// <summary>モニタ周期の開始時刻</summary>
		/// <remarks></remarks>
		private DateTime _txTime;

		/// <summary>モニタ周期の開始時刻</summary>
		/// <remarks></remarks>
		private DateTime _txTimeOffline;

		/// <summary>デフォルトのサイクル番号</summary>
		/// <remarks></remarks>
		private int _cycleNumberOffline = 1;

		/// <summary>指定したデータベース名</summary>
		/// <remarks></remarks>
		private string _monitorName = "";

		/// <summary>システムエディション</summary>
		/// <remarks></remarks>
		private Edition _edition;

		/// <summary>
		/// オフラインデータで編集されていない元のモニタ表示テーブルを格納する配列
		/// </summary>
		/// <remarks></remarks>
		private string[][] _txCommandAll;

		/// <summary>
		/// オフラインデータで編集されていない元のモニタ表示テーブルを格納する配列
		/// </summary>
		/// <remarks></remarks>
		private string[][] _rxCommandAll;

		/// <summary>
		/// オフラインデータで編集されていない元のモニタ表示テーブルを格納する配列
		/// </summary>
		/// <remarks></remarks>
		private MonitorDispTbl[][] _dspTblAll;

		/// <summary>オフラインモニタ表示テーブル</summary>
		/// <remarks></remarks>
		private MonitorDispTbl[][] _dspTblOffline;

		/// <summary>モニタ処理で必要なコマンド群を格納する配列</summary>
		/// <remarks></remarks>
		private MonitorCommandSet[] _monCmdSets;

		/// <summary>Classicがデフォルト、TrendがＧ５０</summary>
		private DispType _dispType;

		/// <summary>モニター周期処理タイプ</summary>
		private MonitorCycleType _cycleType;

		/// <summary>モニタ周期(固定時)</summary>
		private int _fixedCycle;

		/// <summary>各ユニットにおける一括であるか</summary>
		/// <remarks></remarks>
		private bool[] _isLumpMonitor;

		/// <summary>各ユニットの一括・個別モニタ判定結果リスト</summary>
		/// <remarks></remarks>
		internal CreateMonitorTableResult[] CreateMonitorTableResultList = new CreateMonitorTableResult[256];

		/// <summary>ページ毎のIDリスト</summary>
		private Dictionary<int, PageData> m_idList = new Dictionary<int, PageData>();

		/// <summary>MDPテーブルのバッファ</summary>
		private Dictionary<string, MonitorDispTbl[]> m_mdpBuf = new Dictionary<string, MonitorDispTbl[]>();

		/// <summary>変換テーブルのバッファ</summary>
		private Dictionary<string, Dictionary<int, Dictionary<int, ConvTbl>>> m_convBuf = new Dictionary<string, Dictionary<int, Dictionary<int, ConvTbl>>>();

		#endregion

		#region コンストラクタ・デストラクタ

		/// <summary>
		/// This constructor leaves the request ID null, so MakeMonitorComamnds will ask the monitor
		/// manager for a new one. The edition keeps its default of zero, which is DomesticNormal,
		/// and the list behind SetLumpMonitorDisenabled is not created.
		/// </summary>
		public OperationMonitorLibrary(MainteToolNetLibrary mtNetPac)
		{
			_mtNetPack = mtNetPac;
			// MonitorStart passes these private handler fields to StartMonitor. Through them the
			// manager reports each cycle to MonitorOneCycleComplete and MonitorOneCycleStart,
			// which then raise the public events.
			_monCycleCompleted += MonitorOneCycleComplete;
			_monCycleStarted += MonitorOneCycleStart;
		}

		/// <summary>
		/// The edition integer is cast straight to the enum, so values outside 0–4 pass through as
		/// unnamed Edition values. CreateMtNetLibraryOffline uses this constructor, with a stored
		/// request ID, to reopen a saved session.
		/// </summary>
		public OperationMonitorLibrary(MainteToolNetLibrary mtNetPac, int edition, string requestID)
		{
			_mtNetPack = mtNetPac;
			_edition = (Edition)edition;
			_requestID = requestID;

			// Collects the addresses passed to SetLumpMonitorDisenabled.
			_noUselumpMonitor = new List<int>();

			// Wires up the same two cycle handlers as the other constructor, so either way of
			// constructing reaches the same cycle logic.
			_monCycleCompleted += MonitorOneCycleComplete;
			_monCycleStarted += MonitorOneCycleStart;
		}

		#endregion

		#region モニタ処理

		/// <summary>モニタで使用するコマンド群を作る</summary>
		/// <returns></returns>
		/// <remarks></remarks>
		public bool MakeMonitorComamnds()
		{
			// An existing request ID is reused, so the commands built here and the records stored
			// later share one key. A new ID is created only when none was given.
			if (_requestID == null)
			{
				_requestID = _mtNetPack.MonManager.CreateRequestID();
			}

			// These arrays are indexed by position in _unitAdrs, not by unit address. For example,
			// with units [12, 5], slot 0 belongs to address 12. Every per-unit array in this class
			// follows that rule.
			_txCommandAll = new string[_unitAdrs.Length][];
			_rxCommandAll = new string[_unitAdrs.Length][];
			_dspTblAll = new MonitorDispTbl[_unitAdrs.Length][];

			List<MonitorCommandSet> monCmdMnetSetList = new List<MonitorCommandSet>();
				
			// The generator receives this object and is shared by every unit in the loop. Its
			// A0Commands list is read after each unit's call.
			MonitorCommandGenerator monCmdgen = new MonitorCommandGenerator(_mtNetPack, this);
			bool canUseLumpMonitor;

			// If any unit fails, the method returns false at once. The three arrays are then left
			// partly filled, and _monCmdSets still holds whatever it held before.
			for (int i = 0; i <= _unitAdrs.Length - 1; i++)
			{
				// Lump monitoring is allowed only when the unit's attributes permit it and the
				// address's flag in _isLumpMonitor is set, so SetLumpMonitor must already have
				// run.
				canUseLumpMonitor = this.CanUseLumpMonitor(_unitAdrs[i]);

				// The generator writes its three outputs straight into slot i of the transmit,
				// receive and display arrays.
				if (!monCmdgen.CreateMonitorComamnds(_unitAdrs[i], _unitAdrs, _requestID, canUseLumpMonitor, false, out _txCommandAll[i], out _rxCommandAll[i], out _dspTblAll[i]))
				{
					return false;
				}
				else
				{
					MonitorCommandSet monCmdSet = new MonitorCommandSet();
					monCmdSet.Address = _unitAdrs[i];
					// A unit is marked for lump monitoring only when the link is MNCIII or G50
					// LAN/HTTPS. On any other link the unit's set is polled individually, even if
					// its tables were built for lump use.
					monCmdSet.UseLumpMonitorUnit = (_mtNetPack.OpeMode.ConnectDevice == OperateMode.ConnectDeviceType.MNCIII || _mtNetPack.OpeMode.IsG50LanAndHTTPS) && canUseLumpMonitor;
					// 識別応答判定が不要な場合は、従来通り
					monCmdSet.CanIdentificationIndividualResponse = canUseLumpMonitor && _mtNetPack.UnitAttributeInfo[_unitAdrs[i]].CanIdentificationIndividualResponse;
					// The arrays are copied, so later replacement of entries in _txCommandAll or
					// _rxCommandAll does not reach the set given to the monitor manager.
					monCmdSet.TxCommand = (string[])_txCommandAll[i].Clone();
					monCmdSet.RxCommand = (string[])_rxCommandAll[i].Clone();
					monCmdSet.RequestID = _requestID;
					// ToArray copies the generator's A0 list as it stands right after this unit's
					// call.
					monCmdSet.A0Commands = monCmdgen.A0Commands.ToArray();

					monCmdMnetSetList.Add(monCmdSet);

				}
			}

			// MonitorStart passes this array to the manager, so MonitorStart must not run before
			// this method has succeeded.
			_monCmdSets = monCmdMnetSetList.ToArray();

			//オフライン用のモニタ表示テーブルを作る
			_dspTblOffline = new MonitorDispTbl[_unitAdrs.Length][];
			// Each offline item is cloned separately. Replaying stored data into the offline
			// tables therefore never changes the online tables.
			for (int i = 0; i <= _dspTblAll.GetLength(0) - 1; i++)
			{
				_dspTblOffline[i] = new MonitorDispTbl[_dspTblAll[i].Length];

				for (int j = 0; j <= _dspTblAll[i].Length - 1; j++)
				{
					//動作中の状態はDispEnabled以外は無効だがオール書き込みしてる
					_dspTblOffline[i][j] = _dspTblAll[i][j].Clone();
				}
			}

			// True means every unit produced its command set and the offline copies exist.
			return true;
		}

		/// <summary>
		/// モニタで使用するコマンド群をセットする
		/// </summary>
		/// <param name="txCommandAll"></param>
		/// <param name="rxCommandAll"></param>
		/// <param name="dspTblAll"></param>
		/// <remarks></remarks>
		public void SetMonitorComamnds(string[][] txCommandAll, string[][] rxCommandAll, MonitorDispTbl[][] dspTblAll)
		{
			// The unit count comes from the display tables, so the transmit and receive arrays
			// passed in must have at least as many rows.
			int aryLen = dspTblAll.GetLength(0);
			//一括の情報は別配列として持つ方式を見送る/2010/03/09

			_txCommandAll = (string[][])txCommandAll.Clone();
			// Cloning a jagged array copies only the outer array. The inner command arrays stay
			// shared with the caller, while the display tables below are copied item by item.
			_rxCommandAll = (string[][])rxCommandAll.Clone();
			// Builds two fresh table sets, online and offline, each cloned from the caller's items
			// so that neither aliases the other.
			_dspTblAll = new MonitorDispTbl[aryLen][];

			//表示情報
			_dspTblOffline = new MonitorDispTbl[aryLen][];
			// Walks every unit row and sizes both copies to the caller's item count for that unit.
			for (int i = 0; i <= aryLen - 1; i++)
			{
				_dspTblAll[i] = new MonitorDispTbl[dspTblAll[i].Length];

				_dspTblOffline[i] = new MonitorDispTbl[dspTblAll[i].Length];

				for (int j = 0; j <= dspTblAll[i].Length - 1; j++)
				{
					// Gives the online table its own clone of each item.
					_dspTblAll[i][j] = dspTblAll[i][j].Clone();
					//動作中の状態はDispEnabled以外は無効だがオール書き込みしてる
					_dspTblOffline[i][j] = dspTblAll[i][j].Clone();
				}
			}
		}

		/// <summary>指定したユニットが一括モニタ可能かどうか</summary>
		/// <param name="adr"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		private bool CanUseLumpMonitor(int adr)
		{
			// Both conditions must hold: the unit type must support lump monitoring, and the
			// per-address flag must be set. The flag array is indexed by address (0–255) and comes
			// from SetLumpMonitor or from the IsLumpMonitor setter.
			if (!_mtNetPack.UnitAttributeInfo[adr].CanUseLumpMonitor)
			{
				return false;
			}

			// A unit whose type supports lump monitoring can still be excluded through its
			// per-address flag.
			if (!_isLumpMonitor[adr])
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// モニタを開始する
		/// </summary>
		/// <remarks></remarks>
		public void MonitorStart()
		{
			// True when the cycle type is Auto. The manager receives this as the flag that allows
			// it to adjust the interval.
			bool retMethod = _cycleType == MonitorCycleType.Auto;	//0:自動調整  1:固定調整
			// _monitorCycle is kept in seconds and StartMonitor takes milliseconds, so 60 becomes
			// 60000.
			var retCycle = this._monitorCycle;

			// The two private handlers go to the manager here. From this point
			// MonitorOneCycleStart and MonitorOneCycleComplete run for every cycle.
			_mtNetPack.MonManager.StartMonitor(_monCmdSets, retCycle * 1000, retMethod, _monCycleCompleted, _monCycleStarted, this._mtNetPack);
		}

		/// <summary>
		/// Mail通報しながらモニタを開始する
		/// </summary>
		/// <param name="g50MonMailSet"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		public bool MonitorStart(G50MonitorMailSettingModel g50MonMailSet)
		{
			// The mail settings receive the request ID so that the G50 side and the database rows
			// share one key.
			g50MonMailSet.RequestID = this._requestID;
			// Unlike the manager call in the other overload, the send interval is passed in
			// seconds, with no ×1000 scaling.
			g50MonMailSet.SendInterval = this._monitorCycle;
			// The G50 per-command interval is always the fixed 300 ms value, even for M3IC units.
			g50MonMailSet.CommandInterval = COMMAND_INTERVAL_G50;

			var unitAttrList = new List<UnitAttribute>(0);
			// Collects the unit attributes in _unitAdrs order, so they line up with _monCmdSets.
			foreach (var unitAdr in _unitAdrs)
			{
				unitAttrList.Add(_mtNetPack._unitInfoManager.UnitAttributeInfo[unitAdr]);
			}

			var unitAttrs = unitAttrList.ToArray();
			var retMethod = _mtNetPack.MonManager.StartMonitor(_monCmdSets, g50MonMailSet, unitAttrs);

			// The MonitorInfo row is rewritten only when the manager accepted the start, so a
			// failed start leaves any stored row as it was.
			if (retMethod)
			{
				// モニターデータを保存する。
				// モニター開始に成功した場合のみに呼ぶ関数。
				CreateG50MonitorDataToDB(g50MonMailSet);
			}

			return retMethod;
		}

        /// <summary>
        /// DataStorage通信モード用
        /// </summary>
        /// <param name="dataStorageMng"></param>
        /// <remarks></remarks>
        public void MonitorStart(DataStorageManager dataStorageMng)
        {
            //表示情報
            var displayList = GetMonitorDispTbl(true);

            //送受信フレーム情報
            List<MonTxFrame> txFrameList = new List<MonTxFrame>();
            // The display list comes from GetMonitorDispTbl(true), so lump units on MNCIII
            // contribute only their enabled items.
            List<MonRxFrame> rxFrameList = new List<MonRxFrame>();

            // Builds one transmit frame and one receive frame per unit, in _unitAdrs order. Each
            // frame holds a reference to the inner command array, not a copy.
            for (int i = 0; i <= _unitAdrs.Length - 1; i++)
            {
                //送信情報
                MonTxFrame txFrame = new MonTxFrame();
                txFrame.Address = _unitAdrs[i];
                txFrame.Command = _txCommandAll[i];
                txFrameList.Add(txFrame);

                //受信フレーム情報
                MonRxFrame rxFrame = new MonRxFrame();
                rxFrame.Address = _unitAdrs[i];
                rxFrame.Header = _rxCommandAll[i];
                rxFrameList.Add(rxFrame);
            }

            // The frames are set before the monitor settings, which pass the cycle in seconds
            // along with the address order.
            dataStorageMng.SetTxRxFrame(txFrameList.ToArray(), rxFrameList.ToArray());
            dataStorageMng.SetMonitorSetting(_monitorCycle, _unitAdrs, displayList);
        }

		public void MonitorResultDisplayed()
		{
			// Offline replay has no manager waiting, so nothing is sent in that mode. Online, the
			// manager is told that the last result has been shown.
			if (_mtNetPack.OpeMode.OnOffModeInfo == OperateMode.OnOffModeInfomation.OfflineMode)
			{
				//なにもしない
			}
			else
			{
				//通常は何もしないが、Ｇ５０オンライン＆DOASの場合のみ限定で次のモニタ結果信号を受け付ける
				_mtNetPack.MonManager.NotifyDisplayCompleted();
			}
		}

		/// <summary>
		/// モニタを終了する
		/// </summary>
		/// <param name="saveOpLog">運転ログを保存するか</param>
		/// <remarks></remarks>
		public void MonitorEnd(bool saveOpLog = true)
		{
			// The operation log is copied into TxRx before the manager stops. Pass false to stop
			// without that copy.
			if (saveOpLog)
			{
                //運転ログデータベース->TXRXデータベースへ転送
                SaveOperationLog();
            }
			
			// Ends the session in the monitor manager.
			_mtNetPack.MonManager.EndMonitor();
		}

		#endregion

		/// <summary>
		/// モニタ周期の開始イベントの開始ハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks>フレキシブル対応相当する</remarks>
		public void MonitorOneCycleStart(object sender, MonitorCycleStartedArgs e)
		{
			//モニタ開始前の初期設定周期を参照する
			_monitorCycle = this._mtNetPack.MonManager.ActualMonitorInterval / 1000;
			
			// In Auto mode the interval reported by this cycle's event replaces the manager's
			// value. Integer division drops the fraction, so 61500 ms becomes 61 s.
			if(this.CycleType == MonitorCycleType.Auto)
			{
				//フレキシブル調整の場合、実際のコマンド深さにより算出した周期を更新する
				_monitorCycle = e.MonitorInterval / 1000;
			}

			// The event fires after _monitorCycle is updated, so subscribers that read
			// MonitorCycle see this cycle's value.
			OnMonitorCycleStarted();
		}

		/// <summary>
		/// モニタ周期の完了イベントのハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks></remarks>
		public void MonitorOneCycleComplete(object sender, MonitorCycleCompletedArgs e)
		{
			//サイクル番号のインクリメント
			_cycleNumber += 1;
			// Both counters advance together. _cycleNumber tags this cycle's rows, and
			// _cycleNumberMax becomes CurMoniRecordNo in MonitorInfo. For example, a fresh object
			// goes 0→1, and both become 1.
			_cycleNumberMax += 1;

			// This time is stored as the start row's time, and it also stands in for any frame
			// time still at MinValue.
			_txTime = e.DispTxDateTime;

			//ユニットが複数あるときにも対応済み
			for (int i = 0; i <= _unitAdrs.Length - 1; i++)
			{
				//オンラインの場合、各ユニットの受信コマンドを解析し、編集可能な運転モニタテーブルを編集する
				MonitorCommandAnalyzer.Analyze (e.MonitorData[i].RxCommand, _rxCommandAll[i], _mtNetPack.MonDataFile.MonConvTbl, ref _dspTblAll[i], _mtNetPack.ValueDispType);
			}

			//1周め、監視情報をDBに作る
			if (_cycleNumber == 1)
			{
				// Runs only when the counter has just reached 1, which is the first cycle of an
				// object that started at zero. It replaces the MonitorInfo and UnitInfo rows
				// before any TxRx rows for this request are written.
				CreateMonitorDataToDB(e.MonitorData);
			}

			// Runs every cycle, including the first, and only after the creation step above,
			// because that step deletes and recreates MonitorInfo.
			SaveMonitorDataToDB(e.MonitorData);
			// Raised after the cycle has been decoded and stored, so subscribers read tables and
			// rows that already hold this cycle.
			OnMonitorCycleCompleted();
		}

		/// <summary>
		/// フォーム更新処理開始を、ライブラリ内へ通知する
		/// </summary>
		public void MonitorFormUpdated()
		{
		}

		/// <summary>運転モニタデータを返す</summary>
		/// <returns></returns>
		/// <remarks></remarks>
		public MonitorDispTbl[][] GetMonitorDispTbl(bool online)
		{
			// Chooses the online or offline set. Items are cloned below, so callers cannot change
			// internal state through the result.
			MonitorDispTbl[][] monitorDispTblAll = (online ? _dspTblAll : _dspTblOffline);

			//各ベクトルを繰り返し、
			MonitorDispTbl[][] retList = new MonitorDispTbl[monitorDispTblAll.GetLength(0)][];
			// Returns one row per unit, in _unitAdrs order.
			for (int i = 0; i <= monitorDispTblAll.GetLength(0) - 1; i++)
			{
				List<MonitorDispTbl> retData_1 = new List<MonitorDispTbl>();

				// For lump units on MNCIII whose address flag is set, disabled items are dropped.
				// Such a row can therefore be shorter than its internal table, and positions no
				// longer match it.
				for (int j = 0; j <= monitorDispTblAll[i].Length - 1; j++)
				{
					// 一括モニタ対応ユニットの場合かつMNC用の場合かつ一括のの場合でオンライン用データのときのみデータをマスキングする
					if (_mtNetPack.UnitAttributeInfo[_unitAdrs[i]].CanUseLumpMonitor && _mtNetPack.OpeMode.ConnectDevice == OperateMode.ConnectDeviceType.MNCIII && _isLumpMonitor[this._unitAdrs[i]])
					{
						//一括のの場合はグリッドNoが2未満は除外
						if (monitorDispTblAll[i][j].DispEnabled)
						{
							// Returns a clone, so callers may edit the item freely.
							retData_1.Add(monitorDispTblAll[i][j].Clone());
						}
						else
						{
							//一括の場合はモニタ表に表示させない
						}
					}
					else
					{
						//一括以外の場合
						retData_1.Add(monitorDispTblAll[i][j].Clone());
					}
				}

				// Each unit's row becomes an array, even when it is empty.
				retList[i] = retData_1.ToArray();
			}

			return retList;
		}

		/// <summary>運転モニタデータを返す</summary>
		/// <returns></returns>
		/// <remarks></remarks>
		public MonitorDispTbl[][] GetMonitorDispTblAll(bool online)
		{
			// Unlike GetMonitorDispTbl, this returns the internal arrays themselves, unmasked and
			// uncopied. Edits made by the caller change the live tables.
			if (online)
			{
				return this._dspTblAll;
			}
			else
			{
				return this._dspTblOffline;
			}
		}

        /// <summary>
        /// モニタリング項目をディクショナリ形式で取得
        /// </summary>
        /// <param name="online"></param>
        /// <returns></returns>
        public Dictionary<int, MonitorDispTbl[]> GetMonitorDispTblAllDictionary(bool online)
        {
            // Keys the result by unit address rather than position. The tables are cloned first,
            // so the result is detached from internal state.
            var result = new Dictionary<int, MonitorDispTbl[]>();

            var contents = MonitorDispTbl.Clone(this.GetMonitorDispTblAll(online));
            // Pairs position i of the table set with UnitAddress[i]. If an address appears twice,
            // the later row replaces the earlier one.
            for (var index = 0; index < UnitAddress.Length; index++)
            {
                result[UnitAddress[index]] = contents[index];
            }

            return result;
        }

		/// <summary>
		/// レポートシートデータを参照する
		/// print(I)で利用。print(E)で利用するDictionaryのkeyは参照番号になる
		/// </summary>
		/// <param name="online"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		public MonitorDispTbl[][] GetMonitorDispTblRefAll(bool online, out Dictionary<int, int> adrMap)
		{
			// The lambda advances idx for each element, so the map sends each address to its
			// position. For example, [5, 3, 12] gives {5:0, 3:1, 12:2}. A repeated address makes
			// ToDictionary throw.
			int idx = 0;
			adrMap = this.UnitAddress.ToDictionary(_ => _, _ => idx++);
			// The tables are returned unmasked and uncopied, the same as GetMonitorDispTblAll.
			return GetMonitorDispTblAll(online);
		}

		public static string GetMonDispValueStr(IDictionary<int, MonitorDispTbl[]> dspTbl, int address, params MonDspID[] ids)
		{
			// An address missing from the dictionary gives null, not an exception.
			if (!dspTbl.ContainsKey(address))
			{
				return null;
			}

			// IDs are tried in the order given, each mapped to a table number and item number
			// through MonDispIdTable. An ID missing from that table makes First throw.
			foreach (var table in (from id in ids select MonDispIdTable.First(v => v.id == id)))
			{
				// Matches on both the conversion table number and the item number. For example,
				// OC_TH2 looks for table 1, item 2.
				var dispItem = dspTbl[address].FirstOrDefault(e => e.ConvTableFileNo == table.tableNo && e.ItemNo == table.itemNo);
				if (dispItem != null)
				{
					// The first ID that has an item wins, and its ItemValue2 is returned even when
					// it is blank.
					return dispItem.ItemValue2;
				}
			}

			return null;
		}

		public static double GetMonDispValue(IDictionary<int, MonitorDispTbl[]> dspTbl, int address, params MonDspID[] ids)
		{
			// Reuses the string lookup, so "not found" and "not numeric" both end up as NaN.
			var ret = GetMonDispValueStr(dspTbl, address, ids);
			if (ret == null)
			{
				return Double.NaN;
			}

			double val;
			// The value is trimmed before parsing, and TryParse uses the current culture's number
			// format.
			if (!Double.TryParse(ret.Trim(), out val))
			{
				return Double.NaN;
			}

			return val;
		}

		/// <summary>
		/// 2010/05/14 Added for Ver3.30
		/// </summary>
		/// <remarks></remarks>
		public Nullable<int> IncorrectCycleNo { get; private set; }

		/// <summary>
		/// 外部DBからのデータを元に準備を行う
		/// </summary>
		/// <remarks></remarks>
		public void SetMonitorInfoFromDB()
		{
			// The stored MonitorInfo row for _requestID drives everything below, so the request ID
			// must be set first.
			var currentMonitor = _mtNetPack.DBManager.MonitorInfo.Get(_requestID);
			// SendInterval is the cycle in seconds. Just after the name, AnotherInfo1 is read with
			// Conversion.Val, which parses the leading number and truncates it, so "12x" gives 12
			// and text with no leading number gives 0.
			_monitorCycle = currentMonitor.SendInterval;
			_monitorName = currentMonitor.MonitorName;

			// 2010/05/14 Added for Ver3.30 以下の1行追加
			IncorrectCycleNo = currentMonitor.AnotherInfo1 == null ? default(Nullable<int>) : (int)Conversion.Val(currentMonitor.AnotherInfo1);

			List<int> unitAdrList = new List<int>();
			// Rebuilds each stored unit in the library's unit manager and fills its attributes
			// from the database row, in stored order.
			foreach (UnitInfoModel uid in _mtNetPack.DBManager.UnitInfo.Get(_requestID))
			{
				unitAdrList.Add(uid.UnitAdrs);
				_mtNetPack.UnitInfoManager.CreateUnit(uid.UnitAdrs, uid.UnitAttrCode, uid.UnitKisyuCode, uid.LocationCode);
				_mtNetPack.UnitInfoManager.UnitAttributeInfo[uid.UnitAdrs].FromDB(uid);
			}

			// The per-position order now follows the UnitInfo rows, so commands built afterwards
			// line up with the stored data.
			_unitAdrs = unitAdrList.ToArray();

			// The smallest and largest record numbers stored for this request bound offline
			// browsing.
			_cycleNumberMin = _mtNetPack.DBManager.TxRxData.GetMinRecordNumber(_requestID);
			_cycleNumberMax = _mtNetPack.DBManager.TxRxData.GetMaxRecordNumber(_requestID);
			// Both the online counter and the offline counter start at the lowest stored record.
			_cycleNumber = _cycleNumberMin;
            _cycleNumberOffline = _cycleNumberMin;
        }

        /// <summary>
        /// オフラインデータを取得して運転モニタデータを作る, 指定LINENOから次の並びデータを読む
        /// 並びが終了するとfalseを返す。
        /// </summary>
        /// <param name="cycleNumber">指定LINENO</param>
        public bool SetOfflineData(int cycleNumber)
        {
            // Writes into this object's own offline time and offline tables.
            return GetOfflineData(cycleNumber, ref _txTimeOffline, ref _dspTblOffline);
        }

        /// <summary>
        /// オフラインデータを取得して運転モニタデータを作る, 指定LINENOから次の並びデータを読む
        /// 並びが終了するとfalseを返す。
        /// </summary>
        /// <param name="cycleNumber">指定LINENO</param>
        public bool GetOfflineData(int cycleNumber, ref DateTime rfTxTimeOffline, ref MonitorDispTbl[][] rfDspTblOffline)
        {
            //TxRxDataから1周期分のコマンドの長さのデータは引けてくる
            //TxRxDataにHDCMOPがStringもしくはvarcharで格納されているとき、文字列が途中で切れる対策
            List<TxRxDataModel> txRxDataList = _mtNetPack.DBManager.TxRxData.Get(_requestID, cycleNumber, true);

            // Returns false when the query brings back no rows, leaving the time and tables
            // unchanged.
            return this.UpdateDspTblByTxRxData(txRxDataList, ref rfTxTimeOffline, ref rfDspTblOffline);
        }

        /// <summary>
        /// オフラインデータから存在するIDを取得する
        /// </summary>
        /// <returns></returns>
        public IEnumerable<int> GetIdentities()
        {
            // Lists the page IDs stored for this request.
            return _mtNetPack.DBManager.TxRxData.GetIdentities(this._requestID);
        }

        /// <summary>
        /// オフラインデータを取得して運転モニタデータを作る, 指定IDを取得する
        /// </summary>
        public bool GetOfflineData_TargetID(MonitorDispTbl[][] dspTblOffline, int? curID, ref int delCnt, 
            ref bool isExistHidden, Action<MonitorDispTbl[][], int> act, bool isNext, bool isPrev)
        {
            //TxRxDataから1周期分のコマンドの長さのデータは引けてくる
            List<TxRxDataModel> txRxDataList = _mtNetPack.DBManager.TxRxData.Get(_requestID, ref curID, ref isExistHidden, isNext, isPrev);
            // No rows returns false, and m_idList is left alone. curID is passed by reference, so
            // the query may move it, and the moved value becomes the page key below.
            if (txRxDataList.Count == 0)
                return false;

            // The range starts inverted, so the first group sets both ends.
            int minRecNo = int.MaxValue;
            int maxRecNo = 0;

            // Each group is one cycle. The same dspTblOffline is decoded in place and then handed
            // to act before the next group overwrites it, so act must copy anything it keeps.
            foreach (var grp in txRxDataList.GroupBy(x => x.MoniRecordNo))
            {
                // Each group gets a fresh time. The decoded cycle time is not kept after act runs.
                DateTime txTimeOffline = new DateTime();

                UpdateDspTblByTxRxData(grp, ref txTimeOffline, ref dspTblOffline);

                // act receives the tables together with the record number of the cycle just
                // decoded.
                act(dspTblOffline, grp.First().MoniRecordNo);

                if (minRecNo > grp.First().MoniRecordNo)
                    minRecNo = grp.First().MoniRecordNo;

                if (maxRecNo < grp.First().MoniRecordNo)
                    maxRecNo = grp.First().MoniRecordNo;
            }

            // With PAGE_MAX (7) pages held, moving forward drops the lowest-keyed page and moving
            // back drops the highest. delCnt reports how many records that page held. When neither
            // flag is set, no page is dropped.
            if (m_idList.Count >= PAGE_MAX)
            {
                if (isNext)
                {
                    delCnt = m_idList[m_idList.Keys.Min(x => x)].RecCount;
                    m_idList.Remove(m_idList.Keys.Min(x => x));
                }
                else if (isPrev)
                {
                    delCnt = m_idList[m_idList.Keys.Max(x => x)].RecCount;
                    m_idList.Remove(m_idList.Keys.Max(x => x));
                }
            }

            // Loading an ID that is already held replaces its page. RecCount is the number of
            // distinct record numbers in the rows.
            if (m_idList.ContainsKey(curID.Value)) m_idList.Remove(curID.Value);
            // Records this page's lowest and highest record numbers and its cycle count.
            m_idList.Add(curID.Value, new PageData(minRecNo, maxRecNo, txRxDataList.GroupBy(x => x.MoniRecordNo).Count()));

            return true;
        }

        /// <summary>
        /// オフラインデータを取得して運転モニタデータを作る, 指定IDを画面に表示するU-
        /// SC校正量調整で使用
        /// </summary>
        public bool GetOfflineData_TargetID(MonitorDispTbl[][] dspTblOffline, ref int delCnt, 
            ref bool isExistHidden, Action<MonitorDispTbl[][], int> act, bool isNext, bool isPrev)
        {
            //TxRxDataから1周期分のコマンドの長さのデータは引けてくる

            int? targetRecordNo = null;
            // The start point comes from the pages already held, so m_idList must not be empty,
            // because Max and Min throw on an empty key set. When both flags are set, isPrev wins
            // because it is assigned last.
            if (isNext) targetRecordNo = this.m_idList.Keys.Max();
            if (isPrev) targetRecordNo = this.m_idList.Keys.Min();

            // targetRecordNo is passed by reference, so the query may move it to the page actually
            // read, and that value becomes the key below.
            List<TxRxDataModel> txRxDataList = _mtNetPack.DBManager.TxRxData.Get(_requestID, ref targetRecordNo, ref isExistHidden, isNext, isPrev);
            // Returns false with no page change when there is nothing further in that direction.
            if (txRxDataList.Count == 0)
                return false;

            int minRecNo = int.MaxValue;
            int maxRecNo = 0;

            // Same replay as the other overload: decode each cycle in place, then hand the result
            // to act.
            foreach (var grp in txRxDataList.GroupBy(x => x.MoniRecordNo))
            {
                DateTime txTimeOffline = new DateTime();

                UpdateDspTblByTxRxData(grp, ref txTimeOffline, ref dspTblOffline);

                act(dspTblOffline, grp.First().MoniRecordNo);

                if (minRecNo > grp.First().MoniRecordNo)
                    minRecNo = grp.First().MoniRecordNo;

                if (maxRecNo < grp.First().MoniRecordNo)
                    maxRecNo = grp.First().MoniRecordNo;
            }

            // Applies the same PAGE_MAX eviction rule as the other overload, reporting the evicted
            // page's record count through delCnt.
            if (m_idList.Count >= PAGE_MAX)
            {
                if (isNext)
                {
                    delCnt = m_idList[m_idList.Keys.Min(x => x)].RecCount;
                    m_idList.Remove(m_idList.Keys.Min(x => x));
                }
                else if (isPrev)
                {
                    delCnt = m_idList[m_idList.Keys.Max(x => x)].RecCount;
                    m_idList.Remove(m_idList.Keys.Max(x => x));
                }
            }

            // Replaces any page already held under the same key, then records the new range and
            // cycle count.
            if (m_idList.ContainsKey(targetRecordNo.Value)) m_idList.Remove(targetRecordNo.Value);
            m_idList.Add(targetRecordNo.Value, new PageData(minRecNo, maxRecNo, txRxDataList.GroupBy(x => x.MoniRecordNo).Count()));

            return true;
        }

        /// <summary>
        /// TXとRXの時刻って同一でないときがあるので、何かの対策が｡｡｡
        /// </summary>
        /// <param name="cycle"></param>
        /// <param name="txTime"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool SetOnlineID(int cycle, DateTime txTime)
        {
            // 一ページづつ既得した運転モニタ用データをIDリストに格納
            // ７ページ以上ならデータ獲得を中止、メモリパンク防止のため
            bool retMethod = true;

            // Maps this cycle's time to its stored page ID.
            int id = _mtNetPack.DBManager.TxRxData.GetIdentify(_requestID, txTime);

            if (!m_idList.ContainsKey(id))
            {
                // A new ID arriving when PAGE_MAX pages are already held is refused. Nothing is
                // recorded, and the method returns false.
                if (m_idList.Count >= PAGE_MAX)
                {
                    // IDリスト数がMAXを超えたのでデータ獲得を中止する
                    retMethod = false;
                }
                // A new page starts as (cycle, cycle, 1).
                if (retMethod)
                {
                    // 第二優先のIDのサイクル（過去ログリンク操作用）
                    m_idList[id] = new PageData(cycle, cycle, 1);
                }
            }

            // MAX, MINの管理。また、データ数もカウント
            if (retMethod && m_idList[id].MaxRecNo < cycle)
            {
                // Only a cycle beyond the page's current maximum extends it. For example, (5, 5,
                // 1) with cycle 6 becomes (5, 6, 2), and a repeated 6 changes nothing.
                m_idList[id].MaxRecNo = cycle;
                m_idList[id].RecCount += 1;
            }

            return retMethod;
        }

        /// <summary> IDリスト内の最小データ数  </summary>
        public int GetMinRecNo()
        {
            // The getters use the lowest-keyed or highest-keyed page, and all of them throw when
            // no page is held.
            return m_idList[m_idList.Keys.Min(x => x)].MinRecNo;
        }

        /// <summary> IDリスト内の最大データ数  </summary>
        public int GetMaxRecNo()
        {
            return m_idList[m_idList.Keys.Max(x => x)].MaxRecNo;
        }

        /// <summary> IDリスト内のデータ数  </summary>
        public int GetMinRecCnt()
        {
            return m_idList[m_idList.Keys.Min(x => x)].RecCount;
        }

        /// <summary> IDリスト内のデータ数  </summary>
        public int GetMaxRecCnt()
        {
            return m_idList[m_idList.Keys.Max(x => x)].RecCount;
        }

        /// <summary> IDリスト内のデータ数  </summary>
        public int GetAllRecCnt()
        {
            // Sums the records across every held page.
            return m_idList.Values.Sum(x => x.RecCount);
        }

        /// <summary>
        /// オフラインデータを取得して運転モニタデータを作る, TxRxDataの先頭時刻を取得する
        /// </summary>
        public IEnumerable<DateTime> GetTimeList(int cycleFrom, int cycleTo)
        {
            return _mtNetPack.DBManager.TxRxData.GetTxTimeList(this._requestID, cycleFrom, cycleTo);
        }

        /// <summary>
        /// One held page: the lowest and highest record numbers loaded under one ID, and how many
        /// cycles that covers.
        /// </summary>
        protected class PageData
        {
            public int MinRecNo { get; set; }
            public int MaxRecNo { get; set; }
            public int RecCount { get; set; }

            /// <summary>
            /// MaxRecNo and RecCount are changed later by SetOnlineID.
            /// </summary>
            public PageData(int min, int max, int cnt)
            {
                this.MinRecNo = min;
                this.MaxRecNo = max;
                this.RecCount = cnt;
            }
        }

        /// <summary>
        /// 指定されたオフラインデータ（TxRxDataModel）を解析して、モニタ表示テーブルに設定する
        /// </summary>
        /// <param name="txrxDataList"></param>
        /// <returns></returns>
        public bool UpdateDspTblByTxRxData(IEnumerable<TxRxDataModel> txrxDataList, ref DateTime rfTxTimeOffline, ref MonitorDispTbl[][] rfDspTblOffline)
        {
            // Empty input returns false, and neither the time nor the tables are touched.
            if (txrxDataList.Any())
            {
                //rxCommandAllを初期化
                string[][] newRxCommandAll_ = new string[this._rxCommandAll.GetLength(0)][];
                // Each unit gets a blank slot array the length of its expected reply list. Slots
                // with no matching stored reply stay null when decoded.
                for (int k = 0; k <= this._rxCommandAll.GetLength(0) - 1; k++)
                {
                    newRxCommandAll_[k] = new string[_rxCommandAll[k].Length];
                }

                // Rows may arrive in any order. Each reply row is placed by unit and header below.
                foreach (var tr in txrxDataList)
                {
                    // Start rows only set the cycle time and are skipped. If a group holds
                    // several, the last one wins.
                    if (tr.HDCMOP == MONITOR_START_STRING || tr.HDCMOP.Trim() == "")
                    {
                        //モニタ周期の開始通知
                        rfTxTimeOffline = tr.TxDateTime;
                        continue;
                    }

                    // Rows for addresses outside _unitAdrs are ignored, including start rows
                    // written with unit address 0.
                    int unitIdx = Array.IndexOf(_unitAdrs, tr.UnitAdrs);
                    if (unitIdx > -1)
                    {
                        //どのサブアドレスのユニットか特定、見つけるチャレンジャー！
                        for (int k = 0; k <= _rxCommandAll[unitIdx].Length - 1; k++)
                        {
                            // Strings.Left returns the whole string when the length is at least
                            // the string's length, so the full expected header is compared with
                            // the same-length prefix of the stored reply. A header of length 6
                            // matches any stored reply that begins with those 6 characters.
                            if (Strings.Left(_rxCommandAll[unitIdx][k], _rxCommandAll[unitIdx][k].Length) == Strings.Left(tr.HDCMOP, _rxCommandAll[unitIdx][k].Length))
                            {
                                //受信コマンドを保管として取り出す
                                newRxCommandAll_[unitIdx][k] = tr.HDCMOP;

                                // The first slot with a matching header takes the reply. A later
                                // row matching the same slot overwrites the earlier one.
                                break;
                            }
                        }
                    }
                }

                //オフラインの場合、各ユニットの受信コマンドを解析し、編集可能な運転モニタテーブルを編集する
                for (int i = 0; i <= _unitAdrs.Length - 1; i++)
                {
                    // Every unit is decoded, including those with no rows in this cycle, whose
                    // slots are all null. The result goes into the caller's tables by reference.
                    MonitorCommandAnalyzer.Analyze(newRxCommandAll_[i], _rxCommandAll[i], _mtNetPack.MonDataFile.MonConvTbl, ref rfDspTblOffline[i], _mtNetPack.ValueDispType);
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// 指定されたオフラインデータ（TxRxDataModel）を解析して、モニタ表示テーブルに設定する
        /// </summary>
        /// <returns></returns>
        public void GetOfflineDataByAddress(int address, int cycleMin, int cycleMax, ref MonitorDispTbl[][] dspTbls, out Dictionary<int, IEnumerable<MonitorDispTbl>> recordNoToDspTblDict, out Dictionary<int, DateTime> recordNoToTimeDict)
        {
            // Fetches only this address's rows within the cycle range.
            var txrxDataList = this._mtNetPack.DBManager.TxRxData.GetRecordsByAddress(this._requestID, address, cycleMin, cycleMax);
            // Cycle times come from the start rows among the fetched rows, keyed by record number.
            recordNoToTimeDict = this.getTimeDictionary(txrxDataList);

            recordNoToDspTblDict = new Dictionary<int, IEnumerable<MonitorDispTbl>>();

            DateTime txTimeOffline = new DateTime();
            // One pass per record number. The shared dspTbls is decoded in place, cycle after
            // cycle.
            foreach (var txRxData in txrxDataList.GroupBy(_ => _.MoniRecordNo))
            {
                this.UpdateDspTblByTxRxData(txRxData, ref txTimeOffline, ref dspTbls);
                // The address must be in _unitAdrs, or IndexOf returns -1 and the indexing throws.
                // The row is cloned, so each dictionary entry keeps that cycle's values.
                recordNoToDspTblDict[txRxData.Key] = dspTbls[Array.IndexOf(_unitAdrs, address)].Select(_ => _.Clone()).ToArray();
            }
        }

        private Dictionary<int, DateTime> getTimeDictionary(IEnumerable<TxRxDataModel> txrxDataList)
        {
            var dict = new Dictionary<int, DateTime>();

            // Uses the same start-row test as UpdateDspTblByTxRxData. When a record has several
            // start rows, the last one wins.
            foreach (var t in txrxDataList.Where(tr => tr.HDCMOP == MONITOR_START_STRING || tr.HDCMOP.Trim() == ""))
            {
                //モニタ周期の開始通知
                dict[t.MoniRecordNo] = t.TxDateTime;
            }

            return dict;
        }

        public int GetCycleNoFromTime(DateTime key)
        {
            return this._mtNetPack.DBManager.TxRxData.Get(this._requestID, key);
        }

        /// <summary>一括を非表示にするフラグを設定</summary>
        /// <param name="adr"></param>
        /// <remarks></remarks>
        public void SetLumpMonitorDisenabled(int adr)
        {
            _noUselumpMonitor.Add(adr);
        }

        /// <summary>一括監視ユニットの事前判定を行う</summary>
        public void SetLumpMonitor()
        {
            // Fills all 256 address slots from the unit attributes, replacing any array set
            // through IsLumpMonitor. This must run before MakeMonitorComamnds, GetMonitorDispTbl
            // or CreateMonitorDataToDB, which all read these flags.
            this._isLumpMonitor = new bool[256];
            for (int i = 0; i < 256; i++)
                this._isLumpMonitor[i] = this._mtNetPack.UnitAttributeInfo[i].CanUseLumpMonitor;
        }

        public void PauseMonitor(MonitorPausedHandler monitorPausedHandler)
        {
            _mtNetPack.MonManager.PauseMonitor(monitorPausedHandler);
        }

        public void ForcedPauseMonitor(MonitorPausedHandler monitorPausedHandler)
        {
            _mtNetPack.MonManager.ForcedPauseMonitor(monitorPausedHandler);
        }

        public void ResumeMonitor()
        {
            _mtNetPack.MonManager.ResumeMonitor();
        }

        /// <summary>モニタ処理を行った時刻を取得</summary>
        public DateTime GetMonitorTime(bool online)
        {
            if (!online)
            {
                return this._txTimeOffline;
            }

            return this._txTime;
        }

        //
        //
        //以下、オンライン及びオフライン共通処理
        //
        //
        #region 監視特有の呼び出し処理

        /// <summary>Ｔｒｅｎｄ標準機対応か</summary>
        public bool CanUseMonitorTrendForm()
        {
            // True only when every unit allows the trend screen, so an empty address list gives
            // true. The flags are set by SetCanUseMonitorType.
            foreach (int adr in this._unitAdrs)
            {
                if (!(this._mtNetPack.UnitAttributeInfo[adr].CanTrendOperationMonitor))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>クラシック標準機対応か</summary>
        public bool CanUseMonitorClassicForm()
        {
            // Same all-units rule, applied to the classic screen flag.
            foreach (int adr in this._unitAdrs)
            {
                if (!(this._mtNetPack.UnitAttributeInfo[adr].CanClassicOperationMonitor))
                {
                    //Ｔｒｅｎｄ専用ユニット
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// モニタ対象のユニットがクラシック／Ｔｒｅｎｄの標準画面を使用できるユニットであるかを設定する。
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool SetCanUseMonitorType()
        {
            // No units means no screen, so the result is false.
            if (this._unitAdrs.Length == 0)
            {
                return false;
            }

            var retMethod = true;


            //個々のユニットが、どちらかの標準モニタフォームが使用できるか子細に判定する
            foreach (var adr in _unitAdrs)
            {
                // Writes into the shared unit attribute objects, so the two Can…Form checks and
                // other readers see these flags.
                _mtNetPack.UnitAttributeInfo[adr].CanTrendOperationMonitor = this.JudgeTrendDispEnabled(_mtNetPack.UnitAttributeInfo[adr]);
                _mtNetPack.UnitAttributeInfo[adr].CanClassicOperationMonitor = this.JudgeClassicDispEnabled(_mtNetPack.UnitAttributeInfo[adr]);

                // Stops at the first unit that can use neither screen. Units after it keep
                // whatever flags they had before.
                if (!_mtNetPack.UnitAttributeInfo[adr].CanTrendOperationMonitor && !_mtNetPack.UnitAttributeInfo[adr].CanClassicOperationMonitor)
                {
                    retMethod = false;
                    break;
                }
            }

            return retMethod;
        }

        public string GetTableFileName(int adr)
        {
            // Returns only the master name from the file name pair.
            return this._mtNetPack.MonDataFile.GetMonFileName(this._mtNetPack.UnitAttributeInfo[adr]).master;
        }

        /// <summary>
        /// モニタ表示用ファイルが存在するか事前に確認する
        /// </summary>
        /// <param name="refAtr"></param>
        /// <param name="refFileName"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool CheckTableFile(int adr, ref string refAtr, ref string refFileName, out MonitorTableLoader.CheckTableResult result)
        {
            // The outputs are cleared first, so an early true return leaves them blank with result
            // None.
            refAtr = "";
            refFileName = "";
            result = MonitorTableLoader.CheckTableResult.None;
            var unitAtr = this._mtNetPack.UnitAttributeInfo[adr];

            // For lump-capable units the file check is skipped in offline mode, over MNCIII, or
            // when the unit supports individual identification response.
            if (unitAtr.CanUseLumpMonitor)
            {
                if (_mtNetPack.OpeMode.OnOffModeInfo == OperateMode.OnOffModeInfomation.OfflineMode)
                {
                    //オフラインモード
                    return true;
                }
                else if (_mtNetPack.OpeMode.ConnectDevice == OperateMode.ConnectDeviceType.MNCIII)
                {
                    //MNC経由の場合
                    return true;
                }
                else if (unitAtr.CanIdentificationIndividualResponse)
                {
                    //識別応答の判定結果による
                    return true;
                }
            }

            string fileName;
            // Otherwise the monitor table files are checked, and the result code comes from that
            // check.
            var ret = this._mtNetPack.MonDataFile.BCheckMonitorTableFiles(unitAtr, out fileName, out result);

            // On failure, the attribute name and the missing file name are handed back for the
            // caller's message.
            if (!ret)
            {
                //ファイルが無い
                refAtr = unitAtr.AttributeName;
                refFileName = fileName;
            }

            return ret;
        }

        public GraphDispTbl[] GetGdpTable(UnitAttribute unitAtr)
        {
            return this._mtNetPack.MonDataFile.SearchGraphDispTable(unitAtr);
        }

        public string[] GetGraphProhibitTable()
        {
            return this._mtNetPack.MonDataFile.LoadPreError();
        }

        public string[] GetSpreadProhibitTable()
        {
            return this._mtNetPack.MonDataFile.LoadPreErrorForSheet();
        }

        /// <summary>
        /// トレンド画面が表示可能かどうか判定する
        /// </summary>
        /// <returns></returns>
        public bool JudgeTrendDispEnabled(UnitAttribute unitAtr)
        {
            //アドレスコントローラーMTが未使用
            //bt=0:MT
            //sp=4:トレンド
            if (unitAtr.MSpec != 4)
            {
                // A unit whose MSpec is not 4 never gets the trend screen. The checks below run in
                // order, and the first one that matches returns false.
                return false;
            }

            //OCがＭ型接続かつ一世代のみの場合、トレンド標準画面を使用しない
            if (unitAtr.HaveTrendDispLimit() && !unitAtr.CanUseLumpMonitor)
            {
                // Units with the trend display limit qualify only when they can use lump
                // monitoring.
                return false;
            }

            //ICがトレンド標準画面の使用条件に合致しない場合、は使用しない
            if (unitAtr is UnitAttributeAIC && !unitAtr.IsIdentificationAIC)
            {
                return false;
            }

            //トレンド標準画面の使用条件に合致しない機種の場合、は使用しない
            if ((unitAtr.AttributeCode == 128) && ((unitAtr.KisyuCode == 87) || (unitAtr.KisyuCode == 48) || (unitAtr.KisyuCode == 122)))
            {
                // Excludes specific attribute code and model code pairs from the trend screen.
                return false;
            }

            //LC-P
            if (unitAtr.AttributeCode == 131 && unitAtr.FactoryPlaceCode == 3 && !unitAtr.CanUseLumpMonitor)
            {
                return false;
            }

            if (unitAtr.AttributeCode == 131 && unitAtr.KisyuCode == 86 && unitAtr.TypeCode == 172 && unitAtr.FactoryPlaceCode == 2)
            //OCライトスペシャルは未対応
            {
                return false;
            }

            if (UnitAttributeBC.IsSimplifiedBC(unitAtr))
            {
                return false;
            }

            //_MDF,_LDEを持たない場合、トレンド標準画面を使用しない
            if (!this._mtNetPack.MonDataFile.HasLdeAndMdf(unitAtr))
            {
                // Even a unit that passes every earlier check needs both the LDE and MDF files.
                return false;
            }

            return true;
        }

        /// <summary>
        /// クラシックモニタ画面が表示可能かどうか判定する
        /// </summary>
        /// <returns></returns>
        internal bool JudgeClassicDispEnabled(UnitAttribute unitAtr)
        {
            //_MDFファイルを使用できるか
            return this._mtNetPack.MonDataFile.CanUseMdfFile(unitAtr);
        }

        /// <summary>
        /// COMM相当の待ち時間を入れる
        /// </summary>
        /// <remarks>COMMオペレーションのセット＆</remarks>
        public int CalculateMonitorCycle(bool isRounding)
        {
            return this.calculateMonitorCycle(true);
        }

        public int CalculateMonitorCycle(bool isRounding, string key)
        {
            // With rounding, no key check is made.
            if(isRounding)
                return this.calculateMonitorCycle(true);

            var skm = new SKManager();
            // The unrounded result requires the key to be valid for this library. Otherwise 0 is
            // returned, which is below MONITOR_CYCLE_MIN, so callers must treat 0 as a refusal.
            if (!skm.IsAvailable(SKType.MainteToolNetLibraryCreate, key))
                return 0;

            return this.calculateMonitorCycle(false);
        }

        public static int MonitorCycleCoefficient(int totalFrames, MtNetModeKind mode = MtNetModeKind.Normal)
        {
            int ratio = 1;

            return ratio;
        }

        /// <summary>
        /// COMM相当の待ち時間を入れる
        /// </summary>
        /// <remarks>COMMオペレーションのセット＆</remarks>
        private int calculateMonitorCycle(bool isRounding)
        {
            //地熱遠隔の場合、モニタリング周期を回線接続に合わせて設定する
            if (this._mtNetPack.UnitAttributeInfo[this._unitAdrs[0]].AttributeCode == 127)
            {
                // Only the first unit is checked. When it matches, the fixed 90 s is returned with
                // no calculation and no clamping.
                return this.MONITOR_CYCLE_LMAP;
            }

            double monitotCyc;
            double monitorCycMargin;
            //MNCモニタ周期
            if (_mtNetPack.OpeMode.ConnectDevice != OperateMode.ConnectDeviceType.G50)
            {
                // Any link other than G50 uses the MNC estimate with margin 0.8.
                monitorCycMargin = MONITOR_CYCLE_MARGIN_MNC;		// モニタ周期を割り出す際の係数

                // フルビギナーmodeは通信するフレーム数の合計が20を超えるとモード未達成となる。
                // 次のモードが制限によらない限りここで送信数のチェックはしない。
                monitotCyc = calcMonitorCycleMNCBasic();
            }
            else
            {
                // G50 links use their own estimate with margin 0.9.
                monitorCycMargin = MONITOR_CYCLE_MARGIN_G50;					// モード周期を割り出す際の係数(COMMはMNCと同じ)
                monitotCyc = calcMonitorCycleG50Basic();
            }

            // Turns the estimated seconds into a cycle. With rounding, the result is a multiple of
            // 10 from 60 to 300.
            int retMethod = this.divideCycle(monitotCyc, monitorCycMargin, isRounding);

            // Clamps to 2–300 s. Only the unrounded path can go below 60 s, so the lower bound
            // matters only there.
            if (retMethod < this.MONITOR_CYCLE_MIN)
            {
                return this.MONITOR_CYCLE_MIN;
            }

            if (retMethod > this.MONITOR_CYCLE_MAX)
            {
                return this.MONITOR_CYCLE_MAX;
            }

            return retMethod;
        }

        private double calcMonitorCycleMNCBasic()
        {
            // Sums the per-unit time in milliseconds and converts it to seconds at the end.
            double monCyc = 0;
            
            //フルビギナー（Fビ）判定時点では戻りパケット数を数えられていないのでここで算出する。
            //判定は送受帰の合計、ビギナー判定と合わせて２、超える毎に２に引き上がる
            //個別応答判定が行われておらず、メモリへの格納状況が判定時と異なるため同じになる保障が無いため判定しない
            int totalFrameCnt = this._txCommandAll.Sum(_ => _.Length);

            // COMMで使用していたモニタ周期算出に則り、一括モニタを考慮して計算する
            // モニタ周期算出方法を修正したため、COMM用と合わせて再計算したモニタ周期を返す
            for (int i = 0; i <= this._unitAdrs.Length - 1; i++)
            {
                var isLumpedUnit = false;
                // Each unit's kind picks which interval and which count apply.
                var unitType = this._mtNetPack.UnitAttributeInfo[this._unitAdrs[i]];

                // M3IC units use 400 ms per transmit command. This test comes before the lump
                // test, so it wins even for lump-capable units.
                if (unitType.AttributeCode == 128 && unitType.MSpec == 3)
                {
                    //38以降でおなじみの新開発IC
                    monCyc = monCyc + this._txCommandAll[i].Length * this.COMMAND_INTERVAL_MNC_M3IC * MonitorCycleCoefficient(totalFrameCnt, this._mtNetPack.MtNetMode);
                }
                else if (isLumpedUnit = unitType.CanUseLumpMonitor)
                {
                    // Lump units cost a fixed 700 ms plus 200 ms per expected reply (the receive
                    // count, not the transmit count). For example, 12 replies with a coefficient
                    // of 1 gives 700 + 2400 = 3100 ms.
                    monCyc = monCyc + this.LUMP_MONITOR_INTERVAL + (this._rxCommandAll[i].Length * COMMAND_INTERVAL_MNC * MonitorCycleCoefficient(totalFrameCnt, this._mtNetPack.MtNetMode));

                    //マルチMf-Kコネクタにおける全体モニタリング時のデータ受信時間（MntToolからのリクエスト）を考慮する
                    var forceHoldMillisecond = this._mtNetPack.GetMnetAnsMultiFrameOperationMonitorTimeOver();
                    // In MellaNia mode, each lump unit also adds the extra hold time, when one is
                    // configured.
                    if (_mtNetPack.MtNetMode == MtNetModeKind.MellaNia && forceHoldMillisecond != null)
                    {
                        // The extra hold time, in milliseconds, is added once for each lump unit.
                        monCyc += forceHoldMillisecond.Value;
                    }
                }
                else
                {
                    //単体のユニット向け
                    monCyc = monCyc + this._txCommandAll[i].Length * COMMAND_INTERVAL_MNC * MonitorCycleCoefficient(totalFrameCnt, this._mtNetPack.MtNetMode);      // 送信コマンド個数 * 送信周期(200ms)
                }
            }
            
            // Converts to seconds without rounding. For example, two individual units with 5
            // commands each at 200 ms give 2000 ms, which is 2.0 s.
            var ret = monCyc / 1000;
            return ret;
        }

        private double calcMonitorCycleG50Basic()
        {
            double monCyc = 0;

            // The G50 model decides whether the longer wait applies.
            var modelKind = this._mtNetPack.getG50FamilyVersion(this._mtNetPack.G50SystemData.Model);
            // The ×4 applies only in MfC mode with model kind 11. Six ordinary commands then take
            // 6 × 300 × 4 = 7200 ms instead of 1800 ms.
            var ratio = (_mtNetPack.MtNetMode == MtNetModeKind.MfC && modelKind == 11) ? 4 : 1;	// Ｇ50 >= AZS60GJだったら総受信数の4倍待つ

            // COMMで使用していたモニタ周期算出に則り、一括モニタを考慮して計算する
            for (int i = 0; i <= _unitAdrs.Length - 1; i++)
            {
                UnitAttribute unitType = _mtNetPack.UnitAttributeInfo[_unitAdrs[i]];
                if (unitType.AttributeCode == 128 && unitType.MSpec == 3)
                {
                    // M3IC units use 400 ms per command, scaled by the same ratio.
                    monCyc += this._txCommandAll[i].Length * (this.COMMAND_INTERVAL_G50_M3IC * ratio);
                }
                else
                {
                    monCyc = monCyc + this._txCommandAll[i].Length * (this.COMMAND_INTERVAL_G50 * ratio);
                }
            }

            // Divides by 1000.0, so the fraction survives, for example 1800 ms becomes 1.8 s.
            return monCyc / 1000.0; // [s]に合わせるため
        }

        private int divideCycle(double cycle, double margin, bool isRounding)
        {
            //ENGでは、タブレットで動作させるために、モニタ間隔を調整するオプション機能を追加しているため、
            //こちらでモニタ間隔を自動調整しません。
            if (!isRounding)
            {
                // Adding 0.9 and truncating rounds up unless the fraction is below 0.1. For
                // example, 2.0 s / 0.8 = 2.5, then 3.4, which gives 3.
                var ret = (int)(cycle / margin + 0.9);
                return ret;
            }

            //MONITOR_CYCLE_RATE 10の位でまとめる
            var div1 = 60;
            // Starts at 60 and steps by 10 until div1 × margin covers the estimate. With margin
            // 0.8, 50 s fails at 60 (48) and passes at 70 (56), giving 70. A 2 s estimate stays at
            // 60.
            while (cycle > div1 * margin)
            {
                //300以上に行かないように
                if (div1 >= this.MONITOR_CYCLE_MAX)
                {
                    // Stops at 300, so the rounded result never exceeds MONITOR_CYCLE_MAX even
                    // when the estimate would need more.
                    break;
                }

                //10ずつ上げていく
                div1 += this.MONITOR_CYCLE_RATE;
            }

            // The rounded result is therefore always one of 60, 70, …, 300.
            return div1;
        }

        #endregion

        #region 一括監視

        /// <summary>
        /// 事前に連系ユニットの情報を繋げておいた方がよい
        /// </summary>
        public List<List<int>> GetAddressListForMonitor(List<int> selectedAddressList, bool isDtrSearch = false)
        {
            // If any selected unit's attribute code is not 131, the selection goes out as one
            // list. Empty input falls to the else branch and gives an empty result.
            var retAddressList = new List<List<int>>();
            //♀コネクタ || スレーブの場合は、そのままユニット数分のアドレスのリストを返す
            if (selectedAddressList.Exists(_ => this._mtNetPack.UnitAttributeInfo[_].AttributeCode != 131))
            {
                // For DTR search, each address becomes its own list, with at most one paired unit
                // added by ToMultiAddressList.
                if (isDtrSearch)
                    return this.ToMultiAddressList(selectedAddressList);

                // The caller's list object itself is added, not a copy, so later changes to either
                // one show in both.
                retAddressList.Add(selectedAddressList);
            }
            else //♂コネクタの場合は、連系先の情報を繋げたマルチアドレスのリストを返す
            {
                // When every unit has attribute code 131, each address gets its own list: the
                // address first, then the addresses of its connected units, in ConnectInfo order.
                selectedAddressList.ForEach(_ =>
                {
                    var selectedSeriesAddressList = new List<int>();
                    selectedSeriesAddressList.Add(_);
                    this._mtNetPack.UnitAttributeInfo[_].ConnectInfo.UnitList.ForEach(
                                _2 => selectedSeriesAddressList.Add(_2.Address));
                    retAddressList.Add(selectedSeriesAddressList);
                });
            }

            return retAddressList;
        }

        /// <summary>
        /// 共通制御ユニットCCU-6JA用の連系情報アドレスを別に作る
        /// </summary>
        /// <param name="addressListForMonitor"></param>
        public List<List<int>> GetAdditionalAddressListForMonitor(List<List<int>> addressListForMonitor)
        {
            // The output has one list per input list, in the same order, even when it is empty.
            // UpdateAddressListForMonitor relies on this by-index pairing.
            var ret = new List<List<int>>();
            foreach (var addressList in addressListForMonitor)
            {
                var adrs = new List<int>();
                ret.Add(adrs);

                foreach (var adr in addressList)
                {
                    var unitAt = this._mtNetPack.UnitAttributeInfo[adr];

                    // Only OC-type units add anything: the addresses of their connected common
                    // control units.
                    if (unitAt is UnitAttributeOC)
                    {
                        //看板OCユニット下に連系している共通制御ユニット(CCUを想定..)を取得
                        adrs.AddRange(unitAt.GetConnectedCs().Select(_ => _.Address));
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 共通制御ユニット単体使用でもないかぎり監視対象はLCは出現しない
        /// </summary>
        public void UpdateAddressListForMonitor(ref List<List<int>> addressListForMonitor, List<List<int>> additionalAddressListForMonitor)
        {
            // Pairs lists by index and stops once the additional lists run out.
            for (var i = 0; i < addressListForMonitor.Count; i++)
            {
                if (i >= additionalAddressListForMonitor.Count)
                    return;

                // Lists with no additions are left untouched.
                if (additionalAddressListForMonitor[i].Any())
                {
                    // Concat then Distinct keeps the first occurrence of each address, in order.
                    // For example, [3, 5] with [5, 9] gives [3, 5, 9].
                    var sorted = addressListForMonitor[i].Concat(additionalAddressListForMonitor[i]).ToArray();
                    addressListForMonitor[i].Clear();
                    // Refills the inner list in place, so anyone holding the inner list sees the
                    // merged contents.
                    addressListForMonitor[i].AddRange(sorted.Distinct());
                }
            }
        }

        /// <summary>集中に共通制御ユニットのアドレスがあるか調べる</summary>
        public bool IsSystemUnitMonitorEnabled(IEnumerable<int> selectedAddressList)
        {
            // All over an empty selection returns true.
            return selectedAddressList.All(this.isSystemUnitMonitorEnable);
        }
        private bool isSystemUnitMonitorEnable(int adr)
        {
            return this._mtNetPack.UnitAttributeInfo[adr].AttributeCode == 131;
        }

        /// <summary>
        /// アドレスの順番を決める
        /// 前は選択した順番通り。OCから表示する際に並びが狂うので、ソートしてみよう。
        /// </summary>
        /// <returns></returns>
        public List<List<int>> GetSortedAddressListForMonitor(List<List<int>> targetSeriesAddressList)
        {
            //targetSeriesAddressList中の各List<Integer>からLC帯域確保を行うユニットのみを抜き出す
            //アドレスを指定子が数える場合の順序は、OC単体機器→分岐集合→熱源集合→子→スレーブ→分岐延長ユニット（１台を想定）
            // つまり、OCは看板機器から数えて１であり、受付順に問答無用で帯域確保を行うとして、
            //受け口コネクタで優先順位を決めるというもの。ここでは、OS帯域とSV帯域を分けて
            //リストに格納している。

            //帯域確保のためOS、SV以外のソート後アドレスリスト
            var sortedSeriesAddressList = new List<List<int>>();
            // Each series is reordered with setOrder through ArrangeByAttributeCode, and the outer
            // order is kept.
            targetSeriesAddressList.ForEach(_ =>
                {
                    sortedSeriesAddressList.Add(this.ArrangeByAttributeCode(_));
                });

            return sortedSeriesAddressList;
        }

        #endregion

        #region データ保存・出力・編集

        /// <summary>
        /// モニタ設定と対象ユニット情報のIDを保存する
        /// </summary>
        /// <param name="monitorName"></param>
        /// <param name="comment"></param>
        /// <param name="areaName"></param>
        /// <param name="customerName"></param>
        /// <param name="systemName"></param>
        /// <remarks></remarks>
        public void SaveMonitorSetting(string monitorName, string comment, string areaName, string customerName, string systemName)
        {
            // The short form saves no version or connection details and does not copy system
            // information.
            this.SaveMonitorSetting(monitorName, comment, areaName, customerName, systemName, null, null, null, false);
        }

        /// <summary>
        /// モニタ設定と対象ユニット情報のIDを保存する（バージョン情報、サポート用コメント保存）
        /// </summary>
        /// <param name="monitorName"></param>
        /// <param name="comment"></param>
        /// <param name="areaName"></param>
        /// <param name="customerName"></param>
        /// <param name="systemName"></param>
        /// <param name="appVersion"></param>
        /// <param name="osVersion"></param>
        /// <param name="connectInfo"></param>
        /// <remarks></remarks>
        public void SaveMonitorSetting(string monitorName, string comment, string areaName, string customerName, string systemName, string appVersion, string osVersion, string connectInfo, bool isSaveSysInfo = false )
        {
            // Only the fields set here are filled, and SetName stores them under the current
            // request ID.
            var currentMonitor = new MonitorInfoModel();
            currentMonitor.RequestID = _requestID;
            currentMonitor.MonitorName = monitorName;		//既に入力済み
            currentMonitor.Comment = comment;			//既に入力済み
            currentMonitor.CustomerName = customerName;		//お客様・工事先名(59×10) "
            currentMonitor.AreaName = areaName;				//地域名(30×6) "
            currentMonitor.AcSystemName = systemName;		//ＡＣシステム名(30×7) "
            // Uses local time, the same as every other Updated value in this class.
            currentMonitor.Updated = DateTime.Now;			//更新日(YYYYMMDDHHMMSS,.SSS) "

            currentMonitor.MntToolVersion = appVersion;	// ToolのVersion
            currentMonitor.OSVersion = osVersion;
            currentMonitor.ConnectStatus = connectInfo;

            //モニタ名、コメント、保存先項目の追加編集
            this._mtNetPack.DBManager.MonitorInfo.SetName(currentMonitor);

            // Only when asked, the system information is also copied under the request ID.
            if(isSaveSysInfo)
            {
                // Failures in the copy are swallowed, so saving the settings still completes.
                try
                {
                    new SystemInfo(this._mtNetPack).Copy(this._requestID);
                }
                catch
                {
                    //既にシステム情報があれば、それをそのまま出力するとか、色々
                }
            }
        }

		/// <summary>
		/// 運転ログをTxRx　DBへコピーする
		/// //運転ログデータベース->TXRXデータベースへ転送
		/// //もともと、LogFileからDBにインポートする
		/// //V4.00 2010/12/22時点で通信モード毎にDBが分かれていることが判明
		/// //ＭＮＣＩＩ、Ｇ５０、掲示板など用
		/// </summary>
		public void SaveOperationLog()
		{
			// Copies the operation log into TxRx under the current request ID.
			this._mtNetPack.OperationLogMng.CopyToTxRx(this._requestID);
		}

        /// <summary>
        /// 機器情報をCSV変換して保存する
        /// </summary>
        /// <param name="outDirectory"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool SaveDipSwitchInfo(string outDirectory)
        {
            // Collects one record per unit that has DIP switch data and whose text output is not
            // empty.
            var fields = new DataBaseModelList<OutputFileInfoModel>();

            foreach (var adr in this._unitAdrs)
            {
                var unitAtr = this._mtNetPack.UnitAttributeInfo[adr];
                // Units without DIP switch information are skipped.
                if (unitAtr.DipSwitchInfo != null)
                {
                    var mnt = new Selvaro.Framework.MaintenanceTool.MtNetLibrary.OptionalConfiguration.MonitorDipSwitch(_mtNetPack);
                    var boardKind = unitAtr.DipSwitchInfo.Board;
                    // The text is first written to a file under outDirectory, and that file's path
                    // is returned.
                    var path = mnt.OutputText(unitAtr.Address, unitAtr, boardKind.BoardKindToString(), unitAtr.DipSwitchInfo, null, outDirectory, unitAtr.DipSwitchInfo.MonitorDateTime);

                    string data = null;
                    // The file is read back in full with a fixed encoding, and its text is stored
                    // in the database.
                    using (StreamReader sr = new StreamReader(path, Encoding.GetEncoding(CommunicationEngine.Mnet.yu.fes())))
                        data = sr.ReadToEnd();

                    // An empty file produces no record.
                    if (!string.IsNullOrEmpty(data))
                    {
                        var newData = new OutputFileInfoModel();
                        newData.FileKind = 0;
                        newData.UnitAdrs = unitAtr.Address;
                        newData.OutputData = data;
                        newData.MonitorDateTime = unitAtr.DipSwitchInfo.MonitorDateTime;
                        fields.Add(newData);
                    }
                }
            }

            // The database is written only when at least one record exists, and the return value
            // says whether anything was saved.
            if (fields.Count > 0)
            {
                this._mtNetPack.DBManager.TxRxData.SetOutputFileInfo(this._requestID, fields);
            }

            return fields.Count > 0;
        }

        /// <summary>
        /// モニタデータ消す、ただし、Actの時はちゃんとチェックして
        /// </summary>
        /// <remarks></remarks>
        public void DeleteMonitorData()
        {
            // Removes this request's MonitorInfo, UnitInfo and TxRx rows. Master rows kept by unit
            // key are not touched.
            this._mtNetPack.DBManager.MonitorInfo.Delete(this._requestID);
            this._mtNetPack.DBManager.UnitInfo.Delete(this._requestID);
            this._mtNetPack.DBManager.TxRxData.Delete(this._requestID);
        }
        #endregion

        #region トレンド画面で使用する処理
        /// <summary>
        /// マルチラインIC判定
        /// </summary>
        /// <param name="dspTbl"></param>
        /// <returns></returns>
        public static bool IsMultiLineIcDspTbl(UnitAttribute unitAtr,MonitorDispTbl[] dspTbl)
        {
            // Only four table attribute names can qualify, and every other unit returns false at
            // once.
            string tableAttributeName = MonitorTableLoader.GetTableAttributeName(unitAtr);

            if (tableAttributeName != CommunicationEngine.Mnet.yu.dta() &&
                tableAttributeName != CommunicationEngine.Mnet.yu.gbc() &&
                tableAttributeName != CommunicationEngine.Mnet.yu.gbd() &&
                tableAttributeName != CommunicationEngine.Mnet.yu.gbe())
            {
                return false;
            }

            if (dspTbl != null)
            {
                // A qualifying unit is multi-line when any enabled item lies on grid 2 or above. A
                // null table gives false.
                return dspTbl.Any(d => d.GridNo >= 2 && d.DispEnabled);
            }

            return false;
        }

        /// <summary>
        /// 運転状態監視画面に用いるタイトル情報の文字列を取得する
        /// </summary>
        /// <param name="unitAtr"></param>
        /// <param name="dspTbl">トレンドモード時点でのテーブルを指定する</param>
        /// <returns></returns>
        public string GetTrendTitleName(UnitAttribute unitAtr, MonitorDispTbl[] dspTbl)
        {
            // The type name is fetched once and reused by every branch.
            string typeName = unitAtr.GetUnitTypeName(true);
            // The attribute code selects the title form, and codes 128 and 129/137 get further
            // checks.
            switch (unitAtr.AttributeCode)
            {
                case 132:
                case 166:
                case 167:
                case 168:
                case 169:
                    return typeName.Trim();
                case 128:
                    return this.scClassic(unitAtr, dspTbl, typeName);
                case 129:
                case 137:
                    if (unitAtr.IsLumpMonitoredVentilationUnit())
                    {
                        return this.createCommunicationFromOcOrOs(unitAtr, typeName);
                    }

                    return unitAtr.AttributeName;
                case 172:
                    return unitAtr.AttributeName;
                default:
                    // Any other code combines the attribute name with the trimmed type name.
                    return string.Format(CommunicationEngine.Mnet.yu.gbb(), unitAtr.AttributeName, typeName.Trim());
            }
        }

        private string scClassic(UnitAttribute unitAtr, MonitorDispTbl[] dspTbl, string typeName)
        {
            // The multi-line check comes first, so a multi-line unit gets the address form
            // whatever its other properties.
            if (OperationMonitorLibrary.IsMultiLineIcDspTbl(unitAtr, dspTbl))
            {
                return string.Format(CommunicationEngine.Mnet.yu.gaw(), unitAtr.AttributeName, CommunicationWord.getAdrString(), unitAtr.Address);
            }

            // The HVRF and DOAS checks come before the model code switch, so they take precedence
            // over it.
            if (unitAtr.IsHVRFIC())
            {
                return unitAtr.AttributeName;
            }

            if (unitAtr.IsDOAS_Step3())
            {
                return typeName;
            }

            // A few model codes have fixed titles.
            switch (unitAtr.KisyuCode)
            {
                case 27:
                    {
                        return CommunicationEngine.Mnet.yu.gax();
                    }

                case 25:
                    {
                        return CommunicationEngine.Mnet.yu.gay();
                    }

                case 31:
                    {
                        return CommunicationEngine.Mnet.yu.gaz();
                    }

                // Model 135 returns the type name only with type 148. Otherwise the break falls
                // through to the type code checks below.
                case 135:
                    if (unitAtr.TypeCode == 148)
                    {
                        return typeName;
                    }

                    break;
                case 136:
                    {
                        return typeName;
                    }
            }

            // Type 127 gets the version title when it is a lump-monitored ventilation unit, and a
            // fixed title otherwise.
            if (unitAtr.TypeCode == 127)
            {
                if (unitAtr.IsLumpMonitoredVentilationUnit())
                {
                    return this.createCommunicationFromOcOrOs(unitAtr, typeName);
                }

                return CommunicationEngine.Mnet.yu.gba();
            }
            else if (unitAtr.IsLumpMonitoredVentilationUnit())
            {
                return string.Format(CommunicationEngine.Mnet.yu.gbb(), unitAtr.AttributeName, typeName.Trim());
            }
            else
            {
                return unitAtr.AttributeName;
            }
        }

        private string createCommunicationFromOcOrOs(UnitAttribute unitAtr, string typeName)
        {
            // The first two characters of the version go through Conversion.Val, so "0512" gives 5
            // there, while characters 3–4 are kept as text ("12").
            var softVersion = string.Format(CommunicationEngine.Mnet.yu.evp(),(int)Conversion.Val(Strings.Left(unitAtr.SoftwareVersion, 2)), Strings.Mid(unitAtr.SoftwareVersion, 3, 2));
            // The title combines the brand and type name, the address caption, the address and the
            // formatted version.
            return string.Format(CommunicationEngine.Mnet.yu.gav(), unitAtr.ProductBrandUnitTypeName, Selvaro.Framework.MaintenanceTool.MtNetLibrary.Properties.Resources.Caption_Address, unitAtr.Address, softVersion);
        }

        /// <summary>
        /// モニタリング可能なSLきんユニットのアドレスを返す.
        /// </summary>
        /// <returns></returns>
        public List<int> GetSlimUnitAdrs()
        {
            // Keeps units with attribute code 128 and model codes 33–36 inclusive, in _unitAdrs
            // order.
            var ret = new List<int>();

            foreach (var adr in this._unitAdrs)
            {
                UnitAttribute ua = this._mtNetPack.UnitAttributeInfo[adr];
                if (ua.AttributeCode == 128 && ua.KisyuCode >= 33 && ua.KisyuCode <= 36)
                {
                    ret.Add(adr);
                }
            }

            return ret;
        }
        #endregion

        #region 印刷レポートのための処理

        public string GetDispUnitTypeName(int adr)
        {
            var a = this._mtNetPack.UnitAttributeInfo[adr];
            return a.GetUnitTypeName(true);
        }

        public int GetUnitDispLineCount(int adr)
        {
            // The display file's line count is used when it is nonzero.
            var fileLineCount = this._mtNetPack.MonDataFile.GetDispLineCount(this._mtNetPack.UnitAttributeInfo[adr]);
            if (fileLineCount != 0)
            {
                return fileLineCount;
            }

            // Otherwise the count falls back to the largest ClassicDspY among the unit's online
            // items.
            int ret = 0;

            // An address that is not monitored, or a unit with no items, gives 0.
            if (Array.IndexOf(_unitAdrs, adr) > -1)
            {
                var dspTbl = this._dspTblAll[Array.IndexOf(_unitAdrs, adr)];
                foreach (var dsp in dspTbl)
                {
                    if (ret < dsp.ClassicDspY)
                        ret = dsp.ClassicDspY;
                }
            }

            return ret;
        }
        #endregion

        /// <summary>
        /// Nothing is released here, and the object stays usable after Dispose.
        /// </summary>
        public void Dispose()
        {
        }

		public CreateMonitorTableResult GetCreateMonitorTableResult(int adr)
		{
			CreateMonitorTableResult createMonitorTableResult = CreateMonitorTableResult.None;

			// Addresses outside 0–255 give None instead of throwing.
			if (adr >= 0 && adr < 256)
				createMonitorTableResult = this.CreateMonitorTableResultList[adr];

			return createMonitorTableResult;
		}

		public CreateMonitorTableResult GetCreateMonitorTableResult()
		{
			// Unset entries read as None and count as success. Only an explicit Failed changes the
			// result.
			CreateMonitorTableResult createMonitorTableResult = CreateMonitorTableResult.Succeed;

			// Stops at the first Failed entry in the list.
			for (int i = 0; i < 256; i++)
			{
				if (this.CreateMonitorTableResultList[i] == CreateMonitorTableResult.Failed)
				{
					createMonitorTableResult = CreateMonitorTableResult.Failed;
					break;
				}
			}

			return createMonitorTableResult;
		}

        #region 識別応答を受けられる機種向け個別監視用の処理
        /// <summary>
        /// 帯域確保が必要な一部ユニットについて、ここで帯域を確保してやめて
        /// </summary>
        /// <returns></returns>
        public IEnumerable<int> GetRcRepresentativeAdrs()
        {
            //frmMonitor.MonitorStartAndCreateMonitorTableのあたりでつかう。
            //また、必要に応じて帯域確保一覧に追加すべき項目をここに集約する
            int minAdr = _unitAdrs.Min();
            // The lowest address decides the case, which needs at least one unit because Min
            // throws on an empty array.
            if (_mtNetPack.UnitAttributeInfo[minAdr].IsRAC_MSeries())
            {
                // When that unit is an M-series RAC, it alone is returned.
                return new int[] { minAdr };
            }

            // Otherwise every unit with attribute code 131 or 176 is returned, in ascending
            // address order.
            return _unitAdrs.Where(this.isRAC_MultiSeries).OrderBy(_ => _);
        }

        /// <summary>
        /// UnitAddInfo
        /// </summary>
        public void UpdateUnitInfoToDB(UnitAttribute unitAtr)
        {
            // Only a unit that already has a row under this request is updated. Otherwise the
            // method returns without writing.
            var updated = this._mtNetPack.DBManager.UnitInfo.Get(RequestID).FirstOrDefault(_ => _.UnitAdrs == unitAtr.Address);
            if (updated == null)
                return;

            var unitInfo = unitAtr.ToDB(RequestID);
            // The stored lump flag and UnitNo are kept, and everything else is rebuilt from the
            // current attributes.
            unitInfo.LumpMonitorEnabled = updated.LumpMonitorEnabled;
            unitInfo.UnitNo = updated.UnitNo;
            unitInfo.Updated = DateTime.Now;

            this._mtNetPack.DBManager.UnitInfo.Set(new List<UnitInfoModel>()
                                                       {
                                                           unitInfo
                                                       });
        }

        public static List<int> setOrder(List<int> unitAddressList, Func<AttributeCodes, int, bool> isSortTargetUnit)
        {
            // The next statement sorts the caller's list in place, so the caller sees it in
            // ascending order after this returns.
            var sortedAddressList = new List<int>();

            //デフォルトで昇順にソートしてから優先度順にソートするので、初期ソートをしておく
            unitAddressList.Sort((a, b) => a - b);

            //残りのアドレスを保存する配列に一旦コピーし、判定で抜いて使う
            var restAddressList = new List<int>();
            // Holds the addresses not yet placed, in ascending order.
            restAddressList.AddRange(unitAddressList);

            // The categories are visited in this fixed order. Within one category, addresses come
            // out ascending.
            foreach (var attribute in new List<AttributeCodes>
                                          {
                                              //OCは頭で貰う
                                              AttributeCodes.OC,
                                              //403,404が追加されてしまう可能性があるのでOS/OCを
                                              AttributeCodes.OS,
                                              //bsと違って外付けなのでここで先立って判定する
                                              AttributeCodes.BC,
                                              //hybridは二つあってbscで拾うと禁則処理をやる必要が出るが、
                                              //バックアップをちゃんととれば順番でここで判定してもだいじょうぶ
                                              AttributeCodes.HB,
                                              AttributeCodes.HU,
									    
                                              AttributeCodes.BS,
                                              AttributeCodes.HS,
                                              AttributeCodes.BU,
                                              AttributeCodes.WH,
                                              AttributeCodes.IC,
                                              AttributeCodes.FU,
                                              AttributeCodes.LC
                                          })
            {
                unitAddressList.ForEach(targetUnitAddress =>
                                            {
                                                // The predicate decides membership, so special cases
                                                // such as the FU override in isSortTargetUnit apply
                                                // here.
                                                if (!isSortTargetUnit(attribute, targetUnitAddress))
                                                    return;

                                                sortedAddressList.Add(targetUnitAddress);
                                                // Removes the placed address from the remainder.
                                                restAddressList.RemoveAll(_ => _ == targetUnitAddress);
                                            });
            }

            // Addresses that matched no category keep ascending order, and SV units go to the very
            // end.
            if (restAddressList.Any())
            {
                var svAdrList = new List<int>();
                restAddressList.ForEach(_ =>
                {
                    if (isSortTargetUnit(AttributeCodes.SV, _))
                    {
                        svAdrList.Add(_);
                    }
                });

                // For example, a remainder of [40, 7(SV), 52] becomes 40, 52 followed by 7.
                sortedAddressList.AddRange(restAddressList.Where(_ => !svAdrList.Contains(_)));
                sortedAddressList.AddRange(svAdrList);
            }

            return sortedAddressList;
        }

        private List<int> ArrangeByAttributeCode(List<int> adrList)
        {
            // Binds setOrder to this library's unit attributes by address.
            return setOrder(adrList, this.isSortTargetAddress);
        }

        /// <summary>
        /// SC-4JA向け特別処理
        /// </summary>
        /// <param name="attribute"></param>
        /// <param name="unitCode"></param>
        /// <remarks></remarks>
        public static bool isSortTargetUnit(AttributeCodes attribute, IUnitCodeInformation unitCode)
        {
            // Units with attribute code 128 and type code 127 are kept out of the IC category and
            // put into the FU category, so they sort in the FU position.
            switch (attribute)
            {
                case AttributeCodes.IC:
                    {
                        if (unitCode.AttributeCode == 128 && unitCode.TypeCode == 127)
                        {
                            //SC4JAの場合はFUが優先
                            return false;
                        }

                        break;
                    }

                case AttributeCodes.FU:
                    {
                        if (unitCode.AttributeCode == 128 && unitCode.TypeCode == 127)
                        {
                            //SC4JAに限っては先に判定する
                            return true;
                        }

                        break;
                    }
            }

            // Every other case matches when the unit's attribute code equals the enum's value.
            return unitCode.AttributeCode == (int)attribute;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="attribute"></param>
        /// <param name="adr"></param>
        /// <returns></returns>
        private bool isSortTargetAddress(AttributeCodes attribute, int adr)
        {
            // Looks up the unit by address and applies the static rule.
            return OperationMonitorLibrary.isSortTargetUnit(attribute, this._mtNetPack.UnitAttributeInfo[adr]);
        }
        #endregion

        #region 表示用テーブルの更新

        /// <summary>
        /// オンラインモニタ用のデータベースを作る。（運転状態監視用データベース作成）
        /// フォームは先に開いているのでここで運転状態監視用のためにDBに格納が必要
        /// 
        ///使用するテーブル一覧（20100128時点の設計案のため更新されていく予定）
        /// ・監視情報（MonitorInfo）
        /// ・対象ユニット情報（UnitInfo）
        /// ・送受信コマンド情報（TxRxData）
        /// その他：
        /// U-SCソフトがあるか
        /// U-SC個体情報
        /// モニタの表示設定（MonTxRxFrame, MonDspMaster）
        /// </summary>       
        /// <returns></returns>
        public void CreateMonitorDataToDB()
        {
            //_monCmdSetsは空になっているので使えない！！
            MonitorCommandSet[] monCmd = new MonitorCommandSet[1];
            // Uses a one-element set whose only content is the current time, which becomes the
            // start time.
            monCmd[0] = new MonitorCommandSet();
            monCmd[0].TxDateTime = new DateTime[] { DateTime.Now };

            //送受信コマンド、表示テーブル、モニタ表示テーブルを状態監視表示用DBに格納
            this.CreateMonitorDataToDB(monCmd);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="set"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private void CreateMonitorDataToDB(MonitorCommandSet[] set)
        {
            // Builds a complete MonitorInfo row. Most fields are reset to null or zero, so a
            // previous row's details are not carried over.
            MonitorInfoModel monitorInfo = new MonitorInfoModel();
            monitorInfo.RequestID = this._requestID;
            monitorInfo.MonitorName = this._requestID; // データベース名 '監視情報DB 1.2*(1) つかう
            monitorInfo.G50_ProductNo = null;
            monitorInfo.G50_Name = null;
            monitorInfo.G50_LocationID = null; // G50接点③
            monitorInfo.Finished = 0; // モニタ終了状態
            monitorInfo.DataType = CommunicationEngine.Mnet.yu.fvo(); // データ登録状態 '監視情報DB 1.2*(1) "
            monitorInfo.MoniType = ""; // モニタ候補
            monitorInfo.Comment = null; // 記述コメント
            // Takes the first frame time of the first set, so set[0] must have at least one
            // TxDateTime.
            monitorInfo.StartDateTime = set[0].TxDateTime[0]; // モニタ開始日時
            monitorInfo.SendInterval = _monitorCycle; // パルス繰り返し周期 '監視情報DB 2.2*(G50)  "
            // The end time is parsed from a fixed string with DateTime.Parse, which reads it in
            // the current culture.
            monitorInfo.EndDateTime = DateTime.Parse(CommunicationEngine.Mnet.yu.fqq()); // モニタ終了日時
            monitorInfo.CurTxDateTime = DateTime.Now; // 最終受信日時
            monitorInfo.CurMoniRecordNo = 0; // レコードNo
            monitorInfo.Updated = DateTime.Now; // 更新日
            monitorInfo.CustomerName = null; // お客様・工事先名
            monitorInfo.DatabaseName = null; // パソコンで処理したファイル名
            monitorInfo.TableName = null; // 機器モード＆テーブル名
            monitorInfo.AreaName = null; // 地域名
            monitorInfo.AcSystemName = null; // ACシステム名
            monitorInfo.OperateMode = 0; // ツール呼び出し元
            monitorInfo.AccessNo = null; // 記述コメント
            monitorInfo.SeriesNo = 0; // シリーズ番号
            monitorInfo.SeriesName = null; // シリーズ名
            monitorInfo.IsFlexibleCycle = 0; // モニタ周期動的調整フラグ
            monitorInfo.MntToolVersion = null; // ToolのVersion
            monitorInfo.OSVersion = null; // OSバージョン
            monitorInfo.OSLocalizeInfo  = null; // OSの言語と地域
            monitorInfo.ConnectStatus = null; // 計測遠隔接続動作状態
            monitorInfo.SupportComment = null; // ＣＳなよサポート用コメント
            // The login password is stored only in password mode.
            if (this._mtNetPack.IsPasswordMode)
            {
                monitorInfo.LoginPassword = _mtNetPack.LoginPassword;
            }
            else
            {
                monitorInfo.LoginPassword = null; // SD専用端子ログインパスワード
            }

            // G50 links store the connection and mail details from the current G50 information.
            // Other links store nulls and the MNC command interval.
            if (_mtNetPack.OpeMode.ConnectDevice == OperateMode.ConnectDeviceType.G50)
            {
                G50Infomation g50Info = _mtNetPack.OpeMode.G50Info;
                monitorInfo.DialUpName = g50Info.DialupEntryName; // [ダイヤルアップ]エントリ名
                monitorInfo.G50_IpAddress = g50Info.G50IPAddress; // [G50側] IPアドレス  '監視情報DB 2.2*(G50)  "
                monitorInfo.G50_MailFrom = g50Info.SmtpFromAddress; // [G50側] 送信元アドレス  '監視情報DB 2.2*(G50)  "
                monitorInfo.SMTP_IpAddress = g50Info.SmtpServer; // [SMTPサーバ/POPサーバ]  '監視情報DB 2.2*(G50)  "
                monitorInfo.G50_MailTo1 = g50Info.SmtpToAddress; // [発信先] G50通報メールアドレス1  '監視情報DB 2.2*(G50)  "
                monitorInfo.G50_MailTo2 = null; // [発信先] G50通報メールアドレス2
                monitorInfo.G50_MailTo3 = null; // [発信先] G50通報メールアドレス3
                monitorInfo.G50_MailTo4 = null; // [発信先] G50通報メールアドレス4
                monitorInfo.G50_MailTo5 = null; // [発信先] G50通報メールアドレス5
                monitorInfo.CommandInterval = COMMAND_INTERVAL_G50; // コマンド送受信インターバル
                monitorInfo.NotifyInterval = g50Info.IntervalSec; // 通報・接続インターバル
                monitorInfo.PopAccessInterval = 0; // 小窓自動起動時間
            }
            else
            {
                monitorInfo.DialUpName = null;
                monitorInfo.G50_IpAddress = null;
                monitorInfo.G50_MailFrom = null;
                monitorInfo.SMTP_IpAddress = null;
                monitorInfo.G50_MailTo1 = null;
                monitorInfo.G50_MailTo2 = null;
                monitorInfo.G50_MailTo3 = null;
                monitorInfo.G50_MailTo4 = null;
                monitorInfo.G50_MailTo5 = null;
                monitorInfo.CommandInterval = COMMAND_INTERVAL_MNC;
                monitorInfo.NotifyInterval = 0;
                monitorInfo.PopAccessInterval = 0;
            }
            // Delete then Set replaces any existing row for this request.
            this._mtNetPack.DBManager.MonitorInfo.Delete (this._requestID);
            this._mtNetPack.DBManager.MonitorInfo.Set (monitorInfo);

            //ユニット情報
            //20100128 ･･モニタ対象ユニットの情報
            var unitInfoList = new List<UnitInfoModel>();
            // Builds UnitInfo rows in _unitAdrs order.
            for (int i = 0; i <= this._unitAdrs.Length - 1; i++)
            {
                var unitInfo = this._mtNetPack.UnitAttributeInfo[this._unitAdrs[i]].ToDB(this._requestID);
                //DBに保存する前に一括情報を保存する
                unitInfo.LumpMonitorEnabled = this._isLumpMonitor[this._unitAdrs[i]] ? unitInfo.LumpMonitorEnabled : (Int16)0;
                // UnitNo is the 1-based position, so the second unit gets 2. Just above, the lump
                // flag is cleared to 0 when the address's flag in _isLumpMonitor is off.
                unitInfo.UnitNo = (byte)(i+1); //監視するうえで同時に見るユニットの順序番号
                unitInfo.Updated = DateTime.Now;
                unitInfoList.Add(unitInfo);
            }

            // Replaces this request's unit rows with the new list.
            this._mtNetPack.DBManager.UnitInfo.Delete(this._requestID);
            this._mtNetPack.DBManager.UnitInfo.Create(unitInfoList);

            for (int i = 0; i <= _unitAdrs.Length - 1; i++)
            {
                // Only lump-capable units get frame and display master rows.
                UnitAttribute unitAtr = _mtNetPack.UnitAttributeInfo[_unitAdrs[i]];
                //一括モニタ応答が帰ってくるユニットに対してのみ送受信コマンドを状態監視表示用DBに格納する
                if (unitAtr.CanUseLumpMonitor)
                {
                    //送受信コマンドのDB格納用リスト配列の作成
                    var txRxList = new List<MonTxRxFrameModel>();
                    // Transmit and receive lists are paired by index j, so the receive list must
                    // be at least as long as the transmit list. No counts from 1.
                    for (int j = 0; j <= _txCommandAll[i].Length - 1; j++)
                    {
                        MonTxRxFrameModel mtxrx = new MonTxRxFrameModel();
                        // Master rows are keyed by unit key plus the two software versions, not by
                        // request.
                        mtxrx.UnitKey = this.GetUnitKey(unitAtr);
                        mtxrx.SWVer1 = unitAtr.SoftwareVersion;
                        mtxrx.SWVer2 = unitAtr.SubSoftwareVersion;
                        mtxrx.No = (short)(j+1);
                        mtxrx.TxFrame = _txCommandAll[i][j];
                        mtxrx.RxFrame = _rxCommandAll[i][j];
                        mtxrx.Updated = DateTime.Now;
                        txRxList.Add(mtxrx);
                    }

                    //送受信コマンドを状態監視表示用DBに格納
                    this._mtNetPack.DBManager.MonTxRxFrame.Delete(this.GetUnitKey(unitAtr),unitAtr.SoftwareVersion,unitAtr.SubSoftwareVersion);
                    // Just above, old rows for the same unit key and versions are deleted, so the
                    // master rows are replaced for every request that shares that key. A
                    // per-request copy is then stored in TxRx.
                    this._mtNetPack.DBManager.MonTxRxFrame.Set(txRxList);
                    this._mtNetPack.DBManager.TxRxData.SetMonTxRxFrame(this.RequestID, unitAtr.Address, txRxList);

                    //表示テーブルのDB格納用リスト配列の作成
                    var monDspList = new List<MonDspMasterModel>();
                    // One display master row per item, copying the position, length, conversion
                    // and layout fields.
                    for (int j = 0; j <= _dspTblAll[i].Length - 1; j++)
                    {
                        MonDspMasterModel mdsp = new MonDspMasterModel();
                        mdsp.UnitKey = this.GetUnitKey(unitAtr);
                        mdsp.SWVer1 = unitAtr.SoftwareVersion; // ソフトウェアバージョン
                        mdsp.SWVer2 = unitAtr.SubSoftwareVersion; // 同補助記号
                        mdsp.TableNo = (short)_dspTblAll[i][j].ConvTableFileNo; // 変換テーブルNo
                        mdsp.ItemNo = (short)_dspTblAll[i][j].ItemNo; // アイテムNo
                        mdsp.Name = _dspTblAll[i][j].ClassicDspTitle; // クラシック_表示名
                        mdsp.TrendName = _dspTblAll[i][j].ItemName; // 項目名（トレンド表示名）
                        mdsp.RxPos1 = (short)_dspTblAll[i][j].RxPos1; // データ位置1（Byte数）
                        mdsp.RxPos2 = (short)_dspTblAll[i][j].RxPos2; // データ位置2（Nibble数）
                        mdsp.DatLen = (short)_dspTblAll[i][j].DatLen; // データ長（Nibble数）
                        mdsp.TrsPtn = (short)_dspTblAll[i][j].TrsPtn; // 変換パターンNo
                        mdsp.DspTblNo = (short)_dspTblAll[i][j].DspTblNo; // リストNo
                        mdsp.DspResX = (short)_dspTblAll[i][j].ClassicDspX; // クラシック_表示座標X
                        mdsp.DspResY = (short)_dspTblAll[i][j].ClassicDspY; // クラシック_表示座標Y
                        mdsp.Trend1DspY = (short)_dspTblAll[i][j].Row; // トレンド表示座標Y
                        mdsp.Trend1DspX = (short)_dspTblAll[i][j].Col; // トレンド表示座標X
                        mdsp.Updated = DateTime.Now; // 更新日
                        mdsp.GridNo = (short)_dspTblAll[i][j].GridNo; // 分割パターン番号
                        monDspList.Add(mdsp);
                    }

                    //トレンド表示テーブルを状態監視表示用DBに格納
                    this._mtNetPack.DBManager.MonDspMaster.Delete(this.GetUnitKey(unitAtr), unitAtr.SoftwareVersion, unitAtr.SubSoftwareVersion);
                    // After the same unit-key replacement, the rows are also copied per request
                    // and per address.
                    this._mtNetPack.DBManager.MonDspMaster.Set(monDspList);

                    //一括MTとしてDBにコピーを行っていたが、ユニット毎に１対１で処理するよう見直し
                    this._mtNetPack.DBManager.TxRxData.SetMonDspMaster(this.RequestID, unitAtr.Address, monDspList);
                }
            }
        }

        /// <summary>
        /// G50のモニタ準備中のためのDB作成メソッド
        /// </summary>
        /// <param name="g50MonMailSet"></param>
        private void CreateG50MonitorDataToDB(G50MonitorMailSettingModel g50MonMailSet)
        {
            // Builds the same kind of row as CreateMonitorDataToDB, but the mail fields come from
            // the monitor mail settings.
            MonitorInfoModel monitorInfo = new MonitorInfoModel();
            monitorInfo.RequestID = this._requestID;
            monitorInfo.MonitorName = this._requestID; // データベース名 '監視情報DB 1.2*(1) つかう
            monitorInfo.G50_ProductNo = null;
            monitorInfo.G50_Name = null;
            monitorInfo.G50_LocationID = null; // G50接点③
            monitorInfo.Finished = 0; // モニタ終了状態
            monitorInfo.DataType = CommunicationEngine.Mnet.yu.fvo(); // データ登録状態 '監視情報DB 1.2*(1) "
            monitorInfo.MoniType = CommunicationEngine.Mnet.yu.fvg(); //   モニタ候補
            monitorInfo.Comment = null; // 記述コメント
            // Unlike the other builder, the start time is the moment this row is written.
            monitorInfo.StartDateTime = DateTime.Now; // モニタ開始日時
            monitorInfo.SendInterval = _monitorCycle; // パルス繰り返し周期 '監視情報DB 2.2*(G50)  "
            monitorInfo.EndDateTime = DateTime.Parse(CommunicationEngine.Mnet.yu.fqq()); // モニタ終了日時
            monitorInfo.CurTxDateTime = DateTime.Now; // 最終受信日時
            monitorInfo.CurMoniRecordNo = 0; // レコードNo
            monitorInfo.Updated = DateTime.Now; // 更新日
            monitorInfo.CustomerName = null; // お客様・工事先名
            monitorInfo.DatabaseName = null; // パソコンで処理したファイル名
            monitorInfo.TableName = null; // 機器モード＆テーブル名
            monitorInfo.AreaName = null; // 地域名
            monitorInfo.AcSystemName = null; // ACシステム名
            monitorInfo.OperateMode = 0; // ツール呼び出し元
            monitorInfo.AccessNo = null; // 記述コメント
            monitorInfo.SeriesNo = 0; // シリーズ番号
            monitorInfo.SeriesName = null; // シリーズ名
            monitorInfo.IsFlexibleCycle = 0; // モニタ周期動的調整フラグ
            monitorInfo.MntToolVersion = null; // ToolのVersion
            monitorInfo.OSVersion = null; // OSバージョン
            monitorInfo.OSLocalizeInfo = null; // OSの言語と地域
            monitorInfo.ConnectStatus = null; // 計測遠隔接続動作状態
            monitorInfo.SupportComment = null; // ＣＳなよサポート用コメント

            if (this._mtNetPack.IsPasswordMode)
            {
                monitorInfo.LoginPassword = _mtNetPack.LoginPassword;
            }
            else
            {
                monitorInfo.LoginPassword = null;
            }

            G50Infomation g50Info = _mtNetPack.OpeMode.G50Info;
            monitorInfo.DialUpName = g50Info.DialupEntryName;
            monitorInfo.G50_IpAddress = g50Info.G50IPAddress;
            monitorInfo.G50_MailFrom = g50MonMailSet.FromMailAddress;
            monitorInfo.SMTP_IpAddress = g50MonMailSet.SmtpServer;
            // Fills up to five recipient slots. Missing ones are null, and addresses beyond five
            // are not stored.
            monitorInfo.G50_MailTo1 = g50MonMailSet.ToMailAddress.Length > 0 ? g50MonMailSet.ToMailAddress[0] : null;
            monitorInfo.G50_MailTo2 = g50MonMailSet.ToMailAddress.Length > 1 ? g50MonMailSet.ToMailAddress[1] : null;
            monitorInfo.G50_MailTo3 = g50MonMailSet.ToMailAddress.Length > 2 ? g50MonMailSet.ToMailAddress[2] : null;
            monitorInfo.G50_MailTo4 = g50MonMailSet.ToMailAddress.Length > 3 ? g50MonMailSet.ToMailAddress[3] : null;
            monitorInfo.G50_MailTo5 = g50MonMailSet.ToMailAddress.Length > 4 ? g50MonMailSet.ToMailAddress[4] : null;
            monitorInfo.CommandInterval = COMMAND_INTERVAL_G50;
            monitorInfo.NotifyInterval = g50MonMailSet.MailNotifyInterval;
            monitorInfo.PopAccessInterval = 0;

            // Replaces any existing row for this request.
            this._mtNetPack.DBManager.MonitorInfo.Delete(this._requestID);
            this._mtNetPack.DBManager.MonitorInfo.Set(monitorInfo);
        }

        // DC-ACT追加
        private void SaveMonitorDataToDB(MonitorCommandSet[] set)
        {
            //他は全て変更なしということで、最終受信日時、モニタ状態更新
            MonitorInfoModel monitorInfo = new MonitorInfoModel();
            // Only the name, type, latest time, record number and update time are sent, so
            // SetDateTimeRecordNumber updates those fields only.
            monitorInfo.RequestID = this._requestID;
            monitorInfo.MonitorName = this._requestID; // データベース名 '監視情報DB 1.2*(1) つかう
            monitorInfo.MoniType = CommunicationEngine.Mnet.yu.fvg(); //   モニタ候補
            // The latest time is the first frame time of the first unit.
            monitorInfo.CurTxDateTime = set[0].TxDateTime[0];
            // The header takes _cycleNumberMax while the rows below take _cycleNumber. After
            // SetMonitorInfoFromDB these two can differ.
            monitorInfo.CurMoniRecordNo = _cycleNumberMax; // レコードNo
            monitorInfo.Updated = DateTime.Now; // 更新日
            this._mtNetPack.DBManager.MonitorInfo.SetDateTimeRecordNumber(monitorInfo);

            //TXRXへ変更
            //状態監視用のデータテーブルを作る
            var txrxDataModels = new List<TxRxDataModel>();
            // Every cycle begins with one start row that carries the marker and unit address 0.
            // Replay reads the cycle time from this row.
            TxRxDataModel modelStart = new TxRxDataModel();
            modelStart.MoniRecordNo = _cycleNumber;
            modelStart.TxDateTime = _txTime;
            modelStart.RxDateTime = _txTime;
            modelStart.SelfAdrs = 0;
            modelStart.UnitAdrs = 0;
            modelStart.HDCMOP = MONITOR_START_STRING;
            modelStart.XML = "";
            // Both the start row and the reply rows are written as received rows (1).
            modelStart.TxOrRx = 1;
            modelStart.Updated = DateTime.Now;
            modelStart.Comment = "";
            txrxDataModels.Add(modelStart);

            // Set i is taken to be the unit at _unitAdrs[i], so the manager must return sets in
            // that order.
            for (int i = 0; i <= set.Length - 1; i++)
            {
                for (int j = 0; j <= set[i].RxCommand.Length - 1; j++)
                {
                    TxRxDataModel model = new TxRxDataModel();
                    model.MoniRecordNo = _cycleNumber;
                    // A frame time left at MinValue is replaced by the cycle start time.
                    model.TxDateTime = (set[i].TxDateTime[j] == DateTime.MinValue ? _txTime : set[i].TxDateTime[j]);
                    model.RxDateTime = (set[i].RxDateTime[j] == DateTime.MinValue ? _txTime : set[i].RxDateTime[j]);
                    // The self address and the unit address are narrowed to byte.
                    model.SelfAdrs = (byte)_mtNetPack.MonManager.SelfMnetAddress;
                    model.UnitAdrs = (byte)_unitAdrs[i];
                    // A missing reply is stored as an empty string. Replay treats blank HDCMOP
                    // rows as start rows, so such a row never fills a slot.
                    model.HDCMOP = set[i].RxCommand[j] == null ? "" : set[i].RxCommand[j];
                    model.XML = ""; //ＸＭＬ応答はない。
                    model.TxOrRx = 1; // 送信／データ＝０，受信＝１
                    model.Updated = DateTime.Now; // 登録日。データベースが使う
                    model.Comment =""; // V4.5b上で日本語のコメントがＭＳゴシック末尾に欠落する現象への対策
                    txrxDataModels.Add(model);
                }
            }
            // All of the cycle's rows are written in one call.
            this._mtNetPack.DBManager.TxRxData.Create(this._requestID, txrxDataModels);
        }

        /// <summary>
        /// ユニットキー
        /// </summary>
        /// <param name="unitAtr"></param>
        /// <returns></returns>
        public string GetUnitKey(UnitAttribute unitAtr)
        {
            var unitKey = "";

            // Type codes above 255 use a different format string. Both forms mask the factory code
            // and MSpec to their low 4 bits, so 0x13 becomes 3.
            if (unitAtr.TypeCode > 255)
            {
                unitKey = string.Format(CommunicationEngine.Mnet.yu.gau(), unitAtr.AttributeCode, unitAtr.KisyuCode, unitAtr.FactoryPlaceCode & 15, unitAtr.MSpec & 15, unitAtr.TypeCode);
            }
            else
            {
                unitKey = String.Format(CommunicationEngine.Mnet.yu.feo(),
                    unitAtr.AttributeCode,
                    unitAtr.KisyuCode,
                    unitAtr.FactoryPlaceCode & 15,
                    unitAtr.MSpec & 15,
                    unitAtr.TypeCode); // ユニットキー
            }

            return unitKey;
        }

        private string toDisplayString(int value)
        {
            // 999 is shown as blank, and any other value is shown as its number.
            if (value == 999)
            {
                return "";
            }

            return value.ToString();
        }

        /// <summary>
        /// 監視中でモニタ表示テーブルも監視も更新されていない場合や、監視できない項目を表示したいとき向け
        /// </summary>
        /// <param name="dspItem"></param>
        /// <param name="unitAtr"></param>
        public void ApplyItemNoAndConvTblNoFromMDP(MonitorDispTbl dspItem, UnitAttribute unitAtr)
        {
            // Looks for the MDP entry with the same key as the item. The item's table number and
            // item number are overwritten only when one is found.
            var foundData = this.GetMdpTable(unitAtr).FirstOrDefault(_ => _.HasSameKey(dspItem));
            if (foundData != null)
            {
                dspItem.ConvTableFileNo = foundData.ConvTableFileNo;
                dspItem.ItemNo = foundData.ItemNo;
            }
        }

        #region 表示テーブルの再取得
        /// <summary>
        /// ユニットのMDPテーブルを取得する
        /// </summary>
        /// <param name="unitAtr"></param>
        /// <remarks></remarks>
        public MonitorDispTbl[] GetMdpTable(UnitAttribute unitAtr)
        {
            // MDP tables are cached per unit key for the life of this object, so the file is read
            // once for each key.
            var key = this.GetUnitKey(unitAtr);
            if (!this.m_mdpBuf.ContainsKey(key))
                this.m_mdpBuf[key] = this._mtNetPack.MonDataFile.ReadMDP(key);

            return m_mdpBuf[key];
        }
        #endregion

        #region 対象の変換テーブルから、有効無効を適応する
        /// <summary>
        /// 対象の変換テーブルから、有効無効を適応する
        /// </summary>
        /// <param name="dspItem"></param>
        /// <param name="tableName"></param>
        /// <remarks></remarks>
        public void ApplyDispEnabledFromCONV(MonitorDispTbl dspItem, string tableName, UnitAttribute unitAtr)
        {
            // The conversion table is looked up through the cache below.
            var convTbl = this.ReadConv(tableName, dspItem.ConvTableFileNo);
            // An item missing from the conversion table keeps its current DispEnabled.
            if (!convTbl.ContainsKey(dspItem.ItemNo))
                return;

            var conv = convTbl[dspItem.ItemNo];
            // The flag is judged against this object's edition.
            dspItem.DispEnabled = MonitorCommandAnalyzer.CheckDispFlag(conv.DspFlg, this._edition);
        }

        /// <summary>コンバートテーブルの読み込み
        /// コンバートテーブルの読み込み
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="tableNo"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        internal Dictionary<int, ConvTbl> ReadConv(string tableName, int tableNo)
        {
            // Two-level cache by table name and then table number. Each table is loaded once with
            // MonitorEdition and reused after that.
            if (!this.m_convBuf.ContainsKey(tableName))
                this.m_convBuf[tableName] = new Dictionary<int, Dictionary<int, ConvTbl>>();

            if (!this.m_convBuf[tableName].ContainsKey(tableNo))
                this.m_convBuf[tableName][tableNo] = this._mtNetPack.MonDataFile.LoadConvxxx(tableName, tableNo, this.MonitorEdition);

            return this.m_convBuf[tableName][tableNo];
        }
        #endregion

        #endregion

        #region 運転モニタデータのファイル出力処理
        public IEnumerable<string> OutputOperationMonitorCurrentData(MainteToolNetLibrary mtNetLib, string outputDirPath, string filename, eOutFileFlags flags, bool isForceDevelop = false)
        {
            // Exports the current request with the static exporter.
            return OutputOperationMonitorData(mtNetLib, RequestID, outputDirPath, filename, flags, isForceDevelop);
        }

        /// <summary>
        /// 現在モニタ中の運転モニタデータをMTDZファイル及びテキスト変換結果ファイルにした上で指定フォルダに出力する
        /// </summary>
        /// <param name="mtNetLib">モニタ中の運転モニタデータ</param>
        /// <param name="requestID">対象のRequestID</param>
        /// <param name="outputDirPath">出力先フォルダパス。無かった場合は新規作成する</param>
        /// <param name="filename">出力ファイル名。とりあえずワイルドカード無しの1ファイル限定で</param>
        /// <param name="flags">出力するデータの種類</param>
        /// <param name="isForceDevelop">開発用出力を強制するか</param>
        public static IEnumerable<string> OutputOperationMonitorData(MainteToolNetLibrary mtNetLib, string requestID, string outputDirPath, string filename, eOutFileFlags flags, bool isForceDevelop)
        {
            var retFilePathes = new List<string>();   // 戻り値用

            // No request ID returns an empty list. No files are written and no directory is
            // created.
            if (string.IsNullOrEmpty(requestID))
            {
                // モニタデータ未選択のため出力しない
                return retFilePathes;
            }

            // The export works on a separate offline library loaded from the database, not on
            // mtNetLib.
            var tempLib = CreateMtNetLibraryOffline(mtNetLib, requestID);

            // エクスポート用共通パラメータ取得
            var export = new Export(requestID, tempLib, null);
            // Progress from the export is discarded.
            export.ProgressChanged += new Export.OnExportProgressChanged((sender, e) =>
                {
                });
            var dispData = export.GetDispData();
            // If the period cannot be read or parsed, both times stay at default(DateTime).
            var startDateTime = default(DateTime);
            var endDateTime = default(DateTime);
            try
            {
                startDateTime = DateTime.Parse(dispData.DataPeriod[0][1]);
                // Adding 999 ms takes in the whole last second. For example, 10:00:05 becomes
                // 10:00:05.999.
                endDateTime = DateTime.Parse(dispData.DataPeriod[0][2]).AddMilliseconds(999);
            }
            catch
            {
            }
            

            //あまり好みではないのだが、プログラムの一番最初に出力フォルダ作っておけば、
            //ここでもう作るよな処理はいらない。
            Directory.CreateDirectory(outputDirPath);

            // The flags are tested separately, so any combination runs. The returned paths come in
            // the order MTDZ, text, maintenance.
            if ((flags & eOutFileFlags.MTDZ) != 0)
            {
                // 運転ログ書き込みをおこなう。MTDZファイルの必要不必要は残した世紀。
                // MTZファイルの出力は、運転ログを書き込んだ上で行う。
                mtNetLib.OperationLogMng.CopyToTxRx(requestID);

                // MTDZファイル出力
                var mtdzPath = "";
                // Just above, the operation log is copied into TxRx first, so the MTDZ file
                // includes it. The export fills in the path it wrote.
                export.ExportStart(outputDirPath, filename, 0, startDateTime, endDateTime, ref mtdzPath);
                retFilePathes.Add(mtdzPath);
            }

            // The text conversion passes option 0 for every address and writes one file named
            // after filename.
            if ((flags & eOutFileFlags.TextComvert) != 0)
            {
                // テキストコンバート出力
                var converter = new TextConvert(tempLib, FunctionManager.Behavior.IFunctionDriveMonitor.GetOperationalMode(), requestID, FunctionManager.Behavior.IFunctionDriveMonitor.CanEstimateSpurtTemperature(), false);
                converter.ProgressChanged += new TextConvert.Progress(_ => { });
                var sm = new SettingManager();
                converter.StabilizationWaitTime = sm.GetDewTempCheckWaitTime();
                if (isForceDevelop)
                {
                    converter.IsForceDevelop = true;
                }
                var addresses = converter.GetUnitModels(FunctionManager.Behavior.IFunctionOfflineMain.GetTextConvertMode()).Select(_ => _.Address);
                int retsu;
                var textPath = Path.Combine(outputDirPath, string.Format(CommunicationEngine.Mnet.yu.gar(), filename));
                // Enumerable.Repeat gives one 0 for each address, matching the address array.
                converter.Run(addresses.ToArray(), Enumerable.Repeat(0, addresses.Count()).ToArray(), startDateTime, endDateTime, 1, textPath, out retsu);

                retFilePathes.Add(textPath);
            }

            // Maintenance output is written as JSON with option 1 for every address. Its progress
            // is forwarded to the static OnProgressChanged.
            if ((flags & eOutFileFlags.MainteData) != 0)
            {
                // メンテ用テキスト出力
                var converter = new TextConvert(tempLib, FunctionManager.Behavior.IFunctionDriveMonitor.GetOperationalMode() ,requestID, FunctionManager.Behavior.IFunctionDriveMonitor.CanEstimateSpurtTemperature(), false);
                converter.ProgressChanged += new TextConvert.Progress(value =>
                {
                    var handler = OnProgressChanged;
                    if (handler != null)
                    {
                        handler(value);
                    }
                });
                if (isForceDevelop)
                {
                    converter.IsForceDevelop = true;
                }
                var addressList = converter.GetUnitModels(FunctionManager.Behavior.IFunctionOfflineMain.GetTextConvertMode()).Select(_ => _.Address);
                int retsu;
                var textPath = Path.Combine(outputDirPath, string.Format(CommunicationEngine.Mnet.yu.gat(), filename));
                // The out count from the converter is not used here.
                converter.RunJson(addressList.ToArray(), Enumerable.Repeat(1, addressList.Count()).ToArray(), startDateTime, endDateTime, 1, textPath, out retsu);

                retFilePathes.Add(textPath);
            }

            return retFilePathes;
        }

        /// <summary>
        /// テキストシートデータのみ出力
        /// </summary>
        /// <param name="mtNetLib"></param>
        /// <param name="requestID"></param>
        /// <param name="targetAddressList"></param>
        /// <param name="outputTimeList">出力する時刻リスト</param>
        /// <param name="outputDirPath"></param>
        /// <param name="filename"></param>
        public void OutputReportDataFile(MainteToolNetLibrary mtNetLib, string requestID, IEnumerable<int> targetAddressList, IEnumerable<DateTime> outputTimeList, string outputDirPath, string filename)
        {
            // No request ID means nothing is written and no directory is created.
            if (string.IsNullOrEmpty(requestID))
            {
                // モニタデータ未選択のため出力しない
                return;
            }

            // A separate offline library loaded from the database drives the conversion.
            var tempLib = CreateMtNetLibraryOffline(mtNetLib, requestID);

            // あまり好みではないのだが、プログラムの一番最初に出力フォルダ作っておけば、
            // ここでもう作るよな処理はいらない。
            Directory.CreateDirectory(outputDirPath);

            // テキストシートデータ作成
            var converter = new TextConvert(tempLib, FunctionManager.Behavior.IFunctionDriveMonitor.GetOperationalMode(), requestID, FunctionManager.Behavior.IFunctionDriveMonitor.CanEstimateSpurtTemperature(), false);

            // The stabilization wait comes from the user settings, the same as the text export.
            var sm = new SettingManager();
            converter.StabilizationWaitTime = sm.GetDewTempCheckWaitTime();
            converter.ProgressChanged += new TextConvert.Progress(_ =>
                {
                } );
            // Just below, only addresses in both the converter's list and the selection are kept,
            // in the converter's order and without duplicates.
            var addresses = converter.GetUnitModels(FunctionManager.Behavior.IFunctionOfflineMain.GetTextConvertMode()).Select(_ => _.Address).ToList();
            // セレクションと照合してから
            addresses = addresses.Intersect(targetAddressList).ToList();
            int retsu;
            // Writes one TSV file for the listed times, with option 0 for each address.
            converter.RunTsv(addresses.ToArray(), Enumerable.Repeat(0, addresses.Count()).ToArray(), outputTimeList.ToList(), Path.Combine(outputDirPath, string.Format(CommunicationEngine.Mnet.yu.dti(), filename)), out retsu);
        }

        /// <summary>
        /// Builds a fresh offline library whose unit and monitor information is loaded from the
        /// database for requestID. The returned library is separate from mtNetLib, but it shares
        /// mtNetLib's directories and value display settings.
        /// </summary>
        public static MainteToolNetLibrary CreateMtNetLibraryOffline(MainteToolNetLibrary mtNetLib, string requestID)
		{
			// テキスト変換など処理用に、別インスタンスのMainteToolNetLibraryを作成し値を設定
			// エンコーディングについては、オンライン側の設定を踏襲
			var tempLib = new MainteToolNetLibrary(
					CommunicationEngine.Mnet.yu.gap() + DateTime.Now.ToString(CommunicationEngine.Mnet.yu.gaq()),
					mtNetLib.BaseDirectory,
					mtNetLib.DataDirectory,
					English.IsEnglish,
					Options.IsDevelop,
					Options.IsUS,
					Options.IsAnalysisToolAuth,
					MtNetModeKind.Normal);
			// タイムアウトは自DLで利用する事無し

			// オフライン用の情報を付け足し
			tempLib.InitializeUnitInfoManager();
			tempLib.SetValueDispTypeModel(mtNetLib.CustomerSettingInfo);
			// Offline mode makes other code treat this library as replaying stored data.
			var opeMode = new OperateMode();
			opeMode.OnOffModeInfo = OperateMode.OnOffModeInfomation.OfflineMode;
			tempLib.SetOperateMode(opeMode);

			// MonDataFile読込
			tempLib.CreateMonitorDataFileLoader();

			// 監視情報の読込
			var monitorDoc = new OperationMonitorLibrary(tempLib, FunctionManager.Behavior.IFunctionDriveMonitor.GetOperationalMode(), requestID);
			// Loading the session recreates the stored units inside tempLib's unit manager. The
			// monitor object itself is then dropped, and only tempLib is returned.
			monitorDoc.SetMonitorInfoFromDB();

			return tempLib;
		}

        #endregion

        #region RefrigerantCircuitDiagramLibraryで利用するモデルの格納用処理
        public Dictionary<int, RefrigerantCircuitDiagramLibrary.OperationDataContainer> CreateOperationDataDictionary(Dictionary<int, MonitorDispTbl[]> dispModels)
        {
            // Builds one container per address and then links each container to all the others.
            var retDicts = new Dictionary<int, RefrigerantCircuitDiagramLibrary.OperationDataContainer>();

            // 統合画面の詳細表示有効化のため、統合表示に必要な情報を作成して設定する
            Dictionary<int, RefrigerantCircuitDiagramLibrary.OperationDataContainer> wkDictionary = dispModels.Select(_ => this.ToOperationDataContainer(_.Key, _.Value)).ToDictionary(_ => _.Address, _ => _);

            // Each container's RelationUnitDatas gets every other container, so with three units
            // each container lists two.
            foreach (var v in wkDictionary.Values)
            {
                // そのユニットのデータ以外を全て含めたデータになる
                v.RelationUnitDatas = wkDictionary.Values.Except(new RefrigerantCircuitDiagramLibrary.OperationDataContainer[] { v }).ToArray();
                // Keyed by the container's address.
                retDicts.Add(v.Address, v);
            }

            return retDicts;
        }

        public RefrigerantCircuitDiagramLibrary.OperationDataContainer ToOperationDataContainer(int address, MonitorDispTbl[] dispModel)
        {
            // 変換テーブルNo関連
            var unitAtr = this._mtNetPack.UnitAttributeInfo[address];
            // The table attribute name is the first part of every item key.
            var tableAttributeName = unitAtr.TableAttributeName;
            var opeData = new RefrigerantCircuitDiagramLibrary.OperationDataDictionary();
            foreach (var i in dispModel)
            {
                // Keys are table attribute name, table number and item number. A later item with
                // the same key replaces an earlier one.
                var id = new RefrigerantCircuitDiagramLibrary.ConvTableItemID(tableAttributeName, i.ConvTableFileNo, i.ItemNo);
                opeData[id] = new RefrigerantCircuitDiagramLibrary.OperationData(id, i.ItemName, i.ItemValue, i.ItemValue2, i.DispEnabled);
            }

            // Adds the IC extras before the container is built.
            this.AddAddtionalOpeDataIC(opeData, unitAtr);

            // BC units also pass their connection addresses and check method. All other units pass
            // null and 255.
            if (unitAtr is UnitAttributeBC)
            {
                var unitatrbc = unitAtr as UnitAttributeBC;
                return new RefrigerantCircuitDiagramLibrary.OperationDataContainer(address, unitAtr.AttributeName, unitAtr.ProductBrandUnitTypeName,
                    unitAtr.GetUnitKey(), unitAtr.IsHbcVerticalSeparate(), opeData, null,null, unitatrbc.ConnectionAdrs, (int)unitatrbc.ConnectionCheckMethod);
            }
            else
            {
                return new RefrigerantCircuitDiagramLibrary.OperationDataContainer(address, unitAtr.AttributeName, unitAtr.ProductBrandUnitTypeName,
                    unitAtr.GetUnitKey(), unitAtr.IsHbcVerticalSeparate(), opeData, null, null, null, 255);
            }
        }

        public void AddAddtionalOpeDataIC(RefrigerantCircuitDiagramLibrary.OperationDataDictionary opeData, UnitAttribute unitAtr)
        {
            // Only units with one of two table attribute names get the extra items, and the name
            // is upper-cased before comparing.
            if (unitAtr.TableAttributeName.ToUpper() == CommunicationEngine.Mnet.yu.dta() || unitAtr.TableAttributeName.ToUpper() == CommunicationEngine.Mnet.yu.gal())
            {
                //AIC
                var branchAIC = unitAtr as IIndoorSeries;
                // Units that have branch and group numbers get both as display-enabled items,
                // stored under fixed keys.
                if (branchAIC != null)
                {
                    //参照元 aic/unitsettingmanager.cs SettingItemParameters

                    // 分岐番号追加用辞書要素作成
                    var id = RefrigerantCircuitDiagramLibrary.ConvTableItemID.MakeID_BranchNo(unitAtr.TableAttributeName);
                    // Uses the branch number's text as both the display value and the raw value.
                    var data = branchAIC.BranchNo.ToString();
                    opeData.Add(id, new RefrigerantCircuitDiagramLibrary.OperationData(id, CommunicationEngine.Mnet.yu.gam(), data, data, true));

                    // グループ番号追加用辞書要素作成
                    var id2 = new RefrigerantCircuitDiagramLibrary.ConvTableItemID(unitAtr.TableAttributeName, 1, 17);
                    // The group number is stored under table 1, item 17.
                    var data2 = branchAIC.GroupNo.ToString();
                    opeData.Add(id2, new RefrigerantCircuitDiagramLibrary.OperationData(id2, CommunicationEngine.Mnet.yu.gan(), data2, data2, true));
                }

                // Units that report capacity also get a capacity item.
                var opeStat = unitAtr as IOperationStatus;
                if (opeStat != null)
                {
                    //参照元　other_pac/standardmonitor（特製）

                    var capaced = opeStat.Capacity;
                    // The capacity shown is converted when needed, while the second value keeps
                    // the raw capacity.
                    var capacity = new ValueDisplayType(_mtNetPack).ConvertCapaToULModelIfNeeded(unitAtr.AttributeCode, capaced);

                    // 容量（画面上の容量表示は指定のY負担能力相当に防除してから呼ぶ）
                    var capaId = new RefrigerantCircuitDiagramLibrary.ConvTableItemID(unitAtr.TableAttributeName, 1, 1);
                    // Stored under table 1, item 1.
                    opeData.Add(capaId, new RefrigerantCircuitDiagramLibrary.OperationData(capaId, CommunicationEngine.Mnet.yu.gao(), capacity.ToString(), capaced.ToString(), true));
                }
            }
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// モニタリング対象のユニットアドレスリスト
        /// </summary>
        /// <value>ユニット（アドレス）</value>
        /// <returns>ユニット（アドレス）</returns>
        /// <remarks></remarks>
        public int[] UnitAddress
        {
            // Positions in this array index every per-unit array.
            get { return this._unitAdrs; }
            // Setting it does not rebuild those arrays, so MakeMonitorComamnds or
            // SetMonitorComamnds must run again before cycles or replay.
            set { this._unitAdrs = value; }
        }

        /// <summary> Request ID （データベースのID）</summary>
        public string RequestID
        {
            // MakeMonitorComamnds creates an ID only while this is null.
            get { return this._requestID; }
            set { this._requestID = value; }
        }

        /// <summary>
        /// [ 送信 ][ ユニット番号 ] = Stringのコマンドリスト
        /// </summary>
        /// <returns>送信コマンドリスト</returns>
        /// <remarks></remarks>
        public string[][] TxCommandAll { get { return this._txCommandAll; } set { this._txCommandAll = value; } }

        /// <summary>
        /// [ 受信 ][ ユニット番号 ] = Stringのコマンドリスト
        /// </summary>
        /// <returns>受信コマンドリスト</returns>
        /// <remarks></remarks>
        public string[][] RxCommandAll { get { return this._rxCommandAll; } set { this._rxCommandAll = value; } }

        /// <summary>
        /// [ ユニット番号 ][ 表示テーブル ] = 表示テーブル
        /// MonitorDispTbl型の二次元配列（[ ユニット番号 ][ コマンド ], [ ユニット番号 ][ コマンド ]..., [ ユニット番号 ][ コマンド ]　...）
        /// </summary>
        /// <returns>表示設定</returns>
        /// <remarks></remarks>
        public MonitorDispTbl[][] DspTblAll { get { return this._dspTblAll; } set { this._dspTblAll = value; } }

        /// <summary>
        /// 表示顔の種類
        /// クラシック or テレメータ
        /// OperationMonitorLibrary.DispTypeによる指定
        /// </summary>
        /// <remarks></remarks>
        public DispType SetDispType
        {
	        // Write-only, with no getter.
	        set{
		        this._dispType = value;
	        }
        }

        /// <summary>
        /// モニタ周期を返す
        /// </summary>
        /// <value>モニタ周期</value>
        /// <returns>モニタ周期</returns>
        /// <remarks></remarks>
        public int MonitorCycle { get { return this._monitorCycle; } set { this._monitorCycle = value; } }

        /// <summary>
        /// 監視対象名称
        /// </summary>
        /// <value>監視対象名称</value>
        /// <returns>監視対象名称</returns>
        /// <remarks></remarks>
        public string MonitorName { get { return this._monitorName; } }

        /// <summary>
        /// サイクル番号
        /// DB内のモニタリング周期(次の開始時刻）
        /// 連続しなくても良い
        /// </summary>
        /// <value>サイクル番号を入力</value>
        /// <returns>サイクル番号</returns>
        public int CycleNumber { get { return this._cycleNumber; } set { this._cycleNumber = value; } }

        /// <summary>
        /// サイクル番号(最小値、オフラインで用いる)
        /// </summary>
        /// <value>サイクル番号(最小値)</value>
        /// <returns>サイクル番号(最小値)</returns>
        /// <remarks></remarks>
        public int CycleNumberMin { get { return this._cycleNumberMin; } }

        /// <summary>
        /// サイクル番号(最大値、オフラインで用いる)
        /// </summary>
        /// <value>サイクル番号(最大値)</value>
        /// <returns>サイクル番号(最大値)</returns>
        /// <remarks></remarks>
        public int CycleNumberMax { get { return this._cycleNumberMax; } }

        /// <summary>
        /// サイクル番号(オフライン)
        /// </summary>
        /// <value>サイクル番号(オフライン)</value>
        /// <returns>サイクル番号(オフライン)</returns>
        /// <remarks></remarks>
        public int CycleNumberOffline { get { return this._cycleNumberOffline; } set { this._cycleNumberOffline = value; } }

        /// <summary>エディションを取得する</summary>
        /// <value>エディション情報</value>
        /// <returns>エディション情報</returns>
        /// <remarks></remarks>
        public Edition MonitorEdition { get { return this._edition; } }

        /// <summary>モニター周期のタイプを指定</summary>
        /// <value>モニター周期処理タイプを入力</value>
        /// <returns>モニター周期のタイプを返す</returns>
        /// <remarks></remarks>
        public MonitorCycleType CycleType
        {
            // MonitorStart and MonitorOneCycleStart read this to decide whether the interval may
            // be adjusted.
            get { return this._cycleType; }
            set { this._cycleType = value; }
        }

        /// <summary>
        /// 固定値の場合の値
        /// </summary>
        /// <value>モニター周期処理タイプ：静的</value>
        /// <returns>モニター周期処理タイプ：静的</returns>
        /// <remarks></remarks>
        public int FixedCycleValue
        {
            get { return this._fixedCycle; }
            set { this._fixedCycle = value; }
        }

        /// <summary>
        /// 各ユニットにおける一括であるか
        /// </summary>
        /// <value>真偽値</value>
        /// <returns>真偽値</returns>
        public bool[] IsLumpMonitor
        {
            // Indexed by address, not by position. SetLumpMonitor fills all 256 entries.
            get { return this._isLumpMonitor; }
            set { this._isLumpMonitor = value; }
        }
        #endregion

        #region その他
        /// <summary>
        /// 連系機器リストをユニットアドレスリストに直す
        /// Integer型の二次元配列を利用することは判りづらいのでここでやってます
        /// </summary>
        /// <returns>ユニット（アドレス）のリスト</returns>
        /// <remarks></remarks>
        private List<List<int>> ToMultiAddressList(IEnumerable<int> addressList)
        {
            // Returns one list per address, in input order.
            var retList = new List<List<int>>();

            foreach(var AddressIndex in addressList)
            {
                var thisSeriesAddress = new List<int>() { AddressIndex };
                // The cast to UnitAttributeCH runs only when a connected unit has attribute code
                // 178, because && stops before it otherwise. When that happens, the selected unit
                // must be a UnitAttributeCH.
                var outside_conenctInfoUnitList = this._mtNetPack.UnitAttributeInfo[AddressIndex].ConnectInfo.UnitList.Where(_ => _.AttributeCode == 178 && _.Address == ((UnitAttributeCH)this._mtNetPack.UnitAttributeInfo[AddressIndex]).PairedCLAddress);//コネクトアドレスはbyte型
                
                // Only the first matching paired unit is added.
                if (outside_conenctInfoUnitList.Any())
                {
                    thisSeriesAddress.Add((outside_conenctInfoUnitList.First().Address));
                }
               
                retList.Add(thisSeriesAddress);
            }

            return retList;
        }

        /// <summary>
        /// 帯域確保の対象となるユニットかどうか判定する
        /// </summary>
        /// <remarks></remarks>
        private bool isRAC_MultiSeries(int adr)
        {
            // True for attribute codes 131 and 176.
            return (this._mtNetPack.UnitAttributeInfo[adr].AttributeCode == 131 || this._mtNetPack.UnitAttributeInfo[adr].AttributeCode == 176);
        }


        /// <summary>
        /// The values are bits and can be combined, for example MTDZ | MainteData gives 5.
        /// </summary>
        [Flags]
        public enum eOutFileFlags
        {
            MTDZ = 1,
            TextComvert = 2,
            MainteData = 4,
            /// <summary>
            /// EvidenceAll is 3 (MTDZ and text) and does not include MainteData.
            /// </summary>
            EvidenceAll = MTDZ | TextComvert,
        }
        #endregion

        /// <summary>
        /// Pair of names returned by the file lookup. GetTableFileName uses only master.
        /// </summary>
        public class FileName
        {
            public string master = "";
            public string symbol = "";
        }
        /// <summary>
        /// Classic is 1, so a DispType left at its default is Trend.
        /// </summary>
        public enum DispType
        {
            Trend = 0,
            Classic = 1,
        }

        /// <summary>
        /// エディションの指定編集
        /// 将来の多言語化に備えて、日本国内／海外の設定も可能とする(MonitorDispLib.vbのConv2Arrayメソッドを参照のこと）
        /// </summary>
        public enum Edition
        {
            /// <summary>
            /// The first is 0, so an object built without an edition uses DomesticNormal.
            /// </summary>
            DomesticNormal = 0,
            DomesticSimple = 1,
            ForeignNormal = 2,
            /// <summary>
            /// The unnumbered members continue the count: ForeignSimple is 3 and Fixed is 4.
            /// </summary>
            ForeignSimple,
            Fixed
        }

		/// <summary>
		/// None is 0, so entries of CreateMonitorTableResultList that were never set read as None.
		/// </summary>
		public enum CreateMonitorTableResult : int
		{
			None,
			Succeed,
			Failed,
		}

		// 運転モニタ上の処理用ID群
		private struct strMonDispTable
		{
			/// <summary>
			/// Ties a display ID to the table number and item number used for lookup.
			/// </summary>
			public MonDspID id;
			public int tableNo;
			public int itemNo;
		}

		/// <summary>
		/// OC_TH2 and IC_TH1 both map to table 1, item 2. Which one is meant depends only on whose
		/// address is looked up.
		/// </summary>
		private static readonly strMonDispTable[] MonDispIdTable = new[]
        {
        	// OC/IC/HUはサブヘッダで絞込みが必要だがデバイスが無いので未取得

            new strMonDispTable(){ id = MonDspID.OC_63HS1, tableNo = 1, itemNo = 145 },
            new strMonDispTable(){ id = MonDspID.OC_63LS, tableNo = 1, itemNo = 147 },
            new strMonDispTable(){ id = MonDspID.OC_F1, tableNo = 3, itemNo = 88 },
            new strMonDispTable(){ id = MonDspID.OC_Foc_5F, tableNo = 3, itemNo = 95 },
            new strMonDispTable(){ id = MonDspID.OC_Foc_60, tableNo = 3, itemNo = 96 },
            new strMonDispTable(){ id = MonDspID.OC_Fos, tableNo = 3, itemNo = 97 },
            new strMonDispTable(){ id = MonDspID.OC_TH2, tableNo = 1, itemNo = 2 },
            new strMonDispTable(){ id = MonDspID.OC_TH3, tableNo = 1, itemNo = 3 },
            new strMonDispTable(){ id = MonDspID.OC_TH4, tableNo = 1, itemNo = 4 },
            new strMonDispTable(){ id = MonDspID.OC_TH5, tableNo = 1, itemNo = 5 },
            new strMonDispTable(){ id = MonDspID.OC_TH7, tableNo = 1, itemNo = 7 },
            new strMonDispTable(){ id = MonDspID.OC_Tc, tableNo = 1, itemNo = 36 },
            new strMonDispTable(){ id = MonDspID.OC_Te, tableNo = 1, itemNo = 37 },
            new strMonDispTable(){ id = MonDspID.OC_CtlMode, tableNo = 2, itemNo = 82 },
            new strMonDispTable(){ id = MonDspID.OC_LEV1, tableNo = 3, itemNo = 53 },
            
            new strMonDispTable(){ id = MonDspID.IC_TH1, tableNo = 1, itemNo = 2 },
            new strMonDispTable(){ id = MonDspID.IC_Li, tableNo = 1, itemNo = 8 },
        };

        /// <summary>
        /// Static and writable, so a change affects the page limit of every instance.
        /// </summary>
        public static int PAGE_MAX = 7;

        /// <summary>
        /// Static, so one subscriber list serves every instance and the static exporter.
        /// </summary>
        public static event ProgressChanged OnProgressChanged;
        /// <summary>
        /// 進捗状況
        /// </summary>
        /// <param name="value">進捗状況</param>
        public delegate void ProgressChanged(int value);
    }
}
