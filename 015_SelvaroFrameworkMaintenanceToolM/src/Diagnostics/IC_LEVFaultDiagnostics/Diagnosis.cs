/*
 * Records one indoor unit's lock malfunction diagnosis as two eDiaglock values, one for the open
 * side and one for the close side. Both are unchecked read-write properties. The empty constructor
 * leaves them at the enum's default, and indoorInfo sets both to Unknown right after creating one.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Diagnostics.IC_LEVFaultDiagnostics;
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Diagnostics.IC_LEVFaultDiagnostics
{
    public class Diagnosis
    {
        private eDiaglock __hasOpenLockMalfunction;
        public eDiaglock HasOpenLockMalfunction
        {
            get
            {
                return __hasOpenLockMalfunction;
            }
            set
            {
                __hasOpenLockMalfunction = value;
            }
        }

        private eDiaglock __hasCloseLockMalfunction;
        public eDiaglock HasCloseLockMalfunction
        {
            get
            {
                return __hasCloseLockMalfunction;
            }
            set
            {
                __hasCloseLockMalfunction = value;
            }
        }

        public Diagnosis()
        {
        }
    }
}
