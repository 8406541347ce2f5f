/*
 * Shows a progress dialog while a background worker either collects the units that can be rebooted
 * or reboots the given units and waits for power to come back, then reports the outcome through
 * DialogResult. In reboot mode a one-second UI timer moves the bar and decides when each phase
 * ends. The worker sends the reboot, then polls the shared _finish flag, which the timer sets when
 * the tick budget is used up or the first target answers again. The worker moves _state through
 * UnitReboot, PowerRecovery and Complete, and the timer reads it to pick the bar formula. When the
 * worker ends, the UI thread shows a summary of target, non-target and error addresses, and the
 * form refuses to close in reboot mode until Complete.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.UnitReboot;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.UnitReboot.Forms
{
    /// <summary>
    /// プログレスフォームクラス
    /// </summary>
    public class ProgressForm : AbstractForm
    {
        /// <summary>ユニット情報プログレス進捗率更新単位[%]</summary>
        private readonly int _UNITPOINT = 30;
        /// <summary>ユニット再起動プログレス総時間[秒]</summary>
        private readonly int _UNITTIME = 360;
        /// <summary>復電プログレス進捗率更新単位[秒]</summary>
        private readonly int DOMN = 10;
        
        /// <summary>ユニット再起動ライブラリ</summary>
        private UnitRebootLib _unitLib = null;
        /// <summary>ワーカースレッド</summary>
        private BackgroundWorker _worker = null;
        /// <summary>ユニットアドレスリスト</summary>
        private IEnumerable<int> _targetUnitAdrs = null;

        /// <summary>コンポーネントコンテナ</summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>プログレスバー</summary>
        private ProgressBar progressBar;
        /// <summary>メッセージラベル</summary>
        private Label label;

        /// <summary>ユニットアドレスリストプロパティ</summary>
        public IEnumerable<int> TargetUnitAdrs { get { return _targetUnitAdrs.AsEnumerable(); } }

        /// <summary>実行処理区分</summary>
        public enum ProcList
        {
            /// <summary>ユニット情報取得処理</summary>
            GetUnitList,
            /// <summary>ユニット再起動処理</summary>
            UnitReboot
        }
        /// <summary>処理状態</summary>
        private enum ProcStateList
        {
            /// <summary>待機中</summary>
            Initial,
            /// <summary>ユニット再起動指示中</summary>
            UnitReboot,
            /// <summary>ユニット電源復活中</summary>
            PowerRecovery,
            /// <summary>処理完了</summary>
            Complete
        }

        /// <summary>
        /// Mode fixed at construction; every handler branches on it.
        /// </summary>
        private ProcList _proc;
        /// <summary>
        /// Created only in reboot mode, so it is null in list mode; every use of it sits behind a
        /// reboot-mode check.
        /// </summary>
        private Timer _tim;
        /// <summary>
        /// Ticks elapsed in the current phase; the worker resets it to 0 at the start of each phase
        /// and TimerProc increments it.
        /// </summary>
        private int _interval;
        /// <summary>
        /// Tick budget of the reboot-instruction phase.
        /// </summary>
        private int _totalCnt;
        /// <summary>
        /// Written by the worker and read by TimerProc and ProgressForm_FormClosing to pick their
        /// behaviour.
        /// </summary>
        private ProcStateList _state;
        /// <summary>
        /// Set only by TimerProc when a phase is over; the worker polls it and clears it before
        /// starting the next phase.
        /// </summary>
        private bool _finish;

        /// <summary>
        /// プログレスフォームのコンストラクタ
        /// </summary>
        /// <param name="rebootLib">ユニット再起動ライブラリ</param>
        /// <param name="proc">実行処理区分ID</param>
        /// <param name="targetAdrList">対象ユニットリスト</param>
        public ProgressForm(UnitRebootLib rebootLib, ProcList proc, IEnumerable<int> targetAdrList)
        {
            InitializeComponent();

            // The work starts on Load rather than here, so the worker and timer begin only once
            // the form is being shown.
            this.Load += Form_Load;

            this._unitLib = rebootLib;
            this._proc = proc;
            this._targetUnitAdrs = targetAdrList;

            if (proc == ProcList.GetUnitList)
            {
                this.label.Text = Resources.UnitReboot_GetMessage_Title;
            }
            else
            {
                this.label.Text = Resources.UnitReboot_RebootMessage_Title;

                this._tim = new Timer();
                // One tick is one second, so _totalCnt, _UNITTIME, _UNITPOINT and DOMN are all
                // counted in ticks.
                this._tim.Interval = 1000;
                this._tim.Tick += this.TimerProc;
                this._state = ProcStateList.UnitReboot;

                // An empty list gives a budget of 0, so the first tick of the reboot phase already
                // meets the end condition in TimerProc.
                this._totalCnt = targetAdrList.Count() * UnitRebootLib.DELAY_SPAN;
            }
        }

        private void Form_Load(object sender, System.EventArgs e)
        {

            if (this._proc == ProcList.UnitReboot)
            {
                // ユニット再起動処理
                this._state = ProcStateList.Initial;
                // The state is forced back to Initial before the timer starts, so ticks do nothing
                // until ExecWork has reset _interval and set UnitReboot.
                this._tim.Start();
            }

            // スレッドを作る
            this._worker = new BackgroundWorker();
            this._worker.WorkerSupportsCancellation = true;

            this._worker.DoWork += new DoWorkEventHandler(this.ExecWork);
            // ExecWork runs on a thread-pool thread, so all of its control updates go through
            // BeginInvoke.
            this._worker.RunWorkerAsync();
        }
        #region overried method

        /// <summary>
        /// リソースを解放します。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true。アンマネージド リソースだけを破棄する場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region private method
        /// <summary>
        /// コンポーネント初期化
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ProgressForm));
            this.progressBar = new ProgressBar();
            this.label = new Label();
            this.SuspendLayout();
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.Name = "progressBar";
            resources.ApplyResources(this.label, "label");
            this.label.Name = "label";
            this.AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.label);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "ProgressForm";
            this.FormClosing += new FormClosingEventHandler(this.ProgressForm_FormClosing);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// プログレスフォームクロージング(中止不可)
        /// </summary>
        private void ProgressForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this._proc == ProcList.UnitReboot)
            {
                // Any close request before Complete is cancelled, including the title-bar close
                // button.
                if (this._state != ProcStateList.Complete)
                {
                    // 再起動処理中は閉じない
                    e.Cancel = true;
                    return;
                }
                // The timer is stopped and released only once the close is allowed.
                this._tim.Stop();
                this._tim.Dispose();
            }
        }
        /// <summary>
        /// プログレス処理実行
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ExecWork(Object sender, DoWorkEventArgs e)
        {
            // The worker thread takes the main thread's culture so that resources and formatting
            // used on this thread match the UI.
            System.Threading.Thread.CurrentThread.CurrentCulture = MainProcess.mtNetLibrary.MainThreadCulture; 
            System.Threading.Thread.CurrentThread.CurrentUICulture = MainProcess.mtNetLibrary.MainThreadCulture;

            if (this._proc == ProcList.GetUnitList)
            {
                // リスト取得処理
                this._unitLib.GetRebootTargetUnit(this._targetUnitAdrs, this.primarySendProgress);
                // Replaces the caller's list with the library's result, which the public
                // TargetUnitAdrs property then exposes.
                this._targetUnitAdrs = this._unitLib.TargetUnitAdrs;
            }
            else if (this._proc == ProcList.UnitReboot)
            {
                // ユニット再起動処理
                this._interval = 0;
                this._finish = false;
                // Phase 1: TimerProc now counts toward _totalCnt and maps it to 0–50 %.
                this._state = ProcStateList.UnitReboot;
                // ユニット再起動指示
                this._unitLib.RebootUnit(this._targetUnitAdrs.ToList());
                
                // ユニット再起動監視
                while (!this._finish)
                {
                    // The reboot phase never ends early: TimerProc sets _finish in this state only
                    // when the tick budget is used up.
                    System.Threading.Thread.Sleep(1000);
                }

                // ユニット再起動対象ユニットがある場合
                if (this._unitLib.TargetUnitAdrs.Count() > 0)
                {
                    // 電源復活待ち
                    this._interval = 0;
                    this._finish = false;
                    // Phase 2: the bar runs from 50 to 100 % over at most _UNITTIME ticks, and
                    // TimerProc may end it early once the first target responds.
                    this._state = ProcStateList.PowerRecovery;
                    while (!this._finish)
                    {
                        System.Threading.Thread.Sleep(1000);
                    }
                }
                else
                {
                    // ユニット再起動対象ユニットがない場合

                    // 進捗送信
                    this.primarySendProgress(100);
                }
                // 処理完了
                this._state = ProcStateList.Complete;
                // From here TimerProc ignores ticks; the summary and close then run on the UI
                // thread.
                this._tim.Stop();
            }

            // プロセス完了
            this.BeginInvoke(new MethodInvoker(this.ExCancelEnable));
        }

        /// <summary>
        /// プログレス中止処理完了
        /// </summary>
        /// <returns>true:正常 false:異常</returns>
        private Boolean finishExec()
        {
            bool ret = false;
            // The summary is shown whenever there are targets or the mode is reboot; only list
            // mode with no targets falls to the plain message and returns false.
            if (this._unitLib.TargetUnitAdrs.Count() > 0 || this._proc == ProcList.UnitReboot)
            {
                StringBuilder sbr = new StringBuilder();
                if (this._unitLib.TargetUnitAdrs.Count() > 0)
                {
                    if (this._proc == ProcList.GetUnitList)
                    {
                        sbr.AppendLine(Resources.UnitReboot_GetTarget_Message);
                    }
                    else
                    {
                        sbr.AppendLine(Resources.UnitReboot_RebootTarget_Message);
                    }
                    // Each section is a heading line followed by the addresses, grouped by
                    // MainteAppliCommon.GetAddressGroupString.
                    sbr.AppendLine(Resources.UnitReboot_AddressList_Title
                                   + MainteAppliCommon.GetAddressGroupString(this._unitLib.TargetUnitAdrs));
                }

                if (this._unitLib.NotTargetUnitAdrs.Count() > 0)
                {
                    // A blank line separates sections only when an earlier section has already
                    // been written.
                    if (sbr.Length > 0)
                    {
                        sbr.AppendLine("");
                    }

                    if (this._proc == ProcList.GetUnitList)
                    {
                        sbr.AppendLine(Resources.UnitReboot_GetNotTarget_Message);
                    }
                    else
                    {
                        sbr.AppendLine(Resources.UnitReboot_RebootNotTarget_Message);
                    }
                    sbr.AppendLine(Resources.UnitReboot_AddressList_Title
                    + MainteAppliCommon.GetAddressGroupString(this._unitLib.NotTargetUnitAdrs));
                }

                if (this._unitLib.ErrorUnitAdrs.Count() > 0)
                {
                    if (sbr.Length > 0)
                    {
                        sbr.AppendLine("");
                    }

                    if (this._proc == ProcList.GetUnitList)
                    {
                        sbr.AppendLine(Resources.UnitReboot_GetError_Message);
                    }
                    else
                    {
                        sbr.AppendLine(Resources.UnitReboot_RebootError_Message);
                    }
                    sbr.AppendLine(Resources.UnitReboot_AddressList_Title
                    + MainteAppliCommon.GetAddressGroupString(this._unitLib.ErrorUnitAdrs));
                }

                if (this._proc == ProcList.GetUnitList)
                {
                    // In list mode the user confirms the list; only Yes returns true, which
                    // ExCancelEnable turns into DialogResult.OK.
                    if (MessageBox.Show(this, sbr.ToString(), "",
                        MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        ret = true;
                    }
                }
                else
                {
                    // In reboot mode the summary is only informational, so the result is always
                    // true.
                    MessageBox.Show(this, sbr.ToString(), "");
                    ret = true;
                }
            }
            else
            {
                MessageBox.Show(this, Resources.UnitReboot_NotExistTarget_Message);
            }
            return ret;
        }

        /// <summary>
        /// 進捗送信
        /// </summary>
        /// <param name="percentProgress"></param>
        private void primarySendProgress(int percentProgress)
        {
            // Posted to the UI thread because the worker calls this through the library's progress
            // callback; the timer calls it too.
            this.BeginInvoke(new MethodInvoker(() =>
            {
                // The value is clamped to the bar's range, so 110 shows as Maximum.
                var adjustValuePercentProgress = Math.Max(percentProgress, progressBar.Minimum);
                adjustValuePercentProgress = Math.Min(adjustValuePercentProgress, progressBar.Maximum);
                progressBar.Value = adjustValuePercentProgress;
            }));
        }

        /// <summary>
        /// プログレス中止処理完了
        /// </summary>
        private void ExCancelEnable()
        {
            // Runs on the UI thread and blocks it for one second so the final bar value stays
            // visible before the message box appears.
            System.Threading.Thread.Sleep(1000);
            // Setting DialogResult closes a modal form; in reboot mode _state is already Complete,
            // so the closing handler lets it through.
            this.DialogResult = this.finishExec() ? DialogResult.OK : DialogResult.Cancel;
        }
        /// <summary>
        /// タイマー処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void TimerProc(object sender, EventArgs e)
        {
            // Any exception thrown inside a tick is caught and discarded, so the timer keeps
            // firing.
            try
            {
                // 待機中または処理完了の場合は、何もしない
                if (this._state == ProcStateList.Initial)
                {
                    return;
                }
                else if (this._state == ProcStateList.Complete)
                {
                    return;
                }

                // 処理停止の場合
                if (this._finish)
                {
                    // After a phase has ended, ticks do nothing until the worker clears _finish
                    // for the next phase.
                    return;
                }

                this._interval++;
                int percentProgress = 0;
                int totalCnt;
                if (this._state == ProcStateList.UnitReboot)
                {
                    // Example: with _totalCnt of 40, tick 20 gives (int)(20 / 40.0 * 50) = 25 %.
                    percentProgress = (int)(_interval / (double)this._totalCnt * 50.0);
                    totalCnt = _totalCnt;
                }
                else
                {
                    // Example: tick 180 gives 50 + 180 / 360 * 50 = 75 %, and tick 360 gives 100
                    // %.
                    percentProgress = (int)(50.0 + _interval / (double)this._UNITTIME * 50.0);
                    totalCnt = _UNITTIME;
                }

                this.primarySendProgress(percentProgress);

                // 終了判定
                if (this._interval >= totalCnt)
                {
                    // 指定時間経過
                    this._finish = true;
                    // The timeout test comes first, so on the last tick of a phase no power check
                    // is made.
                    return;
                }
                else if (this._state == ProcStateList.PowerRecovery)
                {
                    if (this._unitLib.IsConnectMNC)
                    {
                        // True on ticks 10, 20, 30 and so on.
                        bool ok = (this._interval % this.DOMN == 0);
                        // With _UNITPOINT at 30, probes happen on ticks 30, 40, 50 and onward
                        // until the 360-tick limit, and only while IsConnectMNC is true.
                        if (this._interval >= this._UNITPOINT && ok)
                        {
                            // 一定時間経過かつ進捗率更新条件を満たす場合1つ目の対象ユニットへの接続チェック実施
                            if (this._unitLib.PowerRecovery(this._unitLib.TargetUnitAdrs.First()))
                            {
                                // 電源復活を検出できた場合
                                this.primarySendProgress(100);
                                // Ends phase 2 early at 100 %; only the first address in
                                // TargetUnitAdrs is ever probed.
                                this._finish = true;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
        #endregion
    }
}
