/*
 * Plain data models for the operation monitor screens. MonitorDispModel carries the settings fixed
 * by choosing a unit together with a list of GridDispInfo cells, plus the row count and display
 * strings that are filled in after data is read. RcOpeDataDispModel gathers RcOpeDataDispModelItem
 * entries through AddOpeData, and SlimDispModel holds a fixed grid of strings. MonitorItemInfo
 * maps item numbers to Item records that carry screen positions, and DispPatternInfo resolves a
 * pattern number from an attribute name, table number and item number through three nested
 * dictionaries. None of the types validate their inputs or share state with each other.
 */
using System.Collections.Generic;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
    /// <summary>
    /// Every member is a settable property, so callers fill the unit-dependent settings first and
    /// the read-dependent values later on the same instance.
    /// </summary>
    class MonitorDispModel
    {
        //ユニット選択で決まる情報
        string m_unitName;
        ModelTypes m_modelType;
        DispTypes m_dispType;
        GridTypes m_gridType;
        List<GridDispInfo> m_info;

        //読み込んだ情報で決まる情報
        int m_rowCount;
        /// <summary>
        /// Stays null until data has been read, so callers must check for null before indexing it.
        /// </summary>
        string[] m_dispData;

        internal string UnitName
        {
            get { return m_unitName; }
            set { m_unitName = value; }
        }
        internal ModelTypes ModelType
        {
            get { return m_modelType; }
            set { m_modelType = value; }
        }
        internal DispTypes DispType
        {
            get { return m_dispType; }
            set { m_dispType = value; }
        }
        internal GridTypes GridType
        {
            get { return m_gridType; }
            set { m_gridType = value; }
        }
        internal List<GridDispInfo> Info
        {
            get { return m_info; }
            set { m_info = value; }
        }

        /// <summary>
        /// Starts at 0, and the class does not keep it in step with the length of DispData.
        /// </summary>
        internal int RowCount
        {
            get { return m_rowCount; }
            set { m_rowCount = value; }
        }
        internal string[] DispData
        {
            get { return m_dispData; }
            set { m_dispData = value; }
        }


        /// <summary>
        /// UnitName starts empty and Info starts as an empty list, so both can be used without null
        /// checks, while DispData is set to null to mark that no data has been read yet.
        /// </summary>
        internal MonitorDispModel()
        {
            UnitName = "";
            Info = new List<GridDispInfo>();
            RowCount = 0;
            DispData = null;
        }

        /// <summary>
        /// Holds the chosen screen layout; nothing in this class branches on it.
        /// </summary>
        internal enum DispTypes
        {
            Grid, GridGroup, ClassicPanel
        }

        internal enum GridTypes
        {
            OC,
            IC,
            BC,
            HB,
            SV
        }

        internal enum ModelTypes
        {
            Trend, Classic
        }
    }

    /// <summary>
    /// Places one named value at a grid number, row and column; the numeric fields stay 0 until
    /// set.
    /// </summary>
    class GridDispInfo
    {
        int m_adr;
        int m_gridNo;
        int m_row;
        int m_col;
        string m_name;
        string m_value;
        int m_itemNo;
        int m_tableNo;

        internal int Adr
        {
            get { return m_adr; }
            set { m_adr = value; }
        }
        internal int GridNo
        {
            get { return m_gridNo; }
            set { m_gridNo = value; }
        }
        internal int Row
        {
            get { return m_row; }
            set { m_row = value; }
        }
        internal int Col
        {
            get { return m_col; }
            set { m_col = value; }
        }
        internal string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }
        internal string Value
        {
            get { return m_value; }
            set { m_value = value; }
        }
        internal int ItemNo
        {
            get { return m_itemNo; }
            set { m_itemNo = value; }
        }
        internal int TableNo
        {
            get { return m_tableNo; }
            set { m_tableNo = value; }
        }
        internal bool Marked = false;
        internal bool IsStringValue = false;
        // IsAlways and IsDrawBigParen are read by the classic screen's grids; no code in the tree sets them.
        internal bool IsAlways = false;
        internal bool IsDrawBigParen = false;

        /// <summary>
        /// Name and Value start as empty strings so a cell can be shown before a value arrives; the
        /// four flags keep their field initializer value of false.
        /// </summary>
        internal GridDispInfo()
        {
            Name = "";
            Value = "";
        }
    }

    /// <summary>
    /// 運転データ画面表示用モデルクラス
    /// （運転状態に応じて画面に表示される各値を持つ）
    /// </summary>
    public class RcOpeDataDispModel
    {
        /// <summary>アドレス</summary>
        public int Address { get; private set; }
        /// <summary>属性コード名</summary>
        public string AttributeCode { get; private set; }
        /// <summary>機種名</summary>
        public string ModelName { get; private set; }
        /// <summary>運転データ</summary>
        public IEnumerable<RcOpeDataDispModelItem> OpeData { 
            // Returns the backing list itself rather than a copy, so items added later through
            // AddOpeData appear in later enumerations.
            get {
                return m_opeData;
            } 
        }
        /// <summary>運転データ格納用リスト</summary>
        public List<RcOpeDataDispModelItem> m_opeData = new List<RcOpeDataDispModelItem>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="addr">アドレス</param>
        /// <param name="attributeCode">属性コード名</param>
        /// <param name="model">機種名</param>
        public RcOpeDataDispModel(int addr, string attributeCode, string model)
        {
            // The private setters mean these identifying values can only be set here.
            Address = addr;
            AttributeCode = attributeCode;
            ModelName = model;
        }

        /// <summary>
        /// 運転データを追加する
        /// </summary>
        /// <param name="opeData"></param>
        public void AddOpeData(RcOpeDataDispModelItem opeData)
        {
            // Appends without any null or duplicate check; OpeData keeps the order in which items
            // were added.
            m_opeData.Add(opeData);
        }
    }

    /// <summary>
    /// 運転データ画面表示用モデルクラスの運転データ要素。
    /// </summary>
    public class RcOpeDataDispModelItem
    {
        /// <summary>値を表示しない項目に置く表示</summary>
        public const string OmitedValue = "-";

        /// <summary>属性コード名</summary>
        public string TableAttributeName { get; private set; }
        /// <summary>データ番号</summary>
        public int ConvTableNo { get; private set; }
        /// <summary>運転データ番号</summary>
        public int ItemNo { get; private set; }
        /// <summary>項目名</summary>
        public string ItemName { get; private set; }
        // 値
        public string Value { get; private set; }
        /// <summary>
        /// Holds a second value that the shorter constructor makes equal to Value.
        /// </summary>
        public string Value_Inner { get; private set; }
        // 表示可能か
        public bool CanDisplay { get; private set; }
        // 画面表示座標
        public int PosY { get; private set; }
        /// <summary>
        /// Both positions default to 0 when a constructor does not supply them.
        /// </summary>
        public int PosX { get; private set; }

        public RcOpeDataDispModelItem(string attrName, int convNo, int itemNo, string itemName, string itemVal, string itemVal2, bool canDisplay = true, int posY = 0, int posX = 0)
        {
            TableAttributeName = attrName;
            ConvTableNo = convNo;
            ItemNo = itemNo;
            ItemName = itemName;
            Value = itemVal;
            Value_Inner = itemVal2;
            CanDisplay = canDisplay;
            PosY = posY;
            PosX = posX;
        }
        /// <summary>
        /// Passes itemVal as both values and 0 for both positions; for example ("A", 1, 2, "x",
        /// "10") gives Value and Value_Inner "10", CanDisplay true, PosY 0 and PosX 0.
        /// </summary>
        public RcOpeDataDispModelItem(string attrName, int convNo, int itemNo, string itemName, string itemVal, bool canDisplay = true)
            : this(attrName, convNo, itemNo, itemName, itemVal, itemVal, canDisplay, 0, 0)
        { }
    }

    /// <summary>
    /// Pairs one integer with a fixed two-dimensional table of display strings.
    /// </summary>
    class SlimDispModel
    {
        int m_adr;
        string[,] m_values;

        internal int Adr
        {
            get { return m_adr; }
            set { m_adr = value; }
        }
        internal string[,] Values
        {
            get { return m_values; }
            set { m_values = value; }
        }

        internal SlimDispModel()
        {
            Adr = 0;
            // Allocates 5 by 14, which is 70 entries, all null at first; valid indexes are 0 to 4
            // and 0 to 13, and any other index throws IndexOutOfRangeException.
            Values = new string[5, 14];
        }
    }

    /// <summary>
    /// Has no constructor, so the strings start as null, the integers as 0 and both flags as false
    /// until a caller sets them.
    /// </summary>
    class GraphAndSpreadSheetItemModel
    {
        int m_adr;
        string m_atrName;
        int m_dispTblPos;
        string m_itemName;
        bool m_graphEnabled;
        bool m_spreadEnabled;

        internal int Adr
        {
            get { return m_adr; }
            set { m_adr = value; }
        }
        internal string AtrName
        {
            get { return m_atrName; }
            set { m_atrName = value; }
        }
        internal int DispTblPos
        {
            get { return m_dispTblPos; }
            set { m_dispTblPos = value; }
        }
        internal string ItemName
        {
            get { return m_itemName; }
            set { m_itemName = value; }
        }
        internal bool graphEnabled
        {
            get { return m_graphEnabled; }
            set { m_graphEnabled = value; }
        }
        internal bool spreadEnabled
        {
            get { return m_spreadEnabled; }
            set { m_spreadEnabled = value; }
        }
    }

    /// <summary>
    /// コンバート表番号、アイテム番号をキーとして、属性名、データ番号、アイテム名を引くために使用するデータ構造。
    /// </summary>
    public class MonitorItemInfo
    {
        /// <summary>属性名</summary>
        public string ConvTableAttribute { get; private set; }
        /// <summary>コンバート表番号</summary>
        public int ConvTableNo { get; private set; }
        /// <summary>画面表示位置用属性名</summary>
        public string DispTableAttribute { get; private set; }
        /// <summary>アイテム情報</summary>
        public Dictionary<int, Item> Items { get; private set; }

        /// <summary>
        /// Items starts empty and callers fill it; its setter is private but the dictionary itself
        /// can still be changed.
        /// </summary>
        public MonitorItemInfo(string attr, int no, string dispAttr)
        {
            ConvTableAttribute = attr;
            ConvTableNo = no;
            DispTableAttribute = dispAttr;
            Items = new Dictionary<int, Item>();
        }

        /// <summary>
        /// The position fields are fixed at construction through private setters.
        /// </summary>
        public class Item
        {
            /// <summary>アイテム番号</summary>
            public int ItemNo { get; private set; }
            /// <summary>アイテム名</summary>
            public string ItemName { get; private set; }
            /// <summary>表示座標 Y</summary>
            public int PosY { get; private set; }
            /// <summary>表示座標 X</summary>
            public int PosX { get; private set; }

            public Item(int no, string name, int posY, int posX)
            {
                ItemNo = no;
                ItemName = name;
                PosY = posY;
                PosX = posX;
            }
        }
    }

    /// <summary>
    /// 属性名、コンバート表番号、アイテム番号をキーとして、画面表示パターンを引くために使用するデータ構造。
    /// </summary>
    public class DispPatternInfo
    {
        /// <summary>
        /// Maps attribute name to table number to item number to pattern number; callers must
        /// create each inner dictionary before adding entries under it.
        /// </summary>
        public Dictionary<string, Dictionary<int, Dictionary<int, int>>> Dict { get; private set; }

        public DispPatternInfo()
        {
            Dict = new Dictionary<string, Dictionary<int, Dictionary<int, int>>>();
        }

        /// <summary>
        /// key に対応する画面表示パターン番号を取得する
        /// </summary>
        /// <param name="attr">属性名</param>
        /// <param name="tableNo">コンバート表番号</param>
        /// <param name="itemNo">アイテム番号</param>
        /// <param name="pattern">画面表示パターン番号</param>
        /// <returns>取得に成功したら true、失敗したら false</returns>
        public bool TryGetPattern(string attr, int tableNo, int itemNo, out int pattern)
        {
            // Zero is assigned first because an out parameter must be set on every path, and it is
            // what each false return hands back.
            pattern = 0;

            // Each level is checked in turn, so a key missing at any depth returns false instead
            // of throwing KeyNotFoundException; for example, with "A" to 1 to 5 mapped to 3, the
            // call ("A", 2, 5) fails the second check and returns false with 0.
            if (!Dict.ContainsKey(attr))
            {
                return false;
            }
            if (!Dict[attr].ContainsKey(tableNo))
            {
                return false;
            }
            if (!Dict[attr][tableNo].ContainsKey(itemNo))
            {
                return false;
            }

            // All three keys were confirmed above, so this indexing finds a value; ("A", 1, 5) in
            // the example yields 3 and true.
            pattern = Dict[attr][tableNo][itemNo];

            return true;
        }
    }
}
