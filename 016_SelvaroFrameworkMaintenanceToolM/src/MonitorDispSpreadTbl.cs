/*
 * Copies the five values a spreadsheet row needs out of a MonitorDispTbl, once, in the
 * constructor. Later changes to the source object do not reach this row.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>モニタ表示スプレッド用テーブル</summary>
    public class MonitorDispSpreadTbl
    {
        /// <summary>表番号</summary>
        public int TableNo = 0;
        /// <summary>項目番号</summary>
        public int ItemNo = 0;
        /// <summary>項目名</summary>
        public string ItemName = string.Empty;
        /// <summary>項目値</summary>
        public string ItemValue = string.Empty;
        /// <summary>表示タイプ</summary>
        public MonitorDispTbl.DispTypes DispType;
        
        /// <summary>MonitorDispTbl型のインスタンスを渡すと、必要なパラメータをスプレッドの要素にコピーしてくれます。</summary>
        /// <param name="dispTbl">MonitorDispTbl型のインスタンスを渡す</param>
        public MonitorDispSpreadTbl(MonitorDispTbl dispTbl)
        {
            // The table number is taken from ConvTableFileNo, the serial number of the conversion
            // table that owns the item.
            this.TableNo = dispTbl.ConvTableFileNo;
            this.ItemNo = dispTbl.ItemNo;
            this.ItemName = dispTbl.ItemName;
            // Only the primary value is carried over; ItemValue2, positions and threshold settings
            // stay behind.
            this.ItemValue = dispTbl.ItemValue;
            this.DispType = dispTbl.DispType;
        }
    }
}
