/*
 * Event handlers for the main form's function buttons, menu items and option checkboxes. Each
 * option checkbox switches the shared manageMode and resets the port checkbox list, and then calls
 * UpdateOptionCheckBoxes to refresh the screen. The display-mode button cycles displayMode and
 * then redraws. Buttons and menu items with the same role are routed through one name-based
 * switch. Dialogs open modally, and follow-up work runs after they close.
 */
using C1.Win.C1FlexGrid;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.BatchAcquisition;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using System.Windows.Threading;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// アプリケーション/メンテナンスツール メインフォーム
    /// </summary>
    partial class MainForm : Form
    {
        /// <summary>
        /// シリアルポート番号チェックボックスのリスト
        /// </summary>
        private List<CheckBox> comCheckBoxList;

        /// <summary>
        /// 表示動作モード
        /// </summary>
        private DisplayMode displayMode;

        /// <summary>
        /// 管理動作モード
        /// </summary>
        private ManageMode manageMode;

        private Button btnDriveInfo;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private ToolStripMenuItem btn_BatchAcquistion;

        private Button specialOrderSettingButton;

        // 表示動作モード
        private void BtnSwitchDisplay_Click(object sender, EventArgs e)
        {
            // モード設定
            switch (this.displayMode)
            {
                // Each click advances the cycle CatalogView → ClassicView → SystemDiagramView →
                // CatalogView.
                case DisplayMode.CatalogView:
                    this.displayMode = DisplayMode.ClassicView;
                    break;
                case DisplayMode.ClassicView:
                    // The system diagram is chosen tentatively. If CanDisplaySystemDiagram returns
                    // false, the mode falls back to CatalogView, so a click from ClassicView skips
                    // the diagram.
                    this.displayMode = DisplayMode.SystemDiagramView;
                    // システムダイアグラム表示に遷移できるか判定
                    if (!(MainProcess.FunctionBehavior.IFunctionOnlineMain.CanDisplaySystemDiagram()))
                    {
                        displayMode = DisplayMode.CatalogView;
                    }
                    break;
                case DisplayMode.SystemDiagramView:
                    this.displayMode = DisplayMode.CatalogView;
                    break;
            }

            // 画面表示切替
            this.SwitchAddressControlVisibility();
            // Runs after the visibility switch, so it sees the newly chosen displayMode.
            this.ReSetMSRelease();
        }

        /// <summary>
        /// Forwards to MenuAction_Click, which dispatches on the item's Name.
        /// </summary>
        private void ToolStripMenuItem2_Clicked(object sender, EventArgs e)
        {
            this.MenuAction_Click(sender, e);
        }

        private void ToolStripMenuItem3_Clicked(object sender, EventArgs e)
        {
            // Forwards to ButtonAction_Click, where the name "toolStripMenuItem3" shares a case
            // with "hla".
            this.ButtonAction_Click(sender, e);
        }

        /// <summary>
        /// 共通メニュー処理：押された項目で処理を分ける（運転監視の再開）
        /// </summary>
        private void MenuAction_Click(object sender, EventArgs e)
        {
            // The sender must be a ToolStripItem, or the cast throws. Names with no matching case
            // do nothing.
            switch (((ToolStripItem)sender).Name)
            {
                case "toolStripMenuItem2":
                    // 運転監視の再開
                    this.ResumeOperationMonitor();
                    break;
            }
        }

        /// <summary>
        /// 共通ボタン処理：押された機能ボタン（またはそれと同じ働きのメニュー項目）で処理を分ける
        /// </summary>
        private void ButtonAction_Click(object sender, EventArgs e)
        {
            // A Control sender supplies its own Name. Otherwise the sender is cast to
            // ToolStripItem, which throws if it is neither. This lets buttons and menu items share
            // one switch.
            string name = (sender as Control)?.Name ?? ((ToolStripItem)sender).Name;
            switch (name)
            {
                // SetMSOK and IsInitializeEnd are set before the dialog opens. The handler
                // OnAddressSearchClosed reverses them when the dialog closes.
                case "btnAddressSearch":
                    // アドレスサーチ：閉じるまでユニットの操作を止める（閉じたら OnAddressSearchClosed で戻す）
                    this.SetMSOK();
                    this.IsInitializeEnd = true;
                    // The closed handler is attached before ShowDialog, so it fires while the form
                    // is still alive. Disposal happens when the using block exits.
                    using (var form = new AddressSearchForm(this, AddressSearchMode.Select))
                    {
                        form.FormClosed += this.OnAddressSearchClosed;
                        form.ShowDialog(this);
                    }
                    break;
                // The original sender and e are passed through unchanged.
                case "btnStop":
                    // 運転監視の停止
                    this.StopOperationMonitorMenuItem_Click(sender, e);
                    break;
                case "hla":
                case "toolStripMenuItem3":
                    // 圧縮機モニタ（室外機）
                    this.ShowCompMonitorComment(false);
                    break;
                case "hlp":
                    // 圧縮機モニタ（チラー）
                    this.ShowCompMonitorComment(true);
                    break;
            }
        }

        /// <summary>
        /// 機能ボタン > CSVチェックボックス 押下時の動作（ほかの機能ボタンとの排他）
        /// </summary>
        private void chkCsvOption_CheckedChanged(object sender, EventArgs e)
        {
            // The sender is cast to CheckBox, and UpdateOptionCheckBoxes applies the exclusion
            // against the other function buttons.
            this.UpdateOptionCheckBoxes((CheckBox)sender);
        }

        /// <summary>
        /// オプション設定完了後の動作（モニター開始／運転操作）の選択を登録する
        /// </summary>
        private void rdbMonitor_CheckedChanged(object sender, EventArgs e)
        {
            // Fires on both checking and unchecking, so the saved flag always follows
            // rdbMonitor.Checked. true means start monitoring, and false means drive operation.
            new SettingManager().SaveMonitorStartAfterOption(this.rdbMonitor.Checked);
        }

        /// <summary>
        /// 機能ボタン > 連結情報チェックボックス 押下時の動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ckbConnectInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 送信元チェックボックス
            var tsmBtn = (CheckBox)sender;

            // チェックボックス状態
            if (tsmBtn.Checked)
            {
                // 連結情報のみの機能を有効化
                this.manageMode = ManageMode.ConnectInfo;

                // 機器のアドレスを初期化
                this.comCheckBoxList.Clear();
            }
            else
            {
                // 機器のアドレス検索に戻す
                foreach (var checkBox in this.comCheckBoxList)
                {
                    // The unchecked path restores every checkbox still in comCheckBoxList to
                    // unchecked.
                    checkBox.Checked = false;
                    // A new Font is built from the current one with only Regular style, removing
                    // bold or other styles.
                    checkBox.Font = new Font(checkBox.Font, FontStyle.Regular);
                }
                // Unchecking always returns to AddressSearch, whichever mode was active before.
                this.manageMode = ManageMode.AddressSearch;
            }

            // 画面表示に反映
            this.UpdateOptionCheckBoxes(tsmBtn);
        }

        /// <summary>
        /// 機能ボタン > 駆動情報チェックボックス 押下時の動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ckbDriveMonitor_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 送信元チェックボックス
            var tsmBtn = (CheckBox)sender;

            // チェックボックス状態
            if (tsmBtn.Checked == true)
            {
                // 駆動情報のみの機能を有効化
                this.manageMode = ManageMode.DriveMonitor;

                // 機器のアドレスを初期化
                this.comCheckBoxList.Clear();

                // While drive-monitor mode is active, batch acquisition and special-order settings
                // are disabled. The unchecked branch below re-enables both.
                this.btn_BatchAcquistion.Enabled = false;
                this.specialOrderSettingButton.Enabled = false;
            }
            else
            {
                // 機器のアドレス検索に戻す
                foreach (var checkBox in this.comCheckBoxList)
                {
                    // Unchecks and un-styles each checkbox still in comCheckBoxList, the same
                    // reset the other option handlers perform.
                    checkBox.Checked = false;
                    checkBox.Font = new Font(checkBox.Font, FontStyle.Regular);
                }
                this.manageMode = ManageMode.AddressSearch;
                // btnDriveInfo is hidden on uncheck. This handler does not make it visible on
                // check.
                btnDriveInfo.Visible = false;
                // Re-enabled here to undo the disablement from the checked branch.
                this.btn_BatchAcquistion.Enabled = true;
                this.specialOrderSettingButton.Enabled = true;
            }

            // 画面表示に反映
            this.UpdateOptionCheckBoxes(tsmBtn);
        }

        /// <summary>
        /// 機能ボタン > 省エネ情報チェックボックス 押下時の動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ckbSavingInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 送信元チェックボックス
            var tsmBtn = (CheckBox)sender;

            // チェックボックス状態
            if (tsmBtn.Checked)
            {
                // 省エネ情報のみの機能を有効化
                this.manageMode = ManageMode.OptionalSetting;

                // 機器のアドレスを初期化
                this.comCheckBoxList.Clear();
            }
            else
            {
                // 機器のアドレス検索に戻す
                foreach (var checkBox in this.comCheckBoxList)
                {
                    // Same reset as the other option handlers: uncheck and regular font for each
                    // listed checkbox.
                    checkBox.Checked = false;
                    checkBox.Font = new Font(checkBox.Font, FontStyle.Regular);
                }
                // Checking set ManageMode.OptionalSetting above, and unchecking returns to
                // AddressSearch.
                this.manageMode = ManageMode.AddressSearch;
            }

            // 画面表示に反映
            this.UpdateOptionCheckBoxes(tsmBtn);
        }

        /// <summary>
        /// 機能ボタン > 運転操作チェックボックス 押下時の動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ckbDriveOperate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 送信元チェックボックス
            var tsmBtn = (CheckBox)sender;

            // チェックボックス状態
            if (tsmBtn.Checked)
            {
                // 運転操作のみの機能を有効化
                this.manageMode = ManageMode.DriveOperate;

                // 機器のアドレスを初期化
                this.comCheckBoxList.Clear();
            }
            else
            {
                // 機器のアドレス検索に戻す
                foreach (var checkBox in this.comCheckBoxList)
                {
                    // Same per-checkbox reset as the other option handlers.
                    checkBox.Checked = false;
                    checkBox.Font = new Font(checkBox.Font, FontStyle.Regular);
                }
                // DriveOperate mode ends here and address search is restored.
                this.manageMode = ManageMode.AddressSearch;
            }

            // 画面表示に反映
            this.UpdateOptionCheckBoxes(tsmBtn);
        }

        /// <summary>
        /// システム情報 > 時計設定ボタン 押下時の動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem4_Clicked(object sender, EventArgs e)
        {
            // The clock-setting dialog blocks this form until it closes, and is disposed when the
            // using block exits.
            using (var frm = new DateTimeSettingForm())
            {
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// 一括取得対象とする項目を設定する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BatchAcquistion_Clicked(object sender, EventArgs e)
        {
            // The shared MainProcess.mtNetLibrary instance is handed to the batch dialog.
            using (var batch = new BatchAcquisitionMainForm(MainProcess.mtNetLibrary))
            {
                // 一括取得対象の設定
                batch.ShowDialog();

                // 情報取得ボタンの有効化を設定
                SetEnableButtons();
            }
        }

        /// <summary>
        /// 破棄
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // マネージ
            if (disposing && this.components != null)
            {
                // The designer container is released only on an explicit dispose and only if it
                // exists. base.Dispose runs in every case.
                this.components.Dispose();
            }

            // 破棄
            base.Dispose(disposing);
        }
    }
}
