// Controllers/DiagnosisController.cs
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OptionalConfiguration;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OptionalConfiguration
{
    //**************************************************************************
    /// <summary>
    /// DIPSW monitoring worker result.
    /// </summary>
    //**************************************************************************
    public class DipSWMonWorkerResult
    {
        /// <summary>
        /// Holds the monitoring outcome; it stays false until a caller assigns it, because the
        /// class sets no initial value.
        /// </summary>
        private bool monitorResult;
        /// <summary>
        /// Plain accessor with no validation, so any caller can overwrite the outcome at any time.
        /// </summary>
        public bool MonitorResult
        {
            get
            {
                return this.monitorResult;
            }
            set
            {
                this.monitorResult = value;
            }

        }

        /// <summary>
        /// Backing store for the monitored switch data; the setter stores the value as given and
        /// does no check here.
        /// </summary>
        private MonitorDipSwitchModel monitoredDipSwitch;
        public MonitorDipSwitchModel MonitoredDipSwitch
        {
            get
            {
                return this.monitoredDipSwitch;
            }
            set
            {
                this.monitoredDipSwitch = value;
            }

        }

        /// <summary>
        /// Backing store for the unit this result belongs to; the class never compares it with
        /// BoardKind or UnitAddress.
        /// </summary>
        private UnitAttribute targetUnit;
        public UnitAttribute TargetUnit
        {
            get
            {
                return this.targetUnit;
            }
            set
            {
                this.targetUnit = value;
            }

        }

        private BoardKind boardKind;
        public BoardKind BoardKind
        {
            get
            {
                return this.boardKind;
            }
            set
            {
                this.boardKind = value;
            }

        }

        /// <summary>
        /// Stays 0 until set; the setter accepts any int, including negatives.
        /// </summary>
        private int unitAddress;
        public int UnitAddress
        {
            get
            {
                return this.unitAddress;
            }
            set
            {
                this.unitAddress = value;
            }

        }

        /// <summary>
        /// Board kind kept beside BoardKind; the class never copies one into the other, so callers
        /// must set both themselves.
        /// </summary>
        private BoardKind lastBoardKind;
        public BoardKind LastBoardKind
        {
            get
            {
                return this.lastBoardKind;
            }
            set
            {
                this.lastBoardKind = value;
            }

        }

        /// <summary>
        /// Paired with LastBoardKind; it defaults to 0 and changes only through its setter.
        /// </summary>
        private int lastUnitAddress;
        public int LastUnitAddress
        {
            get
            {
                return this.lastUnitAddress;
            }
            set
            {
                this.lastUnitAddress = value;
            }

        }
    }
}
