/*
 * Declares a dual COM interface that addresses units by 16-bit number. Transmit and Receive return
 * an int, Poll returns a BSTR, and MultiPoll works on three arrays passed by reference. SetMonMgr
 * and SetObject hand VARIANT-wrapped objects to the component in and out.
 */
namespace Mt32Legacy
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    [ComImport]
    [Guid("B3225252-AEBD-489C-BF83-3F2BE6EE4292")]
    [TypeLibType(4304)]
    public interface _Mt32Bridge {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809347)]
        void SetMonMgr([In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object mmObj);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809348)]
        void SetObject([In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object mmObj, [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object lifObj);

        /// <summary>
        /// requestID is marked Optional, so C# callers may omit it. If the two flags are left out,
        /// the caller's compiled call passes false for each.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809349)]
        int Transmit([In] [MarshalAs(UnmanagedType.I2)] short unitAddress, [In] [MarshalAs(UnmanagedType.BStr)] string txCommand, [In] [MarshalAs(UnmanagedType.BStr)] [Optional] string requestID, [In] [MarshalAs(UnmanagedType.VariantBool)] bool isAckNoWait = false, [In] [MarshalAs(UnmanagedType.VariantBool)] bool isMultiRxFrame = false);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809350)]
        int Receive([In] [MarshalAs(UnmanagedType.I2)] short unitAddress, [In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string rxCommand, [In] [MarshalAs(UnmanagedType.BStr)] [Optional] string requestID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809351)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Poll([In] [MarshalAs(UnmanagedType.I2)] short unitAddress, [In] [MarshalAs(UnmanagedType.BStr)] string txCommand, [In] [MarshalAs(UnmanagedType.BStr)] [Optional] string requestID);

        /// <summary>
        /// All three arrays are in/out, so the component can replace any of them, and callers must
        /// read results from their own variables afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809352)]
        void MultiPoll([In] [Out] ref Array unitAddresses, [In] [Out] ref Array txCommands, [In] [Out] ref Array rxCommands, [In] [MarshalAs(UnmanagedType.BStr)] [Optional] string requestID);
    }
}
