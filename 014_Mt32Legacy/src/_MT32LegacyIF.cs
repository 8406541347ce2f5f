/*
 * Declares the managed view of a COM dual interface; its members have no managed body and are
 * reached through the runtime-callable wrapper of an object that implements it. SetObject hands
 * two VARIANT-wrapped objects to the component. InitLegacy passes two 16-bit values and two
 * VARIANT_BOOL flags. NtcTxCmd and NtcRxCmd exchange 16-bit source and destination addresses and a
 * BSTR command, all by reference. Every Show member takes a 32-bit hwndParent, a 32-bit Address
 * and an in/out SAFEARRAY of UnitState records, and GetLegacyUnitStateReference takes only that
 * array. No member uses PreserveSig, so a failing HRESULT surfaces as a COMException.
 */
namespace Mt32Legacy
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;
    using Mt32DataType;

    /// <summary>
    /// ComImport with this Guid makes the runtime QueryInterface the COM object for this exact
    /// interface identifier, so the Guid must match the component's type library. TypeLibType 4304
    /// combines the FDispatchable, FNonExtensible, FDual and FHidden flags. With no InterfaceType
    /// attribute the interface is treated as dual, so early-bound calls go through vtable slots in
    /// declaration order. Reordering, inserting or removing members shifts every later slot and
    /// sends calls to the wrong native method.
    /// </summary>
    [ComImport]
    [Guid("90A38399-2CCC-4E40-A03D-1585BBB00DA6")]
    [TypeLibType(4304)]
    public interface _Mt32LegacyIF {
        /// <summary>
        /// InternalCall marks the member as implemented outside managed code. Late-bound IDispatch
        /// callers use the DispId, so it must stay equal to the type library value even if the
        /// member moves. Both arguments are marshalled as VARIANTs in and out, so the component may
        /// replace either object, and the caller's variables then hold the returned values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809346)]
        void SetObject([In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object mmObj, [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object lifObj);

        /// <summary>
        /// Both 16-bit parameters are marshalled as I2, so only values from -32768 to 32767 fit.
        /// The two flags travel as VARIANT_BOOL, where true becomes -1 and false becomes 0. Every
        /// parameter here is input only, so nothing is written back to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809347)]
        void InitLegacy([In] [MarshalAs(UnmanagedType.I2)] short edition, [In] [MarshalAs(UnmanagedType.I2)] short connectMethod, [In] [MarshalAs(UnmanagedType.VariantBool)] bool isCustomerManageMode, [In] [MarshalAs(UnmanagedType.VariantBool)] bool isXMLMode);

        /// <summary>
        /// Source address, destination address and command string are all passed by reference, so
        /// after the call the caller's variables hold whatever the component wrote back. The
        /// command crosses as a BSTR, which the marshaller allocates and frees around the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809350)]
        void NtcTxCmd([In] [Out] [MarshalAs(UnmanagedType.I2)] ref short srcAdr, [In] [Out] [MarshalAs(UnmanagedType.I2)] ref short dstAdr, [In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string TxCmd);

        /// <summary>
        /// Uses the same in/out marshalling as NtcTxCmd. Because ref parameters must be assigned
        /// before the call, a caller has to pass initialised variables, and a null string crosses
        /// as a null BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809351)]
        void NtcRxCmd([In] [Out] [MarshalAs(UnmanagedType.I2)] ref short srcAdr, [In] [Out] [MarshalAs(UnmanagedType.I2)] ref short dstAdr, [In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string rxCmd);

        /// <summary>
        /// The state table is a SAFEARRAY of VT_RECORD whose element record is UnitState, so the
        /// managed Array must hold UnitState elements, and that type must carry record information
        /// the component recognises. Passing the array by reference lets the component return a
        /// different or resized array, which replaces the caller's reference after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809352)]
        void ShowMemoryMonitor([In] [MarshalAs(UnmanagedType.I4)] int hwndParent, [In] [MarshalAs(UnmanagedType.I4)] int Address, [In] [Out] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(UnitState))] ref Array srcUnitStateTbl);

        /// <summary>
        /// hwndParent and Address are both marshalled as I4. A caller holding a window handle as an
        /// IntPtr must convert it to a 32-bit int before calling this or any other Show member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809353)]
        void ShowSelfCheck([In] [MarshalAs(UnmanagedType.I4)] int hwndParent, [In] [MarshalAs(UnmanagedType.I4)] int Address, [In] [Out] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(UnitState))] ref Array srcUnitStateTbl);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809354)]
        void ShowCapacitySave([In] [MarshalAs(UnmanagedType.I4)] int hwndParent, [In] [MarshalAs(UnmanagedType.I4)] int Address, [In] [Out] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(UnitState))] ref Array srcUnitStateTbl);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809355)]
        void ShowDateTime([In] [MarshalAs(UnmanagedType.I4)] int hwndParent, [In] [MarshalAs(UnmanagedType.I4)] int Address, [In] [Out] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(UnitState))] ref Array srcUnitStateTbl);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809356)]
        void ShowMcDenMonitorSetting([In] [MarshalAs(UnmanagedType.I4)] int hwndParent, [In] [MarshalAs(UnmanagedType.I4)] int Address, [In] [Out] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(UnitState))] ref Array srcUnitStateTbl);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809357)]
        void ShowMcEnvMonitorSetting([In] [MarshalAs(UnmanagedType.I4)] int hwndParent, [In] [MarshalAs(UnmanagedType.I4)] int Address, [In] [Out] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(UnitState))] ref Array srcUnitStateTbl);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809358)]
        void ShowMcMeterMonitorSetting([In] [MarshalAs(UnmanagedType.I4)] int hwndParent, [In] [MarshalAs(UnmanagedType.I4)] int Address, [In] [Out] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(UnitState))] ref Array srcUnitStateTbl);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809359)]
        void ShowMcMeasureMonitorSetting([In] [MarshalAs(UnmanagedType.I4)] int hwndParent, [In] [MarshalAs(UnmanagedType.I4)] int Address, [In] [Out] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(UnitState))] ref Array srcUnitStateTbl);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809360)]
        void ShowDCMonitorSetting([In] [MarshalAs(UnmanagedType.I4)] int hwndParent, [In] [MarshalAs(UnmanagedType.I4)] int Address, [In] [Out] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(UnitState))] ref Array srcUnitStateTbl);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809361)]
        void ShowDDCMonitorSetting([In] [MarshalAs(UnmanagedType.I4)] int hwndParent, [In] [MarshalAs(UnmanagedType.I4)] int Address, [In] [Out] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(UnitState))] ref Array srcUnitStateTbl);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809362)]
        void ShowCDSelSetting([In] [MarshalAs(UnmanagedType.I4)] int hwndParent, [In] [MarshalAs(UnmanagedType.I4)] int Address, [In] [Out] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(UnitState))] ref Array srcUnitStateTbl);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809363)]
        void ShowVDMonSetting([In] [MarshalAs(UnmanagedType.I4)] int hwndParent, [In] [MarshalAs(UnmanagedType.I4)] int Address, [In] [Out] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(UnitState))] ref Array srcUnitStateTbl);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809364)]
        void ShowMCInterlockSetting([In] [MarshalAs(UnmanagedType.I4)] int hwndParent, [In] [MarshalAs(UnmanagedType.I4)] int Address, [In] [Out] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(UnitState))] ref Array srcUnitStateTbl);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809365)]
        void ShowDCInterlockSetting([In] [MarshalAs(UnmanagedType.I4)] int hwndParent, [In] [MarshalAs(UnmanagedType.I4)] int Address, [In] [Out] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(UnitState))] ref Array srcUnitStateTbl);

        /// <summary>
        /// This is the only member of the interface that returns a value. The VARIANT_BOOL result
        /// maps to bool, with zero read as false and any nonzero value as true. The UnitState table
        /// is still in/out, so the caller gets both the result and any changes the component made
        /// to the array.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809366)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool ShowMcInterlockOption([In] [MarshalAs(UnmanagedType.I4)] int hwndParent, [In] [MarshalAs(UnmanagedType.I4)] int Address, [In] [Out] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(UnitState))] ref Array srcUnitStateTbl);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809367)]
        void ShowSCConnect([In] [MarshalAs(UnmanagedType.I4)] int hwndParent, [In] [MarshalAs(UnmanagedType.I4)] int Address, [In] [Out] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(UnitState))] ref Array srcUnitStateTbl);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809368)]
        void ShowConnectInforEC([In] [MarshalAs(UnmanagedType.I4)] int hwndParent, [In] [MarshalAs(UnmanagedType.I4)] int Address, [In] [Out] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(UnitState))] ref Array srcUnitStateTbl);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809369)]
        void ShowLEVDiagSetting([In] [MarshalAs(UnmanagedType.I4)] int hwndParent, [In] [MarshalAs(UnmanagedType.I4)] int Address, [In] [Out] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(UnitState))] ref Array srcUnitStateTbl);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809370)]
        void ShowLEVDiag([In] [MarshalAs(UnmanagedType.I4)] int hwndParent, [In] [MarshalAs(UnmanagedType.I4)] int Address, [In] [Out] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(UnitState))] ref Array srcUnitStateTbl);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809371)]
        void ShowLEVDiagFinishDialog([In] [MarshalAs(UnmanagedType.I4)] int hwndParent, [In] [MarshalAs(UnmanagedType.I4)] int Address, [In] [Out] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(UnitState))] ref Array srcUnitStateTbl);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809372)]
        void ShowPackCondition([In] [MarshalAs(UnmanagedType.I4)] int hwndParent, [In] [MarshalAs(UnmanagedType.I4)] int Address, [In] [Out] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(UnitState))] ref Array srcUnitStateTbl);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809373)]
        void ShowCtrlOperate([In] [MarshalAs(UnmanagedType.I4)] int hwndParent, [In] [MarshalAs(UnmanagedType.I4)] int Address, [In] [Out] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(UnitState))] ref Array srcUnitStateTbl);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809374)]
        void ShowOcCtrlOperate([In] [MarshalAs(UnmanagedType.I4)] int hwndParent, [In] [MarshalAs(UnmanagedType.I4)] int Address, [In] [Out] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(UnitState))] ref Array srcUnitStateTbl);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809375)]
        void ShowChangeConnectInfor([In] [MarshalAs(UnmanagedType.I4)] int hwndParent, [In] [MarshalAs(UnmanagedType.I4)] int Address, [In] [Out] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(UnitState))] ref Array srcUnitStateTbl);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809376)]
        void ShowConditionStore([In] [MarshalAs(UnmanagedType.I4)] int hwndParent, [In] [MarshalAs(UnmanagedType.I4)] int Address, [In] [Out] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(UnitState))] ref Array srcUnitStateTbl);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809377)]
        void ShowConditionRestore([In] [MarshalAs(UnmanagedType.I4)] int hwndParent, [In] [MarshalAs(UnmanagedType.I4)] int Address, [In] [Out] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(UnitState))] ref Array srcUnitStateTbl);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809378)]
        void ShowIcFunction([In] [MarshalAs(UnmanagedType.I4)] int hwndParent, [In] [MarshalAs(UnmanagedType.I4)] int Address, [In] [Out] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(UnitState))] ref Array srcUnitStateTbl);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809380)]
        void ShowErrReportExam([In] [MarshalAs(UnmanagedType.I4)] int hwndParent, [In] [MarshalAs(UnmanagedType.I4)] int Address, [In] [Out] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(UnitState))] ref Array srcUnitStateTbl);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809381)]
        void ShowConectInfor([In] [MarshalAs(UnmanagedType.I4)] int hwndParent, [In] [MarshalAs(UnmanagedType.I4)] int Address, [In] [Out] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(UnitState))] ref Array srcUnitStateTbl);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809382)]
        void ShowOcDateTime([In] [MarshalAs(UnmanagedType.I4)] int hwndParent, [In] [MarshalAs(UnmanagedType.I4)] int Address, [In] [Out] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(UnitState))] ref Array srcUnitStateTbl);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809383)]
        void ShowOcLevOperate([In] [MarshalAs(UnmanagedType.I4)] int hwndParent, [In] [MarshalAs(UnmanagedType.I4)] int Address, [In] [Out] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(UnitState))] ref Array srcUnitStateTbl);

        /// <summary>
        /// Takes only the UnitState table, passed in and out. The component can fill or replace it,
        /// so after the call the caller should use the array now held by its variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809385)]
        void GetLegacyUnitStateReference([In] [Out] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(UnitState))] ref Array refUnitStateTbl);
    }
}
