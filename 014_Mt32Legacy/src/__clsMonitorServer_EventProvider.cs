/*
 * Maps eight .NET events of the monitor server onto one COM connection point, with one sink helper
 * for each subscription. An add takes the instance lock, looks up the connection point if none is
 * held, advises a new helper, then stores the cookie and the delegate in that event's field. A
 * remove scans the shared helper list for the first helper whose field for that event equals the
 * given delegate, then unadvises it by its cookie. When the last helper is removed, the connection
 * point is released and both it and the list are set to null. The next add then starts over
 * through Init. All sixteen add and remove methods share the same lock, list and connection point.
 */
namespace Mt32Legacy
{

using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

/// <summary>
/// クラス MonitorServer のイベントプロバイダ。
/// </summary>
internal sealed partial class __clsMonitorServer_EventProvider : __clsMonitorServer_Event, IDisposable
{
    /// <summary>
    /// Set once by the constructor and never cleared, so the connection point can be looked up
    /// again any number of times.
    /// </summary>
    private IConnectionPointContainer m_ConnectionPointContainer;
    /// <summary>
    /// Holds helpers for all eight events mixed together, in the order they were added; each helper
    /// has exactly one delegate field set.
    /// </summary>
    private ArrayList m_aEventSinkHelpers;

    /// <summary>
    /// Non-null exactly while m_aEventSinkHelpers is non-null; both are set in Init and cleared
    /// together when the last helper is removed.
    /// </summary>
    private IConnectionPoint m_ConnectionPoint;

    /// <summary>
    /// クラス MonitorServer のコネクションポイントを初期化する。
    /// </summary>
    private void Init()
    {
        IConnectionPoint pConnectionPoint = null;
        Guid g = new Guid(0x0be2b10e, 0x5ff6, 0x4668, 0x0b1, 0xff, 0x92, 0x0e8, 0x021, 0x069, 0x097, 0x87);
        // g is the ID of the outgoing interface whose connection point is requested; the returned
        // pointer becomes the one shared by all eight events.
        m_ConnectionPointContainer.FindConnectionPoint(ref g, out pConnectionPoint);
        m_ConnectionPoint = pConnectionPoint;
        // A new list is created each time, so no helper from before a release survives into the
        // next round of subscriptions.
        m_aEventSinkHelpers = new ArrayList();
    }

