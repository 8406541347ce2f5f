/*
 * A docked child form shows monitored series in a C1FlexGrid, with one row per series and one
 * column per time point of the shared spread data. Callers first pass the data and threshold items
 * through Initialize, add or remove series rows, and then call the update methods. Those methods
 * take the form lock and then the data lock, and they append columns or page them in from either
 * side. A mouse press and its release toggle a Selected cell flag over single cells, rows, columns
 * or the whole grid, and selItemList tracks the series that have selected cells so that
 * GetSelectCol and GetSelectCellData can report them. Threshold highlighting is evaluated again
 * for the affected columns whenever rows or columns are added.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Common;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Graph;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
    /// <summary>
    /// 一覧画面表示用クラス
    /// </summary>
    public class ChildFormSpreadSheet : Form, ISpreadForm, ITips
    {
        /// <summary>
        /// 蛍光列ハイライト格納用オブジェクト
        /// </summary>
        private IEnumerable<MonitorThresholdItem> thresholdItems = null;

        /// <summary>
        /// ロックオブジェクト
        /// </summary>
        private readonly object lockObject = new object();

        /// <summary>
        /// スプレッドデータ
        /// </summary>
        private SpreadData spreadData;
        
        /// <summary>
        /// 各監視データ行情報格納用辞書
        /// </summary>
        private Dictionary<Selvaro.Framework.MaintenanceTool.MtNetLibrary.Graph.Series, C1.Win.C1FlexGrid.Row> MonitorRowDictionary = new Dictionary<Selvaro.Framework.MaintenanceTool.MtNetLibrary.Graph.Series, C1.Win.C1FlexGrid.Row>();
        /// <summary>
        /// 選択されたアイテムリスト
        /// </summary>
        private List<Selvaro.Framework.MaintenanceTool.MtNetLibrary.Graph.Series> selItemList = new List<Selvaro.Framework.MaintenanceTool.MtNetLibrary.Graph.Series>();
        /// <summary>
        /// FlexGrid
        /// </summary>
        private C1FlexGrid C1FlexGrid1;
        /// <summary>
        /// タイトルクリック判定
        /// </summary>
        private HitTestInfo htKeepInTitle;
        /// <summary>
        /// タイトルクリック選択状態
        /// </summary>
        private bool titleClickedState = false;
        /// <summary>
        /// フォント倍率
        /// </summary>
        private System.Nullable<float> _fontRatio;
        /// <summary>
        /// Designer component container, released by Dispose only when disposing is true.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1051:VisibleFieldsShouldBeCapitalized", Justification = "compatibility")]
        protected System.ComponentModel.IContainer components;

        /// <summary>
        /// コンストラクタ<br />
        /// デフォルトコンストラクタ
        /// </summary>
        public ChildFormSpreadSheet()
        {
            // InitializeComponent has to run first because it creates the grid that InitializeGrid
            // configures, and InitializeGrid then overrides the designer's two fixed rows with a
            // single header row.
            this.InitializeComponent();
            this.InitializeGrid();
            // The grid field is reassigned on Load, so handlers and methods use whatever instance
            // DpiSetting hands back from then on.
            this.Load += Form_Load;
            // A null ratio means AddMonitorRow, AddCol and the style helpers apply no font
            // scaling.
            _fontRatio = DpiSetting.GetFontRatio(this);
        }
        private void Form_Load(object sender, EventArgs e)
        {
            // From here on the field refers to the object returned by GetFlexGridStyle.
            this.C1FlexGrid1 = DpiSetting.GetFlexGridStyle(this, this.C1FlexGrid1);
        }
        /// <summary>
        /// Layoutイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void C1FlexGrid1_Layout(object sender, LayoutEventArgs e)
        {
            // This handler is wired to the form's own Layout event in InitializeComponent, so
            // every layout pass applies the borderless, fill-docked state again.
            this.FormBorderStyle = FormBorderStyle.None;
            this.Dock = DockStyle.Fill;
        }
        /// <summary>
        /// 一覧のヘッダーを初期化します
        /// </summary>
        private void InitializeGrid()
        {
            // 行と列を追加
            this.C1FlexGrid1.Rows.Count = 1;
            // Columns 0 and 1 are fixed label columns, holding "Attribute(Address)" and the series
            // name; throughout the file a data column c maps to data index c - 2.
            this.C1FlexGrid1.Cols.Count = 2;
            // Row 0 is the only fixed row and carries the time labels, so monitor rows start at
            // index 1.
            this.C1FlexGrid1.Rows.Fixed = 1;
            this.C1FlexGrid1.Cols.Fixed = 2;

            // 見出し部
            this.C1FlexGrid1[0, 0] = "";
            this.C1FlexGrid1[0, 1] = Resources.SpreadDateTimeTitle;

            // 全選択ボタン
            this.C1FlexGrid1.Styles.Add(@"AllSelect");
            // The image style marks cell (0,0); SetSelectedRowColState treats a press on this cell
            // as select-all.
            this.C1FlexGrid1.Styles[@"AllSelect"].BackgroundImage = Resources.AllSelect;
            this.C1FlexGrid1.Styles[@"AllSelect"].BackgroundImageLayout = ImageAlignEnum.RightTop;
            this.C1FlexGrid1.SetCellStyle(0, 0, @"AllSelect");
        }
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="spreadData">表示データ</param>
        /// <param name="thresholdItems">高輝度表示で使用する閾値アイテムリスト</param>
        public void Initialize(SpreadData spreadData, IEnumerable<MonitorThresholdItem> thresholdItems)
        {
            // The references are stored as given; the update methods and highlight evaluation read
            // spreadData, so Initialize must come before them.
            this.spreadData = spreadData;
            this.thresholdItems = thresholdItems;
        }
        /// <summary>
        /// 表示更新
        /// </summary>
        public void UpdateForm()
        {
            // Every public update takes lockObject before spreadData.DataLock; keeping this order
            // everywhere avoids two threads each holding one lock and waiting on the other.
            lock (this.lockObject)
            {
                lock (spreadData.DataLock)
                {
                    // Appends a column for each MonitorDTList entry beyond those already shown.
                    UpdateCol(true);
                }
            }
        }
        /// <summary>
        /// 表示更新（オンライン）
        /// </summary>
        public void UpdateOnlineForm()
        {
            lock (this.lockObject)
            {
                lock (spreadData.DataLock)
                {
                    // The online flag lets a selection that reaches the last column carry into the
                    // columns appended now.
                    UpdateCol(true, true);
                }
            }
        }
        /// <summary>
        /// 列情報再取得
        /// </summary>
        /// <param name="recCnt">取得件数</param>
        /// <param name="isNext">次へ or 前へ</param>
        public void UpdateCol(int recCnt, bool isNext)
        {
            lock (this.lockObject)
            {
                lock (spreadData.DataLock)
                {
                    this.C1FlexGrid1.BeginUpdate();

                    // 表示中の列を削除
                    int start = isNext ? 2 : (this.C1FlexGrid1.Cols.Count - recCnt);
                    // Paging forward drops recCnt columns from the left, starting at the first
                    // data column 2; paging back drops the last recCnt. For example, with
                    // Cols.Count 12 and recCnt 3, paging back removes columns 9 to 11.
                    this.C1FlexGrid1.Cols.RemoveRange(start, recCnt);

                    // Still inside both locks, the bool overload then fills the gap on the same
                    // side: appended at the end for next, inserted at the front for previous.
                    // spreadData must already hold the new range, because only the new columns are
                    // written.
                    this.C1FlexGrid1.EndUpdate();

                    // 表示更新
                    UpdateCol(isNext);
                }
            }
        }
        /// <summary>
        /// 列情報取得
        /// </summary>
        /// <param name="left">true:末尾にデータを追加</param>
        /// <param name="isOnline">true:オンライン表示</param>
        private void UpdateCol(bool left = true, bool isOnline = false)
        {
            // Repainting is suspended until the new columns are filled.
            this.C1FlexGrid1.BeginUpdate();

            // When appending, addix is the number of data columns already shown, which is also the
            // first data index still missing; for example, Cols.Count 7 gives 5.
            int addix = left ? this.C1FlexGrid1.Cols.Count - 2 : 0;
            // Appending fills up to the end of MonitorDTList. Inserting at the front fills as many
            // leading entries as are not covered by kept columns: with 10 entries and 7 data
            // columns left, indexes 0 to 2 are inserted and the kept columns line up with indexes
            // 3 to 9.
            int leftix = left ? this.spreadData.MonitorDTList.Count : this.spreadData.MonitorDTList.Count - (this.C1FlexGrid1.Cols.Count - 2);
            // startCol is the first data index and count is the exclusive end data index, not a
            // column count.
            AddCol(addix, leftix, isOnline); // 日付
            this.C1FlexGrid1.EndUpdate();
        }
        /// <summary>
        /// 監視行情報追加
        /// </summary>
        /// <param name="series">追加する監視</param>
        private void AddMonitorRow(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Graph.Series series)
        {
            // Rows are stored as Row objects, and lookups read Row.Index at call time, so later
            // lookups follow the row when rows above it are removed.
            Row r = this.C1FlexGrid1.Rows.Add();
            this.MonitorRowDictionary[series] = r;
            // Column 0 combines the series attribute and address; GetConvInfo and the selection
            // code look the series up again from the row index.
            r[0] = string.Format(@"{0}({1})", series.Attribute, series.Address);
            r[1] = series.Name;

            int i = 2;
            foreach (var val in series.Data)
            {
                // Values beyond the current column count are not shown now; AddCol writes them
                // when their columns arrive.
                if (i >= this.C1FlexGrid1.Cols.Count)
                {
                    break;
                }
                // A null value becomes an empty cell.
                r[i] = (val ?? "").ToString();
                // Each filled cell starts without the Selected flag.
                SetNormalStyle(r.Index, i);
                i++;
            }

            // The ratio is applied to the whole new row (column -1).
            if (_fontRatio.HasValue)
            {
                DpiSetting.SetFlexGridCellStyle(
                    this, this.C1FlexGrid1, (float)_fontRatio, r.Index, -1);
            }

            // Highlighting is evaluated again over all data columns, not only the new row.
            this.UpdateHighlight();
        }
        /// <summary>
        /// 日付追加
        /// </summary>
        /// <param name="startCol">開始位置</param>
        /// <param name="count">追加件数</param>
        /// <param name="isOnline">true:オンライン表示</param>
        private void AddCol(int startCol, int count, bool isOnline = false)
        {
            // 列を追加
            this.C1FlexGrid1.Cols.InsertRange(startCol + 2, count - startCol);

            // 監視
            for (int i = startCol; i < count; i++)
            {
                // Data index i lands in grid column i + 2.
                Column col = this.C1FlexGrid1.Cols[i + 2];
                this.SetColStyle(col);
                // The header cell takes the label of the matching MonitorDTList entry.
                col[0] = this.spreadData.MonitorDTList[i].ColumnLabel;

                foreach (var pair in this.MonitorRowDictionary)
                {
                    // A series shorter than the label list leaves its cell blank for this column.
                    var val = pair.Key.Data.Count() > i ? pair.Key.Data.ElementAt(i) : null;
                    Row row = this.MonitorRowDictionary[pair.Key];
                    row[col.Index] = (val ?? "").ToString();
                    // In online mode a cell inherits Selected from its left neighbour. If a row
                    // has columns 5 to 9 selected and column 10 is appended, column 10 becomes
                    // selected too; otherwise the new cell starts unselected.
                    if (col.Index > 2 && this.GetCellStyle(row.Index, col.Index - 1) && isOnline)
                    {
                        this.SetSelctedStyle(row.Index, col.Index);
                    }
                    else
                    {
                        this.SetNormalStyle(row.Index, col.Index);
                    }
                }

                // The ratio is applied to the whole new column (row -1).
                if (_fontRatio.HasValue)
                {
                    DpiSetting.SetFlexGridCellStyle(
                        this, this.C1FlexGrid1, (float)_fontRatio, -1, col.Index);
                }
            }

            // The end argument is exclusive: data indexes startCol up to count-1 sit in columns
            // startCol+2 up to count+1.
            UpdateHighlight(startCol + 2, count + 2);
        }
        /// <summary>
        /// 追加
        /// </summary>
        public void AddItem(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Graph.Series series)
        {
            // Adding a series that already has a row does nothing.
            lock (this.lockObject)
            {
                // 存在チェック
                if (!this.MonitorRowDictionary.ContainsKey(series))
                {
                    this.AddMonitorRow(series);
                }
            }
        }
        /// <summary>
        /// 削除
        /// </summary>
        public void RemoveItem(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Graph.Series series)
        {
            lock (this.lockObject)
            {
                if (this.MonitorRowDictionary.ContainsKey(series))
                {
                    Row row = this.MonitorRowDictionary[series];
                    // The row, its dictionary entry and any selection entry are dropped together,
                    // so later lookups by row index cannot find the removed series.
                    this.C1FlexGrid1.Rows.Remove(row);

                    this.MonitorRowDictionary.Remove(series);
                    this.selItemList.Remove(series);
                }
            }
        }
        /// <summary>
        /// 列に対してスタイルを設定する
        /// </summary>
        /// <param name="col">カラム</param>
        private void SetColStyle(C1.Win.C1FlexGrid.Column col)
        {
            // Data columns can be resized but not dragged, edited or sorted.
            col.AllowDragging = false;
            col.AllowEditing = false;
            col.AllowResizing = true;
            col.AllowSorting = false;
            col.Format = "yyyy/MM/dd HH:mm:ss";
            col.TextAlignFixed = TextAlignEnum.CenterCenter;
            col.TextAlign = TextAlignEnum.CenterCenter;
            // New columns start at width 80; once the user resizes any data column,
            // AfterResizeColumn gives every data column that width.
            col.Width = 80;
        }
        /// <summary>
        /// サイズ変更後イベント
        /// </summary>
        private void C1FlexGrid1_AfterResizeColumn(object sender, RowColEventArgs e)
        {
            // 日付は操作禁止
            if (e.Col < 2)
            {
                // Resizing a label column does not affect the data columns.
                return;
            }

            // サイズ未調整
            this.C1FlexGrid1.BeginUpdate();

            // 変更された幅をそのまま日付に適用する
            int width = this.C1FlexGrid1.Cols[e.Col].Width;
            // Every data column gets the resized column's width, so data columns share one width.
            for (int i = 2; i < this.C1FlexGrid1.Cols.Count; i++) // 0 - 1 は日付なので除外
            {
                this.C1FlexGrid1.Cols[i].Width = width;
            }

            // サイズ調整完了
            this.C1FlexGrid1.EndUpdate();
        }
        /// <summary>
        /// マウスダウンイベント
        /// </summary>
        private void C1FlexGrid1_MouseDown(object sender, MouseEventArgs e)
        {
            C1FlexGrid fg = (C1FlexGrid)sender;
            // The press position is kept as the anchor of the range that MouseUp completes.
            this.htKeepInTitle = fg.HitTest(e.X, e.Y);
            // On press, the anchor range is just the pressed cell, row or column. The result is
            // true when that range was selected and false when it was cleared or nothing applied,
            // and MouseUp repeats the same action.
            this.titleClickedState = SetSelectedRowColState(this.htKeepInTitle);
        }
        /// <summary>
        /// マウスアップイベント
        /// </summary>
        private void C1FlexGrid1_MouseUp(object sender, MouseEventArgs e)
        {
            C1FlexGrid fg = (C1FlexGrid)sender;
            // The return value is ignored here; the range from the anchor to the release point
            // gets the same select or clear action as the press.
            this.SetSelectedRowColState(fg.HitTest(e.X, e.Y), true);
        }
        /// <summary>
        /// 選択状態設定
        /// </summary>
        private bool SetSelectedRowColState(HitTestInfo ht_up, bool titleclicked = false)
        {
            // 開始位置取得
            if (ht_up.Type == HitTestTypeEnum.None || this.htKeepInTitle.Type == HitTestTypeEnum.None)
            {
                // Presses or releases outside the grid's cells do nothing.
                return false;
            }
            int fromRowIdx = 0;
            int endRowIdx = 0;
            int fromColIdx = 0;
            int endColIdx = 0;
            // Pressing and releasing on cell (0,0) selects or clears every monitor row across
            // every data column.
            if (ht_up.Row == 0 && this.htKeepInTitle.Row == 0 && ht_up.Column == 0 && this.htKeepInTitle.Column == 0)
            {
                if (titleclicked)
                {
                    // On release, the select-all press has already acted, so the release does
                    // nothing.
                    return false;
                }
                fromRowIdx = 1;
                endRowIdx = this.C1FlexGrid1.Rows.Count - 1;
                fromColIdx = 2;
                endColIdx = this.C1FlexGrid1.Cols.Count - 1;
            }
            else if (ht_up.Type == HitTestTypeEnum.RowHeader && this.htKeepInTitle.Type == HitTestTypeEnum.RowHeader)
            {
                // 行ヘッダー
                if (ht_up.Row == 0 || this.htKeepInTitle.Row == 0 || ht_up.Column == 1 || this.htKeepInTitle.Column == 1)
                {
                    // Only row-header presses in column 0 below the header select whole rows; the
                    // name column 1 is excluded.
                    return false;
                }
                // The row range is ordered so a drag upward works as well as one downward, for
                // example anchor row 5 and release row 2 giving rows 2 to 5.
                fromRowIdx = ht_up.Row < this.htKeepInTitle.Row ? ht_up.Row : this.htKeepInTitle.Row;
                endRowIdx = ht_up.Row >= this.htKeepInTitle.Row ? ht_up.Row : this.htKeepInTitle.Row;
                fromColIdx = 2;
                endColIdx = this.C1FlexGrid1.Cols.Count - 1;
            }
            else if (ht_up.Type == HitTestTypeEnum.ColumnHeader && this.htKeepInTitle.Type == HitTestTypeEnum.ColumnHeader)
            {
                // 列ヘッダー
                if (ht_up.Column < 2 || this.htKeepInTitle.Column < 2)
                {
                    // Column headers of the label columns do not select.
                    return false;
                }
                fromRowIdx = 1;
                endRowIdx = this.C1FlexGrid1.Rows.Count - 1;
                fromColIdx = ht_up.Column < this.htKeepInTitle.Column ? ht_up.Column : this.htKeepInTitle.Column;
                endColIdx = ht_up.Column >= this.htKeepInTitle.Column ? ht_up.Column : this.htKeepInTitle.Column;
            }
            else
            {
                // A rectangle drag needs both ends on data cells; mixed types, such as a press on
                // a column header and a release on a cell, fall here and do nothing.
                if (ht_up.Row < 1 || this.htKeepInTitle.Row < 1 || ht_up.Column < 2 || this.htKeepInTitle.Column < 2)
                {
                    return false;
                }
                fromRowIdx = ht_up.Row < this.htKeepInTitle.Row ? ht_up.Row : this.htKeepInTitle.Row;
                endRowIdx = ht_up.Row >= this.htKeepInTitle.Row ? ht_up.Row : this.htKeepInTitle.Row;
                fromColIdx = ht_up.Column < this.htKeepInTitle.Column ? ht_up.Column : this.htKeepInTitle.Column;
                endColIdx = ht_up.Column >= this.htKeepInTitle.Column ? ht_up.Column : this.htKeepInTitle.Column;
            }

            // セル範囲が選択済みか判定
            bool isseld = titleclicked ? !titleClickedState : this.IsSelectedCells(fromRowIdx, endRowIdx, fromColIdx, endColIdx);

            // When there are no monitor rows the range is empty (1 to 0), and nothing changes.
            for (int rowidx = fromRowIdx; rowidx <= endRowIdx; rowidx++)
            {
                for (int colidx = fromColIdx; colidx <= endColIdx; colidx++)
                {
                    // 日付列など、背景色を変えない項目を含んでいてもエラーにならないようにする
                    if (rowidx >= 1 && colidx >= 2)
                    {
                        // When the whole range is already selected, the range is cleared;
                        // otherwise every cell in it is selected.
                        if (isseld)
                        {
                            // 選択済み
                            this.SetNormalStyle(rowidx, colidx);
                        }
                        else
                        {
                            this.SetSelctedStyle(rowidx, colidx);
                        }
                    }
                }

                // 見出しから、選択した監視の配列を作成する
                Selvaro.Framework.MaintenanceTool.MtNetLibrary.Graph.Series series = this.MonitorRowDictionary.First(x => x.Value.Index == rowidx).Key;
                // Selecting adds the series once. After select-all with no data columns, rows are
                // added even though no cell carries the flag.
                if (!isseld)
                {
                    if (!this.selItemList.Contains(series))
                    {
                        this.selItemList.Add(series);
                    }
                }
                else if (!CheckSelRowInColSelectSwitchCase(rowidx))
                {
                    // A series leaves the list only when no cell in its row is still selected.
                    this.selItemList.Remove(series);
                }
            }

            // True means the range was selected.
            return !isseld;
        }
        /// <summary>
        /// 選択時のスタイルを設定する
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="col">列</param>
        private void SetSelctedStyle(int row, int col)
        {
            // Only the Selected flag is added; highlight flags on the same cell are passed
            // separately.
            GridStyleSetting.AddCellStyle(this.C1FlexGrid1, row, col,
                GridStyleSetting.eCellStyle.Selected, null, this._fontRatio);
        }
        /// <summary>
        /// 通常時のスタイルを設定する
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="col">列</param>
        private void SetNormalStyle(int row, int col)
        {
            // Only the Selected flag is removed.
            GridStyleSetting.RemoveCellStyle(this.C1FlexGrid1, row, col,
                GridStyleSetting.eCellStyle.Selected, null);
        }
        /// <summary>
        /// セルのスタイルをチェック
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="col">列</param>
        private bool GetCellStyle(int row, int col)
        {
            var style = GridStyleSetting.GetCellStyle(
                this.C1FlexGrid1, row, col);
            // The style value is treated as flags, and only the Selected bit is tested.
            return (style & GridStyleSetting.eCellStyle.Selected) != 0;
        }
        /// <summary>
        /// セル範囲が選択済みか判定
        /// </summary>
        private bool IsSelectedCells(int row1, int row2, int col1, int col2)
        {
            // Header and label cells inside the range are skipped instead of counting as
            // unselected.
            for (int r = row1; r <= row2; r++)
            {
                for (int c = col1; c <= col2; c++)
                {
                    if ((r >= 1 && c >= 2) && (GetCellStyle(r, c) == false))
                    {
                        return false;
                    }
                }
            }
            // An empty range counts as selected, so the caller clears it.
            return true;
        }
        /// <summary>
        /// 行内に選択済みのセルがあるかチェック
        /// </summary>
        private bool CheckSelRowInColSelectSwitchCase(int row)
        {
            // Scans every data column of the row for the Selected flag.
            for (int colidx = 2; colidx < this.C1FlexGrid1.Cols.Count; colidx++)
            {
                if (GetCellStyle(row, colidx))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 列表示範囲取得
        /// </summary>
        /// <param name="minCol">列最小値</param>
        /// <param name="maxCol">列最大値</param>
        public bool GetSelectCol(out int minCol, out int maxCol)
        {
            // 0 means no selection found; this is safe because data columns start at 2.
            minCol = 0;
            maxCol = 0;
            foreach (var item in this.selItemList)
            {
                int row = this.MonitorRowDictionary[item].Index;
                for (int colidx = 2; colidx < C1FlexGrid1.Cols.Count; colidx++)
                {
                    if (GetCellStyle(row, colidx))
                    {
                        // For example, selected cells in columns 4 to 11 give minCol 4 and maxCol
                        // 11.
                        if (minCol > colidx || minCol == 0)
                        {
                            minCol = colidx;
                        }
                        if (maxCol < colidx)
                        {
                            maxCol = colidx;
                        }
                    }
                }
            }
            // True when the selection reaches the last data column; with Cols.Count 12 and maxCol
            // 11 it returns true. No selection gives false.
            return maxCol == (C1FlexGrid1.Cols.Count - 1);
        }
        /// <summary>
        /// 選択されたセルの時刻、監視項目を取得
        /// </summary>
        /// <returns>取得した項目情報</returns>
        public List<SelectCellData> GetSelectCellData(int minCol, int maxCol)
        {
            // Items follow the order in which series were added to selItemList, not the grid row
            // order.
            List<SelectCellData> items = new List<SelectCellData>();

            foreach (var item in this.selItemList)
            {
                // Series with GraphDisp false are left out even when they are selected.
                if (!item.GraphDisp)
                {
                    continue;
                }
                int row = this.MonitorRowDictionary[item].Index;
                // minCol and maxCol are usually the ones from GetSelectCol.
                if (this.CheckSelRowInColSelectSwitchCase(row))
                {
                    // Every column from minCol to maxCol is emitted for a row that has any
                    // selected cell, not only the selected cells. Data index is col - 2, and
                    // columns beyond the end of a series' data are left out.
                    for (int col = minCol; col <= maxCol; col++)
                    {
                        if (item.Data.Count() <= col - 2 || item.DataAsNumber.Count() <= col - 2)
                        {
                            continue;
                        }
                        int adr = item.Address;
                        string attr = item.Attribute;
                        string str = item.Name;
                        string tableAttr = item.TableAttr;
                        int tableNo = item.TableNo;
                        int itemNo = item.ItemNo;
                        // The time is the header label of that data index.
                        string time = this.spreadData.MonitorDTList[col - 2].ColumnLabel;
                        // The raw value and its numeric form are both taken at data index col - 2,
                        // which the length check above guarantees exists.
                        object value = item.Data.Skip(col - 2).First();
                        double valueNum = item.DataAsNumber.Skip(col - 2).First();
                        items.Add(new SelectCellData(adr, attr, str, tableAttr, tableNo, itemNo, time, value, valueNum));
                    }
                }
            }
            return items;
        }
        /// <summary>
        /// 選択されたセルの単位変換情報を取得
        /// </summary>
        /// <param name="sender">送信元コントロールオブジェクト</param>
        /// <param name="clientPt">クライアント座標</param>
        /// <param name="attribute">属性</param>
        /// <param name="tableNo">テーブル番号</param>
        /// <param name="itemNo">アイテム番号</param>
        /// <param name="unitKey">単位KEY</param>
        public bool GetConvInfo(Control sender, Point clientPt, ref string attribute, ref int tableNo, ref int itemNo, ref string unitKey)
        {
            // clientPt is tested against the grid, and sender is not used.
            HitTestInfo ht = this.C1FlexGrid1.HitTest(clientPt.X, clientPt.Y);
            // Only the name column of a monitor row gives conversion info.
            if (ht.Row > 0 && ht.Column == 1)
            {
                // 項目列
                var item = this.MonitorRowDictionary.First(x => x.Value.Index == ht.Row);

                // 単位情報取得
                int address = item.Key.Address;
                // Unit info is looked up by the series address.
                UnitAttribute unAttr = MainProcess.mtNetLibrary.UnitAttributeInfo[address];
                if (unAttr == null)
                {
                    // When it returns false, the ref arguments keep the caller's values.
                    return false;
                }

                // The table attribute, not the display attribute, is returned.
                attribute = item.Key.TableAttr;
                tableNo = item.Key.TableNo;
                itemNo = item.Key.ItemNo;
                unitKey = unAttr.GetUnitKey();
                return true;
            }
            return false;
        }
        /// <summary>
        /// 監視項目情報取得
        /// </summary>
        public IEnumerable<Selvaro.Framework.MaintenanceTool.MtNetLibrary.Graph.Series> GetDispItemData()
        {
            // The query is deferred, so it sorts by row position when the caller enumerates it,
            // outside the form lock.
            return this.MonitorRowDictionary.OrderBy(x => x.Value.Index).Select(x => x.Key);
        }
        /// <summary>
        /// ハイライト条件を更新する
        /// </summary>
        /// <param name="thresholdItems">設定リスト</param>
        /// <param name="startCol">開始位置</param>
        /// <param name="endCol">終了位置</param>
        public void AddHighlightCondition(IEnumerable<MonitorThresholdItem> thresholdItems, int startCol = 2, int endCol = -1)
        {
            // ハイライト条件を更新
            this.thresholdItems = thresholdItems;
            // The defaults re-evaluate every data column with the new items.
            this.UpdateHighlight(startCol, endCol);
        }
        /// <summary>
        /// ハイライト状態を更新する
        /// </summary>
        /// <param name="startCol">開始位置</param>
        /// <param name="endCol">終了位置</param>
        public void UpdateHighlight(int startCol = 2, int endCol = -1)
        {
            // endCol is exclusive, and -1 means up to the last column.
            if (endCol < 0)
            {
                endCol = this.C1FlexGrid1.Cols.Count;
            }

            // まず、対象列のハイライトはすべて解除する
            this.RemoveStyle(GridStyleSetting.eCellStyle.Highlight, startCol, endCol);

            // Null threshold items leave the range cleared of highlights.
            if (this.thresholdItems == null)
            {
                return;
            }

            foreach (MonitorThresholdItem setItem in this.thresholdItems)
            {
                // A threshold item applies to every series whose table attribute, table number and
                // item number match.
                foreach (Selvaro.Framework.MaintenanceTool.MtNetLibrary.Graph.Series series in this.MonitorRowDictionary.Keys.Where(
                    s => s.TableAttr == setItem.TableAttr && s.TableNo == setItem.TableNo && s.ItemNo == setItem.ItemNo))
                {
                    int row = this.MonitorRowDictionary[series].Index;

                    // Each data column is tested on its own at data index col - 2.
                    for (int col = startCol; col < endCol; col++)
                    {
                        Func<MonitorThresholdItem, IEnumerable<string>> func = item =>
                        {
                            // The data is fetched for this series' address, using the table and
                            // item numbers the threshold item asks for.
                            return this.spreadData.GetMonitorData(series.Address, item.TableNo, item.ItemNo, col - 2);
                        };
                        Func<Value, IEnumerable<string>> convFunc = null;
                        // The conversion lookup is supplied only for numeric comparisons, and it
                        // reads the conversion table and item numbers from the value passed in.
                        if (setItem.IsNumberComp)
                        {
                            convFunc = conv =>
                            {
                                return this.spreadData.GetMonitorData(series.Address, conv.ConvTblNo, conv.ConvItemNo, col - 2);
                            };
                        }
                        // IsMatch receives the unit info for the series address together with
                        // these lookups.
                        if (setItem.IsMatch(MainProcess.mtNetLibrary.UnitAttributeInfo[series.Address], func, convFunc))
                        {
                            // A match adds the Highlight flag with this item's colour, next to any
                            // Selected flag.
                            GridStyleSetting.AddCellStyle(C1FlexGrid1, row, col,
                                GridStyleSetting.eCellStyle.Highlight,
                                setItem.HighlightColor, this._fontRatio);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 指定した範囲から指定されたスタイルを削除する
        /// </summary>
        /// <param name="style">スタイル</param>
        /// <param name="startCol">開始位置</param>
        /// <param name="endCol">終了位置</param>
        private void RemoveStyle(GridStyleSetting.eCellStyle style, int startCol, int endCol)
        {
            foreach (Column column in this.C1FlexGrid1.Cols)
            {
                // The column range is half-open: startCol is included and endCol is excluded.
                if ((startCol <= column.Index) && (column.Index < endCol))
                {
                    foreach (Row row in this.C1FlexGrid1.Rows)
                    {
                        // Fixed header and label cells are not touched.
                        if (C1FlexGrid1.IsCellFixed(row.Index, column.Index) == false)
                        {
                            GridStyleSetting.RemoveCellStyle(
                                this.C1FlexGrid1, row.Index, column.Index, style, null);
                        }
                    }
                }
            }
        }

        #region 選択した単位
        /// <summary>
        /// Holds one selected cell's series identity, time label, raw value and numeric value, as
        /// built by GetSelectCellData.
        /// </summary>
        public class SelectCellData
        {
            /// <summary>
            /// アドレス
            /// </summary>
            public int Address { get; set; }
            /// <summary>
            /// 属性
            /// </summary>
            public string AttrStr { get; set; }
            /// <summary>
            /// アイテム名
            /// </summary>
            public string ItemStr { get; set; }
            /// <summary>
            /// テーブル属性
            /// </summary>
            public string TableAttr { get; set; }
            /// <summary>
            /// テーブル番号
            /// </summary>
            public int TableNo { get; set; }
            /// <summary>
            /// アイテム番号
            /// </summary>
            public int ItemNo { get; set; }
            /// <summary>
            /// 時刻
            /// </summary>
            public string TimeValue { get; set; }
            /// <summary>
            /// 各アイテムの値
            /// </summary>
            public object ItemValue { get; set; }
            /// <summary>
            /// 各アイテムの値(Double型数値)
            /// </summary>
            public double ItemValueNum { get; set; }
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public SelectCellData(int adr, string attr, string item, string tableAttr, int tableNo, int itemNo, string time, object value, double valueNum)
            {
                // The arguments are stored in the properties one to one.
                this.Address = adr;
                this.AttrStr = attr;
                this.ItemStr = item;
                this.TableAttr = tableAttr;
                this.TableNo = tableNo;
                this.ItemNo = itemNo;
                this.TimeValue = time;
                this.ItemValue = value;
                this.ItemValueNum = valueNum;
            }
        }
        #endregion 選択した単位

        /// <summary>
        /// 使用されている全てのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not from the finalizer path.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // The base form releases the grid and the other controls.
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        ///  コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChildFormSpreadSheet));
            this.C1FlexGrid1 = new C1.Win.C1FlexGrid.C1FlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.C1FlexGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // C1FlexGrid1
            // 
            this.C1FlexGrid1.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.C1FlexGrid1.AllowEditing = false;
            this.C1FlexGrid1.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.C1FlexGrid1.ColumnInfo = resources.GetString("C1FlexGrid1.ColumnInfo");
            this.C1FlexGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.C1FlexGrid1.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.C1FlexGrid1.Font = new System.Drawing.Font("Yu Gothic UI", 12F);
            this.C1FlexGrid1.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.C1FlexGrid1.Location = new System.Drawing.Point(0, 0);
            this.C1FlexGrid1.Name = "C1FlexGrid1";
            this.C1FlexGrid1.Rows.Count = 2;
            this.C1FlexGrid1.Rows.DefaultSize = 22;
            this.C1FlexGrid1.Rows.Fixed = 2;
            this.C1FlexGrid1.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.C1FlexGrid1.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.C1FlexGrid1.Size = new System.Drawing.Size(456, 417);
            this.C1FlexGrid1.StyleInfo = resources.GetString("C1FlexGrid1.StyleInfo");
            this.C1FlexGrid1.TabIndex = 1;
            this.C1FlexGrid1.UseCompatibleTextRendering = true;
            this.C1FlexGrid1.AfterResizeColumn += new C1.Win.C1FlexGrid.RowColEventHandler(this.C1FlexGrid1_AfterResizeColumn);
            this.C1FlexGrid1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.C1FlexGrid1_MouseDown);
            this.C1FlexGrid1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.C1FlexGrid1_MouseUp);
            // 
            // ChildFormSpreadSheet
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(456, 417);
            this.ControlBox = false;
            this.Controls.Add(this.C1FlexGrid1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChildFormSpreadSheet";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.C1FlexGrid1_Layout);
            ((System.ComponentModel.ISupportInitialize)(this.C1FlexGrid1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
