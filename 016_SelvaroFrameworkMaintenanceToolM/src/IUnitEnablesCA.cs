/*
 * Overrides only error history and connection-info change, both fixed to true; every other
 * capability query falls through to UnitEnablesBase.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    internal sealed class IUnitEnablesCA : UnitEnablesBase
    {
        internal IUnitEnablesCA(UnitAttribute a) : base(a)
        {
        }
        public override bool CanErrorHistory()
        {
            return true;
        }

        public override bool CanChangeConnectInfo()
        {
            return true;
        }
    }
}
