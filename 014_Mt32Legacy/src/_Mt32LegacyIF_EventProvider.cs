/*
 * Defines the handler shape for receive notifications, passing RxCommandData by reference.
 */
namespace Mt32Legacy
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    [ComVisible(false)]
    public delegate void __Mt32LegacyIF_NotifyRxCommandEventHandler([In] [Out] ref RxCommandData notifyCommandArgs);
}
