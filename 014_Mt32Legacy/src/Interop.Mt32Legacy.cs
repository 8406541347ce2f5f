/*
 * Declares a managed view of a COM coclass and two command record types so .NET code can call into
 * a native component. Mt32LegacyIFClass has no managed method bodies. It is marked ComImport, so
 * creating it with new makes the runtime activate the COM class registered under its GUID, and
 * each extern method is forwarded through the COM interfaces the class lists. Most methods share
 * one shape: a parent window handle, an int address, and a SAFEARRAY of Mt32DataType.UnitState
 * records passed in and out, so the native side can read the table and write changes back.
 * TxCommandData and RxCommandData hold a source address, a destination address and a command
 * string in a fixed sequential layout for crossing the same boundary.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Mt32Legacy
{
    /// <summary>
    /// The Guid gives the record type a fixed identity, which COM uses to describe the struct in a
    /// type library or pass it as a VT_RECORD. Native code that looks the record up by GUID would
    /// no longer match if the value changed. Sequential with Pack = 4 keeps the fields in declared
    /// order with no field aligned beyond 4 bytes, so the native layout is two 4-byte ints followed
    /// by the string pointer.
    /// </summary>
    [Guid("F904DCB4-DB93-479E-8F7F-44780825C6B6")]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct TxCommandData
    {
        // Fields
        public int SrcAddress;
        /// <summary>
        /// Both addresses are 32-bit here, while NtcTxCmd and NtcRxCmd take 16-bit shorts, so
        /// moving a value from this struct into those calls needs an explicit cast. For example,
        /// 40000 does not fit a short and becomes -25536 in an unchecked cast.
        /// </summary>
        public int DstAddress;
        /// <summary>
        /// BStr makes the marshaller convert the string to a length-prefixed BSTR on the way out
        /// and back to a managed string on the way in. A null string crosses as a null BSTR
        /// pointer.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string txCommand;
    }

    /// <summary>
    /// The same layout rules as TxCommandData apply. The two structs match field for field apart
    /// from the string's name, but their GUIDs differ, so COM treats them as separate record types
    /// and one cannot stand in for the other.
    /// </summary>
    [Guid("C0DA1E99-2263-4EF3-B0FC-CB8CCA514132")]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct RxCommandData
    {
        // Fields
        public int SrcAddress;
        /// <summary>
        /// DstAddress sits at offset 4, right after SrcAddress. Sequential layout maps fields by
        /// position, not by name, so swapping these two declarations would swap the values the
        /// native side reads.
        /// </summary>
        public int DstAddress;
        /// <summary>
        /// As in TxCommandData, the command text travels as a BSTR, so its length comes from the
        /// prefix rather than a terminator and embedded null characters survive the trip.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)] 
        public string rxCommand;
    }
    /// <summary>
    /// The GUID is the CLSID the runtime uses to create the native object. ClassInterfaceType.None
    /// stops .NET from generating its own class interface, so calls go only through the listed
    /// interfaces. ComSourceInterfaces names the event interface in a null-separated list ended by
    /// two null characters, and FCanCreate marks the class as creatable. SetObject, the first
    /// method, passes two objects as VARIANTs by reference, so the native side can read them and
    /// hand back replacements.
    /// </summary>
    [Guid("6B24E351-9829-4657-A22C-2BB61469453C")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("Mt32Legacy.__Mt32LegacyIF\0\0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class Mt32LegacyIFClass : _Mt32LegacyIF, Mt32LegacyIF, __Mt32LegacyIF_Event
    {
        // Methods
        [DispId(0x60010002)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetObject([MarshalAs(UnmanagedType.Struct), In, Out] ref object mmObj, [MarshalAs(UnmanagedType.Struct), In, Out] ref object lifObj);

        /// <summary>
        /// InitLegacy takes two options as shorts and two flags as bools. The default COM
        /// marshalling converts the bools to the native boolean type, so only true or false can
        /// reach the component through them.
        /// </summary>
        [DispId(0x60010003)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void InitLegacy([In] short edition, [In] short connectMethod, [In] bool isCustomerManageMode, [In] bool isXMLMode);

        /// <summary>
        /// All three parameters are ref, so after the call srcAdr, dstAdr and TxCmd hold whatever
        /// the native side left in them. Callers should read them back rather than assume they are
        /// unchanged. The addresses here are 16-bit, half the width of the fields in TxCommandData.
        /// </summary>
        [DispId(0x60010006)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void NtcTxCmd([In, Out] ref short srcAdr, [In, Out] ref short dstAdr, [MarshalAs(UnmanagedType.BStr), In, Out] ref string TxCmd);

        /// <summary>
        /// NtcRxCmd has the same signature as NtcTxCmd, so the same read-back rule applies to both
        /// addresses and the BSTR command string.
        /// </summary>
        [DispId(0x60010007)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void NtcRxCmd([In, Out] ref short srcAdr, [In, Out] ref short dstAdr, [MarshalAs(UnmanagedType.BStr), In, Out] ref string rxCmd);

        /// <summary>
        /// This method and the Show methods after it take the same three parameters: the parent
        /// window handle as a 32-bit int, an int address, and the unit state table. The table is
        /// marshalled as a SAFEARRAY of VT_RECORD whose element layout comes from
        /// Mt32DataType.UnitState. With ref plus In, Out, the native side can change elements and
        /// can also replace the array, so the caller's variable may point to a different Array
        /// afterwards.
        /// </summary>
        [DispId(0x60010008)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ShowMemoryMonitor([In] int hwndParent, [In] int Address, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(Mt32DataType.UnitState)), In, Out] ref Array srcUnitStateTbl);

        /// <summary>
        /// The DispId is the dispatch identifier that late-bound callers use to reach this method.
        /// Each method here has its own, and it must match the native type library, so a new method
        /// needs the value the component assigns rather than the next free number.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x60010009)]
        public virtual extern void ShowSelfCheck([In] int hwndParent, [In] int Address, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(Mt32DataType.UnitState)), In, Out] ref Array srcUnitStateTbl);

        /// <summary>
        /// Attribute order differs from some methods above, which has no effect, because attributes
        /// on one member are unordered.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x6001000a)]
        public virtual extern void ShowCapacitySave([In] int hwndParent, [In] int Address, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(Mt32DataType.UnitState)), In, Out] ref Array srcUnitStateTbl);

        /// <summary>
        /// The handle is declared as int, so a window handle held as IntPtr has to be converted,
        /// for example with ToInt32, before the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x6001000b)]
        public virtual extern void ShowDateTime([In] int hwndParent, [In] int Address, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(Mt32DataType.UnitState)), In, Out] ref Array srcUnitStateTbl);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x6001000c)]
        public virtual extern void ShowMcDenMonitorSetting([In] int hwndParent, [In] int Address, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(Mt32DataType.UnitState)), In, Out] ref Array srcUnitStateTbl);

        /// <summary>
        /// Unlike the table, hwndParent and Address are passed by value with In only, so nothing
        /// the native side does to them reaches the caller.
        /// </summary>
        [DispId(0x6001000d)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ShowMcEnvMonitorSetting([In] int hwndParent, [In] int Address, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(Mt32DataType.UnitState)), In, Out] ref Array srcUnitStateTbl);

        [DispId(0x6001000e)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ShowMcMeterMonitorSetting([In] int hwndParent, [In] int Address, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(Mt32DataType.UnitState)), In, Out] ref Array srcUnitStateTbl);

        [DispId(0x6001000f)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ShowMcMeasureMonitorSetting([In] int hwndParent, [In] int Address, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(Mt32DataType.UnitState)), In, Out] ref Array srcUnitStateTbl);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x60010010)]
        public virtual extern void ShowDCMonitorSetting([In] int hwndParent, [In] int Address, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(Mt32DataType.UnitState)), In, Out] ref Array srcUnitStateTbl);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x60010011)]
        public virtual extern void ShowDDCMonitorSetting([In] int hwndParent, [In] int Address, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(Mt32DataType.UnitState)), In, Out] ref Array srcUnitStateTbl);

        [DispId(0x60010012)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ShowCDSelSetting([In] int hwndParent, [In] int Address, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(Mt32DataType.UnitState)), In, Out] ref Array srcUnitStateTbl);

        [DispId(0x60010013)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ShowVDMonSetting([In] int hwndParent, [In] int Address, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(Mt32DataType.UnitState)), In, Out] ref Array srcUnitStateTbl);

        [DispId(0x60010014)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ShowMCInterlockSetting([In] int hwndParent, [In] int Address, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(Mt32DataType.UnitState)), In, Out] ref Array srcUnitStateTbl);

        [DispId(0x60010015)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ShowDCInterlockSetting([In] int hwndParent, [In] int Address, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(Mt32DataType.UnitState)), In, Out] ref Array srcUnitStateTbl);

        /// <summary>
        /// ShowMcInterlockOption is the only method here that returns a value, and the native
        /// result arrives as a .NET bool. The other Show methods return nothing and can hand data
        /// back only through the ref table.
        /// </summary>
        [DispId(0x60010016)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool ShowMcInterlockOption([In] int hwndParent, [In] int Address, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(Mt32DataType.UnitState)), In, Out] ref Array srcUnitStateTbl);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x60010017)]
        public virtual extern void ShowSCConnect([In] int hwndParent, [In] int Address, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(Mt32DataType.UnitState)), In, Out] ref Array srcUnitStateTbl);

        [DispId(0x60010018)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ShowConnectInforEC([In] int hwndParent, [In] int Address, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(Mt32DataType.UnitState)), In, Out] ref Array srcUnitStateTbl);

        [DispId(0x60010019)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ShowLEVDiagSetting([In] int hwndParent, [In] int Address, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(Mt32DataType.UnitState)), In, Out] ref Array srcUnitStateTbl);

        /// <summary>
        /// Because the method is extern with InternalCall, it has no managed body. A failure
        /// HRESULT from the native call surfaces in .NET as an exception, such as COMException,
        /// rather than as a return value.
        /// </summary>
        [DispId(0x6001001a)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ShowLEVDiag([In] int hwndParent, [In] int Address, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(Mt32DataType.UnitState)), In, Out] ref Array srcUnitStateTbl);

        [DispId(0x6001001b)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ShowLEVDiagFinishDialog([In] int hwndParent, [In] int Address, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(Mt32DataType.UnitState)), In, Out] ref Array srcUnitStateTbl);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x6001001c)]
        public virtual extern void ShowPackCondition([In] int hwndParent, [In] int Address, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(Mt32DataType.UnitState)), In, Out] ref Array srcUnitStateTbl);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x6001001d)]
        public virtual extern void ShowCtrlOperate([In] int hwndParent, [In] int Address, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(Mt32DataType.UnitState)), In, Out] ref Array srcUnitStateTbl);

        [DispId(0x6001001e)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ShowOcCtrlOperate([In] int hwndParent, [In] int Address, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(Mt32DataType.UnitState)), In, Out] ref Array srcUnitStateTbl);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x6001001f)]
        public virtual extern void ShowChangeConnectInfor([In] int hwndParent, [In] int Address, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(Mt32DataType.UnitState)), In, Out] ref Array srcUnitStateTbl);

        [DispId(0x60010020)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ShowConditionStore([In] int hwndParent, [In] int Address, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(Mt32DataType.UnitState)), In, Out] ref Array srcUnitStateTbl);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x60010021)]
        public virtual extern void ShowConditionRestore([In] int hwndParent, [In] int Address, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(Mt32DataType.UnitState)), In, Out] ref Array srcUnitStateTbl);

        [DispId(0x60010022)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ShowIcFunction([In] int hwndParent, [In] int Address, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(Mt32DataType.UnitState)), In, Out] ref Array srcUnitStateTbl);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x60010024)]
        public virtual extern void ShowErrReportExam([In] int hwndParent, [In] int Address, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(Mt32DataType.UnitState)), In, Out] ref Array srcUnitStateTbl);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x60010025)]
        public virtual extern void ShowConectInfor([In] int hwndParent, [In] int Address, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(Mt32DataType.UnitState)), In, Out] ref Array srcUnitStateTbl);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x60010026)]
        public virtual extern void ShowOcDateTime([In] int hwndParent, [In] int Address, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(Mt32DataType.UnitState)), In, Out] ref Array srcUnitStateTbl);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x60010027)]
        public virtual extern void ShowOcLevOperate([In] int hwndParent, [In] int Address, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(Mt32DataType.UnitState)), In, Out] ref Array srcUnitStateTbl);

        /// <summary>
        /// GetLegacyUnitStateReference takes only the table, with no window handle or address. Its
        /// single ref array is how the native side fills in or replaces the caller's table, so the
        /// array passed should hold Mt32DataType.UnitState elements to match the declared record
        /// type.
        /// </summary>
        [DispId(0x60010029)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetLegacyUnitStateReference([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(Mt32DataType.UnitState)), In, Out] ref Array refUnitStateTbl);
    }
}
