/*
 * Maps special-condition items to the item IDs of operation data. The attribute code depends on
 * the item's name prefix. The table number is always 1, and the item number comes from a fixed
 * switch. ToConvTableItemSc picks the lookup class by asking ConvTableItem_BranchNo whether it
 * resolves the item for branch 1.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace RefrigerantCircuitDiagramLibrary
{
    /// <summary>
    /// コンバージョンテーブルの特殊条件項目。
    /// 値は96ずつのブロックに分かれ、ブロック番号が何台目のBC/BS（HB/HS）のデータかを表す（ConvTableItem_BcBsSv）。
    /// 末尾 _1 は2台目のブロック。
    /// </summary>
    public enum eSpCondItems
    {
        BCBS_SVa = 12,
        BCBS_SVb = 13,
        BCBS_SVc = 14,
        BCBS_LEV_A = 15,
        BCBS_LEV_B = 16,
        BCBS_LEV_L = 17,
        HBHS_SVa = 18,
        HBHS_VB3_1 = 19,
        HBHS_VB3_2 = 20,
        HBHS_VB3_3 = 21,
        HBHS_VB3_4 = 22,
        HBHS_VB3_5 = 23,
        HBHS_VB3_6 = 24,
        HBHS_TH31_1 = 25,

        /// <summary>
        /// 108 is 12 + 96: the _1 members sit one 96-value block above their first-block twins.
        /// </summary>
        BCBS_SVa_1 = 108,
        BCBS_SVb_1 = 109,
        BCBS_SVc_1 = 110,
        BCBS_LEV_A_1 = 111,
        BCBS_LEV_B_1 = 112,
        BCBS_LEV_L_1 = 113,
    }

    /// <summary>
    /// 特殊条件項目から、動作データの項目ID（属性・テーブル番号・冷媒系統1の項目番号）を求める
    /// </summary>
    public static class ConvTableItemIDEx
    {
        public static string ToAttributeCode(eSpCondItems item)
        {
            // Chosen from the enum member's name: HBHS_ members get the HBH name, all others the
            // BCA name.
            return item.ToString().StartsWith("HBHS_") ? CMaintenanceConst.CONNECT_APP_NAME_HBH : CMaintenanceConst.CONNECT_APP_NAME_BCA;
        }

        public static int ToTableNo(eSpCondItems item)
        {
            return 1;
        }

        public static int ToItemNo(eSpCondItems item)
        {
            switch (item)
            {
                case eSpCondItems.BCBS_SVa: case eSpCondItems.BCBS_SVa_1: return 33;
                case eSpCondItems.BCBS_SVb: case eSpCondItems.BCBS_SVb_1: return 49;
                case eSpCondItems.BCBS_SVc: case eSpCondItems.BCBS_SVc_1: return 65;
                case eSpCondItems.BCBS_LEV_A: case eSpCondItems.BCBS_LEV_A_1: return 81;
                case eSpCondItems.BCBS_LEV_B: case eSpCondItems.BCBS_LEV_B_1: return 97;
                case eSpCondItems.BCBS_LEV_L: case eSpCondItems.BCBS_LEV_L_1: return 113;
                case eSpCondItems.HBHS_SVa: return 41;
                case eSpCondItems.HBHS_TH31_1: return 8;
                // Example: HBHS_VB3_3 is 21, 21 - 18 = 3, so the item number is 44; HBHS_VB3_1
                // gives 42. Any value not listed above also lands here.
                default: return 41 + (item - eSpCondItems.HBHS_SVa); // HBHS_VB3_n
            }
        }

        /// <summary>
        /// 特殊条件項目のデータを探すクラス: 冷媒系統番号で項目が決まるものは ConvTableItem_BranchNo、その他は ConvTableItem_BcBsSv
        /// </summary>
        public static IConvTableItemSc ToConvTableItemSc(eSpCondItems item)
        {
            var branchNo = new ConvTableItem_BranchNo();
            // A non-null ID for branch 1 is taken as the sign that the item is branch-numbered;
            // otherwise ConvTableItem_BcBsSv is used.
            if (branchNo.GetOperationDataID(new ConvTableItemID_SpecialCondition(item), 1) != null)
            {
                return branchNo;
            }
            return new ConvTableItem_BcBsSv();
        }
    }

    /// <summary>
    /// 特殊条件の項目ID
    /// </summary>
    public class ConvTableItemID_SpecialCondition : ConvTableItemID
    {
        public eSpCondItems SpecialItem { get; }

        public ConvTableItemID_SpecialCondition(eSpCondItems item)
            : base(ConvTableItemIDEx.ToAttributeCode(item), ConvTableItemIDEx.ToTableNo(item), ConvTableItemIDEx.ToItemNo(item))
        {
            SpecialItem = item;
        }
    }
}
