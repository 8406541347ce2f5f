/*
 * Shows and edits the on/off function settings of one unit in a modal window. ShowDialog checks
 * that the unit is eligible and answers the unit-function query, then OnLoad starts
 * backgroundWorkerMonitor, which reads the function-setting table file and fills it with values
 * monitored from the unit; OnCompletedMonitor then fills the grid through ShowFunctionData. Grid
 * clicks flip values in the model list held by unitInfo, and the setting button sends that list
 * back to the unit through backgroundWorkerSetting. Each background run is paired with a modal
 * wait window that its completion handler closes and disposes, which keeps the user from starting
 * another run meanwhile. A unit change keeps the previous address and unit info so that a failed
 * read can roll back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Common;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 【STEP25】機能設定画面
    /// </summary>
    internal class SettingStep25Form : Form
    {
        #region 定数
        /// <summary>機能設定テーブルファイル名の書式</summary>
        private const string SettingTableFileNameFormat = "SetBkup_{0}_{1}_{2}_{3}.fsb";

        /// <summary>バックアップファイルの保存先</summary>
        private const string DataSourceDirPath = @".\data";
        #endregion

        #region フィールド
        /// <summary>【STEP25】のモデルクラスのインスタンス</summary>
        private readonly SettingStep25 step25 = null;

        /// <summary>対象のユニットアドレス</summary>
        private int nowTargetUnitAddress;

        /// <summary>対象のユニットの属性</summary>
        private UnitAttribute nowTargetUnitAttribute = null;

        /// <summary>「前回対象としていたユニットアドレス」を退避しておく変数</summary>
        private int lastTargetUnitAddress;

        /// <summary>ユニット情報クラスのインスタンス</summary>
        private SettingStep25.UnitInfo unitInfo;

        /// <summary>ユニット情報クラスのインスタンス（前回対象としていたユニット情報を退避しておく用）</summary>
        private SettingStep25.UnitInfo unitInfoLast;

        /// <summary>機能設定テーブルファイルのパス</summary>
        private string nowSettingTableFilePath;

        /// <summary>「すべての値を表示」フラグ</summary>
        private bool showValueAll;

        /// <summary>ユニットアドレスを変更し、モニタ完了時に機能設定一覧を初期化するかどうか</summary>
        private bool initializeStep25ConfigInfo;

        /// <summary>監視用ウィンドウのインスタンス</summary>
        private WaitMonitorForm waitMonitorForm;
        #endregion

        #region コンポーネントデザイナで配置したもの
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridViewTextBoxColumn Step25SettingColSwitch;
        private System.Windows.Forms.DataGridViewTextBoxColumn Step25SettingColDescription;
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.Button buttonOutputDetailFile;
        private System.Windows.Forms.Button buttonRead;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Panel panelAddress;
        private GradientLabel gradientLabel1;
        private GradientLabel gradientLabel2;
        private GradientLabel gradientLabel3;
        private GradientLabel gradientLabel4;
        private System.Windows.Forms.Button buttonUnitAddress;
        private System.Windows.Forms.Panel panelTextButton;
        private GradientLabel gradientLabel7;
        private GradientLabel gradientLabel8;
        private System.Windows.Forms.Button allValueDisplayBtn;
        private System.Windows.Forms.Label label;
        /// <summary>
        /// Two workers keep reading (monitor) and writing (setting) apart, each with its own DoWork
        /// and RunWorkerCompleted handlers wired in InitializeComponent.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorkerMonitor;
        private System.ComponentModel.BackgroundWorker backgroundWorkerSetting;
        private System.Windows.Forms.Button buttonInport;
        private System.Windows.Forms.Button buttonExport;
        #endregion

        #region プロパティ

        /// <summary>
        /// 【STEP25】のモデルクラスのインスタンス
        /// </summary>
        private SettingStep25Model _settingStep25Model
        {
            // The model hangs off unitInfo rather than the form, so when OnCompletedMonitor puts
            // unitInfoLast back after a failed unit change, the grid, import, export and save all
            // see the earlier unit's model again.
            get { return this.unitInfo._settingStep25Model; }
        }
        #endregion


        #region 静的メソッド

        /// <summary>
        /// 機能設定の対象ユニットかどうか判定する
        /// </summary>
        /// <param name="unitAtr">ユニットの属性</param>
        /// <returns>対象ユニットの場合はTrue、それ以外はFalse</returns>
        public static bool IsTargetUnit(UnitAttribute unitAtr)
        {
            // Eligibility is decided by the unit's own capability interface; ShowDialog and the
            // unit-change handler both call this before any command is sent to the unit.
            return unitAtr.IUnitEnables.CanSettingFunctionOC();
        }

        #endregion
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SettingStep25Form()
        {
            //フォーム初期化（Designerのメソッド）
            InitializeComponent();

            //グリッド初期化処理
            InitializeDataGrid();

            // The release level is read once here and handed to the model, so a change in
            // configuration takes effect only for forms created afterwards.
            FuncReleaseLevel funcReleaseLevel = getNowFuncReleaseLevel();
            this.step25 = new SettingStep25(MainProcess.mtNetLibrary, funcReleaseLevel);

            //「すべての値を表示」フラグを初期化
            this.showValueAll = false;
        }
        #endregion

        /// <summary>
        /// コンフィグファイルから取得可能な機能リリースレベルを返却する
        /// </summary>
        /// <returns>FuncReleaseLevel</returns>
        public static FuncReleaseLevel getNowFuncReleaseLevel()
        {
            FuncReleaseLevel result = FuncReleaseLevel.None;
            // Only the exact values 1, 2 and 4 are mapped; any other return, such as 0 or 3, falls
            // through to None.
            switch (MainProcess.FunctionBehavior.IFunctionOptionalConfiguration.GetStep25FunctionReleaseLevel())
            {
                case 1:
                    result = FuncReleaseLevel.Distributer;
                    break;
                case 2:
                    result = FuncReleaseLevel.Advanced;
                    break;
                case 4:
                    result = FuncReleaseLevel.Brinobex;
                    break;
                default:
                    result = FuncReleaseLevel.None;
                    break;
            }

            return result;
        }

        #region データグリッド初期化
        /// <summary>
        /// データグリッド初期化
        /// </summary>
        private void InitializeDataGrid()
        {
            // 値カラム
            DataGridViewTextBoxColumn clmNo = new DataGridViewTextBoxColumn();
            // The three columns are built in code rather than taken from the designer; the first
            // one's Name is later used to find the switch cell by name.
            DataGridViewTextBoxColumn clmDataNo = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn clmDataName = new DataGridViewTextBoxColumn();

            // 値カラムSwitchBox
            {
                // The custom switch cell draws the on/off value; because the grid is read-only,
                // the value is flipped by OnGridCellClick rather than by cell editing.
                clmNo.CellTemplate = new DataGridViewSwitchBoxCell();
                // ShowFunctionData and OnGridCellClick look this column up by the same resource
                // string, so the name must stay in step with those lookups.
                clmNo.DataPropertyName = Resources.SettingStep25Form_Grid_Col_Switch;
                clmNo.Name = Resources.SettingStep25Form_Grid_Col_Switch;
            }
            // No
            {
                clmDataNo.Name = Resources.SettingStep25Form_Grid_Col_DataNo;
            }
            // Data Name
            {
                clmDataName.Name = Resources.SettingStep25Form_Grid_Col_DataName;
            }

            //ソート不可
            clmNo.SortMode = DataGridViewColumnSortMode.NotSortable;
            // Rows are matched to the model list through their Tag, not their position, and
            // disabling sorting keeps the visible order equal to the list order.
            clmDataNo.SortMode = DataGridViewColumnSortMode.NotSortable;
            clmDataName.SortMode = DataGridViewColumnSortMode.NotSortable;

            // カラムの幅調整
            clmNo.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            clmDataNo.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            // The name column takes the remaining width while the switch and number columns shrink
            // to their content.
            clmDataName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            // Function numbers are right-aligned so that numbers of different lengths line up.
            clmDataNo.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;


            // デフォルトセルスタイルの設定 
            this.dataGridView.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // データグリッドに対してカラムを追加
            this.dataGridView.Columns.Add(clmNo);
            // The order of Add gives the column order, which must match the object array passed to
            // Rows.Add in ShowFunctionData.
            this.dataGridView.Columns.Add(clmDataNo);
            this.dataGridView.Columns.Add(clmDataName);


            // イベントハンドラ登録
            this.dataGridView.CellClick += new DataGridViewCellEventHandler(OnGridCellClick);

        }
        #endregion

        #region 画面を表示する
        /// <summary>
        /// 画面を表示する
        /// </summary>
        /// <param name="owner">オーナー</param>
        /// <param name="targetUnitAddress">ユニットアドレス</param>
        /// <returns>戻り値(モーダル)</returns>
        public DialogResult ShowDialog(IWin32Window owner, int targetUnitAddress)
        {
            // Cancel is returned without showing the window when the unit is not eligible or the
            // unit-function query fails.
            DialogResult dlgResult = DialogResult.Cancel;

            //【STEP25】対象のユニットかどうか判定する
            if (IsTargetUnit(MainProcess.mtNetLibrary.UnitAttributeInfo[targetUnitAddress]))
            {
                //対象ユニットアドレスを保存する
                this.nowTargetUnitAddress = targetUnitAddress;

                //対象ユニットの情報をフィールドに保存する
                this.nowTargetUnitAttribute = MainProcess.mtNetLibrary.UnitAttributeInfo[this.nowTargetUnitAddress];

                // ユニット機能取得成功フラグ
                bool funcGetSuccessFlg = false;
                //「ユニット機能取得コマンド」を発行して、ユニットが機能設定非対応であるか確認する
                if (this.step25.MonUnitFunc(this.nowTargetUnitAddress, out funcGetSuccessFlg) == false || funcGetSuccessFlg == false)
                {
                    // メッセージ表示
                    MessageBox.Show(
                        Resources.BatchAcquisition_UnsupportedMsgForMonitor_UnitFunctionSetting,
                        Resources.Message_Title,
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Warning);
                    // Both a failed command and a reply that says the unit does not support the
                    // function lead here, with the same warning.
                    return dlgResult;
                }

                //【STEP25】モニタ情報を表示する
                //-----------------------
                //　機能設定テーブルを開く
                //-----------------------
                this.nowSettingTableFilePath = this.step25.GetFuncSetFileName(this.nowTargetUnitAttribute);

                // 新仕様のユニットを選択したか。
                this.unitInfo._useNewCommand = this.step25.CheckCanUseNewCommand(this.nowTargetUnitAddress);

                //「親のShowDialog()メソッド」を使用して、モーダレス表示できないようにする
                dlgResult = base.ShowDialog();
            }
            else
            {
                MessageBox.Show(
                    Resources.BatchAcquisition_UnsupportedMsgForMonitor_UnitFunctionSetting,
                    Resources.Message_Title,
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Warning);
            }

            // Holds the result of the modal window when it was shown, or Cancel after the warning
            // for an ineligible unit.
            return dlgResult;
        }
        #endregion

        #region 画面表示（機能設定）

        /// <summary>
        /// 画面表示（機能設定）
        /// </summary>
        private void ShowFunctionData()
        {
            //モニタに失敗した場合は処理を抜けます
            if (this._settingStep25Model == null)
            {
                // The model is null until a monitor read has stored a table, so a call before that
                // leaves the grid untouched.
                return;
            }

            // 更新通知停止
            WndMsg.BeginUpdate(this.dataGridView);

            //更新通知を停止します
            this.dataGridView.SuspendLayout();

            // The finally block resumes layout and redraw even if filling the grid throws, so the
            // grid is not left frozen.
            try
            {
                // The header labels are rewritten from the current fields on each refresh, so
                // after a rollback they show the restored unit.
                this.gradientLabel3.Text = nowTargetUnitAddress.ToString(CultureInfo.CurrentCulture);
                this.gradientLabel1.Text = nowTargetUnitAttribute.AttributeName;

                //データグリッドの全行をクリアする
                this.dataGridView.Rows.Clear();

                //機能設定一覧の行数分、データグリッドに行追加して、データグリッドの色を初期化する
                for (int i = 0; i < this._settingStep25Model.FuncSetValueList.Count; i++)
                {
                    // Rows are rebuilt from the whole list on every call, so toggling the show-all
                    // flag only changes which records pass the filter below.
                    FuncSetValueSet rec = this._settingStep25Model.FuncSetValueList[i];

                    //全値表示フラグが
                    // - OFF:「実 行 対 象 」が立っている機能行のみ展開
                    // - ON :全行展開
                    if (true == this.showValueAll || true == rec.IsValidFunction)
                    {
                        //行を追加します
                        int rowIndex = this.dataGridView.Rows.Add(new object[]
                            {
                                rec.FunctionValue,
                                rec.FunctionNumber,
                                rec.FunctionName
                            });

                        //値カラムに値を設定 
                        ((DataGridViewSwitchBoxCell)this.dataGridView.Rows[rowIndex].Cells[Resources.SettingStep25Form_Grid_Col_Switch]).SwitchValue =
                            rec.FunctionValue;

                        //Rowタグに対応する配列のIndexを設定
                        this.dataGridView.Rows[rowIndex].Tag = i;
                    }
                }
            }
            finally
            {
                //更新通知を再開します
                this.dataGridView.ResumeLayout(true);

                // 更新通知再開
                WndMsg.EndUpdate(this.dataGridView);

                //フォーム全体を再描画します
                this.Refresh();
            }
        }

        #endregion

        #region モニタ情報　データ取得
        /// <summary>
        /// モニタ情報　データ取得
        /// </summary>
        private void MonitorData()
        {
            //バックグランド処理を別スレッドで実行する
            this.backgroundWorkerMonitor.RunWorkerAsync();

            //モニタ情報取得用のウィンドウを生成
            this.waitMonitorForm = new WaitMonitorForm(false);
            //プログレスバーの表示をマーキーにする
            this.waitMonitorForm.SetProgressBarStyle(ProgressBarStyle.Marquee);

            // ウィンドウをモーダルで表示
            this.waitMonitorForm.ShowDialog();
        }
        #endregion

        #region 機能設定値設定
        /// <summary>
        /// 機能設定値設定
        /// </summary>
        private void SetSettingData()
        {
            //バックグランド処理を別スレッドで実行する
            this.backgroundWorkerSetting.RunWorkerAsync();

            //モニタ情報取得用のウィンドウを生成
            this.waitMonitorForm = new WaitMonitorForm(false);

            //モニタ情報取得中メッセージを機能設定に変更する
            this.waitMonitorForm.SetMessage(Resources.SettingStep25Form_Wait_Message);

            //プログレスバーの表示をマーキーにする
            this.waitMonitorForm.SetProgressBarStyle(ProgressBarStyle.Marquee);

            // ウィンドウをモーダルで表示
            this.waitMonitorForm.ShowDialog();
        }
        #endregion

        #region イベントハンドラ

        /// <summary>
        /// 【イベント】OnLoad
        /// <remark>画面全表示前の初期処理を行ないます</remark>
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントデータ</param>
        private void OnLoad(object sender, System.EventArgs e)
        {
            // フォントサイズを調整
            DpiSetting.ResetFontSize(this);

            // At load the previous and current addresses are equal, so any rollback after the
            // first read leaves the unit unchanged.
            this.lastTargetUnitAddress = this.nowTargetUnitAddress;

            // 対象のユニットの機能設定テーブルのパスを取得する
            this.nowSettingTableFilePath = this.step25.GetFuncSetFileName(this.nowTargetUnitAttribute);

            //フィールドを初期化する
            this.initializeStep25ConfigInfo = true;
            // Called from Load, so the window appears with its grid already filled or with an
            // error already reported.
            MonitorData();
        }
        /// <summary>
        /// 【イベント】データグリッドのセルクリック
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントデータ</param>
        private void OnGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
            //Switch Boxカラムをクリックしたか判定する
            if (this.dataGridView.Columns[e.ColumnIndex].Name == Resources.SettingStep25Form_Grid_Col_Switch && 0 <= e.RowIndex)
            {
                // 該当RowのSwitchボックスを更新する
                DataGridViewRow row = this.dataGridView.Rows[e.RowIndex];
                // The cell is found by column name, the same name given to the switch column in
                // InitializeDataGrid.
                DataGridViewSwitchBoxCell switchBox =
                    (DataGridViewSwitchBoxCell)row.Cells[Resources.SettingStep25Form_Grid_Col_Switch];
                // The value is flipped on the cell first and the model is then set from the cell,
                // so grid and model end up holding the same value.
                switchBox.SwitchValue = !switchBox.SwitchValue;
                // Invalidating just this cell redraws the switch without rebuilding the grid
                // through ShowFunctionData.
                this.dataGridView.InvalidateCell(switchBox);

                // 機能設定値を更新する
                int index = (int)row.Tag;
                // The Tag set in ShowFunctionData maps this grid row back to its entry in the
                // model list.
                this._settingStep25Model.FuncSetValueList[index].FunctionValue = switchBox.SwitchValue;
            }
        }

        /// <summary>
        /// 【イベント】ユニットアドレスの「変更」ボタンを押下
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントデータ</param>
        private void OnUnitAddressChangeBtnClick(object sender, System.EventArgs e)
        {
            //ユニット番号変更ボタン押下時のアドレス取得画面を、モーダル表示します。また[Dev=-1][Grp=-1][Unit=0]を除外します。
            int returnValue = MainteAppliCommon.CallChangeAdrForm(this.nowTargetUnitAddress);

            //ユニットアドレスが変更されているか判定する
            if (this.nowTargetUnitAddress != returnValue)
            {
                //導き出したアドレスが機能設定対象ユニットか判定する
                if (IsTargetUnit(MainProcess.mtNetLibrary.UnitAttributeInfo[returnValue]))
                {
                    // ユニット機能取得成功フラグ
                    bool funcGetSuccessFlg = false;
                    // 「ユニット機能取得コマンド」を発行して、ユニットが機能設定非対応であるか確認する
                    if (this.step25.MonUnitFunc(returnValue, out funcGetSuccessFlg))
                    {
                        // 成功・失敗判定
                        if (funcGetSuccessFlg)
                        {
                            // [ユニットアドレス] = 対象のユニットアドレス
                            this.lastTargetUnitAddress = this.nowTargetUnitAddress;

                            //モニタしたユニットアドレスを保存する
                            this.nowTargetUnitAddress = returnValue;

                            //画面上のユニットアドレスを更新する
                            this.gradientLabel3.Text = this.nowTargetUnitAddress.ToString(CultureInfo.CurrentCulture);

                            //対象ユニット情報を保存する
                            this.nowTargetUnitAttribute = MainProcess.mtNetLibrary.UnitAttributeInfo[this.nowTargetUnitAddress];

                            //画面上のユニット属性を更新する
                            this.gradientLabel1.Text = MainProcess.mtNetLibrary.UnitAttributeInfo[this.nowTargetUnitAddress].AttributeName;

                            //-----------------------
                            //　機能設定テーブルを開く
                            //-----------------------
                            this.nowSettingTableFilePath = this.step25.GetFuncSetFileName(this.nowTargetUnitAttribute);

                            // The previous unit info is kept so OnCompletedMonitor can put it back
                            // if the read from the new unit fails.
                            this.unitInfoLast = this.unitInfo;
                            this.unitInfo._useNewCommand = this.step25.CheckCanUseNewCommand(this.nowTargetUnitAddress);

                            //モニタ情報取得中の画面を表示させる
                            MonitorData();
                        }
                        else
                        {
                            // メッセージ表示
                            MessageBox.Show
                            (
                                Resources.BatchAcquisition_UnsupportedMsgForMonitor_UnitFunctionSetting,
                                Resources.Message_Title,
                                MessageBoxButtons.OK, 
                                MessageBoxIcon.Warning
                            );
                        }
                    }
                    else
                    {
                        // メッセージ表示
                        MessageBox.Show
                        (
                            Resources.BatchAcquisition_UnsupportedMsgForMonitor_UnitFunctionSetting,
                            Resources.Message_Title,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning
                        );
                    }
                }
                else
                {
                    // メッセージ表示
                    MessageBox.Show
                     (
                     Resources.BatchAcquisition_UnsupportedMsgForMonitor_UnitFunctionSetting,
                     Resources.Message_Title,
                     MessageBoxButtons.OK,
                     MessageBoxIcon.Warning
                     );
                }
            }
        }

        /// <summary>
        /// 【イベント】OnAllValueDisplayBtnClick
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントデータ</param>
        private void OnAllValueDisplayBtnClick(object sender, System.EventArgs e)
        {
            //【showValueAll】を逆転する
            this.showValueAll = !this.showValueAll;

            // The label shows the new state of the flag after the toggle above.
            if (this.showValueAll)
            {
                this.gradientLabel7.Text = Resources.SettingStep25Form_AllValue_Display;
            }
            else
            {
                this.gradientLabel7.Text = Resources.SettingStep25Form_AllValue_NotDisplay;
            }

            // The grid is rebuilt from the model held in memory, so the unit is not queried again
            // and values toggled but not yet sent stay as they are.
            ShowFunctionData();
        }

        /// <summary>
        /// 【イベント】更新ボタンを押下した際の処理
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントデータ</param>
        private void OnMonitorBtnClick(object sender, System.EventArgs e)
        {
            // This sends the whole model list to the unit; the button is enabled only after a
            // monitor read in which both the extension check and the value query succeeded.
            SetSettingData();
        }

        /// <summary>
        /// 【イベント】データ更新ボタン押下
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントデータ</param>
        private void OnUpdataDataBtnClick(object sender, System.EventArgs e)
        {
            // Re-reading the same unit makes previous and current addresses equal, and the flag
            // below makes a failure keep the table on screen instead of rolling back.
            this.lastTargetUnitAddress = this.nowTargetUnitAddress;
            this.initializeStep25ConfigInfo = true;

            //モニタ情報取得中の画面を表示させる
            MonitorData();
        }


        /// <summary>
        /// 【イベント】OnImportBtnClick
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントデータ</param>
        private void OnImportBtnClick(object sender, System.EventArgs e)
        {
            //ファイルを開くダイアログ
            string fileName;

            // The working directory is saved because the file dialog can change it, and the
            // relative data path is resolved against it.
            string currentDir = Directory.GetCurrentDirectory();
            try
            {
                using (OpenFileDialog dlg = new OpenFileDialog())
                {
                    // The relative folder is resolved against the working directory that was just
                    // saved.
                    dlg.InitialDirectory = DataSourceDirPath;
                    dlg.Filter = Resources.SettingFunction_BackupFileExtFilter;
                    if (dlg.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    fileName = dlg.FileName;
                }
            }
            finally
            {
                // The finally block restores the directory even when the user cancels, since the
                // return inside try still passes through it.
                Directory.SetCurrentDirectory(currentDir);
            }

            //インポートに失敗したらエラーメッセージを表示します
            if (this.step25.Import(fileName, this._settingStep25Model))
            {
                //該当ユニットの現在値を画面に反映させます
                ShowFunctionData();
                MessageBox.Show(this, Resources.SettingStep25Form_Message_Import_OK,
                                this.Text,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(this, Resources.SettingStep25Form_Message_Import_NG,
                                this.Text,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 【イベント】OnExportBtnClick
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントデータ</param>
        private void OnExportBtnClick(object sender, System.EventArgs e)
        {//エクスポートボタン押下時の処理

            //ファイル保存ダイアログ
            string fileName;

            // As in import, the working directory is saved and restored around the dialog.
            string currentDir = Directory.GetCurrentDirectory();
            try
            {
                using (SaveFileDialog dlg = new SaveFileDialog())
                {
                    dlg.InitialDirectory = DataSourceDirPath;
                    // The suggested name joins a three-digit padded address, the attribute name,
                    // the date and the time; address 5 gives a name starting "005-".
                    dlg.FileName = string.Format("{0}-{1}-{2}-{3}.step25",
                                                 this.nowTargetUnitAddress.ToString("000"),
                                                 this.nowTargetUnitAttribute.AttributeName,
                                                 DateTime.Now.ToString("yyyyMMdd"),
                                                 DateTime.Now.ToString("hhmmss"));
                    dlg.Filter = Resources.SettingFunction_BackupFileExtFilter;
                    if (dlg.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    fileName = dlg.FileName;
                }
            }
            finally
            {
                Directory.SetCurrentDirectory(currentDir);
            }

            // エクスポートに失敗したらエラーメッセージを表示する
            if (this.step25.Export(fileName, this._settingStep25Model))
            {
                MessageBox.Show
                (
                     this,
                     Resources.SettingStep25Form_Message_Export_OK,
                     this.Text,
                     MessageBoxButtons.OK,
                     MessageBoxIcon.Information
                );
            }
            else
            {
                MessageBox.Show
                (
                     this,
                     Resources.SettingStep25Form_Message_Export_NG,
                     this.Text,
                     MessageBoxButtons.OK,
                     MessageBoxIcon.Error
                );
            }
        }

        /// <summary>
        /// 【イベント】保存ボタンを押下した際の処理
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントデータ</param>
        private void OnSaveBtnClick(object sender, System.EventArgs e)
        {
            // 保存確認表示
            System.Windows.Forms.DialogResult userResult
                = MessageBox.Show(
                                    this,
                                    Resources.SettingStep25Form_Message_Save_Question,
                                    this.Text,
                                    MessageBoxButtons.OKCancel
                                  );

            // OK以外は処理を終了する
            if (userResult != DialogResult.OK)
            {
                return;
            }

            // The last argument is passed as true; the returned path is the only result used, and
            // it is tested with File.Exists below.
            string fileFullPath = this.step25.OutputText(this.nowTargetUnitAddress,
                                                           this.nowTargetUnitAttribute,
                                                           this._settingStep25Model,
                                                           true);
            // When no file exists at the returned path, nothing is shown to the user.
            if (File.Exists(fileFullPath))
            {
                MessageBox.Show
                    (
                        this,
                        string.Format(Resources.SettingStep25Form_Message_Save_Complete, Path.GetFileName(fileFullPath)),
                        this.Text,
                        MessageBoxButtons.OK
                    );

                //ファイルのあるフォルダを開く
                System.Diagnostics.Process.Start("EXPLORER.EXE", Path.GetDirectoryName(fileFullPath));
            }
        }

        /// <summary>
        /// ControlBox is off in the designer, so this button is the window's own close control.
        /// </summary>
        private void OnCloseBtnClick(object sender, System.EventArgs e)
        {
            Close();
        }

        //バックグランド処理をラッピングしたメソッド
        /// <summary>
        /// バックグランド処理をラッピングしたメソッド
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントデータ</param>
        private void OnDoWorkMonitor(object sender, DoWorkEventArgs e)
        {
            //バックグランド処理を実行するスレッドにカルチャープロパティを設定する
            Thread.CurrentThread.CurrentCulture = MainProcess.mtNetLibrary.MainThreadCulture;
            // Runs on the worker thread, so culture is copied from the main thread to format and
            // parse text as the UI thread does.
            Thread.CurrentThread.CurrentUICulture = MainProcess.mtNetLibrary.MainThreadCulture;

            //機能設定の処理が成功したか判定する
            bool functionGetSuccessFlg = false;

            // 対象ユニットの情報を取得する
            SettingStep25Model readTable =
                this.step25.ReadFuncSetTable(this.nowSettingTableFilePath);

            // A table that cannot be read becomes an exception, which arrives in
            // OnCompletedMonitor as e.Error.
            if (readTable != null)
            {
                // The && stops early: when the extension check fails, the value query is never
                // sent and the flag stays false; unitInfo is passed by ref so the check can update
                // it.
                functionGetSuccessFlg = step25.CheckCanSettingBackUpExtension(
                     nowTargetUnitAddress, ref unitInfo)
                    && this.step25.MonFuncSetValueForNewOC(
                            this.nowTargetUnitAddress,
                            ref readTable.FuncSetValueList,
                            this.unitInfo);
                // The time is stamped even when the query failed, since the table is stored below
                // in either case.
                readTable.MonitorDateTime
                    = DateTime.Now;
                // The table is stored even on failure, which lets OnCompletedMonitor show it when
                // initializeStep25ConfigInfo is set.
                this.unitInfo._settingStep25Model = readTable;
            }
            else
            {
                //テーブルの読み込み失敗時の処理
                throw new FileNotFoundException();
            }
            // The bool is read back as e.Result in OnCompletedMonitor only when no exception was
            // thrown.
            e.Result = functionGetSuccessFlg;
        }

        //ワーカー完了処理
        /// <summary>
        /// ワーカー完了処理
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントデータ</param>
        private void OnCompletedMonitor(object sender, RunWorkerCompletedEventArgs e)
        {
            // When the worker threw, reading e.Result would throw, so only the error is reported
            // here, after a changed unit has been put back.
            if (e.Error != null)
            {
                // After a unit change the previous unit is put back, as when monitoring fails.
                if (!this.initializeStep25ConfigInfo)
                {
                    // The rollback restores the address, both labels, the attribute, the table
                    // path and the unit info together, so the next read targets the earlier unit.
                    this.nowTargetUnitAddress = this.lastTargetUnitAddress;
                    this.gradientLabel3.Text = this.nowTargetUnitAddress.ToString(CultureInfo.CurrentCulture);
                    this.gradientLabel1.Text = MainProcess.mtNetLibrary.UnitAttributeInfo[this.nowTargetUnitAddress].AttributeName;
                    this.nowTargetUnitAttribute = MainProcess.mtNetLibrary.UnitAttributeInfo[this.nowTargetUnitAddress];
                    this.nowSettingTableFilePath = this.step25.GetFuncSetFileName(this.nowTargetUnitAttribute);
                    this.unitInfo = this.unitInfoLast;
                }
                //エラー発生時の処理
                MessageBox.Show
                    (
                        string.Format(Resources.Common_MessageFormat_Exception, Resources.SettingStep25Form_Message_Table_NotFound, e.Error.Message),
                        Resources.Message_Title,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information,
                        MessageBoxDefaultButton.Button1
                    );
            }
            else
            {
                //機能設定に成功した場合の処理
                if ((bool)e.Result)
                {
                    //実施した機能設定の結果を取得して、機能設定一覧にセットする
                    ShowFunctionData();
                    //設定ボタンを使用可にする
                    this.buttonOutputDetailFile.Enabled = true;
                }
                else
                {
                    // After a first load or a re-read the table is shown with the setting button
                    // disabled, while after a unit change the earlier unit is put back.
                    if (this.initializeStep25ConfigInfo)
                    {
                        //実施した機能設定の結果を取得して、機能設定一覧にセットする
                        ShowFunctionData();
                        //設定ボタンを使用不可にする
                        this.buttonOutputDetailFile.Enabled = false;
                    }
                    else
                    {
                        //対象ユニットアドレスを元に戻す
                        this.nowTargetUnitAddress = this.lastTargetUnitAddress;
                        // The labels are rewritten at once because ShowFunctionData is not called
                        // on this path.
                        this.gradientLabel3.Text = this.nowTargetUnitAddress.ToString(CultureInfo.CurrentCulture);
                        this.gradientLabel1.Text = MainProcess.mtNetLibrary.UnitAttributeInfo[this.nowTargetUnitAddress].AttributeName;
                        // The attribute and the table path go back with the address.
                        this.nowTargetUnitAttribute = MainProcess.mtNetLibrary.UnitAttributeInfo[this.nowTargetUnitAddress];
                        // The table path must follow the address back, or the next re-read would
                        // load the table of the rejected unit.
                        this.nowSettingTableFilePath = this.step25.GetFuncSetFileName(this.nowTargetUnitAttribute);

                        //対象ユニット情報を元に戻す
                        this.unitInfo = this.unitInfoLast;
                    }
                    //失敗した場合のメッセージを出力する
                    MessageBox.Show(
                        Resources.BatchAcquisition_Monitor_Error,
                        Resources.Message_Title,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
                //モニタ対象ユニットが変更されたかどうかのフラグを、念のためにクリアしておく
                this.initializeStep25ConfigInfo = false;
            }
            //フォームを閉じる
            this.waitMonitorForm.Close();

            //フォームを破棄する
            this.waitMonitorForm.Dispose();
        }

        #region 値設定処理

        // 値設定処理をラッピングしたメソッド
        /// <summary>
        /// 値設定処理をラッピングしたメソッド
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントデータ</param>
        private void OnDoWorkSetting(object sender, DoWorkEventArgs e)
        {
            //バックグランド処理を実行するスレッドにカルチャーを設定する
            Thread.CurrentThread.CurrentCulture = MainProcess.mtNetLibrary.MainThreadCulture;
            // As in OnDoWorkMonitor, the worker thread takes the main thread's culture.
            Thread.CurrentThread.CurrentUICulture = MainProcess.mtNetLibrary.MainThreadCulture;

            //戻り値
            //機能設定の処理が成功したか判定する
            bool functionSetSuccessFlg = false;

            //新OC向けの機能設定値を設定する
            functionSetSuccessFlg = this.step25.SetFuncSetValueForNewOC(
                this.nowTargetUnitAddress,
                this._settingStep25Model.FuncSetValueList,
                this.unitInfo);

            // The result is only a success flag; the grid is not refreshed after the write.
            e.Result = functionSetSuccessFlg;
        }

        // ワーカー完了処理
        private void OnCompletedSetting(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception and a false result give different messages; the grid and model keep
            // what the user set in both cases.
            if (e.Error != null)
            {
                //エラー発生時の処理
                MessageBox.Show
                    (
                        string.Format(Resources.Common_MessageFormat_Exception, Resources.SettingStep25Form_Message_Setting_Failed, e.Error.Message),
                        Resources.Message_Title,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information,
                        MessageBoxDefaultButton.Button1
                    );
            }
            else
            {
                //機能設定に失敗した場合の処理
                if (!(bool)e.Result)
                {
                    //警告文を表示する
                    MessageBox.Show(Resources.SettingStep25Form_Message_Setting_Failed,
                                    Resources.Message_Title,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
            }

            //フォームを閉じる
            this.waitMonitorForm.Close();

            //フォームを破棄する
            this.waitMonitorForm.Dispose();
        }
        #endregion

        #endregion

        #region IDisposable メンバ
        /// <summary>
        /// リソース解放
        /// </summary>
        /// <param name="disposing">Disposeの状態</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the wait window is disposed by the
            // completion handlers.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call releases the form's window and child controls.
            base.Dispose(disposing);
        }

        #endregion

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingStep25Form));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.buttonOutputDetailFile = new System.Windows.Forms.Button();
            this.buttonRead = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.panelAddress = new System.Windows.Forms.Panel();
            this.gradientLabel1 = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
            this.gradientLabel2 = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
            this.gradientLabel3 = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
            this.gradientLabel4 = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
            this.buttonUnitAddress = new System.Windows.Forms.Button();
            this.panelTextButton = new System.Windows.Forms.Panel();
            this.gradientLabel7 = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
            this.gradientLabel8 = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
            this.allValueDisplayBtn = new System.Windows.Forms.Button();
            this.label = new System.Windows.Forms.Label();
            this.backgroundWorkerMonitor = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerSetting = new System.ComponentModel.BackgroundWorker();
            this.Step25SettingColSwitch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Step25SettingColDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonInport = new System.Windows.Forms.Button();
            this.buttonExport = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.panelAddress.SuspendLayout();
            this.panelTextButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeColumns = false;
            this.dataGridView.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridView, "dataGridView");
            this.dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView.CausesValidation = false;
            this.dataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Cursor = System.Windows.Forms.Cursors.Default;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowTemplate.Height = 21;
            // 
            // buttonOutputDetailFile
            // 
            resources.ApplyResources(this.buttonOutputDetailFile, "buttonOutputDetailFile");
            this.buttonOutputDetailFile.Name = "buttonOutputDetailFile";
            this.buttonOutputDetailFile.UseVisualStyleBackColor = true;
            this.buttonOutputDetailFile.Click += new System.EventHandler(this.OnMonitorBtnClick);
            // 
            // buttonRead
            // 
            resources.ApplyResources(this.buttonRead, "buttonRead");
            this.buttonRead.Name = "buttonRead";
            this.buttonRead.UseVisualStyleBackColor = true;
            this.buttonRead.Click += new System.EventHandler(this.OnUpdataDataBtnClick);
            // 
            // buttonSave
            // 
            resources.ApplyResources(this.buttonSave, "buttonSave");
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.OnSaveBtnClick);
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.OnCloseBtnClick);
            // 
            // panelAddress
            // 
            resources.ApplyResources(this.panelAddress, "panelAddress");
            this.panelAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelAddress.Controls.Add(this.gradientLabel1);
            this.panelAddress.Controls.Add(this.gradientLabel2);
            this.panelAddress.Controls.Add(this.gradientLabel3);
            this.panelAddress.Controls.Add(this.gradientLabel4);
            this.panelAddress.Controls.Add(this.buttonUnitAddress);
            this.panelAddress.Name = "panelAddress";
            // 
            // gradientLabel1
            // 
            resources.ApplyResources(this.gradientLabel1, "gradientLabel1");
            this.gradientLabel1.BackColor = System.Drawing.SystemColors.Window;
            this.gradientLabel1.BackColor2 = System.Drawing.SystemColors.Window;
            this.gradientLabel1.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.gradientLabel1.Name = "gradientLabel1";
            // 
            // gradientLabel2
            // 
            resources.ApplyResources(this.gradientLabel2, "gradientLabel2");
            this.gradientLabel2.BackColor = System.Drawing.SystemColors.Window;
            this.gradientLabel2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.gradientLabel2.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.gradientLabel2.Name = "gradientLabel2";
            // 
            // gradientLabel3
            // 
            resources.ApplyResources(this.gradientLabel3, "gradientLabel3");
            this.gradientLabel3.BackColor = System.Drawing.SystemColors.Window;
            this.gradientLabel3.BackColor2 = System.Drawing.SystemColors.Window;
            this.gradientLabel3.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.gradientLabel3.Name = "gradientLabel3";
            // 
            // gradientLabel4
            // 
            resources.ApplyResources(this.gradientLabel4, "gradientLabel4");
            this.gradientLabel4.BackColor = System.Drawing.SystemColors.Window;
            this.gradientLabel4.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.gradientLabel4.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.gradientLabel4.Name = "gradientLabel4";
            // 
            // buttonUnitAddress
            // 
            resources.ApplyResources(this.buttonUnitAddress, "buttonUnitAddress");
            this.buttonUnitAddress.Name = "buttonUnitAddress";
            this.buttonUnitAddress.UseVisualStyleBackColor = true;
            this.buttonUnitAddress.Click += new System.EventHandler(this.OnUnitAddressChangeBtnClick);
            // 
            // panelTextButton
            // 
            this.panelTextButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTextButton.Controls.Add(this.gradientLabel7);
            this.panelTextButton.Controls.Add(this.gradientLabel8);
            this.panelTextButton.Controls.Add(this.allValueDisplayBtn);
            resources.ApplyResources(this.panelTextButton, "panelTextButton");
            this.panelTextButton.Name = "panelTextButton";
            // 
            // gradientLabel7
            // 
            resources.ApplyResources(this.gradientLabel7, "gradientLabel7");
            this.gradientLabel7.BackColor = System.Drawing.SystemColors.Window;
            this.gradientLabel7.BackColor2 = System.Drawing.SystemColors.Window;
            this.gradientLabel7.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.gradientLabel7.Name = "gradientLabel7";
            // 
            // gradientLabel8
            // 
            resources.ApplyResources(this.gradientLabel8, "gradientLabel8");
            this.gradientLabel8.BackColor = System.Drawing.SystemColors.Window;
            this.gradientLabel8.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.gradientLabel8.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.gradientLabel8.Name = "gradientLabel8";
            // 
            // allValueDisplayBtn
            // 
            resources.ApplyResources(this.allValueDisplayBtn, "allValueDisplayBtn");
            this.allValueDisplayBtn.Name = "allValueDisplayBtn";
            this.allValueDisplayBtn.UseVisualStyleBackColor = true;
            this.allValueDisplayBtn.Click += new System.EventHandler(this.OnAllValueDisplayBtnClick);
            // 
            // label
            // 
            resources.ApplyResources(this.label, "label");
            this.label.Name = "label";
            // 
            // backgroundWorkerMonitor
            // 
            this.backgroundWorkerMonitor.DoWork += new System.ComponentModel.DoWorkEventHandler(this.OnDoWorkMonitor);
            this.backgroundWorkerMonitor.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.OnCompletedMonitor);
            // 
            // backgroundWorkerSetting
            // 
            this.backgroundWorkerSetting.DoWork += new System.ComponentModel.DoWorkEventHandler(this.OnDoWorkSetting);
            this.backgroundWorkerSetting.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.OnCompletedSetting);
            // 
            // Step25SettingColSwitch
            // 
            resources.ApplyResources(this.Step25SettingColSwitch, "Step25SettingColSwitch");
            this.Step25SettingColSwitch.Name = "Step25SettingColSwitch";
            // 
            // Step25SettingColDescription
            // 
            resources.ApplyResources(this.Step25SettingColDescription, "Step25SettingColDescription");
            this.Step25SettingColDescription.Name = "Step25SettingColDescription";
            // 
            // buttonInport
            // 
            resources.ApplyResources(this.buttonInport, "buttonInport");
            this.buttonInport.Name = "buttonInport";
            this.buttonInport.UseVisualStyleBackColor = true;
            this.buttonInport.Click += new System.EventHandler(this.OnImportBtnClick);
            // 
            // buttonExport
            // 
            resources.ApplyResources(this.buttonExport, "buttonExport");
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new System.EventHandler(this.OnExportBtnClick);
            // 
            // SettingStep25Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.buttonExport);
            this.Controls.Add(this.buttonInport);
            this.Controls.Add(this.label);
            this.Controls.Add(this.panelTextButton);
            this.Controls.Add(this.panelAddress);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonRead);
            this.Controls.Add(this.buttonOutputDetailFile);
            this.Controls.Add(this.dataGridView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "SettingStep25Form";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.OnLoad);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.panelAddress.ResumeLayout(false);
            this.panelTextButton.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


    }
}
