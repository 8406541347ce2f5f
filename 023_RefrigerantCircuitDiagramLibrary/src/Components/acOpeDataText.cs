/*
 * Text block on a unit template whose three settable properties name the operation-data item to
 * show. ItemID combines them into a ConvTableItemID for lookup.
 */
using System.Windows.Controls;

namespace RefrigerantCircuitDiagramLibrary.Components
{
    /// <summary>
    /// ユニットの回路図（テンプレート）上の動作データ表示。表示する項目はコンバージョンテーブルの項目ID
    /// （属性・テーブル番号・項目番号）で指定する（rcCanvas.ApplyOperationData）
    /// </summary>
    public class acOpeDataText : TextBlock
    {
        public string Attribute { get; set; }
        public int TableNo { get; set; }
        public int ItemNo { get; set; }

        public ConvTableItemID ItemID
        {
            // A new instance is built on every read, so compare with Equals or IsSameOpeData, not
            // by reference.
            get { return new ConvTableItemID(Attribute, TableNo, ItemNo); }
        }
    }
}
