/*
 * Holds the main form's handlers for menus, view tabs and radio buttons; most of them open a modal
 * feature dialog owned by the form and return when it closes. The unit-specific handlers share one
 * pattern: scan MainProcess.mtNetLibrary.UnitAttributeInfo for the first address with given
 * attribute codes, let the user confirm or change it in ChangeAdrForm, then check capability
 * through MainProcess.FunctionBehavior.IFunctionOnlineMain (and sometimes the unit's IUnitEnables)
 * before opening the feature form, or else show a message. Shared form state set here includes
 * manageMode, displayMode, isPowerMonitor and the interlock menu item's Enabled flag. The view
 * tabs set displayMode first, and printing and clipboard copy later read it to pick which control
 * to capture.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text;
using C1.Win.C1FlexGrid;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.DriveOperation;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.ShutOffValveTool;


namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// メインフォーム
    /// </summary>
    internal partial class MainForm : Form
    {
        #region "イベント"

        /// <summary>
        /// MC/DCアドレス設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MCCDAddressSettingMenuItem_Click(object sender, EventArgs e)
        {
            // Any answer other than OK returns at once, so no SystemInfo is built, no request ID
            // is created and no dialog is shown.
            if (MessageBox.Show(this, Resources.MainForm_027, "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) return;

            // SystemInfo works over the shared mtNetLibrary instance; the request ID is created
            // before the save dialog opens, so it is generated whether or not the user later
            // chooses to save.
            MtNetLibrary.SystemInfo systemInfo = new MtNetLibrary.SystemInfo(MainProcess.mtNetLibrary);
            systemInfo.CreateRequestID();

            Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor.MonitorFinishInfoModel monitorFinishInfo = new Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor.MonitorFinishInfoModel();
            // The proposed monitor name is the resource prefix followed by the local time as 14
            // digits: four for the year, then two each for month, day, hour, minute and second.
            // The dialog may replace it before saving.
            monitorFinishInfo.MonitorName = Resources.Monitor_AddressSetting + DateTime.Now.ToString("yyyyMMddHHmmss");
            // The model goes to the dialog by ref, and afterwards this handler reads SaveMonitor,
            // MonitorName, Comment and the other fields from it, so the dialog is where the user's
            // choices are written.
            MonitorFinishDialogForm dialog = new MonitorFinishDialogForm(Selvaro.Framework.MaintenanceTool.MtNetLibrary.MonitorFinishDialog.MonitorTypeEnum.Other, ref monitorFinishInfo);

            dialog.ShowDialog(this);
            // Saving happens only when the dialog set SaveMonitor to true; otherwise the handler
            // ends, and the request ID created above is left unused.
            if (monitorFinishInfo.SaveMonitor == true)
            {
                // The version argument is MainForm_033 formatted with AppVersion as {0} and
                // AppDispVersion as {1}. The OS version and operate mode follow as separate
                // arguments after it.
                systemInfo.Save(monitorFinishInfo.MonitorName, monitorFinishInfo.Comment, monitorFinishInfo.AreaName,
                monitorFinishInfo.CustomerName, monitorFinishInfo.SystemName,
                string.Format(Resources.MainForm_033,
                                MainProcess.appInfo.AppVersion,
                                MainProcess.appInfo.AppDispVersion),
                                MainProcess.appInfo.OSVersion,
                                MainProcess.appInfo.AppOperateMode);
            }
        }

        /// <summary>
        /// DIP-switch保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveDipSwitchMenuItem_Click(object sender, EventArgs e)
        {
            // The same restore form is used for both DIP-switch menu items; only the eMode value
            // passed here, Store, selects saving instead of restoring.
            IcOperationStateRestoreForm frm = new IcOperationStateRestoreForm(IcOperationStateRestoreForm.eMode.Store);
            frm.ShowDialog(this);
        }

        /// <summary>
        /// DIP-switch復元
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RestoreDipSwitchMenuItem_Click(object sender, EventArgs e)
        {
            // Restore mode of the same form used by the save item above.
            IcOperationStateRestoreForm frm = new IcOperationStateRestoreForm(IcOperationStateRestoreForm.eMode.Restore);
            frm.ShowDialog(this);
        }

        /// <summary>
        /// エラー履歴表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ErrorDisplayMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike most handlers here, the owner reaches this dialog through the constructor,
            // and ShowDialog is called without an owner argument.
            AddressSearchForm frm = new AddressSearchForm(this, AddressSearchMode.Select);
            frm.ShowDialog();
        }

        /// <summary>
        /// 運転監視を終了する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StopOperationMonitorMenuItem_Click(object sender, EventArgs e)
        {
            // Button1 (Yes) is the default, so Enter confirms; any answer other than Yes leaves
            // the monitor running and returns before the form is disabled.
            if (MessageBox.Show(this, Resources.MainForm_StopOpeMon_001, Resources.Message_Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
            {
                return;
            }

            try
            {
                // The form is disabled and shows a wait cursor for the whole blocking stop call,
                // so no other menu can be used while it runs.
                this.Enabled = false;
                this.Cursor = Cursors.WaitCursor;

                // The boolean result only picks the message: true shows an information box, false
                // a warning. No state on this form changes either way.
                if (MainProcess.mtNetLibrary.GetMonitorManager().StopOperationMonitor())
                {
                    MessageBox.Show(this, Resources.MainForm_StopOpeMon_002, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    MessageBox.Show(this, Resources.MainForm_StopOpeMon_003, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
            finally
            {
                // Because this runs in finally, cursor and Enabled are restored even if
                // StopOperationMonitor or MessageBox throws; the exception then still propagates.
                this.Cursor = Cursors.Default;
                this.Enabled = true;
            }
        }

        /// <summary>
        /// 室内機アドレス単独　日時設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SettingTimeIndividualIUMenuItem_Click(object sender, EventArgs e)
        {
            // Modal dialog owned by this form; nothing is read back from it after it closes.
            DateTimeSettingIndividualForm frm = new DateTimeSettingIndividualForm();
            frm.ShowDialog(this);
        }
        /// <summary>
        /// 多プロトコル接点設定制御
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FreeContactOperationFunctionMenuItem_Click(object sender, EventArgs e)
        {
            // Modal dialog owned by this form; nothing is read back from it after it closes.
            FreeContactOperationForm frm = new FreeContactOperationForm();
            frm.ShowDialog(this);
        }

        /// <summary>
        /// MC/DCアドレス設定管理モード変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MCRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Checked is not read, so manageMode takes this value on every CheckedChanged this
            // button raises, whether the event came from checking it or unchecking it.
            this.manageMode = ManageMode.MCSetting;
        }

        /// <summary>
        /// DC端子台管理モード変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DCRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Same rule as the MC handler: any CheckedChanged from this button sets DCSetting.
            this.manageMode = ManageMode.DCSetting;
        }

        /// <summary>
        /// CD外部接点管理モード変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CDRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Same rule as the MC handler: any CheckedChanged from this button sets CDSetting.
            this.manageMode = ManageMode.CDSetting;
        }

        /// <summary>
        /// インターロック管理モード変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InterlockRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Same rule as the MC handler: any CheckedChanged from this button sets
            // InterlockSetting.
            this.manageMode = ManageMode.InterlockSetting;
        }

        /// <summary>
        /// インターロック設定認証
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InterlockSettingAuthenticationMenuItem_Click(object sender, EventArgs e)
        {
            // 開発メニューが使用可能か判定する
            InterlockSettingAuthenticationForm frm = new InterlockSettingAuthenticationForm();
            // The dialog is shown without an owner and disposed right after it closes. Its
            // InterlockSettingEnabled result is read afterwards.
            frm.ShowDialog();
            frm.Dispose();

            // InterlockSettingEnabled has three outcomes: null leaves InterlockSettingMenuItem as
            // it was, true enables it and false disables it.
            if (frm.InterlockSettingEnabled.HasValue)
            {
                if (frm.InterlockSettingEnabled == true)
                {
                    InterlockSettingMenuItem.Enabled = true;
                }
                else
                {
                    InterlockSettingMenuItem.Enabled = false;
                }
            }
        }

        /// <summary>
        /// インターロック情報読込み
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InterlockReadingMenuItem_Click(object sender, EventArgs e)
        {
            // false selects reading without the G-50 device-information function; the G-50 variant
            // below passes true to the same ReadingInterlockInfo.
            ReadingInterlockInfo(false);
        }

        /// <summary>
        /// G-50接続
        /// </summary>
        private void G50ConnectionMenuItem_Click(object sender, EventArgs e)
        {
            // Starts as false, so a sender that is neither menu item saves false and leaves both
            // check marks untouched.
            bool isG50Select = false;

            // The cast requires a ToolStripMenuItem sender; the two items compared against it are
            // the ones named G50RadioButton and InterlockKITRadioButton.
            ToolStripMenuItem selectMenuItem = (ToolStripMenuItem)sender;
            if (selectMenuItem == G50RadioButton)
            {
                // Both check marks are set by hand, so the two menu items behave as an exclusive
                // pair: choosing one always clears the other.
                G50RadioButton.Checked = true;
                InterlockKITRadioButton.Checked = false;
                isG50Select = true;
            }
            else if (selectMenuItem == InterlockKITRadioButton)
            {
                G50RadioButton.Checked = false;
                InterlockKITRadioButton.Checked = true;
                isG50Select = false;
            }

            // A new SettingManager is created on each click, and the choice is persisted right
            // away with no confirmation.
            SettingManager settingManager = new SettingManager();
            settingManager.SaveG50Setting(isG50Select);
        }

        /// <summary>
        /// インターロック情報読込み（G-50機器情報取得機能使用）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InterlockReadingByG50DeviceInfoMenuItem_Click(object sender, EventArgs e)
        {
            // true selects the G-50 device-information path of the same ReadingInterlockInfo used
            // by the plain reading item.
            ReadingInterlockInfo(true);
        }

        /// <summary>
        /// G-50機器詳細情報取得エラー報告画面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void G50ErrorReportTestForm_Click(object sender, EventArgs e)
        {
            // Modal test dialog owned by this form; nothing is read back from it.
            G50ErrorReportTestForm f = new G50ErrorReportTestForm();
            f.ShowDialog(this);
        }

        /// <summary>
        /// 室内機電動調整バルブ制御
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IndoorUnitCtrlMenuItem_Click(object sender, EventArgs e)
        {
            // Modal dialog owned by this form; nothing is read back from it.
            IndoorUnitFunctionSettingForm frm = new IndoorUnitFunctionSettingForm();
            frm.ShowDialog(this);
        }

        /// <summary>
        /// 不具合報告書作成機能（モード選択）メニューの選択で呼び出される
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ErrorReportModeSettingMenuItem_Click(object sender, EventArgs e)
        {
            // Modal settings dialog owned by this form; nothing is read back from it.
            ErrorReportModeSettingForm frm = new ErrorReportModeSettingForm();
            frm.ShowDialog(this);
        }

        /// <summary>
        /// 不具合報告書作成機能（発表毎に締切日時設定）メニューの選択で呼び出される
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ErrorReportBulletinHistoryRegistrationMenuItem_Clcik(object sender, EventArgs e)
        {
            // Modal settings dialog owned by this form; nothing is read back from it.
            ErrorReportBulletinHistoryForm frm = new ErrorReportBulletinHistoryForm();
            frm.ShowDialog(this);
        }

        /// <summary>
        /// 不具合報告書作成機能（オプション設定）メニューの選択で呼び出される
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ErrorReportOptionSettingMenuItem_Click(object sender, EventArgs e)
        {
            // Modal settings dialog owned by this form; nothing is read back from it.
            ErrorReportOptionSettingForm frm = new ErrorReportOptionSettingForm();
            frm.ShowDialog(this);
        }

        /// <summary>
        /// 不具合報告書作成機能（発表毎のMNCプロトコル運転許可設定）メニューの選択で呼び出される
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ErrorReportMNCProtocolSettingMenuItem_Click(object sender, EventArgs e)
        {
            // Modal settings dialog owned by this form; nothing is read back from it.
            ErrorReportMNCProtocolSettingForm frm = new ErrorReportMNCProtocolSettingForm();
            frm.ShowDialog(this);
        }

        /// <summary>
        /// カタログビューボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CatalogViewTab_Click(object sender, EventArgs e)
        {
            //表示処理モード変更
            this.displayMode = DisplayMode.CatalogView;

            //表示処理
            SwitchAddressControlVisibility();

            //選択アドレスのステータスを表示
            this.ReSetMSRelease();
        }

        /// <summary>
        /// クラシックビューボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClassicViewTab_Click(object sender, EventArgs e)
        {
            //表示処理モード変更
            this.displayMode = DisplayMode.ClassicView;

            //表示処理
            SwitchAddressControlVisibility();

            //選択アドレスのステータスを表示
            this.ReSetMSRelease();
        }

        /// <summary>
        /// Same steps as the catalog and classic tabs: displayMode must change before SwitchAddressControlVisibility so the
        /// new view is drawn, and status is refreshed after it.
        /// </summary>
        void SysDiagView_Tab_Click(object sender, EventArgs e)
        {

            //表示処理モード変更
            this.displayMode = DisplayMode.SystemDiagramView;

            //表示処理
            SwitchAddressControlVisibility();

            //選択アドレスのステータスを表示
            this.ReSetMSRelease();
        }

        /// <summary>
        /// Opens the drive-status update dialog, then redraws the cell of each address it reports.
        /// </summary>
        void UpDateStatus_Tab_Click(object sender, EventArgs e)
        {
            // The dialog must be closed before GetTargetAddresses is read, because the list is
            // taken from the same instance afterwards.
            UpdateDriveStatusForm f = new UpdateDriveStatusForm();
            f.ShowDialog(this);

            // Each returned address is passed to DisplayCellLayout in turn; an empty list redraws
            // nothing.
            foreach (int Addr in f.GetTargetAddresses())
            {
                DisplayCellLayout(Addr);
            }
            // Dispose comes after the loop so GetTargetAddresses is read while the dialog object
            // is still undisposed.
            f.Dispose();
        }

        /// <summary>
        /// ソフトリセット前ドレンモータ予備動作実施イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UnitReboot_ButtonClick(object sender, EventArgs e)
        {
            //ユニットリブート操作メイン
            Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.UnitReboot.UnitRebootMain process
                = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.UnitReboot.UnitRebootMain(MainProcess.mtNetLibrary);
            // UnitRebootMain is built over the shared mtNetLibrary, and Run does all the work;
            // nothing is read back here.
            process.Run();
        }

        /// <summary>
        /// ソフトパワーセイビング設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SoftPowerSaveSetting_Click(object sender, EventArgs e)
        {
            //対象アドレス探索
            int targetAddress = 999;
            // This handler tracks success with checkIndoorUnit and does not test the 999 starting
            // value.
            bool checkIndoorUnit = false;
            // Scans addresses 51 to 100 inclusive and stops at the first whose AttributeCode is
            // 131 or 155. For example, if address 53 has 155 and 60 has 131, 53 is proposed.
            for (int i = 51; i <= 100; i++)
            {
                if (MainProcess.mtNetLibrary.UnitAttributeInfo[i].AttributeCode == 131
                    || MainProcess.mtNetLibrary.UnitAttributeInfo[i].AttributeCode == 155)
                {
                    targetAddress = i;
                    checkIndoorUnit = true;
                    break;
                }
            }

            if (checkIndoorUnit)
            {
                //室内機所在確認後、アドレス変更フォームからOKが押下されていれば以下の動作
                ChangeAdrForm ChangeAdrForm = new ChangeAdrForm(targetAddress);
                // ChangeAdrForm opens with the found address; any result other than OK ends the
                // handler with no message.
                DialogResult dr_change_adrs = ChangeAdrForm.ShowDialog(this);

                if (dr_change_adrs == DialogResult.OK)

                {
                    //アドレス変更画面で入力したアドレスを取得
                    targetAddress = ChangeAdrForm.GetChangedAddress();

                    // ソフトパワーセイビング設定IFがオンラインの場合
                    if (MainProcess.FunctionBehavior.IFunctionOnlineMain.CanSoftPowerSaveSetting() &&
                        MainProcess.mtNetLibrary.UnitAttributeInfo[targetAddress].IUnitEnables.CanSoftPowerSaveSetting())
                    {
                        // Reached only when the global online check and the chosen unit's own
                        // IUnitEnables both allow soft power saving. The unit checked is the
                        // address entered in ChangeAdrForm, which may differ from the one found by
                        // the scan.
                        SoftPowerSaveSettingForm form = new SoftPowerSaveSettingForm(targetAddress);
                        form.ShowDialog(this);
                    }
                    else
                    {
                        // The same resource text is used when the entered unit is not capable and
                        // when no unit was found at all.
                        MessageBox.Show(this, Resources.SoftPowerSaveSettingForm_Message_NotSupportedPowerSave, Resources.MainProcess_Dialog_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            //室内機未所在場合
            else
            {
                // No address from 51 to 100 matched, so ChangeAdrForm is never shown.
                MessageBox.Show(this, Resources.SoftPowerSaveSettingForm_Message_NotSupportedPowerSave, Resources.MainProcess_Dialog_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 機能設定（IC）メニュー押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SettingFunctionICMenuItem_Click(object sender, EventArgs e)
        {
            // IC室外機アドレスを検索する
            int address = 999;

            // Scans addresses 1 to 50 inclusive for the first with AttributeCode 128. Since the
            // loop stops at 50, it can never itself yield 999, which is why 999 works as the
            // not-found marker below.
            for (int i = 1; i <= 50; i++)
            {
                if (MainProcess.mtNetLibrary.UnitAttributeInfo[i].AttributeCode == 128)
                {
                    address = i;
                    break;
                }
            }

            // 999 here means the scan found nothing; the message below is shown without opening
            // ChangeAdrForm.
            if (address != 999)
            {
                ChangeAdrForm frmAdrForm = new ChangeAdrForm(address);
                // Cancel or close in ChangeAdrForm ends the handler with no message.
                if (frmAdrForm.ShowDialog(this) == DialogResult.OK)
                {
                    // The entered address replaces the found one and is used directly as an index
                    // into UnitAttributeInfo, so it must be a valid index there.
                    address = frmAdrForm.GetChangedAddress();

                    // IC室外機の場合
                    if (MainProcess.FunctionBehavior.IFunctionOnlineMain.CanSettingFunctionIC() &&
                        MainProcess.mtNetLibrary.UnitAttributeInfo[address].IUnitEnables.CanSettingFunctionIC())
                    {
                        // Opened only when both the global check and the entered unit's
                        // IUnitEnables allow IC function setting.
                        SettingFunctionICForm frm = new SettingFunctionICForm(address);
                        frm.ShowDialog(this);
                    }
                    else
                    {
                        // The same message appears here for an unsupported entered unit and below
                        // for no IC unit found.
                        MessageBox.Show(this, Resources.SettingFunctionICForm_MsgNotSupported, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            else
            {
                MessageBox.Show(this, Resources.SettingFunctionICForm_MsgNotSupported, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 機能設定バックアップ及びリストアメニュー押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FunctionBackupMenuItem_Click(object sender, EventArgs e)
        {
            // IC/SC室外機(ROOT PI膨張弁、および夜間離線冷房が存在しないユニット以外)アドレスを検索する
            int address = 999;

            // IC室外機アドレス検索
            for (int i = 1; i <= 100; i++)
            {
                // Scans 1 to 100 and stops at the first address with code 128, 131 or 155. Lower
                // addresses win, so an address 3 with 128 is proposed before an address 51 with
                // 131.
                if (MainProcess.mtNetLibrary.UnitAttributeInfo[i].AttributeCode == 128 ||
                    MainProcess.mtNetLibrary.UnitAttributeInfo[i].AttributeCode == 131 ||
                    MainProcess.mtNetLibrary.UnitAttributeInfo[i].AttributeCode == 155)
                {
                    address = i;
                    break;
                }
            }

            // 999 is the not-found marker, since the loop never reaches it.
            if (address != 999)
            {
                ChangeAdrForm frmAdrForm = new ChangeAdrForm(address);
                if (frmAdrForm.ShowDialog(this) == DialogResult.OK)
                {
                    address = frmAdrForm.GetChangedAddress();

                    // IC/SC室外機(ROOT PI膨張弁、および夜間離線冷房が存在しないユニット以外)の場合
                    if (MainProcess.FunctionBehavior.IFunctionOnlineMain.CanFunctionBackUp() &&
                        MainProcess.mtNetLibrary.UnitAttributeInfo[address].IUnitEnables.CanFunctionBackUp())
                    {
                        // The backup form receives the entered address, which has passed both the
                        // global check and the unit's own IUnitEnables check.
                        FunctionBackupForm frm = new FunctionBackupForm(address);
                        frm.ShowDialog(this);
                    }
                    else
                    {
                        // This message uses the form's own Text as its caption instead of
                        // Message_Title, unlike the other handlers.
                        MessageBox.Show(
                            this,
                            Resources.FunctionBackupForm_MsgNotSupported,
                            this.Text,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }
                }
            }
            else
            {
                // Same text and caption as above, here because no matching address was found.
                MessageBox.Show(
                    this,
                    Resources.FunctionBackupForm_MsgNotSupported,
                    this.Text,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// ソフトパワーセイビング省エネ運転下位レベル設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SettingSoftPowerSaveLevelMenuItem_Click(object sender, EventArgs e)
        {   
            // ソフトパワーセイビング省エネ運転に対応した室内機アドレスの検索
            int targetAddress = 999;
            // Success is tracked by this flag rather than by the 999 starting value.
            bool checkIndoorUnit = false;
            // Only code 131 is accepted here, while the soft power saving setting handler above
            // also accepts 155.
            for (int i = 51; i <= 100; i++)
            {
                if (MainProcess.mtNetLibrary.UnitAttributeInfo[i].AttributeCode == 131)
                {
                    targetAddress = i;
                    checkIndoorUnit = true;
                    break;
                }
            }

            // 室内機がある場合は、以下の動作を行う
            if (checkIndoorUnit)
            {   
                // ソフトパワーセイビング省エネ運転の下位レベル設定の対象室内機アドレスを選択するフォームの表示
                ChangeAdrForm ChangeAdrForm = new ChangeAdrForm(targetAddress);
                // Any result other than OK ends the handler with no message.
                DialogResult dr_change_adrs = ChangeAdrForm.ShowDialog(this);

                // OKが押下された場合は、以下の動作
                if (dr_change_adrs == DialogResult.OK)

                {
                    // アドレス変更画面で入力したアドレスを取得
                    targetAddress = ChangeAdrForm.GetChangedAddress();

                    // Only the global online check gates this form; the entered address gets no
                    // IUnitEnables or AttributeCode check before use.
                    if (MainProcess.FunctionBehavior.IFunctionOnlineMain.CanSettingSoftPowerSaveLevel())
                    {
                        // ソフトパワーセイビング省エネ運転の下位レベル設定フォーム表示処理クラスのインスタンス生成
                        var infraLibIfSettingSoftPowerSaveLevel = new SettingSoftPowerSaveLevelForm();
                        // The form object displays itself through this method, with this form as
                        // owner and the entered address. It is not disposed in this handler.
                        infraLibIfSettingSoftPowerSaveLevel.ShowSettingSoftPowerSaveLevelForm(this, targetAddress);
                    }
                    else
                    {
                        // The capability failure uses NoValidUnit, while the no-unit case below
                        // uses InvalidUnit.
                        MessageBox.Show(this, Resources.SettingSoftPowerSaveLevelForm_Message_NoValidUnit, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            else
            {
                // No address from 51 to 100 had code 131, so ChangeAdrForm was never shown.
                MessageBox.Show(this, Resources.SettingSoftPowerSaveLevelForm_Message_InvalidUnit, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 目標IF初期化調整操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AHCInitializeSettingMenuItem_Click(object sender, EventArgs e)
        {
            // The global capability is checked before any scan; if it fails, only the InvalidUnit
            // message is shown.
            if (MainProcess.FunctionBehavior.IFunctionOnlineMain.CanAHCInitializeSetting())
            {
                // 空調負荷最大室内機アドレスの探索
                int address = 999;
                // The version is built during the scan, then cleared and rebuilt for the confirmed
                // address. The form therefore always gets the version of the unit it targets.
                StringBuilder softwareVersion = new StringBuilder();
                // Scans 0 to 250 inclusive, so index 0 is also checked, and UnitAttributeInfo must
                // hold at least 251 entries.
                for (int i = 0; i <= 250; i++)
                {
                    if (MainProcess.mtNetLibrary.UnitAttributeInfo[i].AttributeCode == 179)
                    {
                        address = i;
                        softwareVersion.Append(MainProcess.mtNetLibrary.UnitAttributeInfo[i].SoftwareVersion);
                        softwareVersion.Append(MainProcess.mtNetLibrary.UnitAttributeInfo[i].SubSoftwareVersion);
                        break;
                    }
                }

                // 999 is the not-found marker; a match at 0 to 250 always replaces it.
                if (address != 999)
                {
                    // 目標IF初期化調整フォーム表示クラスのインスタンス生成
                    ChangeAdrForm frmAdrForm = new ChangeAdrForm(address);
                    // Cancel in ChangeAdrForm ends the handler with no message.
                    if (frmAdrForm.ShowDialog(this) == DialogResult.OK)
                    {
                        address = frmAdrForm.GetChangedAddress();
                        // The entered address is checked again for code 179, because the user may
                        // type any address in ChangeAdrForm.
                        if (MainProcess.mtNetLibrary.UnitAttributeInfo[address].AttributeCode == 179)
                        {
                            // Example: the scan found 12, and the user enters 15, which also has
                            // code 179. The builder is emptied and refilled with 15's
                            // SoftwareVersion followed by its SubSoftwareVersion, with no
                            // separator.
                            softwareVersion.Clear();
                            softwareVersion.Append(MainProcess.mtNetLibrary.UnitAttributeInfo[address].SoftwareVersion);
                            softwareVersion.Append(MainProcess.mtNetLibrary.UnitAttributeInfo[address].SubSoftwareVersion);

                            // Address and SoftwareVersion are set before ShowDialog, so the form
                            // has both when it opens.
                            Forms.AHC.AHCInitializeSettingOnlineForm frm = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.AHC.AHCInitializeSettingOnlineForm();
                            frm.Address = address;
                            frm.SoftwareVersion = softwareVersion.ToString();
                            frm.ShowDialog(this);
                        }
                        else
                        {
                            // The same InvalidUnit resource covers a wrong entered unit and,
                            // below, a failed global check.
                            MessageBox.Show(this, Resources.AHCInitializeSettingForm_Message_InvalidUnit, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
                else
                {
                    // No address from 0 to 250 had code 179, so ChangeAdrForm was never shown.
                    MessageBox.Show(this, Resources.AHCInitializeSettingForm_Message_NoValidUnit, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                // The global capability check failed, so no scan ran.
                MessageBox.Show(this, Resources.AHCInitializeSettingForm_Message_InvalidUnit, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 目標IFモニタ操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AHCStateMonitorMenuItem_Click(object sender, EventArgs e)
        {
            // Same gating as the initialization handler: global check first, then scan, confirm
            // and recheck.
            if (MainProcess.FunctionBehavior.IFunctionOnlineMain.CanAHCStateMonitor())
            {
                // 空調負荷最大室内機アドレスの探索
                int address = 999;
                // Scans 0 to 250 inclusive for the first AttributeCode 179, so UnitAttributeInfo
                // must hold at least 251 entries.
                for (int i = 0; i <= 250; i++)
                {
                    if (MainProcess.mtNetLibrary.UnitAttributeInfo[i].AttributeCode == 179)
                    {
                        address = i;
                        break;
                    }
                }

                // 999 is the not-found marker.
                if (address != 999)
                {
                    // アドレス変更フォーム表示クラスのインスタンス生成
                    ChangeAdrForm frmAdrForm = new ChangeAdrForm(address);
                    // Cancel ends the handler with no message.
                    if (frmAdrForm.ShowDialog(this) == DialogResult.OK)
                    {
                        // 室内機ユニット確認
                        address = frmAdrForm.GetChangedAddress();
                        // The entered address must itself have code 179; the found address is not
                        // reused.
                        if (MainProcess.mtNetLibrary.UnitAttributeInfo[address].AttributeCode == 179)
                        {
                            // ソフトウェアバージョン取得
                            StringBuilder softwareVersion = new StringBuilder();
                            // The version string is SoftwareVersion followed directly by
                            // SubSoftwareVersion of the confirmed address.
                            softwareVersion.Append(MainProcess.mtNetLibrary.UnitAttributeInfo[address].SoftwareVersion);
                            softwareVersion.Append(MainProcess.mtNetLibrary.UnitAttributeInfo[address].SubSoftwareVersion);

                            // 目標IFモニタ操作フォーム表示
                            Forms.AHC.AHCStatusMonitorForm frm = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.AHC.AHCStatusMonitorForm();
                            // Both properties are set before ShowDialog.
                            frm.Address = address;
                            frm.SoftwareVersion = softwareVersion.ToString();
                            frm.ShowDialog(this);
                        }
                        else
                        {
                            // This reuses the initialization form's InvalidUnit text.
                            MessageBox.Show(this, Resources.AHCInitializeSettingForm_Message_InvalidUnit, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }         
                    }
                }
                else
                {
                    // No unit with code 179 was found in 0 to 250.
                    MessageBox.Show(this, Resources.AHCInitializeSettingForm_Message_NoValidUnit, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                // The global monitor capability check failed, so no scan ran.
                MessageBox.Show(this, Resources.AHCInitializeSettingForm_Message_InvalidUnit, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 室内機要求ＩＦモニタ操作イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DemandIFLevelMonitorMenuItem_Click(object sender, EventArgs e)
        {
            // ソフトウェアバージョンが「要求IF」以降、かつ機種名が「EHS」ではない
            if (MainProcess.FunctionBehavior.IFunctionOnlineMain.CanDemandIFLevelMonitor())
            {
                // 空調負荷最大室内機アドレスの探索
                int address = 999;
                // Scans 0 to 250 inclusive for the first AttributeCode 253. When
                // CanDemandIFLevelMonitor returns false, this handler shows nothing at all.
                for (int i = 0; i <= 250; i++)
                {
                    // 要求IF最大値確認ユニット検索
                    if (MainProcess.mtNetLibrary.UnitAttributeInfo[i].AttributeCode == 253)
                    {
                        address = i;
                        break;
                    }
                }

                // 999 is the not-found marker.
                if (address != 999)
                {
                    // アドレス変更フォーム表示クラスのインスタンス生成
                    ChangeAdrForm frmAdrForm = new ChangeAdrForm(address);
                    // Cancel ends the handler with no message.
                    if (frmAdrForm.ShowDialog(this) == DialogResult.OK)
                    {
                        // 室内機ユニット確認
                        address = frmAdrForm.GetChangedAddress();
                        // The entered address must itself have code 253, otherwise the InvalidUnit
                        // warning is shown.
                        if (MainProcess.mtNetLibrary.UnitAttributeInfo[address].AttributeCode == 253)
                        {
                            // 室内機要求IFモニタ操作フォーム表示
                            using (var frm = new DemandIFLevelMonitorForm())
                            {
                                // 引数address
                                // 画面引数で受け取った室内機要求ＩＦモニタ対象室内機アドレス
                                // 対象室内機要求ＩＦ値表示のため、対象アドレスで読み込み実施する
                                frm.ShowDemandIFLevelMonitorForm(this, address);
                            }
                        }
                        else
                        {
                            // Warning icon here, while the AHC handlers use an information icon.
                            MessageBox.Show(this, Resources.DemandIFLevelMonitorForm_Message_InvalidUnit, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
                else
                {
                    // No address from 0 to 250 had code 253.
                    MessageBox.Show(this, Resources.DemandIFLevelMonitorForm_Message_NoValidUnit, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// AnalysisToolメニュー押下イベント
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void AnalysisToolFunctionMenuItem_Click(object sender, EventArgs e)
        {
            // The using block disposes the authentication form once ShowAnalysisToolAgreementForm
            // returns.
            using (Forms.AnalysisToolAuthenticationForm f = new Forms.AnalysisToolAuthenticationForm())
            {
                // This form is passed as owner; nothing is read back afterwards.
                f.ShowAnalysisToolAgreementForm(this);
            }
        }

        /// <summary>
        /// FAULT診断メニューイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FaultDiagnosticMenuItem_Click(object sender, EventArgs e)
        {
            //連続監視動作中は監視中フラグ確認を使用せず、処理を続行する
            isPowerMonitor = true;

            //本機能を実行中は、ポートの設定ツール、温度カード計算ツールの押下停止
            DisableToolButtonForPowerMonitor();

            // 機能実行
            Diagnostics.IC_LEVFaultDiagnostics.DiagnosticsMain process = new Diagnostics.IC_LEVFaultDiagnostics.DiagnosticsMain(MainProcess.mtNetLibrary);
            // isPowerMonitor and the tool buttons are put back only after BeginProcess
            // returns. The flag is cleared before EnableToolButtonForPowerMonitor runs.
            process.BeginProcess(this);

            //連続監視動作中フラグ（isPowerMonitor）を「False」にすると、ポートの設定ツール・温度カード計算ツール手順の有効化が行われてしまうので、変更する際はご注意ください
            isPowerMonitor = false;

            //ポートの設定ツール・温度カード計算ツールが押下可能な状態にする 
            EnableToolButtonForPowerMonitor();
        }

        /// <summary>
        /// 試運転点検メニューイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TestrunCheckMenuItem_Click(object sender, EventArgs e)
        {
            // Language resources are loaded before TestRunMain is built, so the run has them from
            // the start.
            TestRunTool.Language.LanguageManager.Load();
            // TestRunMain works over the shared mtNetLibrary.
            TestRunTool.TestRunMain process = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.TestRunMain(MainProcess.mtNetLibrary);
            // HandleSearchCompleted is subscribed before RunBranchPortCheck, so completion events
            // raised during the run reach it. The subscription is never removed here.
            process.OnIndividualMonitorCompleted += HandleSearchCompleted;
            // This form is passed into the check run.
            process.RunBranchPortCheck(this);
        }

        /// <summary>
        /// 設定開始前確認ツールイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HVRFCommissioningFunctionMenuItem_Click(object sender, EventArgs e)
        {
            // The commissioning process is built over the shared mtNetLibrary, and Run does all
            // the work.
            Commissioning.HVRF_R2.CommissioningHVRFR2Main process = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Commissioning.HVRF_R2.CommissioningHVRFR2Main(MainProcess.mtNetLibrary);
            process.Run();
        }

        /// <summary>
        /// 試運転支援ツールイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TestRunSupportMenuItem_Click(object sender, EventArgs e)
        {
            //連続監視動作中は監視中フラグ確認を使用せず、処理を続行する
            isPowerMonitor = true;

            //本機能を実行中は、ポートの設定ツール、温度カード計算ツールの押下停止
            DisableToolButtonForPowerMonitor();

            // isPowerMonitor is set and the tool buttons are disabled above, but this handler does
            // not clear them after Run, unlike the FAULT diagnosis handler.
            TestRunTool.Language.LanguageManager.Load();
            // Unlike the other processes here, this one also receives the form itself.
            TestRunSupport.TestRunSupportMain process = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunSupport.TestRunSupportMain(MainProcess.mtNetLibrary, this);
            process.OnIndividualMonitorCompleted += HandleSearchCompleted;
            // TestRunSupportProcess_OnTestRunCompleted is subscribed alongside
            // HandleSearchCompleted before Run starts, so both events are caught.
            process.OnTestRunCompleted += TestRunSupportProcess_OnTestRunCompleted;
            // Run is the last step; the event handlers subscribed above stay attached to this
            // process instance.
            process.Run();
        }

        //<summary>
        // 室外機試運転支援ツールイベント 
        //</summary>
        //<param name="sender"></param>
        //<param name="e"></param>
        private void ShutOffValveConnectionMenuItem_Click(object sender, EventArgs e)
        {
            // 機能実行
            var frm = new ShutOffValveConnectInfoForm(false);    //　室外機試運転支援ツールの開始
            // Shown without an owner. PerformExitTasks runs whatever the dialog returns.
            frm.ShowDialog();
            PerformExitTasks();
        }

        /// <summary>
        /// 印刷ボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrintScreenMenuItem_Click(object sender, EventArgs e)
        {
            //確認
            if (MessageBox.Show(this, Resources.Print_Confirm, Resources.Message_Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                // The paint delegates are wired to this form before any Print call, so the printer
                // can draw through them.
                MtNetLibrary.ScreenPrinter obj = new MtNetLibrary.ScreenPrinter();
                obj.InvokePaint += this.InvokePaint;
                obj.InvokePaintBackground += this.InvokePaintBackground;

                // displayMode selects the target: catalog and classic views print the whole form,
                // the system diagram view prints only _pictureBoxSystemDiagram, and any other mode
                // prints nothing and shows no message.
                switch (this.displayMode)
                {
                    case DisplayMode.CatalogView:
                    case DisplayMode.ClassicView:
                        //Windows標準の印刷機能を使用して印刷処理
                        obj.Print(this);
                        break;
                    case DisplayMode.SystemDiagramView:
                        //Windows標準の印刷機能を使用して印刷処理
                        obj.Print(this._pictureBoxSystemDiagram);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// クリップボードにコピーイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClipboardMenuItem_Click(object sender, EventArgs e)
        {
            // Each switch branch assigns success, and the default case sets false, so an
            // unexpected mode ends with the NG message.
            bool success;

            // Same printer setup as printing, with the paint delegates wired before the copy.
            MtNetLibrary.ScreenPrinter obj = new MtNetLibrary.ScreenPrinter();
            obj.InvokePaint += this.InvokePaint;
            obj.InvokePaintBackground += this.InvokePaintBackground;

            switch (this.displayMode)
            {
                case DisplayMode.CatalogView:
                case DisplayMode.ClassicView:
                    // Same target choice as printing: the whole form for catalog and classic
                    // views.
                    success = obj.CopyToCripboard(this);
                    break;
                case DisplayMode.SystemDiagramView:
                    // Only the diagram picture box is copied in the system diagram view.
                    success = obj.CopyToCripboard(this._pictureBoxSystemDiagram);
                    break;
                default:
                    success = false;
                    break;
            }

            // The result decides between an information box on success and a warning box
            // otherwise.
            if (success)
            {
                MessageBox.Show(this, Resources.Print_Clipboard_OK
                    , Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
            else
            {
                MessageBox.Show(this, Resources.Print_Clipboard_NG,
                    Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// 画面保存イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveScreenMenuItem_Click(object sender, EventArgs e)
        {
            // Saving is done entirely by MainProcess.SaveScreen with this form passed in.
            MainProcess.SaveScreen(this);
        }

        /// <summary>
        /// バージョン情報イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VersionInformationMenuItem_Click(object sender, EventArgs e)
        {
            // The version dialog is shown modally, then disposed right after it closes.
            VersionInformationForm frm = new VersionInformationForm();
            frm.ShowDialog(this);
            frm.Dispose();
        }

        /// <summary>
        /// 終了イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExitMenuItem_Click(object sender, EventArgs e)
        {
            // Close goes through the normal form-closing path, so any FormClosing handlers still
            // run and can cancel the close.
            this.Close();
        }

        /// <summary>
        /// アドレス選択：印刷ボタン押下イベント
        /// コンテキスト→システム図（SystemDiagram）のTabで右クリックして表示されるメニューから呼び出される
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrintScreenMenuItem_Click_1(object sender, EventArgs e)
        {
            // Forwards to the main print handler with the same sender and arguments, so the
            // context menu gets the same confirmation and displayMode-based target choice.
            this.PrintScreenMenuItem_Click(sender, e);
        }
        #endregion
    }
}
