using C1.Win.C1FlexGrid;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls
{
    /// <summary>
    /// FlexGrid を分割する機能を提供します。
    /// </summary>
    public class FlexFreezeBottom : Panel
    {
        /// <summary>
        /// 分割された下段として使用される C1FlexGrid。
        /// </summary>
        private C1FlexGrid _gridBottom;

        /// <summary>
        /// 分割の元になる C1FlexGrid。
        /// </summary>
        private C1FlexGrid _gridMain;

        /// <summary>
        /// Row count to pin. Zero or negative leaves no row to pin, and UpdateBounds then hides the
        /// panel.
        /// </summary>
        private int _lines;

        /// <summary>
        /// 分割される行数。
        /// </summary>
        private int Lines
        {
            get { return _lines; }
            set { _lines = value; } 
        }

        /// <summary>
        /// FlexFreezeBottom クラスのインスタンスを生成します。
        /// </summary>
        /// <param name="main">分割の元になる C1FlexGrid。</param>
        /// <param name="rows">分割される行数。</param>
        public FlexFreezeBottom(C1FlexGrid main, int rows)
        {
            _gridMain = main;
            Lines = rows;

            // The lower grid reads the same data through DataSource and has no scroll bars. It is
            // always kept scrolled to its last rows, so it shows only the pinned rows.
            _gridBottom = new C1FlexGrid();
            _gridBottom.HighLight = main.HighLight;
            _gridBottom.ScrollBars = ScrollBars.None;     // スクロールバーを付けない。
            _gridBottom.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
            _gridBottom.DrawMode = DrawModeEnum.OwnerDraw;
            _gridBottom.SetupEditor += new RowColEventHandler(gridBottom_SetupEditor);
            _gridBottom.AfterScroll += new RangeEventHandler(gridBottom_AfterScroll);
            _gridBottom.GridChanged += new GridChangedEventHandler(grid_GridChanged);
            Controls.Add(_gridBottom);

            _gridBottom.DataSource = main;  // データソースを関連付ける。

            // As a child of main, the panel's Bounds are in main's client coordinates.
            // UpdateBounds relies on this when it places the panel using main's ClientRectangle.
            main.Controls.Add(this);            // FlexFreezeBottom を main の子コントロールになるように設定する。
            main.Resize += new EventHandler(gridMain_Resize);
            // Showing or hiding main reruns the same layout as a resize.
            main.VisibleChanged += new EventHandler(gridMain_Resize);
            main.AfterScroll += new RangeEventHandler(gridMain_AfterScroll);
            main.SelChange += new EventHandler(gridMain_SelChange);
            main.GridChanged += new GridChangedEventHandler(grid_GridChanged);

            UpdateBounds();
        }

        /// <summary>
        /// FlexFreezeBottom でフリーズする行を決定します。
        /// </summary>
        private void UpdateBounds()
        {
            RowCollection rows = _gridMain.Rows;

            int end = rows.Count - 1;    // 最終行の位置を求める。
            int first = end - Lines + 1; // フリーズする最初の行の位置を求める。

            // The pinned block never includes the fixed header rows.
            if (first <= rows.Fixed)            
                first = rows.Fixed;     // 固定行の先頭以前はフリーズしない。

            if (first <= end)
                Visible = true;
            else
            {   // フリーズする行数がない場合は、FlexFreezeBottom を非表示にする。
                Visible = false;
                return;
            }

            // this.Bounds に相当するクライアント領域の矩形を求める。
            Rectangle rect = _gridMain.ClientRectangle;
            // If the last row already ends inside the visible area, every row fits and nothing
            // needs pinning.
            if (rows[end].Bottom <= rect.Bottom)
            {   // フリーズする行数がない場合は、FlexFreezeBottom を非表示にする。
                Visible = false;
                return;
            }
            // The height spans rows first through end in main's layout, and the panel is placed
            // against the bottom edge of main's client area.
            int height = rows[end].Bottom - rows[first].Top;
            rect.Y = rect.Bottom - height;
            rect.Height = height;
            this.Bounds = rect;

            // The lower grid is moved up by the height of its fixed and frozen rows and made that
            // much taller. Those header rows then sit above the panel and are clipped, leaving
            // only scrolling rows visible. Example: offset 20 and panel height 40 give the grid Y
            // -20 and height 60.
            int scroll = rows.Fixed + rows.Frozen;  // スクロールが開始した位置。
            rect = this.ClientRectangle;    // フリーズする前の C1FlexGrid の表示位置に戻す。
            int offset = rows[scroll].Top;
            rect.Y -= offset;
            rect.Height += offset;

            _gridBottom.Bounds = rect;

            SynchronizeScrollPosition(false);  // フリーズした時にスクロール位置を合わせる。
        }

        /// <summary>
        /// FlexFreezeBottom と元になる C1FlexGrid のスクロールを同期します。
        /// </summary>
        /// <param name="main">元になる C1FlexGrid のスクロール位置を維持する場合は true を、そうでない場合は false。</param>
        private void SynchronizeScrollPosition(bool main)
        {
            Point p;

            // When true, the horizontal position the user set on the lower grid is pushed to main,
            // while main keeps its own vertical position.
            if (main)
            {   // C1FlexGrid のスクロール位置を維持する場合
                p = _gridBottom.ScrollPosition;
                p.Y = _gridMain.ScrollPosition.Y;
                _gridMain.ScrollPosition = p;
            }
            // The lower grid always takes main's horizontal position so the columns line up. Its
            // vertical position is set far past the end so it stays at its last rows.
            p = _gridMain.ScrollPosition;
            p.Y = -64000;   // 最下段までスクロールさせる。
            _gridBottom.ScrollPosition = p;

            _gridMain.Update(); // 再描画
            _gridBottom.Update();
        }

        /// <summary>
        /// FlexFreezeBottom の背景色を再描画で正しく反映されるようにします。
        /// 上段の C1FlexGrid でスクロールしない部分がある場合、背景色が反映されないのでその対策をします。
        /// </summary>
        /// <param name="sender">イベント ソース。</param>
        /// <param name="e">イベントデータを格納している C1.Win.C1FlexGrid.OwnerDrawCellEventArgs。</param>
        private void OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            if (e.Style.BackColor == _gridBottom.Styles.Normal.BackColor)
            {
                e.Graphics.FillRectangle(Brushes.Beige, e.Bounds);
                e.DrawCell(DrawCellFlags.Border | DrawCellFlags.Content);
            }
        }

        /// <summary>
        /// フォーカスが無い場合でもセルをクリックしたときに背景色が塗りつぶせるようにします。
        /// 上段の C1FlexGrid でスクロールしない部分がある場合、背景色が反映されないのでその対策をします。
        /// </summary>
        /// <param name="sender">イベント ソース。</param>
        /// <param name="e">イベントデータを格納している C1.Win.C1FlexGrid.RowColEventArgs。</param>
        private void gridBottom_SetupEditor(object sender, RowColEventArgs e)
        {
            // エディタの背景色を無理やりフリーズペインの背景色と同じにする。
            _gridBottom.BackColor = Color.Beige;
        }

        /// <summary>
        /// 元になる C1FlexGrid のサイズや表示状態が変化したときにフリーズする行を決定し直します。
        /// </summary>
        /// <param name="sender">イベント ソース。</param>
        /// <param name="e">イベント データを格納している EventArgs。</param>
        private void gridMain_Resize(object sender, EventArgs e)
        {
            UpdateBounds();
        }

        /// <summary>
        /// C1FlexGrid がクリックされてスクロールしたときにスクロール位置を合わせます。
        /// </summary>
        /// <param name="sender">C1FlexGrid のインスタンス。</param>
        /// <param name="e">C1.Win.C1FlexGrid.RangeEventArgs のインスタンス。</param>
        private void gridMain_AfterScroll(object sender, RangeEventArgs e)
        {
            SynchronizeScrollPosition(false);
        }

        /// <summary>
        /// 下段の C1FlexGrid がスクロールしたときに上段の C1FlexGrid にスクロールを合わせます。
        /// </summary>
        /// <param name="sender">C1FlexGrid のインスタンス。</param>
        /// <param name="e">C1.Win.C1FlexGrid.RangeEventArgs のインスタンス。</param>
        private void gridBottom_AfterScroll(object sender, RangeEventArgs e)
        {
            // Without focus, this scroll came from synchronizing rather than from the user, so the
            // grids are only realigned.
            if (!_gridBottom.Focused)
            {
                SynchronizeScrollPosition(true);
                return;
            }

            // スクロールにより FlexFreezeBottom に行（セル）がかぶらないようにする。
            int index = Math.Min(_gridBottom.Row, _gridBottom.RowSel);
            if (_gridMain.Rows[index].Bottom + _gridMain.ScrollPosition.Y >= Top)
            {   // 選択行が FlexFreezeBottom にかぶる場合
                // While the mouse is captured, as in a drag selection, focus stays on the lower
                // grid.
                if (!_gridBottom.Capture)    // マウスキャプチャされていない場合
                    _gridMain.Focus();
                _gridMain.TopRow = _gridMain.Row;
            }

            // 処理後にスクロール位置を合わせる。
            SynchronizeScrollPosition(true);
        }

        /// <summary>
        /// C1FlexGrid で行が選択されたときに下段の C1FlexGrid にかぶらないようにスクロールします。
        /// </summary>
        /// <param name="sender">C1FlexGrid のインスタンス。</param>
        /// <param name="e">EventArgs のインスタンス。</param>
        private void gridMain_SelChange(object sender, EventArgs e)
        {
            // Only selection moves made in main are handled here. Moves on the lower grid arrive
            // through gridBottom_AfterScroll.
            if (!_gridMain.Focused)
                return;

            // スクロールにより FlexFreezeBottom の上段にセルがかぶらないようにする。
            int index = Math.Max(_gridMain.Row, _gridMain.RowSel);
            if (_gridMain.Rows[index].Bottom + _gridMain.ScrollPosition.Y <= Top)
                // スクロールして隠れないようなら何もしない。
                return;

            // TopRow is compared before and after a one-row step. An unchanged value means main
            // cannot scroll further, so focus moves to the lower grid unless the mouse is
            // captured.
            int loc = _gridMain.TopRow;
            _gridMain.TopRow = _gridMain.TopRow + 1;
            if (loc == _gridMain.TopRow && !_gridMain.Capture)    // マウスキャプチャされていない場合
            {   // これ以上スクロールできない場合は下段にフォーカスを移す。

                _gridBottom.Focus();
            }
        }

        /// <summary>
        /// C1FlexGrid のレイアウトが変化した時に、再描画で正しく反映されるようにします。
        /// </summary>
        /// <param name="sender">イベント ソース。</param>
        /// <param name="e">イベントデータを格納している C1.Win.C1FlexGrid.GridChangedEventArgs。</param>
        private void grid_GridChanged(object sender, GridChangedEventArgs e)
        {
            // Both grids report here, so a layout change on either one re-places the panel.
            GridChangedTypeEnum type = e.GridChangedType;
            if (type == GridChangedTypeEnum.LayoutChanged || type == GridChangedTypeEnum.RepaintGrid)
                // レイアウトが変化したら、UpdateBounds() しないと FlexFreezeBottom が追尾しない。
                UpdateBounds();
        }

        #region Visual Studio コンポーネント デザイナで生成されたコード

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を、破棄しない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
