/*
 * Fixed codes for branch units, nested under BITree.Constant. KisyuCode members take their numbers
 * from AttributeCodes, while the type-code and capacity members are distinct negative numbers; a
 * comparison against these enums matches on the number, so changing a value changes which units
 * match.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// HVRF分岐ユニットの固定値。ツリーに値の無い種類・容量は負の値（どのユニットも返さない）。
    /// </summary>
    public static class BITree
    {
        public static class Constant
        {
            /// <summary>属性コードで見分けるHVRF分岐ユニット</summary>
            public enum KisyuCode
            {
                HVRF_V_BASE = AttributeCodes.HB,
                HVRF_HBC = AttributeCodes.HS,
            }

            /// <summary>HBの型式コード</summary>
            public enum HBTypeCode
            {
                one_branch_heat_recovery = -1,
                one_branch_heat_recovery_A = -2,
            }

            /// <summary>HSの型式コード</summary>
            public enum HSTypeCode
            {
                REFNET_HR = -1,
                REFNET_B = -2,
            }

            /// <summary>容量</summary>
            public enum Capacity
            {
                HP8 = -1,
                HP10_16 = -2,
                LargeCapacity350 = -3,
                LargeCapacity500 = -4,
            }
        }
    }
}
