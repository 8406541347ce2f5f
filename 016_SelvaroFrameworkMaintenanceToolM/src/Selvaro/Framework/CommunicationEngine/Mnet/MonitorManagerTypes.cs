/*
 * Types for the Mnet monitor manager: data storage states, the manager contract, delegates for
 * monitor-cycle, receive and pause events, and the internal transmit kinds and priorities. The
 * manager keeps a connector set through SetMnetConnector and read back by GetMnetConnector, and
 * hands out request IDs that GetAllRequestID lists and StopOperationMonitor can stop by list or
 * all at once.
 */
using System;
using System.Collections.Generic;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;

namespace Selvaro.Framework.CommunicationEngine.Mnet
{
    /// <summary>
    /// Values are not contiguous: Error is -1 and 1 has no member.
    /// </summary>
    public enum DataStorageState
    {
        Ok = 0,
        Stop = 2,
        Cancel = 3,
        Test = 4,
        Error = -1,
    }

    public interface IMonitorManager
    {
        int SelfMnetAddress { get; }
        void SetMnetConnector(IMnet mnetConn);
        IMnet GetMnetConnector();
        string CreateRequestID();
        void SetTimeoutTime(int address, int timeOut);
        void Start();
        void Close();
        bool StopOperationMonitor();
        void StopOperationMonitor(IEnumerable<string> requestIdList);
        bool GetAllRequestID(out IEnumerable<string> requestIdList);
    }

    public delegate void MonitorCycleCompletedHandler(object sender, MonitorCycleCompletedArgs e);

    public delegate void MonitorCycleStartedHandler(object sender, MonitorCycleStartedArgs e);

    public delegate void MonitorManagerReceiveHandler(object sender, MonitorManagerEventArg e);

    public delegate void MonitorPausedHandler(object sender, EventArgs e);

    internal enum TxFunctionKind
    {
        Polling = 0,
        Transmit = 1,
        Broadcast = 2,
        Response = 3,
        Indicate_Lowest = 4,
    }

    internal enum TxPriority
    {
        High = 0,
        Normal = 1,
        Low = 2,
        /// <summary>
        /// Count (3) equals the number of priorities, so it can serve as the length of a
        /// per-priority array.
        /// </summary>
        Count = 3,
    }
}
