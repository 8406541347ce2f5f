/*
 * Shows a modal dialog that lists one unit's initial-setting items for a chosen address in a grid.
 * In it the user can edit set values, read current values from the unit, write changed values
 * back, and move the data to and from files. ShowSettingForm stores the address and loads its
 * table through _oc. The Shown handler then builds _dataModel, adds one tab per item group that
 * has items, and fills the grid; each grid row keeps its item model in Tag, so cell edits, check
 * marks and later refreshes all act on the same objects. Reads and writes run on two
 * BackgroundWorkers while a modal wait form blocks the screen: a write first copies _dataModel
 * into _dataModel2, its completion starts a read-back, and that read's completion compares the
 * copy with the new values before updating the grid. One panel holding the grid is moved between
 * tab pages, or into pnlWithoutTab when at most one group has items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Common;
using System.Drawing.Drawing2D;
using System.IO;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// OC初期設定条件画面クラス
    /// </summary>
    public class OcInitializeSettingForm : AbstractForm
    {

        /// <summary>
        /// 【定数】CSVファイル名
        /// </summary>
        private const string CSVFileName = "{0}_UnitFunctionSetting.csv";

        /// <summary>
        /// 【定数】拡張バイナリファイル名
        /// </summary>
        private const string BinaryFileName = "{0}_UnitFunctionSetting.set";

        /// <summary>
        /// 【定数】 出力ディレクトリパス
        /// </summary>
        private string PATH_OUTPUT { get { return Path.Combine(Application.StartupPath, Properties.MaintainConstant.PATH_SETTINGFILE); } }

        /// <summary>
        /// 【フィールド】選択アドレス
        /// </summary>
        private int Address;

        /// <summary>
        /// 【フィールド】OC初期設定処理クラス
        /// </summary>
        private OcInitializeSetting _oc;

        /// <summary>
        /// 【フィールド】通信用ユニットデータモデルクラス
        /// </summary>
        private HWHPInitializeSettingDataModel _dataModel;

        /// <summary>
        /// 【フィールド】通信用ユニットデータモデルクラスコピー用
        /// </summary>
        private HWHPInitializeSettingDataModel _dataModel2;

        /// <summary>
        /// 【フィールド】選択グループ
        /// </summary>
        private HWHPInitialSettingGroups _selectedGroup;

        /// <summary>
        /// 【フィールド】モニター中インジケータ
        /// </summary>
        private WaitMonitorForm waitMonitorForm;

        /// <summary>
        /// Carries one background job between the UI thread and a worker: the communication
        /// delegate run on the worker, the display delegate run afterwards on the UI thread, and
        /// the result flag and message the worker stores for the completion handler to read.
        /// </summary>
        internal class CommDoWorkArgment : HWHPInitializeSettingForm.CommDoWorkArgment
        {
            /// <summary>
            /// Only forwards both delegates to the base class; the nested type gives this form its
            /// own name to cast e.Argument and e.Result to.
            /// </summary>
            public CommDoWorkArgment(HWHPInitializeSettingForm.CommunicationProc commProc, HWHPInitializeSettingForm.DisplayProc dispProc)
                : base(commProc, dispProc)
            {
            }
        }

        #region OC初期設定モニターグリッドのカラム定数バインド
        /// <summary>
        /// OC初期設定モニターグリッドのカラム定数定義
        /// </summary>
        enum HWHPInitializeSettingGridCols
        {
            /// <summary>
            /// 選択
            /// </summary>
            Check,
            /// <summary>
            /// 項目名
            /// </summary>
            ItemName,
            /// <summary>
            /// 項目コード
            /// </summary>
            ItemCode,
            /// <summary>
            /// 設定値
            /// </summary>
            SetValue,
            /// <summary>
            /// PV値
            /// </summary>
            MonValue,
            /// <summary>
            /// 最小値
            /// </summary>
            MinValue,
            /// <summary>
            /// 最大値
            /// </summary>
            MaxValue,
            /// <summary>
            /// Step
            /// </summary>
            StepValue
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OcInitializeSettingForm()
        {
            // Must come first, because the grid columns that CreateCellStyleBase styles are
            // created here.
            InitializeComponent();
            // _oc holds the loaded setting table and performs every conversion, check and transfer
            // this form asks for; ShowSettingForm loads the table into it before the dialog opens.
            this._oc = new OcInitializeSetting(MainProcess.mtNetLibrary);
            // Placeholder only; the Shown handler replaces it with the model built from the loaded
            // table.
            this._dataModel = new HWHPInitializeSettingDataModel();
            // A null backup means no write is awaiting comparison; detectDifferentSetting does
            // nothing while this stays null.
            this._dataModel2 = null;
            CreateCellStyleBase();
        }

        #region EventHandlers

        /// <summary>
        /// 画面ロードイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OcInitializeSettingForm_Load(object sender, System.EventArgs e)
        {
            // Runs at Load, before Shown, so fonts are adjusted before the grid is filled and the
            // header check box is positioned.
            DpiSetting.ResetFontSize(this);
        }

        /// <summary>
        /// 画面Shownイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OcInitializeSettingForm_Shown(object sender, System.EventArgs e)
        {
            MainProcess.InitializeForm(this);

            // ユニット選択、ユニット名表示
            this.UnitAddText.Text = this.Address.ToString("000");
            // Address was set by ShowSettingForm before ShowDialog, so it is valid here; the name
            // comes from the shared library's attribute table for that address.
            this.UnitNameText.Text = MainProcess.mtNetLibrary.UnitAttributeInfo[this.Address].AttributeName;

            //(Monitorチェック)ヘッダにチェックボックスを表示
            Point p = new Point((this.SelChNameGridSelCol.HeaderCell.Size.Width - this.monSelectAllCheckBox.Width) / 2, (this.SelChNameGridSelCol.HeaderCell.Size.Height - this.monSelectAllCheckBox.Height) / 2);
            // The check box is moved onto the grid so it sits over the check column's header cell.
            // The point centres it within that header, and the 2-pixel offset nudges it inside the
            // header border.
            this.monSelectAllCheckBox.Parent = this.HWHPInitializeSettingGrid;
            p.Offset(2, 2);
            this.monSelectAllCheckBox.Location = p;

            //全設定値を取得
            this._oc.CreateModel(out this._dataModel);

            //参照範囲リストの作成
            CreateReferenceRange();

            //初期設定条件の表示
            UpdateSelectInitialSettingGroups();

            //初期フォーカスを制御
            this.DispayOcInitializeSettingGroupButton.Select();
        }

        /// <summary>
        /// 【プロシージャ】設定グループのタブ作成
        /// </summary>
        private void CreateReferenceRange()
        {
            //参照範囲を出力
            this.OcTabControl.TabPages.Clear();

            // Builds a fresh group-to-tab map; a tab is added only when _oc reports a non-null
            // item list for its group, so tabs keep the map's order.
            Dictionary<HWHPInitialSettingGroups, TabPage> tabDictionary = OcInitialSettingGroupsTabList();
            foreach (KeyValuePair<HWHPInitialSettingGroups, TabPage> pair in tabDictionary)
            {
                HWHPInitialSettingGroups targetGroup = pair.Key;
                TabPage targetTabPage = pair.Value;

                // A null list from GetItemCodesInGroup means the loaded table has no items in that
                // group.
                if (this._oc.GetItemCodesInGroup(targetGroup) != null)
                {
                    this.OcTabControl.TabPages.Add(targetTabPage);
                }
            }
            // Enum.GetValues returns values in ascending order, so the first group that has items
            // becomes the selection; if no group has items, FirstOrDefault yields the enum's
            // default value.
            this._selectedGroup = Enum.GetValues(typeof(HWHPInitialSettingGroups)).OfType<HWHPInitialSettingGroups>().FirstOrDefault(x => this._oc.GetItemCodesInGroup(x) != null);
            // With two or more tabs the tab strip is shown; with one or none, the tab strip is
            // hidden and the grid panel goes straight into pnlWithoutTab.
            if (this.OcTabControl.TabPages.Count > 1)
            {
                // OCタブグループ設あり
                this.OcTabControl.Visible = true;
                this.pnlWithoutTab.Visible = false;
                // Setting -1 first makes sure the next assignment counts as a change, so
                // SelectedIndexChanged always fires, moves pnlMain to the right page and fills the
                // grid, even when the target index already equals the current one.
                this.OcTabControl.SelectedIndex = -1;
                this.OcTabControl.SelectedIndex = this.OcTabControl.TabPages.IndexOf(tabDictionary[this._selectedGroup]);
            }
            else
            {
                // OCタブグループ設定なし
                this.OcTabControl.Visible = false;
                // In this branch no selection event fires, so the grid is filled only by the
                // caller's UpdateSelectInitialSettingGroups call after this method returns.
                this.pnlWithoutTab.Visible = true;
                // pnlMain is the only panel holding the grid, so moving it here takes it out of
                // whichever tab page held it before.
                this.pnlMain.Parent = this.pnlWithoutTab;
            }
        }

        /// <summary>
        /// OC詳細設定条件定義と、画面側タブページの紐づけ
        /// OC詳細設定条件を増やす場合はここに定義を追加する。
        /// </summary>
        /// <returns>OC詳細設定条件定義と、画面側タブページの紐づけ</returns>
        private Dictionary<HWHPInitialSettingGroups, TabPage> OcInitialSettingGroupsTabList()
        {
            return new Dictionary<HWHPInitialSettingGroups, TabPage>()
            {
                {　HWHPInitialSettingGroups.SlaveUnitSetting,  TabSlaveUnit　},
                {　HWHPInitialSettingGroups.IndoorUnitSetting,  TabIndoor　},
                {　HWHPInitialSettingGroups.OutdoorUnitSetting, TabOutdoor　},
                {　HWHPInitialSettingGroups.HotWaterUnitSetting, TabHotWaterUnit　}
            };
        }

        /// <summary>
        /// タブ選択時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OcTabControl_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // -1 is the transient value CreateReferenceRange sets to force an event; there is no
            // tab to show yet, so nothing is moved.
            if (this.OcTabControl.SelectedIndex == -1)
            {
                return;
            }

            // パネル移動中は入力チェックを行わない
            this.HWHPInitializeSettingGrid.CellValidating -= this.CellValidating;

            // 選択タブを基に表示対象のタブページにパネルを移動させる
            Dictionary<HWHPInitialSettingGroups, TabPage> tabDict = OcInitialSettingGroupsTabList();
            // Reverse lookup from the selected TabPage to its group. If no entry matches,
            // FirstOrDefault returns a default pair, whose key is the enum's default value.
            this._selectedGroup = tabDict.FirstOrDefault(x => x.Value == this.OcTabControl.SelectedTab).Key; //タブページに紐づいているEnumを探索して値を取得する
            // Moves the single shared panel, and so the grid and its header check box, onto the
            // page for the chosen group; a group not listed leaves the panel where it is.
            switch (this._selectedGroup)
            {
                case HWHPInitialSettingGroups.SlaveUnitSetting:
                    this.pnlMain.Parent = this.TabSlaveUnit;
                    break;
                case HWHPInitialSettingGroups.IndoorUnitSetting:
                    this.pnlMain.Parent = this.TabIndoor;
                    break;
                case HWHPInitialSettingGroups.OutdoorUnitSetting:
                    this.pnlMain.Parent = this.TabOutdoor;
                    break;
                case HWHPInitialSettingGroups.HotWaterUnitSetting:
                    this.pnlMain.Parent = this.TabHotWaterUnit;
                    break;
            }

            //表示の更新
            UpdateSelectInitialSettingGroups(this._selectedGroup);
            // Turning scrollbars off and back on makes the grid recompute them after it changes
            // parent and row count.
            this.HWHPInitializeSettingGrid.ScrollBars = ScrollBars.None;
            this.HWHPInitializeSettingGrid.ScrollBars = ScrollBars.Both;

            // 入力チェックを再開
            this.HWHPInitializeSettingGrid.CellValidating += this.CellValidating;
        }

        /// <summary>
        /// 【イベントハンドラ】アドレス選択ボタン　押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtSel_Click(object sender, EventArgs e)
        {
            // The address dialog returns the address to use; getting the current one back means
            // nothing was changed, so the form is left as it is.
            int addr = MainteAppliCommon.CallChangeAdrForm(this.Address);
            if (this.Address == addr)
            {
                return;
            }

            // The unit type is checked before any table is loaded, so an unsupported unit never
            // touches _oc.
            if (!FilterAttribute(MainProcess.mtNetLibrary.UnitAttributeInfo[addr]))
            {
                // アプリケーション非対応アドレス選択メッセージ
                MessageBox.Show(Properties.Resources.OcFunctionSettingMenuForm_MsgNotSupported
                                 , Properties.Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The || short-circuits, so IsOcInitializeSetting runs only after the table for addr
            // has loaded.
            if (!this._oc.LoadHWHPInitializeSettingTableFile(addr) || !this._oc.IsOcInitializeSetting(addr))
            {
                // OCモデル情報なしメッセージ
                MessageBox.Show(Properties.Resources.OcFunctionSettingMenuForm_MsgNotSupported
                    , Properties.Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // 画面表示更新
            this.Address = addr;
            // Address changes only after both checks pass; until then the form keeps showing the
            // previous unit.
            this.UnitAddText.Text = this.Address.ToString("000");   //アドレス
            this.UnitNameText.Text = MainProcess.mtNetLibrary.UnitAttributeInfo[this.Address].AttributeName;    //アドレスに紐づく名前
            // Drops any backup from a write to the previous unit so it is never compared with the
            // new unit's values.
            this._dataModel2 = null;

            //全設定値を取得
            this._oc.CreateModel(out this._dataModel);
            
            //参照範囲リストの作成
            CreateReferenceRange();

            //初期設定条件の表示
            UpdateSelectInitialSettingGroups();
        }

        /// <summary>
        /// インポートボタン　クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnImport_Click(object sender, EventArgs e)
        {
            string fileName;

            // ファイルダイアログを開く
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                // The dialog starts in the settings folder under the application's start-up
                // directory.
                dialog.InitialDirectory = this.PATH_OUTPUT;
                dialog.Filter = MessageManager.GetMessage(MessageManager.MessageCode.M01402);
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                else
                {
                    fileName = dialog.FileName;
                }
            }

            HWHPInitializeSettingDataModel Model;
            // A fresh model from the loaded table is filled from the file, with the current
            // _dataModel passed in alongside it.
            this._oc.CreateModel(out Model);

            // ファイルから取得する
            if (this._oc.LoadHWHPInitializeSettingFile(fileName, this._dataModel, ref Model) == false)
            {
                // 読込失敗メッセージ
                MessageForm.Show(MessageForm.MessageCode.E02902);
                return;
            }

            // _dataModel is replaced only after a successful load, so a failed import leaves the
            // values on screen and in memory unchanged.
            this._dataModel = Model;

            // 画面表示更新
            this.UpdateSelectInitialSettingGroups();

            // ファイルインポートメッセージ
            MessageForm.Show(MessageForm.MessageCode.I02901);
        }

        /// <summary>
        /// エクスポートボタン　クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnExport_Click(object sender, EventArgs e)
        {
            string fileName;

            // ファイルダイアログを開く
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.InitialDirectory = this.PATH_OUTPUT;
                // The suggested name is HWHPInitializeSettingForm's binary file pattern with the
                // current time formatted by its timestamp pattern, so each export gets a distinct
                // default name.
                dialog.FileName = string.Format(HWHPInitializeSettingForm.BinaryFileName,
                                                        DateTime.Now.ToString(HWHPInitializeSettingForm.timeStampPattern));
                dialog.Filter = MessageManager.GetMessage(MessageManager.MessageCode.M01402);
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                else
                {
                    fileName = dialog.FileName;
                }
            }

            // ファイル生成
            if (this._oc.SaveHWHPInitializeSettingFile(fileName, this._dataModel) == false)
            {
                // エクスポート失敗メッセージ
                MessageForm.Show(MessageForm.MessageCode.E02905);
                return;
            }

            // ファイルエクスポートメッセージ
            MessageForm.Show(MessageForm.MessageCode.I02903);
        }

        /// <summary>
        /// CSV出力ボタン　クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtCsv_Click(object sender, EventArgs e)
        {
            string fileName;
            // ファイルダイアログを開く
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.InitialDirectory = this.PATH_OUTPUT;
                // Same naming scheme as the binary export, but built from the CSV pattern and the
                // CSV file filter.
                dialog.FileName = string.Format(HWHPInitializeSettingForm.CSVFileName,
                                                        DateTime.Now.ToString(HWHPInitializeSettingForm.timeStampPattern));
                dialog.Filter = MessageManager.GetMessage(MessageManager.MessageCode.M01401);
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                else
                {
                    fileName = dialog.FileName;
                }
            }

            // ファイル生成
            if (this._oc.SaveHWHPInitializeSettingCSVFile(fileName, this._dataModel) == false)
            {
                // CSV出力失敗メッセージ
                MessageForm.Show(MessageForm.MessageCode.E02904);
                return;
            }

            // ファイルエクスポートメッセージ
            MessageForm.Show(MessageForm.MessageCode.I02902);
        }

        /// <summary>
        /// 終了ボタン押下時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnExit_Click(object sender, EventArgs e)
        {
            // Closing needs a Yes to the confirmation; any other answer keeps the dialog open.
            if (MessageForm.Show(MessageForm.MessageCode.Q02901) == DialogResult.Yes)
            {
                this.Close();
            }
        }
        #endregion


        #region 非同期処理
        /// <summary>
        /// モニタ中非同期処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void startMonitorProcess(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker backgroundWorker = (BackgroundWorker)sender;
            // Runs on the worker thread. The argument's CommProc is monitor, which reads the
            // marked items from the unit into _dataModel.
            CommDoWorkArgment argment = (CommDoWorkArgment)e.Argument;

            string message;
            // The result and message are stored on the argument and returned as e.Result so the
            // completion handler can read them on the UI thread; an exception thrown here arrives
            // there as e.Error instead.
            bool result = argment.CommProc(out message);

            argment.CommProcResult = result;
            argment.Message = message;

            e.Result = argment;
        }

        /// <summary>
        /// モニタ中非同期処理完了時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMonitorProcessCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // This closes the modal wait form opened by reget, letting reget's ShowDialog return.
            // The handler runs from that dialog's message loop, so it cannot run before the dialog
            // is shown.
            this.waitMonitorForm.Close();
            this.waitMonitorForm.Dispose();
            Cursor.Current = Cursors.Default;
            this.Enabled = true;

            // 非同期処理でエラーが起きている？
            if (e.Error != null)
            {
                // A worker exception and a false result both show the same warning and skip both
                // the difference check and the grid refresh.
                MessageBox.Show(Properties.Resources.BatchAcquisition_Monitor_Error
                                , Properties.Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            CommDoWorkArgment argment = (CommDoWorkArgment)e.Result;

            if (!argment.CommProcResult)
            {
                MessageBox.Show(Properties.Resources.BatchAcquisition_Monitor_Error
                                , Properties.Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            
            //設定前との差異を確認する
            this.detectDifferentSetting();

            // For a read started by reget this is CellValueReflection, which copies the model's
            // values into the existing grid rows.
            HWHPInitializeSettingForm.DisplayProc dispProc = argment.DispProc;
            if (dispProc != null)
            {
                dispProc();
            }
        }

        /// <summary>
        /// 設定中非同期処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void startSettingProcess(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker backgroundWorker = (BackgroundWorker)sender;
            CommDoWorkArgment argment = (CommDoWorkArgment)e.Argument;

            //バックアップ退避
            this._dataModel2 = MainteAppliCommon.DeepCopyHelper.DeepCopy(this._dataModel);

            string message;
            // CommProc is StartSetting here; it writes the targeted items and then marks the same
            // items for the read-back.
            bool result = argment.CommProc(out message);

            argment.CommProcResult = result;
            argment.Message = message;

            e.Result = argment;
        }

        /// <summary>
        /// 設定中非同期処理完了時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSettingProcessCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // This closes the wait form opened by setting(); the cursor and Enabled state are
            // restored by setting() after its ShowDialog returns.
            this.waitMonitorForm.Close();
            this.waitMonitorForm.Dispose();

            // 非同期処理でエラーが起きている？
            if (e.Error != null)
            {
                MessageForm.Show(MessageForm.MessageCode.E02906);
                return;
            }

            CommDoWorkArgment argment = (CommDoWorkArgment)e.Result;

            // A failed write shows E02906 and starts no read-back, so the grid keeps its
            // unconfirmed values.
            if (!argment.CommProcResult)
            {
                MessageForm.Show(MessageForm.MessageCode.E02906);
                return;
            }

            // データを更新した後、再モニタを行う
            HWHPInitializeSettingForm.DisplayProc dispProc = argment.DispProc;
            if (dispProc != null)
            {
                dispProc();
            }
        }
        #endregion


        /// <summary>
        /// 【プロシージャ】OC詳細設定 設定値セル更新前評価　設定値列のみ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // 設定値列以外は何もしない
            if (e.ColumnIndex != (int)HWHPInitializeSettingGridCols.SetValue)
            {
                // CellBeginEdit guards only the set-value column; the other columns either are
                // read-only or need no check.
                return;
            }

            // 設定値編集不可なら、更新を認めない
            string itemCode = (string)this.HWHPInitializeSettingGrid.Rows[e.RowIndex].Cells[(int)HWHPInitializeSettingGridCols.ItemCode].Value;
            // Rows whose code has no model are not blocked here; CellEndEdit later ignores them.
            if (this._dataModel[itemCode] != null && this._oc.CheckCanEditingItem(itemCode) == false)
            {
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// 【プロシージャ】OC詳細設定 設定値セル更新後
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // 設定値列以外は何もしない
            if (e.ColumnIndex != 3)
            {
                // Index 3 is SetValue in the column enum (Check 0, ItemName 1, ItemCode 2,
                // SetValue 3).
                return;
            }

            DataGridViewRow row = this.HWHPInitializeSettingGrid.Rows[e.RowIndex];
            string itemCode = (string)row.Cells[(int)HWHPInitializeSettingGridCols.ItemCode].Value;
            // The model is looked up by item code, so it is the same object held in the row's Tag.
            HWHPInitializeSettingDataItemModel model = this._dataModel[itemCode];

            // モデルが存在しない場合は何もしない
            if (model == null)
            {
                return;
            }
            // 入力セルのデータ取得
            string inputValue = "";
            object inputData = this.HWHPInitializeSettingGrid[(int)HWHPInitializeSettingGridCols.SetValue, e.RowIndex].Value;

            if (inputData != null)
            {
                inputValue = inputData.ToString();
            }
            else
            {
                // An emptied cell clears the model's SetValue; BtSetting's filter skips items with
                // a null SetValue.
                model.SetValue = null;
                return;
            }

            // エラーチェック(エラーの場合は何もしない)
            if (this._oc.CheckInputValue(inputValue, itemCode) != HWHPInitializeSettingCheckInputResult.OK)
            {
                // An input that fails the same check CellValidating uses is not stored; validation
                // can be off during a tab switch, so the check is repeated here.
                return;
            }
            row.Cells[(int)HWHPInitializeSettingGridCols.SetValue].Value = inputValue;

            // 設定値としてDataModelに格納
            string inputParameter = this._oc.TransInputValue(inputValue, itemCode);
            if (model.SetValue != inputParameter)
            {
                this.HWHPInitializeSettingGrid[(int)HWHPInitializeSettingGridCols.Check, e.RowIndex].Value = true;      //行選択チェックオン
            }
            model.SetValue = inputParameter;
        }

        /// <summary>
        /// 【プロシージャ】OC詳細設定 設定値セルクリック時動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // 設定値列以外は何もしない
            if (e.ColumnIndex != 3)
            {
                // With BeginEdit(true) the whole text is selected, so typing replaces the value;
                // CellBeginEdit can still cancel for items that cannot be edited.
                return;
            }

            // 編集開始
            this.HWHPInitializeSettingGrid.BeginEdit(true);
        }

        /// <summary>
        /// 【プロシージャ】エラーチェック 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // 設定値列以外は何もしない
            if (e.ColumnIndex != (int)HWHPInitializeSettingGridCols.SetValue)
            {
                // Only the set-value column is validated; edits elsewhere are never cancelled.
                return;
            }

            //入力の無い場合は何もしない
            if ((string)e.FormattedValue == string.Empty)
            {
                // An empty entry is not checked here; CellEndEdit turns a null cell into a cleared
                // SetValue.
                return;
            }

            string itemCode = (string)this.HWHPInitializeSettingGrid.Rows[e.RowIndex].Cells[(int)HWHPInitializeSettingGridCols.ItemCode].Value;
            HWHPInitializeSettingDataItemModel model = this._dataModel[itemCode];

            // エラーチェック
            HWHPInitializeSettingCheckInputResult errorNo = this._oc.CheckInputValue(e.FormattedValue.ToString(), itemCode);
            if (errorNo != HWHPInitializeSettingCheckInputResult.OK)
            {
                string error = "";
                switch (errorNo)
                {
                    case HWHPInitializeSettingCheckInputResult.NG_Range:
                        error = MessageManager.GetMessage(MessageManager.MessageCode.M01404);
                        break;
                    case HWHPInitializeSettingCheckInputResult.NG_Step:
                        error = MessageManager.GetMessage(MessageManager.MessageCode.M01405);
                        break;
                    case HWHPInitializeSettingCheckInputResult.NG_Format:
                        error = MessageManager.GetMessage(MessageManager.MessageCode.M01406);
                        break;
                    default:
                        error = MessageManager.GetMessage(MessageManager.MessageCode.M01407);
                        break;
                }
                MessageBox.Show(this, MessageManager.GetMessage(MessageManager.MessageCode.M01403,itemCode,error),
                                           Properties.Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                //全て終了
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 【プロシージャ】キーイベント処理　フィルター処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HWHPInitializeSettingGrid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses one text box editing control across cells, so the handler is
            // detached before it is attached again; this keeps exactly one KeyPress subscription.
            DataGridView grid = (DataGridView)sender;

            int RowIndex = grid.CurrentCell.RowIndex;

            //設定値列のとき
            if (grid.CurrentCell.ColumnIndex == (int)HWHPInitializeSettingGridCols.SetValue
                && e.Control is DataGridViewTextBoxEditingControl)          //DataGridViewTextBoxColumn用
            {
                DataGridViewTextBoxEditingControl textBox = (DataGridViewTextBoxEditingControl)e.Control;

                //フィルター処理
                textBox.KeyPress -= TextBox_KeyPress;
                textBox.KeyPress += TextBox_KeyPress;

                // The row index comes from the current cell, which is the cell whose editor is
                // being shown.
                string itemCode = (string)this.HWHPInitializeSettingGrid.Rows[RowIndex].Cells[(int)HWHPInitializeSettingGridCols.ItemCode].Value;

                //モデル取得
                if (this._dataModel[itemCode] != null)
                {
                    //入力フィルターを設定
                    string filtter = this._oc.GetInputFilterString(itemCode);
                    // The regular expression is stored on the editor's Tag, where TextBox_KeyPress
                    // reads it on each keystroke.
                    textBox.Tag = filtter;
                }
            }
        }

        /// <summary>
        /// 【プロシージャ】フィルター処理
        /// </summary>
        /// <param name="sender">DataGridViewTextBoxEditingControl</param>
        /// <param name="e"></param>
        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Tag holds the pattern set in EditingControlShowing for the item being edited.
            string filtter = (string)((DataGridViewTextBoxEditingControl)sender).Tag;

            // Each key is tested alone as a one-character string, so the pattern must match single
            // characters; any key that does not match is swallowed before it reaches the text box.
            if (!System.Text.RegularExpressions.Regex.IsMatch(Convert.ToString(e.KeyChar), filtter))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 【プロシージャ】セルのマウスクリック時処理　チェックボックス以外
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HWHPInitializeSettingGrid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {

            // チェックボックス以外の場合は何もしない
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                // Header clicks (row or column -1) are ignored, since the header check box has its
                // own handler.
                return;
            }
            if (e.Button == MouseButtons.Left && e.ColumnIndex == 0)
            {
                // The check column is read-only, so the grid does not toggle it by itself; the
                // value is flipped here. Rows.Add always stores a bool, so the cast holds.
                // RefreshEdit redraws the cell at once.
                this.HWHPInitializeSettingGrid[e.ColumnIndex, e.RowIndex].Value = !(bool)this.HWHPInitializeSettingGrid[e.ColumnIndex, e.RowIndex].Value;
                this.HWHPInitializeSettingGrid.RefreshEdit();
            }
        }


        /// <summary>
        /// 【プロシージャ】セルにユーザーが入力した値が確定されたときコード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HWHPInitializeSettingGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {

            // Monitor列のチェックボックス以外の場合は何もしない
            // (Mono raises this while Rows.Add fills a row, before its Tag holds the model: nothing to mirror yet)
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || this.HWHPInitializeSettingGrid.Rows[e.RowIndex].Tag == null)
            {
                return;
            }

            // Mirrors a changed tick into the item's Selected flag, which BtReget and BtSetting
            // use to pick targets, then updates the header check box to all, none or partial.
            if (e.ColumnIndex == (int)HWHPInitializeSettingGridCols.Check)
            {
                ((HWHPInitializeSettingDataItemModel)this.HWHPInitializeSettingGrid.Rows[e.RowIndex].Tag).Selected = (bool)this.HWHPInitializeSettingGrid[e.ColumnIndex, e.RowIndex].Value;
                UpdateMonSelectAllCheckBoxState();
            }
        }

        /// <summary>
        /// 【Monitor列：ヘッダクリックイベント】ヘッダがクリックされた際に、選択が発生してしまうことを回避する
        /// またチェック状態に応じてモニターグリッドに対して全選択・選択なしの処理を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void monSelectAllCheckBox_Click(object sender, EventArgs e)
        {
            // Clearing the current cell ends any edit in progress before every row's check cell is
            // rewritten.
            this.HWHPInitializeSettingGrid.CurrentCell = null;

            //ヘッダのチェック状態に応じてセルの選択状態を制御
            if (monSelectAllCheckBox.CheckState == CheckState.Unchecked)
            {
                // By this point the check box's own click has already toggled its state. Landing
                // on Unchecked while some rows are still clear means it came from the partial
                // state, so it is switched to Checked and the click selects all. On an empty grid,
                // All is true and it stays Unchecked.
                if (!this.HWHPInitializeSettingGrid.Rows.Cast<DataGridViewRow>().All(x => (bool)x.Cells[(int)HWHPInitializeSettingGridCols.Check].Value))
                {
                    this.monSelectAllCheckBox.CheckState = CheckState.Checked;
                }
            }

            bool isChecked = (monSelectAllCheckBox.CheckState == CheckState.Checked);
            // Each write raises CellValueChanged, which updates that row's Selected flag and
            // recomputes the header state.
            foreach (DataGridViewRow row in this.HWHPInitializeSettingGrid.Rows)
            {
                row.Cells[(int)HWHPInitializeSettingGridCols.Check].Value = isChecked;
            }
        }

        /// <summary>
        /// 【プロシージャ】Monitor列：モニタ取得ボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtReget_Click(object sender, EventArgs e)
        {
            // Clearing the backup makes this a plain read, so no before-and-after comparison is
            // shown when it completes.
            if (MessageForm.Show(MessageForm.MessageCode.Q02902) == DialogResult.Yes)
            {
                this._dataModel2 = null;
                // Only ticked items are read; reget blocks until the read finishes, and the rows
                // are then refreshed from the model once more.
                this._dataModel.SetMonitorTarget(x => x.Selected);
                reget();
                this.CellValueReflection();
            }
        }

        /// <summary>
        /// 【プロシージャ】Monitor列：設定ボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtSetting_Click(object sender, EventArgs e)
        {
            if (MessageForm.Show(MessageForm.MessageCode.Q02903) == DialogResult.Yes)
            {
                // The form is disabled before the confirmation-driven write starts; setting()
                // re-enables it after its wait dialog closes.
                this.Enabled = false;
                Cursor.Current = Cursors.WaitCursor;
                // A write target must be ticked, have a set value, and differ from its current
                // reading; for example a ticked item whose SetValue equals its MonValue is
                // skipped.
                this._dataModel.SetSettingTarget(x => x.Selected && x.SetValue != null && x.SetValue != x.MonValue);
                setting();
            }
        }

        /// <summary>
        /// 画面表示
        /// </summary>
        /// <param name="owner">オーナー</param>
        /// <param name="address">アドレス</param>
        /// <returns>ダイアログ結果</returns>
        public DialogResult ShowSettingForm(IWin32Window owner, int address)
        {
            // Cancel is returned unless the table loads and the dialog actually runs.
            DialogResult result = DialogResult.Cancel;
            this.Address = address;
            // The table is loaded before ShowDialog because the Shown handler builds the model
            // from it; on failure the dialog is never shown.
            if (this._oc.LoadHWHPInitializeSettingTableFile(this.Address))
            {
                result = this.ShowDialog();
            }
            else
            {
                MessageBox.Show(Properties.Resources.BatchAcquisition_UnsupportedMsgForMonitor_UnitFunctionSetting
                                , Properties.Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                result = DialogResult.Cancel;
            }
            return result;
        }

        /// <summary>
        /// 【プロシージャ】対象ユニットの判定
        /// </summary>
        /// <param name="attribute">ユニット属性</param>
        /// <returns>対象ならtrue</returns>
        private bool FilterAttribute(UnitAttribute attribute)
        {
            // Only attribute codes 131 and 155 pass, and even then only when the unit is not a
            // refrigerating unit. For example, code 131 with IsRefrigeratingUnit true returns
            // false, and any other code returns false at once.
            if (attribute.AttributeCode == 131 || attribute.AttributeCode == 155)
            {
                if (attribute.IsRefrigeratingUnit())
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 【プロシージャ】モニタ非同期
        /// </summary>
        private void reget()
        {
            // The read starts before the wait form opens; ShowDialog then blocks here until
            // OnMonitorProcessCompleted closes it.
            this.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            // monitor runs on the worker; CellValueReflection runs afterwards on the UI thread if
            // the read succeeded.
            CommDoWorkArgment argment = new CommDoWorkArgment(monitor, CellValueReflection);
            this.monitor_BackgroundWorker.RunWorkerAsync(argment);

            this.waitMonitorForm = new WaitMonitorForm(false);
            this.waitMonitorForm.SetMessage(Properties.Resources.WaitMonitorForm_Message_Monitoring);
            this.waitMonitorForm.SetProgressBarStyle(ProgressBarStyle.Marquee);
            this.waitMonitorForm.ShowDialog(this);

            // Restored again after the modal wait form returns; the completion handler has already
            // done the same.
            Cursor.Current = Cursors.Default;
            this.Enabled = true;
        }

        /// <summary>
        /// 【プロシージャ】設定非同期
        /// </summary>
        private void setting()
        {
            // Same pattern as reget, but the delegates are the write and then reget, so a
            // successful write is always followed by a read-back.
            this.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            CommDoWorkArgment argment = new CommDoWorkArgment(StartSetting, reget);
            // The worker first saves the backup copy that detectDifferentSetting later compares
            // with.
            this.setting_Background.RunWorkerAsync(argment);

            this.waitMonitorForm = new WaitMonitorForm(false);
            this.waitMonitorForm.SetMessage(Properties.Resources.WaitMonitorForm_Message_Setting);
            this.waitMonitorForm.SetProgressBarStyle(ProgressBarStyle.Marquee);
            this.waitMonitorForm.ShowDialog(this);

            Cursor.Current = Cursors.Default;
            this.Enabled = true;
        }

        #region プロシージャ

        /// <summary>
        /// 【プロシージャ】モニタ
        /// </summary>
        /// <returns></returns>
        private bool monitor(out string message)
        {
            // The message is always empty; success or failure is carried only by the return value.
            message = "";
            // Passed by ref, so the read can replace _dataModel itself as well as fill in its
            // values.
            return this._oc.MonitorOCSetting(this.Address, ref this._dataModel);
        }

        /// <summary>
        /// 【プロシージャ】設定
        /// </summary>
        /// <returns></returns>
        private bool StartSetting(out string message)
        {
            // The message is always empty here as well.
            message = "";
            bool isSucceeded = this._oc.SetOCSetting(this.Address , this._dataModel);
            // Monitor targets are set to the items just written whether or not the write
            // succeeded, so the follow-up read covers exactly those items.
            this._dataModel.SetMonitorTarget(x => x.IsSettingTarget);
            return isSucceeded;
        }

        /// <summary>
        /// 【プロシージャ】画面描画
        /// </summary>
        private void UpdateSelectInitialSettingGroups()
        {
            // Redraws whatever group is currently selected; used after the model is rebuilt,
            // imported or changed to another address.
            UpdateSelectInitialSettingGroups(this._selectedGroup);
        }

        /// <summary>
        /// 【プロシージャ】OC初期設定条件グリッド領域描画
        /// </summary>
        private void UpdateSelectInitialSettingGroups(HWHPInitialSettingGroups group)
        {
            //再描画を切る
            this.HWHPInitializeSettingGrid.ScrollBars = ScrollBars.None;            
            
            // OC初期設定条件一覧情報クリア
            this.HWHPInitializeSettingGrid.Rows.Clear();

            // With scrollbars off during the fill, all rows are cleared and rebuilt from the model
            // for this group only, then sorted by item code in ascending order. The code column
            // holds strings, so the sort follows string order.
            if (this._dataModel != null)
            {
                // A null list means the group has no items, and the grid stays empty.
                List<string> itemCodes = this._oc.GetItemCodesInGroup(group);
                if (itemCodes != null)
                {
                    foreach (string itemCode in itemCodes)
                    {
                        // OC初期設定条件 通信データ取得
                        HWHPInitializeSettingDataItemModel dataItem = this._dataModel[itemCode];
                        // Codes listed for the group but missing from the model get no row.
                        if (dataItem != null)
                        {
                            // Column order follows the enum: tick, name with its unit text, code,
                            // set and current values converted for display, then min, max and step
                            // converted from parameter form.
                            int addindex = this.HWHPInitializeSettingGrid.Rows.Add
                            (
                                dataItem.Selected,
                                string.Format(@"{0} ({1})", dataItem.ItemName, this._oc.GetUnitString(dataItem.ItemCode)),
                                dataItem.ItemCode,
                                this._oc.TransMonitorValue(dataItem.SetValue, dataItem.ItemCode),
                                this._oc.TransMonitorValue(dataItem.MonValue, dataItem.ItemCode),
                                this._oc.TransParameterValue(dataItem.MinValue.ToString(), dataItem.ItemCode, false),
                                this._oc.TransParameterValue(dataItem.MaxValue.ToString(), dataItem.ItemCode, false),
                                this._oc.TransParameterValue(dataItem.StepValue.ToString(), dataItem.ItemCode, false)
                            );

                            // 行にDataModelを格納しておく
                            this.HWHPInitializeSettingGrid.Rows[addindex].Tag = dataItem;

                            //設定編集できない項目は背景色を灰色にする
                            if (this._oc.CheckCanEditingItem(dataItem.ItemCode) == false)
                            {
                                // Cell 3 is the set-value column; grey on that cell overrides the
                                // column's light cyan and marks items that CellBeginEdit will
                                // refuse to edit.
                                this.HWHPInitializeSettingGrid.Rows[addindex].Cells[3].Style.BackColor = Color.Gainsboro;
                            }
                        }
                    }

                    // 項目コードでソートする
                    this.HWHPInitializeSettingGrid.Sort(this.HWHPInitializeSettingGrid.Columns[(int)HWHPInitializeSettingGridCols.ItemCode], System.ComponentModel.ListSortDirection.Ascending);
                }
            }

            //再描画
            this.HWHPInitializeSettingGrid.ScrollBars = ScrollBars.Both;

            //モニタチェックボタンの更新
            UpdateMonSelectAllCheckBoxState();
        }

        /// <summary>
        /// 【プロシージャ】設定値反映　モニタ毎
        /// </summary>
        private void CellValueReflection()
        {
            // Updates existing rows in place from the model held in each row's Tag, so row order
            // and sorting are kept; only the tick, set and current values are rewritten.
            foreach (DataGridViewRow row in this.HWHPInitializeSettingGrid.Rows)
            {
                HWHPInitializeSettingDataItemModel model = (HWHPInitializeSettingDataItemModel)row.Tag;
                // Writing the tick raises CellValueChanged, which writes the same value back to
                // Selected and refreshes the header check box.
                row.Cells[(int)HWHPInitializeSettingGridCols.Check].Value = model.Selected;
                row.Cells[(int)HWHPInitializeSettingGridCols.SetValue].Value = this._oc.TransMonitorValue(model.SetValue, model.ItemCode);
                row.Cells[(int)HWHPInitializeSettingGridCols.MonValue].Value = this._oc.TransMonitorValue(model.MonValue, model.ItemCode);
            }
        }
        #endregion

        /// <summary>
        /// 【プロシージャ】セル書式設定
        /// </summary>
        private void CreateCellStyleBase()
        {
            // Numeric columns are right-aligned.
            this.HWHPInitializeSettingGrid.Columns[(int)HWHPInitializeSettingGridCols.SetValue].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.HWHPInitializeSettingGrid.Columns[(int)HWHPInitializeSettingGridCols.MonValue].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.HWHPInitializeSettingGrid.Columns[(int)HWHPInitializeSettingGridCols.MinValue].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.HWHPInitializeSettingGrid.Columns[(int)HWHPInitializeSettingGridCols.MaxValue].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.HWHPInitializeSettingGrid.Columns[(int)HWHPInitializeSettingGridCols.StepValue].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            this.HWHPInitializeSettingGrid.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // Light cyan marks the one editable column. NullValue "" shows null set and current
            // values as blank instead of null text.
            this.HWHPInitializeSettingGrid.Columns[(int)HWHPInitializeSettingGridCols.SetValue].DefaultCellStyle.BackColor = Color.LightCyan;
            this.HWHPInitializeSettingGrid.Columns[(int)HWHPInitializeSettingGridCols.SetValue].DefaultCellStyle.NullValue = "";
            this.HWHPInitializeSettingGrid.Columns[(int)HWHPInitializeSettingGridCols.MonValue].DefaultCellStyle.NullValue = "";

            // Double buffering reduces flicker when the grid is cleared and refilled.
            MainteAppliCommon.SetDoubleBuffered(this.HWHPInitializeSettingGrid, true);
        }

        /// <summary>
        /// 全選択チェックボックスの状態を制御する
        /// </summary>
        private void UpdateMonSelectAllCheckBoxState()
        {
            //すべてチェックチェック状態か判定
            Func<bool, bool> existChecked = isChecked => this.HWHPInitializeSettingGrid.Rows.Cast<DataGridViewRow>().Any(x => (bool)x.Cells[(int)HWHPInitializeSettingGridCols.Check].Value == isChecked);

            //すべてチェックボックスが外れているとき→外れ状態
            //すべてチェックボックスが入っているとき  →入り状態
            //それ以外のとき                          →一部存在
            if (existChecked(true) && existChecked(false))
            {
                // Two rows that differ give Indeterminate, all ticked gives Checked, and otherwise
                // Unchecked, which includes an empty grid.
                this.monSelectAllCheckBox.CheckState = CheckState.Indeterminate;
            }
            else if (existChecked(true))
            {
                this.monSelectAllCheckBox.CheckState = CheckState.Checked;
            }
            else
            {
                this.monSelectAllCheckBox.CheckState = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// 設定前と、再モニタ実行後の値の差異を比較し、差異項目コードを表示する
        /// </summary>
        private void detectDifferentSetting()
        {
            // _dataModel2に、バックアップデータが退避されているはず
            if (this._dataModel2 == null) return;

            // The backup holds the values from before the write, and _dataModel now holds the
            // values read back; the returned list holds the items _oc finds different.
            List<HWHPInitializeSettingDataItemModel> diffItems = this._oc.GetDifferenceItemList(this._dataModel2, this._dataModel);

            if (diffItems.Count <= 0)
            {
                // No differences shows the information message I02904.
                MessageForm.Show(MessageForm.MessageCode.I02904);
            }
            else
            {
                StringBuilder diffItemStringBuilder = new StringBuilder();
                diffItems.ForEach(x =>
                {
                    // Each differing item becomes one bullet line formatted from its code and
                    // name, and all the lines are shown together in message E02907.
                    diffItemStringBuilder.AppendLine(@"・" + MessageManager.GetMessage(
                        MessageManager.MessageCode.M01408,
                        x.ItemCode,
                        x.ItemName));
                });
                MessageForm.Show(MessageForm.MessageCode.E02907, diffItemStringBuilder.ToString());
            }
        }

        #region 画面デザイン

        /// <summary>
        /// 必要なデザイナー変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when Dispose is called with disposing true and a
            // container exists; base disposal always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 画面部品の初期化
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OcInitializeSettingForm));
            this.monitor_BackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.setting_Background = new System.ComponentModel.BackgroundWorker();
            this.pnlUnit = new System.Windows.Forms.Panel();
            this.UnitAddLabel = new GradientLabel();
            this.UnitAddText = new GradientLabel();
            this.DispayOcInitializeSettingGroupButton = new System.Windows.Forms.Button();
            this.UnitNameText = new GradientLabel();
            this.UnitNameLabel = new GradientLabel();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.BtSetting = new System.Windows.Forms.Button();
            this.BtCsv = new System.Windows.Forms.Button();
            this.BtReget = new System.Windows.Forms.Button();
            this.BtnExport = new System.Windows.Forms.Button();
            this.BtnImport = new System.Windows.Forms.Button();
            this.BtnExit = new System.Windows.Forms.Button();
            this.OcTabControl = new System.Windows.Forms.TabControl();
            this.TabSlaveUnit = new System.Windows.Forms.TabPage();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.monSelectAllCheckBox = new System.Windows.Forms.CheckBox();
            this.HWHPInitializeSettingGrid = new System.Windows.Forms.DataGridView();
            this.SelChNameGridSelCol = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ItemNameCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemCodeCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SetValueCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MonValueCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MinValueCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaxValueCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StepValueCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TabIndoor = new System.Windows.Forms.TabPage();
            this.TabOutdoor = new System.Windows.Forms.TabPage();
            this.TabHotWaterUnit = new System.Windows.Forms.TabPage();
            this.pnlWithoutTab = new System.Windows.Forms.Panel();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlUnit.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.OcTabControl.SuspendLayout();
            this.TabSlaveUnit.SuspendLayout();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HWHPInitializeSettingGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // monitor_BackgroundWorker
            // 
            this.monitor_BackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.startMonitorProcess);
            this.monitor_BackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.OnMonitorProcessCompleted);
            // 
            // setting_Background
            // 
            this.setting_Background.DoWork += new System.ComponentModel.DoWorkEventHandler(this.startSettingProcess);
            this.setting_Background.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.OnSettingProcessCompleted);
            // 
            // pnlUnit
            // 
            this.pnlUnit.Controls.Add(this.UnitAddLabel);
            this.pnlUnit.Controls.Add(this.UnitAddText);
            this.pnlUnit.Controls.Add(this.DispayOcInitializeSettingGroupButton);
            this.pnlUnit.Controls.Add(this.UnitNameText);
            this.pnlUnit.Controls.Add(this.UnitNameLabel);
            resources.ApplyResources(this.pnlUnit, "pnlUnit");
            this.pnlUnit.Name = "pnlUnit";
            // 
            // UnitAddLabel
            // 
            this.UnitAddLabel.BackColor = System.Drawing.SystemColors.Window;
            this.UnitAddLabel.BackColor2 = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.UnitAddLabel, "UnitAddLabel");
            this.UnitAddLabel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.UnitAddLabel.Name = "UnitAddLabel";
            // 
            // UnitAddText
            // 
            this.UnitAddText.BackColor = System.Drawing.SystemColors.Window;
            this.UnitAddText.BackColor2 = System.Drawing.SystemColors.Window;
            this.UnitAddText.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.UnitAddText, "UnitAddText");
            this.UnitAddText.Name = "UnitAddText";
            // 
            // DispayOcInitializeSettingGroupButton
            // 
            resources.ApplyResources(this.DispayOcInitializeSettingGroupButton, "DispayOcInitializeSettingGroupButton");
            this.DispayOcInitializeSettingGroupButton.Name = "DispayOcInitializeSettingGroupButton";
            this.DispayOcInitializeSettingGroupButton.UseVisualStyleBackColor = true;
            this.DispayOcInitializeSettingGroupButton.Click += new System.EventHandler(this.BtSel_Click);
            // 
            // UnitNameText
            // 
            this.UnitNameText.BackColor = System.Drawing.SystemColors.Window;
            this.UnitNameText.BackColor2 = System.Drawing.SystemColors.Window;
            this.UnitNameText.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.UnitNameText, "UnitNameText");
            this.UnitNameText.Name = "UnitNameText";
            // 
            // UnitNameLabel
            // 
            this.UnitNameLabel.BackColor = System.Drawing.SystemColors.Window;
            this.UnitNameLabel.BackColor2 = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.UnitNameLabel, "UnitNameLabel");
            this.UnitNameLabel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.UnitNameLabel.Name = "UnitNameLabel";
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.BtSetting);
            this.pnlButtons.Controls.Add(this.BtCsv);
            this.pnlButtons.Controls.Add(this.BtReget);
            this.pnlButtons.Controls.Add(this.BtnExport);
            this.pnlButtons.Controls.Add(this.BtnImport);
            this.pnlButtons.Controls.Add(this.BtnExit);
            resources.ApplyResources(this.pnlButtons, "pnlButtons");
            this.pnlButtons.Name = "pnlButtons";
            // 
            // BtSetting
            // 
            resources.ApplyResources(this.BtSetting, "BtSetting");
            this.BtSetting.Name = "BtSetting";
            this.BtSetting.UseVisualStyleBackColor = true;
            this.BtSetting.Click += new System.EventHandler(this.BtSetting_Click);
            // 
            // BtCsv
            // 
            resources.ApplyResources(this.BtCsv, "BtCsv");
            this.BtCsv.Name = "BtCsv";
            this.BtCsv.UseVisualStyleBackColor = true;
            this.BtCsv.Click += new System.EventHandler(this.BtCsv_Click);
            // 
            // BtReget
            // 
            resources.ApplyResources(this.BtReget, "BtReget");
            this.BtReget.Name = "BtReget";
            this.BtReget.UseVisualStyleBackColor = true;
            this.BtReget.Click += new System.EventHandler(this.BtReget_Click);
            // 
            // BtnExport
            // 
            resources.ApplyResources(this.BtnExport, "BtnExport");
            this.BtnExport.Name = "BtnExport";
            this.BtnExport.UseVisualStyleBackColor = true;
            this.BtnExport.Click += new System.EventHandler(this.BtnExport_Click);
            // 
            // BtnImport
            // 
            resources.ApplyResources(this.BtnImport, "BtnImport");
            this.BtnImport.Name = "BtnImport";
            this.BtnImport.UseVisualStyleBackColor = true;
            this.BtnImport.Click += new System.EventHandler(this.BtnImport_Click);
            // 
            // BtnExit
            // 
            resources.ApplyResources(this.BtnExit, "BtnExit");
            this.BtnExit.Name = "BtnExit";
            this.BtnExit.UseVisualStyleBackColor = true;
            this.BtnExit.Click += new System.EventHandler(this.BtnExit_Click);
            // 
            // OcTabControl
            // 
            resources.ApplyResources(this.OcTabControl, "OcTabControl");
            this.OcTabControl.Controls.Add(this.TabSlaveUnit);
            this.OcTabControl.Controls.Add(this.TabIndoor);
            this.OcTabControl.Controls.Add(this.TabOutdoor);
            this.OcTabControl.Controls.Add(this.TabHotWaterUnit);
            this.OcTabControl.Name = "OcTabControl";
            this.OcTabControl.SelectedIndex = 0;
            this.OcTabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.OcTabControl.SelectedIndexChanged += new System.EventHandler(this.OcTabControl_SelectedIndexChanged);
            // 
            // TabSlaveUnit
            // 
            this.TabSlaveUnit.BackColor = System.Drawing.SystemColors.Control;
            this.TabSlaveUnit.Controls.Add(this.pnlMain);
            resources.ApplyResources(this.TabSlaveUnit, "TabSlaveUnit");
            this.TabSlaveUnit.Name = "TabSlaveUnit";
            // 
            // pnlMain
            // 
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.Controls.Add(this.monSelectAllCheckBox);
            this.pnlMain.Controls.Add(this.HWHPInitializeSettingGrid);
            this.pnlMain.Name = "pnlMain";
            // 
            // monSelectAllCheckBox
            // 
            resources.ApplyResources(this.monSelectAllCheckBox, "monSelectAllCheckBox");
            this.monSelectAllCheckBox.Name = "monSelectAllCheckBox";
            this.monSelectAllCheckBox.TabStop = false;
            this.monSelectAllCheckBox.UseVisualStyleBackColor = true;
            this.monSelectAllCheckBox.Click += new System.EventHandler(this.monSelectAllCheckBox_Click);
            // 
            // HWHPInitializeSettingGrid
            // 
            this.HWHPInitializeSettingGrid.AllowUserToAddRows = false;
            this.HWHPInitializeSettingGrid.AllowUserToDeleteRows = false;
            this.HWHPInitializeSettingGrid.AllowUserToResizeRows = false;
            resources.ApplyResources(this.HWHPInitializeSettingGrid, "HWHPInitializeSettingGrid");
            this.HWHPInitializeSettingGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.HWHPInitializeSettingGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SelChNameGridSelCol,
            this.ItemNameCol,
            this.ItemCodeCol,
            this.SetValueCol,
            this.MonValueCol,
            this.MinValueCol,
            this.MaxValueCol,
            this.StepValueCol});
            this.HWHPInitializeSettingGrid.MultiSelect = false;
            this.HWHPInitializeSettingGrid.Name = "HWHPInitializeSettingGrid";
            this.HWHPInitializeSettingGrid.RowHeadersVisible = false;
            this.HWHPInitializeSettingGrid.RowTemplate.Height = 25;
            this.HWHPInitializeSettingGrid.ShowCellToolTips = false;
            this.HWHPInitializeSettingGrid.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.CellBeginEdit);
            this.HWHPInitializeSettingGrid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.CellEndEdit);
            this.HWHPInitializeSettingGrid.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.CellEnter);
            this.HWHPInitializeSettingGrid.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.HWHPInitializeSettingGrid_CellMouseClick);
            this.HWHPInitializeSettingGrid.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.CellValidating);
            this.HWHPInitializeSettingGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.HWHPInitializeSettingGrid_CellValueChanged);
            this.HWHPInitializeSettingGrid.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.HWHPInitializeSettingGrid_EditingControlShowing);
            // 
            // SelChNameGridSelCol
            // 
            // Mono's check-box cell refuses Popup (flat until the pointer is over it): there it is Flat.
            this.SelChNameGridSelCol.FlatStyle = Type.GetType("Mono.Runtime") == null ? System.Windows.Forms.FlatStyle.Popup : System.Windows.Forms.FlatStyle.Flat;
            this.SelChNameGridSelCol.Frozen = true;
            resources.ApplyResources(this.SelChNameGridSelCol, "SelChNameGridSelCol");
            this.SelChNameGridSelCol.Name = "SelChNameGridSelCol";
            this.SelChNameGridSelCol.ReadOnly = true;
            this.SelChNameGridSelCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ItemNameCol
            // 
            resources.ApplyResources(this.ItemNameCol, "ItemNameCol");
            this.ItemNameCol.Name = "ItemNameCol";
            this.ItemNameCol.ReadOnly = true;
            this.ItemNameCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ItemNameCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ItemCodeCol
            // 
            resources.ApplyResources(this.ItemCodeCol, "ItemCodeCol");
            this.ItemCodeCol.Name = "ItemCodeCol";
            this.ItemCodeCol.ReadOnly = true;
            this.ItemCodeCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // SetValueCol
            // 
            resources.ApplyResources(this.SetValueCol, "SetValueCol");
            this.SetValueCol.Name = "SetValueCol";
            this.SetValueCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SetValueCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // MonValueCol
            // 
            resources.ApplyResources(this.MonValueCol, "MonValueCol");
            this.MonValueCol.Name = "MonValueCol";
            this.MonValueCol.ReadOnly = true;
            this.MonValueCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.MonValueCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // MinValueCol
            // 
            resources.ApplyResources(this.MinValueCol, "MinValueCol");
            this.MinValueCol.Name = "MinValueCol";
            this.MinValueCol.ReadOnly = true;
            this.MinValueCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.MinValueCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // MaxValueCol
            // 
            resources.ApplyResources(this.MaxValueCol, "MaxValueCol");
            this.MaxValueCol.Name = "MaxValueCol";
            this.MaxValueCol.ReadOnly = true;
            this.MaxValueCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.MaxValueCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // StepValueCol
            // 
            resources.ApplyResources(this.StepValueCol, "StepValueCol");
            this.StepValueCol.Name = "StepValueCol";
            this.StepValueCol.ReadOnly = true;
            this.StepValueCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.StepValueCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TabIndoor
            // 
            this.TabIndoor.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.TabIndoor, "TabIndoor");
            this.TabIndoor.Name = "TabIndoor";
            // 
            // TabOutdoor
            // 
            this.TabOutdoor.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.TabOutdoor, "TabOutdoor");
            this.TabOutdoor.Name = "TabOutdoor";
            // 
            // TabHotWaterUnit
            // 
            this.TabHotWaterUnit.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.TabHotWaterUnit, "TabHotWaterUnit");
            this.TabHotWaterUnit.Name = "TabHotWaterUnit";
            // 
            // pnlWithoutTab
            // 
            resources.ApplyResources(this.pnlWithoutTab, "pnlWithoutTab");
            this.pnlWithoutTab.Name = "pnlWithoutTab";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn5, "dataGridViewTextBoxColumn5");
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn6, "dataGridViewTextBoxColumn6");
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn7, "dataGridViewTextBoxColumn7");
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            this.dataGridViewTextBoxColumn7.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // OcInitializeSettingForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnlUnit);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.OcTabControl);
            this.Controls.Add(this.pnlWithoutTab);
            this.Name = "OcInitializeSettingForm";
            this.Load += new System.EventHandler(this.OcInitializeSettingForm_Load);
            this.Shown += new System.EventHandler(this.OcInitializeSettingForm_Shown);
            this.pnlUnit.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.OcTabControl.ResumeLayout(false);
            this.TabSlaveUnit.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HWHPInitializeSettingGrid)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Runs startMonitorProcess and reports to OnMonitorProcessCompleted; reget starts it.
        /// </summary>
        private System.ComponentModel.BackgroundWorker monitor_BackgroundWorker;
        /// <summary>
        /// Runs startSettingProcess and reports to OnSettingProcessCompleted; setting() starts it.
        /// </summary>
        private System.ComponentModel.BackgroundWorker setting_Background;
        private System.Windows.Forms.Panel pnlUnit;
        private GradientLabel UnitAddLabel;
        private GradientLabel UnitAddText;
        private System.Windows.Forms.Button DispayOcInitializeSettingGroupButton;
        private GradientLabel UnitNameText;
        private GradientLabel UnitNameLabel;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button BtSetting;
        private System.Windows.Forms.Button BtCsv;
        private System.Windows.Forms.Button BtReget;
        private System.Windows.Forms.Button BtnExport;
        private System.Windows.Forms.Button BtnImport;
        private System.Windows.Forms.Button BtnExit;
        private System.Windows.Forms.TabControl OcTabControl;
        private System.Windows.Forms.TabPage TabSlaveUnit;
        /// <summary>
        /// The one panel holding the grid and the header check box; it is moved between tab pages
        /// and pnlWithoutTab.
        /// </summary>
        private System.Windows.Forms.Panel pnlMain;
        /// <summary>
        /// Placed in pnlMain in the layout but moved onto the grid in the Shown handler so it sits
        /// over the check column header.
        /// </summary>
        private System.Windows.Forms.CheckBox monSelectAllCheckBox;
        /// <summary>
        /// Each row's Tag holds its item model; the edit, validation and click handlers wired in
        /// the layout setup all act through it.
        /// </summary>
        private System.Windows.Forms.DataGridView HWHPInitializeSettingGrid;
        private System.Windows.Forms.DataGridViewCheckBoxColumn SelChNameGridSelCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemNameCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemCodeCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn SetValueCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn MonValueCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn MinValueCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn MaxValueCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn StepValueCol;
        private System.Windows.Forms.TabPage TabIndoor;
        private System.Windows.Forms.TabPage TabOutdoor;
        private System.Windows.Forms.TabPage TabHotWaterUnit;
        private System.Windows.Forms.Panel pnlWithoutTab;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;

        #endregion
    }
}
