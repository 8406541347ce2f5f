/*
 * Records a one-time cancel request and runs a registered callback when it happens. Abort and
 * ReplaceAbortionCallback lock the same instance, so a callback registered after Abort still runs
 * at once, under the lock.
 */
using System;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool
{
    /// <summary>
    /// Selvaro.Framework.Maintenance.MaintenanceToolNet.TestRunTool.AbortionManager クラス
    /// </summary>
    public class AbortionManager
    {
        /// <summary>
        /// Only Abort sets this, and nothing here clears it, so once it is true every later
        /// ReplaceAbortionCallback with a non-null action fires that action immediately.
        /// </summary>
        public bool m_canceled = false;

        public Action m_cancelCallback;

        public void Abort()
        {
            lock (this)
            {
                m_canceled = true;
                if (m_cancelCallback != null)
                {
                    m_cancelCallback();
                }
            }
        }

        public void ReplaceAbortionCallback(Action act)
        {
            lock (this)
            {
                m_cancelCallback = null;
                if (act != null)
                {
                    m_cancelCallback = act;
                    if (m_canceled)
                    {
                        m_cancelCallback();
                    }
                }
            }
        }
    }
}
