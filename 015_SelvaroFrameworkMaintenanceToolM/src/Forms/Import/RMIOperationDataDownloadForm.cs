using System;
using System.ComponentModel;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Common;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.Import
{
	/// <summary>
	/// RMI稼働データ出力画面：保存先の mtds ファイルを選ばせ、RMIOperationDataDownloadLib の主処理を裏で回して進捗と結果を出す
	/// </summary>
	public class RMIOperationDataDownloadForm : AbstractForm
	{
		private readonly RMIOperationDataDownloadLib library;

		private readonly ProgressBar progressBar = new ProgressBar { Dock = DockStyle.Top, Style = ProgressBarStyle.Marquee };

		private readonly Label messageLabel = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 30 };

		private readonly BackgroundWorker backgroundWorker = new BackgroundWorker { WorkerReportsProgress = true };

		public RMIOperationDataDownloadForm()
		{
			Button cancelButton = new Button { Text = "Cancel", Dock = DockStyle.Bottom };
			// The lambda reads library at click time, after the constructor has assigned it
			// further down.
			cancelButton.Click += (sender, e) => library.Cancel();
			Controls.Add(cancelButton);
			Controls.Add(progressBar);
			Controls.Add(messageLabel);
			ClientSize = new System.Drawing.Size(360, 90);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			// With no control box, this form closes only after the save dialog is cancelled or the
			// background work completes.
			ControlBox = false;
			StartPosition = FormStartPosition.CenterParent;
			library = new RMIOperationDataDownloadLib(MainProcess.mtNetLibrary);
			// Relayed through ReportProgress so the label and bar change on the UI thread.
			library.OnProgressChanged += (sender, e) => backgroundWorker.ReportProgress(e.ProgressPercentage, e.UserState);
			// The library result becomes e.Result, and an exception thrown here arrives in
			// RunWorkerCompleted as e.Error.
			backgroundWorker.DoWork += (sender, e) => e.Result = library.RMIOperationDataDownloadMain();
			backgroundWorker.ProgressChanged += BackgroundWorker_ProgressChanged;
			backgroundWorker.RunWorkerCompleted += BackgroundWorker_RunWorkerCompleted;
			Shown += Form_Shown;
		}

		private void Form_Shown(object sender, EventArgs e)
		{
			using (SaveFileDialog dialog = new SaveFileDialog { Filter = "mtds|*.mtds", DefaultExt = "mtds" })
			{
				if (dialog.ShowDialog(this) != DialogResult.OK)
				{
					// Cancelling the save dialog closes the form before any work starts.
					Close();
					return;
				}
				backgroundWorker.RunWorkerAsync();
				library.Start(dialog.FileName);
			}
		}

		private void BackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// A negative percentage (starting, cancelling) keeps the bar moving without a value.
			if (e.ProgressPercentage >= 0)
			{
				progressBar.Style = ProgressBarStyle.Continuous;
				// The value is clamped because a Value above Maximum throws. With the default
				// Maximum of 100, a report of 120 shows as 100.
				progressBar.Value = Math.Min(e.ProgressPercentage, progressBar.Maximum);
			}
			else
			{
				progressBar.Style = ProgressBarStyle.Marquee;
			}
			// The label shows the same message for every report; UserState is not used here.
			messageLabel.Text = MessageManager.GetMessage(MessageManager.MessageCode.M01212);
		}

		private void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// An exception, or a result that is not a result model, becomes null, and the form
			// then closes without a message.
			RMIOperationDataDownloadResultModel result = e.Error == null ? e.Result as RMIOperationDataDownloadResultModel : null;
			if (result != null && !result.IsCancel)
			{
				switch (result.Result)
				{
				case RMIOperationDataDownloadResultModel.ResultKind.OK:
					MessageForm.Show(MessageForm.MessageCode.I01201);
					break;
				case RMIOperationDataDownloadResultModel.ResultKind.InvalidModel:
					MessageForm.Show(MessageForm.MessageCode.E01202);
					break;
				// A user cancel ends silently, like IsCancel above.
				case RMIOperationDataDownloadResultModel.ResultKind.UserCancel:
					break;
				default:
					MessageForm.Show(MessageForm.MessageCode.E01201);
					break;
				}
			}
			// The form closes after every outcome, because it has no close box of its own.
			Close();
		}
	}
}
