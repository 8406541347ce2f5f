/*
 * Reads the outdoor unit's compressor-frequency state and releases a frequency fix. Each call
 * builds a new CompFrequencyOperation on the shared library.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    public partial class OcLevOperation
    {
        /// <summary>室外機の圧縮機周波数の状態（固定中か、周波数）を取得します。</summary>
        public bool CompFrequencyMonitor(int address, out CompFrequencyOperationModel status)
        {
            return new CompFrequencyOperation(this._mtNetPack).MonitorCompFrequency(address, out status);
        }

        /// <summary>室外機の圧縮機周波数の固定を、いまの周波数のまま解除します。</summary>
        public MnetCommandAnalyzerResult CompFrequencyFixReleased(int address, CompFrequencyOperationModel status)
        {
            // Only status.Frequency is reused and IsFixed is sent as false, so the fix is released
            // at the frequency last read.
            return new CompFrequencyOperation(this._mtNetPack).SendCompFrequency(address, new CompFrequencyOperationModel { Frequency = status.Frequency, IsFixed = false });
        }
    }
}
