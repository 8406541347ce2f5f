/*
 * Holds the key data for one graph display: an address list, a table attribute, table and item
 * numbers, a display flag and a calc item. The constructor sets all of them, and plain read-write
 * properties let them change later.
 */
using System.Collections.Generic;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
    /// <summary>グラフ表示用キー一時データ</summary>
    public class ItemKeyData
    {
        /// <summary>
        /// Keeps the caller's list reference itself, so later edits to that list show through
        /// AdrsList.
        /// </summary>
        private List<int> adrsList;
        private string tableAttr;
        private int tableNo;
        private int itemNo;
        private bool graphDisp;
        private MonitorCalcItem calcItem;

        /// <summary>プロパティ　アドレスリスト</summary>
        public List<int> AdrsList
        {
            get
            {
                return this.adrsList;
            }
            set
            {
                this.adrsList = value;
            }
        }

        /// <summary>プロパティ　テーブル属性</summary>
        public string TableAttr { get => tableAttr; set => tableAttr = value; }
        /// <summary>プロパティ　テーブル番号</summary>
        public int TableNo { get => tableNo; set => tableNo = value; }
        /// <summary>プロパティ　項目番号</summary>
        public int ItemNo { get => itemNo; set => itemNo = value; }
        /// <summary>プロパティ　グラフ表示</summary>
        public bool GraphDisp { get => graphDisp; set => graphDisp = value; }
        /// <summary>プロパティ　演算アイテム</summary>
        public MonitorCalcItem CalcItem { get => calcItem; set => calcItem = value; }

        /// <summary>コンストラクタ</summary>
        public ItemKeyData(List<int> adrList, string attr, int tableNo, int itemNo, bool graphDisp, MonitorCalcItem calcItem)
        {
            // Assigns through the properties rather than the fields. No argument is checked, so
            // null lists, strings or calc items are stored as given.
            AdrsList = adrList;
            TableAttr = attr;
            TableNo = tableNo;
            ItemNo = itemNo;
            GraphDisp = graphDisp;
            CalcItem = calcItem;
        }
    }
}
