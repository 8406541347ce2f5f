using System.Runtime.InteropServices;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// スリープ抑制クラス
    /// </summary>
    internal class PowerSaving
    {
        /// <summary>ES_CONTINUOUS</summary>
        private const uint ES_CONTINUOUS = 0x80000000;
        /// <summary>ES_SYSTEM_REQUIRED</summary>
        private const uint ES_SYSTEM_REQUIRED = 0x00000001;

        [DllImport("kernel32.dll")]
        private static extern uint SetThreadExecutionState(uint esFlags);

        /// <summary>
        /// The setting holds for the thread that makes it, so both calls are made on the owner's UI thread.
        /// </summary>
        internal PowerSaving(System.Windows.Forms.Form owner)
        {
        }

        /// <summary>
        /// スリープを抑制する（システムのスタンバイを禁止）
        /// </summary>
        internal void DisableSystemStandby()
        {
            SetThreadExecutionState(ES_CONTINUOUS | ES_SYSTEM_REQUIRED);
        }

        /// <summary>
        /// スリープ抑制を解除する（システムのスタンバイを許可）
        /// </summary>
        internal void EnableSystemStandby()
        {
            SetThreadExecutionState(ES_CONTINUOUS);
        }
    }
}
