/*
 * Runs an EcoCute operation-data download for one unit on a BackgroundWorker and reports the
 * outcome to the user. The constructor builds the library and subscribes to its events. When the
 * form is shown, the worker starts and the library is started for TargetUnitAddress. Library
 * progress is relayed through the worker to the progress bar and label. Library license requests
 * are answered by a confirmation dialog on the UI thread. When the worker completes, a message for
 * the result is shown and the form closes.
 */
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Common;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Import;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor.OperationMonitorLibrary;
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.Import
{
	public class EcoCuteOperationDataDownloadForm : AbstractForm
	{
		/// <summary>
		/// Read only in Form_Shown, so it must be set before the form is displayed.
		/// </summary>
		private int targetUnitAddress;

		private EcoCuteOperationDataDownloadLib library;

		private IContainer components;

		private Button cancelButton;

		private ProgressBar progressBar;

		private Label messageLabel;

		private BackgroundWorker backgroundWorker;

		public int TargetUnitAddress
		{
			get
			{
				return targetUnitAddress;
			}
			set
			{
				targetUnitAddress = value;
			}
		}

		private EcoCuteOperationDataDownloadLib Library
		{
			get
			{
				return library;
			}
			set
			{
				library = value;
			}
		}

		public EcoCuteOperationDataDownloadForm()
		{
			InitializeComponent();
			// Starts from a default value and replaces it with a named group from the application
			// version only when the pattern matches.
			string s = afc.vyp();
			Match match = Regex.Match(MainProcess.appInfo.AppVersion, afc.vyq(), RegexOptions.IgnoreCase);
			if (match.Success)
			{
				s = match.Groups[afc.vyr()].Value;
			}
			Library = new EcoCuteOperationDataDownloadLib(MainProcess.mtNetLibrary, (Edition)MainProcess.FunctionBehavior.IFunctionDriveMonitor.GetOperationalMode(), Thread.CurrentThread.CurrentUICulture, s);
			Library.OnProgressChanged += new ProgressChangedEventHandler(Library_ProgressChanged);
			Library.OnSetLicenseRequested += new EcoCuteOperationDataDownloadLib.SetLicenseRequestEventHandler(Library_SetLicenseRequested);
		}

		private void Form_Shown(object sender, EventArgs e)
		{
			// The worker runs EcoCuteOperationDataDownloadMain, and Start is called right after it
			// with the target unit address.
			backgroundWorker.RunWorkerAsync();
			Library.Start(TargetUnitAddress);
		}

		private void CancelButton_Click(object sender, EventArgs e)
		{
			Library.Cancel();
		}

		private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			EcoCuteOperationDataDownloadResultModel ecoCuteOperationDataDownloadResultModel = Library.EcoCuteOperationDataDownloadMain();
			// Setting Cancel makes the completed handler see Cancelled and close without showing a
			// message.
			e.Cancel = ecoCuteOperationDataDownloadResultModel.IsCancel;
			e.Result = ecoCuteOperationDataDownloadResultModel;
		}

		private void BackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// A negative percentage switches the bar to marquee. For example, -1 shows marquee,
			// while 40 shows a continuous bar at 40.
			if (e.ProgressPercentage >= 0)
			{
				progressBar.Style = ProgressBarStyle.Continuous;
				progressBar.Value = e.ProgressPercentage;
			}
			else
			{
				progressBar.Style = ProgressBarStyle.Marquee;
			}
			messageLabel.Text = MessageManager.GetMessage(MessageManager.MessageCode.M01212);
		}

		private void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// These checks must run before reading Result, because
			// RunWorkerCompletedEventArgs.Result throws when Error is set or the work was
			// cancelled.
			if (e.Error != null)
			{
				Close();
			}
			else if (e.Cancelled)
			{
				Close();
			}
			else
			{
				EcoCuteOperationDataDownloadResultModel ecoCuteOperationDataDownloadResultModel = e.Result as EcoCuteOperationDataDownloadResultModel;
				switch (ecoCuteOperationDataDownloadResultModel.Result)
				{
				case EcoCuteOperationDataDownloadResultModel.ResultKind.Success:
					MessageForm.Show(MessageForm.MessageCode.I02501);
					MainteAppliCommon.hxf(ecoCuteOperationDataDownloadResultModel.OutputFilePath);
					break;
				case EcoCuteOperationDataDownloadResultModel.ResultKind.ErrorInvalidInput:
					MessageForm.Show(MessageForm.MessageCode.E02501);
					break;
				case EcoCuteOperationDataDownloadResultModel.ResultKind.ErrorInvalidDownload:
					MessageForm.Show(MessageForm.MessageCode.E02502);
					break;
				case EcoCuteOperationDataDownloadResultModel.ResultKind.ErrorExport:
					MessageForm.Show(MessageForm.MessageCode.E02503);
					break;
				case EcoCuteOperationDataDownloadResultModel.ResultKind.ErrorInvalidLicense:
					MessageForm.Show(MessageForm.MessageCode.E02504);
					break;
				case EcoCuteOperationDataDownloadResultModel.ResultKind.ErrorInternal:
					MessageForm.Show(MessageForm.MessageCode.E02505);
					break;
				}
				// Every completed run closes the form, including a result that matches no case and
				// so shows no message.
				Close();
			}
		}

		private void Library_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// ReportProgress raises ProgressChanged on the thread that started the worker, so the
			// bar and label are updated from that thread.
			backgroundWorker.ReportProgress(e.ProgressPercentage, e.UserState);
		}

		private void Library_SetLicenseRequested(object sender, EventArgs e)
		{
			// Invoke blocks the calling thread until the user has answered the dialog in
			// ConfirmSetLicense.
			Invoke(new MethodInvoker(ConfirmSetLicense));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.Import.EcoCuteOperationDataDownloadForm));
			cancelButton = new System.Windows.Forms.Button();
			progressBar = new System.Windows.Forms.ProgressBar();
			messageLabel = new System.Windows.Forms.Label();
			backgroundWorker = new System.ComponentModel.BackgroundWorker();
			SuspendLayout();
			resources.ApplyResources(cancelButton, afc.vrq());
			cancelButton.Name = afc.vrq();
			cancelButton.UseVisualStyleBackColor = true;
			cancelButton.Click += new System.EventHandler(CancelButton_Click);
			resources.ApplyResources(progressBar, afc.upx());
			progressBar.Name = afc.upx();
			resources.ApplyResources(messageLabel, afc.vvw());
			messageLabel.Name = afc.vvw();
			backgroundWorker.WorkerReportsProgress = true;
			backgroundWorker.WorkerSupportsCancellation = true;
			backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(BackgroundWorker_DoWork);
			backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(BackgroundWorker_ProgressChanged);
			backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(BackgroundWorker_RunWorkerCompleted);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, afc.uol());
			Controls.Add(messageLabel);
			Controls.Add(progressBar);
			Controls.Add(cancelButton);
			DoubleBuffered = true;
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			Name = afc.vyo();
			Shown += new System.EventHandler(Form_Shown);
			ResumeLayout(false);
		}

		private void ConfirmSetLicense()
		{
			// Any answer other than Yes cancels the download instead of setting the license.
			if (MessageForm.Show(MessageForm.MessageCode.Q02501) != DialogResult.Yes)
			{
				Library.Cancel();
				return;
			}
			Library.SetLicense();
		}
	}
}
