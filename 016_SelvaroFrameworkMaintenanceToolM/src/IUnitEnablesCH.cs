/*
 * Answers capability questions for the CH unit kind from the unit's attribute data. Monitoring,
 * status, pre-error and chiller function setting are always allowed. Multiple pre-error monitoring
 * and the data identity cache depend on KisyuCode. Error history depends on the connected device
 * type and TypeCode.
 */
using System;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    internal sealed class IUnitEnablesCH : UnitEnablesBase
    {
        #region IUnitEnablesCHクラス

        internal IUnitEnablesCH(UnitAttribute a)
            : base(a)
        {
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
            // 113 is the lowest KisyuCode that allows it, so 112 gives false and 113 or higher
            // gives true.
            if (UnitAtr.KisyuCode >= 113)
            {
                return true;
            }

            return false;
        }

        public override bool CanErrorHistory()
        {
            //G50でTo/Tdの水BC、空BCではエラー履歴が見えない（G50のエラー履歴アイコンクリックでエラー表示）
            if (UnitAtr.MainteToolNetLibrary.OpeMode.ConnectDevice == OperateMode.ConnectDeviceType.G50
                && UnitAtr.TypeCode == 1)
            {
                // Error history is hidden only when both conditions hold, a G50 connection and
                // TypeCode exactly 1. Every other combination falls through to true.
                return false;
            }
            return true;
        }

        public override bool CanMntDataIdentityCache()
        {
            // Only exactly 113, 114 or 115 qualify. A KisyuCode of 116 passes the multiple
            // pre-error check above but gets false here.
            if (UnitAtr.KisyuCode == 113
                || UnitAtr.KisyuCode == 114
                || UnitAtr.KisyuCode == 115)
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
