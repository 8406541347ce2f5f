/*
 * Offers a small dialog for a chosen CD address, with run, centralized DDC setting and back
 * buttons. Running first makes sure the slot IO setting and contact assignment monitors have been
 * sent. The sends go through an OldCdManage built for this form from MainProcess.mtNetLibrary, on
 * a BackgroundWorker behind a modal marquee wait form. When the manager then reports the
 * assignment monitor as completed, the form closes and stores the address as the library's current
 * CD address. It then opens the address search in VDStart mode with the main form set by the
 * caller. The DDC button hands the same address and manager to its own dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    public class OldCdSelectOperationForm : Form
    {
        #region private

        /// <summary>
        /// Cd.net管理クラス
        /// </summary>
        private Selvaro.Framework.MaintenanceTool.MtNetLibrary.OldCdManage oldCdManage;

        /// <summary>
        /// 選択アドレス
        /// </summary>
        private int address;

        /// <summary>
        /// メイン画面
        /// </summary>
        private MainForm mainFormObject;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="address">選択アドレス</param>
        public OldCdSelectOperationForm(int address)
        {
            // Runs first so the buttons exist and their Click handlers are wired before the form
            // is used.
            this.InitializeComponent();
            // Each instance of this form builds its own manager, so its completion flag is not
            // shared with managers held by other forms.
            this.oldCdManage = new Selvaro.Framework.MaintenanceTool.MtNetLibrary.OldCdManage(MainProcess.mtNetLibrary);
            this.address = address;
        }

        /// <summary>
        /// メイン画面を取得・設定する
        /// </summary>
        internal MainForm MainFormObject
        {
            get
            {
                return null;
            }
            // The stored value is what buttonRun_Click passes to the address search form; if the
            // caller never sets it, null is passed.
            set
            {
                this.mainFormObject = value;
            }
        }

        /// <summary>
        /// 待機画面起動
        /// </summary>
        /// <returns>true : 成功 false : 失敗</returns>
        private bool ShowWaitWindow()
        {
            // Same send-and-wait pattern as the contact assignment form. The worker sets result
            // and closes the wait form through Invoke, and ShowDialog below returns only after
            // that.
            WaitMonitorForm waitForm = new WaitMonitorForm(false);
            bool result = false;
            waitForm.SetProgressBarStyle(ProgressBarStyle.Marquee);
            BackgroundWorker backgroundWorker = new BackgroundWorker();
            backgroundWorker.DoWork += (object a, DoWorkEventArgs b) =>
            {
                try
                {
                    // A failed IO setting send skips the contact assignment send and leaves result
                    // false.
                    if (!this.oldCdManage.SendSlotIOSettingMonitor(this.address))
                    {
                        result = false;
                        return;
                    }

                    if (!this.oldCdManage.SendSlotContactAssignmentMonitor(this.address))
                    {
                        result = false;
                        return;
                    }

                    // 処理成功
                    result = true;
                }
                finally
                {
                    // Runs on every exit from DoWork, including an exception from a send, so the
                    // modal wait form never stays open.
                    this.Invoke(new MethodInvoker(() =>
                    {
                        // 待ち受けフォームを閉じる
                        waitForm.Close();
                        waitForm.Dispose();
                    }));
                }
            };
            backgroundWorker.RunWorkerAsync();

            // 待機画面表示
            waitForm.ShowDialog(this);

            return result;
        }

        /// <summary>
        /// フォームロード
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void CdSettingForm_Load(object sender, EventArgs e)
        {
            // Called from Load, before the form is first shown.
            DpiSetting.ResetFontSize(this);
        }

        /// <summary>
        /// 実行ボタンクリック
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void buttonRun_Click(object sender, EventArgs e)
        {
            // 接点割付監視が完了していない場合
            if (!this.oldCdManage.IsCompletedAssignmentMonitor)
            {
                // On failure the message is shown, this form closes and the handler returns, so
                // the address search is not opened.
                if (!this.ShowWaitWindow())
                {
                    MessageBox.Show(this, MaintenanceToolNet.Properties.Resources.OldCdForms_Message_MonitorSlotContactAssignmentFailed1
                                          + Environment.NewLine
                                          + MaintenanceToolNet.Properties.Resources.OldCdForms_Message_MonitorSlotContactAssignmentFailed2,
                                          MaintenanceToolNet.Properties.Resources.Message_Title,
                                          MessageBoxButtons.OKCancel,
                                          MessageBoxIcon.Asterisk);
                    this.Close();
                    return;
                }
            }

            // Re-reads the flag instead of using the send result, so the search opens only when
            // the manager reports completion, whether it was set earlier or during the sends.
            if (this.oldCdManage.IsCompletedAssignmentMonitor)
            {
                // 終了後遷移先アドレスも画面で取得した値にする。
                this.Close();
                // Set before the search form is created, so the library's current CD address
                // already matches this form's address when that form starts.
                MainProcess.mtNetLibrary.CurrentCDAddress = this.address;

                // Shown modally after Close is requested, with the main form given through
                // MainFormObject as its owner argument.
                AddressSearchForm addressSearchForm = new AddressSearchForm(this.mainFormObject, AddressSearchMode.VDStart);
                addressSearchForm.ShowDialog();
            }
        }

        /// <summary>
        /// 集中DDC設定ボタンクリック
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void buttonCentralDDCSettingOperation_Click(object sender, EventArgs e)
        {
            // Shares this form's manager and address, and is disposed once the modal dialog
            // returns.
            OldCdCentralizedDDCSettingForm cdCentralizedDDCSettingForm = new OldCdCentralizedDDCSettingForm(this.address, this.oldCdManage);
            cdCentralizedDDCSettingForm.ShowDialog();
            cdCentralizedDDCSettingForm.Dispose();
        }

        /// <summary>
        /// 戻るボタンクリック
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void buttonBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region コンポーネント

        /// <summary>
        /// 必要なデザイナー変数
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// メッセージラベル
        /// </summary>
        private Label labelMessage;

        /// <summary>
        /// 集中DDC設定ボタン
        /// </summary>
        private Button buttonCentralDDCSettingOperation;

        /// <summary>
        /// 戻るボタン
        /// </summary>
        private Button buttonBack;

        /// <summary>
        /// 実行ボタン
        /// </summary>
        private Button buttonRun;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップする
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // The null check covers the case where no designer container was created, since
            // InitializeComponent here never assigns one.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 画面部品を初期化する
        /// </summary>
        private void InitializeComponent()
        {
            this.labelMessage = new Label();
            this.buttonCentralDDCSettingOperation = new Button();
            this.buttonBack = new Button();
            this.buttonRun = new Button();
            this.SuspendLayout();
            //
            // labelMessage
            //
            this.labelMessage.AutoSize = true;
            this.labelMessage.Location = new Point(164, 47);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new Size(154, 16);
            this.labelMessage.TabIndex = 0;
            this.labelMessage.Text = "";
            //
            // buttonCentralDDCSettingOperation
            //
            this.buttonCentralDDCSettingOperation.Location = new Point(185, 107);
            this.buttonCentralDDCSettingOperation.Name = "buttonCentralDDCSettingOperation";
            this.buttonCentralDDCSettingOperation.Size = new Size(116, 37);
            this.buttonCentralDDCSettingOperation.TabIndex = 1;
            this.buttonCentralDDCSettingOperation.Text = "";
            this.buttonCentralDDCSettingOperation.UseVisualStyleBackColor = true;
            this.buttonCentralDDCSettingOperation.Click += new EventHandler(this.buttonCentralDDCSettingOperation_Click);
            //
            // buttonBack
            //
            this.buttonBack.Location = new Point(317, 107);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new Size(116, 37);
            this.buttonBack.TabIndex = 2;
            this.buttonBack.Text = "";
            this.buttonBack.UseVisualStyleBackColor = true;
            this.buttonBack.Click += new EventHandler(this.buttonBack_Click);
            //
            // buttonRun
            //
            this.buttonRun.Location = new Point(53, 107);
            this.buttonRun.Name = "buttonRun";
            this.buttonRun.Size = new Size(116, 37);
            this.buttonRun.TabIndex = 0;
            this.buttonRun.Text = "";
            this.buttonRun.UseVisualStyleBackColor = true;
            this.buttonRun.Click += new EventHandler(this.buttonRun_Click);
            //
            // OldCdSelectOperationForm
            //
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(474, 184);
            this.ControlBox = false;
            this.Controls.Add(this.buttonRun);
            this.Controls.Add(this.buttonBack);
            this.Controls.Add(this.buttonCentralDDCSettingOperation);
            this.Controls.Add(this.labelMessage);
            this.Font = new Font("", 12F, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OldCdSelectOperationForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "";
            this.Load += new EventHandler(this.CdSettingForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
