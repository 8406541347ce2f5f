/*
 * Loads conversion tables that map diagram display items to operation data. Load reads one
 * Shift-JIS CSV whose file name supplies the attribute and table number. Merge combines tables so
 * that later entries replace earlier ones with the same item ID, and ConvTableMask hides listed
 * items by setting their pattern to 0. FindMatchData resolves an item ID to data, falling back to
 * the same item in the unit's own data when there is no entry.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace RefrigerantCircuitDiagramLibrary
{
    /// <summary>
    /// コンバージョンテーブルの1項目: 回路図上の表示項目（項目ID）と、その表示パターン・特殊条件
    /// </summary>
    public class ConvTableItem
    {
        /// <summary>
        /// ID is fixed at construction; ConvPattern is the only member that can change, which
        /// ConvTableMask does.
        /// </summary>
        public ConvTableItemID ID { get; }
        public string Attribute { get { return ID.Attribute; } }
        public string Name { get; }
        /// <summary>0=非表示、1以上は表示（ConvTableManager.GetConvPattern）</summary>
        public int ConvPattern { get; set; }
        /// <summary>他のユニットのデータを表示する項目の条件。null は自ユニットの同じ項目</summary>
        public ConvTableItemID_SpecialCondition SpecialCondition { get; }

        public ConvTableItem(ConvTableItemID id, string name, int convPattern, ConvTableItemID_SpecialCondition specialCondition)
        {
            ID = id;
            Name = name;
            ConvPattern = convPattern;
            SpecialCondition = specialCondition;
        }

        /// <summary>
        /// この項目に表示する動作データを探す
        /// </summary>
        public OperationData FindMatchData(OperationDataContainer opeData)
        {
            if (SpecialCondition == null)
            {
                // With no special condition, this item's own ID is looked up in the unit's own
                // data.
                return opeData.OperationDataDictionary.Find(ID);
            }
            // With a condition, the handler selected by SpecialItem performs the search, possibly
            // in another unit's data.
            return ConvTableItemIDEx.ToConvTableItemSc(SpecialCondition.SpecialItem).FindMatchData(SpecialCondition, opeData);
        }
    }

    /// <summary>
    /// コンバージョンテーブル。
    /// ファイルは &lt;テーブル属性名&gt;OP&lt;テーブル番号&gt;.csv（CMaintenanceConst.INNER_OP_OUTER_OP_PATTERN）、
    /// 各行「項目番号,項目名,表示パターン[,特殊条件]」（' 以降はコメント、Shift-JIS）
    /// </summary>
    public class ConvTable
    {
        /// <summary>
        /// A mutable list: Load and the constructors fill it, and callers can add to it.
        /// </summary>
        public List<ConvTableItem> Records { get; }

        public ConvTable()
        {
            Records = new List<ConvTableItem>();
        }

        public ConvTable(IEnumerable<ConvTableItem> records)
        {
            // The records are copied into a new list, but the ConvTableItem objects themselves are
            // shared with the source.
            Records = records.ToList();
        }

        /// <summary>
        /// ファイルを読み込む。ファイル名がコンバージョンテーブルの書式でない時は null
        /// </summary>
        public static ConvTable Load(string path)
        {
            string attribute;
            int tableNo;
            // A file name that does not fit the table pattern returns null, which differs from a
            // valid table file with no usable rows (an empty table).
            if (!ConvTableManager.GetAttributeAndConvTableNoFromFilename(Path.GetFileName(path), out attribute, out tableNo))
            {
                return null;
            }
            var table = new ConvTable();
            foreach (var line in File.ReadAllLines(path, Encoding.GetEncoding("Shift_JIS")))
            {
                var row = line;
                // Everything from the first apostrophe onward is dropped, even an apostrophe
                // inside a quoted field.
                int comment = row.IndexOf('\'');
                if (comment >= 0)
                {
                    row = row.Remove(comment);
                }
                // Plain split on commas: each field is trimmed, then its outer quotes removed, so
                // ` 12 , "Tc" , 1 ` becomes 12, Tc, 1. A comma inside quotes still splits the
                // field.
                var cols = row.Split(',').Select(a => a.Trim().Trim('"')).ToArray();
                int itemNo;
                // Blank lines, header lines and lines with fewer than three columns or a
                // non-integer item number are skipped.
                if (cols.Length < 3 || !int.TryParse(cols[0], out itemNo))
                {
                    continue;
                }
                int pattern;
                // A non-numeric pattern leaves pattern at 0, so the item is hidden.
                int.TryParse(cols[2], out pattern);
                eSpCondItems sp;
                // A missing or unrecognised fourth column gives no special condition.
                // Enum.TryParse is case-sensitive here and also accepts a numeric string, even one
                // not defined in eSpCondItems.
                var sc = cols.Length > 3 && Enum.TryParse(cols[3], out sp) ? new ConvTableItemID_SpecialCondition(sp) : null;
                // The attribute and table number come from the file name; each row supplies only
                // the item number.
                table.Records.Add(new ConvTableItem(new ConvTableItemID(attribute, tableNo, itemNo), cols[1], pattern, sc));
            }
            return table;
        }

        /// <summary>
        /// テーブルをまとめる。同じ項目IDは後のテーブルのものを採る
        /// </summary>
        public static ConvTable Merge(ConvTable[] tables)
        {
            var records = new List<ConvTableItem>();
            foreach (var item in tables.SelectMany(a => a.Records))
            {
                // Removing before adding keeps one record per ID, the last one seen. Tables A{1,2}
                // and B{2} give item 1 from A and item 2 from B. This also applies to duplicate
                // rows within one table.
                records.RemoveAll(a => a.ID.IsSameOpeData(item.ID));
                records.Add(item);
            }
            return new ConvTable(records);
        }

        /// <summary>
        /// 回路図上の表示項目に表示する動作データを探す。テーブルにない項目は自ユニットの同じ項目
        /// </summary>
        public OperationData FindMatchData(ConvTableItemID id, OperationDataContainer opeData)
        {
            // Takes the first match; after Merge there is at most one.
            var item = Records.FirstOrDefault(a => a.ID.IsSameOpeData(id));
            // With no entry, the same ID is looked up directly in the unit's own data.
            return item != null ? item.FindMatchData(opeData) : opeData.OperationDataDictionary.Find(id);
        }
    }

    /// <summary>
    /// コンバージョンテーブルのマスク。ファイルの各行「属性,テーブル番号,項目番号」の項目を非表示（表示パターン0）にする
    /// </summary>
    public static class ConvTableMask
    {
        /// <summary>
        /// A missing mask file leaves the table unchanged.
        /// </summary>
        public static void ApplyMask(ConvTable table, string path)
        {
            if (!File.Exists(path))
            {
                return;
            }
            foreach (var line in File.ReadAllLines(path, Encoding.GetEncoding("Shift_JIS")))
            {
                var row = line;
                int comment = row.IndexOf('\'');
                if (comment >= 0)
                {
                    row = row.Remove(comment);
                }
                var cols = row.Split(',').Select(a => a.Trim().Trim('"')).ToArray();
                int tableNo, itemNo;
                // Mask rows are attribute, table number and item number; rows without integer
                // numbers are skipped.
                if (cols.Length < 3 || !int.TryParse(cols[1], out tableNo) || !int.TryParse(cols[2], out itemNo))
                {
                    continue;
                }
                var id = new ConvTableItemID(cols[0], tableNo, itemNo);
                // Every matching record is hidden. Items are changed in place, and Merge reuses
                // the same ConvTableItem objects, so masking a merged table also changes those
                // items in the source tables.
                foreach (var item in table.Records.Where(a => a.ID.IsSameOpeData(id)))
                {
                    item.ConvPattern = 0;
                }
            }
        }
    }
}
