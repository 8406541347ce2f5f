/*
 * Handles the back, complete and ventilation-setting buttons of the contact assignment form, and
 * sends the slot monitor messages for the current CD address. Completing runs two sends on a
 * BackgroundWorker while a modal marquee wait form blocks the UI thread. The worker closes that
 * form through Invoke, which lets ShowDialog return so the captured result can be read. The
 * completion flag lives on selectOldCdManage, so once it is set a later completion skips the
 * sends.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    public partial class OldCdContactAssignmentSettingForm : Form
    {
        #region アドレス検索画面

        /// <summary>
        /// アドレス検索画面
        /// </summary>
        private AddressSearchForm _AddressSearchFormObject = null;

        /// <summary>
        /// アドレス検索画面を取得・設定する
        /// </summary>
        internal AddressSearchForm AddressSearchFormObject
        {
            // Write-only property: the search form is kept in the backing field and cannot be read
            // back through this property.
            set
            {
                this._AddressSearchFormObject = value;
            }
        }
        #endregion

        /// <summary>
        /// 戻るボタンクリック
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void buttonBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 完了ボタンクリック
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void buttonComplete_Click(object sender, EventArgs e)
        {
            // The sends run only while the flag is false, so after a successful completion a later
            // click just sets the flag again and closes.
            if (!this.selectOldCdManage.IsCompletedAssignmentMonitor)
            {
                // Slot IO設定監視（個別設定用：Address設定、スレーブ登録）送信処理
                if (!this.SendSlotMonitorMessage())
                {
                    // The flag stays false on this path, so the next completion click on the same
                    // manager tries both sends again.
                    MessageBox.Show(this, MaintenanceToolNet.Properties.Resources.OldCdForms_Message_MonitorSlotContactAssignmentFailed1
                                          + Environment.NewLine
                                          + MaintenanceToolNet.Properties.Resources.OldCdForms_Message_MonitorSlotContactAssignmentFailed2,
                                          MaintenanceToolNet.Properties.Resources.Message_Title,
                                          MessageBoxButtons.OKCancel,
                                          MessageBoxIcon.Asterisk);

                    // 送信失敗時は完了フラグを設定せずに画面を閉じる
                    this.Close();
                    return;
                }
            }

            // 完了フラグを設定する
            this.selectOldCdManage.IsCompletedAssignmentMonitor = true;

            // 画面を閉じる
            this.Close();
        }

        /// <summary>
        /// 換気中/停止時コントロール設定ボタンクリック
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void buttonVentilationControlSetting_Click(object sender, EventArgs e)
        {
            // 換気中/停止時コントロール設定画面を表示する
            VentilationControlSettingForm ventilationControlSettingForm = new VentilationControlSettingForm(this.currentCdAddress, this.selectOldCdManage);
            // Modal; it gets this form's manager instance and address, so it works on the same
            // state, and it is disposed once it returns.
            ventilationControlSettingForm.ShowDialog();
            ventilationControlSettingForm.Dispose();
        }

        /// <summary>
        /// Slot IO設定監視（個別設定用：Address設定、スレーブ登録）送信処理
        /// </summary>
        /// <returns>処理結果（成功/失敗）</returns>
        private bool SendSlotMonitorMessage()
        {
            WaitMonitorForm waitForm = new WaitMonitorForm();
            // Written on the worker thread and read only after ShowDialog returns, which happens
            // after the worker has closed the wait form.
            bool result = false;
            waitForm.InitWaitMonitorForm(ProgressBarStyle.Marquee);
            BackgroundWorker backgroundWorker = new BackgroundWorker();
            backgroundWorker.DoWork += (object a, DoWorkEventArgs b) =>
            {
                try
                {
                    // 送信
                    if (!this.selectOldCdManage.SendSlotIOSettingMonitor(this.currentCdAddress))
                    {
                        result = false;
                        return;
                    }
                    if (!this.selectOldCdManage.SendSlotContactAssignmentMonitor(this.currentCdAddress))
                    {
                        result = false;
                        return;
                    }
                    result = true;
                }
                finally
                {
                    // The finally block runs on success, on failure and when a send throws
                    // (BackgroundWorker catches that, leaving result false). Invoke moves Close
                    // and Dispose onto the UI thread that owns the wait form.
                    this.Invoke(new MethodInvoker(() =>
                    {
                        // 送信完了後、待ち受けフォームを閉じる
                        waitForm.Close();
                        waitForm.Dispose();
                    }));
                }
            };
            backgroundWorker.RunWorkerAsync();

            // 送信中に待ち受けフォームを表示する
            waitForm.ShowDialog(this);

            return result;
        }
    }
}
