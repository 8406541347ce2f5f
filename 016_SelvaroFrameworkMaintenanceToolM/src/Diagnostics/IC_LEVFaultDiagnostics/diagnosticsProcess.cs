/*
 * Decides whether a unit attribute is an IC LEV detection target: it must be a UnitAttributeOC
 * whose KisyuCode is one of four listed values.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Diagnostics.IC_LEVFaultDiagnostics
{
    /// <summary>
    /// IC LEV異常検知の対象判定（ユニット機能判定から使う部分）
    /// </summary>
    public static class diagnosticsProcess
    {
        /// <summary>
        /// 対象室外機かどうかを判定する
        /// </summary>
        public static bool IsTargetOc(UnitAttribute ua)
        {
            // The type test comes first, so other attribute types, and null, return false whatever
            // their code.
            if (!(ua is UnitAttributeOC))
            {
                return false;
            }

            switch (ua.KisyuCode)
            {
                case 162:
                case 167:
                case 169:
                case 177:
                    return true;
            }
            return false;
        }
    }
}
