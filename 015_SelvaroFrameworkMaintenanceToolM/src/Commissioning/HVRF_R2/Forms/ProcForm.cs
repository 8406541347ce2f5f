/*
 * A commissioning progress dialog. On load it reads the DIP switch state on a background worker
 * while the form is disabled, then shows a message with an estimated finish time chosen by SW2_1
 * or SW2_3. After that, a 100 ms timer polls the library: a received error code report is shown
 * and stops further automatic closing, and when commissioning control status turns false the
 * dialog ends with OK. Cancel, after confirmation, stops the timer, disposes the virtual OC and
 * ends with Cancel. lockobj guards the DialogResult decisions made by these two paths.
 */
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Commissioning;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Commissioning.HVRF_R2.Forms
{
    /// <summary>
    /// DipSWR2状態取得完了後の処理Form
    /// </summary>
    public partial class ProcForm : AbstractForm
    {

        #region フィールド
        /// <summary>
        /// ロック用オブジェクト
        /// </summary>
        private object lockobj = new object();

        /// <summary>
        /// C#試運転ツール接続用
        /// </summary>
        private CommissioningHVRFR2Lib m_cmsLib = default(CommissioningHVRFR2Lib);

        /// <summary>
        /// オブジェクト表示チェック用タイマー
        /// </summary>
        private Timer m_checkTimer = default(Timer);

        /// <summary>
        /// バックグラウンドワーカー用
        /// </summary>
        private BackgroundWorker m_backWorker = default(System.ComponentModel.BackgroundWorker);

        /// <summary>
        /// エラーコードレポートが来頭したかどうか
        /// </summary>
        private Boolean m_errorCodeReceived = false;

        #endregion

        #region プロパティ

        #endregion

        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ProcForm(CommissioningHVRFR2Lib cmsLib)
        {
            //デザイナ初期化
            InitializeComponent();

            // The same library instance is used from the worker thread for the DIP switch read and
            // from the timer for polling.
            m_cmsLib = cmsLib;

            //obj表示チェック用
            this.m_checkTimer = new Timer();
            // A Windows Forms timer raises Tick on the UI thread. It is started only after a
            // successful DIP switch read, at 100 ms intervals.
            this.m_checkTimer.Interval = 100;
            // Each tick shows any received error code and checks whether commissioning control has
            // ended. Any exception is caught and ignored so a failed poll does not leave the Tick
            // handler.
            this.m_checkTimer.Tick += (sender, e) =>
            {
                //通信処理中の画面なのでメインスレッドを止めないように

                try
                {
                    //メインスレッド側から値をもってくる
                    this.Invoke((MethodInvoker)delegate()
                    {
                        //エラーコードレポート来頭状態表示
                        this.changeErrorCodeStatusSign(this.m_cmsLib.isErrorCodeReportRecieved(), this.m_cmsLib.GetLastErrorCode());

                        this.checkAndClearPackageObject();
                    });
                }
                catch
                {
                }
            };
        }

        /// <summary>
        /// エラーコードレポート来頭状態表示
        /// </summary>
        /// <param name="p_err"></param>
        /// <param name="p_code"></param>
        private void changeErrorCodeStatusSign(Boolean p_err, int? p_code)
        {            
            // Only a received report changes anything. The flag is never reset, so once set the
            // error message stays and the form is no longer closed automatically. A null code is
            // shown as an empty string.
            if (p_err)
            {
                m_errorCodeReceived = p_err;
                this.lblMsg.Text = String.Format(Resources.Commissioning_Massage_ErrorReceived, (p_code.HasValue?p_code.Value.ToString():""));
            }
           
        }

        /// <summary>
        /// 表示オブジェクトのチェックとクリア
        /// </summary>
        private void checkAndClearPackageObject()
        {
            //2015/12/11追加：エラーを受信しているときは更新しない
            if (m_errorCodeReceived) return;

            // When commissioning control has ended, the form is closed with OK. The None check
            // under the lock keeps a result already set by Cancel from being overwritten.
            if (!this.m_cmsLib.CommissioningControlStatus)
            {
                lock (lockobj)
                {
                    if (this.DialogResult.Equals(DialogResult.None))
                    {
                        this.DialogResult = DialogResult.OK;
                    }
                }
            }
        }

        /// <summary>
        /// フォーム表示時処理
        /// </summary>
        private void ProcForm_Load(object sender, EventArgs e)
        {
            this.lblMsg.Text = "";

            // The form stays disabled with a wait cursor until the worker completes.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            this.Enabled = false;

            this.m_backWorker = new System.ComponentModel.BackgroundWorker();
            this.m_backWorker.DoWork += M_backWorker_DowWork;
            this.m_backWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.m_backWorker_RunWorkerCompleted);

            this.m_backWorker.RunWorkerAsync();
        }


        /// <summary>
        /// バックワーカー（DIPSWモニタ）
        /// </summary>
        private void M_backWorker_DowWork(object sender, DoWorkEventArgs e)
        {
            //リソースの整合性のためカルチャ指定
            System.Threading.Thread.CurrentThread.CurrentCulture = MainProcess.mtNetLibrary.MainThreadCulture;
            // The worker thread takes the main thread's culture so resource lookups made during
            // the read use the same language as the UI.
            System.Threading.Thread.CurrentThread.CurrentUICulture = MainProcess.mtNetLibrary.MainThreadCulture;

            e.Result = this.monitorDipSw();
        }

        /// <summary>
        /// DIPSWモニタの開始
        /// </summary>
        private CommissioningHVRFR2Lib.DipSw monitorDipSw()
        {
            // This call blocks, which is why it runs on the worker thread rather than in Load.
            return this.m_cmsLib.MonitorDipSwHBViaVoc();
        }


        /// <summary>
        /// DIPSWモニタ完了後処理
        /// </summary>
        private void m_backWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception or a non-DipSw result gives null. The form is then re-enabled without
            // starting the timer, so it stays open with an empty message until the user cancels.
            CommissioningHVRFR2Lib.DipSw sw = (e.Error == null) ? e.Result as CommissioningHVRFR2Lib.DipSw : null;
            if (sw == null)
            {
                this.Enabled = true;
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                return;
            }
            // SW2_1 takes precedence over SW2_3. For example, at 10:05:00 the message shows
            // 10:45:00, forty minutes later in 24-hour format.
            if (sw.SW2_1)
            {
                DateTime now = DateTime.Now;
                DateTime then = now.AddMinutes(40);
                this.lblMsg.Text = string.Format(Resources.Commissioning_Massage_ProcStrain, then.ToString("HH:mm:ss"));
            }
            else if (sw.SW2_3)
            {
                // The scheduled count is used as minutes. If it returns 12 at 10:05:00, the
                // message shows 10:17:00.
                int pipingCnt = getAirblePipingCount();
                DateTime now = DateTime.Now;
                DateTime then = now.AddMinutes(pipingCnt);
                this.lblMsg.Text = string.Format(Resources.Commissioning_Massage_ProcAirVent, then.ToString("HH:mm:ss"));
            }
            else
            {
                this.lblMsg.Text = Resources.Commissioning_Massage_ProcOther;
            }

            // Polling begins only here, after a valid DIP switch result, so error reports and
            // status changes are not checked during the read.
            m_checkTimer.Start();

            this.Enabled = true;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// キャンセルボタン イベント
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            lock (lockobj)
            {
                // Answering No leaves the timer and monitoring running unchanged.
                if (MessageBox.Show(Resources.Commissioning_Confirm_Cancel, "", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }


                //モニタの中断しそれにともなう処理

                this.m_checkTimer.Stop();
                // The timer is stopped before the virtual OC is disposed, so no poll runs against
                // it during teardown. Setting Cancel then closes the dialog.
                clearMonitor();

                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// モニタ中断処理
        /// </summary>
        private void clearMonitor()
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            this.Enabled = false;

            // The form is left disabled with a wait cursor because it closes right after this
            // returns.
            this.m_cmsLib.DisposeVirtualOC();
        }


        /// <summary>
        /// フォームが閉じられたときのイベント
        /// </summary>
        private void ProcForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //クローズ時必ずタイマーを殺す　イレギュラー対策
            m_checkTimer.Stop();
            // Stopping and disposing here covers every way the form can close, including OK set by
            // polling.
            m_checkTimer.Dispose();
        }

        /// <summary>
        /// 次回排気レポートの設定時間を取得する
        /// </summary>
        private int getAirblePipingCount()
        {
            // The HBS-to-IC port count is passed to the schedule lookup, whose result is used as
            // minutes to the next air-bleed report.
            int cnt = this.m_cmsLib.GetHbsToIcPortCount();
            return this.m_cmsLib.GetScheduledTimeToAirBleed(cnt);
        }


        #endregion

    }
}
