/*
 * Starts a virtual OC through the commissioning library on a background thread and waits for it to
 * report OK, a timeout or an error. Meanwhile, a 100 ms UI timer advances the progress bar and
 * mirrors the virtual OC's 7-segment display text. The worker takes a vacant OC address and starts
 * the virtual OC with OK and timeout callbacks plus an error event handler; each of these writes
 * an eVocStartupResult into the work result. The worker then polls once a second until a result
 * appears or a cancel is requested. CompleteWork stops the timer and closes with OK, or disposes
 * the virtual OC and closes with Cancel, or leaves the dialog open showing an error. workFinished
 * and a shared lock tell the cancel button whether to stop the worker or dispose the virtual OC
 * itself.
 */
using System.Linq;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Commissioning.HVRF_R2.Forms
{
    public class PrepareForm2 : Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.AbstractForm
    {
        private Selvaro.Framework.MaintenanceTool.MtNetLibrary.Commissioning.CommissioningHVRFR2Lib commissioningLib;
        /// <summary>
        /// A Windows Forms timer, so its Tick runs on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer displayTimer;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        /// <summary>
        /// Set under the lock by CompleteWork. Once it is true, the cancel button disposes the
        /// virtual OC directly because no worker remains to react to CancelAsync.
        /// </summary>
        private bool workFinished;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label messageLabel;
        private System.Windows.Forms.Label displayLabel;
        private object lockObject = new object();
        public PrepareForm2(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Commissioning.CommissioningHVRFR2Lib cmsLib)
        {
            InitializeComponent();
            commissioningLib = cmsLib;
            // At one step per 100 ms tick, 1800 steps fill the bar in about 180 seconds; after
            // that IncrementProgress holds it at Maximum.
            progressBar.Maximum = 1800;
            displayTimer = new System.Windows.Forms.Timer();
            displayTimer.Interval = 100;
            displayTimer.Tick += new System.EventHandler(DisplayTimer_Tick);
        }
        private void DisplayTimer_Tick(object sender, System.EventArgs e)
        {
            try
            {
                // Any exception from UpdateDisplay, including one from the library's display read,
                // is swallowed so the tick handler never throws.
                this.Invoke(new System.Windows.Forms.MethodInvoker(delegate ()
                {
                    UpdateDisplay();
                }));
            }
            catch
            {
            }
        }
        /// <summary>
        /// Adds one step and clamps to the bar's range, so the bar stops at Maximum instead of
        /// throwing.
        /// </summary>
        private void IncrementProgress()
        {
            int value = progressBar.Value + 1;
            value = System.Math.Max(value, progressBar.Minimum);
            value = System.Math.Min(value, progressBar.Maximum);
            progressBar.Value = value;
        }
        private void PrepareForm2_Load(object sender, System.EventArgs e)
        {
            displayLabel.Text = "";
            backgroundWorker = new System.ComponentModel.BackgroundWorker();
            backgroundWorker.WorkerSupportsCancellation = true;
            backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(BackgroundWorker_DoWork);
            backgroundWorker.RunWorkerAsync();
            // The timer runs alongside the worker and is stopped by CompleteWork once the worker
            // decides the outcome.
            displayTimer.Start();
        }
        private void BackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // HACK: BackgroundWorker スレッドでは CurrentCulture を再設定しないと、
            // メインスレッドの CurrentCulture に依存した動作になっている箇所が正しく動作しない。
            // 例：（数値として）0.5 の文字列表現を数値に変換する ("0.5")
            System.Threading.Thread.CurrentThread.CurrentCulture = MainProcess.mtNetLibrary.MainThreadCulture;
            System.Threading.Thread.CurrentThread.CurrentUICulture = MainProcess.mtNetLibrary.MainThreadCulture;

            StartVirtualOC(e);
            CompleteWork(e);
        }
        private void StartVirtualOC(System.ComponentModel.DoWorkEventArgs e)
        {
            // Each completion path stores its outcome in e.Result, and the waiting loop below ends
            // as soon as any of them fires. The error code argument is not used here;
            // GetErrorMessage reads the last code from the library instead.
            System.Action receivedOK = delegate () { e.Result = eVocStartupResult.OK; };
            System.Action receivedTimeout = delegate () { e.Result = eVocStartupResult.Timeout; };
            System.Action<int?> receivedError = delegate (int? errorCd) { e.Result = eVocStartupResult.Error; };
            // Subscribed before the virtual OC starts and removed in finally, so the handler is
            // detached on every exit path, including a cancel.
            commissioningLib.OnErrorReceived += receivedError;

            try
            {
                int? address;
                try
                {
                    address = commissioningLib.GetVacantOcAddress();
                }
                catch (System.Exception)
                {
                    // A throwing address lookup and a null address both end as NoVacantAddress.
                    e.Result = eVocStartupResult.NoVacantAddress;
                    return;
                }
                if (!address.HasValue)
                {
                    e.Result = eVocStartupResult.NoVacantAddress;
                    return;
                }
                try
                {
                    commissioningLib.StartVirtualOC(address.Value, receivedOK, receivedTimeout);
                }
                catch (System.Exception)
                {
                    // Any failure to start is reported as FileNotFound, which GetErrorMessage
                    // turns into the DLL error message through its default branch.
                    e.Result = eVocStartupResult.FileNotFound;
                    return;
                }
                // Polls once a second, so a cancel is noticed within about a second. On a cancel,
                // e.Result stays null, which is why CompleteWork checks the cancel before casting
                // the result.
                while (e.Result == null)
                {
                    if (backgroundWorker.CancellationPending)
                        return;
                    System.Threading.Thread.Sleep(1000);
                }
            }
            finally
            {
                commissioningLib.OnErrorReceived -= receivedError;
            }
        }
        private void CompleteWork(System.ComponentModel.DoWorkEventArgs e)
        {
            lock (lockObject)
            {
                // Stops display updates and marks the work finished before any outcome is chosen,
                // so a later Cancel click takes the workFinished branch.
                displayTimer.Stop();
                workFinished = true;
                if (backgroundWorker.CancellationPending)
                {
                    // The form is disabled on the UI thread before the virtual OC is disposed, so
                    // no further clicks arrive while disposal runs.
                    this.Invoke(new System.Windows.Forms.MethodInvoker(DisableForm));
                    commissioningLib.DisposeVirtualOC();
                    DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    return;
                }
                // Every path of StartVirtualOC that is not a cancel sets e.Result, so the cast has
                // a value here.
                eVocStartupResult result = (eVocStartupResult)e.Result;
                if (result != eVocStartupResult.OK)
                {
                    // BeginInvoke queues the update without waiting. The dialog stays open with
                    // the bar full and the error shown while DialogResult remains None, so the
                    // user's Cancel click goes through the workFinished branch.
                    this.BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate ()
                    {
                        messageLabel.Text = GetErrorMessage(result);
                        progressBar.Value = progressBar.Maximum;
                        displayLabel.Text = "";
                    }));
                    return;
                }
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }
        /// <summary>
        /// NoVacantAddress maps to the generic error message. Error maps to the error-received
        /// message with the library's last code in hex (for example, 26 becomes "1A"), or an empty
        /// string when there is no code. Timeout, FileNotFound and anything else map to the DLL
        /// error message.
        /// </summary>
        private string GetErrorMessage(eVocStartupResult result)
        {
            switch (result)
            {
                case eVocStartupResult.NoVacantAddress:
                    return Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Commissioning_Massage_Error;
                case eVocStartupResult.Error:
                    return string.Format(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Commissioning_Massage_ErrorReceived, commissioningLib.GetLastErrorCode().HasValue ? commissioningLib.GetLastErrorCode().Value.ToString("X") : "");
                default:
                    return Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Commissioning_Massage_DllError;
            }
        }
        private void CancelButton_Click(object sender, System.EventArgs e)
        {
            lock (lockObject)
            {
                // 処理完了後に「Cancel」を押されるとDialogResultがCancelで固定されてしまう
                if (DialogResult != System.Windows.Forms.DialogResult.None)
                    return;
                if (System.Windows.Forms.MessageBox.Show(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Commissioning_Confirm_Cancel, "", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                    return;
                // After the worker has finished, nothing reads CancellationPending any more, so
                // the virtual OC is disposed and the dialog closed here.
                if (workFinished)
                {
                    this.Enabled = false;
                    commissioningLib.DisposeVirtualOC();
                    DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    return;
                }
                backgroundWorker.CancelAsync();
            }
        }
        /// <summary>
        /// Stops and disposes the timer so no tick reaches the library after the form closes.
        /// </summary>
        private void PrepareForm2_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            displayTimer.Stop();
            displayTimer.Dispose();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrepareForm2));
            displayLabel = new System.Windows.Forms.Label();
            messageLabel = new System.Windows.Forms.Label();
            cancelButton = new System.Windows.Forms.Button();
            progressBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // displayLabel
            // 
            resources.ApplyResources(displayLabel, "qpb");
            displayLabel.ForeColor = System.Drawing.Color.Red;
            displayLabel.Name = "qpb";
            // 
            // messageLabel
            // 
            resources.ApplyResources(messageLabel, "qpa");
            messageLabel.Name = "qpa";
            // 
            // cancelButton
            // 
            resources.ApplyResources(cancelButton, "qoy");
            cancelButton.Name = "qoy";
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += new System.EventHandler(CancelButton_Click);
            // 
            // progressBar
            // 
            resources.ApplyResources(progressBar, "qoz");
            progressBar.Name = "qoz";
            // 
            // PrepareForm2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(displayLabel);
            this.Controls.Add(messageLabel);
            this.Controls.Add(cancelButton);
            this.Controls.Add(progressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "PrepareForm2";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(PrepareForm2_FormClosing);
            this.Load += new System.EventHandler(PrepareForm2_Load);
            this.ResumeLayout(false);
        }
        #endregion
        /// <summary>
        /// Runs on each timer tick: the bar advances one step and the label shows the library's
        /// current display text.
        /// </summary>
        private void UpdateDisplay()
        {
            IncrementProgress();
            displayLabel.Text = commissioningLib.GetVirtualOC7SegDisplay();
        }
        private void DisableForm()
        {
            this.Enabled = false;
        }
        /// <summary>
        /// The outcome StartVirtualOC stores in e.Result; the waiting loop treats a null result,
        /// not any member of this enum, as still pending.
        /// </summary>
        private enum eVocStartupResult
        {
            None,
            OK,
            NoVacantAddress,
            FileNotFound,
            Timeout,
            Error,
        }
    }
}
