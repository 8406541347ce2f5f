/*
 * Enables the status monitor, operation, pre-error monitor, error history, system diagram,
 * self-diagnosis monitor and connection-info change for this unit kind, all unconditionally.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    internal sealed class IUnitEnablesBU : UnitEnablesBase
    {
        internal IUnitEnablesBU(UnitAttribute a) : base(a)
        {
        }

        public override bool CanStatusMonitor()
        {
            return true;
        }

        public override bool CanOperate()
        {
            return true;
        }

        public override bool CanPreErrorMonitor()
        {
            return true;
        }

        public override bool CanErrorHistory()
        {
            return true;
        }

        public override bool CanDispSystemDiagram()
        {
            return true;
        }

        /// <summary>
        /// Self-diagnosis monitoring is overridden here, but not in the BC or CA enable classes.
        /// </summary>
        public override bool CanSelfDiagnosisMonitor()
        {
            return true;
        }

        public override bool CanChangeConnectInfo()
        {
            return true;
        }
    }
}
