/*
 * Declares COM interop contracts for a legacy component: a dispatch-only interface with eight
 * callbacks, a three-method interface, and managed delegates whose signatures mirror the callbacks
 * so that handlers can be bound to them. The interfaces carry no implementation. The runtime
 * routes each call through COM using the given GUID and dispatch IDs, so these declarations must
 * stay in step with the component's type library.
 */
namespace Mt32Legacy {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Being IDispatch-only, calls are resolved through late binding by DispId. DispIds 1 through 8
    /// must not be renumbered without the matching change on the COM side.
    /// </summary>
    [ComImport]
    [Guid("0BE2B10E-5FF6-4668-B1FF-92E821699787")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(4240)]
    public interface __clsMonitorServer {
        
        /// <summary>
        /// With PreserveSig and a void return, any HRESULT from these callbacks is discarded rather
        /// than raised as an exception.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnStartMonitor1Cycle([In] DateTime dteMonDispTime);
        
        /// <summary>
        /// The structure is passed by reference in both directions, so changes the callee makes are
        /// copied back to the caller after the call returns.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnFinishedMonitor1Cycle([In] int lngBlockNumber, [In, Out] ref Mt32DataType.MoniInforType udtMoniInfor);
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnPermitMonitorEnd();
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnPermitDrvOperate();
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnPermitChangeUnit();
        
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnSetWhileSendXMLFlg([In] bool blnFlg);
        
        /// <summary>
        /// The string crosses the boundary as a COM BSTR.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnSendLevMessage([In] [MarshalAs(UnmanagedType.BStr)] string strMsg);
        
        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnLevAutoDiagnosis([In] int lngBlockNumber);
    }
    
    /// <summary>
    /// No InterfaceType is given, so the runtime treats this as a dual interface, and the order of
    /// the methods here fixes the vtable layout.
    /// </summary>
    [ComImport]
    [Guid("A63D5B87-1B89-41F8-85CE-8DBDDA27BDA6")]
    [TypeLibType(4304)]
    public interface _clsExeManager {
        
        /// <summary>
        /// Without PreserveSig, a failing HRESULT from any of these three calls surfaces as a
        /// managed exception.
        /// </summary>
        [DispId(0x60030001)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ExeClose();
        
        [DispId(0x60030002)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TerminateMntTool();
        
        [DispId(0x60030003)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ExeStop();
    }

    /// <summary>
    /// These delegates are hidden from COM and take the same parameters as the matching interface
    /// methods, in the same order and with the same marshalling.
    /// </summary>
    [ComVisible(false)]
    public delegate void __clsMonitorServer_OnStartMonitor1CycleEventHandler([In] System.DateTime dteMonDispTime);
    
    [ComVisible(false)]
    public delegate void __clsMonitorServer_OnFinishedMonitor1CycleEventHandler([In] int lngBlockNumber, [In, Out] ref Mt32DataType.MoniInforType udtMoniInfor);
    
    [ComVisible(false)]
    public delegate void __clsMonitorServer_OnPermitMonitorEndEventHandler();
    
    [ComVisible(false)]
    public delegate void __clsMonitorServer_OnPermitDrvOperateEventHandler();
    
    [ComVisible(false)]
    public delegate void __clsMonitorServer_OnPermitChangeUnitEventHandler();
    
    [ComVisible(false)]
    public delegate void __clsMonitorServer_OnSetWhileSendXMLFlgEventHandler([In] bool blnFlg);
    
    [ComVisible(false)]
    public delegate void __clsMonitorServer_OnSendLevMessageEventHandler([In] [MarshalAs(UnmanagedType.BStr)] string strMsg);
    
    [ComVisible(false)]
    public delegate void __clsMonitorServer_OnLevAutoDiagnosisEventHandler([In] int lngBlockNumber);
    
    /// <summary>
    /// This delegate has no counterpart in the interfaces above. Its argument is passed by
    /// reference, so a handler can change the command data that the caller sees.
    /// </summary>
    [ComVisible(false)]
    public delegate void __Mt32LegacyIF_NotifyTxCommandEventHandler([In, Out] ref TxCommandData notifyCommandArgs);
}
