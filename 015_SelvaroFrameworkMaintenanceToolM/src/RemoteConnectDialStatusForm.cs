/*
 * The form shows the phone number, then dials from a background worker once it is on screen. The
 * dial result sets DialogResult, which closes the modal form with OK on a connection and Abort on
 * failure or error. The Cancel button hangs up the modem found through MainProcess.mtNetLibrary
 * and closes the form with Cancel; a worker result that arrives later is dropped.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
	/// <summary>
	/// 発信状況画面：表示と同時に接続中のモデムから発信し、回線がつながればOK、つながらなければAbortで閉じる。
	/// 中止はモデムの回線を切ってCancelで閉じる
	/// </summary>
	internal class RemoteConnectDialStatusForm : Form
	{
		/// <summary>発信の待ち時間(ms)（顧客管理モードの発信と同じ）</summary>
		private const int DIAL_TIMEOUT = 30000;

		private readonly BackgroundWorker dialWorker = new BackgroundWorker();

		public RemoteConnectDialStatusForm(string telNo, MNConverterModemTone tone)
		{
			Label messageLabel = new Label { Dock = DockStyle.Fill, Text = telNo, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };
			Button cancelButton = new Button { Text = "Cancel", Dock = DockStyle.Bottom };
			cancelButton.Click += CancelButton_Click;
			Controls.Add(messageLabel);
			Controls.Add(cancelButton);
			ClientSize = new System.Drawing.Size(300, 100);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ControlBox = false;
			StartPosition = FormStartPosition.CenterScreen;
			// Dial blocks for up to DIAL_TIMEOUT ms, so it runs on the worker thread to keep the
			// window responsive; any exception it throws ends up in e.Error.
			dialWorker.DoWork += (sender, e) => e.Result = new RemoteConnectionSetting(MainProcess.mtNetLibrary).Dial(telNo, tone, DIAL_TIMEOUT);
			dialWorker.RunWorkerCompleted += DialWorker_RunWorkerCompleted;
			// Starting in Shown means the number is visible before dialing begins, and the
			// completion handler runs back on the UI thread that started the worker.
			Shown += (sender, e) => dialWorker.RunWorkerAsync();
		}

		private void DialWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// A result after Cancel is ignored: the form has already closed.
			if (IsDisposed || DialogResult == DialogResult.Cancel)
			{
				return;
			}
			// Error is tested first so Result, which throws when the worker failed, is only read
			// on success; setting DialogResult closes the modal form.
			DialogResult = e.Error == null && (bool)e.Result ? DialogResult.OK : DialogResult.Abort;
		}

		private void CancelButton_Click(object sender, EventArgs e)
		{
			IModem modem = MainProcess.mtNetLibrary.GetMonitorManager().GetMnetConnector() as IModem;
			if (modem != null)
			{
				modem.ModemHangUp();
			}
			DialogResult = DialogResult.Cancel;
		}
	}
}
