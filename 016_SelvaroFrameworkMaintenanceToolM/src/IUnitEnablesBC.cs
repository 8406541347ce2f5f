/*
 * Reports which maintenance functions are offered for a unit, answering each capability query
 * either with a fixed value or from the attribute object passed to the constructor. Status
 * monitor, actuator operation, error history and connection-info change are always offered;
 * operation, pre-error monitoring and the system diagram depend on the attribute's values.
 */
using RefrigerantCircuitDiagramLibrary;
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    internal sealed class IUnitEnablesBC : UnitEnablesBase
    {
        internal IUnitEnablesBC(UnitAttribute a) : base(a)
        {
        }

        public override bool CanStatusMonitor()
        {
            return true;
        }

        public override bool CanOperate()
        {
            // Operation is allowed only for an MSpec of exactly 4 or 84, so an MSpec still at 999,
            // the initial value the attribute constructors in this code assign, disables it.
            int ms = UnitAtr.MSpec;
            if (ms != 4 && ms != 84)
            {
                return false;
            }
            return true;
        }

        public override bool CanActuatorOperate()
        {
            return true;
        }

        public override bool CanPreErrorMonitor()
        {
            return UnitAtr.CanPreErrorMonitor;
        }

        public override bool CanErrorHistory()
        {
            return true;
        }

        public override bool CanDispSystemDiagram()
        {
            // Only a UnitAttributeBC whose connection check method is Unable hides the diagram;
            // any other attribute type shows it.
            if (UnitAtr is UnitAttributeBC bc)
            {
                if (bc.ConnectionCheckMethod == eConnectionInfoCheckMethods.Unable)
                {
                    return false;
                }
            }
            return true;
        }
        
        public override bool CanChangeConnectInfo()
        {
            return true;
        }
    }
}
