/*
 * Lets the user read and change a temporary prohibition status for up to six channels of the unit
 * at addr. The constructor shows one panel per channel in use and records each panel's two option
 * buttons and its check box under a 1-based channel key. Load fetches the current status on a
 * background worker behind a modal wait window, then sets the option buttons from it. The click
 * handlers keep each button pair exclusive by hand and tick the channel's check box. Send builds
 * one status per channel from those controls and passes the array to the same
 * InterlockTemporaryProhibition object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// インターロック動作一時禁止画面
    /// </summary>
    public partial class InterlockTemporaryProhibitionForm : Form
    {

        /// <summary>
        /// 参照
        /// </summary>
        readonly int maxCh = 6;
        /// <summary>
        /// 内部変数
        /// </summary>
        InterlockTemporaryProhibition interlockTemporaryProhibition;
        /// <summary>
        /// 内部変数
        /// </summary>
        int addr;
        /// <summary>
        /// 内部変数
        /// </summary>
        int chLength;
        /// <summary>
        /// 変数ラジオボタンオブジェクトのディクショナリ
        /// </summary>
        Dictionary<int, RadioButton[]> dickProhibit = new Dictionary<int, RadioButton[]>();
        /// <summary>
        /// 内部変数ラジオボタンチェックオブジェクトのディクショナリ
        /// <para>Keyはch、Valueはチェックボタンオブジェクト</para> 
        /// </summary>
        Dictionary<int, CheckBox> dickProhibitCkh = new Dictionary<int, CheckBox>();


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="addr">アドレス</param>
        /// <param name="chMax">CH数</param>
        public InterlockTemporaryProhibitionForm(int addr, int chMax)
        {
            // The controls that Controls.Find looks up below exist only after this call.
            InitializeComponent();
            this.addr = addr;
            this.interlockTemporaryProhibition = new InterlockTemporaryProhibition(MainProcess.mtNetLibrary);

            //初期化
            for (int i = 1; i <= maxCh; i++)
            {
                // The search covers child controls because the panels sit inside the form.
                // Indexing [0] relies on each named control being present. All six panels are
                // hidden first, so any panel not re-shown below stays hidden.
                this.Controls.Find("panel" + i.ToString(), true)[0].Visible = false;
            }

            //使用する分をDictionaryに登録
            this.chLength = Math.Min(chMax, maxCh);
            // chLength caps chMax at six. For example, chMax 8 gives 6 and shows every panel,
            // while chMax 3 shows panels 1 to 3 and leaves 4 to 6 hidden. With chMax 0 the loop
            // does not run and no panel is shown.
            for (int i = 1; i <= this.chLength; i++)
            {
                //Ch表示
                this.Controls.Find("panel" + i.ToString(), true)[0].Visible = true;
                //ラジオボタン追加
                RadioButton setRadBtn = this.Controls.Find("radSet" + i.ToString() + "a", true)[0] as RadioButton;
                // The "a" button is the Prohibition option and the "b" button is the Release
                // option. SetGridData and GetGridData rely on that order.
                RadioButton cnclRadBtn = this.Controls.Find("radSet" + i.ToString() + "b", true)[0] as RadioButton;
                //チェックボタン追加
                setRadBtn.Tag = i;
                // The channel number replaces whatever Tag the designer assigned. The click
                // handlers read it back with "as int?", so the Tag must stay an int.
                cnclRadBtn.Tag = i;
                // Index 0 holds the Prohibition button and index 1 holds the Release button. The
                // key runs from 1 to chLength.
                this.dickProhibit.Add(i, new RadioButton[] { setRadBtn, cnclRadBtn });
                // A ticked check box is what marks the channel for sending in GetGridData.
                this.dickProhibitCkh.Add(i, this.Controls.Find("chkCh" + i.ToString(), true)[0] as CheckBox);
            }
        }

        /// <summary>
        /// 画面ロード時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InterlockTemporaryProhibitionForm_Load(object sender, EventArgs e)
        {
            // Load runs before the form is first shown, so the wait window opens while this form
            // is still invisible.
            DpiSetting.ResetFontSize(this);
            // The form's handle exists by now, which the worker's BeginInvoke call needs.
            this.ProhibitionStatusMonitor();
        }

        /// <summary>
        /// OKボタンクリック時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            //Formを閉じる
            this.Close();
        }

        /// <summary>
        /// 設定ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSend_Click(object sender, EventArgs e)
        {
            //1つもチェックがなければ送信しない
            bool blnSend = false;
            // The loop stops at the first ticked channel. If no channel is ticked, the click does
            // nothing and shows no message.
            foreach (CheckBox chkCh in this.dickProhibitCkh.Values)
            {
                if (chkCh.Checked)
                {
                    blnSend = true;
                    break;
                }
            }
            // Nothing is sent unless the user answers Yes.
            if (blnSend)
            {
                //設定
                if (MessageBox.Show(this, Properties.Resources.InterlockTemporaryProhibitionForm_Msg_01, Properties.Resources.Message_Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    //禁止Chの送信
                    this.SendInterlockTemporaryProhibition();
                }
            }          
        }

        /// <summary>
        /// 変更①ラジオボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radSet1a_Click(object sender, EventArgs e)
        {
            // The designer wires every "a" button to this handler. AutoCheck is off, so a click
            // does not change Checked by itself; this handler sets the state.
            RadioButton rb = sender as RadioButton;
            if (rb == null)
            {
                return;
            }
            // Because of this check, clicking an option that is already selected does not tick the
            // channel's check box either.
            if (!rb.Checked)  //選択済みに再度チェックされた場合の対策
            {
                // Unboxing with "as int?" gives null for a Tag that is not an int, and that button
                // is then ignored.
                int? chNo = rb.Tag as int?;
                if (chNo != null)
                {
                    // With AutoCheck off, the buttons in a pair do not clear each other, so both
                    // are set explicitly. Selecting an option also marks the channel for sending.
                    dickProhibit[(int)chNo][0].Checked = true;
                    dickProhibit[(int)chNo][1].Checked = false;
                    dickProhibitCkh[(int)chNo].Checked = true;
                }
            }
        }

        /// <summary>
        /// 変更②ラジオボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radSet1b_Click(object sender, EventArgs e)
        {
            // This mirrors the "a" handler for every "b" button, selecting Release and clearing
            // Prohibition.
            RadioButton rb = sender as RadioButton;
            if (rb == null)
            {
                return;
            }
            if (!rb.Checked)  //選択済みに再度チェックされた場合の対策
            {
                int? chNo = rb.Tag as int?;
                if (chNo != null)
                {
                    dickProhibit[(int)chNo][0].Checked = false;
                    dickProhibit[(int)chNo][1].Checked = true;
                    dickProhibitCkh[(int)chNo].Checked = true;
                }
            }
        }

        #region メソッド

        /// <summary>
        /// 禁止設定状態の監視
        /// </summary>
        private void ProhibitionStatusMonitor()
        {
            // This stays false unless the worker reports success. The code after ShowDialog reads
            // it only once the worker has finished.
            bool monResult = false;
            // The array is pre-filled with one model per channel, so the ref call receives
            // non-null entries, indexed by channel minus one.
            ProhibitionStatusModel[] chProhibitionStatus = new ProhibitionStatusModel[this.chLength];
            for (int i = 0; i < chProhibitionStatus.Length; i++)
            {
                chProhibitionStatus[i] = new ProhibitionStatusModel();
            }

            //待機ウィンドウを表示する
            WaitMonitorForm waitForm = new WaitMonitorForm(false);
            waitForm.SetMessage(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.InterlockTemporaryProhibitionForm_Msg_02);
            // The marquee style is used because no progress count is reported.
            waitForm.SetProgressBarStyle(ProgressBarStyle.Marquee);

            //定期受信開始
            BackgroundWorker worker = new BackgroundWorker();
            // This runs off the UI thread. The wait window belongs to the UI thread, so it is
            // closed through BeginInvoke; BeginInvoke needs this form's handle, which exists by Load.
            worker.DoWork += delegate (object sender, DoWorkEventArgs e)
            {
                //定期受信
                monResult = this.interlockTemporaryProhibition.SendProhibitionSettingStatusMonitor(this.addr, ref chProhibitionStatus);
                //待機画面を閉じる
                this.BeginInvoke((MethodInvoker)delegate () {
                    // Closing the wait window ends its ShowDialog, which lets the monitor method
                    // continue.
                    waitForm.Close();
                    waitForm.Dispose();
                });
            };
            // The worker starts before ShowDialog. The posted close can only run once ShowDialog
            // is pumping messages, and ShowDialog returns only after that close, so monResult and
            // the array are final below.
            worker.RunWorkerAsync();
            waitForm.ShowDialog(this);

            //画面に反映
            if (monResult)
            {
                //画面の入力内容を確定
                this.SetGridData(chProhibitionStatus);
            } 
            else
            {
                // On failure the option buttons keep their initial state, and the form stays open.
                MessageBox.Show(this, Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.InterlockTemporaryProhibitionForm_Msg_03, Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 禁止Chの送信
        /// </summary>
        private void SendInterlockTemporaryProhibition()
        {
            //ユーザの入力内容を取得
            ProhibitionStatusModel[] chProhibitionStatus = this.GetGridData();

            //サーバへ送信
            if (interlockTemporaryProhibition.SendInterlockOperationProhibition(this.addr, chProhibitionStatus))
            {
                //設定完了メッセージ
                MessageBox.Show(this, Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.InterlockTemporaryProhibitionForm_Msg_04, Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                //設定失敗メッセージ
                MessageBox.Show(this, Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.InterlockTemporaryProhibitionForm_Msg_05, Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 受信データを画面に設定
        /// </summary>
        private void SetGridData(ProhibitionStatusModel[] chProhibitionStatus)
        {
            // Only the option buttons change here; the channel check boxes are left as they are,
            // so loaded values are not marked for sending.
            for (int ch = 1; ch <= this.chLength; ch++)
            {
                //参照設定
                RadioButton prohibit = dickProhibit[ch][0];
                RadioButton prohibitClear = dickProhibit[ch][1];

                //チェック
                if (chProhibitionStatus[ch - 1].Status == ProhibitionStatusModel.ProhibitionStatus.Prohibition)
                {
                    prohibit.Checked = true;
                }
                else if (chProhibitionStatus[ch - 1].Status == ProhibitionStatusModel.ProhibitionStatus.Release)
                {
                    prohibitClear.Checked = true;
                }
                else
                {
                    // Any status other than Prohibition or Release leaves both options unselected.
                    prohibit.Checked = false;
                    prohibitClear.Checked = false;
                }
            }
        }

        /// <summary>
        /// グリッドデータの取得
        /// </summary>
        /// <returns></returns>
        private ProhibitionStatusModel[] GetGridData()
        {
            // The array always has chLength entries, and channel ch goes to index ch - 1.
            ProhibitionStatusModel[] chProhibitionStatus = new ProhibitionStatusModel[this.chLength];
            //配列を初期化
            for(int i = 0; i < chProhibitionStatus.Length; i++)
            {
                chProhibitionStatus[i] = new ProhibitionStatusModel();
            }

            //ユーザの入力内容を取得
            for (int ch = 1; ch <= this.chLength; ch++)
            {
                //参照設定
                RadioButton prohibit = dickProhibit[ch][0];
                RadioButton prohibitClear = dickProhibit[ch][1];

                //チェック
                if (dickProhibitCkh[ch].Checked)
                {
                    if (prohibit.Checked)
                    {
                        chProhibitionStatus[ch - 1].Status = ProhibitionStatusModel.ProhibitionStatus.Prohibition;
                    }
                    else if (prohibitClear.Checked)
                    {
                        chProhibitionStatus[ch - 1].Status = ProhibitionStatusModel.ProhibitionStatus.Release;
                    }
                    else
                    {
                        // A ticked channel with neither option chosen is sent as Release.
                        chProhibitionStatus[ch - 1].Status = ProhibitionStatusModel.ProhibitionStatus.Release;
                    }
                }
                else
                {
                    // Unticked channels still appear in the array, as None; the array always has
                    // chLength entries.
                    chProhibitionStatus[ch - 1].Status = ProhibitionStatusModel.ProhibitionStatus.None;
                }
            }

            // For example, with chLength 3, channel 1 ticked with "a", channel 2 unticked and
            // channel 3 ticked with "b", the result is Prohibition, None, Release.
            return chProhibitionStatus;
        }
        #endregion
    }
}
