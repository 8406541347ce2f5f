// Stand-in for the event data and handler types of the ComponentOne C1FlexGrid control
// (C1.Win.C1FlexGrid): what each event the screens handle carries.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public delegate void RowColEventHandler(object sender, RowColEventArgs e);
    public delegate void BeforeMouseDownEventHandler(object sender, BeforeMouseDownEventArgs e);
    public delegate void RangeEventHandler(object sender, RangeEventArgs e);
    public delegate void OwnerDrawCellEventHandler(object sender, OwnerDrawCellEventArgs e);
    public delegate void GridChangedEventHandler(object sender, GridChangedEventArgs e);

    /// <summary>A cell an event is about; Cancel stops the action that raised it.</summary>
    public class RowColEventArgs : EventArgs
    {
        public RowColEventArgs(int row, int col) { Row = row; Col = col; }
        public int Row { get; }
        public int Col { get; }
        public bool Cancel { get; set; }
    }

    /// <summary>Raised before an edit is written to the cell; Cancel keeps the editor open.</summary>
    public class ValidateEditEventArgs : RowColEventArgs
    {
        public ValidateEditEventArgs(int row, int col) : base(row, col) { }
    }

    /// <summary>Mouse press seen before the grid acts on it; Cancel makes the grid ignore it.</summary>
    public class BeforeMouseDownEventArgs : EventArgs
    {
        public BeforeMouseDownEventArgs(MouseButtons button, int clicks, int x, int y) { Button = button; Clicks = clicks; X = x; Y = y; }
        public MouseButtons Button { get; }
        public int Clicks { get; }
        public int X { get; }
        public int Y { get; }
        public bool Cancel { get; set; }
    }

    /// <summary>Visible range before and after a scroll.</summary>
    public class RangeEventArgs : EventArgs
    {
        public RangeEventArgs(CellRange oldRange, CellRange newRange) { OldRange = oldRange; NewRange = newRange; }
        public CellRange OldRange { get; }
        public CellRange NewRange { get; }
        public bool Cancel { get; set; }
    }

    public class GridChangedEventArgs : EventArgs
    {
        public GridChangedEventArgs(GridChangedTypeEnum type) { GridChangedType = type; }
        public GridChangedTypeEnum GridChangedType { get; }
    }

    /// <summary>A cell about to be painted in owner-draw mode. A handler paints it itself (setting
    /// Handled) or calls DrawCell for the parts the grid should paint.</summary>
    public class OwnerDrawCellEventArgs : EventArgs
    {
        private readonly C1FlexGrid _grid;

        internal OwnerDrawCellEventArgs(C1FlexGrid grid, Graphics graphics, int row, int col, Rectangle bounds, CellStyle style, string text)
        {
            _grid = grid; Graphics = graphics; Row = row; Col = col; Bounds = bounds; Style = style; Text = text;
        }

        public Graphics Graphics { get; }
        public int Row { get; }
        public int Col { get; }
        public Rectangle Bounds { get; }
        public CellStyle Style { get; set; }
        public string Text { get; set; }
        public bool Handled { get; set; }

        public void DrawCell(DrawCellFlags flags)
        {
            _grid.PaintCell(Graphics, Row, Col, Bounds, Style, Text, flags);
            Handled = true;
        }
    }

    /// <summary>What lies under a point of the grid.</summary>
    public class HitTestInfo
    {
        internal HitTestInfo(HitTestTypeEnum type, int row, int column, Point point) { Type = type; Row = row; Column = column; Point = point; }
        public HitTestTypeEnum Type { get; }
        public int Row { get; }
        public int Column { get; }
        public Point Point { get; }
    }
}
