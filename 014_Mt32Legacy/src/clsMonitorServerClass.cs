/*
 * Wraps a COM coclass for managed callers: each method is an extern InternalCall stub, so the
 * runtime forwards every call to the COM object registered under the class GUID and none of the
 * work happens in managed code. Arguments cross the boundary as their marshaling attributes
 * dictate. Events from the COM object arrive through the source interface named in
 * ComSourceInterfaces.
 */
namespace Mt32Legacy
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterface value 0 generates no class interface, so callers reach the members through
    /// the implemented interfaces. The ComSourceInterfaces string is a null-separated list that
    /// ends with a double null.
    /// </summary>
    [ComImport, ClassInterface((short) 0), TypeLibType(2), ComSourceInterfaces("Mt32Legacy.__clsMonitorServer\0\0"), Guid("DE9B7F52-64F6-4EBD-8F54-599EA466A77E")]
    public class clsMonitorServerClass : _clsMonitorServer, clsMonitorServer, __clsMonitorServer_Event
    {
        /// <summary>
        /// Each by-ref Array travels as a SAFEARRAY and is copied back after the call, so callers
        /// see whatever the COM side wrote. The VT_RECORD arrays also carry their user-defined
        /// struct type, and their elements must match that layout.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030001)]
        public virtual extern void MonitorStart([In] int lngConnectMethod, [In, MarshalAs(UnmanagedType.BStr)] string strOrgRequestID, [In] int lngOrgDispTime, [In, Out] ref int lngBlockNumber, [In, Out] ref Mt32DataType.MoniInforType udtMoniInfor, [In] short intMonUnitQnty, [In, Out] ref Array intMonUnitAdr, [In, Out] ref Array intUnit_MonOnOff, [In, Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.UnitState))] ref Array udtUnitStateTbl, [In, Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.TxFrameTable))] ref Array udtTxFrmTbl, [In, Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.RxFrameTable))] ref Array udtRxFrmTbl, [In, Out] ref Array intDispQnty, [In, Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.MonDispTable))] ref Array udtDispTbl, [In] short intPopInterval);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)]
        public virtual extern void MonitorEnd();
        /// <summary>
        /// The DispId values bind these stubs to the COM member IDs, so changing one breaks
        /// late-bound dispatch to that member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030003)]
        public virtual extern void DispMonitorFinished();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030004)]
        public virtual extern void DrvOperateSelect();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030005)]
        public virtual extern void DrvOperateFinished();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)]
        public virtual extern void ChangeUnitSelect();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030007)]
        public virtual extern void ChangeUnitFinished();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030008)]
        public virtual extern int LEVDiagStart([In] short intCycle1, [In] short intCycle2);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030009)]
        public virtual extern void LEVDiagEnd();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030012)]
        public virtual extern void ExeLifeCheck();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030013)]
        public virtual extern void ExeClose();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030014)]
        public virtual extern int GetMonitorCycle();
        /// <summary>
        /// The timer value is passed in only; nothing is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030015)]
        public virtual extern void SetMonitorCycle([In] int lngTimer);
    }
}
