/*
 * Partial MainForm members that control when the tool menu can be used during continuous
 * monitoring, start the address-search and drive-monitor modes, refresh unit addresses after
 * loading, and queue interlock units for individual monitoring. They share the form's
 * isPowerMonitor flag, the manageMode value and _monitorAddressQueue. The menu is disabled before
 * a monitoring tool runs. It is enabled again only after the flag has been cleared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Selvaro.Framework.CommunicationEngine.G50Xml;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// メインフォーム(個別情報の取得元とツール実行中のメニュー制御)
    /// </summary>
    internal partial class MainForm : Form
    {
        /// <summary>個別情報（単体情報）の取得元</summary>
        private readonly MainFormLib _individualInfoProvider = new MainFormLib(MainProcess.mtNetLibrary);

        /// <summary>
        /// 連続監視を使うツールの実行中は、ツールメニューを押せなくする
        /// </summary>
        private void DisableToolButtonForPowerMonitor()
        {
            // Needs an item named ToolMenuItem in the menu strip, because the string indexer gives
            // null when no item has that name.
            this.menuStrip.Items["ToolMenuItem"].Enabled = false;
        }

        /// <summary>
        /// 連続監視中（isPowerMonitor）でなければ、ツールメニューを押せるようにする
        /// </summary>
        private void EnableToolButtonForPowerMonitor()
        {
            // While isPowerMonitor is still true, this call leaves the menu disabled, so callers
            // must clear the flag first.
            if (!this.isPowerMonitor)
            {
                this.menuStrip.Items["ToolMenuItem"].Enabled = true;
            }
        }

        /// <summary>
        /// 試運転支援ツールの終了（キャンセルを含む）で、連続監視中を解除してツールメニューを戻す
        /// </summary>
        private void TestRunSupportProcess_OnTestRunCompleted(object sender, EventArgs e)
        {
            // The flag must be cleared before the next line runs, or
            // EnableToolButtonForPowerMonitor would see monitoring still on and keep the menu
            // disabled.
            this.isPowerMonitor = false;
            this.EnableToolButtonForPowerMonitor();
        }

        /// <summary>
        /// 画面表示時、アドレスサーチの状態から始める（機能ボタンをすべて外す）
        /// </summary>
        private void AddressSearchStart_InitSearch()
        {
            this.ResetOptionCheckBoxes();
            this.manageMode = ManageMode.AddressSearch;
        }

        /// <summary>
        /// 運転監視を始める。運転監視チェックボックスと同じく運転監視モードにし、ユニットを選んで開始ボタンで監視が始まる。
        /// アドレスサーチ済みかどうかで手順は変わらない（未サーチのユニットは選んだときにサーチされる）。
        /// </summary>
        private void DoStartMonitor(bool isAddressSearched)
        {
            this.hoq.Checked = true;
            // Calls the drive-monitor handler directly, with the checkbox as sender, so the same
            // code runs as for a user click.
            this.ckbDriveMonitor_SelectedIndexChanged(this.hoq, EventArgs.Empty);
        }

        /// <summary>
        /// 読み込み後、保存済みのユニットでアドレスの表示を更新する
        /// </summary>
        private void AfterLoadSetRefregControl()
        {
            foreach (UnitAttribute unit in MainProcess.mtNetLibrary.UnitAttributeInfo)
            {
                // Units with attribute code 999 are skipped, and every other unit's address is
                // passed to Completed in list order.
                if (unit.AttributeCode != 999)
                {
                    this.Completed(unit.Address);
                }
            }
        }

        /// <summary>
        /// 情報取得ボタンの有効化を設定する（駆動情報モードの間は押せない）
        /// </summary>
        private void SetEnableButtons()
        {
            // In DriveMonitor mode both buttons are disabled; in AddressSearch or any other mode
            // both are enabled.
            bool enabled = this.manageMode != ManageMode.DriveMonitor;
            this.btn_BatchAcquistion.Enabled = enabled;
            this.specialOrderSettingButton.Enabled = enabled;
        }

        /// <summary>
        /// インターロック情報読込み：インターロック設定の対象ユニット（ShowInterlockSetting と同じ環境計測コントローラ 149/243 と
        /// DC 138/244）を個別監視で読み直す。G-50機器情報取得機能を使うときは、G-50 の機器情報に載っている対象だけを読む
        /// （G-50 接続でなければ機器情報は無く、読む対象も無い）。
        /// </summary>
        private void ReadingInterlockInfo(bool useG50DeviceInfo)
        {
            List<int> targets = new List<int>();
            foreach (UnitAttribute unit in MainProcess.mtNetLibrary.UnitAttributeInfo)
            {
                // Both codes must match as a pair: attribute 149 with model 243 is a target, but
                // attribute 149 with model 244 is not.
                if ((unit.AttributeCode == 149 && unit.KisyuCode == 243) || (unit.AttributeCode == 138 && unit.KisyuCode == 244))
                {
                    targets.Add(unit.Address);
                }
            }
            if (useG50DeviceInfo)
            {
                IXmlManager xmlManager = MainProcess.mtNetLibrary.GetXmlManager();
                // G-50 device info is requested only when an XML manager exists and there is at
                // least one target; otherwise deviceInfo stays null.
                G50DeviceInfoModel deviceInfo = (xmlManager != null && targets.Count != 0) ? xmlManager.GetG50DeviceInfo(targets) : null;
                // When deviceInfo is null the predicate is false for every address, so the list
                // becomes empty and nothing is queued.
                targets = targets.Where(address => deviceInfo != null && deviceInfo.GetDeviceInfo(address, out MnetDeviceInfoRecordModel record)).ToList();
            }
            foreach (int address in targets)
            {
                // Each remaining address is queued in Normal mode, in the order of
                // UnitAttributeInfo.
                this._monitorAddressQueue.Enqueue(address, IndividualMonitorMode.Normal);
            }
        }
    }
}
