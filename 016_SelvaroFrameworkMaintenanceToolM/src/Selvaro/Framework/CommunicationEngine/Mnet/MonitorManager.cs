/*
 * Sits between the library and an IMnet driver. Transmits and polls are queued on one
 * MonitorManagerTxThread. Polling wraps a command in a CommandSet, SendAndWait blocks the caller
 * until the send thread calls back, and OnCommandReceived then fires once per session. Receive,
 * buffer clearing, timeouts and response registration call the driver directly. StartMonitor
 * either runs a MonitorManagerMonitorThread that shares that send thread and driver, or, for a
 * driver implementing IG50OperationMonitor, registers the commands as G50 operation monitors that
 * are later stopped by request ID. The pause, resume, cycle and interval calls need a monitor
 * thread started first.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using Selvaro.Framework.CommunicationEngine.G50Xml;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.CommunicationEngine.Mnet
{
    /// <summary>
    /// Mnetドライバへの送信(ポーリング、送信、同報、応答)を送信スレッドに並べて行い、
    /// モニタリングをモニタスレッドで行うクラスです。受信とバッファのクリアはドライバを直接呼びます。
    /// </summary>
    /// <remarks>
    /// 送信要求は Start で送信スレッドを開始してから処理されます。モニタリングの送信は通常の送信より優先されます。
    /// </remarks>
    public class MonitorManager : IMonitorManager
    {
        private IMnet _mnet;
        private IXmlManager _xmlMng;
        private OperateMode.ConnectDeviceType _conType;
        private CultureInfo _mainThreadCulture;
        private MonitorManagerTxThread _txThread;
        /// <summary>
        /// True between Start and Close, so SetMnetConnector knows whether to start the new send
        /// thread.
        /// </summary>
        private bool _isStarted;
        /// <summary>
        /// Null until StartMonitor and again after EndMonitor; the members that use it without a
        /// check need a monitor running.
        /// </summary>
        private MonitorManagerMonitorThread _monitorThread;
        /// <summary>
        /// 最後に開始したモニタリングの対象(リクエストIDの一覧に使う)
        /// </summary>
        private MonitorCommandSet[] _monitorSource;

        /// <summary>
        /// ポーリングの応答を受け取った時に発生します(呼出し元のスレッドで、要求ごとに1回)。
        /// </summary>
        public event MonitorManagerReceiveHandler OnCommandReceived;

        /// <param name="mnetConn">Mnetドライバ(シミュレータはnull)</param>
        /// <param name="xmlMng">G50のXMLマネージャ</param>
        /// <param name="conType">接続機器</param>
        /// <param name="mainThreadCulture">送信スレッドのロケール(nullは呼出しスレッドのロケール)</param>
        public MonitorManager(IMnet mnetConn, IXmlManager xmlMng, OperateMode.ConnectDeviceType conType, CultureInfo mainThreadCulture)
        {
            _mnet = mnetConn;
            _xmlMng = xmlMng;
            _conType = conType;
            // The culture is fixed here and handed to every send and monitor thread created later,
            // including the ones SetMnetConnector and StartMonitor create.
            _mainThreadCulture = mainThreadCulture ?? Thread.CurrentThread.CurrentCulture;
            _txThread = new MonitorManagerTxThread(mnetConn, _mainThreadCulture);
        }

        public virtual int SelfMnetAddress
        {
            get { return _mnet.SelfMnetAddress; }
        }

        /// <summary>
        /// ドライバを差し替えます。送信スレッドは新しいドライバで作り直します。
        /// </summary>
        public virtual void SetMnetConnector(IMnet mnetConn)
        {
            bool isStarted = _isStarted;
            // Close also ends any monitoring, and only the send thread is restarted below. After a
            // driver swap, monitoring must be started again with StartMonitor.
            Close();
            _mnet = mnetConn;
            _txThread = new MonitorManagerTxThread(mnetConn, _mainThreadCulture);
            if (isStarted)
            {
                Start();
            }
        }

        public IMnet GetMnetConnector()
        {
            return _mnet;
        }

        public virtual string CreateRequestID()
        {
            return _mnet.CreateRequestID();
        }

        public virtual void SetTimeoutTime(int address, int timeOut)
        {
            _mnet.SetTimeoutTime(address, timeOut);
        }

        public virtual void Start()
        {
            _txThread.Start();
            _isStarted = true;
        }

        /// <summary>
        /// モニタリングを終了し、送信スレッドを止めます。
        /// </summary>
        public virtual void Close()
        {
            EndMonitor();
            _txThread.Close();
            _isStarted = false;
        }

        public virtual int Transmit(string cmd, int address, bool isAckNoWait)
        {
            return Transmit(cmd, address, "", isAckNoWait, false);
        }

        public virtual int Transmit(string cmd, int address, bool isAckNoWait, bool isVirtualCommand)
        {
            return Transmit(cmd, address, "", isAckNoWait, isVirtualCommand);
        }

        /// <summary>
        /// 1コマンドを送信します。応答は Receive で読みます。
        /// </summary>
        /// <returns>ドライバの送信結果(AckState)。ACKを待たない時は送信を並べるだけでAck_Waiting</returns>
        public virtual int Transmit(string cmd, int address, string requestID, bool isAckNoWait, bool isVirtualCommand)
        {
            CommandSet cmds = new CommandSet(new SessionInfo(address, cmd, false, isVirtualCommand)) { RequestID = requestID };
            if (isAckNoWait)
            {
                // 送信スレッドはコールバックが無い送信をACK待ちなしで送る
                _txThread.SetTxBuffers(new TxBufferInfo(cmds, null, TxFunctionKind.Transmit));
                // Returns before the driver has sent anything, so the caller never learns the real
                // result of that send.
                return (int)AckState.Ack_Waiting;
            }
            // Blocks until the send thread calls back; the callback's value is unboxed here as the
            // driver's AckState.
            return (int)SendAndWait(cmds, TxFunctionKind.Transmit);
        }

        public virtual int Receive(int address, out string rxCommand)
        {
            return Receive(address, "", out rxCommand);
        }

        /// <returns>ドライバの受信結果(取り出し後の残り件数、-1:なし、99999:応答待ち)</returns>
        public virtual int Receive(int address, string requestID, out string rxCommand)
        {
            // The driver takes the out parameter before the request ID; the two-argument overload
            // passes an empty ID.
            return _mnet.Receive(address, out rxCommand, requestID);
        }

        public virtual string Polling(string cmd, int address)
        {
            return Polling(cmd, address, "", false);
        }

        public virtual string Polling(string cmd, int address, bool isVirtualCommand)
        {
            return Polling(cmd, address, "", isVirtualCommand);
        }

        public virtual string Polling(string cmd, int address, string requestID)
        {
            return Polling(cmd, address, requestID, false);
        }

        /// <summary>
        /// コマンドを送信して応答を受信します。
        /// </summary>
        /// <returns>最初の応答。応答が無ければnull（解析側は null を応答なしとして扱う）</returns>
        public virtual string Polling(string cmd, int address, string requestID, bool isVirtualCommand)
        {
            CommandSet cmds = new CommandSet(new SessionInfo(address, cmd, false, isVirtualCommand)) { RequestID = requestID };
            // The CommandSet holds only this one session, so [0] is that session.
            // OnCommandReceived has already fired before the first response is returned.
            return MultiPolling(cmds)[0].ResponseCommands.FirstOrDefault();
        }

        /// <summary>
        /// 要求を送信し、応答をsessionのResponseCommandsに格納します。
        /// </summary>
        /// <returns>応答があればtrue</returns>
        public bool Polling(SessionInfo session)
        {
            MultiPolling(new CommandSet(session));
            // MultiPolling fills the caller's session in place, so its responses stay readable
            // after this method returns.
            return session.HasResponse();
        }

        /// <summary>
        /// 各要求を送信し、応答を各要求のResponseCommandsに格納します。
        /// </summary>
        /// <returns>引数のcmds</returns>
        public virtual CommandSet MultiPolling(CommandSet cmds)
        {
            // The callback's value is ignored here; responses are read from the sessions
            // themselves.
            SendAndWait(cmds, TxFunctionKind.Polling);
            foreach (SessionInfo session in cmds)
            {
                // Raised synchronously on the calling thread, once per session, including sessions
                // that got no response. Responses is the session's own collection, not a copy.
                OnCommandReceived?.Invoke(this, new MonitorManagerEventArg { Address = session.SendAddress, Request = session.RequestCommand, Responses = session.ResponseCommands });
            }
            return cmds;
        }

        public virtual void ClearRxBuffer(int address)
        {
            _mnet.ClearRxBuffer(address, "");
        }

        public virtual void SetIsM3IC(int mnetAddress, bool isM3IC)
        {
            _mnet.SetM3IcAddress(mnetAddress, isM3IC);
        }

        /// <summary>
        /// 要求コマンド(先頭一致)に対する応答の先頭をドライバに登録します。
        /// </summary>
        /// <param name="mnetAddress">アドレス(-1:全て)</param>
        public virtual void AddResponse(int mnetAddress, string rcvCommand, string[] resCommands)
        {
            _mnet.AddResponseSet(mnetAddress, rcvCommand, resCommands);
        }

        /// <summary>
        /// 送信スレッドに送信を並べ、送信完了のコールバックを待ちます。
        /// </summary>
        /// <returns>コールバックに渡された値(ポーリングはCommandSet、送信はint)</returns>
        private object SendAndWait(CommandSet cmds, TxFunctionKind txFunc)
        {
            object result = null;
            using (ManualResetEvent completed = new ManualResetEvent(false))
            {
                // The callback runs on the send thread. It stores the value before calling Set, so
                // the read after WaitOne sees that value.
                _txThread.SetTxBuffers(new TxBufferInfo(cmds, state => { result = state; completed.Set(); }, txFunc));
                // Waits with no timeout, so if the send thread never calls back, this caller stays
                // blocked.
                completed.WaitOne();
            }
            return result;
        }

        /// <summary>
        /// 実モニタリング間隔(ms)。NextGenSCでは送信コマンド数から求めた間隔になります。
        /// </summary>
        public int ActualMonitorInterval
        {
            // Needs a running monitor: _monitorThread is null before StartMonitor and after
            // EndMonitor.
            get { return _monitorThread.ActualMonitorInterval; }
        }

        /// <summary>
        /// モニタスレッドでモニタリングを開始します。UIスレッドから呼ぶと、イベントはUIスレッドで発生します。
        /// </summary>
        /// <param name="monitorInterval">モニタリング間隔(ms)</param>
        /// <param name="isAutoCycle">応答が間に合わない時に間隔を延ばすか</param>
        public virtual void StartMonitor(MonitorCommandSet[] monitorSource, int monitorInterval, bool isAutoCycle, MonitorCycleCompletedHandler monitorCycleCompletedHandler, MonitorCycleStartedHandler monitorCycleStartedHandler, MainteToolNetLibrary mtNetPack)
        {
            // Ending the old monitor first, and waiting for it to finish, keeps at most one
            // monitor thread on the shared send thread.
            EndMonitor();
            // Recorded so GetAllRequestID lists this run's request IDs; it replaces the IDs of any
            // earlier run.
            _monitorSource = monitorSource;
            // The monitor thread gets the same send thread as one-off sends, so both kinds of
            // traffic go through one queue.
            _monitorThread = new MonitorManagerMonitorThread(_txThread, _mnet, _xmlMng, _conType, _mainThreadCulture, mtNetPack);
            _monitorThread.Setting(monitorSource, monitorInterval, isAutoCycle, monitorCycleCompletedHandler, monitorCycleStartedHandler);
        }

        /// <summary>
        /// G50にオペレーションモニタを登録します(送信間隔ごと、LifeDateまで)。ツールは接続していなくてもよい。
        /// </summary>
        /// <returns>G50に登録できればtrue、G50経由の接続でなければfalse</returns>
        public virtual bool StartMonitor(MonitorCommandSet[] monitorSource, G50MonitorMailSettingModel g50MonMailSet, UnitAttribute[] unitAttributes)
        {
            IG50OperationMonitor g50 = _mnet as IG50OperationMonitor;
            if (g50 == null)
            {
                return false;
            }
            // Set only after the driver is known to support G50 monitors, so a refused call leaves
            // the previous source in place.
            _monitorSource = monitorSource;
            // Using one address per command keeps both arrays index-aligned. Unit 5 with three
            // commands and unit 10 with one give addresses 5, 5, 5, 10 beside the four commands.
            int[] addresses = monitorSource.SelectMany(v => v.TxCommand.Select(cmd => v.Address)).ToArray();
            string[] commands = monitorSource.SelectMany(v => v.TxCommand).ToArray();
            // The lifetime is the whole seconds left until LifeDate, truncated toward zero, so
            // 90.9 seconds becomes 90. A LifeDate that has already passed gives zero or less. The
            // last-data callback does nothing.
            g50.StartG50OperationMonitor(addresses, commands, g50MonMailSet.RequestID, g50MonMailSet.SendInterval, (int)(g50MonMailSet.LifeDate - DateTime.Now).TotalSeconds, lastDataTime => { });
            return true;
        }

        /// <summary>
        /// モニタリングを終了します(終了まで待ちます)。
        /// </summary>
        public virtual void EndMonitor()
        {
            // Does nothing when no monitor is running, so Close and StartMonitor can call it
            // unconditionally.
            if (_monitorThread != null)
            {
                _monitorThread.Close();
                _monitorThread = null;
            }
        }

        /// <summary>
        /// 現在のサイクルを終えてから一時停止します。停止するとmonitorPausedHandlerが呼ばれます。
        /// </summary>
        public virtual void PauseMonitor(MonitorPausedHandler monitorPausedHandler)
        {
            _monitorThread.RequestPausing(monitorPausedHandler);
        }

        /// <summary>
        /// 現在のサイクルの送受信を打ち切って一時停止します。
        /// </summary>
        public void ForcedPauseMonitor(MonitorPausedHandler monitorPausedHandler)
        {
            _monitorThread.RequestPausing(monitorPausedHandler, true);
        }

        public virtual void ResumeMonitor()
        {
            _monitorThread.Continue();
        }

        public virtual void NotifyDisplayCompleted()
        {
            _monitorThread.NextCycle();
        }

        /// <param name="monitorInterval">モニタリング間隔(ms)</param>
        public virtual void SetMonitorInterval(int monitorInterval)
        {
            _monitorThread.MonitorInterval = monitorInterval;
        }

        /// <summary>
        /// このマネージャで開始したG50のオペレーションモニタを全て止めます。
        /// </summary>
        /// <returns>止めた時true、G50経由の接続でなければfalse</returns>
        public virtual bool StopOperationMonitor()
        {
            IEnumerable<string> requestIdList;
            // The list is built even when this returns false. False means the driver is not a G50
            // one, so nothing is stopped.
            if (!GetAllRequestID(out requestIdList))
            {
                return false;
            }
            StopOperationMonitor(requestIdList);
            return true;
        }

        public void StopOperationMonitor(IEnumerable<string> requestIdList)
        {
            // Casts the driver without a check, so this overload needs a G50 driver; the
            // parameterless overload confirms that first through GetAllRequestID.
            foreach (string requestID in requestIdList)
            {
                ((IG50OperationMonitor)_mnet).StopG50OperationMonitor(requestID);
            }
        }

        /// <summary>
        /// このマネージャで開始したモニタリングのリクエストIDを返します。
        /// </summary>
        /// <returns>G50のオペレーションモニタを扱えればtrue</returns>
        public bool GetAllRequestID(out IEnumerable<string> requestIdList)
        {
            // Distinct sends one stop per request ID even when several units share it. ToList
            // snapshots the IDs, so a later StartMonitor does not change this list. With nothing
            // started, the list is empty.
            requestIdList = (_monitorSource ?? new MonitorCommandSet[0]).Select(v => v.RequestID).Distinct().ToList();
            return _mnet is IG50OperationMonitor;
        }
    }
}
