// Stand-in for the ComponentOne C1FlexGrid rows and columns (C1.Win.C1FlexGrid.Row, Column,
// RowCollection, ColumnCollection). Index 0 upward counts the fixed (header) rows/columns first, as
// the screens expect; a row holds the data, style and check state of its cells.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public abstract class RowCol
    {
        internal IRowColOwner Owner;
        private int _size = -1;
        private bool _visible = true;
        private CellStyle _style;

        internal C1FlexGrid Grid => Owner?.Grid;
        internal int CachedIndex;
        public int Index => Owner == null ? -1 : CachedIndex;
        public bool AllowEditing { get; set; } = true;
        public bool AllowMerging { get => _allowMerging; set { _allowMerging = value; Grid?.OnStyleChanged(); } }
        private bool _allowMerging;
        public bool AllowResizing { get; set; } = true;
        public bool AllowSorting { get; set; } = true;
        public bool AllowDragging { get; set; } = true;

        public bool Visible { get => _visible; set { _visible = value; Grid?.OnLayoutChanged(); } }

        internal int Size { get => _size; set { _size = value; Grid?.OnLayoutChanged(); } }

        /// <summary>Style of the whole row/column (created on first use); a shared named style may be assigned.</summary>
        public CellStyle Style { get => StyleNew; set { _style = value; Grid?.OnStyleChanged(); } }
        /// <summary>
        /// Reading Style also goes through here, so in this stub Style never gives null and creates
        /// a style on first read, unlike the library, where Style gives null until a style is set
        /// and only StyleNew creates one.
        /// </summary>
        public CellStyle StyleNew => _style ?? (_style = Grid.Styles.NewUnnamed());
        internal CellStyle StyleOrNull => _style;

        public TextAlignEnum TextAlign { get => StyleNew.TextAlign; set => StyleNew.TextAlign = value; }
        public Type DataType { get => StyleNew.DataType; set => StyleNew.DataType = value; }
        public string ComboList { get => StyleNew.ComboList; set => StyleNew.ComboList = value; }
        public string Format { get => StyleNew.Format; set => StyleNew.Format = value; }
    }

    public class Row : RowCol
    {
        internal readonly Dictionary<Column, object> Data = new Dictionary<Column, object>();
        internal readonly Dictionary<Column, CellStyle> CellStyles = new Dictionary<Column, CellStyle>();
        internal readonly Dictionary<Column, CheckEnum> Checks = new Dictionary<Column, CheckEnum>();
        internal int SubtotalLevel = int.MinValue;
        private bool _selected;

        public int Height { get => Size; set => Size = value; }
        public int HeightDisplay { get => Visible ? Grid.RowHeight(this) : 0; set => Height = value; }
        public int Top => Grid.RowTop(Index);
        public int Bottom => Top + HeightDisplay;
        internal bool IsNode => SubtotalLevel != int.MinValue;
        /// <summary>
        /// Internal in this stub, while the library's row exposes Selected as a public property.
        /// </summary>
        internal bool Selected { get => _selected; set { _selected = value; Grid?.Invalidate(); } }

        /// <summary>Data of the row's cell in the column; read from the row itself, so it stays right
        /// while rows are being sorted.</summary>
        public object this[int col]
        {
            get => Data.TryGetValue(Grid.Cols[col], out object value) ? value : null;
            set => Grid[Index, col] = value;
        }

        public object this[string colName] { get => this[Grid.Cols[colName].Index]; set => this[Grid.Cols[colName].Index] = value; }
    }

    public class Column : RowCol
    {
        private TextAlignEnum? _textAlignFixed;

        public string Name { get; set; }
        public int Width { get => Size; set => Size = value; }
        public int WidthDisplay { get => Visible ? Grid.ColWidth(this) : 0; set => Width = value; }

        /// <summary>Header text: the data of the column's cell in the first row.</summary>
        public string Caption { get => Grid[0, Index]?.ToString() ?? ""; set => Grid[0, Index] = value; }

        /// <summary>Alignment of the column's fixed cells; the column's TextAlign when not set.</summary>
        public TextAlignEnum TextAlignFixed { get => _textAlignFixed ?? TextAlign; set { _textAlignFixed = value; Grid?.OnStyleChanged(); } }
        internal bool HasTextAlignFixed => _textAlignFixed.HasValue;

        public object this[int row] { get => Grid[row, Index]; set => Grid[row, Index] = value; }

        /// <summary>Control used to edit this column's cells instead of the built-in editors.</summary>
        public Control Editor { get; set; }
    }

    internal interface IRowColOwner
    {
        C1FlexGrid Grid { get; }
    }

    public abstract class RowColCollection<T> : IRowColOwner, IEnumerable<T> where T : RowCol, new()
    {
        private readonly List<T> _items = new List<T>();
        private readonly C1FlexGrid _grid;
        private int _fixed;
        private int _frozen;
        private int _defaultSize = -1;

        internal RowColCollection(C1FlexGrid grid, int count, int fixedCount)
        {
            _grid = grid;
            Count = count;
            _fixed = fixedCount;
        }

        C1FlexGrid IRowColOwner.Grid => _grid;
        protected C1FlexGrid Grid => _grid;

        public T this[int index] => _items[index];

        public int Count
        {
            get => _items.Count;
            set
            {
                if (value < 0) value = 0;
                while (_items.Count > value) Detach(_items.Count - 1);
                while (_items.Count < value) _items.Add(New());
                if (_fixed > value) _fixed = value;
                Changed();
            }
        }

        public int Fixed { get => _fixed; set { if (Count < value) Count = value; _fixed = value; Changed(); } }
        public int Frozen { get => _frozen; set { _frozen = value; Changed(); } }

        /// <summary>Size of the rows/columns whose own size is not set.</summary>
        public int DefaultSize { get => _defaultSize >= 0 ? _defaultSize : DefaultSizeOfFont(); set { _defaultSize = value; Changed(); } }
        public int MinSize { get; set; }
        public int MaxSize { get; set; }

        public T Add() => Insert(Count);

        /// <summary>Appends count rows/columns.</summary>
        public void Add(int count) => InsertRange(Count, count);

        internal T Insert(int index)
        {
            T item = New();
            _items.Insert(index, item);
            Changed();
            return item;
        }

        public void InsertRange(int index, int count)
        {
            for (int i = 0; i < count; i++) _items.Insert(index, New());
            Changed();
        }

        public void Remove(int index) { Detach(index); Changed(); }
        public void Remove(T item) => Remove(_items.IndexOf(item));

        public void RemoveRange(int index, int count)
        {
            for (int i = 0; i < count; i++) Detach(index);
            Changed();
        }

        public IEnumerator<T> GetEnumerator() => _items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => _items.GetEnumerator();

        internal void Sort(int first, int count, IComparer<T> comparer) { _items.Sort(first, count, comparer); Changed(); }

        protected abstract int DefaultSizeOfFont();
        protected virtual void OnRemoved(T item) { }

        private T New() => new T { Owner = this };

        private void Detach(int index)
        {
            T item = _items[index];
            _items.RemoveAt(index);
            item.Owner = null;
            OnRemoved(item);
        }

        private void Changed()
        {
            for (int i = 0; i < _items.Count; i++) _items[i].CachedIndex = i;
            _grid.OnLayoutChanged();
        }
    }

    public class RowCollection : RowColCollection<Row>
    {
        internal RowCollection(C1FlexGrid grid) : base(grid, 50, 1) { }

        /// <summary>Rows picked in ListBox mode, or the rows of the selection in Row mode; none otherwise.</summary>
        public IList<Row> Selected
        {
            get
            {
                var rows = new List<Row>();
                if (Grid.SelectionMode == SelectionModeEnum.ListBox)
                {
                    foreach (Row row in this) if (row.Selected) rows.Add(row);
                }
                else if (Grid.SelectionMode == SelectionModeEnum.Row && Grid.Row >= 0)
                {
                    CellRange sel = Grid.Selection;
                    for (int r = sel.TopRow; r <= sel.BottomRow; r++) rows.Add(this[r]);
                }
                return rows;
            }
        }

        protected override int DefaultSizeOfFont() => Grid.Font.Height + 4;
    }

    public class ColumnCollection : RowColCollection<Column>
    {
        internal ColumnCollection(C1FlexGrid grid) : base(grid, 10, 1) { }

        /// <summary>The column with the given Name (null when none).</summary>
        public Column this[string name]
        {
            get { foreach (Column col in this) if (col.Name == name) return col; return null; }
        }

        protected override int DefaultSizeOfFont() => 75;

        protected override void OnRemoved(Column item)
        {
            foreach (Row row in Grid.Rows)
            {
                row.Data.Remove(item);
                row.CellStyles.Remove(item);
                row.Checks.Remove(item);
            }
        }
    }
}
