using System.Linq;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.TestTool
{
    /// <summary>
    /// 試運転ツールの共通判定
    /// </summary>
    public static class TestToolLibrary
    {
        /// <summary>
        /// R2（冷暖同時）の室外機か
        /// </summary>
        public static bool IsR2OutdoorUnit(int attributeCode, int kisyuCode)
        {
            return attributeCode == (int)AttributeCodes.OC
                && new[] { eKisyuCodes.OC_R410_R2, eKisyuCodes.OC_R32_R2 }.Contains((eKisyuCodes)kisyuCode);
        }

        /// <summary>
        /// WR2（水冷・冷暖同時）の室外機か
        /// </summary>
        public static bool IsWR2OutdoorUnit(int attributeCode, int kisyuCode)
        {
            return attributeCode == (int)AttributeCodes.OC
                && new[] { eKisyuCodes.OC_R410_WR2, eKisyuCodes.OC_R32_WR2 }.Contains((eKisyuCodes)kisyuCode);
        }
    }
}
