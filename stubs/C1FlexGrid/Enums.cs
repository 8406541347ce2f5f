// Stand-in for the enumerations of the ComponentOne C1FlexGrid control (C1.Win.C1FlexGrid), holding
// the values the screens use plus the default each setting starts from.
using System;

namespace C1.Win.C1FlexGrid
{
    public enum AllowMergingEnum { None, Free, Spill, FixedOnly, RestrictCols, Custom }
    public enum AllowSortingEnum { None, SingleColumn }
    public enum AllowDraggingEnum { None, Columns }
    public enum AllowResizingEnum { None, Columns, Both }
    public enum AllowFreezingEnum { None }
    public enum SelectionModeEnum { Default, Cell, Row, ListBox }
    public enum FocusRectEnum { None, Light }
    public enum HighLightEnum { Never, Always, WithFocus }
    public enum KeyActionEnum { None, MoveDown }
    public enum ClipboardCopyModeEnum { None, DataAndAllHeaders }
    public enum ShowSortPositionEnum { None }
    public enum ShowButtonsEnum { WithFocus, Always }
    public enum CheckEnum { None, Checked, Unchecked }
    /// <summary>
    /// Like the other enumerations here, this holds fewer values than the library's, which also has
    /// bottom and general alignments, so the numbers behind these names need not match the
    /// library's.
    /// </summary>
    public enum TextAlignEnum { LeftTop, LeftCenter, CenterTop, CenterCenter, RightTop, RightCenter }
    public enum ImageAlignEnum { CenterCenter, RightTop }
    public enum DrawModeEnum { Normal, OwnerDraw }
    public enum AggregateEnum { Sum }
    public enum SubtotalPositionEnum { AboveData, BelowData }
    public enum HitTestTypeEnum { None, Cell, ColumnHeader, RowHeader, ColumnResize }
    public enum GridChangedTypeEnum { LayoutChanged, RepaintGrid }

    [Flags]
    public enum EditFlags
    {
        None = 0, AlwaysKeepEditor = 1, AutoSearch = 2, CycleOnDoubleClick = 4, DelayedCommit = 8, EditOnEnterKey = 16,
        EditOnF2Key = 32, EditOnKeyPress = 64, EditOnRequest = 128, ExitOnLeftRightKeys = 256, KeepEditorOnCursorMove = 512,
        KeepSelection = 1024, KeyboardCell = 2048, KeyboardFocus = 4096, MultiCheck = 8192, UseNumericEditor = 16384
    }

    [Flags]
    public enum DrawCellFlags { Background = 1, Border = 2, Content = 4 }

    [Flags]
    public enum ScrollFlags { None = 0, AlwaysVisible = 1, DelayedScroll = 2, ScrollByRowColumn = 4 }

    [Flags]
    public enum SortFlags { None = 0, Ascending = 1, Descending = 2 }
}

namespace C1.Win.C1FlexGrid.Util.BaseControls
{
    public enum BorderStyleEnum { None, FixedSingle, XpThemes }
}
