// Stand-in for the ComponentOne C1FlexGrid cell range (C1.Win.C1FlexGrid.CellRange): a block of cells
// of one grid through which the block's data and style are read and set.
using System;

namespace C1.Win.C1FlexGrid
{
    public struct CellRange
    {
        private readonly C1FlexGrid _grid;
        private readonly int r1, c1, r2, c2;

        internal CellRange(C1FlexGrid grid, int row1, int col1, int row2, int col2)
        {
            _grid = grid; r1 = row1; c1 = col1; r2 = row2; c2 = col2;
        }

        public int TopRow => Math.Min(r1, r2);
        internal int BottomRow => Math.Max(r1, r2);
        public int LeftCol => Math.Min(c1, c2);
        internal int RightCol => Math.Max(c1, c2);
        internal bool IsSingleCell => r1 == r2 && c1 == c2;

        internal bool Contains(int row, int col) => row >= TopRow && row <= BottomRow && col >= LeftCol && col <= RightCol;

        /// <summary>Data of the first cell; setting it fills every cell of the range.</summary>
        public object Data
        {
            get => _grid[TopRow, LeftCol];
            set { for (int r = TopRow; r <= BottomRow; r++) for (int c = LeftCol; c <= RightCol; c++) _grid[r, c] = value; }
        }

        /// <summary>Style set on the first cell (null when none); setting it applies to every cell.</summary>
        public CellStyle Style
        {
            get => _grid.GetCellStyle(TopRow, LeftCol);
            set { for (int r = TopRow; r <= BottomRow; r++) for (int c = LeftCol; c <= RightCol; c++) _grid.SetCellStyle(r, c, value); }
        }

        /// <summary>A new style for the range, starting from what the first cell had set.</summary>
        public CellStyle StyleNew
        {
            get
            {
                CellStyle style = _grid.Styles.NewUnnamed();
                Style?.CopyTo(style);
                Style = style;
                return style;
            }
        }
    }
}
