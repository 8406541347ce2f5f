/*
 * Shows a modal progress dialog while one or more files are imported through ImportLibrary on a
 * BackgroundWorker thread. Run either lets the user pick files in an OpenFileDialog or takes one
 * given file name, then starts the worker and blocks in ShowDialog until Worker_RunWorkerCompleted
 * closes the form. The worker imports the files in order and stops at the first failure. Per-file
 * percentages from ImportLibrary reach the UI through Import_ProgressChanged and ReportProgress,
 * and an int UserState marks each finished file. importFiles, requestIds, importedCount and
 * importResult are shared between the worker and UI threads, and Run reads them back once the
 * dialog has closed.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Resources;
    using System.Threading;
    using System.Windows.Forms;
    using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
    using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Import;
    using System.ComponentModel;
    using gt = a.a;

    /// <summary>
    /// インポート進捗画面
    /// </summary>
    internal class ImportForm : Form
    {
        #region メンバ変数

        /// <summary>
        /// ファイル選択フィルタの設定キー
        /// </summary>
        private const int kbOpenFile = 4;

        /// <summary>
        /// container
        /// </summary>
        private IContainer components;

        /// <summary>
        /// label1
        /// </summary>
        private Label label1;

        /// <summary>
        /// progressBar1
        /// </summary>
        private ProgressBar progressBar1;

        /// <summary>
        /// label3
        /// </summary>
        private Label label3;

        /// <summary>
        /// label4
        /// </summary>
        private Label label4;

        /// <summary>
        /// progressBar2
        /// </summary>
        private ProgressBar progressBar2;

        /// <summary>
        /// worker
        /// </summary>
        private BackgroundWorker worker;

        /// <summary>
        /// label6
        /// </summary>
        private Label label6;

        /// <summary>
        /// label7
        /// </summary>
        private Label label7;

        /// <summary>
        /// インポート用
        /// </summary>
        private ImportLibrary import;

        /// <summary>
        /// ファイル名配列
        /// </summary>
        private string[] importFiles;

        /// <summary>
        /// リクエストID一時保存領域
        /// </summary>
        private string[] requestIds;

        /// <summary>
        /// インポートの進捗判定用
        /// </summary>
        private int importedCount;

        /// <summary>
        /// インポートの成否
        /// </summary>
        private bool importResult;

        #endregion

        /// <summary>
        /// dispose
        /// </summary>
        /// <param name="disposing">検出する</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, not when called from a
            // finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// 画面初期化
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ImportForm));
            this.label1 = new Label();
            this.progressBar1 = new ProgressBar();
            this.label3 = new Label();
            this.label4 = new Label();
            this.progressBar2 = new ProgressBar();
            this.worker = new BackgroundWorker();
            this.label6 = new Label();
            this.label7 = new Label();
            SuspendLayout();
            // label1
            resources.ApplyResources(this.label1, gt.jgb());
            this.label1.ImageKey = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.ErrorReportModeSettingForm_ConfirmContentMon;
            this.label1.Name = gt.jgb();
            // progressBar1
            resources.ApplyResources(this.progressBar1, gt.pak());
            this.progressBar1.Name = gt.pak();
            this.progressBar1.Style = ProgressBarStyle.Continuous;

            // label3
            resources.ApplyResources(this.label3, gt.pal());
            this.label3.ImageKey = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.ErrorReportModeSettingForm_ConfirmContentMon;
            this.label3.Name = gt.pal();

            // label4
            resources.ApplyResources(this.label4, gt.pam());
            this.label4.ImageKey = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.ErrorReportModeSettingForm_ConfirmContentMon;
            this.label4.Name = gt.pam();

            // progressBar2
            resources.ApplyResources(this.progressBar2, gt.pan());
            this.progressBar2.Name = gt.pan();
            this.progressBar2.Style = ProgressBarStyle.Continuous;

            // worker
            this.worker.WorkerReportsProgress = true;
            this.worker.WorkerSupportsCancellation = true;
            this.worker.DoWork += new DoWorkEventHandler(this.Worker_DoWork);
            this.worker.ProgressChanged += new ProgressChangedEventHandler(this.Worker_ProgressChanged);
            this.worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.Worker_RunWorkerCompleted);

            // label6
            resources.ApplyResources(this.label6, gt.pao());
            this.label6.ImageKey = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.ErrorReportModeSettingForm_ConfirmContentMon;
            this.label6.Name = gt.pao();

            // label7
            resources.ApplyResources(this.label7, gt.pap());
            this.label7.ImageKey = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.ErrorReportModeSettingForm_ConfirmContentMon;
            this.label7.Name = gt.pap();

            // ImportForm
            resources.ApplyResources(this, gt.jcy());
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.progressBar2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = gt.paq();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// 画面生成
        /// </summary>
        public ImportForm()
        {
            // InitializeComponent must run first, so the worker's handlers are wired before either
            // Run overload can start it.
            InitializeComponent();
            import = new ImportLibrary(MainProcess.mtNetLibrary, MainProcess.appInfo.AppVersion, MainProcess.FunctionBehavior.IFunctionDriveMonitor.GetOperationalMode());
            import.ProgressUpdate += (value, progressChange) => this.Import_ProgressChanged(value);
        }

        /// <summary>
        /// 画面起動
        /// </summary>
        /// <param name="requestID">リクエストID</param>
        /// <param name="fileNames">ファイル名</param>
        /// <param name="canceled">キャンセル制御</param>
        /// <returns>インポート成否</returns>
        public bool Run(out string[] requestID, out string[] fileNames, ref bool canceled)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();

            SettingManager settingManager = new SettingManager();
            // The settings manager supplies the starting folder and, under the kbOpenFile key, the
            // preselected filter. RestoreDirectory keeps the process's current directory unchanged
            // after the dialog closes.
            openFileDialog.InitialDirectory = settingManager.h();
            openFileDialog.Filter = Properties.Resources.ImportForm_001;
            openFileDialog.FilterIndex = settingManager.A(kbOpenFile);
            openFileDialog.RestoreDirectory = true;
            openFileDialog.CheckFileExists = true;
            openFileDialog.CheckPathExists = true;
            openFileDialog.Multiselect = true;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.importFiles = openFileDialog.FileNames;
                this.requestIds = new string[this.importFiles.Length];
                // The overall bar counts whole files: with 3 files it runs from 0 to 3.
                this.progressBar1.Maximum = this.importFiles.Length;
                // The worker is started before ShowDialog. ShowDialog blocks here until
                // Worker_RunWorkerCompleted calls Close, so the lines after it run only when
                // importing has ended.
                this.worker.RunWorkerAsync();
                this.ShowProgress(0);
                ShowDialog();

                if (this.importFiles.Length > 0)
                {
                    // The first file's folder and the chosen filter index are written back through
                    // the settings manager after the dialog closes, whether or not the import
                    // succeeded.
                    settingManager.I(Path.GetDirectoryName(this.importFiles[0]));
                    settingManager.I(openFileDialog.FilterIndex);
                }
            }
            else
            {
                // This is the only place canceled is set; otherwise the caller's value passes
                // through unchanged. On cancel the outputs are whatever the fields hold, which is
                // null and false for a new form.
                canceled = true;
            }

            requestID = this.requestIds;
            fileNames = this.importFiles;
            return this.importResult;
        }

        /// <summary>
        /// 自動インポート
        /// </summary>
        /// <param name="requestID">リクエストID</param>
        /// <param name="canceled">キャンセル制御</param>
        /// <param name="fileName">ファイル名</param>
        /// <returns>値</returns>
        public bool Run(out string[] requestID, ref bool canceled, ref string fileName)
        {
            // Wrapping the one file in an array lets the same worker loop and progress display
            // serve the automatic import.
            this.importFiles = new string[] { fileName };
            this.requestIds = new string[this.importFiles.Length];
            this.progressBar1.Maximum = this.importFiles.Length;
            this.worker.RunWorkerAsync();
            this.ShowProgress(0);
            ShowDialog();

            requestID = this.requestIds;
            fileName = this.importFiles[0];
            // Returns true regardless of importResult.
            return true;
        }

        /// <summary>
        /// 進捗表示
        /// </summary>
        /// <param name="progresRate">進捗率</param>
        private void ShowProgress(int progresRate)
        {
            this.progressBar2.Value = progresRate;
            // importedCount counts finished files, so it indexes the file now being imported.
            this.label4.Text = Path.GetFileName(this.importFiles[this.importedCount]);
            // label6 is moved to the right edge of label4, so the percentage always follows the
            // file name, however long that name is.
            this.label6.Location = new Point(this.label4.Location.X + this.label4.Width, this.label6.Location.Y);
            this.label6.Text = string.Format(Properties.Resources.ProgressForm_002, progresRate);

            // At 100 the current file is counted as done. With 3 files and importedCount 1, a rate
            // of 40 shows 1 of 3 with the bar at 1, while a rate of 100 shows 2 of 3 with the bar
            // at 2.
            if (progresRate != 100)
            {
                this.label7.Text = string.Format(Properties.Resources.ImportForm_002, this.importedCount, this.importFiles.Length);
                this.progressBar1.Value = this.importedCount;
            }
            else
            {
                this.label7.Text = string.Format(Properties.Resources.ImportForm_002, this.importedCount + 1, this.importFiles.Length);
                this.progressBar1.Value = this.importedCount + 1;
            }

            // Pumps pending messages so the labels repaint, including on the first call from Run,
            // before ShowDialog has started its own message loop.
            Application.DoEvents();
        }

        /// <summary>
        /// インポート処理
        /// </summary>
        /// <param name="sender">ソース</param>
        /// <param name="e">イベント</param>
        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            System.Threading.Thread.Sleep(300);
            // Copies the main thread's culture so culture-dependent formatting and resource
            // lookups on this worker thread match the UI thread.
            Thread.CurrentThread.CurrentCulture = MainProcess.mtNetLibrary.MainThreadCulture;
            Thread.CurrentThread.CurrentUICulture = MainProcess.mtNetLibrary.MainThreadCulture;

            for (int i = 0; i < this.importFiles.Length; i++)
            {
                List<string> errAddressList = new List<string>();
                bool isIdError;
                ImportLibrary.ImportErrorInfo errorInfo;
                string outputFileDir;
                // ImportStart fills requestIds[i] through ref; the other outputs are discarded.
                // Each pass overwrites importResult, so after the loop it holds the last file's
                // result.
                this.importResult = this.import.ImportStart(this.importFiles[i], string.Empty, ref this.requestIds[i], ref errAddressList, out isIdError, out errorInfo, out outputFileDir);

                if (!this.importResult)
                {
                    // Leaving DoWork ends the run: later requestIds slots stay null, importResult
                    // stays false, and the completion handler closes the form.
                    return;
                }

                // importedCount counts only the files that have finished, so it also serves as the
                // index of the file now being imported. It is advanced on the UI thread, in order
                // with the progress reports already queued for this file.
                this.worker.ReportProgress(100, i + 1);
            }
        }

        /// <summary>
        /// 進捗表示
        /// </summary>
        /// <param name="sender">ソース</param>
        /// <param name="e">イベント</param>
        private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // An int UserState comes only from the file-finished report. It updates the file index
            // and is not drawn, even though its percentage is 100.
            if (e.UserState is int)
            {
                this.importedCount = (int)e.UserState;
                return;
            }
            // Skips repaints when ImportLibrary reports the same percentage again.
            if (this.progressBar2.Value != e.ProgressPercentage)
            {
                this.ShowProgress(e.ProgressPercentage);
            }
        }

        /// <summary>
        /// 画面終了
        /// </summary>
        /// <param name="sender">ソース</param>
        /// <param name="e">イベント</param>
        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs after success, early failure or an exception in DoWork alike; e.Error is not
            // examined, and closing the form releases Run from ShowDialog.
            Close();
        }

        /// <summary>
        /// 進捗計算用
        /// </summary>
        /// <param name="progresRate">進捗率</param>
        private void Import_ProgressChanged(int progresRate)
        {
            // ImportLibrary progress is forwarded only while the worker is running; reports raised
            // at any other time are dropped. The second argument of ProgressUpdate is ignored by
            // the constructor's handler.
            if (this.worker.IsBusy)
            {
                this.worker.ReportProgress(progresRate);
            }
        }
    }
}
