/*
 * Key for an operation-data item, made of attribute, table number and item number. Equals and
 * GetHashCode both use all three fields, so instances work as dictionary keys. Two helpers create
 * and recognise the indoor-unit branch-number item, which is in table 1.
 */
namespace RefrigerantCircuitDiagramLibrary
{
    /// <summary>
    /// 動作データの項目ID（属性・変換テーブル番号・アイテム番号）
    /// </summary>
    public class ConvTableItemID
    {
        public string Attribute { get; }
        public int TableNo { get; }
        public int ItemNo { get; }

        public ConvTableItemID(string attribute, int tableNo, int itemNo)
        {
            Attribute = attribute;
            TableNo = tableNo;
            ItemNo = itemNo;
        }

        /// <summary>
        /// 室内機の冷媒系統番号（分岐番号）の項目IDを作成する
        /// </summary>
        public static ConvTableItemID MakeID_BranchNo(string attribute)
        {
            return new ConvTableItemID(attribute, 1, ConvItemNo.IC_1_Branch);
        }

        /// <summary>
        /// 同じ動作データを指すIDかどうか
        /// </summary>
        public bool IsSameOpeData(ConvTableItemID id)
        {
            // Returns false for null. The attribute is compared with string ==, which is ordinal
            // and case-sensitive, and two null attributes count as equal.
            return id != null && Attribute == id.Attribute && TableNo == id.TableNo && ItemNo == id.ItemNo;
        }

        /// <summary>
        /// 室内機の冷媒系統番号（分岐番号）の項目IDかどうか
        /// </summary>
        public bool IsIcBranchNo()
        {
            // The attribute is not checked, so table 1's branch-number item matches for any
            // attribute.
            return TableNo == 1 && ItemNo == ConvItemNo.IC_1_Branch;
        }

        public override bool Equals(object obj)
        {
            return IsSameOpeData(obj as ConvTableItemID);
        }

        public override int GetHashCode()
        {
            // A null attribute hashes like an empty string, which stays consistent with Equals
            // because two null attributes are equal.
            return ((Attribute ?? "").GetHashCode() * 31 + TableNo) * 31 + ItemNo;
        }
    }
}
