/*
 * An AT command typed by the user is trimmed and sent to the modem taken from the current
 * connector, and the reply lines are shown one per line. A missing modem or a failed send shows
 * "ERROR" instead.
 */
using System;
using System.Windows.Forms;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
	/// <summary>
	/// モデム初期設定画面：入力したATコマンドを接続中のモデムへ送り、応答を表示する
	/// </summary>
	internal class RemoteConnectModemInitialSettingForm : Form
	{
		private readonly TextBox commandText = new TextBox { Dock = DockStyle.Top };

		private readonly TextBox responseText = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };

		public RemoteConnectModemInitialSettingForm()
		{
			Button sendButton = new Button { Text = "Send", Dock = DockStyle.Bottom };
			sendButton.Click += SendButton_Click;
			Button closeButton = new Button { Text = "Close", Dock = DockStyle.Bottom, DialogResult = DialogResult.Cancel };
			// Docking is laid out from the last added control back to the first, so the buttons
			// and command box take their edges first and the response box fills what is left.
			Controls.Add(responseText);
			Controls.Add(commandText);
			Controls.Add(sendButton);
			Controls.Add(closeButton);
			CancelButton = closeButton;
			ClientSize = new System.Drawing.Size(400, 240);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
		}

		private void SendButton_Click(object sender, EventArgs e)
		{
			IModem modem = MainProcess.mtNetLibrary.GetMonitorManager().GetMnetConnector() as IModem;
			string[] lines;
			// When there is no modem, the short-circuit skips SendATCommand entirely; when the
			// send fails, its reply lines are ignored.
			if (modem == null || !modem.SendATCommand(commandText.Text.Trim(), out lines))
			{
				responseText.Text = "ERROR";
				return;
			}
			responseText.Text = string.Join(Environment.NewLine, lines);
		}
	}
}
