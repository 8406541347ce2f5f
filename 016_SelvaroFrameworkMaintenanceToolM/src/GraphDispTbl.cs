/*
 * Pairs an item name with its item number for graph display. The constructor stores both arguments
 * exactly as given, so a null name or any integer number is kept unchanged.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>グラフ表示項目</summary>
    public class GraphDispTbl
    {
        /// <summary>項目名</summary>
        public string ItemName;
        /// <summary>項目番号</summary>
        public int ItemNo;

        /// <summary>
        /// クラスコンストラクタ
        /// </summary>
        /// <param name="itemName">項目名</param>
        /// <param name="itemNo">項目番号</param>
        public GraphDispTbl(string itemName, int itemNo)
        {
            this.ItemName = itemName;
            this.ItemNo = itemNo;
        }
    }
}
