/*
 * Connects managed code to COM components. Two sink classes implement event interfaces: when the
 * COM side calls one of their methods, it forwards the arguments to a delegate stored in a
 * matching public field, and does nothing if that field is null. Mt32BridgeClass imports a COM
 * class by GUID. Its extern methods pass calls through the runtime to the COM object, marshalling
 * strings as BSTRs, objects as VARIANTs and arrays as SAFEARRAYs. Events come back through the
 * sinks' delegate fields, while work goes out through the bridge's methods.
 */
namespace Mt32Legacy {

  /// <summary>
  /// ClassInterfaceType.None keeps the runtime from generating a class interface, so COM sees only
  /// the implemented __clsMonitorServer interface. FHidden hides the type from type-library
  /// browsers.
  /// </summary>
  [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
  [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
  public sealed class __clsMonitorServer_SinkHelper : global::Mt32Legacy.__clsMonitorServer
  {
    /// <summary>
    /// Each of these eight delegate fields backs one event method below. The constructor sets each
    /// to null, so an event that arrives before a handler is stored is silently dropped.
    /// </summary>
    public global::Mt32Legacy.__clsMonitorServer_OnStartMonitor1CycleEventHandler m_OnStartMonitor1CycleDelegate;

    public global::Mt32Legacy.__clsMonitorServer_OnFinishedMonitor1CycleEventHandler m_OnFinishedMonitor1CycleDelegate;

    public global::Mt32Legacy.__clsMonitorServer_OnPermitMonitorEndEventHandler m_OnPermitMonitorEndDelegate;

    public global::Mt32Legacy.__clsMonitorServer_OnPermitDrvOperateEventHandler m_OnPermitDrvOperateDelegate;

    public global::Mt32Legacy.__clsMonitorServer_OnPermitChangeUnitEventHandler m_OnPermitChangeUnitDelegate;

    public global::Mt32Legacy.__clsMonitorServer_OnSetWhileSendXMLFlgEventHandler m_OnSetWhileSendXMLFlgDelegate;

    public global::Mt32Legacy.__clsMonitorServer_OnSendLevMessageEventHandler m_OnSendLevMessageDelegate;

    public global::Mt32Legacy.__clsMonitorServer_OnLevAutoDiagnosisEventHandler m_OnLevAutoDiagnosisDelegate;

    /// <summary>
    /// Holds an int that the constructor sets to 0.
    /// </summary>
    public int m_dwCookie;

    /// <summary>
    /// Passes the DateTime unchanged to the stored handler. With no handler, the call simply
    /// returns.
    /// </summary>
    public void OnStartMonitor1Cycle(global::System.DateTime a)
    {
      if ((m_OnStartMonitor1CycleDelegate != null))
      {
        this.m_OnStartMonitor1CycleDelegate(a);
      }
      else
      {
        return;
      }
    }

    /// <summary>
    /// Argument b is passed by ref down the chain, so a handler's changes to the MoniInforType
    /// struct are written back to the caller's variable.
    /// </summary>
    public void OnFinishedMonitor1Cycle(int a, ref global::Mt32DataType.MoniInforType b)
    {
      if ((m_OnFinishedMonitor1CycleDelegate != null))
      {
        this.m_OnFinishedMonitor1CycleDelegate(a, ref b);
      }
      else
      {
        return;
      }
    }

    /// <summary>
    /// Takes no arguments; it only invokes the handler if one is set. The next two methods follow
    /// the same pattern.
    /// </summary>
    public void OnPermitMonitorEnd()
    {
      if ((m_OnPermitMonitorEndDelegate != null))
      {
        this.m_OnPermitMonitorEndDelegate();
      }
      else
      {
        return;
      }
    }

    public void OnPermitDrvOperate()
    {
      if ((m_OnPermitDrvOperateDelegate != null))
      {
        this.m_OnPermitDrvOperateDelegate();
      }
      else
      {
        return;
      }
    }

    public void OnPermitChangeUnit()
    {
      if ((m_OnPermitChangeUnitDelegate != null))
      {
        this.m_OnPermitChangeUnitDelegate();
      }
      else
      {
        return;
      }
    }

    /// <summary>
    /// Forwards the bool as given. There is no default, so with no handler the value is lost.
    /// </summary>
    public void OnSetWhileSendXMLFlg(bool a)
    {
      if ((m_OnSetWhileSendXMLFlgDelegate != null))
      {
        this.m_OnSetWhileSendXMLFlgDelegate(a);
      }
      else
      {
        return;
      }
    }

    /// <summary>
    /// Passes the string reference through without checking it, so a null string reaches the
    /// handler as null.
    /// </summary>
    public void OnSendLevMessage(string a)
    {
      if ((m_OnSendLevMessageDelegate != null))
      {
        this.m_OnSendLevMessageDelegate(a);
      }
      else
      {
        return;
      }
    }

    /// <summary>
    /// Forwards the int unchanged to the handler, or returns when none is stored.
    /// </summary>
    public void OnLevAutoDiagnosis(int a)
    {
      if ((m_OnLevAutoDiagnosisDelegate != null))
      {
        this.m_OnLevAutoDiagnosisDelegate(a);
      }
      else
      {
        return;
      }
    }

    /// <summary>
    /// Being internal, this constructor lets only code in this assembly create a sink. It clears
    /// the cookie and every delegate field explicitly, even though those are already their default
    /// values.
    /// </summary>
    internal __clsMonitorServer_SinkHelper()
    {
      this.m_dwCookie = 0;
      this.m_OnStartMonitor1CycleDelegate = null;
      this.m_OnFinishedMonitor1CycleDelegate = null;
      this.m_OnPermitMonitorEndDelegate = null;
      this.m_OnPermitDrvOperateDelegate = null;
      this.m_OnPermitChangeUnitDelegate = null;
      this.m_OnSetWhileSendXMLFlgDelegate = null;
      this.m_OnSendLevMessageDelegate = null;
      this.m_OnLevAutoDiagnosisDelegate = null;
    }
  }

  /// <summary>
  /// Same attributes and pattern as the monitor-server sink, but it implements __Mt32LegacyIF and
  /// has only two events.
  /// </summary>
  [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
  [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
  public sealed class __Mt32LegacyIF_SinkHelper : global::Mt32Legacy.__Mt32LegacyIF
  {
    /// <summary>
    /// These two fields hold the handlers for NotifyTxCommand and NotifyRxCommand. Both start as
    /// null.
    /// </summary>
    public global::Mt32Legacy.__Mt32LegacyIF_NotifyTxCommandEventHandler m_NotifyTxCommandDelegate;

    public global::Mt32Legacy.__Mt32LegacyIF_NotifyRxCommandEventHandler m_NotifyRxCommandDelegate;

    public int m_dwCookie;

    /// <summary>
    /// The TxCommandData struct travels by ref, so any edits the handler makes to a are visible to
    /// the caller after the call.
    /// </summary>
    public void NotifyTxCommand(ref global::Mt32Legacy.TxCommandData a)
    {
      if ((m_NotifyTxCommandDelegate != null))
      {
        this.m_NotifyTxCommandDelegate(ref a);
      }
      else
      {
        return;
      }
    }

    /// <summary>
    /// Mirrors NotifyTxCommand for RxCommandData. It is also by ref, and nothing happens when the
    /// handler is null.
    /// </summary>
    public void NotifyRxCommand(ref global::Mt32Legacy.RxCommandData a)
    {
      if ((m_NotifyRxCommandDelegate != null))
      {
        this.m_NotifyRxCommandDelegate(ref a);
      }
      else
      {
        return;
      }
    }

    /// <summary>
    /// Starts with cookie 0 and no handlers, the same way the monitor-server sink does.
    /// </summary>
    internal __Mt32LegacyIF_SinkHelper()
    {
      this.m_dwCookie = 0;
      this.m_NotifyTxCommandDelegate = null;
      this.m_NotifyRxCommandDelegate = null;
    }
  }

  /// <summary>
  /// ComImport with this GUID makes `new Mt32BridgeClass()` create the registered COM object.
  /// ClassInterfaceAttribute(0) is ClassInterfaceType.None, and TypeLibTypeAttribute(2) is
  /// TypeLibTypeFlags.FCanCreate.
  /// </summary>
  [global::System.Runtime.InteropServices.ComImportAttribute()]
  [global::System.Runtime.InteropServices.GuidAttribute("10A345DE-D08A-42DD-A1BE-1EAFCAA99181")]
  [global::System.Runtime.InteropServices.ClassInterfaceAttribute(((short)0))]
  [global::System.Runtime.InteropServices.TypeLibTypeAttribute(2)]
  public class Mt32BridgeClass : global::Mt32Legacy._Mt32Bridge, global::Mt32Legacy.Mt32Bridge
  {

    /// <summary>
    /// InternalCall with extern means there is no managed body; the runtime dispatches the call to
    /// the COM object. The ref object is marshalled as a VARIANT in both directions, so the callee
    /// may replace mmObj.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(1610809347)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void SetMonMgr([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object mmObj);

    /// <summary>
    /// Takes two VARIANTs by ref, in and out, so either argument may come back changed after the
    /// call.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(1610809348)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void SetObject([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object mmObj, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object lifObj);

    /// <summary>
    /// Sends txCommand as a BSTR and returns an int. requestID carries [Optional], so callers may
    /// leave it out, and the two flags default to false when omitted.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(1610809349)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern int Transmit([global::System.Runtime.InteropServices.In()] short unitAddress, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string txCommand, [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string requestID, [global::System.Runtime.InteropServices.In()] bool isAckNoWait = false, [global::System.Runtime.InteropServices.In()] bool isMultiRxFrame = false);

    /// <summary>
    /// rxCommand is an in/out BSTR: the caller passes a string in, and the text the COM side writes
    /// comes back through the same variable. The int result is returned separately.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(1610809350)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern int Receive([global::System.Runtime.InteropServices.In()] short unitAddress, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string rxCommand, [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string requestID);

    /// <summary>
    /// Unlike Receive, this returns its text as a BSTR value instead of through a ref parameter,
    /// and takes the command to send as an input.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
    [global::System.Runtime.InteropServices.DispIdAttribute(1610809351)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern string Poll([global::System.Runtime.InteropServices.In()] short unitAddress, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string txCommand, [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string requestID);

    /// <summary>
    /// Each of the three arrays is passed by ref as a SAFEARRAY in both directions, so the callee
    /// can fill or replace rxCommands. The arrays are not checked for matching lengths before the
    /// call.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(1610809352)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void MultiPoll([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] ref global::System.Array unitAddresses, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] ref global::System.Array txCommands, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] ref global::System.Array rxCommands, [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string requestID);
  }
}
