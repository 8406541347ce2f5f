// Stand-in for the ComponentOne C1List control (C1.Win.C1List.C1List), written from what the screens
// call: a multi-column list in AddItem mode, built on a details-view ListView. Rows are added with
// AddItem (cells split at AddItemSeparator) and filled with SetAddItemData; columns are added as the
// data needs them, and Splits[0].DisplayColumns sets their width and alignment.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1List
{
    /// <summary>
    /// Column and style wrappers hold a ListView ColumnHeader and forward to it, and AddItem and
    /// SetAddItemData first add unnamed 60-pixel columns until every cell they fill has one.
    /// </summary>
    public enum DataModeEnum { Normal, AddItem }
    public enum SelectionModeEnum { One, MultiExtended }
    public enum LineStyleEnum { None, Single }
    public enum AlignHorzEnum { General, Near, Center, Far }

    public class GridLines
    {
        private readonly C1List _list;
        internal GridLines(C1List list) { _list = list; }
        public LineStyleEnum Style { get => _list.GridLines ? LineStyleEnum.Single : LineStyleEnum.None; set => _list.GridLines = value != LineStyleEnum.None; }
    }

    /// <summary>Alignment of a column's heading or cells; both follow the column's one alignment.</summary>
    public class ColumnStyle
    {
        private readonly ColumnHeader _header;
        internal ColumnStyle(ColumnHeader header) { _header = header; }

        public AlignHorzEnum HorizontalAlignment
        {
            get => _header.TextAlign == System.Windows.Forms.HorizontalAlignment.Center ? AlignHorzEnum.Center : _header.TextAlign == System.Windows.Forms.HorizontalAlignment.Right ? AlignHorzEnum.Far : AlignHorzEnum.Near;
            set => _header.TextAlign = value == AlignHorzEnum.Center ? System.Windows.Forms.HorizontalAlignment.Center : value == AlignHorzEnum.Far ? System.Windows.Forms.HorizontalAlignment.Right : System.Windows.Forms.HorizontalAlignment.Left;
        }
    }

    public class C1DisplayColumn
    {
        private readonly ColumnHeader _header;

        internal C1DisplayColumn(ColumnHeader header)
        {
            _header = header;
            HeadingStyle = new ColumnStyle(header);
            Style = new ColumnStyle(header);
        }

        public int Width { get => _header.Width; set => _header.Width = value; }
        public ColumnStyle HeadingStyle { get; }
        public ColumnStyle Style { get; }
    }

    public class C1DisplayColumnCollection
    {
        private readonly C1List _list;
        internal C1DisplayColumnCollection(C1List list) { _list = list; }
        public int Count => _list.Columns.Count;
        public C1DisplayColumn this[int index] => new C1DisplayColumn(_list.Columns[index]);
    }

    public class Split
    {
        internal Split(C1List list) { DisplayColumns = new C1DisplayColumnCollection(list); }
        public C1DisplayColumnCollection DisplayColumns { get; }
    }

    public class SplitCollection
    {
        private readonly Split _split;
        internal SplitCollection(C1List list) { _split = new Split(list); }
        /// <summary>
        /// Only split 0 exists and any other index throws, where the library's list can hold
        /// several splits.
        /// </summary>
        public Split this[int index] => index == 0 ? _split : throw new ArgumentOutOfRangeException(nameof(index));
    }

    public class C1List : ListView, ISupportInitialize
    {
        public C1List()
        {
            View = View.Details;
            FullRowSelect = true;
            HideSelection = false;
            Splits = new SplitCollection(this);
            RowDivider = new GridLines(this);
        }

        public SplitCollection Splits { get; }
        public GridLines RowDivider { get; }
        public char AddItemSeparator { get; set; } = ';';
        public DataModeEnum DataMode { get; set; }
        public SelectionModeEnum SelectionMode { get => MultiSelect ? SelectionModeEnum.MultiExtended : SelectionModeEnum.One; set => MultiSelect = value == SelectionModeEnum.MultiExtended; }
        public bool AllowColMove { get => AllowColumnReorder; set => AllowColumnReorder = value; }
        /// <summary>
        /// AllowColSelect, AllowSort and the heights, colors, EmptyRows, Images and timeout below
        /// are only stored and nothing reads them, unlike the library, where they shape the list's
        /// look and behavior.
        /// </summary>
        public bool AllowColSelect { get; set; }
        public bool AllowSort { get; set; }
        public int CaptionHeight { get; set; }
        public int ColumnCaptionHeight { get; set; }
        public int ColumnFooterHeight { get; set; }
        public Color DeadAreaBackColor { get; set; }
        public bool EmptyRows { get; set; }
        public List<Image> Images { get; } = new List<Image>();
        public int ItemHeight { get; set; }
        public long MatchEntryTimeout { get; set; }
        public Color RowSubDividerColor { get; set; }

        /// <summary>Column layout of the vendor's designer; kept as given, not read.</summary>
        public string PropBag { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Adds a row whose cells are the parts of text between AddItemSeparator characters.</summary>
        public void AddItem(string text)
        {
            string[] cells = text.Split(AddItemSeparator);
            var item = new ListViewItem(cells[0]);
            for (int i = 1; i < cells.Length; i++) item.SubItems.Add(cells[i]);
            EnsureColumns(cells.Length);
            Items.Add(item);
        }

        public void ClearItems() => Items.Clear();

        public void SetAddItemData(int row, int col, object value)
        {
            EnsureColumns(col + 1);
            ListViewItem item = Items[row];
            while (item.SubItems.Count <= col) item.SubItems.Add("");
            item.SubItems[col].Text = value?.ToString() ?? "";
        }

        private void EnsureColumns(int count)
        {
            while (Columns.Count < count) Columns.Add("", 60);
        }
    }
}
