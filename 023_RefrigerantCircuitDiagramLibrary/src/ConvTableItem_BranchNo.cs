/*
 * Finds a special-condition data item in the BC/BS unit that the selected unit is connected to,
 * and takes the item number from the selected unit's refrigerant branch number. FindMatchData
 * reads ConnectBcBsAddress and builds the target ID through GetOperationDataID. It then picks the
 * related unit at that address and looks up the ID in that unit's dictionary. The ID is made in
 * two steps: getBranchNo reads and normalizes the branch number, and the integer overload adds an
 * offset chosen by the special item. When any step yields nothing, the result is null.
 */
using System.Linq;

namespace RefrigerantCircuitDiagramLibrary
{
    /// <summary>
    /// データエリア番号から取得する特殊条件
    /// </summary>
    public class ConvTableItem_BranchNo : IConvTableItemSc
    {
        /// <summary>
        /// 検索対象となる操作データを検索する
        /// </summary>
        /// <param name="id">操作データ識別項目</param>
        /// <param name="opeData">操作データコンテナ</param>
        /// <returns></returns>
        public OperationData FindMatchData(ConvTableItemID_SpecialCondition id, OperationDataContainer opeData)
        {
            // 選択ユニットが何番目のIC配下のユニットかを取得
            var connectedBcBsAddress = opeData.ConnectBcBsAddress;
            // A unit with no connected BC/BS address has nothing to look up.
            if (connectedBcBsAddress == null)
                return null;

            // The ID comes from the selected unit's own branch number, not from data in the BC/BS
            // unit.
            var hopeData = GetOperationDataID(id, opeData);
            if (hopeData == null)
                return null;

            // First throws InvalidOperationException if no related unit has the connected address.
            var icOpeData = opeData.RelationUnitDatas.First(a => a.Address == connectedBcBsAddress);
            var ret = icOpeData.OperationDataDictionary.Find(hopeData);

            return ret;
        }

        /// <summary>
        /// 特殊条件から操作データ識別項目を生成する
        /// </summary>
        /// <param name="id">特殊条件データ識別項目</param>
        /// <param name="opeData">操作データ</param>
        /// <returns>操作データ識別項目</returns>
        public ConvTableItemID GetOperationDataID(ConvTableItemID_SpecialCondition id, OperationDataContainer opeData)
        {
            // 操作データではBCBSの番地を取得操作データ番地として利用するため、そこから冷媒系統番号を参照する
            // BCBSの操作データは参照前提
            int? icBranchNo = getBranchNo(opeData);
            // A missing or non-numeric branch entry stops the lookup here.
            if (icBranchNo == null)
                return null;

            return GetOperationDataID(id, (int)icBranchNo);
        }

        /// <summary>
        /// 特殊条件から操作データ識別項目を生成する
        /// </summary>
        /// <param name="id">特殊条件データ識別項目</param>
        /// <param name="branchNo">冷媒系統番号</param>
        /// <returns>操作データ識別項目</returns>
        public ConvTableItemID GetOperationDataID(ConvTableItemID_SpecialCondition id, int branchNo)
        {
            int itemNo;

            // HBのSVは別処理が必要
            switch (id.SpecialItem)
            {
                // For these HB items the branch number is raised by one before the range check and
                // the offsets, so branch 3 is treated as 4.
                case eSpCondItems.HBHS_VB3_1:
                case eSpCondItems.HBHS_VB3_2:
                case eSpCondItems.HBHS_VB3_3:
                case eSpCondItems.HBHS_VB3_4:
                case eSpCondItems.HBHS_VB3_5:
                case eSpCondItems.HBHS_VB3_6:
                case eSpCondItems.HBHS_TH31_1:
                    branchNo = branchNo + 1; // 2件目BCBSのSVは番地2番、データ項目番号1番 1以上加算する
                    break;
            }

            // The limit is checked after that shift, so branch 16 with an HB VB3 or TH31 item
            // becomes 17 and yields null.
            if (branchNo > 16)
                return null;

            // Each case below adds a fixed offset to the branch number; for example, BCBS_SVb with
            // branch 5 gives item 5 + 48 = 53.
            itemNo = branchNo; // 基本は冷媒系統番号に合わせる

            switch (id.SpecialItem)
            {
                // HB
                case eSpCondItems.HBHS_SVa:
                // Example: HBHS_VB3_1 with branch 2 is shifted to 3 and becomes item 43.
                case eSpCondItems.HBHS_VB3_1:
                    itemNo += 40;
                    break;
                // TH31_1 has two ranges: shifted branch 8 gives 8 + 6 = 14, and shifted branch 9
                // gives 9 - 8 + 27 = 28.
                case eSpCondItems.HBHS_TH31_1:
                    if (branchNo <= 8)
                    {
                        itemNo += 6; // テーブルに空欄6項目が挿入されているので、1番地からずれてる分を補正
                    }
                    else
                    {
                        // テーブルに空欄3項目+9番地目以降は6項目が挿入されているので、9番地目以降は、1番地からずれてる分を補正
                        itemNo = itemNo - 8;
                        itemNo = itemNo + 27;
                    }
                    break;
                // BCBS
                case eSpCondItems.BCBS_SVa:
                case eSpCondItems.BCBS_SVa_1:
                    itemNo += 32;
                    break;
                case eSpCondItems.BCBS_SVb:
                case eSpCondItems.BCBS_SVb_1:
                    itemNo += 48;
                    break;
                case eSpCondItems.BCBS_SVc:
                case eSpCondItems.BCBS_SVc_1:
                    itemNo += 64;
                    break;
                case eSpCondItems.BCBS_LEV_A:
                case eSpCondItems.BCBS_LEV_A_1:
                    itemNo += 80;
                    break;
                case eSpCondItems.BCBS_LEV_B:
                case eSpCondItems.BCBS_LEV_B_1:
                    itemNo += 96;
                    break;
                case eSpCondItems.BCBS_LEV_L:
                case eSpCondItems.BCBS_LEV_L_1:
                    itemNo += 112;
                    break;
                // Any special item not listed above gets no ID.
                default:
                    return null;
            }

            // The attribute and table number come from the special item; only the item number
            // depends on the branch.
            return new ConvTableItemID(ConvTableItemIDEx.ToAttributeCode(id.SpecialItem), ConvTableItemIDEx.ToTableNo(id.SpecialItem), itemNo);
        }

        /// <summary>
        /// 冷媒系統番号を取得する
        /// </summary>
        /// <param name="opeData"></param>
        /// <returns>冷媒系統番号</returns>
        public static int? getBranchNo(OperationDataContainer opeData)
        {
            // The first key that IsIcBranchNo accepts is used; when none exists, FirstOrDefault
            // returns the default pair with a null Value, which the next check catches.
            var branch = opeData.OperationDataDictionary.Where(a => a.Key.IsIcBranchNo()).FirstOrDefault();

            if (branch.Value == null)
                return null;

            int buf;
            // Value_Inner must parse as an integer; an empty or non-numeric value gives null.
            if (!int.TryParse(branch.Value.Value_Inner, out buf))
                return null;

            // OPの値が0の場合は空白扱いになる事から、0の場合は、100%サーボサーモになるため、level16に合わせる
            if (buf == 0)
            {
                // Example: a stored 0 becomes 16, while 5 stays 5.
                buf = 16;
            }
            return buf;
        }
    }
}
