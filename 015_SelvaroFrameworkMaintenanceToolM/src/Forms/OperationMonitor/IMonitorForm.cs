using System;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
    // 監視モードで使われるFormが実装すべきインターフェース
    internal interface IMonitorForm : IDisposable, IWin32Window
    {
        /// <summary>
        /// Implementers are also IWin32Window, so a monitor form can be passed as the owner of
        /// dialogs.
        /// </summary>
        void UpdateMonitorStatus(bool online, bool forcedUpdate);
        void SetMonitorProgress(MonitorProgess progress);
        void SetOperationWaiting();
        void ReleaseOperationWaiting();
    }
}
