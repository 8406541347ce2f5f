namespace Mt32Legacy
{

using System;
using System.Runtime.InteropServices;
using System.Threading;

internal sealed partial class __Mt32LegacyIF_EventProvider
{
#pragma warning disable 0465
    /// <summary>
    /// The provider's release step, run by Dispose: every sink still advised is unadvised and the
    /// connection point is released.
    /// </summary>
    private void Finalize()
#pragma warning restore 0465
    {
        Monitor.Enter(this);
        try
        {
            if (m_ConnectionPoint != null)
            {
                foreach (__Mt32LegacyIF_SinkHelper aEventSinkHelper in m_aEventSinkHelpers)
                {
                    m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                }
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
        finally
        {
            Monitor.Exit(this);
        }
    }
}

}
