/*
 * Answers capability questions for the CS unit kind with fixed values. Status, pre-error, error
 * history and memory monitoring always return true, and every other question is left to
 * UnitEnablesBase.
 */
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    internal sealed class IUnitEnablesCS : UnitEnablesBase
    {
        #region IUnitEnablesCSクラス
        internal IUnitEnablesCS(UnitAttribute a)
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

        public override bool CanErrorHistory()
        {
            return true;
        }

        /// <summary>
        /// Memory monitoring is switched on only in this class within this set of capability
        /// classes.
        /// </summary>
        public override bool CanMemoryMonitor()
        {
            return true;
        }
        #endregion
    }
}
