/*
 * Contract for monitor-mode forms: the monitoring side pushes online state, the current
 * MonitorProgess stage and the start and release of operation waiting through it, and can use the
 * form as an owner window.
 */
using System;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    // 監視モードで使われるFormが実装すべきインターフェース
    internal interface IMonitorForm : IDisposable, IWin32Window
    {
        void UpdateMonitorStatus(bool online);
        void SetMonitorProgress(MonitorProgess progress);
        void SetOperationWaiting();
        void ReleaseOperationWaiting();
    }
    enum MonitorProgess
    {
        Monitoring,
        Analyzing,
        Offline,
        Waiting
    }
}
