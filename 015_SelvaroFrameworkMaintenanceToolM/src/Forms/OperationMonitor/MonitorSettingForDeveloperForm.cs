/*
 * Shows a modal dialog in which a developer chooses, for each unit listed in a grid, whether it is
 * monitored in one lump or through its monitor table, and sets a cycle mode and a fixed cycle
 * value. StartMonitorSetting stores the caller's result object in _viewResult and opens the
 * dialog. The Shown handler then builds _viewModel from that object through _logic and fills the
 * grid. The grid, radio and text-box handlers write each choice back into _viewResult and
 * _viewModel. Grid row n corresponds to _viewModel[n - 1], because row 0 is the header.
 */
using System;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using s = Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor.MonitorSettingForDeveloper; 
using m = Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor.MonitorSettingForDeveloperFormViewModel;
using r = Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor.MonitorSettingForDeveloperFormResultModel;
using t = Selvaro.Framework.MaintenanceTool.MtNetLibrary.MonitorCycleType;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
    /// <summary>
    /// 運転監視設定（開発者用）フォーム
    /// </summary>
    public partial class MonitorSettingForDeveloperForm : AbstractForm
    {
        /// <summary>
        /// ロジック管理クラス
        /// </summary>
        private s _logic;
        /// <summary>
        /// フォーム表示用一時ビューモデル
        /// </summary>
        private m[] _viewModel;
        /// <summary>
        /// フォーム戻り値用データ
        /// </summary>
        private r _viewResult;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MonitorSettingForDeveloperForm()
        {
            InitializeComponent();
            _logic = new s(MainProcess.mtNetLibrary);
        }

        /// <summary>
        /// 運転監視設定用フォームを開始する
        /// </summary>
        /// <param name="owner">使用する親ウィンドウを指定します。</param>
        /// <param name="result">内部プロパティを設定する</param>
        /// <returns>OKなら設定された値が返されます。</returns>
        public DialogResult StartMonitorSetting(IWin32Window owner, ref r result)
        {
            // The dialog edits this object in place through _viewResult, and the Shown handler
            // reads it, so this assignment must come before ShowDialog.
            _viewResult = result;
            var dialogResult = ShowDialog(owner);
            if (dialogResult == DialogResult.OK)
            {
                result = _viewResult;
                return dialogResult;
            }
            else
            {
                // For Cancel or any other non-OK result the caller's variable becomes null, so
                // callers must check the returned DialogResult before using result.
                result = null;
            }

            return dialogResult;
        }

        /// <summary>
        /// フォームから現在の選択UNITの状態をリストで出力する
        /// </summary>
        /// <returns></returns>
        private bool[] GetListFromForm()
        {
            // Reads column 3 of rows 1..Length, so the Shown handler must already have filled the
            // grid. An entry is true only when the cell text exactly equals the lump-monitor
            // resource text; any table entry gives false.
            var ret = new bool[_viewModel.Length];

            for (int i = 0; i < _viewModel.Length; i++)
            {
                if (_c1gList.Rows[i + 1][3].ToString() == Resources.MonitorSettingForDeveloperForm_ListItem_UseLumpMon)
                {
                    ret[i] = true;
                }
                else
                {
                    ret[i] = false;
                }
            }

            return ret;
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>        
        private void MonitorSettingForDeveloperForm_Shown(object sender, EventArgs e)
        {
            //一覧
            _viewModel = _logic.GetViewModel(_viewResult);
            // The designer leaves one header row, so adding Length rows gives data rows 1..Length
            // for indices 0..Length-1.
            _c1gList.Rows.Add(_viewModel.Length);
            // Each lump-monitored unit counts as one command, and each table-monitored unit adds
            // its table's command count. For example, one lump unit plus a unit whose table has 5
            // commands gives 6 in the auto cycle label.
            var _sumCommand = 0;
            for (int i = 0; i < _viewModel.Length; i++)
            {
                _c1gList.Rows[i + 1][0] = _viewModel[i].Address;
                _c1gList.Rows[i + 1][1] = _viewModel[i].Attrbute;
                _c1gList.Rows[i + 1][2] = _viewModel[i].UnitTypeName;

                if(_viewModel[i].CanLumpMonitor == true)
                {
                    _c1gList.Rows[i + 1][3] = Resources.MonitorSettingForDeveloperForm_ListItem_UseLumpMon;
                    _sumCommand++;
                }
                else
                {
                    // Table entries read as the table-use text, a colon and the master table name.
                    // AfterEdit treats any text other than the exact lump text as table use.
                    _c1gList.Rows[i + 1][3] = string.Format(@"{0}:{1}", Resources.MonitorSettingForDeveloperForm_ListItem_UseTable, _viewModel[i].MonitorTableName.master);
                    _sumCommand += _viewModel[i].CommandCountFromTable;
                }
            }
            // This list comes from the first unit. BeforeMouseDown replaces it per row before each
            // click.
            _c1gList.Cols[3].ComboList = _viewModel[0].MonitorTableName.master;

            //サイクル設定モード決定
            //（現行の仕様では自動設定固定）
            radioManCycle.Checked = true;
            txtCycle.Enabled = false;

            //初期化
            txtCycle.Text = _viewResult.CycleFixedValue.ToString();
            radioAutoCycle.Text = string.Format(Resources.MonitorSettingForDeveloperForm_MonCycle_Auto, _sumCommand);

            // The returned grid replaces the field, and all later handlers use that instance.
            _c1gList = DpiSetting.GetFlexGridStyle(this, _c1gList);
        }

        /// <summary>
        /// 【異動処理】■
        /// （開発者用）サイクル設定フォームではUNIT側が自動変更になるためここではCycleMode = Autoで固定
        ///                    
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioAutoCycle_Click(object sender, EventArgs e)
        {
            _viewResult.CycleSettingMode = t.Auto;
            txtCycle.Enabled = false;            
        }

        /// <summary>
        /// 【異動処理】■
        /// （開発者用）CycleMode = Fixedに設定し、周期の入力を有効にする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioFixedCycle_CheckedChanged(object sender, EventArgs e)
        {
            _viewResult.CycleSettingMode = t.Fix;
            txtCycle.Enabled = true;
        }

        /// <summary>
        /// 【異動処理】■
        /// （開発者用）CycleMode = Normalに設定し、周期の入力を無効にする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioManCycle_CheckedChanged(object sender, EventArgs e)
        {
            _viewResult.CycleSettingMode = t.Normal;
            txtCycle.Enabled = false;
        }

        /// <summary>
        /// 【異動処理】■
        /// （開発者用）サイクル設定配下の周期を指定分する場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumericMonitoringCycle_텍스트_변경완료처리(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var txtBox = sender as TextBox;

            var value = 0;
            // Any integer is accepted, including zero and negatives. Text that does not parse is
            // replaced by the last accepted value, for example "abc" over 500 puts "500" back.
            // e.Cancel stays false, so focus still moves on.
            if (int.TryParse(txtBox.Text, out value))
            {
                _viewResult.CycleFixedValue = value;
            }
            else
            {
                txtBox.Text = _viewResult.CycleFixedValue.ToString();
            }
        }

        /// <summary>
        /// 表のマウス押下前に、選択可能なTABLE一覧をリストのポップアップに設定する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _FlexGrid_BeforeMouseDown(object sender, C1.Win.C1FlexGrid.BeforeMouseDownEventArgs e)
        {
            var items = "";
            // MouseRow is 0 on the header and negative outside the rows, so only data rows rebuild
            // the list.
            var mouseRow = _c1gList.MouseRow;
            if (mouseRow > 0)//見出し行以外
            {
                var unitAddres = _viewModel[mouseRow - 1].Address;//該当ユニットのアドレス
                // The lump item is offered only when the unit's attribute allows it, and the table
                // item only when the table has commands. For a unit with both, items becomes
                // "<lump text>,<table text>:<table name>".
                if (MainProcess.mtNetLibrary.UnitAttributeInfo[unitAddres].CanUseLumpMonitor == true)
                {
                    items = string.Format(@"{0}", Resources.MonitorSettingForDeveloperForm_ListItem_UseLumpMon);
                }

                if (_viewModel[mouseRow - 1].CommandCountFromTable > 0)
                {
                    items = string.Format(@"{0},{1}:{2}", items, Resources.MonitorSettingForDeveloperForm_ListItem_UseTable, _viewModel[mouseRow - 1].MonitorTableName.master);
                }

                // Setting the column's ComboList just before the press makes the dropdown that
                // opens show only this row's options.
                _c1gList.Cols[3].ComboList = items;
            }
        }

        /// <summary>
        /// 表の押下して確定したタイミングで、確定データを一時保持用クラスに格納する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _FlexGrid_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            if (e.Col == 3)
            {
                // The key for _viewResult is the unit address parsed from column 0, which the
                // Shown handler filled from _viewModel[i].Address.
                var address = int.Parse(_c1gList.Rows[e.Row][0].ToString());
                if (_c1gList.Rows[e.Row][3].ToString() == Resources.MonitorSettingForDeveloperForm_ListItem_UseLumpMon)
                {
                    _viewModel[e.Row - 1].CanLumpMonitor = true;
                    // _viewResult is indexed by unit address, while _viewModel is indexed by row -
                    // 1. Both are updated so that the label total below and the returned result
                    // agree.
                    _viewResult[address] = true;
                }
                else
                {
                    _viewModel[e.Row - 1].CanLumpMonitor = false;
                    _viewResult[address] = false;
                }

                //自動設定モードの見出し更新
                var sumCommand = 0;
                for (int i = 0; i < _viewModel.Length; i++)
                {
                    if (_viewModel[i].CanLumpMonitor == true)
                    {
                        sumCommand++;
                    }
                    else
                    {
                        sumCommand += _viewModel[i].CommandCountFromTable;
                    }
                }
                radioAutoCycle.Text = string.Format(Resources.MonitorSettingForDeveloperForm_MonCycle_Auto, sumCommand);
            }
        }

        /// <summary>
        /// OKボタンニ押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void okButton_Click(object sender, EventArgs e)
        {
            // Setting DialogResult to OK makes ShowDialog in StartMonitorSetting return OK, which
            // hands _viewResult back to the caller.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// キャンセルノボタンニ押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
