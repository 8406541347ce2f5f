/*
 * Data passed between the monitoring caller and the monitor thread. MonitorCommandSet holds one
 * unit's address, request ID, commands, replies and timestamps. The two EventArgs types carry a
 * finished cycle's unit data with its first send time, and a starting cycle's interval. None of
 * them hold logic, and the EventArgs values are set only through their constructors.
 */
using System;

namespace Selvaro.Framework.CommunicationEngine.Mnet
{
    /// <summary>
    /// 1ユニット分のモニタリング情報です。呼出し元は送信コマンドと応答の先頭(RxCommand)を設定し、
    /// モニタスレッドが各サイクルで応答と日時を格納します。
    /// </summary>
    public class MonitorCommandSet
    {
        public int Address { get; set; }
        public string RequestID { get; set; }
        public string[] TxCommand { get; set; }
        /// <summary>
        /// 開始時は応答の先頭、モニタリング中は受信した応答(未受信はnullまたは空)
        /// </summary>
        public string[] RxCommand { get; set; }
        /// <summary>
        /// モニタスレッドが開始時に退避した応答の先頭
        /// </summary>
        public string[] RxCommandPlace { get; set; }
        public DateTime[] TxDateTime { get; set; }
        public DateTime[] RxDateTime { get; set; }
        public bool IsMonitorCompleted { get; set; }
        public int NextTxDataIndex { get; set; }
        public bool UseLumpMonitorUnit { get; set; }
        public bool CanIdentificationIndividualResponse { get; set; }
        public string[] A0Commands { get; set; }
    }

    /// <summary>
    /// モニタリングサイクル完了時のイベント引数です。
    /// </summary>
    public class MonitorCycleCompletedArgs : EventArgs
    {
        /// <summary>
        /// This is the array passed to the constructor, not a copy, so handlers see, and can
        /// change, the same MonitorCommandSet objects the monitor thread fills.
        /// </summary>
        public MonitorCommandSet[] MonitorData { get; private set; }
        /// <summary>
        /// サイクルの最初の送信時刻
        /// </summary>
        public DateTime DispTxDateTime { get; private set; }

        public MonitorCycleCompletedArgs(MonitorCommandSet[] monitorData, DateTime dispTxDateTime)
        {
            this.MonitorData = monitorData;
            this.DispTxDateTime = dispTxDateTime;
        }
    }

    /// <summary>
    /// モニタリングサイクル開始時のイベント引数です。
    /// </summary>
    public class MonitorCycleStartedArgs : EventArgs
    {
        /// <summary>
        /// このサイクルのモニタリング間隔(ms)
        /// </summary>
        public int MonitorInterval { get; private set; }

        public MonitorCycleStartedArgs(int monitorInterval)
        {
            this.MonitorInterval = monitorInterval;
        }
    }
}
