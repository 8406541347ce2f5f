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

        [DllImport("kernel32.dll")]
        private static extern uint SetThreadExecutionState(uint esFlags);

        /// <summary>
        /// スリープ抑制を解除する（システムのスタンバイを許可）
        /// </summary>
        internal void EnableSystemStandby()
        {
            SetThreadExecutionState(ES_CONTINUOUS);
        }
    }
}
