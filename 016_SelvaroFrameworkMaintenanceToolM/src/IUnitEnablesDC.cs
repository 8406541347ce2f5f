/*
 * Answers capability questions for the DC unit kind. Error history is always allowed, and
 * operation is allowed for every KisyuCode except 243.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    internal sealed class IUnitEnablesDC : UnitEnablesBase
    {
        #region IUnitEnablesDCクラス
        internal IUnitEnablesDC(UnitAttribute a)
            : base(a) {
        }
        #endregion

        #region 公開メソッド
        public override bool CanOperate()
        {
            // 243 is the only KisyuCode that blocks operation. For comparison, UnitAttributeDC
            // treats 244 as its new type.
            if (UnitAtr.KisyuCode == 243)
            {
                return false;
            }
            return true;
        }

        public override bool CanErrorHistory()
        {
            return true;
        }

        #endregion
    }
}
