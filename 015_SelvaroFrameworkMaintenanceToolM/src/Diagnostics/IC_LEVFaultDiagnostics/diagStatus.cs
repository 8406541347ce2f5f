/*
 * Wraps one eState value describing where the diagnostic run stands. IsStopped and IsWaiting test
 * single bits with a bitwise AND, so they return true for any state that carries the bit, whatever
 * its other bits are.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Diagnostics.IC_LEVFaultDiagnostics;


namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Diagnostics.IC_LEVFaultDiagnostics
{
    /// <summary>
    /// 試運転診断動作状態のステータスです。
    /// </summary>
    public class diagStatus
    {
        /// <summary>
        /// <see cref="eState"/>の制御モード安定待ち状態におけるサブ状態フラグです。
        /// </summary>
        public const int WaitingStateFlg = 0x400000;
        /// <summary>
        /// <see cref="eState"/>の中断停止状態におけるサブ状態フラグです。
        /// </summary>
        public const int StoppedStateFlg = 0x800000;

        /// <summary>
        /// Assigned only through State, which has no checks, so any eState combination can be
        /// stored.
        /// </summary>
        private eState state;

        /// <summary>
        /// 試運転診断動作状態を取得または設定します。
        /// </summary>
        public eState State
        {
            get { return state; }
            set { state = value; }
        }
        /// <summary>
        /// 現在の状態が中断停止状態の場合、true。
        /// </summary>
        public bool IsStopped { get { return ( ( State & eState.AbortedCleaningMode ) != 0 ); } }
        /// <summary>
        /// 現在の状態が制御モード安定待ち状態の場合、true。
        /// </summary>
        public bool IsWaiting { get { return ( ( State & eState.CtrlModeStablizedWaiting_2 ) != 0 ); } }


        /// <summary>
        /// Every new status starts in eState.None; diagOcInfo relies on this for its initial
        /// IsDiagTarget value.
        /// </summary>
        public diagStatus() { State = eState.None; }
    }
}