    public void add_OnStartMonitor1Cycle(__clsMonitorServer_OnStartMonitor1CycleEventHandler NewEvent)
    {
        // Uses the same instance lock as every other add and remove here, so subscriptions to
        // different events cannot interleave their updates of the shared list.
        Monitor.Enter(this);
        try
        {
            // True before the first subscription and after the last removal; Init then both finds
            // the connection point and recreates the list that Add uses below.
            if (m_ConnectionPoint == null)
            {
                Init();
            }

            __clsMonitorServer_SinkHelper aEventSinkHelper = new __clsMonitorServer_SinkHelper();
            int iCookie = 0;
            // The helper is advised before its delegate is set; the cookie only exists after
            // Advise returns, and both are filled in under the lock.
            m_ConnectionPoint.Advise(aEventSinkHelper, out iCookie);

            aEventSinkHelper.m_dwCookie = iCookie;
            aEventSinkHelper.m_OnStartMonitor1CycleDelegate = NewEvent;
            m_aEventSinkHelpers.Add(aEventSinkHelper);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    public void remove_OnStartMonitor1Cycle(__clsMonitorServer_OnStartMonitor1CycleEventHandler RemovedEvent)
    {
        Monitor.Enter(this);
        try
        {
            // Null when nothing is subscribed, so a remove then does nothing and does not throw.
            if (m_aEventSinkHelpers != null)
            {
                int iCountHelpers = m_aEventSinkHelpers.Count;
                for (int iHelper = 0; iHelper < iCountHelpers; iHelper++)
                {
                    __clsMonitorServer_SinkHelper aEventSinkHelper;
                    aEventSinkHelper = (__clsMonitorServer_SinkHelper) m_aEventSinkHelpers[iHelper];
                    // A helper for another event has a null OnStartMonitor1Cycle field and is
                    // skipped. Passing a null RemovedEvent matches nothing, because a delegate
                    // never equals null.
                    if (aEventSinkHelper.m_OnStartMonitor1CycleDelegate != null && aEventSinkHelper.m_OnStartMonitor1CycleDelegate.Equals(RemovedEvent))
                    {
                        m_aEventSinkHelpers.RemoveAt(iHelper);
                        m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                        // Because iCountHelpers is read before RemoveAt, a value of 1 means the
                        // list is now empty.
                        if (iCountHelpers == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    public void add_OnFinishedMonitor1Cycle(__clsMonitorServer_OnFinishedMonitor1CycleEventHandler NewEvent)
    {
        Monitor.Enter(this);
        try
        {
            if (m_ConnectionPoint == null)
            {
                Init();
            }

            __clsMonitorServer_SinkHelper aEventSinkHelper = new __clsMonitorServer_SinkHelper();
            int iCookie = 0;
            // Each add advises a separate helper, so adding the same handler twice yields two
            // helpers with two cookies and two callbacks.
            m_ConnectionPoint.Advise(aEventSinkHelper, out iCookie);

            aEventSinkHelper.m_dwCookie = iCookie;
            aEventSinkHelper.m_OnFinishedMonitor1CycleDelegate = NewEvent;
            m_aEventSinkHelpers.Add(aEventSinkHelper);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    public void remove_OnFinishedMonitor1Cycle(__clsMonitorServer_OnFinishedMonitor1CycleEventHandler RemovedEvent)
    {
        Monitor.Enter(this);
        try
        {
            if (m_aEventSinkHelpers != null)
            {
                // Trace: after adding Start h, Finished f and Start h, the count is 3. Removing
                // Start h takes index 0 and keeps the connection point. Removing it again finds
                // the former index 2, now 1, with a count of 2. Removing Finished f sees a count
                // of 1 and releases everything.
                int iCountHelpers = m_aEventSinkHelpers.Count;
                for (int iHelper = 0; iHelper < iCountHelpers; iHelper++)
                {
                    __clsMonitorServer_SinkHelper aEventSinkHelper;
                    aEventSinkHelper = (__clsMonitorServer_SinkHelper) m_aEventSinkHelpers[iHelper];
                    if (aEventSinkHelper.m_OnFinishedMonitor1CycleDelegate != null && aEventSinkHelper.m_OnFinishedMonitor1CycleDelegate.Equals(RemovedEvent))
                    {
                        m_aEventSinkHelpers.RemoveAt(iHelper);
                        m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                        // Release happens only when this removal emptied the list; while other
                        // events still hold helpers, the connection point stays.
                        if (iCountHelpers == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    public void add_OnPermitMonitorEnd(__clsMonitorServer_OnPermitMonitorEndEventHandler NewEvent)
    {
        Monitor.Enter(this);
        try
        {
            if (m_ConnectionPoint == null)
            {
                Init();
            }

            __clsMonitorServer_SinkHelper aEventSinkHelper = new __clsMonitorServer_SinkHelper();
            int iCookie = 0;
            m_ConnectionPoint.Advise(aEventSinkHelper, out iCookie);

            aEventSinkHelper.m_dwCookie = iCookie;
            aEventSinkHelper.m_OnPermitMonitorEndDelegate = NewEvent;
            m_aEventSinkHelpers.Add(aEventSinkHelper);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    public void remove_OnPermitMonitorEnd(__clsMonitorServer_OnPermitMonitorEndEventHandler RemovedEvent)
    {
        Monitor.Enter(this);
        try
        {
            if (m_aEventSinkHelpers != null)
            {
                int iCountHelpers = m_aEventSinkHelpers.Count;
                for (int iHelper = 0; iHelper < iCountHelpers; iHelper++)
                {
                    __clsMonitorServer_SinkHelper aEventSinkHelper;
                    aEventSinkHelper = (__clsMonitorServer_SinkHelper) m_aEventSinkHelpers[iHelper];
                    // The scan goes from index 0 upward, so with duplicate handlers the oldest
                    // helper for this event is removed first.
                    if (aEventSinkHelper.m_OnPermitMonitorEndDelegate != null && aEventSinkHelper.m_OnPermitMonitorEndDelegate.Equals(RemovedEvent))
                    {
                        m_aEventSinkHelpers.RemoveAt(iHelper);
                        // Unadvise uses the cookie saved when this helper was advised; the helper
                        // is already out of the list at this point.
                        m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                        if (iCountHelpers == 1)
                        {
                            // Marshal.ReleaseComObject lowers the runtime wrapper's reference
                            // count on the connection point; nulling the field afterward makes the
                            // next add call Init.
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    public void add_OnPermitDrvOperate(__clsMonitorServer_OnPermitDrvOperateEventHandler NewEvent)
    {
        Monitor.Enter(this);
        try
        {
            if (m_ConnectionPoint == null)
            {
                Init();
            }

            __clsMonitorServer_SinkHelper aEventSinkHelper = new __clsMonitorServer_SinkHelper();
            int iCookie = 0;
            m_ConnectionPoint.Advise(aEventSinkHelper, out iCookie);

            aEventSinkHelper.m_dwCookie = iCookie;
            aEventSinkHelper.m_OnPermitDrvOperateDelegate = NewEvent;
            m_aEventSinkHelpers.Add(aEventSinkHelper);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    public void remove_OnPermitDrvOperate(__clsMonitorServer_OnPermitDrvOperateEventHandler RemovedEvent)
    {
        Monitor.Enter(this);
        try
        {
            // A delegate that was never added, or was already removed, finds no match; the loop
            // ends and the state stays unchanged.
            if (m_aEventSinkHelpers != null)
            {
                int iCountHelpers = m_aEventSinkHelpers.Count;
                for (int iHelper = 0; iHelper < iCountHelpers; iHelper++)
                {
                    __clsMonitorServer_SinkHelper aEventSinkHelper;
                    aEventSinkHelper = (__clsMonitorServer_SinkHelper) m_aEventSinkHelpers[iHelper];
                    if (aEventSinkHelper.m_OnPermitDrvOperateDelegate != null && aEventSinkHelper.m_OnPermitDrvOperateDelegate.Equals(RemovedEvent))
                    {
                        m_aEventSinkHelpers.RemoveAt(iHelper);
                        m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                        // For example, with only one OnPermitDrvOperate handler subscribed, the
                        // count is 1, so removing it also releases the connection point.
                        if (iCountHelpers == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    public void add_OnPermitChangeUnit(__clsMonitorServer_OnPermitChangeUnitEventHandler NewEvent)
    {
        Monitor.Enter(this);
        try
        {
            if (m_ConnectionPoint == null)
            {
                Init();
            }

            __clsMonitorServer_SinkHelper aEventSinkHelper = new __clsMonitorServer_SinkHelper();
            int iCookie = 0;
            m_ConnectionPoint.Advise(aEventSinkHelper, out iCookie);

            aEventSinkHelper.m_dwCookie = iCookie;
            // Sets only the OnPermitChangeUnit field, which is what lets the remove loop below
            // tell this helper from those of the other seven events.
            aEventSinkHelper.m_OnPermitChangeUnitDelegate = NewEvent;
            m_aEventSinkHelpers.Add(aEventSinkHelper);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    public void remove_OnPermitChangeUnit(__clsMonitorServer_OnPermitChangeUnitEventHandler RemovedEvent)
    {
        Monitor.Enter(this);
        try
        {
            if (m_aEventSinkHelpers != null)
            {
                int iCountHelpers = m_aEventSinkHelpers.Count;
                for (int iHelper = 0; iHelper < iCountHelpers; iHelper++)
                {
                    __clsMonitorServer_SinkHelper aEventSinkHelper;
                    aEventSinkHelper = (__clsMonitorServer_SinkHelper) m_aEventSinkHelpers[iHelper];
                    // Equals on the delegate compares its target and method, so a new delegate
                    // instance built from the same method and object still matches.
                    if (aEventSinkHelper.m_OnPermitChangeUnitDelegate != null && aEventSinkHelper.m_OnPermitChangeUnitDelegate.Equals(RemovedEvent))
                    {
                        m_aEventSinkHelpers.RemoveAt(iHelper);
                        m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                        if (iCountHelpers == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        // The break keeps the loop from indexing past the end after RemoveAt has
                        // shortened the list, and limits each call to one removal.
                        break;
                    }
                }
            }
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    public void add_OnSetWhileSendXMLFlg(__clsMonitorServer_OnSetWhileSendXMLFlgEventHandler NewEvent)
    {
        Monitor.Enter(this);
        try
        {
            if (m_ConnectionPoint == null)
            {
                Init();
            }

            __clsMonitorServer_SinkHelper aEventSinkHelper = new __clsMonitorServer_SinkHelper();
            int iCookie = 0;
            // If Advise throws, the finally still releases the lock; the helper is then never
            // added to the list, so no cookie is kept for it.
            m_ConnectionPoint.Advise(aEventSinkHelper, out iCookie);

            aEventSinkHelper.m_dwCookie = iCookie;
            aEventSinkHelper.m_OnSetWhileSendXMLFlgDelegate = NewEvent;
            m_aEventSinkHelpers.Add(aEventSinkHelper);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    public void remove_OnSetWhileSendXMLFlg(__clsMonitorServer_OnSetWhileSendXMLFlgEventHandler RemovedEvent)
    {
        Monitor.Enter(this);
        try
        {
            if (m_aEventSinkHelpers != null)
            {
                int iCountHelpers = m_aEventSinkHelpers.Count;
                for (int iHelper = 0; iHelper < iCountHelpers; iHelper++)
                {
                    __clsMonitorServer_SinkHelper aEventSinkHelper;
                    aEventSinkHelper = (__clsMonitorServer_SinkHelper) m_aEventSinkHelpers[iHelper];
                    // Only helpers created by add_OnSetWhileSendXMLFlg have this field set, so
                    // subscriptions to other events with the same handler are left untouched.
                    if (aEventSinkHelper.m_OnSetWhileSendXMLFlgDelegate != null && aEventSinkHelper.m_OnSetWhileSendXMLFlgDelegate.Equals(RemovedEvent))
                    {
                        m_aEventSinkHelpers.RemoveAt(iHelper);
                        m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                        if (iCountHelpers == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            // Nulling the list together with the connection point keeps the
                            // invariant that both are set or both are null.
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    public void add_OnSendLevMessage(__clsMonitorServer_OnSendLevMessageEventHandler NewEvent)
    {
        Monitor.Enter(this);
        try
        {
            if (m_ConnectionPoint == null)
            {
                Init();
            }

            __clsMonitorServer_SinkHelper aEventSinkHelper = new __clsMonitorServer_SinkHelper();
            int iCookie = 0;
            // Registering happens under the lock, so a concurrent remove cannot see this helper in
            // the list before its cookie is set.
            m_ConnectionPoint.Advise(aEventSinkHelper, out iCookie);

            aEventSinkHelper.m_dwCookie = iCookie;
            aEventSinkHelper.m_OnSendLevMessageDelegate = NewEvent;
            m_aEventSinkHelpers.Add(aEventSinkHelper);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    public void remove_OnSendLevMessage(__clsMonitorServer_OnSendLevMessageEventHandler RemovedEvent)
    {
        Monitor.Enter(this);
        try
        {
            if (m_aEventSinkHelpers != null)
            {
                int iCountHelpers = m_aEventSinkHelpers.Count;
                for (int iHelper = 0; iHelper < iCountHelpers; iHelper++)
                {
                    __clsMonitorServer_SinkHelper aEventSinkHelper;
                    aEventSinkHelper = (__clsMonitorServer_SinkHelper) m_aEventSinkHelpers[iHelper];
                    // Same matching as the other removes, but against the OnSendLevMessage field.
                    if (aEventSinkHelper.m_OnSendLevMessageDelegate != null && aEventSinkHelper.m_OnSendLevMessageDelegate.Equals(RemovedEvent))
                    {
                        m_aEventSinkHelpers.RemoveAt(iHelper);
                        m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                        if (iCountHelpers == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    public void add_OnLevAutoDiagnosis(__clsMonitorServer_OnLevAutoDiagnosisEventHandler NewEvent)
    {
        Monitor.Enter(this);
        try
        {
            if (m_ConnectionPoint == null)
            {
                // Init runs only when no connection point is held, so the lookup is done at most
                // once per run of subscriptions between releases.
                Init();
            }

            __clsMonitorServer_SinkHelper aEventSinkHelper = new __clsMonitorServer_SinkHelper();
            int iCookie = 0;
            m_ConnectionPoint.Advise(aEventSinkHelper, out iCookie);

            aEventSinkHelper.m_dwCookie = iCookie;
            aEventSinkHelper.m_OnLevAutoDiagnosisDelegate = NewEvent;
            m_aEventSinkHelpers.Add(aEventSinkHelper);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    public void remove_OnLevAutoDiagnosis(__clsMonitorServer_OnLevAutoDiagnosisEventHandler RemovedEvent)
    {
        Monitor.Enter(this);
        try
        {
            if (m_aEventSinkHelpers != null)
            {
                int iCountHelpers = m_aEventSinkHelpers.Count;
                for (int iHelper = 0; iHelper < iCountHelpers; iHelper++)
                {
                    __clsMonitorServer_SinkHelper aEventSinkHelper;
                    aEventSinkHelper = (__clsMonitorServer_SinkHelper) m_aEventSinkHelpers[iHelper];
                    // Helpers for OnLevAutoDiagnosis are matched only through this field; the
                    // mixed list is scanned in full until the first match.
                    if (aEventSinkHelper.m_OnLevAutoDiagnosisDelegate != null && aEventSinkHelper.m_OnLevAutoDiagnosisDelegate.Equals(RemovedEvent))
                    {
                        m_aEventSinkHelpers.RemoveAt(iHelper);
                        m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                        // When other events still hold helpers, the count is above 1 and only this
                        // helper's cookie is unadvised.
                        if (iCountHelpers == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    public __clsMonitorServer_EventProvider(object Event)
    {
        // Only casts the source object; a non-container makes this cast throw
        // InvalidCastException. The connection point is not looked up until the first add.
        m_ConnectionPointContainer = (IConnectionPointContainer) Event;
    }

    public void Dispose()
    {
        // Runs Finalize directly, then calls GC.SuppressFinalize so the runtime does not finalize
        // this object again.
        Finalize();
        GC.SuppressFinalize(this);
    }
}

}
