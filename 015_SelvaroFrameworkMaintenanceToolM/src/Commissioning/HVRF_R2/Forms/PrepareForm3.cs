/*
 * Shows the commissioning status of two units (HBC and HBS) through the virtual OC and waits until
 * the library reports commissioning control as done. On load, the form is disabled with a wait
 * cursor while a background worker reads both statuses once and then starts the library's status
 * monitoring. When the worker completes, both statuses are formatted into the label's designer
 * text, and a 100 ms timer starts polling for a reported error code and for completion. A received
 * error replaces the label text and blocks the automatic OK for the rest of the dialog. Otherwise
 * completion closes the dialog with OK, and Cancel disposes the virtual OC and closes with Cancel.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Commissioning.HVRF_R2.Forms
{
    public class PrepareForm3 : Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.AbstractForm
    {
        private Selvaro.Framework.MaintenanceTool.MtNetLibrary.Commissioning.CommissioningHVRFR2Lib commissioningLib;
        private string statusFormat;
        private System.Windows.Forms.Timer statusTimer;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private bool errorReceived;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Label statusLabel;
        private object lockObject = new object();
        public PrepareForm3(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Commissioning.CommissioningHVRFR2Lib cmsLib)
        {
            InitializeComponent();
            commissioningLib = cmsLib;
            // The designer text is captured before Load clears the label and later serves as a
            // format string given the two status texts.
            statusFormat = statusLabel.Text;
            // Once ShowErrorCode sets this flag it is never cleared, so after an error
            // CheckCompleted never sets OK and only Cancel closes the dialog.
            errorReceived = false;
            statusTimer = new System.Windows.Forms.Timer();
            statusTimer.Interval = 100;
            statusTimer.Tick += new System.EventHandler(StatusTimer_Tick);
        }
        private void StatusTimer_Tick(object sender, System.EventArgs e)
        {
            try
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(delegate ()
                {
                    UpdateStatus();
                }));
            }
            catch
            {
            }
        }
        /// <summary>
        /// A false flag leaves the label as it is. A true flag rewrites the label on every tick
        /// with the code in hex (for example, 255 becomes "FF"), or an empty string when there is
        /// no code.
        /// </summary>
        private void ShowErrorCode(bool isReceived, int? errorCode)
        {
            if (!isReceived)
                return;
            errorReceived = isReceived;
            statusLabel.Text = string.Format(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Commissioning_Massage_ErrorReceived, errorCode.HasValue ? errorCode.Value.ToString("X") : "");
        }
        /// <summary>
        /// Runs from the timer tick on the UI thread. When the library's CommissioningControlStatus
        /// is true, the dialog closes with OK unless a result is already set.
        /// </summary>
        private void CheckCompleted()
        {
            if (errorReceived)
                return;
            if (commissioningLib.CommissioningControlStatus)
            {
                lock (lockObject)
                {
                    // 処理完了後に「Cancel」を押されるとDialogResultがCancelで固定されてしまう
                    if (DialogResult == System.Windows.Forms.DialogResult.None)
                        DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
        }
        private void PrepareForm3_Load(object sender, System.EventArgs e)
        {
            statusLabel.Text = "";
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // The form stays disabled until the worker completes, so Cancel cannot be pressed
            // during the first status read.
            this.Enabled = false;
            backgroundWorker = new System.ComponentModel.BackgroundWorker();
            backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(BackgroundWorker_DoWork);
            // Unlike the other preparation forms, this worker has no cancellation support, and
            // RunWorkerCompleted, raised on the UI thread, finishes the setup.
            backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(BackgroundWorker_RunWorkerCompleted);
            backgroundWorker.RunWorkerAsync();
        }
        private void BackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // HACK: BackgroundWorker スレッドでは CurrentCulture を再設定しないと、
            // メインスレッドの CurrentCulture に依存した動作になっている箇所が正しく動作しない。
            // 例：（数値として）0.5 の文字列表現を数値に変換する ("0.5")
            System.Threading.Thread.CurrentThread.CurrentCulture = MainProcess.mtNetLibrary.MainThreadCulture;
            System.Threading.Thread.CurrentThread.CurrentUICulture = MainProcess.mtNetLibrary.MainThreadCulture;

            // Both statuses are read once before monitoring starts. If either call throws,
            // RunWorkerCompleted receives the exception in e.Error.
            e.Result =  MonitorStatus();
            StartMonitoring();
        }
        private void BackgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                // Without a status read the form is enabled only so that Cancel can close it.
                this.Enabled = true;
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                return;
            }
            // Element 0 fills the first placeholder and element 1 the second; a null status shows
            // as an empty string.
            statusLabel.Text = string.Format(statusFormat
            , GetStatusText(((System.Nullable<bool>[])e.Result)[0])
            , GetStatusText(((System.Nullable<bool>[])e.Result)[1])
            );
            // The timer starts only after a successful read, so after a failed read there is no
            // error polling and no automatic OK.
            statusTimer.Start();
            this.Enabled = true;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }
        private System.Nullable<bool>[] MonitorStatus()
        {
            bool? hbcResult;
            bool? hbsResult;

            commissioningLib.MonitorCommissioningStatusHBViaVoc(out hbcResult, out hbsResult);
            return new bool?[] { hbcResult, hbsResult };
        }
        private void StartMonitoring()
        {
            commissioningLib.StartStatusMonitoring();
        }
        /// <summary>
        /// True maps to the completed text, false to the incomplete text, and null to an empty
        /// string.
        /// </summary>
        private string GetStatusText(bool? status)
        {
            if (status == true)
                return Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Commissioning_Massage_Completed;
            if (status == false)
                return Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Commissioning_Massage_Incompleted;
            return "";
        }
        private void CancelButton_Click(object sender, System.EventArgs e)
        {
            lock (lockObject)
            {
                // Unlike the other forms, no DialogResult test comes first, so the confirmation
                // appears even when CheckCompleted has already set OK.
                if (System.Windows.Forms.MessageBox.Show(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Commissioning_Confirm_Cancel, "", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                    return;
                // The timer is stopped before disposal so no later tick polls the library or sets
                // OK after Cancel is chosen.
                statusTimer.Stop();
                StopVirtualOC();
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
        }
        /// <summary>
        /// Disables the form with a wait cursor while the virtual OC is disposed; the form is not
        /// re-enabled because the caller closes the dialog right afterwards.
        /// </summary>
        private void StopVirtualOC()
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            this.Enabled = false;
            commissioningLib.DisposeVirtualOC();
        }
        /// <summary>
        /// Stops and disposes the status timer so no tick runs after the form closes.
        /// </summary>
        private void PrepareForm3_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            statusTimer.Stop();
            statusTimer.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrepareForm3));
            cancelButton = new System.Windows.Forms.Button();
            statusLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            resources.ApplyResources(cancelButton, "qpq");
            cancelButton.Name = "qpq";
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += new System.EventHandler(CancelButton_Click);
            // 
            // statusLabel
            // 
            resources.ApplyResources(statusLabel, "qpr");
            statusLabel.Name = "qpr";
            // 
            // PrepareForm3
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(statusLabel);
            this.Controls.Add(cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "PrepareForm3";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(PrepareForm3_FormClosing);
            this.Load += new System.EventHandler(PrepareForm3_Load);
            this.ResumeLayout(false);
        }
        #endregion
        /// <summary>
        /// The error check runs before the completion check, so an error seen on this tick already
        /// blocks OK on the same tick.
        /// </summary>
        private void UpdateStatus()
        {
            ShowErrorCode(commissioningLib.isErrorCodeReportRecieved(), commissioningLib.GetLastErrorCode());
            CheckCompleted();
        }
    }
}
