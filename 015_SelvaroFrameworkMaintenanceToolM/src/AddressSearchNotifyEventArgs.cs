/*
 * Carries the address of one unit whose search has finished; it is set once in the constructor and
 * cannot be changed outside the class.
 */
using System;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// アドレスサーチで1台のユニットの検索が終わったことを通知する
    /// </summary>
    internal class AddressSearchNotifyEventArgs : EventArgs
    {
        internal AddressSearchNotifyEventArgs(int adr)
        {
            this.Adr = adr;
        }

        /// <summary>検索が終わったユニットのアドレス</summary>
        internal int Adr { get; private set; }
    }
}
