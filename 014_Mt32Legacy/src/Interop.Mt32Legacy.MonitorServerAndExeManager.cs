#pragma warning disable 1591

namespace Mt32Legacy
{
    /// <summary>
    /// With no InterfaceType attribute, the runtime treats this ComImport interface as dual.
    /// Early-bound calls use vtable slots in the order the members are declared, while late-bound
    /// callers use the DispId values. Reordering, inserting or deleting members shifts the slots
    /// and makes calls land on the wrong native method.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(4304)]
    [System.Runtime.InteropServices.Guid("DA9C5F4C-E379-4E24-92E2-E0594B1513C1")]
    [System.Runtime.InteropServices.ComImport()]
    
    public interface _clsMonitorServer
    {
        
        /// <summary>
        /// Every In/Out ref parameter may be written back by the COM side, so callers pass arrays
        /// and structs that already exist and read the results after the call. The four arrays with
        /// MarshalAs travel as SAFEARRAYs of VT_RECORD, so their element structs must match the
        /// record layouts in the type library. The string crosses as a BSTR, and each Int16
        /// argument is a 16-bit integer, so values above 32767 do not fit.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809345)]
        void MonitorStart([System.Runtime.InteropServices.In()] System.Int32 lngConnectMethod, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String strOrgRequestID, [System.Runtime.InteropServices.In()] System.Int32 lngOrgDispTime, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref System.Int32 lngBlockNumber, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref Mt32DataType.MoniInforType udtMoniInfor, [System.Runtime.InteropServices.In()] System.Int16 intMonUnitQnty, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref System.Array intMonUnitAdr, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref System.Array intUnit_MonOnOff, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.UnitState))] ref System.Array udtUnitStateTbl, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.TxFrameTable))] ref System.Array udtTxFrmTbl, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.RxFrameTable))] ref System.Array udtRxFrmTbl, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref System.Array intDispQnty, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.MonDispTable))] ref System.Array udtDispTbl, [System.Runtime.InteropServices.In()] System.Int16 intPopInterval);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809346)]
        void MonitorEnd();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809347)]
        void DispMonitorFinished();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809348)]
        void DrvOperateSelect();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809349)]
        void DrvOperateFinished();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809350)]
        void ChangeUnitSelect();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809351)]
        void ChangeUnitFinished();
        
        /// <summary>
        /// Both cycle arguments are 16-bit, so a caller holding Int32 values must range-check them
        /// before narrowing. The Int32 result comes straight back from the COM method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809352)]
        System.Int32 LEVDiagStart([System.Runtime.InteropServices.In()] System.Int16 intCycle1, [System.Runtime.InteropServices.In()] System.Int16 intCycle2);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809353)]
        void LEVDiagEnd();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809362)]
        void ExeLifeCheck();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809363)]
        void ExeClose();
        
        /// <summary>
        /// The getter returns Int32 and SetMonitorCycle below takes Int32, so a value read here can
        /// be passed back unchanged without conversion.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809364)]
        System.Int32 GetMonitorCycle();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809365)]
        void SetMonitorCycle([System.Runtime.InteropServices.In()] System.Int32 lngTimer);
    }
    
    /// <summary>
    /// ClassInterfaceType.None means the runtime generates no class interface for this type.
    /// Callers reach these members through the two implemented interfaces or through the virtual
    /// externs. Creating it with new activates the COM class registered under this Guid.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(2)]
    [System.Runtime.InteropServices.Guid("EBC22695-C9BE-4906-8300-BB3AC9A81C28")]
    [System.Runtime.InteropServices.ComImport()]
    
    public class clsExeManagerClass : _clsExeManager, clsExeManager
    {
        
        /// <summary>
        /// InternalCall on an extern method means there is no managed body; the runtime forwards
        /// each call to the underlying COM object. DispIds are scoped per interface, so reusing
        /// numbers that _clsMonitorServer also uses causes no collision.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809345)]
        public virtual extern void ExeClose();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809346)]
        public virtual extern void TerminateMntTool();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809347)]
        public virtual extern void ExeStop();
    }
}
