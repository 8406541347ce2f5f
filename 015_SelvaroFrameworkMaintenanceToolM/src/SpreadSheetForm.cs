/*
 * Shows the monitored items as a spreadsheet of timed rows. The shared GraphAndSpreadSheet
 * supplies the item list, the sample times and the current sample count. The constructor builds
 * two fixed header rows, with the unit name above the item name in each column. The owner then
 * calls AddRow once per new sample, and each sample's grid row is its index plus two. MoveRow maps
 * an outside sample index onto a grid row, and a double click maps the selected row back to an
 * index and asks the owner to move the graph start.
 */
using System;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet {
    /// <summary>
    /// 運転履歴画面クラス
    /// </summary>
    internal class SpreadSheetForm : Form {
        #region フィールド

        /// <summary>
        /// Owner holding the monitor items, sample times and DataCounter; the double-click handler
        /// drives it back through MoveGraphStartPosition.
        /// </summary>
        private GraphAndSpreadSheet graphAndSpreadSheet;
        
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal SpreadSheetForm(GraphAndSpreadSheet f) {
            this.graphAndSpreadSheet = f;
            InitializeComponent();
            // Must run after InitializeComponent, because it writes into flexGrid1 and reads
            // label9.Text, both created there.
            CreeateFlexGrid();

            // 画面の右下に表示する
            this.Top = Screen.PrimaryScreen.WorkingArea.Height - this.Height;
            // Uses the form size set by InitializeComponent, so the form's bottom-right corner
            // meets the corner of the primary screen's working area, which excludes the taskbar.
            this.Left = Screen.PrimaryScreen.WorkingArea.Width - this.Width;

            // 24シリーズオンオフ以外の場合はCheckBox1を見えないようにする
            if (MainProcess.mtNetLibrary.OpeMode.OnOffModeInfo == OperateMode.OnOffModeInfomation.OnlineMode) {
                // checkBox1 is shown only online, and it starts checked, so the view
                // follows new rows by default.
                checkBox1.Visible = true;
            } else {
                checkBox1.Visible = false;
            }
        }


        /// <summary>
        /// フレックスグリッドを作成
        /// </summary>
        private void CreeateFlexGrid() {
            // タイトル行を作成
            if (MainProcess.mtNetLibrary.OpeMode.OnOffModeInfo == OperateMode.OnOffModeInfomation.OnlineMode) {
                // Online, cell [0,0] starts as the time the form opened, and AddRow overwrites it
                // with each new sample's full time.
                flexGrid1[0, 0] = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            }
            
            flexGrid1[1, 0] = label9.Text;
            
            // Column 0 holds times, so n items need n+1 columns; the grid grows here if needed but
            // is never shrunk below its designer count.
            if (this.graphAndSpreadSheet.MonitorItems.Count > flexGrid1.Cols.Count - 1) {
                flexGrid1.Cols.Count = this.graphAndSpreadSheet.MonitorItems.Count + 1;
            }
            for (int i = 0; i < this.graphAndSpreadSheet.MonitorItems.Count; i++) {

                int c = i + 1;
                flexGrid1[0, c] = this.graphAndSpreadSheet.MonitorItems[i].GetUnitName();         // ユニット名
                flexGrid1[1, c] = this.graphAndSpreadSheet.MonitorItems[i].GetItemName();         // 監視項目名
                flexGrid1.Cols[c].AllowDragging = false;                          // ドラッグを許さない
                flexGrid1.Cols[c].AllowEditing = false;                           // 編集不可
                flexGrid1.Cols[c].AllowResizing = false;                          // サイズ調整不可
                flexGrid1.Cols[c].AllowSorting = false;                           // ソートを許さない
                // Thousands separators and one decimal place, e.g. 1234.56 shows as 1,234.6 and -5
                // as -5.0.
                flexGrid1.Cols[c].Format = "#,##0.0;-#,##0.0";                    // セルフォーマット
                flexGrid1.Cols[c].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                flexGrid1.Cols[c].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                flexGrid1.Cols[c].Width = 80;
            }
            // The grid field is replaced by whatever DpiSetting returns, so all later code works
            // on that instance.
            flexGrid1 = DpiSetting.GetFlexGridStyle(this, flexGrid1);
        }
        #region メソッド

        /// <summary>
        /// フレックスグリッドの行追加メソッド
        /// </summary>
        internal void AddRow() {
            // Precondition: DataCounter is at least 1 and already counts the new sample, whose
            // index is DataCounter - 1; the time labels are read from group[0] for every column.
            flexGrid1[0, 0] = this.graphAndSpreadSheet.group[0].DataLabel[this.graphAndSpreadSheet.DataCounter - 1].ToString("yyyy/MM/dd HH:mm:ss"); // 入手時刻
            flexGrid1.Rows.Add();
            // With two fixed header rows, sample k sits at row k+2; e.g. DataCounter 3 means
            // sample index 2 at row 4. This matches the row just added only if AddRow runs exactly
            // once per sample.
            flexGrid1[this.graphAndSpreadSheet.DataCounter + 1, 0] = this.graphAndSpreadSheet.group[0].DataLabel[this.graphAndSpreadSheet.DataCounter - 1].ToString("HH:mm:ss"); // 入手時刻

            for (int item = 0; item < this.graphAndSpreadSheet.MonitorItems.Count; item++) {
                double w = this.graphAndSpreadSheet.MonitorItems[item].Get(this.graphAndSpreadSheet.DataCounter - 1);    // データ値

                // レンジ外波形はブランクを入れる
                if (w == this.graphAndSpreadSheet.MonitorItems[item].NO_RANGE_DATA) {
                    // NO_RANGE_DATA marks a sample outside the measurable range, so the cell stays
                    // blank instead of showing the marker number.
                    flexGrid1[this.graphAndSpreadSheet.DataCounter + 1, item + 1] = "";
                } else {
                    flexGrid1[this.graphAndSpreadSheet.DataCounter + 1, item + 1] = w;  // データ値
                    // The bounds are exclusive: a value equal to the upper or lower limit still
                    // counts as normal.
                    if (w > this.graphAndSpreadSheet.MonitorItems[item].GetUpper() || w < this.graphAndSpreadSheet.MonitorItems[item].GetLower()) {
                        // 危険値範囲外なら、セルを黄地に赤字
                        flexGrid1.Styles.Add("DangerousStyle");
                        flexGrid1.Styles["DangerousStyle"].BackColor = System.Drawing.Color.Yellow;
                        flexGrid1.Styles["DangerousStyle"].ForeColor = System.Drawing.Color.Red;
                        flexGrid1.SetCellStyle(this.graphAndSpreadSheet.DataCounter + 1, item + 1, "DangerousStyle");
                    } else {
                        // 危険値範囲内なら、セルを白地に黒字
                        flexGrid1.Styles.Add("NormalStyle");
                        flexGrid1.Styles["NormalStyle"].BackColor = System.Drawing.Color.White;
                        flexGrid1.Styles["NormalStyle"].ForeColor = System.Drawing.Color.Black;
                        flexGrid1.SetCellStyle(this.graphAndSpreadSheet.DataCounter + 1, item + 1, "NormalStyle");
                    }
                }
            }
            // While following is on, the newest row is selected so it stays in view.
            if (this.checkBox1.Checked.Equals(true)) {
                flexGrid1.Select(flexGrid1.Rows.Count - 1, 0);
            }
        }

        #endregion

        /// <summary>
        /// 外部からサーチボタン押下相当の操作をする
        /// </summary>
        /// <param name="i"></param>
        internal void MoveRow(int i) {
            // Sample index i sits at grid row i+2. An index at or past the end selects the last
            // row and turns following back on; e.g. with 5 rows (3 samples), i=3 gives 5 >= 5.
            if (i + 2 >= flexGrid1.Rows.Count) {
                flexGrid1.Select(flexGrid1.Rows.Count - 1, 0);
                checkBox1.Checked = true;
                return;
            }
            flexGrid1.Select(i + 2, 0);
            // Unchecking stops the next AddRow from pulling the selection away from the row the
            // caller asked for.
            checkBox1.Checked = false;
            return;
        }

        /// <summary>
        /// 前面にに表示するかどうかのチェックボックスが押下された時発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox2_CheckedChanged(object sender, EventArgs e) {
            if (checkBox2.Checked.Equals(true)) {
                this.TopMost = true;
            } else {
                this.TopMost = false;
            }
        }

        /// <summary>
        /// 行ダブルクリック時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void flexGrid1_BeforeMouseDown(object sender, C1.Win.C1FlexGrid.BeforeMouseDownEventArgs e) {
            // Wired to BeforeDoubleClick in InitializeComponent. Removing the two header rows
            // turns the grid row into a sample index; header rows are clamped to index 0.
            int i1 = this.flexGrid1.RowSel;     // 現在の選択行
            if (i1 - 2 < 0) {
                i1 = 0;
            } else {
                i1 = i1 - 2;
            }
            this.graphAndSpreadSheet.MoveGraphStartPosition(i1);
        }

        /// <summary>
        /// 閉じるボタン押下時の動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e) {
            // Hides instead of closing, so the form and its rows remain and can be shown again;
            // ControlBox is off, so this button is how the form is dismissed.
            this.Hide();
        }

        /// <summary>
        /// DPI初期化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SpreadSheetForm_Load(object sender, EventArgs e) {
            // DPIを設定
            DpiSetting.ResetFontSize(this);
        }

        #region InitializeComponent

        private System.ComponentModel.IContainer components;
        private C1.Win.C1FlexGrid.C1FlexGrid flexGrid1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox checkBox2;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates a grid with two fixed header rows and no data rows, whole-row selection, and
        /// checkBox1 already checked; WinForms auto scaling is off, and the Load handler calls
        /// DpiSetting instead.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpreadSheetForm));
            this.flexGrid1 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.flexGrid1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.flexGrid1.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.flexGrid1.AllowEditing = false;
            this.flexGrid1.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.flexGrid1.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            resources.ApplyResources(this.flexGrid1, "flexGrid1");
            this.flexGrid1.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.flexGrid1.Name = "flexGrid1";
            this.flexGrid1.Rows.Count = 2;
            this.flexGrid1.Rows.DefaultSize = 22;
            this.flexGrid1.Rows.Fixed = 2;
            this.flexGrid1.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.flexGrid1.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.flexGrid1.StyleInfo = resources.GetString("flexGrid1.StyleInfo");
            this.flexGrid1.UseCompatibleTextRendering = true;
            this.flexGrid1.BeforeDoubleClick += new C1.Win.C1FlexGrid.BeforeMouseDownEventHandler(this.flexGrid1_BeforeMouseDown);
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.flexGrid1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.checkBox1);
            this.panel1.Controls.Add(this.checkBox2);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.checkBox2, "checkBox2");
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "SpreadSheetForm";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.SpreadSheetForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.flexGrid1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
