/*
 * Builds and keeps up to date one unit's monitor window. By the model's grid type it lays out one
 * of these: a control-device grid (IC and SV); stacked outdoor-unit strips (OC), or a transparent
 * panel of drawn text for classic units; two branch strips plus a balance table (BC); or sixteen
 * heat-balance panels (HB). OC, BC and HB also get a hidden calculated-value grid. The constructor
 * builds the grids and a map from header cells to table and item numbers. UpdateScreen writes
 * values, computes calculated columns and reapplies threshold highlights, and AdjustGridSize then
 * sizes the grids and the form. Three flags, shared by the Adjust methods and the SizeChanged
 * handler, decide whether the form may resize itself or must keep a size the user chose.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Common;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.OperationMonitor;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

using System.Security.Permissions;
#endregion Using Directives




namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
    /// <summary>
    /// ユニット画面
    /// </summary>
    internal class UnitChildForm : Form, IMonitorChildForm, ITips
    {
        #region Define

        /// <summary>フォントサイズ15(Large)</summary>
        private static readonly int largeFontEng = 15;
        /// <summary>フォントサイズ12(Medium)</summary>
        private static readonly int mediumFontEng = 12;
        /// <summary>フォントサイズ9(Small)</summary>
        private static readonly int smallFontEng = 9;

        /// <summary>クラシック機器表示フォントサイズ</summary>
        private static readonly int unitTypeFontSize = 15;
        /// <summary>クラシック機器表示フォントサイズ(英語)</summary>
        private static readonly int unitTypeFontSizeEng = 13;
        /// <summary>最大サイズ時画面横サイズ</summary>
        private static readonly float maxSizeWidth = 500;
        /// <summary>全体表示でない場合の最大表示行数</summary>
        private static readonly int spaceHeight = 10;
        /// <summary>グループ間スペース</summary>
        private static readonly int groupSpace = 1;
        /// <summary>熱バランスサイドパネル数</summary>
        private static readonly int heatBalanceSidePnlQty = 16;

        /// <summary>ユーザー操作によるサイズ変更</summary>
        private bool IsFormSizeChangedFromUser = false;

        /// <summary>フォントサイズ変更によるサイズ変更</summary>
        private bool IsFormSizeChangedFromFont = false;

        /// <summary>プロシージャ実行によるサイズ変更</summary>
        private bool IsFormSizeChangedFromProc = false;
        #endregion Define

        #region メンバ変数

        /// <summary>ユニット取得クラス</summary>
        private UnitAttribute flexUnitAttr;
        /// <summary>表示サイズ</summary>
        private EChildFormFontSize fontSizeType;
        /// <summary>フォント拡大率</summary>
        private float fontRatio;
        /// <summary> 軸合格判定表示の追加画面かどうか </summary>
        private bool isAll;
        /// <summary> グリッドリスト</summary>
        private List<C1FlexGrid> gridList;
        /// <summary> グリッドタイプ</summary>
        private MonitorDispModel.GridTypes gridType;
        /// <summary> グリッドモデル</summary>
        private MonitorDispModel gridModel;
        /// <summary> クラシック機器表示Panel</summary>
        private Panel classicPanel;
        /// <summary> クラシック機器Panel(トランザクション含む)</summary>
        private PictureBox classicMonValuePic;
        /// <summary> クラシック機器ユニット名Panel</summary>
        private PictureBox classicMonUnitNamePic;
        /// <summary> クラシック機器表示用Font</summary>
        private Font classicFont;
        /// <summary> クラシック機器表示用Panelサイズ(機器種別・トランザクション)</summary>
        private SizeF classicMonValueSize;
        /// <summary> クラシック機器表示用Panelサイズ(ユニット名)</summary>
        private SizeF classicMonUnitNameSize;
        /// <summary> クラシック機器表示用Font(ユニット名)</summary>
        private Font classicUnitTypeFont;
        /// <summary> ユニット名を拡大率で画面に調整</summary>
        private float unitNameShowMag;
        /// <summary> 計算値表示グリッド</summary>
        private C1FlexGrid calcGrid;
        /// <summary> コンポーネント</summary>
        private IContainer components;
        #endregion メンバ変数


        #region プロパティ
        /// <summary>
        /// グリッドリスト
        /// </summary>
        private List<C1FlexGrid> GridList
        {
            get { return this.gridList; }
            set { this.gridList = value; }
        }

        /// <summary>
        /// グリッドタイプ
        /// </summary>
        private MonitorDispModel.GridTypes GridType
        {
            get { return this.gridType; }
            set { this.gridType = value; }
        }

        /// <summary>
        /// グリッドモデル
        /// </summary>
        private MonitorDispModel GridModel
        {
            get { return this.gridModel; }
            set { this.gridModel = value; }
        }

        /// <summary>
        /// 軸合格判定表示の追加画面かどうか
        /// </summary>
        public bool IsAll
        {
            get { return this.isAll; }
            set { this.isAll = value; }
        }

        /// <summary>
        /// テーブル属性名
        /// </summary>
        public string TableAttribute
        {
            get
            {
                // With no unit attribute the name is returned as an empty string instead of
                // dereferencing null, so AddHighlightCondition can still compare against it.
                if (flexUnitAttr == null)
                {
                    return "";
                }
                return flexUnitAttr.TableAttributeName;
            }
        }
        #endregion プロパティ

        /// <summary>マウスホイールが回転された時に発生するイベント</summary>
        public event MouseWheelEventHandler MouseWheelEvent;

        /// <summary>
        /// マウスホイールが回転された時に発生するイベントを処理する
        /// イベントハンドラを代表するメソッド
        /// </summary>
        public delegate void MouseWheelEventHandler(object sender, MouseEventArgs e);



        /// <summary>
        /// Per grid, maps a cell position to the item it labels. X is the column and Y is the row,
        /// the same order GetConv_Info builds from a hit test. It is filled by the constructor and
        /// rebuilt by UpdateCellInfo.
        /// </summary>
        private Dictionary<C1FlexGrid, Dictionary<Point, cellInfo>> dicCellInfo = new Dictionary<C1FlexGrid, Dictionary<Point, cellInfo>>();
        /// <summary>
        /// Immutable record of what one cell stands for: the item label, the unit's table attribute
        /// name, and the conversion table and item numbers. GetConvInfo hands these out and
        /// AddHighlightCondition searches them.
        /// </summary>
        public class cellInfo
        {
            public string ItemLabel { get; private set; }
            public string Attribute { get; private set; }
            public int TableNo { get; private set; }
            public int ItemNo { get; private set; }

            public cellInfo(string lbl, string attr, int tblNo, int itemNo)
            {
                this.ItemLabel = lbl;
                this.Attribute = attr;
                this.TableNo = tblNo;
                this.ItemNo = itemNo;
            }
        }


        /// <summary>
        /// Each calculated item owns exactly one column. For IC that column is appended to the
        /// control-device grid itself; otherwise it goes into the separate calc grid. Below the
        /// header, row i holds the value for the i-th distinct unit address.
        /// </summary>
        private Dictionary<MonitorCalcItem, Column> calcCellInfo = new Dictionary<MonitorCalcItem, Column>();

        /// <summary>
        /// Threshold item mapped to the first cell it may highlight. The map is rebuilt by
        /// AddHighlightCondition and read by UpdateGridHighlight.
        /// </summary>
        private Dictionary<MonitorThresholdItem, ThresholdCellInfo> hlCellInfoInfo = new Dictionary<MonitorThresholdItem, ThresholdCellInfo>();
        /// <summary>
        /// Grid and starting row and column for one highlight. UpdateGridHighlight moves one row
        /// down for each further distinct address in the model.
        /// </summary>
        private class ThresholdCellInfo
        {
            public C1FlexGrid Grid { get; private set; }
            public int Row { get; private set; }
            public int Col { get; private set; }

            public ThresholdCellInfo(C1FlexGrid grid, int row, int col)
            {
                Grid = grid;
                Row = row;
                Col = col;
            }
        }

        #region コンストラクタ

        /// <summary>
        /// ユニット画面のコンストラクタ
        /// </summary>
        /// <param name="gridModel">機器特性格納クラス</param>
        /// <param name="unitAttr">ユニット取得クラス</param>
        /// <param name="fontSizeType">フォントサイズタイプ</param>
        /// <param name="fontRatio">フォント倍率</param>
        public UnitChildForm(MonitorDispModel gridModel, UnitAttribute unitAttr, EChildFormFontSize fontSizeType, float fontRatio)
        {
            // Runs first because it sets the form font that CreateMonitorGrid copies into every
            // new grid, and it wires the SizeChanged handler. It also sets ControlBox to false,
            // which the three assignments below turn back on.
            InitializeComponent();

            // 最小化ボタンは常にTRUE
            this.MinimizeBox = true;
            // 最大化ボタンは常にTRUE
            this.MaximizeBox = true;
            // コントロールボックスは常にTRUE
            this.ControlBox = true;

            string text = "";
            // Classic panels draw the unit name inside the window, so their title bar stays empty.
            if (gridModel.DispType != MonitorDispModel.DispTypes.ClassicPanel)
            {
                text = gridModel.UnitName;
            }
            this.Text = text;

            //リサイズＬｏｃｋＦｌａｇ変更
            this.IsFormSizeChangedFromUser = false;                             //ユーザー操作
            // With the user and font flags false, the first AdjustGridSize call is free to resize
            // the form to fit its grids.
            this.IsFormSizeChangedFromFont = false;                             //フォントサイズ
            this.IsFormSizeChangedFromProc = false;                             //プロシージャ実行

            // フォントサイズタイプ設定
            this.fontSizeType = fontSizeType;

            // フォント倍率設定
            this.fontRatio = fontRatio;

            // グリッドリスト初期化
            this.gridList = new List<C1FlexGrid>();
            // ユニット特性情報を設定
            this.GridModel = gridModel;

            // グリッド情報のタイプによって処理変更
            var gridType = gridModel.GridType;
            // Each builder fills gridList in its own layout and sets GridType. The classic OC path
            // and unknown types leave gridList empty, so the loops below do nothing for them.
            switch (gridType)
            {
                // 制御機器
                case MonitorDispModel.GridTypes.IC:
                // SV/LV機器
                case MonitorDispModel.GridTypes.SV:
                    // IC and SV share this builder, which records GridType as IC, so SV windows
                    // are sized, scrolled and highlighted exactly like IC ones.
                    SetIcMonitorGrid(gridModel);
                    break;
                // 室外機軸合格判定
                case MonitorDispModel.GridTypes.OC:
                    SetOcMonitorGrid(gridModel);
                    break;
                // 分岐機軸合格判定
                case MonitorDispModel.GridTypes.BC:
                    SetBcMonitorGrid(gridModel);
                    break;
                // 熱バランス
                case MonitorDispModel.GridTypes.HB:
                    SetHBMonitorGrid(gridModel);
                    break;
                // 何もしない
                default:
                    break;
            }

            flexUnitAttr = unitAttr;
            // Must follow the builders, because the map is keyed by the grid objects they created
            // and compares their header texts. With a null unitAttr the map stays empty and no
            // cell resolves to an item.
            dicCellInfo = dicCellInfo1(GridModel, this.gridList, flexUnitAttr);

            foreach (var grid in this.gridList)
            {
                // The OC list can hold null gaps for grid numbers that no entry used.
                if (grid != null) {
                    //グリッドのマウスイベントを登録する。
                    grid.MouseDown += new MouseEventHandler(Grid_MouseDown);
                    // Grid text is drawn with the GDI+ text renderer rather than GDI.
                    grid.UseCompatibleTextRendering = true;
                }
            }


            // 機器モニター表示の場合(クラシック機器)
            if (GridModel.DispType == MonitorDispModel.DispTypes.ClassicPanel)
            {
                // Classic display draws its own text, so only a font is built. It uses the
                // resource font family at 15 pt, or 13 pt in English, times the ratio; for
                // example, 15 × 1.2 gives 18 pt.
                classicFont = new Font(Properties.Resources.MonitorClassicForm_001, (float)(this.GetFontSize() * fontRatio), FontStyle.Regular);
            }
            else
            {
                // 各要素のフォント設定
                AdjustElementsSize(fontSizeType, fontRatio);
            }
            //制御機器用グリッドのフォーカス移動対応
            foreach (var gridFocusChange in this.gridList.Where(grid => grid != null))
            {
                // While an IC grid has focus it keeps the wheel for its own scrolling. Otherwise
                // any nonzero wheel movement is re-raised as MouseWheelEvent with this form as
                // sender, so a host window can scroll instead.
                gridFocusChange.MouseWheel += (sender, e) =>
                {
                    //制御機器画面かつ制御機器用グリッドにフォーカスがある場合はグリッド内スクロール
                    if (this.GridType == MonitorDispModel.GridTypes.IC 
                        && gridFocusChange.ContainsFocus) return;
                    //ホイールの動きがなかったら何もしない
                    if (e.Delta == 0) return;
                    //親画面向けイベント発火
                    if (this.MouseWheelEvent != null)
                        this.MouseWheelEvent(this, e);
                };
            }
        }
        #endregion コンストラクタ

        /// <summary>
        /// グリッドのマウスダウン
        /// </summary>
        private void Grid_MouseDown(object sender , MouseEventArgs e)
        {
            // The hit test tells which part of the grid was pressed.
            HitTestInfo hitTestInfo = ((C1FlexGrid)sender).HitTest(
                     e.X, e.Y);
            switch (hitTestInfo.Type)
            {
                // Presses on empty space, on column headers or on a column-resize edge do not
                // toggle selection.
                case HitTestTypeEnum.None:
                case HitTestTypeEnum.ColumnHeader:
                case HitTestTypeEnum.ColumnResize:
                    return;
                default:
                    break;
            }

            // Any other area, such as data cells, toggles the Selected style of the current
            // selection through Grid_Click.
            Grid_Click(sender , e);
            return;
        }


        /// <summary>
        /// グリッドのセル位置と表示項目情報の辞書情報を返す
        /// </summary>
        /// <param name="mon">機器特性格納クラス</param>
        /// <param name="listGrid">グリッドリスト</param>
        /// <param name="unitAttr">ユニット取得クラス</param>
        /// <returns>グリッド毎のセル情報</returns>
        private Dictionary<C1FlexGrid , Dictionary<Point , cellInfo>> dicCellInfo1(
            MonitorDispModel mon , IEnumerable<C1FlexGrid> listGrid , UnitAttribute unitAttr)
        {
            // Outer key is the grid; inner key is Point(column, row) in grid coordinates, fixed
            // rows and columns included.
            Dictionary<C1FlexGrid , Dictionary<Point , cellInfo>> Hash = new
                Dictionary<C1FlexGrid , Dictionary<Point , cellInfo>>();

            // Without a unit attribute there is no table attribute name, so an empty map is
            // returned and every lookup fails.
            if (unitAttr is null) return Hash;

            // Entries whose GridNo points past the end of the grid list are skipped.
            foreach (GridDispInfo info in mon.Info)
            {
                //使用グリッド数の範囲内
                if (listGrid.Count() > info.GridNo)
                {
                    C1FlexGrid grid = listGrid.ElementAt(info.GridNo);
                    string tableAttr = unitAttr.TableAttributeName;
                    int tableNo = info.TableNo;
                    int itemNo = info.ItemNo;
                    cellInfo attrInfo = new cellInfo(info.Name , tableAttr , tableNo , itemNo);
                    //0始まりで要素を取得するから、Fixed(固定値)を足す
                    int c = info.Col + grid.Cols.Fixed;
                    int r = info.Row + grid.Rows.Fixed;
                    //存在しなかったら、要素の情報確保
                    if (!Hash.ContainsKey(grid))
                    {
                        Hash[grid] = new Dictionary<Point , cellInfo>();
                    }
                    //見出しが一致すれば格納
                    if ((grid[r - 1 , c] as string) == info.Name)
                        Hash[grid][new Point(c , r - 1)] = attrInfo;

                    // Also maps the row labels in fixed column 0 of BC and HB tables.
                    EraseDicCellInfo(Hash , mon , grid , r , c , attrInfo);
                }
            }
            return Hash;
        }

        /// <summary>
        /// 計算値グリッドのセル位置と表示項目情報の辞書情報を返す
        /// </summary>
        /// <returns>グリッド毎のセル情報</returns>
        private Dictionary<C1FlexGrid, Dictionary<Point, cellInfo>> dicCellInfo2()
        {
            var cellInfo = new Dictionary<C1FlexGrid, Dictionary<Point, UnitChildForm.cellInfo>>();
            var grid = this.calcGrid;
            // Maps each calculated column's header cell to its item using the column's current
            // index. The result is stale after columns are added or removed until UpdateCellInfo
            // runs again.
            foreach (var calcItem2 in this.calcCellInfo)
            {
                string tableAttr = calcItem2.Key.TableAttr;
                int tableNo = calcItem2.Key.TableNo;
                int itemNo = calcItem2.Key.No;
                var attrInfo = new cellInfo(calcItem2.Key.Name, tableAttr, tableNo, itemNo);

                int c = calcItem2.Value.Index;
                // Calc columns have one header row above their values, so the header is always row
                // 0.
                int r = 1;
                if (!cellInfo.ContainsKey(grid))
                    cellInfo[grid] = new Dictionary<Point, UnitChildForm.cellInfo>();
                if ((grid[r - 1, c] as string) == calcItem2.Key.Name)
                    cellInfo[grid][new Point(c, r - 1)] = attrInfo;
            }

            return cellInfo;
        }

        /// <summary>
        /// 分岐機・熱バランスの固定列のセル情報を格納する
        /// </summary>
        /// <param name="Hash">グリッド毎のセル情報</param>
        /// <param name="mon">機器特性格納クラス</param>
        /// <param name="grid">グリッド</param>
        /// <param name="r">行</param>
        /// <param name="c">列</param>
        /// <param name="attrInfo">セル情報</param>
        private void EraseDicCellInfo(Dictionary<C1FlexGrid , Dictionary<Point , cellInfo>> Hash , MonitorDispModel mon , C1FlexGrid grid , int r , int c , cellInfo attrInfo)
        {
            // Only the first data column, index 1 right after the label column, triggers this.
            // Each row label is therefore mapped once, to the item shown in that column.
            if ( c == 1 )
            {
                // Reads the row's label text from fixed column 0.
                string _enability = ( grid[ r , 0 ] as string );
                //分岐機軸合格判定であるか
                if ( mon.GridType == MonitorDispModel.GridTypes.BC )
                {
                    // For BC, a row whose label is one of the three labels SetBcMonitorGrid writes
                    // (with or without unit suffix) makes its label cell resolve to the same item.
                    if ( _enability == myConst.OCBCBalance.Value.VOLUMEWITHUNIT ||
                         _enability == myConst.OCBCBalance.Value.COMPASHHWITHUNIT ||
                         _enability == myConst.OCBCBalance.Value.COMPGAIHHWITHUNIT ||
                         _enability == myConst.OCBCBalance.Value.VOLUME ||
                         _enability == myConst.OCBCBalance.Value.COMPASHH ||
                         _enability == myConst.OCBCBalance.Value.COMPGAIHH )
                    {
                        // Hash[grid] already exists, because dicCellInfo1 creates it before
                        // calling this method.
                        Hash[ grid ][ new Point( 0 , r ) ] = attrInfo;
                    }
                }

                //熱バランスであるか
                if ( mon.GridType == MonitorDispModel.GridTypes.HB )
                {
                    // For HB only the DELTERROR and OPECAPA rows are mapped; the Tm1 to Tm3 labels
                    // get no entry.
                    if ( _enability == myConst.OCHBBalance.Value.DELTERROR ||
                         _enability == myConst.OCHBBalance.Value.OPECAPA  )
                    {
                        Hash[ grid ][ new Point( 0 , r ) ] = attrInfo;
                    }
                }
            }
        }
        #region メソッド
        /// <summary>
        /// 表示項目設定情報を取得
        /// </summary>
        /// <param name="sender">対象コントロール</param>
        /// <param name="clientPt">クライアント座標</param>
        /// <param name="attribute">テーブル属性</param>
        /// <param name="tableNo">テーブル位置</param>
        /// <param name="itemNo">アイテム位置</param>
        /// <param name="unitKey">ユニットキー情報</param>
        /// <returns>true:取得完了 false:取得不可</returns>
        public bool GetConvInfo(Control sender, Point clientPt, ref string attribute, ref int tableNo, ref int itemNo, ref string unitKey)
        {
            // Fails early without a unit attribute, because the unit key is read from it.
            if (flexUnitAttr == null)
            {
                return false;
            }

            var info = GetConv_Info(sender, clientPt);
            if (info != null)
            {
                // The ref parameters are written only on success; on false they keep whatever the
                // caller passed in.
                attribute = info.Attribute;
                tableNo = info.TableNo;
                itemNo = info.ItemNo;
                unitKey = flexUnitAttr.GetUnitKey();
                return true;
            }
            return false;
        }
    
    
        /// <summary>
        /// 指定座標のセル情報を取得
        /// </summary>
        /// <param name="sender">対象コントロール</param>
        /// <param name="pt">クライアント座標</param>
        /// <returns>セル情報</returns>
        private cellInfo GetConv_Info(Control sender, Point pt)
        {
            // Any sender that is not a grid, such as a classic picture box, never resolves.
            C1FlexGrid grid = sender as C1FlexGrid;
            if (grid != null)
            {
		        HitTestInfo kHit;
	            kHit = grid.HitTest(pt.X, pt.Y);
		        // Built as (column, row) to match the keys produced by dicCellInfo1 and
		        // dicCellInfo2.
		        Point ptk = new Point(kHit.Column, kHit.Row);
                // Points outside any cell, or on unmapped cells, give null.
                if (dicCellInfo.ContainsKey(grid) && dicCellInfo[grid].ContainsKey(ptk))
                {
                    return dicCellInfo[grid][ptk];
                }
            }
            return null;
        }

        /// <summary>
        /// フォント設定
        /// </summary>
        /// <param name="fontSizeType">フォントの大きさ</param>
        /// <param name="fontRatio">フォント倍率</param>
        public void SetFont(EChildFormFontSize fontSizeType, float fontRatio = 0)
        {
            float tmpRatio;
            // A ratio of 0 or below, the default, means keep the current ratio, so callers can
            // change only the size type.
            if (fontRatio > 0)
            {
                // 指定された倍率を使用
                tmpRatio = fontRatio;
            }
            else
            {
                // メンバの倍率を使用
                tmpRatio = this.fontRatio;
            }
            // フォントサイズタイプ、フォント倍率の値が同じ場合は処理を戻す
            if (fontSizeType == this.fontSizeType && tmpRatio == this.fontRatio)
            {
                return;
            }
            else
            {
                //フォントサイズ変更処理を一度だけコールのため
                IsFormSizeChangedFromFont = true;
            }
            // フォント倍率格納
            this.fontRatio = tmpRatio;
            // フォントサイズタイプ格納
            this.fontSizeType = fontSizeType;

            // クラシック機器表示部の場合
            if (GridModel.DispType == MonitorDispModel.DispTypes.ClassicPanel)
            {
                // Classic: rebuilds the font and redraws both bitmaps right away.
                SetClassicFont(tmpRatio);
            }
            else
            {
                // 要素 設定
                AdjustElementsSize(fontSizeType, tmpRatio);
            }
        }

        /// <summary>
        /// Iocモニターグリッド設定
        /// </summary>
        /// <param name="gridModel">機器特性格納クラス</param>
        private void SetIcMonitorGrid(MonitorDispModel gridModel)
        {
            // グリッドタイプに制御機器を設定
            this.GridType = MonitorDispModel.GridTypes.IC;

            // クラシック機器表示が true
            bool isClassic = false;
            // ICMonitorGrid is told whether the model is a classic one.
            if (gridModel.ModelType == MonitorDispModel.ModelTypes.Classic)
            {
                isClassic = true;
            }

            // Content comes from ICMonitorGrid built from gridModel; the grid sits at the window
            // origin.
            C1FlexGrid grid = new ICMonitorGrid(this, gridModel, isClassic);
            grid.Location = new Point(0, 0);
            // 吐出温度推定値の列を強調表示する
            for (int j = 0; j < grid.Cols.Count; j++)
            {
                // Finds the first column whose header equals the EstimateSpurtTemperature caption.
                // Every row below the header in that column gets the FukidashiSuitei style, and
                // the break stops the search after that column.
                var findItem = (grid.Rows[0][j] as String);
                if (!String.IsNullOrEmpty(findItem))
                {
                    if (findItem == Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor.EstimateSpurtTemperature.Caption)
                    {
                        for (int i = 1; i < grid.Rows.Count; i++)
                        {
                            GridStyleSetting.SetCellStyle(grid, i, j, GridStyleSetting.eCellStyle.FukidashiSuitei);
                        }
                        break;
                    }
                }
            }
            // Added to its parent's controls and brought to front so it draws above other
            // children.
            grid.Parent.Controls.Add(grid);
            grid.BringToFront();
            gridList.Add(grid);
            // calcGrid points at this same grid, so calculated columns are appended to the
            // control-device grid rather than to a separate one.
            this.calcGrid = grid;
        }

        /// <summary>
        /// 室外機軸合格判定グリッド設定
        /// </summary>
        /// <param name="gridModel">機器特性格納クラス</param>
        private void SetOcMonitorGrid(MonitorDispModel gridModel)
        {
            // 画面タイプがクラシック機器の場合
            if (gridModel.DispType == MonitorDispModel.DispTypes.ClassicPanel)
            {
                // Classic OC units get drawn panels instead of grids, and gridList stays empty.
                SetOcClassicMonitor(gridModel);
                return;
            }

            // グリッドタイプを室外機軸合格判定に設定
            this.GridType = MonitorDispModel.GridTypes.OC;

            // グリッド番号ごとのグリッドリスト
            List<C1FlexGrid> grids = new List<C1FlexGrid>();
            // Grid numbers may come in any order and with gaps. The list is padded with nulls so
            // that the index always equals GridNo; for example, a first entry with GridNo 2 adds
            // three nulls and makes the count 3.
            foreach (var info in gridModel.Info)
            {
                // グリッドリストの数が機器特性格納クラス.gridNo 以下の場合は拡張
                if (grids.Count <= info.GridNo)
                {
                    grids.AddRange(new C1FlexGrid[info.GridNo - grids.Count + 1]);
                }
                // 一時変数にグリッドを設定
                var tmpGrid = grids[info.GridNo];
                if (tmpGrid == null)
                {
                    // A new strip has one header row and one value row, with no fixed column.
                    tmpGrid = CreateMonitorGrid();
                    tmpGrid.Cols.Count = 1;
                    tmpGrid.Cols.Fixed = 0;
                    tmpGrid.Rows.Count = 2;
                    tmpGrid.Rows.Fixed = 1;
                    // Placed by grid number, two row heights plus 4 px apart; AdjustOcGridSize
                    // later restacks strips by their real heights.
                    tmpGrid.Location = new Point(0, (tmpGrid.Rows[0].HeightDisplay * 2 + 4) * info.GridNo);
                }

                // カラムカウントを増やす
                if (info.Col + 1 > tmpGrid.Cols.Count)
                {
                    // The column count grows to the largest column seen; for example, Col 4 gives
                    // 5 columns.
                    tmpGrid.Cols.Count = info.Col + 1;
                }
                // 行の位置が 0 ・ 列の位置が 0 を含む場合
                if (info.Row == 0 && info.Col >= 0)
                {
                    // ユニット名 表示
                    tmpGrid.Rows[0][info.Col] = info.Name;
                    // ユニット名の文字列位置をセンター位置に設定
                    tmpGrid.Cols[info.Col].TextAlign = TextAlignEnum.CenterCenter;
                    tmpGrid.AutoSizeCols();
                }
                // グリッドを格納
                grids[info.GridNo] = tmpGrid;
            }

            grids.ForEach(grid => 
            {
                if (grid == null)
                    return;
                // 見出しが空の列は非表示
                for (int col = 0; col < grid.Cols.Count; col++)
                {
                    // Columns that no entry named keep an unset header, which reads as null,
                    // counts as empty and hides the column.
                    if (string.IsNullOrEmpty((string)grid.Rows[0][col]))
                    {
                        grid.Cols[col].Visible = false;
                    }
                }
            });
            // 計算値グリッド作成
            this.calcGrid = CreateCalcGrid(grids.Count);
            this.calcGrid.Visible = false;
            grids.Add(this.calcGrid);

            // グリッドリストに格納
            this.GridList.AddRange(grids);
        }

        /// <summary>
        /// 室外機軸合格判定グリッド設定(クラシック機器)
        /// </summary>
        /// <param name="gridModel">機器特性格納クラス</param>
        private void SetOcClassicMonitor(MonitorDispModel gridModel)
        {
            // Transparent, borderless panel parented to the form. SetClassicMonitor sizes it, and
            // AdjustOcClassicSize sizes the form from it.
            this.classicPanel = new Panel();
            this.classicPanel.Parent = this;
            this.classicPanel.BackColor = Color.Transparent;
            this.classicPanel.BorderStyle = BorderStyle.None;
            this.classicPanel.Visible = true;

            this.unitNameShowMag = 1.0f;
            if (MainProcess.FunctionBehavior.IsEnglish)
            {
                // In English the measured unit-name width is scaled to 99% in
                // setClassicDispAreaSize.
                this.unitNameShowMag = 0.99f;
            }

            // 機器種別・トランザクションランプテーブルフォント表示用エリア
            this.classicMonValuePic = new PictureBox();
            // The value picture sits at the panel origin and holds the bitmap with the unit-type
            // text and the red transaction text.
            this.classicMonValuePic.BorderStyle = BorderStyle.None;
            this.classicMonValuePic.Location = new Point(0, 0);
            this.classicMonValuePic.Parent = this.classicPanel;
            this.classicMonValuePic.Parent.Controls.Add(this.classicMonValuePic);
            this.classicMonValuePic.BringToFront();

            // ユニット名フォント表示用エリア
            this.classicMonUnitNamePic = new PictureBox();
            this.classicMonUnitNamePic.BorderStyle = BorderStyle.Fixed3D;
            this.classicMonUnitNamePic.Location = new Point(0, 0);
            // The name picture is a child of the value picture at its origin, so the 3D-bordered
            // name box overlays the top-left corner of the drawn text.
            this.classicMonUnitNamePic.Parent = this.classicMonValuePic;
            this.classicMonUnitNamePic.Parent.Controls.Add(this.classicMonUnitNamePic);
            this.classicMonUnitNamePic.BringToFront();
        }

        /// <summary>
        /// 分岐機軸合格判定モニター設定
        /// </summary>
        /// <param name="gridModel">機器特性格納クラス</param>
        private void SetBcMonitorGrid(MonitorDispModel gridModel)
        {
            // グリッドタイプを分岐機軸合格判定に設定
            this.GridType = MonitorDispModel.GridTypes.BC;
            // 1グループ毎のグリッドの格納クラス作成
            C1FlexGrid[] grids = new C1FlexGrid[3];
            // hasNoTitle is true when any entry is table 1, item 81 to 128. The row labels then
            // use the constants without units, and table headers show column numbers instead of
            // the last character of each name.
            bool hasNoTitle = gridModel.Info.Any(x => x.TableNo == 1 && x.ItemNo >= 81 && x.ItemNo <= 128);
            // Grids 0 and 1 are single-row strips; grid 2 is a three-row table with a label
            // column.
            for (int i = 0; i < grids.Length; i++)
            {
                // グリッド生成
                grids[i] = CreateMonitorGrid();
                var grid = grids[i];
                // ０・１グループのときタイトル設定
                if (i < grids.Length - 1)
                {
                    // カラムカウントを1に設定
                    grid.Cols.Count = 1;
                    // カラムの固定数を０に設定
                    grid.Cols.Fixed = 0;
                    // 行カウントを2に設定
                    grid.Rows.Count = 2;
                    // 行の固定数を１に設定
                    grid.Rows.Fixed = 1;
                    // 機器特性表示格納クラスの参照
                    foreach (var monitorConv in gridModel.Info)
                    {
                        // 機器特性表示格納クラスのグリッドナンバーとグリッドナンバーが等しい場合
                        if (monitorConv.GridNo == i)
                        {
                            // 機器特性表示格納クラス.カラムの位置+１ と カラムカウントの比較
                            if (monitorConv.Col + 1 > grid.Cols.Count)
                            {
                                // カラムカウントを設定
                                grid.Cols.Count = monitorConv.Col + 1;
                            }
                            // (機器特性表示格納クラス.行の位置 == 0) かつ (機器特性表示格納クラス.カラムの位置 >= 0) 場合
                            if (monitorConv.Row == 0 && monitorConv.Col >= 0)
                            {
                                // ユニット名の文字列を表示 (0,機器特性表示格納クラス.カラムの位置)
                                grid.Rows[0][monitorConv.Col] = monitorConv.Name;
                                // ユニット名の文字列位置をセンター位置に設定 (機器特性表示格納クラス.カラムの位置)
                                grid.Cols[monitorConv.Col].TextAlign = TextAlignEnum.CenterCenter;
                                grid.AutoSizeCols();
                            }
                        }
                    }
                    // グリッドを配置
                    grid.Location = new Point(0, (grid.Rows[0].HeightDisplay * 2 + 4) * i);
                    // コントロールに追加
                    grid.Parent.Controls.Add(grid);
                    grid.BringToFront();
                }
                else
                {
                    // カラムカウントを2に設定
                    grid.Cols.Count = 2;
                    // カラムの固定数を1に設定
                    grid.Cols.Fixed = 1;
                    // 行カウントを4に設定
                    grid.Rows.Count = 4;
                    // 行の固定数を1に設定
                    grid.Rows.Fixed = 1;

                    // 固定列を設定
                    grid.Rows[1][0] = (hasNoTitle)
                        ? myConst.OCBCBalance.Value.VOLUME
                        : myConst.OCBCBalance.Value.VOLUMEWITHUNIT;
                    // Row labels are written before the loop because EraseDicCellInfo later
                    // compares them to decide which label cells to map.
                    grid.Rows[2][0] = (hasNoTitle)
                        ? myConst.OCBCBalance.Value.COMPASHH
                        : myConst.OCBCBalance.Value.COMPASHHWITHUNIT;
                    grid.Rows[3][0] = (hasNoTitle)
                        ? myConst.OCBCBalance.Value.COMPGAIHH
                        : myConst.OCBCBalance.Value.COMPGAIHHWITHUNIT;
                    // 機器特性表示格納クラス の参照
                    foreach (var info in gridModel.Info)
                    {
                        // 機器特性表示格納クラス.グリッドナンバーと グリッドナンバー の比較
                        if (info.GridNo == i)
                        {
                            // 機器特性表示格納クラス.カラムの位置 + 1 >= カラムカウント
                            if (info.Col + 1 >= grid.Cols.Count)
                            {
                                // Count becomes Col + 2 to leave room for the label column; for
                                // example, Col 3 gives 5 columns with the header at column 4.
                                grid.Cols.Count = info.Col + 2;
                            }
                            if (info.Row == 0 && info.Col >= 0)
                            {
                                // Example: an entry with Col 0 shows "1" when hasNoTitle is set;
                                // otherwise it shows the last character of its name.
                                grid.Rows[0][info.Col + 1] = (hasNoTitle)
                                    ? (info.Col + 1).ToString()
                                    : Strings.Right(info.Name, 1);
                                grid.Cols[info.Col].TextAlign = TextAlignEnum.CenterCenter;
                                grid.AutoSizeCols();
                            }
                        }
                    }
                    // コントロールに追加
                    grid.Parent.Controls.Add(grid);
                    grid.BringToFront();
                }
            }

            // 計算グリッド生成
            this.calcGrid = CreateCalcGrid(2);
            this.calcGrid.Visible = false;
            // The order is strip 0, strip 1, table, calc grid. AdjustBcGridSize and
            // AddHighlightCondition (table index 2) rely on this order.
            gridList.AddRange(grids);
            gridList.Add(this.calcGrid);
        }

        /// <summary>
        /// 熱バランス用モニターグリッド設定
        /// </summary>
        /// <param name="gridModel">機器特性格納クラス</param>
        private void SetHBMonitorGrid(MonitorDispModel gridModel)
        {
            // グリッドタイプを熱バランス用モニターグリッドに設定
            this.GridType = MonitorDispModel.GridTypes.HB;
            // サイドパネル数分のグリッドを生成
            C1FlexGrid[] grids = new C1FlexGrid[heatBalanceSidePnlQty];
            // Indexes 0 to 14 are single-row strips and index 15, the last, is the table.
            for (int i = 0; i < grids.Length; i++)
            {
                // グリッド作成
                grids[i] = CreateMonitorGrid();
                var grid = grids[i];
                // 最終グリッド以外
                if (i < grids.Length - 1)
                {
                    // カラム・行のカウントと固定数を設定
                    grid.Cols.Count = 1;
                    grid.Cols.Fixed = 0;
                    grid.Rows.Count = 2;
                    grid.Rows.Fixed = 1;
                    // 機器特性格納クラスの参照
                    foreach (var info in gridModel.Info)
                    {
                        // 機器特性格納クラスのグリッド番号と現在の比較
                        if (info.GridNo == i)
                        {
                            // 機器特性格納クラス.カラムの位置 + １ とカラム数の比較
                            if (info.Col + 1 > grid.Cols.Count)
                            {
                                grid.Cols.Count = info.Col + 1;
                            }
                            // (機器特性格納クラス.行の位置 が 0) かつ (機器特性格納クラス.カラムの位置 が 0以上)
                            if (info.Row == 0 && info.Col >= 0)
                            {
                                // 機器特性格納クラス.名前を格納
                                grid.Rows[0][info.Col] = info.Name;
                                // センター揃え
                                grid.Cols[info.Col].TextAlign = TextAlignEnum.CenterCenter;
                                grid.AutoSizeCols();
                            }
                        }
                    }
                    // グリッドを設置・追加
                    grid.Location = new Point(0, (grid.Rows[0].HeightDisplay * 2 + 4) * i);
                    grid.Parent.Controls.Add(grid);
                    grid.BringToFront();
                }
                else
                {
                    // カラム・行のカウントと固定数を設定
                    grid.Cols.Count = 2;
                    grid.Cols.Fixed = 1;
                    // Six rows: the header, Tm1 to Tm3, DELTERROR and OPECAPA.
                    grid.Rows.Count = 6;
                    grid.Rows.Fixed = 1;
                    // 各行に項目を設定
                    grid.Rows[1][0] = "Tm1";
                    grid.Rows[2][0] = "Tm2";
                    grid.Rows[3][0] = "Tm3";
                    grid.Rows[4][0] = myConst.OCHBBalance.Value.DELTERROR;
                    grid.Rows[5][0] = myConst.OCHBBalance.Value.OPECAPA;
                    // 機器特性格納クラス設定
                    foreach (var info in gridModel.Info)
                    {
                        // グリッド番号が一致
                        if (info.GridNo == i)
                        {
                            // カラム位置のチェックと設定
                            if (info.Col + 1 >= grid.Cols.Count)
                            {
                                // Same + 2 rule as BC: the fixed label column shifts each data
                                // column one to the right.
                                grid.Cols.Count = info.Col + 2;
                            }
                            // 行の位置が 0 以上 ・ カラムの位置が 0 以上
                            if (info.Row >= 0 && info.Col >= 0)
                            {
                                // 名前の文字を格納し
                                grid.Rows[0][info.Col + 1] = Strings.Right(info.Name, 1);
                                grid.Cols[info.Col + 1].TextAlign = TextAlignEnum.CenterCenter;
                                grid.AutoSizeCols();
                            }
                        }
                    }
                    grid.Parent.Controls.Add(grid);
                    grid.BringToFront();
                }
            }
            // 計算値が入るグリッド生成
            this.calcGrid = CreateCalcGrid(grids.Length);
            this.calcGrid.Visible = false;
            gridList.AddRange(grids);
            gridList.Add(this.calcGrid);
        }

        /// <summary>
        /// 画面設定データを元に画面を更新
        /// </summary>
        /// <param name="gridModel">機器特性格納クラス</param>
        public void UpdateScreen(MonitorDispModel gridModel)
        {
            // 引数値内に格納されている 機器特性格納クラスをグリッドモデルに格納
            this.GridModel = gridModel;
            // クラシック機器表示の場合
            if (gridModel.DispType == MonitorDispModel.DispTypes.ClassicPanel)
            {
                // Classic display recomputes its sizes and redraws both bitmaps on every update.
                SetClassicMonitor(gridModel);
            }
            else
            {
                // グリッド毎の値設定有無
                bool[] isSet = new bool[gridList.Count];
                for (int i = 0; i < gridList.Count; i++)
                {
                    C1FlexGrid grid = gridList[i];
                    if (grid != null)
                    {
                        foreach (var monitorConv in gridModel.Info)
                        {
                            // グリッド番号とgrid番号が等しい場合値を設定する
                            if (i == monitorConv.GridNo)
                            {
                                isSet[i] = true;
                                // IsAlways items show the placeholder instead of their value.
                                if (monitorConv.IsAlways)
                                {
                                    // 空白文字を代入
                                    grid.Rows[monitorConv.Row + grid.Rows.Fixed][monitorConv.Col + grid.Cols.Fixed] =
                                        Selvaro.Framework.MaintenanceTool.MtNetLibrary.OPMonDef.EMPTYCHAR;
                                }
                                else
                                {
                                    var message = "";
                                    // 空白のみの値は空文字を格納する
                                    if (!string.IsNullOrEmpty( monitorConv.Value ))
                                    {
                                        // Example: "  " becomes "", and " 12" is kept untrimmed. A
                                        // null or empty Value also becomes "".
                                        message = string.IsNullOrEmpty(monitorConv.Value.Trim()) ? "" : monitorConv.Value;
                                    }
                                    // グリッド表示値情報.値を格納
                                    grid.Rows[monitorConv.Row + grid.Rows.Fixed][monitorConv.Col + grid.Cols.Fixed] = message;
                                }
                            }
                        }
                        // Columns are re-fitted after each grid's values change.
                        grid.AutoSizeCols();
                    }
                }

                // Does nothing unless the model is HB.
                AdjustToHeatBalance(gridModel, isSet);
            }
        }

        /// <summary>
        /// 画面設定データを元に画面を更新
        /// </summary>
        /// <param name="dispTable">表示テーブル情報</param>
        public void UpdateScreen(IEnumerable<RcOpeDataDispModel> dispTable)
        {
            // 計算値を更新
            UpdateCalcValues(GridModel, dispTable);
            // ハイライト表示を更新
            UpdateGridHighlight(this.GridModel);
        }

        /// <summary>
        /// 計算値表示を更新する
        /// </summary>
        /// <param name="gridModel">機器特性格納クラス</param>
        /// <param name="dispTable">表示テーブル情報</param>
        private void UpdateCalcValues(MonitorDispModel gridModel, IEnumerable<RcOpeDataDispModel> dispTable)
        {
            // One pass per calculated column.
            foreach (var calcItem in calcCellInfo.Keys)
            {
                // Row 1 is the first value row under the header. Each distinct address, in order
                // of first appearance in the model, takes the next row.
                int i = 1;
                foreach (var address in gridModel.Info.Select(info => info.Adr).Distinct())
                {
                    // The first operation-data record for this address. When none exists the cell
                    // is left unchanged.
                    var opeData = dispTable.FirstOrDefault(info => info.Address == address);
                    if (opeData != null)
                    {
                        // TryCalc asks for inputs by conversion table and item number; this
                        // returns the raw values of matching records for this address.
                        Func<Value, IEnumerable<string>> dataFunc = v => opeData.OpeData
                            .Where(info => info.ConvTableNo == v.ConvTblNo && info.ItemNo == v.ConvItemNo)
                            .Select(info => info.Value);
                        // Cleared first so that a failed calculation shows an empty cell rather
                        // than an old result.
                        calcCellInfo[calcItem][i] = "";
                        decimal? result;
                        //定格計算値を作成
                        if ( calcItem.TryCalc(MainProcess.mtNetLibrary.UnitAttributeInfo[address] , dataFunc , out result) )
                        {
                            //定格計算値をstring型で四捨五入をして出力する
                            calcCellInfo[calcItem][i] = Decimal.Round( (decimal)result , 2 , MidpointRounding.AwayFromZero ).ToString( );
                        }
                    }
                    // Advances even when there is no data, so each row stays tied to the same
                    // address.
                    i++;
                }
            }
        }

        /// <summary>
        /// ハイライト表示を更新する
        /// </summary>
        /// <param name="gridModel">機器特性格納クラス</param>
        private void UpdateGridHighlight(MonitorDispModel gridModel)
        {
            // ハイライトを一旦解除
            ClearCellStyle(GridStyleSetting.eCellStyle.Highlight);
            // Reapplies every highlight after the blanket clear above.
            foreach (var hlItem in hlCellInfoInfo.Keys)
            {
                var hlCell = hlCellInfoInfo[hlItem];
                // Starts at the stored row and moves down one row per distinct address, matching
                // the calc row layout.
                int row = hlCell.Row;
                foreach (var adr in gridModel.Info.Select(info => info.Adr).Distinct())
                {
                    // Reads the displayed model values, not raw operation data, for this address
                    // and the item's table and item numbers.
                    Func<MonitorThresholdItem, IEnumerable<string>> dataFunc = v => gridModel.Info
                        .Where(info => info.Adr == adr && info.TableNo == v.TableNo && info.ItemNo == v.ItemNo)
                        .Select(info => info.Value);
                    Func<Value, IEnumerable<string>> compFunc = null;
                    // The comparison lookup is supplied only for numeric comparisons against
                    // another value; otherwise IsMatch gets null.
                    if (hlItem.IsNumberComp)
                    {
                        compFunc = v => gridModel.Info
                            .Where(info => info.Adr == adr && info.TableNo == v.ConvTblNo && info.ItemNo == v.ConvItemNo)
                            .Select(info => info.Value);
                    }
                    // When the unit's condition holds, the cell gets the Highlight style in the
                    // item's own colour.
                    if (hlItem.IsMatch(MainProcess.mtNetLibrary.UnitAttributeInfo[adr], dataFunc, compFunc))
                    {
                        // ハイライト
                        GridStyleSetting.AddCellStyle(hlCell.Grid, row, hlCell.Col, GridStyleSetting.eCellStyle.Highlight,
                            hlItem.HighlightColor);
                    }
                    // Advances even when nothing matched, keeping rows aligned with addresses.
                    row++;
                }
            }
        }

        /// <summary>
        /// 全グリッドの固定セル以外から指定スタイルを解除する
        /// </summary>
        /// <param name="style">セルスタイル</param>
        private void ClearCellStyle(GridStyleSetting.eCellStyle style)
        {
            // Null gaps in the OC list are skipped.
            foreach (C1FlexGrid grid in GridList.Where(grid => grid != null))
            {
                foreach (Column col in grid.Cols)
                {
                    foreach (Row row in grid.Rows)
                    {
                        // Fixed header and label cells keep their styles; only data cells are
                        // cleared.
                        if (!grid.IsCellFixed(row.Index, col.Index))
                        {
                            GridStyleSetting.RemoveCellStyle(grid, row.Index, col.Index, style);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// クラシック機器表示を更新する
        /// </summary>
        /// <param name="gridModel">機器特性格納クラス</param>
        private void SetClassicMonitor(MonitorDispModel gridModel)
        {
            // Needs classicFont, which the constructor or SetClassicFont sets.
            setClassicDispAreaSize(gridModel);
            Size valueSize = new Size((int)classicMonValueSize.Width, (int)classicMonValueSize.Height);
            classicMonValuePic.Size = valueSize;
            // The panel takes the value picture's size, and AdjustOcClassicSize sizes the form
            // from the panel.
            classicPanel.Size = valueSize;
            // A fresh bitmap each time; ResetImage disposes the old one.
            ResetImage(classicMonValuePic, valueSize);
            // 機器種別(通常色)・トランザクション(赤)を描画
            for (int i = 0; i < 2; i++)
            {
                // Pass 0 draws DispData[0] in the control text colour and pass 1 draws DispData[1]
                // in red. Both start at the same origin on the same bitmap, so the red text is
                // drawn over the first.
                Brush brush = i == 0 ? SystemBrushes.ControlText : Brushes.Red;
                using (Graphics g = Graphics.FromImage(classicMonValuePic.Image))
                {
                    g.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
                    g.DrawString(gridModel.DispData[i], classicFont, brush, new Point(0, 0));
                }
            }
            // ユニット名を描画
            Size nameSize = new Size((int)classicMonUnitNameSize.Width, (int)(classicMonUnitNameSize.Height + 1f));
            classicMonUnitNamePic.Size = new Size(nameSize.Width, (int)(nameSize.Height + 1f));
            ResetImage(classicMonUnitNamePic, nameSize);
            using (Graphics g = Graphics.FromImage(classicMonUnitNamePic.Image))
            {
                g.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
                // classicUnitTypeFont may be shrunk by setClassicDispAreaSize so the name fits the
                // maximum width.
                g.DrawString(gridModel.UnitName, classicUnitTypeFont, SystemBrushes.ControlText, new Point(0, 0));
            }
        }

        /// <summary>
        /// 描画用イメージを作り直す
        /// </summary>
        /// <param name="pic">対象PictureBox</param>
        /// <param name="size">サイズ</param>
        private void ResetImage(PictureBox pic, SizeF size)
        {
            if (pic.Image != null)
            {
                // The previous bitmap is disposed and detached before the new one replaces it.
                pic.Image.Dispose();
                pic.Image = null;
            }
            // Sizes are truncated to whole pixels.
            pic.Image = new Bitmap((int)size.Width, (int)size.Height);
        }

        /// <summary>
        /// クラシック機器表示エリアのサイズを算出する
        /// </summary>
        /// <param name="gridModel">機器特性格納クラス</param>
        public void setClassicDispAreaSize(MonitorDispModel gridModel)
        {
            SizeF valueSize1, valueSize2, unitNameSize;
            // The unit name uses the classic font two points smaller.
            Font unitNameFont = new Font(classicFont.FontFamily, classicFont.Size - 2f, FontStyle.Regular);
            // A 1×1 bitmap gives a Graphics object used only for measuring.
            using (Graphics g = Graphics.FromImage(new Bitmap(1, 1)))
            {
                valueSize1 = g.MeasureString(gridModel.DispData[0], classicFont);
                valueSize2 = g.MeasureString(gridModel.DispData[1], classicFont);
                // Measured with "_" appended, which adds one character of width.
                unitNameSize = g.MeasureString(gridModel.UnitName + "_", unitNameFont);
            }
            // Both strings are drawn at the same origin, so the area is the larger width and the
            // larger height of the two.
            float width = valueSize1.Width >= valueSize2.Width ? valueSize1.Width : valueSize2.Width;
            float height = valueSize1.Height >= valueSize2.Height ? valueSize1.Height : valueSize2.Height;
            classicMonValueSize = new SizeF(width, height);

            // Applies the 0.99 English factor set in SetOcClassicMonitor.
            unitNameSize = new SizeF(unitNameSize.Width * unitNameShowMag, unitNameSize.Height);
            float maxWidth = GetMaxSizeWidth();
            // 最大幅を超える場合は縮小
            if (unitNameSize.Width >= maxWidth)
            {
                float ratio = maxWidth / unitNameSize.Width;
                unitNameSize = new SizeF(unitNameSize.Width * ratio, unitNameSize.Height);
                unitNameFont = new Font(unitNameFont.FontFamily, unitNameFont.Size * ratio, FontStyle.Regular);
            }
            // Stored for SetClassicMonitor, which sizes and draws with them.
            classicUnitTypeFont = unitNameFont;
            classicMonUnitNameSize = unitNameSize;
        }

        /// <summary>
        /// 熱バランス表示の調整
        /// </summary>
        /// <param name="gridModel">機器特性格納クラス</param>
        /// <param name="isSet">グリッド毎の値設定有無</param>
        private void AdjustToHeatBalance(MonitorDispModel gridModel, bool[] isSet)
        {
            if (gridModel.GridType == MonitorDispModel.GridTypes.HB)
            {
                // 値の無いグリッドは幅を0にする
                for (int i = 0; i < GridList.Count; i++)
                {
                    // Strips that no entry targeted get column 0 width 0, and AdjustHbGridSize
                    // then hides them. The calc grid is excluded because no entry targets it.
                    if (!GridList[i].Equals(calcGrid) && !isSet[i])
                    {
                        GridList[i].Cols[0].Width = 0;
                    }
                }
                // 値の無い行を非表示にする
                C1FlexGrid grid = GridList[heatBalanceSidePnlQty - 1];
                // A row whose data cells are all null or empty is hidden; for example, Tm3 when no
                // entry fills it.
                for (int row = grid.Rows.Fixed; row < grid.Rows.Count; row++)
                {
                    bool hasValue = false;
                    for (int col = grid.Cols.Fixed; col < grid.Cols.Count; col++)
                    {
                        if (!string.IsNullOrEmpty((string)grid.Rows[row][col]))
                        {
                            hasValue = true;
                            break;
                        }
                    }
                    if (!hasValue)
                    {
                        grid.Rows[row].Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// グリッドサイズ調整
        /// </summary>
        public void AdjustGridSize()
        {
            // Each layout has its own sizing routine; unknown types leave sizes unchanged.
            switch (GridType)
            {
                case MonitorDispModel.GridTypes.IC:
                    AdjustIcGridSize();
                    return;
                case MonitorDispModel.GridTypes.OC:
                    AdjustOcGridSize();
                    return;
                case MonitorDispModel.GridTypes.BC:
                    AdjustBcGridSize();
                    return;
                case MonitorDispModel.GridTypes.HB:
                    AdjustHbGridSize();
                    return;
                default:
                    return;
            }
        }

        /// <summary>
        /// 制御機器グリッドサイズ調整
        /// </summary>
        private void AdjustIcGridSize()
        {
            int width = 0;
            int height = 0;
            // IC windows have a single grid.
            C1FlexGrid grid = GridList[0];
            // The vertical bar is always shown, which is why 21 px is added to the width below.
            grid.ScrollBars = ScrollBars.Vertical;
            grid.ScrollOptions = ScrollFlags.AlwaysVisible;
            grid.AutoSizeCols();
            grid.AutoSizeRows();
            for (int i = 0; i < grid.Cols.Count; i++)
            {
                width += grid.Cols[i].WidthDisplay;
            }
            // Every row is taken at the header row's height, plus 4; for example, 20 px rows × 8
            // rows gives 164.
            height = grid.Rows[0].HeightDisplay * grid.Rows.Count + 4;
            // IsAll windows show every row and never scroll sideways.
            if (!IsAll)
            {
                // 最大表示行数を超える場合は高さを制限
                if (grid.Rows.Count > spaceHeight + 1)
                {
                    // Example: 30 rows at 20 px would give 604, but the window is capped at 11
                    // rows: 20 × 11 + 6 = 226.
                    height = grid.Rows[0].HeightDisplay * (spaceHeight + 1) + 6;
                }
                // A parent with zero client width is treated as not laid out yet, and no
                // horizontal check is made.
                if (this.Parent.ClientSize.Width != 0)
                {
                    // 親画面の幅を超える場合は横スクロールを表示
                    if (width > this.Parent.ClientSize.Width)
                    {
                        grid.ScrollBars = ScrollBars.Both;
                        // The width shrinks to the parent's client width minus this form's frame
                        // and 21, so that with 21 added back below the window fits. The height
                        // grows 17 for the horizontal bar.
                        width = this.Parent.ClientSize.Width - (Size.Width - ClientSize.Width) - 21;
                        height += 17;
                    }
                }
            }
            grid.Size = new Size(width + 21, height);
            // The form is resized only when IsAll is set, the user never resized it, or a font
            // change is pending. The Proc flag is set first so the SizeChanged handler does not
            // take the change as a user resize.
            if (IsAll || !IsFormSizeChangedFromUser || IsFormSizeChangedFromFont)
            {
                IsFormSizeChangedFromProc = true;
                ClientSize = new Size(grid.Width, grid.Height);
                IsFormSizeChangedFromFont = false;
                return;
            }
            // The user's size is kept and the grid fills the client height.
            GridList[0].Height = ClientSize.Height;
        }

        /// <summary>
        /// 室外機軸合格判定グリッドサイズ調整
        /// </summary>
        private void AdjustOcGridSize()
        {
            int width = 0;
            int top = 0;
            // Classic OC has no grids; the form takes the drawn panel's size.
            if (GridModel.DispType == MonitorDispModel.DispTypes.ClassicPanel)
            {
                AdjustOcClassicSize();
                return;
            }
            // Grids are stacked top-down with a groupSpace gap of 1 px; null gaps are skipped.
            foreach (C1FlexGrid grid in GridList)
            {
                if (grid != null)
                {
                    grid.Location = new Point(grid.Location.X, top);
                    grid.AutoSizeCols();
                    grid.AutoSizeRows();
                    int gridWidth = 0;
                    for (int i = 0; i < grid.Cols.Count; i++)
                    {
                        gridWidth += grid.Cols[i].WidthDisplay;
                    }
                    if (width < gridWidth)
                    {
                        width = gridWidth;
                    }
                    grid.Height = grid.Rows[0].HeightDisplay * grid.Rows.Count + 4;
                    // Every strip adds its height; the calc grid adds height only once it has
                    // columns.
                    if (!grid.Equals(calcGrid) || grid.Cols.Count > 0)
                    {
                        top += grid.Height + groupSpace;
                    }
                }
            }
            foreach (C1FlexGrid grid in GridList)
            {
                if (grid != null)
                {
                    // All grids share the widest grid's width plus 4.
                    grid.Width = width + 4;
                }
            }
            if (IsAll || !IsFormSizeChangedFromUser || IsFormSizeChangedFromFont)
            {
                IsFormSizeChangedFromProc = true;
                ClientSize = new Size(width + 4, top);
                IsFormSizeChangedFromFont = false;
            }
        }

        /// <summary>
        /// クラシック機器表示サイズ調整
        /// </summary>
        private void AdjustOcClassicSize()
        {
            // Uses the panel size set by the last SetClassicMonitor call.
            if (IsAll || !IsFormSizeChangedFromUser || IsFormSizeChangedFromFont)
            {
                IsFormSizeChangedFromProc = true;
                ClientSize = new Size(classicPanel.Size.Width, classicPanel.Size.Height);
                IsFormSizeChangedFromFont = false;
            }
        }

        /// <summary>
        /// 分岐機軸合格判定グリッドサイズ調整
        /// </summary>
        private void AdjustBcGridSize()
        {
            // Four entries: two strips, the table, and the calc grid.
            int[] widths = new int[4];
            int top = 0;
            for (int i = 0; i < 4; i++)
            {
                C1FlexGrid grid = GridList[i];
                // All four are first stacked and measured; the table and calc grid are
                // repositioned afterwards.
                grid.Location = new Point(grid.Location.X, top);
                grid.AutoSizeCols();
                grid.AutoSizeRows();
                for (int j = 0; j < grid.Cols.Count; j++)
                {
                    widths[i] += grid.Cols[j].WidthDisplay;
                }
                // Adds 4 px to each grid's width for its border.
                widths[i] += 4;
                grid.Height = grid.Rows[0].HeightDisplay * grid.Rows.Count + 4;
                top += grid.Height + groupSpace;
            }
            // The strips form the left column, as wide as the wider strip; the table forms the
            // right column.
            int leftWidth = widths[0] > widths[1] ? widths[0] : widths[1];
            int rightWidth = widths[2];
            int totalWidth = leftWidth + rightWidth;
            // Example: widths 120, 90, 200 and 150 give left 120, right 200 and total 320. If the
            // calc grid were 400 wide, the total would become 400 and the table would widen to
            // 280.
            if (widths[3] >= totalWidth)
            {
                totalWidth = widths[3];
                rightWidth = totalWidth - leftWidth;
            }
            // The upper block is as tall as the two stacked strips or the table, whichever is
            // taller.
            int upperHeight = GridList[0].Height + GridList[1].Height > GridList[2].Height
                ? GridList[0].Height + GridList[1].Height
                : GridList[2].Height;
            GridList[0].Width = leftWidth;
            GridList[1].Width = leftWidth;
            GridList[2].Width = rightWidth;
            GridList[2].Location = new Point(leftWidth, 0);
            GridList[3].Width = totalWidth;
            // The calc grid spans the full width below the upper block.
            GridList[3].Location = new Point(0, upperHeight);
            if (IsAll || !IsFormSizeChangedFromUser || IsFormSizeChangedFromFont)
            {
                IsFormSizeChangedFromProc = true;
                // A calc grid with no columns adds no height to the form.
                int calcHeight = GridList[3].Cols.Count > 0 ? GridList[3].Height : 0;
                ClientSize = new Size(totalWidth, upperHeight + calcHeight);
                IsFormSizeChangedFromFont = false;
            }
        }

        /// <summary>
        /// 熱バランスグリッドサイズ調整
        /// </summary>
        private void AdjustHbGridSize()
        {
            int width = 0;
            int top = 0;
            // No null check: the HB list has no gaps.
            foreach (C1FlexGrid grid in GridList)
            {
                grid.Location = new Point(grid.Location.X, top);
                // Grids with no columns, such as an empty calc grid, are only positioned.
                if (grid.Cols.Count != 0)
                {
                    // Strips collapsed to width 0 by AdjustToHeatBalance are hidden and take no
                    // vertical space.
                    if (grid.Cols[0].Width > 0)
                    {
                        grid.AutoSizeCols();
                        grid.AutoSizeRows();
                        int gridWidth = 0;
                        for (int i = 0; i < grid.Cols.Count; i++)
                        {
                            gridWidth += grid.Cols[i].WidthDisplay;
                        }
                        if (width < gridWidth)
                        {
                            width = gridWidth;
                        }
                        // 表示行数(固定行含む)
                        int visibleRows = 1;
                        for (int i = grid.Rows.Fixed; i < grid.Rows.Count; i++)
                        {
                            if (grid.Rows[i].Visible)
                            {
                                visibleRows++;
                            }
                        }
                        grid.Height = grid.Rows[0].HeightDisplay * visibleRows + 4;
                        top += grid.Height + groupSpace;
                    }
                    else
                    {
                        grid.Visible = false;
                    }
                }
            }
            foreach (C1FlexGrid grid in GridList)
            {
                // Every grid, hidden ones too, gets the widest width plus 4.
                grid.Width = width + 4;
            }
            if (IsAll || !IsFormSizeChangedFromUser || IsFormSizeChangedFromFont)
            {
                IsFormSizeChangedFromProc = true;
                ClientSize = new Size(width + 4, top);
                IsFormSizeChangedFromFont = false;
            }
        }

        /// <summary>
        /// 各要素のフォントサイズ設定
        /// </summary>
        /// <param name="fontSizeType">フォントサイズタイプ</param>
        /// <param name="ratio">フォント倍率</param>
        private void AdjustElementsSize(EChildFormFontSize fontSizeType, float ratio)
        {
            // Example: Large (15) × 1.2 = 18 pt.
            float size = GetFontSize(fontSizeType) * ratio;
            foreach (Control control in this.Controls)
            {
                // Only direct children of the form are changed; family and style are kept.
                control.Font = new Font(control.Font.FontFamily, size, control.Font.Style);
            }
        }

        /// <summary>
        /// クラシック機器表示フォント設定
        /// </summary>
        /// <param name="ratio">フォント倍率</param>
        private void SetClassicFont(float ratio)
        {
            float size = GetFontSize() * ratio;
            classicFont = new Font(Properties.Resources.MonitorClassicForm_001, size, FontStyle.Regular);
            // Redraws right away with the new font.
            SetClassicMonitor(GridModel);
        }

        /// <summary>
        /// フォントサイズタイプに応じたフォントサイズ取得
        /// </summary>
        /// <param name="fontSizeType">フォントサイズタイプ</param>
        /// <returns>フォントサイズ</returns>
        private float GetFontSize(EChildFormFontSize fontSizeType)
        {
            // Any type other than Large or Small gets the Medium size of 12.
            float size = mediumFontEng;
            switch (fontSizeType)
            {
                case EChildFormFontSize.Large:
                    size = largeFontEng;
                    break;
                case EChildFormFontSize.Small:
                    size = smallFontEng;
                    break;
            }
            return size;
        }

        /// <summary>
        /// クラシック機器表示フォントサイズ取得
        /// </summary>
        /// <returns>フォントサイズ</returns>
        private float GetFontSize()
        {
            // 15 pt, or 13 pt when the English setting is on.
            float size = unitTypeFontSize;
            if (MainProcess.FunctionBehavior.IsEnglish)
            {
                size = unitTypeFontSizeEng;
            }
            return size;
        }

        /// <summary>
        /// 最大サイズ時画面横サイズ取得
        /// </summary>
        private float GetMaxSizeWidth()
        {
            return maxSizeWidth;
        }

        /// <summary>
        /// モニターグリッド作成
        /// </summary>
        /// <returns>グリッド</returns>
        private C1FlexGrid CreateMonitorGrid()
        {
            // Read-only grid with one fixed row and one fixed column; every caller then resets the
            // counts for its layout.
            C1FlexGrid grid = new C1FlexGrid();
            grid.Visible = true;
            // Copies the form font so that AdjustElementsSize and the designer font reach new
            // grids alike.
            grid.Font = this.Font;
            grid.Cols.Count = 1;
            grid.Cols.Fixed = 1;
            grid.Rows.Count = 1;
            grid.Rows.Fixed = 1;
            // Parenting to the form makes the grid one of this.Controls.
            grid.Parent = this;
            grid.AllowEditing = false;
            grid.AllowResizing = AllowResizingEnum.None;
            grid.AllowSorting = AllowSortingEnum.None;
            grid.AllowDragging = AllowDraggingEnum.None;
            grid.AllowAddNew = false;
            grid.AllowDelete = false;
            grid.AllowFiltering = false;
            grid.AllowFreezing = AllowFreezingEnum.None;
            grid.AllowMerging = AllowMergingEnum.None;
            grid.AllowMergingFixed = AllowMergingEnum.None;
            // The grid's own selection highlight is off; selection is shown by the Selected style
            // that Grid_Click toggles.
            grid.HighLight = HighLightEnum.Never;
            grid.ScrollBars = ScrollBars.Vertical;
            grid.Rows[0].TextAlign = TextAlignEnum.CenterCenter;
            grid.Cols[0].TextAlign = TextAlignEnum.CenterCenter;
            grid.AutoResize = true;
            return grid;
        }

        /// <summary>
        /// 計算値グリッド作成
        /// </summary>
        /// <param name="index">配置位置</param>
        /// <returns>グリッド</returns>
        private C1FlexGrid CreateCalcGrid(int index)
        {
            C1FlexGrid grid = CreateMonitorGrid();
            // Starts with no columns; AddCalcItem adds one per calculated item.
            grid.Cols.Count = 0;
            grid.Cols.Fixed = 0;
            grid.Rows.Count = 2;
            grid.Rows.Fixed = 1;
            // Placed by slot; for example, index 2 with 20 px rows gives y = (40 + 4) × 2 = 88.
            grid.Location = new Point(0, (grid.Rows[0].HeightDisplay * 2 + 4) * index);
            return grid;
        }

        /// <summary>
        /// 計算項目を追加する
        /// </summary>
        /// <param name="calcItems">計算項目</param>
        /// <param name="monCalcModels">表示テーブル情報</param>
        public void AddRange(IEnumerable<MonitorCalcItem> calcItems, List<RcOpeDataDispModel> monCalcModels)
        {
            foreach (var calcItem in calcItems)
            {
                AddCalcItem(calcItem);
            }
            // Refreshes values right away so new columns are not left blank.
            UpdateCalcValues(GridModel, monCalcModels);
        }

        /// <summary>
        /// 計算項目の列を追加する
        /// </summary>
        /// <param name="calcItem">計算項目</param>
        private void AddCalcItem(MonitorCalcItem calcItem)
        {
            // An item already shown is not added twice.
            if (calcCellInfo.ContainsKey(calcItem))
            {
                return;
            }
            if (!calcItem.Enable)
            {
                return;
            }
            // The item is added only if at least one address in the model can supply all of its
            // inputs.
            if (!GridModel.Info.Select(info => info.Adr).Distinct().Any(adr => CanCalc(calcItem, adr)))
            {
                return;
            }
            C1FlexGrid grid = calcGrid;
            // The new column is appended at the right, with the item name as its header, which
            // dicCellInfo2 later matches.
            Column col = grid.Cols.Add();
            col.Name = calcItem.Name;
            col[0] = calcItem.Name;
            col.TextAlign = TextAlignEnum.CenterCenter;
            // Kept so that UpdateCalcValues can write into the column and Remove can delete it.
            calcCellInfo.Add(calcItem, col);
            grid.AutoSizeCols();
        }

        /// <summary>
        /// 計算可能か判定する
        /// </summary>
        /// <param name="calcItem">計算項目</param>
        /// <param name="address">アドレス</param>
        /// <returns>true:計算可能</returns>
        public bool CanCalc(MonitorCalcItem calcItem, int address)
        {
            // The address must appear in the displayed model.
            if (!GridModel.Info.Any(info => info.Adr == address))
            {
                return false;
            }
            // A null calcItem, or a unit that has no calculation object for it, gives false.
            CalcValueBase calcObj = calcItem?.GetCalcObj(MainProcess.mtNetLibrary.UnitAttributeInfo[address]);
            if (calcObj == null)
            {
                return false;
            }
            foreach (var opedata in calcObj.GetTargetOpeData())
            {
                // Every input the calculation needs must be displayed for this address; a single
                // missing input makes the result false.
                if (!GridModel.Info.Any(info => info.Adr == address && info.TableNo == opedata.ConvTblNo && info.ItemNo == opedata.ConvItemNo))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 計算項目を削除する
        /// </summary>
        /// <param name="calcItem">計算項目</param>
        public void Remove(MonitorCalcItem calcItem)
        {
            // Items never added are ignored.
            if (!calcCellInfo.ContainsKey(calcItem))
            {
                return;
            }
            C1FlexGrid grid = calcGrid;
            // Columns to the right shift left, so UpdateCellInfo must run for the header map to
            // match again.
            grid.Cols.Remove(calcCellInfo[calcItem]);
            calcCellInfo.Remove(calcItem);
            grid.AutoSizeCols();
        }

        /// <summary>
        /// 計算値表示を更新する
        /// </summary>
        /// <param name="isResize">サイズ調整を行うか</param>
        public void UpdateDispCalc(bool isResize)
        {
            if (calcGrid != null)
            {
                // The calc grid is shown only while it has columns.
                calcGrid.Visible = calcGrid.Cols.Count > 0;
            }
            if (!isResize)
            {
                return;
            }
            // IsAll is forced true so that AdjustGridSize resizes the form even after a user
            // resize, then restored.
            bool isAllBackup = IsAll;
            IsAll = true;
            AdjustGridSize();
            IsAll = isAllBackup;
        }

        /// <summary>
        /// セル情報を更新する
        /// </summary>
        public void UpdateCellInfo()
        {
            // Rebuilt from the model, then merged with the calc header cells; a calc entry at the
            // same position replaces the model's.
            dicCellInfo = dicCellInfo1(GridModel, GridList, flexUnitAttr);
            foreach (var pair in dicCellInfo2())
            {
                C1FlexGrid grid = pair.Key;
                if (!dicCellInfo.ContainsKey(grid))
                {
                    dicCellInfo[grid] = new Dictionary<Point, cellInfo>();
                }
                foreach (var cell in pair.Value)
                {
                    dicCellInfo[grid][cell.Key] = cell.Value;
                }
            }
        }

        /// <summary>
        /// ハイライト条件を設定する
        /// </summary>
        /// <param name="thresholdItems">閾値項目</param>
        public void AddHighlightCondition(IEnumerable<MonitorThresholdItem> thresholdItems)
        {
            // mtGridNo is the table grid index: 2 for BC and 15 for HB. For other types it stays 0
            // and is not used.
            int mtGridNo = 0;
            if (GridModel.GridType == MonitorDispModel.GridTypes.BC)
            {
                mtGridNo = 2;
            }
            else if (GridModel.GridType == MonitorDispModel.GridTypes.HB)
            {
                mtGridNo = heatBalanceSidePnlQty - 1;
            }
            // Replaces all earlier conditions.
            hlCellInfoInfo.Clear();
            foreach (var setItem in thresholdItems)
            {
                // Only items for this unit's table attribute apply.
                if (TableAttribute != setItem.TableAttr)
                {
                    continue;
                }
                // Only grids that have mapped cells are searched.
                foreach (C1FlexGrid grid in dicCellInfo.Keys)
                {
                    if (GridModel.GridType == MonitorDispModel.GridTypes.BC || GridModel.GridType == MonitorDispModel.GridTypes.HB)
                    {
                        if (GridList[mtGridNo].Equals(grid))
                        {
                            GridDispInfo info = GridModel.Info.FirstOrDefault(x => x.GridNo == mtGridNo && x.TableNo == setItem.TableNo && x.ItemNo == setItem.ItemNo);
                            if (info == null)
                            {
                                continue;
                            }
                            // Table cells are located directly from the model entry, with one
                            // added to row and column for the header row and label column.
                            hlCellInfoInfo[setItem] = new ThresholdCellInfo(grid, info.Row + 1, info.Col + 1);
                            continue;
                        }
                    }
                    // Other grids: the first mapped header cell with the same table and item
                    // numbers.
                    var cell = dicCellInfo[grid].FirstOrDefault(x => x.Value.TableNo == setItem.TableNo && x.Value.ItemNo == setItem.ItemNo);
                    if (GridModel.GridType == MonitorDispModel.GridTypes.IC)
                    {
                        if (setItem.ItemNo == 6 || setItem.ItemNo == 7)
                        {
                            // For IC, items 6 and 7 share a target: whichever of them appears
                            // first in the map.
                            cell = dicCellInfo[grid].FirstOrDefault(x => x.Value.TableNo == setItem.TableNo && (x.Value.ItemNo == 6 || x.Value.ItemNo == 7));
                        }
                    }
                    // When nothing matched, FirstOrDefault returns a default pair whose Value is
                    // null.
                    if (cell.Value != null)
                    {
                        // The highlight starts in row 1, below the header. If several grids match,
                        // the last one searched wins.
                        hlCellInfoInfo[setItem] = new ThresholdCellInfo(grid, 1, cell.Key.X);
                    }
                }
            }
            // Applies the new conditions at once.
            UpdateGridHighlight(GridModel);
        }

        /// <summary>
        /// セルが選択状態か判定する
        /// </summary>
        private bool IsSelected(C1FlexGrid grid, int row, int col)
        {
            // Selected is a flag among possibly several styles on the cell, so the test masks it
            // out.
            return (GridStyleSetting.GetCellStyle(grid, row, col) & GridStyleSetting.eCellStyle.Selected) != 0;
        }

        /// <summary>
        /// グリッドクリック時に選択状態を切り替える
        /// </summary>
        private void Grid_Click(object sender, EventArgs e)
        {
            C1FlexGrid grid = (C1FlexGrid)sender;
            // Only the top-left cell of the selection is toggled.
            CellRange selection = grid.Selection;
            if (!IsSelected(grid, selection.TopRow, selection.LeftCol))
            {
                GridStyleSetting.AddCellStyle(grid, selection.TopRow, selection.LeftCol, GridStyleSetting.eCellStyle.Selected);
                return;
            }
            GridStyleSetting.RemoveCellStyle(grid, selection.TopRow, selection.LeftCol, GridStyleSetting.eCellStyle.Selected);
        }

        /// <summary>
        /// 画面サイズ変更
        /// </summary>
        private void UnitChildForm_SizeChanged(object sender, EventArgs e)
        {
            // Any size change not preceded by the Proc flag counts as the user's. Nothing in the
            // class sets the user flag back to false.
            if (!IsFormSizeChangedFromProc)
            {
                IsFormSizeChangedFromUser = true;
            }
            // The Proc flag is consumed by one size change.
            IsFormSizeChangedFromProc = false;
            if (GridType == MonitorDispModel.GridTypes.IC)
            {
                // The IC grid always follows the client height.
                GridList[0].Height = ClientSize.Height;
            }
        }

        /// <summary>
        /// 閉じるボタンを無効にする
        /// </summary>
        protected override CreateParams CreateParams
        {
            // The getter demands unmanaged-code permission.
            [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                CreateParams cp = base.CreateParams;
                // 0x200 is the Win32 CS_NOCLOSE class style, which disables the window's close
                // command.
                cp.ClassStyle = cp.ClassStyle | 0x200;
                return cp;
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer components and can be null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(536, 245);
            this.ControlBox = false;
            this.Font = new Font("FontFamilyName", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.Margin = new Padding(4, 3, 4, 3);
            this.Name = "UnitChildForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "UnitChildForm";
            this.SizeChanged += new EventHandler(this.UnitChildForm_SizeChanged);
            this.ResumeLayout(false);
        }

        #endregion メソッド
    }
}
