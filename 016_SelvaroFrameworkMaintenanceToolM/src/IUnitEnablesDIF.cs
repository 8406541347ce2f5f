/*
 * Defines no overrides, so every capability answer for this unit kind comes from UnitEnablesBase.
 */
using Selvaro.Framework.CommunicationEngine.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    internal sealed class IUnitEnablesDIF : UnitEnablesBase
    {
        #region IUnitEnablesDIFクラス
        internal IUnitEnablesDIF(UnitAttribute a)
            : base(a) {
        }
        #endregion
    }
}
