/*
 * Builds a panel of C1FlexGrid tables stacked vertically, one per grid number found in the display
 * model, each with a header row of item names and a single value row beneath it. The constructor
 * creates the grids and header cells from the model's items. Update then writes each item's value
 * into the value row by the same grid number and column, re-fits the columns and calls
 * SetGridSize. SetGridSize resizes the panel and gives every grid the width of the widest one.
 * Grid numbers with no items leave null slots in GridList, and every method skips them.
 */
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor;
using C1.Win.C1FlexGrid;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.OperationMonitor
{
    /// <summary>
    /// 複数の C1FlexGrid を縦に並べて表示形式
    /// </summary>
    class GridListPanel : Panel
    {
        #region プロパティ
        /// <summary>
        /// サブ画面用のスクロールバーの高さ. (borderl含む)
        /// </summary>
        public const int SCROLL_BAR_HEIGHT = 20;

        /// <summary>
        /// Indexed by grid number; holds null at any number that no item used.
        /// </summary>
        private List<C1FlexGrid> GridList { get; set; }
        #endregion

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// デザインタイム用のコンストラクタ.
        /// データ挿入用のデザイン画面で使用する以外は通常使用しない.
        /// </summary>
        internal GridListPanel()
        {
        }

        /// <summary>
        /// 引数でGridの数や情報を指定して生成する
        /// </summary>
        /// <param name="gridModel"></param>
        internal GridListPanel(Forms.OperationMonitor.MonitorDispModel gridModel)
        {
            GridList = new List<C1FlexGrid>();

            List<C1FlexGrid> tmpGrids = new List<C1FlexGrid>();

            // インデックス初期化
            int Idx = 0;

            foreach (var item in gridModel.Info)
            {
                // GridNoは-1の場合は配置不要のため除外
                if (item.GridNo >= 0)
                {
                    // Gridインデックス算出
                    Idx = item.GridNo;

                    // Gridインデックスのオーバー分の配列拡張
                    if (tmpGrids.Count <= Idx)
                    {
                        // Pads with nulls up to the needed index, e.g. with 1 slot and GridNo 3 it
                        // adds 3 nulls, so the count becomes 4 and index 3 exists.
                        tmpGrids.AddRange(new C1FlexGrid[Idx - tmpGrids.Count + 1]);
                    }

                    C1FlexGrid target = tmpGrids[Idx];

                    // Gridの新規作成
                    if (target == null)
                    {
                        target = CreateGrid();
                        // Overrides CreateGrid's layout: no fixed column, so item columns start at
                        // 0, and two rows, row 0 for headers and row 1 for the values SetData
                        // writes.
                        target.Cols.Count = 1;
                        target.Cols.Fixed = 0;
                        target.Rows.Count = 2;
                        target.Rows.Fixed = 1;
                        // Places grid N at N times one grid height (two rows plus 4); with a row
                        // height of 20, grid 2 sits at y = (40 + 4) * 2 = 88.
                        target.Location = new Point(0, (target.Rows[0].HeightDisplay * 2 + 4) * Idx);
                    }

                    // Gridの列追加
                    if (item.Col + 1 > target.Cols.Count)
                    {
                        // Grows the column count to reach the item's column; columns skipped over
                        // get no header and are hidden later.
                        target.Cols.Count = item.Col + 1;
                    }

                    // ヘッダ情報設定
                    if (item.Col >= 0)
                    {
                        // Reached only for Col >= 0; an item with a negative Col still makes its
                        // grid exist but adds no header.
                        target.Rows[0][item.Col] = item.Name;
                        target.Cols[item.Col].TextAlign = TextAlignEnum.CenterCenter;
                        target.AutoSizeCols();
                    }

                    // 配列格納
                    tmpGrids[Idx] = target;
                }
            }

            // Runs after all items are placed, so any column still lacking a header name, such as
            // one skipped by a larger Col, is hidden.
            tmpGrids.ForEach(a =>
            {
                if (a == null) return;
                for (int i = 0; i < a.Cols.Count; i++)
                {
                    if (string.IsNullOrEmpty((string)a.Rows[0][i]))
                    {
                        a.Cols[i].Visible = false;
                    }
                }
            });

            // 画面に追加.
            GridList.AddRange(tmpGrids);
        }

        /// <summary>
        /// グリッドのサイズ変更
        /// </summary>
        /// <param name="parentWidth"></param>
        public void SetGridSize(int parentWidth)
        {
            // Returns early because Max below throws on an empty sequence.
            if (GridList.Count <= 0)
            {
                return;
            }

            // Panel height is the sum of every grid's row heights plus 4 each; null slots count as
            // 0.
            var sum = GridList.ConvertAll(a =>
            {
                if (a == null) return 0;
                int height = 0;
                foreach (Row row in a.Rows)
                {
                    height += row.HeightDisplay;
                }
                return height + 4;
            }).Sum();

            // Adds SCROLL_BAR_HEIGHT so a horizontal scrollbar fits below the last grid.
            Size = new Size(parentWidth, sum + SCROLL_BAR_HEIGHT);

            int gridWidthMax = GridList.ConvertAll(a =>
            {
                if (a == null) return 0;
                int width = 0;
                foreach (Column col in a.Cols)
                {
                    width += col.WidthDisplay;
                }
                return width;
            })
            .Max();

            // Scrolling is switched on only when the widest grid overflows the panel width.
            if (gridWidthMax > this.Width)
            {
                AutoScroll = true;
            }

            GridList.ForEach(a =>
            {
                if (a == null) return;
                // Every grid gets the same width so columns line up; the height uses row 0's
                // height for all rows, e.g. 2 rows of 20 give 44.
                a.Size = new Size(gridWidthMax, a.Rows[0].HeightDisplay * a.Rows.Count + 4);
            });
        }

        /// <summary>
        /// データ表示更新
        /// </summary>
        /// <param name="gridModel"></param>
        public void Update(Forms.OperationMonitor.MonitorDispModel gridModel)
        {
            // データ設定
            gridModel.Info.ForEach(SetData);

            // 表示更新
            GridList.ForEach(a => { if (a != null) a.AutoSizeCols(); });
            // Re-runs the layout at the current width, since AutoSizeCols may have widened columns
            // for the new values.
            SetGridSize(Size.Width);
        }

        /// <summary>
        /// 表示用Gridの生成
        /// </summary>
        /// <returns></returns>
        private C1FlexGrid CreateGrid()
        {
            // C1FlexGrid初期設定
            C1FlexGrid g = new C1FlexGrid();

            g.Visible = true;
            g.Font = new Font(Properties.Resources.MonitorClassicForm_003, int.Parse(Properties.Resources.MonitorClassicForm_004), FontStyle.Regular);
            g.Cols.Count = 1;
            g.Cols.Fixed = 1;
            g.Rows.Count = 1;
            g.Rows.Fixed = 1;
            // Setting Parent adds the grid to this panel's Controls, so no separate Controls.Add
            // is needed.
            g.Parent = this;
            g.AllowEditing = false;
            g.AllowResizing = AllowResizingEnum.None;
            g.AllowSorting = AllowSortingEnum.None;
            g.AllowDragging = AllowDraggingEnum.None;
            g.AllowAddNew = false;
            g.AllowDelete = false;
            g.AllowFiltering = false;
            g.AllowFreezing = AllowFreezingEnum.None;
            g.AllowMerging = AllowMergingEnum.None;
            g.AllowMergingFixed = AllowMergingEnum.None;
            g.HighLight = HighLightEnum.Never;
            g.ScrollBars = ScrollBars.Vertical;
            g.Rows[0].TextAlign = TextAlignEnum.CenterCenter;
            g.Cols[0].TextAlign = TextAlignEnum.CenterCenter;
            g.AutoResize = true;

            return g;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// データを設定する.
        /// </summary>
        /// <param name="info"></param>
        private void SetData(Forms.OperationMonitor.GridDispInfo info)
        {
            // GridNoが 0以上 且つ 管理情報.Gridの数を超えていない事
            if (info.GridNo < 0) return;
            // Skips items whose grid number is past the grids built by the constructor.
            if (info.GridNo >= GridList.Count) return;

            C1FlexGrid target = GridList[info.GridNo];

            if (target == null) return;
            if (info.Col < 0) return;

            // IsAlways wins; otherwise a non-blank Value is shown as is, and null, empty or
            // whitespace-only text such as "  " shows NO_VALUE.
            string value = Consts.NO_VALUE;

            if (info.IsAlways)
            {
                value = Consts.ALWAYS_DISP_VALUE;

            }
            else if (!string.IsNullOrEmpty(info.Value))
            {
                value = string.IsNullOrEmpty(info.Value.Trim()) ? Consts.NO_VALUE : info.Value;
            }

            // C1FlexGridにデータを設定
            target.Rows[1][info.Col + target.Cols.Fixed] = value;
        }
    }
}
