/*
 * Answers capability questions for the CL unit kind. Most answers are fixed. Self-diagnosis
 * monitoring is explicitly turned off, and the multiple pre-error and identity-cache answers are
 * gated on KisyuCode 6.
 */
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    internal sealed class IUnitEnablesCL : UnitEnablesBase
    {
        #region IUnitEnablesCLクラス
        internal IUnitEnablesCL(UnitAttribute a)
            : base(a) {
        }
        #endregion

        #region 公開メソッド
        public override bool CanStatusMonitor()
        {
            return true;
        }

        public override bool CanPreErrorMonitor()
        {
            return true;
        }

        public override bool CanMultiplePreErrorMonitor()
        {
            // 6 is the threshold, so KisyuCode 5 gives false and 6 or higher gives true.
            if (UnitAtr.KisyuCode >= 6)
            {
                return true;
            }

            return false;
        }

        public override bool CanErrorHistory()
        {
            return true;
        }

        /// <summary>
        /// This is forced to false regardless of the unit's attribute data.
        /// </summary>
        public override bool CanSelfDiagnosisMonitor()
        {
            return false;
        }

        public override bool CanMntDataIdentityCache()
        {
            // This needs an exact match, unlike the "6 or higher" rule for multiple pre-error
            // monitoring. For example, 7 gives false here.
            if (UnitAtr.KisyuCode == 6)
            {
                return true;
            }

            return false;
        }

        public override bool CanSettingFunctionChiller()
        {
            return true;
        }

        #endregion
    }
}
