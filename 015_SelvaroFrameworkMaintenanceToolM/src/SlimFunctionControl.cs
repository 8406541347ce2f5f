/*
 * A user control that shows unit status in a read-only grid and switches between a large and a
 * small placement. The grid has two fixed header rows followed by a block of 17 rows for each
 * unit. On Load, MiniNetInfoSet sizes the grid from the owner's GetSlimUnitAdrs count and writes
 * the fixed labels. SetUnitMonitorInfo fills values into the same blocks, so both methods must
 * keep the 17*i+2 offset. The two change buttons swap between the location and size pairs given to
 * the constructor, and the cancel button raises Closed for the owner to handle.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using C1.Win.C1FlexGrid;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet {
    /// <summary>
    /// ユニットモニタ用UserControl
    /// </summary>
    internal class SlimFunctionControl : UserControl {
        #region フィールド
        /// <summary>
        /// This is the owner; its GetSlimUnitAdrs length decides how many unit blocks the grid
        /// gets.
        /// </summary>
        private IMonitorMain _frmMain;

        /// <summary>
        /// 縮小表示時の位置
        /// </summary>
        private System.Drawing.Point _locationS;
        /// <summary>
        /// 通常表示時の位置
        /// </summary>
        private System.Drawing.Point _locationL;
        /// <summary>
        /// 縮小表示時のサイズ
        /// </summary>
        private System.Drawing.Size _sizeS;
        /// <summary>
        /// 通常表示時のサイズ
        /// </summary>
        private System.Drawing.Size _sizeL;

        private IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnChange;
        private System.Windows.Forms.Button btnChange1;
        private System.Windows.Forms.Button btnCancel;
        private C1FlexGrid _cs1a1;
        #endregion

        #region イベント
        /// <summary>
        /// 終了ボタンが押されていた場合に発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void CloseEventHandler(object sender, System.EventArgs e);

        /// <summary>
        /// 終了ボタンが押されていた場合に発生するイベント
        /// </summary>
        public event CloseEventHandler Closed;
        #endregion

        #region メソッド
        /// <summary>
        /// クラスの新しいインスタンスを初期化します
        /// </summary>
        internal SlimFunctionControl(IMonitorMain frmMain,
            System.Drawing.Point locationL, System.Drawing.Size sizeL,
            System.Drawing.Point locationS, System.Drawing.Size sizeS) {
            // Both layouts are stored now, and the Load handler applies the large one first.
            InitializeComponent();
            _frmMain = frmMain;
            _locationL = locationL;
            _locationS = locationS;
            _sizeL = sizeL;
            _sizeS = sizeS;
            return;
        }

        /// <summary>
        /// ユニットモニタ情報のセット
        /// </summary>
        /// <param name="arrUnitMonitorDisp"></param>
        internal void SetUnitMonitorInfo(SlimDispModel[] arrUnitMonitorDisp) {
            // ﾐﾆﾈｯﾄの台数分ループ
            for (int i = 0; i < arrUnitMonitorDisp.Length; i++) {
                var unitMonitorDisp = arrUnitMonitorDisp[i];
                // Each unit's block starts at 17*i+2, past the two fixed rows: i=0 gives row 2,
                // i=1 gives 19, i=2 gives 36. The block's first row holds the unit id, and rows
                // row+1 onward hold its lines.
                int row = 17 * i + 2;

                // ﾕﾆｯﾄ名称を表示
                _cs1a1.Cols[1][row] = unitMonitorDisp.RoleUnitId.ToString("00");

                // 走査線No分ループ
                for (int count = 0; count < unitMonitorDisp.SlimStatus.GetLength(0); count++) {
                    // ﾎﾟｰﾄ毎にループ
                    for (int no = 0; no < unitMonitorDisp.SlimStatus.GetLength(1); no++) {
                        // nullの時は表示しない
                        if (unitMonitorDisp.SlimStatus[count, no] != null) {
                            // Index 0 of the first dimension goes to column 1. Index count goes to
                            // column count+2, so 1 goes to column 3 and column 2 keeps the labels.
                            // Second-dimension index no lands on row row+no+1. Null entries are
                            // skipped, so the earlier text stays. The array and its dimensions
                            // must fit the rows created in MiniNetInfoSet.
                            if (count == 0) {
                                // ﾎﾟｰﾄ毎に表示
                                _cs1a1.Cols[1][no + row + 1] = unitMonitorDisp.SlimStatus[count, no];
                            } else {
                                // ﾎﾟｰﾄ毎に表示
                                _cs1a1.Cols[count + 2][no + row + 1] = unitMonitorDisp.SlimStatus[count, no];
                            }
                        }
                    }
                }
            }
            return;
        }

        #region イベント
        /// <summary>
        /// ロード時の実行する処理を記載した処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UnitMonitorSetting_Load(object sender, System.EventArgs e) {
            // 汎用ミニネット情報をセットする
            MiniNetInfoSet();
            // The control always starts in the large layout with focus on btnChange, the shrink
            // button.
            this.Location = _locationL;
            this.Size = _sizeL;
            btnChange.Focus();
            return;
        }

        /// <summary>
        /// 小マックスボタン押し時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnChange_Click(object sender, System.EventArgs e) {
            // 必要な情報のみ表示する様に変更。
            this.Visible = false;
            // The control is hidden while location and size change and shown again afterwards, so
            // the move and resize appear as one step.
            this.Location = _locationS;
            this.Size = _sizeS;
            // Exactly one change button is left visible, the one that switches to the other
            // layout.
            btnChange.Visible = false;
            btnChange1.Visible = true;
            this.Visible = true;
            btnChange1.Focus();
            return;
        }

        /// <summary>
        /// 大マックスボタン押し時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnChange1_Click(object sender, EventArgs e) {
            // 全ての情報を表示する様に変更。
            this.Visible = false;
            this.Location = _locationL;
            this.Size = _sizeL;
            btnChange.Visible = true;
            btnChange1.Visible = false;
            this.Visible = true;
            btnChange.Focus();
            return;
        }

        /// <summary>
        /// キャンセルボタンクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, System.EventArgs e) {
            // Raises Closed with this control as sender. The owner must subscribe first, because
            // the event is invoked directly.
            Closed(this, e);
            return;
        }
        #endregion

        /// <summary>
        /// ミニネット情報のセット
        /// </summary>
        void MiniNetInfoSet() {
            // Each address returned by the owner gets one 17-row block.
            int recCnt = _frmMain.GetSlimUnitAdrs.Length;
            // The row count is 2 fixed rows plus 17 per unit, with a floor of 20: 3 units give 53,
            // 1 unit gives 19 and becomes 20, and 0 units give 2 and become 20.
            _cs1a1.Rows.Count = 2 + (recCnt * 17);
            // 画面ｻｲｽﾞ的に行数が小さいときには20行分は表示する
            if (_cs1a1.Rows.Count < 20) {
                _cs1a1.Rows.Count = 20;
            }

            // 固定値設定
            _cs1a1.Cols[0][0] = Resources.SlimFunctionControl_001;
            // Rows 0 and 1 are the two fixed rows (Rows.Fixed = 2) and hold the grid's titles.
            _cs1a1.Cols[0][1] = Resources.SlimFunctionControl_002;

            // Row 1 carries the headers for columns 2 to 6. Columns 3 and up are where
            // SetUnitMonitorInfo writes its values.
            _cs1a1.Cols[2][1] = Resources.SlimFunctionControl_003;
            _cs1a1.Cols[3][1] = Resources.SlimFunctionControl_004;
            _cs1a1.Cols[4][1] = Resources.SlimFunctionControl_005;
            _cs1a1.Cols[5][1] = Resources.SlimFunctionControl_006;
            _cs1a1.Cols[6][1] = Resources.SlimFunctionControl_007;

            for (int i = 0; i < recCnt; i++) {
                // This offset must equal the one in SetUnitMonitorInfo, or labels and values fall
                // on different rows.
                int j = 17 * i + 2;
                // Column 0 labels the unit row and the 14 line rows j+1 to j+14; rows j+15 and
                // j+16 of each block get no label.
                _cs1a1.Cols[0][j] = Resources.SlimFunctionControl_008;//ユニット
                _cs1a1.Cols[0][j + 1] = Resources.SlimFunctionControl_101;//走査線No1
                _cs1a1.Cols[0][j + 2] = Resources.SlimFunctionControl_102;//走査線No2
                _cs1a1.Cols[0][j + 3] = Resources.SlimFunctionControl_103;//走査線No3
                _cs1a1.Cols[0][j + 4] = Resources.SlimFunctionControl_104;//走査線No4
                _cs1a1.Cols[0][j + 5] = Resources.SlimFunctionControl_105;//走査線No5
                _cs1a1.Cols[0][j + 6] = Resources.SlimFunctionControl_106;//走査線No6
                _cs1a1.Cols[0][j + 7] = Resources.SlimFunctionControl_107;//走査線No7
                _cs1a1.Cols[0][j + 8] = Resources.SlimFunctionControl_108;//走査線No8
                _cs1a1.Cols[0][j + 9] = Resources.SlimFunctionControl_109;//走査線No9
                _cs1a1.Cols[0][j + 10] = Resources.SlimFunctionControl_110;//走査線No10
                _cs1a1.Cols[0][j + 11] = Resources.SlimFunctionControl_111;//走査線No11
                _cs1a1.Cols[0][j + 12] = Resources.SlimFunctionControl_112;//走査線No12
                _cs1a1.Cols[0][j + 13] = Resources.SlimFunctionControl_113;//走査線No13
                _cs1a1.Cols[0][j + 14] = Resources.SlimFunctionControl_114;//走査線No14

                // Column 2 labels rows j+1 to j+14 with ports 0 to 13; SetUnitMonitorInfo never
                // writes to this column.
                _cs1a1.Cols[2][j + 1] = Resources.SlimFunctionControl_201;//ﾎﾟｰﾄ0
                _cs1a1.Cols[2][j + 2] = Resources.SlimFunctionControl_202;//ﾎﾟｰﾄ1
                _cs1a1.Cols[2][j + 3] = Resources.SlimFunctionControl_203;//ﾎﾟｰﾄ2
                _cs1a1.Cols[2][j + 4] = Resources.SlimFunctionControl_204;//ﾎﾟｰﾄ3
                _cs1a1.Cols[2][j + 5] = Resources.SlimFunctionControl_205;//ﾎﾟｰﾄ4
                _cs1a1.Cols[2][j + 6] = Resources.SlimFunctionControl_206;//ﾎﾟｰﾄ5
                _cs1a1.Cols[2][j + 7] = Resources.SlimFunctionControl_207;//ﾎﾟｰﾄ6
                _cs1a1.Cols[2][j + 8] = Resources.SlimFunctionControl_208;//ﾎﾟｰﾄ7
                _cs1a1.Cols[2][j + 9] = Resources.SlimFunctionControl_209;//ﾎﾟｰﾄ8
                _cs1a1.Cols[2][j + 10] = Resources.SlimFunctionControl_210;//ﾎﾟｰﾄ9
                _cs1a1.Cols[2][j + 11] = Resources.SlimFunctionControl_211;//ﾎﾟｰﾄ10
                _cs1a1.Cols[2][j + 12] = Resources.SlimFunctionControl_212;//ﾎﾟｰﾄ11
                _cs1a1.Cols[2][j + 13] = Resources.SlimFunctionControl_213;//ﾎﾟｰﾄ12
                _cs1a1.Cols[2][j + 14] = Resources.SlimFunctionControl_214;//ﾎﾟｰﾄ13
            }
            return;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing) {
            // Only designer components are disposed here; the base class disposes the child
            // controls.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッド
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SlimFunctionControl));
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnChange = new System.Windows.Forms.Button();
            this.btnChange1 = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this._cs1a1 = new C1FlexGrid();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)(this._cs1a1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.SystemColors.Menu;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Name = "label1";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Name = "panel1";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.btnChange);
            this.panel2.Controls.Add(this.btnChange1);
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Name = "panel2";
            // 
            // btnChange
            // 
            resources.ApplyResources(this.btnChange, "btnChange");
            this.btnChange.Name = "btnChange";
            this.btnChange.UseVisualStyleBackColor = true;
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // btnChange1
            // 
            resources.ApplyResources(this.btnChange1, "btnChange1");
            this.btnChange1.Name = "btnChange1";
            this.btnChange1.UseVisualStyleBackColor = true;
            this.btnChange1.Click += new System.EventHandler(this.btnChange1_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // _cs1a1
            // 
            resources.ApplyResources(this._cs1a1, "_cs1a1");
            this._cs1a1.AllowDragging = AllowDraggingEnum.None;
            this._cs1a1.AllowEditing = false;
            this._cs1a1.AllowMergingFixed = AllowMergingEnum.None;
            this._cs1a1.AllowSorting = AllowSortingEnum.None;
            this._cs1a1.HighLight = HighLightEnum.Never;
            this._cs1a1.Name = "_cs1a1";
            this._cs1a1.Rows.DefaultSize = 25;
            this._cs1a1.Rows.Fixed = 2;
            this._cs1a1.ScrollOptions = ScrollFlags.AlwaysVisible;
            this._cs1a1.SelectionMode = SelectionModeEnum.Cell;
            this._cs1a1.StyleInfo = resources.GetString("_cs1a1.StyleInfo");
            // 
            // SlimFunctionControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._cs1a1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Name = "SlimFunctionControl";
            this.Load += new System.EventHandler(this.UnitMonitorSetting_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((ISupportInitialize)(this._cs1a1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
