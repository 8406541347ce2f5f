/*
 * A modal dialog in which a developer chooses, for each unit, whether monitoring uses the lump
 * choice or the unit's monitor table, and picks how the monitor cycle is set. StartMonitorSetting
 * stores the caller's result model and shows the dialog. The Shown handler then builds view models
 * from that model through MonitorSettingForDeveloper and writes one grid row per unit. Grid edits
 * in column 3 write the choice into both the view model and the result model, keyed by unit
 * address, and refresh the command count shown on a radio button. The radio buttons and the cycle
 * textbox write the cycle mode and value straight into the same result model.
 */
using System;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using C1.Win.C1FlexGrid;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;


namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet {

    /// <summary>
    /// ﾕﾆｯﾄ個別処理取得用のモーダルフォーム
    /// </summary>
    public class MonitorSettingForDeveloperForm : Form {

        /// <summary>
        /// 開発者用モニター取得設定
        /// </summary>
        private MonitorSettingForDeveloper _monitorSettingForDeveloper;
        /// <summary>
        /// ﾕﾆｯﾄ毎の表示モデル
        /// </summary>
        private MonitorSettingForDeveloperFormViewModel[] _monitorSettingForDeveloperFormViewModel;
        /// <summary>
        /// モニター取得設定結果モデル
        /// </summary>
        private MonitorSettingForDeveloperFormResultModel _formResultModel;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox _txtMonitorCycle;
        private System.Windows.Forms.RadioButton _rbtCommandMonitor;
        private System.Windows.Forms.RadioButton _rbtUserCycle;
        private System.Windows.Forms.RadioButton _rbtAllMonitor;
        private System.Windows.Forms.Button Button1;
        private System.Windows.Forms.Button Button2;
        private C1FlexGrid _c1fgUcm;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;

        public MonitorSettingForDeveloperForm() {
            InitializeComponent();
            // The helper is built once per form from MainProcess.ief; the Shown handler later asks
            // it for the per-unit view models.
            _monitorSettingForDeveloper = new MonitorSettingForDeveloper(MainProcess.ief);
        }

        /// <summary>
        /// 開発者用モニター取得コマンド設定フォームを開きます
        /// </summary>
        /// <param name="owner">モーダル表示するフォームウィンドウを設定して下さい</param>
        /// <param name="result">
        /// モニター取得設定結果モデル
        /// 設定結果はResultに包埋された各コマンド有無と周期設定に反映します
        /// </param>
        /// <returns>設定ウィンドウ結果</returns>
        public DialogResult StartMonitorSetting(IWin32Window owner,
            ref MonitorSettingForDeveloperFormResultModel result) {
            // This must be set before ShowDialog, because the Shown handler and every edit handler
            // read or write _formResultModel.
            _formResultModel = result;

            // ShowDialog blocks until Button1 or Button2 sets DialogResult and closes the form.
            DialogResult showDlgRt = this.ShowDialog(owner);
            if (showDlgRt == DialogResult.OK) {
                result = _formResultModel;
            } else {
                // Every result other than OK, such as Cancel from Button2 or the Esc key, hands
                // the caller null instead of the model.
                result = null;
            }

            return showDlgRt;
        }

        /// <summary>
        /// グリッド値を元にbool配列を生成して取得する
        /// 一括監視が選択されている行はtrue、それ以外はfalse
        /// </summary>
        /// <returns></returns>
        private bool[] GetGrithValueToBoolArray() {
            // Grid row i+1 matches view model i, because row 0 is the header row created by the
            // designer. Only the exact Res_027 text counts as true.
            bool[] boolArray = new bool[_monitorSettingForDeveloperFormViewModel.Length];
            for (int i = 0; i < _monitorSettingForDeveloperFormViewModel.Length; i++) {
                if (_c1fgUcm.Rows[i + 1][3].ToString() == Resources.MonitorSettingForDeveloperForm_Res_027) {
                    boolArray[i] = true;
                } else {
                    boolArray[i] = false;
                }
            }

            return boolArray;
        }
        #region イベント

        /// <summary>
        /// フォーム表示時にﾕﾆｯﾄ毎の監視設定をグリッドに表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MonitorSettingForDeveloperForm_Shown(object sender,
            EventArgs e) {

            // ﾕﾆｯﾄ個別処理取得用のﾌｫｰﾑvmの取得
            _monitorSettingForDeveloperFormViewModel = _monitorSettingForDeveloper.GetViewModel(_formResultModel);

            // ﾕﾆｯﾄ個別処理取得用のﾌｫｰﾑvmの摘出結果をﾚﾝﾀﾞﾘﾝｸﾞ
            _c1fgUcm.Rows.Add(_monitorSettingForDeveloperFormViewModel.Length);

            // jcnt counts the commands to be sent: one for each lump unit, otherwise the table's
            // CommandCountFromTable. For example, one lump unit plus tables of 4 and 6 commands
            // gives 1+4+6 = 11.
            int jcnt = 0;

                for (int i = 0; i < _monitorSettingForDeveloperFormViewModel.Length; i++) {
                    // Rows.Add appended exactly Length rows after the header, so view model i is
                    // written to row i+1. Column 0 holds the address that AfterEdit parses back.
                    _c1fgUcm.Rows[i + 1][0]
                        = _monitorSettingForDeveloperFormViewModel[i].Address;
                    _c1fgUcm.Rows[i + 1][1]
                        = _monitorSettingForDeveloperFormViewModel[i].Attrbute;
                    _c1fgUcm.Rows[i + 1][2]
                        = _monitorSettingForDeveloperFormViewModel[i].UnitTypeName;

                    // Column 3 text encodes the choice. Res_027 means lump; any other text is the
                    // formatted table entry. Only the Res_027 comparison is used when the text is
                    // read back.
                    if (_monitorSettingForDeveloperFormViewModel[i].CanLumpMonitor) {
                        _c1fgUcm.Rows[i + 1][3]
                            = Resources.MonitorSettingForDeveloperForm_Res_027;
                        jcnt++;
                    } else {
                        _c1fgUcm.Rows[i + 1][3]
                            = string.Format(Resources.MonitorSettingForDeveloperForm_Res_029,
                            Resources.MonitorSettingForDeveloperForm_Res_011,
                            _monitorSettingForDeveloperFormViewModel[i].MonitorTableName);
                        jcnt += _monitorSettingForDeveloperFormViewModel[i].CommandCountFromTable;
                    }
                }

                //ｺﾝﾎﾞﾘｽﾄは単発のﾌﾟﾛﾊﾟ設定ソースですべてにセットされてしまう
                _c1fgUcm.Cols[3].ComboList =
                    _monitorSettingForDeveloperFormViewModel[0].MonitorTableName;

                // _rbtAllMonitor is wired to Click, not CheckedChanged, so checking it from code
                // does not run rbtDefCycle_Click. The mode and the textbox state are therefore set
                // here by hand each time the form is shown.
                _rbtAllMonitor.Checked = true;
                _formResultModel.CycleSettingMode = MonitorCycleType.AlwaysDef;
                _txtMonitorCycle.Enabled = false;
                _txtMonitorCycle.Text = Resources.MonitorSettingForDeveloperForm_Res_032;

                // The radio label shows the total from the loop above; AfterEdit recomputes it the
                // same way.
                _rbtCommandMonitor.Text = string.Format(
                    Resources.MonitorSettingForDeveloperForm_Res_015,
                    jcnt);
        }

        /// <summary>
        /// 周期を既定値にする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtDefCycle_Click(object sender, EventArgs e) {
            // This runs only on a real click of _rbtAllMonitor, because the designer wires it to
            // Click.
            _formResultModel.CycleSettingMode = MonitorCycleType.AlwaysDef;
            _txtMonitorCycle.Enabled = false;
        }

        /// <summary>
        /// 周期を入力値で固定する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtUserCycle_Click(object sender, EventArgs e) {
            // This is wired to CheckedChanged, so it runs both when _rbtUserCycle becomes checked
            // and when it becomes unchecked.
            _formResultModel.CycleSettingMode = MonitorCycleType.Fixed;
            _txtMonitorCycle.Enabled = true;
        }

        /// <summary>
        /// 周期を0にする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtCycleZero_Click(object sender, EventArgs e) {
            // The designer attaches this to _rbtCommandMonitor's CheckedChanged, so it runs on
            // both check and uncheck of that button.
            _formResultModel.CycleSettingMode = MonitorCycleType.AlwaysZero;
            _txtMonitorCycle.Enabled = false;
        }

        /// <summary>
        /// ﾌｫｰｶｽが外れたときに実行
        /// intに変換できない文字の場合はもとに戻す処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MonitorCycle_Validating(object sender,
            System.ComponentModel.CancelEventArgs e) {
            int tmp_val;

            TextBox tb_win = (TextBox)sender;

            // Any text Int32.TryParse accepts, zero and negatives included, is stored as
            // CycleFixedValue. Other text is replaced with the last stored value: "abc" with 100
            // stored shows "100" again. e.Cancel is never set, so focus always moves on.
            bool rbool = Int32.TryParse(tb_win.Text, out tmp_val);

            if (rbool == true) {
                _formResultModel.CycleFixedValue = tmp_val;
            } else {
                tb_win.Text = _formResultModel.CycleFixedValue.ToString();
            }
        }

        /// <summary>
        /// グリッド上でマウスボタンが押される前に発生するイベント
        /// 選択可能な監視方法をｺﾝﾎﾞﾘｽﾄに設定する
        /// ｺﾝﾎﾞﾘｽﾄは列のﾌﾟﾛﾊﾟﾃｨで一箇所に設定される仕組みのため、行ごとにここで切り替える
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _c1fgUcm_BeforeMouseDown(object sender,
            BeforeMouseDownEventArgs e) {

            // ComboList belongs to the whole column, so it is rebuilt here for the row under the
            // mouse before the editor opens.
            string tmp_comblist = "";

            // MouseRow is 0 on the header row and negative outside the cells, so only data rows
            // rebuild the list.
            if (_c1fgUcm.MouseRow > 0) {
                // Grid row r maps to view model r-1. Its Address indexes
                // MainProcess.ief.UnitAttributeInfo.
                int adrs = _monitorSettingForDeveloperFormViewModel[_c1fgUcm.MouseRow - 1].Address;

                //一括取得ﾕﾆｯﾄかどうか
                if (MainProcess.ief.UnitAttributeInfo[adrs].CanUseLumpMonitor) {
                    // The lump option is offered only when the unit's attributes allow it.
                    // Otherwise tmp_comblist stays empty and Res_035 is formatted with an empty
                    // first part.
                    tmp_comblist = string.Format(
                        Resources.MonitorSettingForDeveloperForm_Res_028,
                        Resources.MonitorSettingForDeveloperForm_Res_027);
                }

                tmp_comblist = string.Format(
                    Resources.MonitorSettingForDeveloperForm_Res_035,
                    tmp_comblist,
                    Resources.MonitorSettingForDeveloperForm_Res_011,
                    _monitorSettingForDeveloperFormViewModel[_c1fgUcm.MouseRow - 1].MonitorTableName);

                _c1fgUcm.Cols[3].ComboList = tmp_comblist;
            }
        }

        /// <summary>
        /// 項目の編集が終わった後に行う処理を記述する
        /// 編集を終わった項目に応じて、一括監視か各項目監視かを決定する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _c1fgUcm_AfterEdit(object sender,
            RowColEventArgs e) {

            // Only column 3 carries a choice; edits to other columns leave both models unchanged.
            if (e.Col == 3) {
                // Column 0 holds the integer Address written in the Shown handler, which is then
                // parsed back to key the result model.
                int tmp_adrs = int.Parse(_c1fgUcm.Rows[e.Row][0].ToString());

                if (_c1fgUcm.Rows[e.Row][3].ToString() == Resources.MonitorSettingForDeveloperForm_Res_027) {
                    _monitorSettingForDeveloperFormViewModel[e.Row - 1].CanLumpMonitor = true;
                    // The result model is indexed by unit address, not by grid row.
                    _formResultModel[tmp_adrs] = true;
                } else {
                    _monitorSettingForDeveloperFormViewModel[e.Row - 1].CanLumpMonitor = false;
                    _formResultModel[tmp_adrs] = false;
                }

                // The count is recomputed over all units, using the same rule as the Shown
                // handler, so the label stays in step with every edit.
                int jcnt = 0;

                for (int i = 0; i < _monitorSettingForDeveloperFormViewModel.Length; i++) {
                    if (_monitorSettingForDeveloperFormViewModel[i].CanLumpMonitor) {
                        jcnt++;
                    } else {
                        jcnt += _monitorSettingForDeveloperFormViewModel[i]
                            .CommandCountFromTable;
                    }
                }

                _rbtCommandMonitor.Text = string.Format(
                    Resources.MonitorSettingForDeveloperForm_Res_015, jcnt);
            }
        }

        /// <summary>
        /// 設定確定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button1_Click(object sender, EventArgs e) {
            // Button1 is also the AcceptButton, so Enter ends the dialog here with OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// フォームキャンセル
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button2_Click(object sender, EventArgs e) {
            // Button2 is the CancelButton and also has DialogResult Cancel set in the designer, so
            // Esc ends the dialog the same way.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion イベント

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonitorSettingForDeveloperForm));
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._c1fgUcm = new C1FlexGrid();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this._txtMonitorCycle = new System.Windows.Forms.TextBox();
            this._rbtCommandMonitor = new System.Windows.Forms.RadioButton();
            this._rbtUserCycle = new System.Windows.Forms.RadioButton();
            this._rbtAllMonitor = new System.Windows.Forms.RadioButton();
            this.Button1 = new System.Windows.Forms.Button();
            this.Button2 = new System.Windows.Forms.Button();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._c1fgUcm)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._c1fgUcm);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // _c1fgUcm
            // 
            this._c1fgUcm.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.XpThemes;
            resources.ApplyResources(this._c1fgUcm, "_c1fgUcm");
            this._c1fgUcm.HighLight = HighLightEnum.Always;
            this._c1fgUcm.Name = "_c1fgUcm";
            this._c1fgUcm.Rows.Count = 1;
            this._c1fgUcm.Rows.DefaultSize = 21;
            this._c1fgUcm.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._c1fgUcm.ShowButtons = ShowButtonsEnum.Always;
            this._c1fgUcm.StyleInfo = resources.GetString("_c1fgUcm.StyleInfo");
            this._c1fgUcm.BeforeMouseDown += new BeforeMouseDownEventHandler(this._c1fgUcm_BeforeMouseDown);
            this._c1fgUcm.AfterEdit += new RowColEventHandler(this._c1fgUcm_AfterEdit);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this._txtMonitorCycle);
            this.groupBox2.Controls.Add(this._rbtCommandMonitor);
            this.groupBox2.Controls.Add(this._rbtUserCycle);
            this.groupBox2.Controls.Add(this._rbtAllMonitor);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // _txtMonitorCycle
            // 
            resources.ApplyResources(this._txtMonitorCycle, "_txtMonitorCycle");
            this._txtMonitorCycle.Name = "_txtMonitorCycle";
            this._txtMonitorCycle.Validating += new System.ComponentModel.CancelEventHandler(this.MonitorCycle_Validating);
            // 
            // _rbtCommandMonitor
            // 
            resources.ApplyResources(this._rbtCommandMonitor, "_rbtCommandMonitor");
            this._rbtCommandMonitor.Name = "_rbtCommandMonitor";
            this._rbtCommandMonitor.TabStop = true;
            this._rbtCommandMonitor.UseVisualStyleBackColor = true;
            this._rbtCommandMonitor.CheckedChanged += new System.EventHandler(this.rbtCycleZero_Click);
            // 
            // _rbtUserCycle
            // 
            resources.ApplyResources(this._rbtUserCycle, "_rbtUserCycle");
            this._rbtUserCycle.Name = "_rbtUserCycle";
            this._rbtUserCycle.TabStop = true;
            this._rbtUserCycle.UseVisualStyleBackColor = true;
            this._rbtUserCycle.CheckedChanged += new System.EventHandler(this.rbtUserCycle_Click);
            // 
            // _rbtAllMonitor
            // 
            resources.ApplyResources(this._rbtAllMonitor, "_rbtAllMonitor");
            this._rbtAllMonitor.Name = "_rbtAllMonitor";
            this._rbtAllMonitor.TabStop = true;
            this._rbtAllMonitor.UseVisualStyleBackColor = true;
            this._rbtAllMonitor.Click += new System.EventHandler(this.rbtDefCycle_Click);
            // 
            // Button1
            // 
            resources.ApplyResources(this.Button1, "Button1");
            this.Button1.Name = "Button1";
            this.Button1.UseVisualStyleBackColor = true;
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            // 
            // Button2
            // 
            this.Button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.Button2, "Button2");
            this.Button2.Name = "Button2";
            this.Button2.UseVisualStyleBackColor = true;
            this.Button2.Click += new System.EventHandler(this.Button2_Click);
            // 
            // Column1
            // 
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            resources.ApplyResources(this.Column3, "Column3");
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // MonitorSettingForDeveloperForm
            // 
            this.AcceptButton = this.Button1;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.Button2;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.Button2);
            this.Controls.Add(this.Button1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MonitorSettingForDeveloperForm";
            this.ShowIcon = false;
            this.Shown += new System.EventHandler(this.MonitorSettingForDeveloperForm_Shown);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._c1fgUcm)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
