/*
 * Bridges .NET event subscription onto a COM connection point for the NotifyTxCommand and
 * NotifyRxCommand events. Each add creates a sink helper, advises it on the connection point and
 * keeps it, with its cookie, in a shared list. Each remove finds the helper holding the same
 * delegate, unadvises it by that cookie and drops it. The connection point is looked up on the
 * first add and released when the last helper goes, so m_ConnectionPoint and m_aEventSinkHelpers
 * are null or non-null together.
 */
namespace Mt32Legacy
{

using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

/// <summary>
/// インターフェース _Mt32LegacyIF のイベント プロバイダ。
/// </summary>
internal sealed partial class __Mt32LegacyIF_EventProvider : __Mt32LegacyIF_Event, IDisposable
{
    /// <summary>
    /// Kept for the provider's whole lifetime so Init can look the connection point up again after
    /// an earlier release.
    /// </summary>
    private IConnectionPointContainer m_ConnectionPointContainer;
    /// <summary>
    /// One helper per live subscription of either event; null whenever m_ConnectionPoint is null.
    /// </summary>
    private ArrayList m_aEventSinkHelpers;

    private IConnectionPoint m_ConnectionPoint;

    /// <summary>
    /// インターフェース _Mt32LegacyIF のコネクションポイントを初期化する。
    /// </summary>
    private void Init()
    {
        IConnectionPoint pConnectionPoint = null;
        Guid g = new Guid(0xf6d30fb5, 0x5995, 0x4eb5, 0x090, 0x024, 0x78, 0x23, 0x06b, 0x0ad, 0x098, 0x35);
        // Asks the container for the connection point of the outgoing interface whose ID is g,
        // then starts a fresh empty helper list to go with it.
        m_ConnectionPointContainer.FindConnectionPoint(ref g, out pConnectionPoint);
        m_ConnectionPoint = pConnectionPoint;
        m_aEventSinkHelpers = new ArrayList();
    }

    public void add_NotifyTxCommand(__Mt32LegacyIF_NotifyTxCommandEventHandler NewEvent)
    {
        // Locks on the instance so every add and remove of both events sees the connection point
        // and list together; the finally releases the lock even if Init or Advise throws.
        Monitor.Enter(this);
        try
        {
            if (m_ConnectionPoint == null)
            {
                Init();
            }

            __Mt32LegacyIF_SinkHelper aEventSinkHelper = new __Mt32LegacyIF_SinkHelper();
            int iCookie = 0;
            // The cookie returned here is the only handle needed later to unadvise this helper.
            m_ConnectionPoint.Advise(aEventSinkHelper, out iCookie);

            aEventSinkHelper.m_dwCookie = iCookie;
            aEventSinkHelper.m_NotifyTxCommandDelegate = NewEvent;
            m_aEventSinkHelpers.Add(aEventSinkHelper);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    public void remove_NotifyTxCommand(__Mt32LegacyIF_NotifyTxCommandEventHandler RemovedEvent)
    {
        Monitor.Enter(this);
        try
        {
            if (m_aEventSinkHelpers != null)
            {
                // Count is read once; this is sound because the loop breaks right after RemoveAt,
                // before the shrunken list could be indexed past its end.
                int iCountHelpers = m_aEventSinkHelpers.Count;
                for (int iHelper = 0; iHelper < iCountHelpers; iHelper++)
                {
                    __Mt32LegacyIF_SinkHelper aEventSinkHelper;
                    aEventSinkHelper = (__Mt32LegacyIF_SinkHelper) m_aEventSinkHelpers[iHelper];
                    // Helpers made for the Rx event leave this field null and are skipped.
                    // Delegate Equals matches the same target and method, and only the first match
                    // is removed, so a handler added twice needs two removes.
                    if (aEventSinkHelper.m_NotifyTxCommandDelegate != null && aEventSinkHelper.m_NotifyTxCommandDelegate.Equals(RemovedEvent))
                    {
                        m_aEventSinkHelpers.RemoveAt(iHelper);
                        m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                        // A count of 1 means the helper just removed was the last. With one Tx and
                        // one Rx handler, removing Tx leaves one helper and keeps the connection
                        // point; removing Rx then releases it.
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

    public void add_NotifyRxCommand(__Mt32LegacyIF_NotifyRxCommandEventHandler NewEvent)
    {
        Monitor.Enter(this);
        try
        {
            if (m_ConnectionPoint == null)
            {
                Init();
            }

            __Mt32LegacyIF_SinkHelper aEventSinkHelper = new __Mt32LegacyIF_SinkHelper();
            int iCookie = 0;
            m_ConnectionPoint.Advise(aEventSinkHelper, out iCookie);

            aEventSinkHelper.m_dwCookie = iCookie;
            // The delegate goes into the Rx field, so only remove_NotifyRxCommand can match this
            // helper.
            aEventSinkHelper.m_NotifyRxCommandDelegate = NewEvent;
            m_aEventSinkHelpers.Add(aEventSinkHelper);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    public void remove_NotifyRxCommand(__Mt32LegacyIF_NotifyRxCommandEventHandler RemovedEvent)
    {
        Monitor.Enter(this);
        try
        {
            if (m_aEventSinkHelpers != null)
            {
                int iCountHelpers = m_aEventSinkHelpers.Count;
                for (int iHelper = 0; iHelper < iCountHelpers; iHelper++)
                {
                    __Mt32LegacyIF_SinkHelper aEventSinkHelper;
                    aEventSinkHelper = (__Mt32LegacyIF_SinkHelper) m_aEventSinkHelpers[iHelper];
                    if (aEventSinkHelper.m_NotifyRxCommandDelegate != null && aEventSinkHelper.m_NotifyRxCommandDelegate.Equals(RemovedEvent))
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

    /// <summary>
    /// Only casts the source; an object that is not an IConnectionPointContainer throws
    /// InvalidCastException here.
    /// </summary>
    public __Mt32LegacyIF_EventProvider(object Event)
    {
        m_ConnectionPointContainer = (IConnectionPointContainer) Event;
    }

    public void Dispose()
    {
        // Runs Finalize directly, then stops the runtime from calling the finalizer again for this
        // object.
        Finalize();
        GC.SuppressFinalize(this);
    }
}

}
