/*
 * Extends the drive operation display model with DOAS and flow valve fields. It also defines
 * DOASStatusModel, a plain holder of the DOAS mode, the manual and automatic coil and supply air
 * temperatures, the interlock state and the LEV opening.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    public partial class DriveOperationDisplayModel
    {
        /// <summary>
        /// DOASモード（集中は温度自動、分散(OAAS)は温度手動）
        /// </summary>
        public enum DOASMode
        {
            DoasModeOff = 0,
            DoasModeCentralize,
            DoasModeOAAS,
            /// <summary>
            /// Auto and Manual are aliases with the values 1 and 2, equal to the Centralize and
            /// OAAS members.
            /// </summary>
            Auto = DoasModeCentralize,
            Manual = DoasModeOAAS,
        }

        /// <summary>
        /// DOASインターロック
        /// </summary>
        public enum DOASInterlock
        {
            DOASInterlockOFF = 0,
            DOASInterlockON,
        }

        public bool IsCheckedDOASModeTemp;
        public bool IsCheckedDOASInterlock;
        public bool IsCheckedDOASLevLevel;
        public bool IsCheckedValveOpen;
        /// <summary>
        /// Created together with the model, so the status holder is not null unless it is replaced.
        /// </summary>
        public DOASStatusModel DOASStatusModel = new DOASStatusModel();
        public LevFix ValveOpenStatus;
        public int ValveOpenNum;
    }

    /// <summary>
    /// DOASの状態（運転操作表示用）
    /// </summary>
    public class DOASStatusModel
    {
        public DriveOperationDisplayModel.DOASMode ModeStatus;
        public double ManualColdCoilTemp;
        public double ManualSupplyAirTemp;
        public double AutoColdCoilTemp;
        public double AutoSupplyAirTemp;
        public DriveOperationDisplayModel.DOASInterlock InterlockStatus;
        public int LevOpenNum;
    }
}
