/*
 * Declares the IDispatch-only notification interface that carries transmit and receive command
 * data by reference. InterfaceType 2 means members bind by DispId 1 and 2 rather than by
 * declaration order.
 */
namespace Mt32Legacy
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    [ComImport]
    [TypeLibType(4240)]
    [InterfaceType(2)]
    [Guid("F6D30FB5-5995-4EB5-9024-78236BAD9835")]
    public interface __Mt32LegacyIF {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        void NotifyTxCommand([In] [Out] ref TxCommandData notifyCommandArgs);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        void NotifyRxCommand([In] [Out] ref RxCommandData notifyCommandArgs);
    }
}
