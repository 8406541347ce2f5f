/*
 * Lets an operator choose a fixed state for each LEV of every kit, send it to the units, and keep
 * it in force by re-sending it once a minute. Grid rows are rebuilt from the kit and IC lists in
 * ShutOffValveData, and gridCache ties each row index to its LevInfo. In each row, the three
 * check-box columns act as one exclusive choice. Monitoring and setting run on a background task
 * behind a modal wait form, and the timer's re-send shares their lock. form_Load must run
 * monitoring first, because that run creates the per-kit valve lists that setting and the timer
 * index by kit address.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.ShutOffValveTool;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.ShutOffValveTool.ShutOffValveData;
using Timer = System.Timers.Timer;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.ShutOffValveTool
{
    public partial class LevOpenSettingForm : AbstractForm
    {
        #region Field

        /// <summary>
        /// All monitoring and sending goes through this object, and every grid refresh rebuilds its
        /// rows from its kit and IC lists.
        /// </summary>
        ShutOffValveData mow;
        /// <summary>
        /// Maps a control-grid row index (starting at 1, since row 0 is the header) to the LevInfo
        /// shown in that row; it is cleared and refilled on each RefreshCtrlGrid, so an index is
        /// valid only until the next refresh.
        /// </summary>
        Dictionary<int, LevInfo> gridCache = new Dictionary<int, LevInfo>();
        /// <summary>
        /// Created by the first StartTimer call and set back to null when the form closes;
        /// AutoControlValve treats null as the signal to stop.
        /// </summary>
        Timer cycleCtrlTimer;
        /// <summary>
        /// 1000 * 60 ms is 60,000 ms, so the re-send runs once a minute.
        /// </summary>
        int cycleCtrlInterval = 1000 * 60;  // 周期制御間隔
        CellStyle disableStyle;
        /// <summary>
        /// Set while code writes check boxes, so gvLevCtrl_CellChecked returns at once instead of
        /// reacting to those writes.
        /// </summary>
        bool isSettingGvLists = false;

        /// <summary>
        /// The key is the kit address and the values are valve numbers. This list holds valves last
        /// set to Close, sent as Close. closeValveListDic holds those set to OpenFix, sent as OpenFix.
        /// </summary>
        Dictionary<int, List<int>> openValveListDic = new Dictionary<int, List<int>>();
        /// <summary>
        /// For a given key, a valve number sits in at most one of the two lists, because
        /// SettingCtrlData removes it from the other list whenever it adds it to one.
        /// </summary>
        Dictionary<int, List<int>> closeValveListDic = new Dictionary<int, List<int>>();
        /// <summary>
        /// Serializes monitoring, setting and the timer's re-send, which all talk through mow and
        /// touch the two valve dictionaries.
        /// </summary>
        object timerLockObject = new object();

        #endregion

        #region Constructor

        public LevOpenSettingForm(ShutOffValveData svData)
        {
            // The designer controls must exist before CreateGrid reconfigures the two grids.
            InitializeComponent();
            mow = svData;
            CreateGrid();
        }

        #endregion

        #region methods

        /// <summary>
        /// Replaces the designer's two fixed rows with one header row and lays out the columns from
        /// the enums, so column indices always follow the member order of eLevDataCols and
        /// eIcDataCols.
        /// </summary>
        private void CreateGrid()
        {
            #region 制御グリッド

            //グリッド列設定
            gvLevCtrl.Rows.Count = 1;
            // _Count is the last enum member, so its value equals the number of real columns, 8
            // here.
            gvLevCtrl.Cols.Count = (int)eLevDataCols._Count;
            gvLevCtrl.Rows.Fixed = 1;
            gvLevCtrl.Cols.Fixed = 0;

            //固定行の生成
            gvLevCtrl[0, (int)eLevDataCols.SvAdr] = Resources.ShutOffValveTool_LevData_SvAdr;
            gvLevCtrl[0, (int)eLevDataCols.BranchNo] = Resources.ShutOffValveTool_LevData_BranchNo;
            gvLevCtrl[0, (int)eLevDataCols.LevNo] = Resources.ShutOffValveTool_LevData_LevNo;
            gvLevCtrl[0, (int)eLevDataCols.LevFx] = Resources.ShutOffValveTool_LevData_LevFx;
            gvLevCtrl[0, (int)eLevDataCols.LevOp] = Resources.ShutOffValveTool_LevData_LevOp;
            gvLevCtrl[0, (int)eLevDataCols.Chk_LevOpenFix] = Resources.ShutOffValveTool_LevData_Chk_LevOpenFix;
            gvLevCtrl[0, (int)eLevDataCols.Chk_LevFix] = Resources.ShutOffValveTool_LevData_Chk_LevFix;
            gvLevCtrl[0, (int)eLevDataCols.Chk_LevRel] = Resources.ShutOffValveTool_LevData_Chk_LevRel;

            //固定列の幅設定
            gvLevCtrl.Cols[(int)eLevDataCols.SvAdr].Width = 100;
            gvLevCtrl.Cols[(int)eLevDataCols.BranchNo].Width = 100;
            gvLevCtrl.Cols[(int)eLevDataCols.LevNo].Width = 100;
            gvLevCtrl.Cols[(int)eLevDataCols.LevFx].Width = 155;
            gvLevCtrl.Cols[(int)eLevDataCols.LevOp].Width = 100;
            gvLevCtrl.Cols[(int)eLevDataCols.Chk_LevOpenFix].Width = 140;
            gvLevCtrl.Cols[(int)eLevDataCols.Chk_LevFix].Width = 100;
            gvLevCtrl.Cols[(int)eLevDataCols.Chk_LevRel].Width = 100;

            //列のデータタイプを設定
            gvLevCtrl.Cols[(int)eLevDataCols.Chk_LevOpenFix].DataType = typeof(bool);
            gvLevCtrl.Cols[(int)eLevDataCols.Chk_LevFix].DataType = typeof(bool);
            gvLevCtrl.Cols[(int)eLevDataCols.Chk_LevRel].DataType = typeof(bool);

            //行の高さを調整
            gvLevCtrl.Rows[0].Height = gvLevCtrl.Rows[0].HeightDisplay * 2;

            //セルの結合を有効に
            gvLevCtrl.Cols[(int)eLevDataCols.SvAdr].AllowMerging = true;

            //編集許可設定
            gvLevCtrl.Cols[(int)eLevDataCols.SvAdr].AllowEditing = false;
            gvLevCtrl.Cols[(int)eLevDataCols.BranchNo].AllowEditing = false;
            gvLevCtrl.Cols[(int)eLevDataCols.LevNo].AllowEditing = false;
            gvLevCtrl.Cols[(int)eLevDataCols.LevFx].AllowEditing = false;
            gvLevCtrl.Cols[(int)eLevDataCols.LevOp].AllowEditing = false;

            //文字位置
            gvLevCtrl.Rows[0].TextAlign = TextAlignEnum.CenterCenter;
            gvLevCtrl.Cols[(int)eLevDataCols.SvAdr].TextAlign = TextAlignEnum.RightTop;
            gvLevCtrl.Cols[(int)eLevDataCols.BranchNo].TextAlign = TextAlignEnum.RightCenter;
            gvLevCtrl.Cols[(int)eLevDataCols.LevNo].TextAlign = TextAlignEnum.RightCenter;
            gvLevCtrl.Cols[(int)eLevDataCols.LevFx].TextAlign = TextAlignEnum.CenterCenter;
            gvLevCtrl.Cols[(int)eLevDataCols.LevOp].TextAlign = TextAlignEnum.RightCenter;
            gvLevCtrl.Cols[(int)eLevDataCols.Chk_LevOpenFix].TextAlign = TextAlignEnum.CenterCenter;
            gvLevCtrl.Cols[(int)eLevDataCols.Chk_LevFix].TextAlign = TextAlignEnum.CenterCenter;
            gvLevCtrl.Cols[(int)eLevDataCols.Chk_LevRel].TextAlign = TextAlignEnum.CenterCenter;

            //無効セルスタイルの追加
            disableStyle = gvLevCtrl.Styles.Add(nameof(disableStyle));
            // The check-box cells of rows with a communication error get this style;
            // gvLevCtrl_BeforeEdit and SettingLevState compare cell styles against this same
            // instance to treat a cell as locked.
            disableStyle.BackColor = System.Drawing.Color.LightGray;

            #endregion

            #region 吸込温度情報グリッド

            //グリッド列設定
            gvIcSuctionTemp.Rows.Count = 1;
            // eIcDataCols._Count is 3, giving the address and two temperature columns.
            gvIcSuctionTemp.Cols.Count = (int)eIcDataCols._Count;
            gvIcSuctionTemp.Rows.Fixed = 1;
            gvIcSuctionTemp.Cols.Fixed = 0;

            //固定行の生成
            gvIcSuctionTemp[0, (int)eIcDataCols.IcAdr] = Resources.ShutOffValveTool_IcSuctionTemp_IcAdr;
            gvIcSuctionTemp[0, (int)eIcDataCols.TempLiq] = Resources.ShutOffValveTool_IcSuctionTemp_TempLiq;
            gvIcSuctionTemp[0, (int)eIcDataCols.TempGas] = Resources.ShutOffValveTool_IcSuctionTemp_TempGas;

            //固定列の幅設定
            gvIcSuctionTemp.Cols[(int)eIcDataCols.IcAdr].Width = 100;
            gvIcSuctionTemp.Cols[(int)eIcDataCols.TempLiq].Width = 120;
            gvIcSuctionTemp.Cols[(int)eIcDataCols.TempGas].Width = 120;

            //行の高さを調整
            gvIcSuctionTemp.Rows[0].Height = gvIcSuctionTemp.Rows[0].HeightDisplay * 2;

            //文字位置
            gvIcSuctionTemp.Rows[0].TextAlign = TextAlignEnum.CenterCenter;
            gvIcSuctionTemp.Cols[(int)eIcDataCols.IcAdr].TextAlign = TextAlignEnum.RightCenter;
            gvIcSuctionTemp.Cols[(int)eIcDataCols.TempLiq].TextAlign = TextAlignEnum.RightCenter;
            gvIcSuctionTemp.Cols[(int)eIcDataCols.TempGas].TextAlign = TextAlignEnum.RightCenter;

            #endregion
        }

        #endregion

        #region イベント処理

        #region Form

        /// <summary>
        /// Monitoring here also creates the per-kit valve lists, which SettingCtrlData reads by kit
        /// address, so this first run must come before any setting.
        /// </summary>
        void form_Load(object sender, EventArgs e)
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MonitorCtrlData();
        }

        void form_FormClosed(object sender, FormClosedEventArgs e)
        {
            // There is nothing to stop if no setting was ever made, because only StartTimer
            // creates the timer.
            if (cycleCtrlTimer == null)
                return;
            cycleCtrlTimer.Stop();
            cycleCtrlTimer.Dispose();
            // Clearing the field lets a tick already running in AutoControlValve see null and stop
            // between valves.
            cycleCtrlTimer = null;
        }

        #endregion

        #region LEV制御、LEV、IC情報グリッド

        /// <summary>
        /// 無効スタイルのセルは編集不可
        /// </summary>
        void gvLevCtrl_BeforeEdit(object sender, RowColEventArgs e)
        {
            //無効スタイル
            if (gvLevCtrl.GetCellRange(e.Row, e.Col).Style?.Equals(disableStyle) ?? false)
            {
                // This stops the user from ticking a locked cell; SettingLevState can still clear
                // locked cells with None.
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// Treats the three check-box columns as one exclusive choice and copies it to every row
        /// with the same Address and BranchNo. Ticking a box picks the state of its column;
        /// unticking gives None, which clears all three boxes on each related row. Example: rows 3
        /// and 4 share both values and have IsBcBs set. Ticking Chk_LevFix on row 3 sets row 3 to
        /// Close, and row 4 too if none of its boxes is ticked; if row 4 is already on OpenFix, it
        /// keeps that state.
        /// </summary>
        void gvLevCtrl_CellChecked(object sender, RowColEventArgs e)
        {
            if (isSettingGvLists)
                return;
            // The guard is set before any cell write and reset in finally, so writes made by
            // SettingLevState cannot re-run this handler even if the grid raises the event for
            // them.
            isSettingGvLists = true;

            try
            {
                LevInfo levInfo;
                // The cell's current value is read as the state after the click, so true means the
                // box was just ticked.
                var isChecked = (bool)gvLevCtrl[e.Row, e.Col];
                var currentState = eLevStates.None;
                if (isChecked)
                {
                    switch (e.Col)
                    {
                        case (int)eLevDataCols.Chk_LevOpenFix:
                            currentState = eLevStates.OpenFix;
                            break;
                        case (int)eLevDataCols.Chk_LevFix:
                            currentState = eLevStates.Close;
                            break;
                        case (int)eLevDataCols.Chk_LevRel:
                            currentState = eLevStates.Release;
                            break;
                    }
                }

                // The loop also matches the clicked row itself, so that row gets currentState too,
                // which unticks its other two boxes.
                gridCache.TryGetValue(e.Row, out levInfo);
                foreach (var pair in gridCache.Where(_ => _.Value.Address == levInfo.Address && _.Value.BranchNo == levInfo.BranchNo))
                {
                    //N側、B側どちらも設定対象、且つ制御ONの場合は、どちらもOFFの場合のみ現在行にON設定する
                    var isSettingRelationBranch = true;
                    // Only related rows with IsBcBs set are protected this way; related rows
                    // without it always take the new state.
                    if (pair.Value.IsBcBs && isChecked && pair.Key != e.Row)
                    {
                        if ((bool)gvLevCtrl[pair.Key, (int)eLevDataCols.Chk_LevOpenFix]
                            || (bool)gvLevCtrl[pair.Key, (int)eLevDataCols.Chk_LevFix]
                            || (bool)gvLevCtrl[pair.Key, (int)eLevDataCols.Chk_LevRel])
                        {
                            //再設定対象外
                            isSettingRelationBranch = false;
                        }
                    }
                    if (isSettingRelationBranch)
                    {
                        //チェックボックスを設定
                        SettingLevState(pair.Key, currentState);
                    }
                }

            }
            finally
            {
                isSettingGvLists = false;
            }


        }

        /// <summary>
        /// LEVの動作状態表示を更新
        /// </summary>
        /// <param name="row"></param>
        /// <param name="state"></param>
        void SettingLevState(int row, eLevStates state)
        {
            // A state other than None is applied only if its target cell does not have
            // disableStyle; otherwise the row is left unchanged. None always clears all three
            // boxes, locked or not.
            switch (state)
            {
                case eLevStates.OpenFix:
                    if (!(gvLevCtrl.GetCellRange(row, (int)eLevDataCols.Chk_LevOpenFix).Style?.Equals(disableStyle) ?? false))
                    {
                        gvLevCtrl[row, (int)eLevDataCols.Chk_LevOpenFix] = true;
                        gvLevCtrl[row, (int)eLevDataCols.Chk_LevFix] = false;
                        gvLevCtrl[row, (int)eLevDataCols.Chk_LevRel] = false;
                    }
                    break;
                case eLevStates.Close:
                    if (!(gvLevCtrl.GetCellRange(row, (int)eLevDataCols.Chk_LevFix).Style?.Equals(disableStyle) ?? false))
                    {
                        gvLevCtrl[row, (int)eLevDataCols.Chk_LevOpenFix] = false;
                        gvLevCtrl[row, (int)eLevDataCols.Chk_LevFix] = true;
                        gvLevCtrl[row, (int)eLevDataCols.Chk_LevRel] = false;
                    }
                    break;
                case eLevStates.Release:
                    if (!(gvLevCtrl.GetCellRange(row, (int)eLevDataCols.Chk_LevRel).Style?.Equals(disableStyle) ?? false))
                    {
                        gvLevCtrl[row, (int)eLevDataCols.Chk_LevOpenFix] = false;
                        gvLevCtrl[row, (int)eLevDataCols.Chk_LevFix] = false;
                        gvLevCtrl[row, (int)eLevDataCols.Chk_LevRel] = true;
                    }
                    break;
                default:
                    gvLevCtrl[row, (int)eLevDataCols.Chk_LevOpenFix] = false;
                    gvLevCtrl[row, (int)eLevDataCols.Chk_LevFix] = false;
                    gvLevCtrl[row, (int)eLevDataCols.Chk_LevRel] = false;
                    break;
            }
        }

        /// <summary>
        /// LEVの動作状態取得
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        eLevStates GetLevState(int row)
        {
            // The checks run in the order OpenFix, Close, Release, so if several boxes were ever
            // ticked together, the first of these wins.
            if ((bool)gvLevCtrl[row, (int)eLevDataCols.Chk_LevOpenFix])
            {
                return eLevStates.OpenFix;
            }
            else if ((bool)gvLevCtrl[row, (int)eLevDataCols.Chk_LevFix])
            {
                return eLevStates.Close;
            }
            else if ((bool)gvLevCtrl[row, (int)eLevDataCols.Chk_LevRel])
            {
                return eLevStates.Release;
            }
            else
            {
                return eLevStates.None;
            }
        }

        void btn_AllCheck_Click(object sender, EventArgs e)
        {
            // Starts at 1 to skip the header row; rows whose Close cell is locked keep their
            // current boxes.
            for (int i = 1; i < gvLevCtrl.Rows.Count; i++)
            {
                SettingLevState(i, eLevStates.Close);
            }
        }

        void btn_AllOpenFixCheck_Click(object sender, EventArgs e)
        {
            // As with the other bulk buttons, SettingLevState skips rows whose target cell is
            // locked.
            for (int i = 1; i < gvLevCtrl.Rows.Count; i++)
            {
                SettingLevState(i, eLevStates.OpenFix);
            }
        }

        void btn_AllRelCheck_Click(object sender, EventArgs e)
        {
            for (int i = 1; i < gvLevCtrl.Rows.Count; i++)
            {
                SettingLevState(i, eLevStates.Release);
            }
        }

        /// <summary>
        /// None is not subject to the lock check, so this also clears locked rows.
        /// </summary>
        void btn_AllNoCheck_Click(object sender, EventArgs e)
        {
            for (int i = 1; i < gvLevCtrl.Rows.Count; i++)
            {
                SettingLevState(i, eLevStates.None);
            }
        }

        void btn_Monitor_Click(object sender, EventArgs e)
        {
            MonitorCtrlData();
        }

        /// <summary>
        /// 状態設定
        /// </summary>
        void btn_Setting_Click(object sender, EventArgs e)
        {
            SettingCtrlData();
        }

        void btn_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #endregion

        #region Utility

        /// <summary>
        /// 画面情報更新
        /// </summary>
        void RefreshPage()
        {
            // Called at the end of MonitorCtrlData and SettingCtrlData, after the wait form has
            // closed, on the UI thread.
            RefreshCtrlGrid();
            RefreshIcGrid();
        }

        /// <summary>
        /// 制御グリッドを再描画
        /// </summary>
        void RefreshCtrlGrid()
        {
            // Set for the whole rebuild, so no cell write made here reaches the logic of
            // gvLevCtrl_CellChecked.
            isSettingGvLists = true;
            //Key:SV局,LevNo  Val:LEV状態
            var lastStatusDic = new Dictionary<Tuple<int, string>, eLevStates>();
            // Saves each row's ticked state, keyed by kit address and full LevNo, before the rows
            // are removed, so the user's choices survive a refresh even if rows change position.
            foreach (var pair in gridCache)
            {
                lastStatusDic[new Tuple<int, string>(pair.Value.Address, pair.Value.LevNo)] = GetLevState(pair.Key);
            }
            //リスト消去
            gvLevCtrl.Rows.RemoveRange(1, gvLevCtrl.Rows.Count - 1);
            // Removing every row after the header also drops the old rows' disableStyle, so a LEV
            // whose error has cleared becomes editable again after this refresh.
            gridCache.Clear();

            //行作成
            foreach (var kit in mow.ShutOffValveKitInfoList.OrderBy(_ => _.Address)) //局番順
            {
                foreach (var lev in kit.LevinfoList)
                {
                    // Rows follow the kits in ascending address order, and within a kit the order
                    // of its LevinfoList.
                    var writeRow = gvLevCtrl.Rows.Add();
                    // The row index becomes the key that GetLevState, the check handler and
                    // SettingCtrlData use to reach this LevInfo. For an IsBcBs kit, LevNo is
                    // split: with LevNo "A2" the branch column shows "2" and the LevNo column
                    // shows "A". The address is padded to three digits, so 7 shows as 007.
                    gridCache[writeRow.Index] = lev;
                    //SV局
                    writeRow[(int)eLevDataCols.SvAdr] = kit.Address.ToString("D3");
                    //N側/B側
                    writeRow[(int)eLevDataCols.BranchNo] = kit.IsBcBs ? lev.LevNo.Substring(1, lev.LevNo.Length - 1) : "";     //B/C対象なら枝番ヘッダ,対象外なら空欄
                    //LEVグループ
                    writeRow[(int)eLevDataCols.LevNo] = kit.IsBcBs ? lev.LevNo.Substring(0, 1) : lev.LevNo; //B/C対象なら枝番ヘッダ,対象外ならそのまま
                    //LEV状態
                    writeRow[(int)eLevDataCols.LevFx] = lev.LevFix;
                    //LEV開度
                    writeRow[(int)eLevDataCols.LevOp] = lev.LevOpen;
                    //NチェックボックスはLevNoで比較するので、末尾の枝番含む
                    //制御結果描画
                    if (lastStatusDic.TryGetValue(new Tuple<int, string>(kit.Address, lev.LevNo), out var lastStatus))
                        SettingLevState(writeRow.Index, lastStatus);
                    else
                        SettingLevState(writeRow.Index, eLevStates.None);

                    //SH通信エラー
                    if (lev.IsComError)
                    {
                        // A LEV with a communication error loses any saved choice and gets its
                        // three boxes locked. SettingCtrlData therefore skips it, because it
                        // ignores None, and the user cannot tick it again until a later refresh
                        // shows no error.
                        SettingLevState(writeRow.Index, eLevStates.None);
                        //背景色設定
                        gvLevCtrl.SetCellStyle(writeRow.Index, (int)eLevDataCols.Chk_LevOpenFix, disableStyle);
                        gvLevCtrl.SetCellStyle(writeRow.Index, (int)eLevDataCols.Chk_LevFix, disableStyle);
                        gvLevCtrl.SetCellStyle(writeRow.Index, (int)eLevDataCols.Chk_LevRel, disableStyle);
                    }
                }
            }
            // Reset only after every row, including its locked styles, is written.
            isSettingGvLists = false;
        }

        /// <summary>
        /// Rebuilt fully each time in ascending AddressInt order; unlike the control grid, it has
        /// no user state to keep.
        /// </summary>
        void RefreshIcGrid()
        {
            //リスト消去
            gvIcSuctionTemp.Rows.RemoveRange(1, gvIcSuctionTemp.Rows.Count - 1);
            //行作成
            foreach (var icInfo in mow.ICInfoList.OrderBy(_ => _.AddressInt))
            {
                var writeRow = gvIcSuctionTemp.Rows.Add();
                writeRow[(int)eIcDataCols.IcAdr] = icInfo.AddressInt.ToString("D3");
                writeRow[(int)eIcDataCols.TempLiq] = icInfo.RefrigerantTempLiquid;
                writeRow[(int)eIcDataCols.TempGas] = icInfo.RefrigerantTempGas;
            }
        }

        /// <summary>
        /// 値を監視
        /// </summary>
        void MonitorCtrlData()
        {
            // The background lambda captures this flag, and it is read only after ShowDialog
            // returns, once the task has finished writing it.
            var existsCommErr = false;
            //非同期で最新情報を取得
            var waitForm = new WaitMonitorForm(false);

            // Starting the work from the wait form's Load ensures the form exists before the task
            // can close it through Invoke.
            waitForm.Load += ((_, e) => Task.Run(() =>
            {
                try
                {
                    lock (timerLockObject)
                    {
                        // The per-kit lists are created only on the first run that finds any kits;
                        // later runs leave the lists and their contents as they are.
                        var firstSetting = !openValveListDic.Any();
                        //LEV情報を監視
                        foreach (var kit in mow.ShutOffValveKitInfoList)
                        {
                            // A false return marks a communication error, but monitoring continues
                            // with the remaining kits and ICs.
                            existsCommErr |= !mow.MonitorLevData(kit.Address);
                            if (firstSetting)
                            {
                                openValveListDic.Add(kit.Address, new List<int>());
                                closeValveListDic.Add(kit.Address, new List<int>());
                            }
                        }

                        //IC情報を監視
                        foreach (var ic in mow.ICInfoList)
                        {
                            existsCommErr |= !mow.MonitorIcData(ic);
                        }
                    }
                }
                finally
                {
                    // Closing in finally ends ShowDialog even if a monitor call throws; Invoke
                    // runs the close on the UI thread because this task runs on the thread pool.
                    Invoke(new Action(waitForm.Close));
                }

            }));

            waitForm.SetProgressBarStyle(ProgressBarStyle.Marquee);
            // Execution waits here, while the UI still processes messages, until the task closes
            // the wait form.
            waitForm.ShowDialog(this);

            //結果表示
            if (existsCommErr)
            {
                MessageBox.Show(Resources.ShutOffValveTool_Message_ComError);
            }

            // The refresh runs even after an error and shows whatever mow now holds.
            RefreshPage();
        }

        /// <summary>
        /// 制御情報を設定
        /// </summary>
        void SettingCtrlData()
        {
            //非同期で制御情報を設定
            var ngAdrList = new SortedSet<int>();
            // Sends each row's chosen state to its kit and records it in the two valve
            // dictionaries so the timer repeats it, then re-monitors every address, all on a
            // background task under timerLockObject. Rows with no box ticked send nothing.
            // ngAdrList collects each address where a send returned false or set errFlag; because
            // it is sorted, the message lists the addresses in ascending order.
            var existsMonError = false;
            var waitForm = new WaitMonitorForm(false);
            waitForm.Load += ((s, args) => Task.Run(() =>
            {
                try
                {
                    lock (timerLockObject)
                    {
                        //制御情報を設定
                        foreach (var svAdr in mow.SvAdrList)
                        {
                            // For a kit without IsBcBs, the break below ends this loop after the
                            // first row whose state is not None, so only that row's valve is sent
                            // for the address; for an IsBcBs kit, every ticked row is sent.
                            foreach (var pair in gridCache.Where(_ => _.Value.Address == svAdr))
                            {
                                var selectedState = GetLevState(pair.Key);
                                if (selectedState == eLevStates.None)
                                {
                                    continue;
                                }

                                var valveNo = pair.Value.ValveNo;
                                // The command sent matches the chosen state: Close sends
                                // LevCtrlStateList.Close, OpenFix sends LevCtrlStateList.OpenFix, and
                                // Release sends Release. AutoControlValve relies on the same pairing.
                                // It re-sends Close for valves in openValveListDic and OpenFix for
                                // those in closeValveListDic, so the two places must change
                                // together.
                                var requestChange = ShutOffValveData.LevCtrlStateList.Close;
                                switch (selectedState)
                                {
                                    case eLevStates.Close:
                                        requestChange = ShutOffValveData.LevCtrlStateList.Close;
                                        break;
                                    case eLevStates.OpenFix:
                                        requestChange = ShutOffValveData.LevCtrlStateList.OpenFix;
                                        break;
                                    case eLevStates.Release:
                                        requestChange = ShutOffValveData.LevCtrlStateList.Release;
                                        break;
                                }

                                var errFlag = false;
                                if (!mow.SendSettingLev(svAdr, valveNo, requestChange, out errFlag) || errFlag)
                                {
                                    if (!ngAdrList.Contains(svAdr))
                                    {
                                        ngAdrList.Add(svAdr);
                                    }
                                }
                                // The dictionaries are updated whether or not the send succeeded,
                                // so the timer re-sends a failed request every minute. Release
                                // removes the valve from both lists, which ends its re-sends.
                                switch (selectedState)
                                {
                                    case eLevStates.OpenFix:
                                        if (!closeValveListDic[svAdr].Contains(valveNo))
                                        {
                                            closeValveListDic[svAdr].Add(valveNo);
                                        }
                                        openValveListDic[svAdr].Remove(valveNo);
                                        break;
                                    case eLevStates.Close:
                                        if (!openValveListDic[svAdr].Contains(valveNo))
                                        {
                                            openValveListDic[svAdr].Add(valveNo);
                                        }
                                        closeValveListDic[svAdr].Remove(valveNo);
                                        break;
                                    case eLevStates.Release:
                                        openValveListDic[svAdr].Remove(valveNo);
                                        closeValveListDic[svAdr].Remove(valveNo);
                                        break;
                                }
                                if (pair.Value.IsBcBs == false)
                                {
                                    break;
                                }
                            }

                        }

                        //LEV情報を監視
                        foreach (var svAdr in mow.SvAdrList)
                        {
                            // Re-monitoring runs for each address after all sends, and its
                            // failures are reported apart from send failures.
                            existsMonError |= !mow.ReMonitorLevState(svAdr);
                        }
                    }
                }
                finally
                {
                    Invoke(new Action(waitForm.Close));
                }
            }));

            waitForm.SetMessage(Resources.Message_WaitForSetting);
            waitForm.SetProgressBarStyle(ProgressBarStyle.Marquee);
            waitForm.ShowDialog(this);

            // Send failures are shown first, then any monitoring error, each in its own message
            // box.
            if (ngAdrList.Any())
            {
                MessageBox.Show(Resources.ShutOffValveTool_LevSetting_ErrorMessage +
                                Resources.Separate +
                                Resources.MainForm_008 +
                                "：" + MntCommon.JoinOmitContinuous(ngAdrList, ","));
            }

            //結果表示
            if (existsMonError)
            {
                MessageBox.Show(Resources.ShutOffValveTool_Message_ComError);
            }

            RefreshPage();
            // Re-sending starts only once a setting has been made; a later setting calls this
            // again and reuses the same timer.
            StartTimer();
        }

        #endregion

        #region Enum

        /// <summary>
        /// The member order fixes the column indices; a new column goes before _Count and must also
        /// be set up in CreateGrid.
        /// </summary>
        enum eLevDataCols
        {
            SvAdr,
            BranchNo,
            LevNo,
            LevFx,
            LevOp,
            Chk_LevOpenFix,
            Chk_LevFix,
            Chk_LevRel,
            _Count
        }

        enum eIcDataCols
        {
            IcAdr,
            TempLiq,
            TempGas,
            _Count
        }

        /// <summary>
        /// None means no box is ticked, and SettingCtrlData sends nothing for it.
        /// </summary>
        enum eLevStates
        {
            None,
            OpenFix,
            Close,
            Release
        }

        #endregion

        #region 制御タイマー

        #region Method

        /// <summary>
        /// Creates the timer once with AutoReset, so ticks repeat every cycleCtrlInterval until it
        /// is stopped; Elapsed is raised on a thread-pool thread, not the UI thread.
        /// </summary>
        void StartTimer()
        {
            if (cycleCtrlTimer == null)
            {
                cycleCtrlTimer = new Timer();
                cycleCtrlTimer.AutoReset = true;
                cycleCtrlTimer.Interval = cycleCtrlInterval;
                cycleCtrlTimer.Elapsed += AutoControlValve;
            }
            cycleCtrlTimer.Start();

        }

        void AutoControlValve(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Takes the same lock as monitoring and setting, so a tick waits for a running set or
            // monitor to finish, and the dictionaries cannot change during the loop.
            lock (timerLockObject)
            {
                if (cycleCtrlTimer == null)
                    return;
                // Stopping the timer during the work keeps a slow pass from overlapping the next
                // tick; restarting it at the end makes the minute count from the end of this pass.
                cycleCtrlTimer.Stop();

                foreach (var key in openValveListDic.Keys)
                {
                    var openValveList = openValveListDic[key];
                    var closeValveList = closeValveListDic[key];
                    // Example: openValveListDic[5] holds 3 and 1, and closeValveListDic[5] holds
                    // 2. The merged list sorts to 1, 2, 3, which sends Close to 1, OpenFix to 2
                    // and Close to 3.
                    var ctrlList = openValveList.Concat(closeValveList).ToList();
                    ctrlList.Sort();
                    foreach (var valveNo in ctrlList)
                    {
                        // Checked before each valve so that closing the form stops the pass
                        // part-way; returning here also skips the restart below.
                        if (cycleCtrlTimer == null)
                            return;
                        var requestChange = openValveListDic[key].Contains(valveNo) ? ShutOffValveData.LevCtrlStateList.Close : ShutOffValveData.LevCtrlStateList.OpenFix;
                        var errFlag = false;
                        // The result is not checked here; the valve stays in its list, so the next
                        // tick sends it again.
                        mow.SendSettingLev(key, valveNo, requestChange, out errFlag);
                    }
                }
                
                if (cycleCtrlTimer != null)
                    cycleCtrlTimer.Start();
            }
        }

        #endregion

        #endregion

    }
}
