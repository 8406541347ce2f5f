/*
 * Shows a small fixed dialog that offers two routes onward. The modem button hides this dialog
 * while the modem initial-setting dialog runs modally, then shows it again. The setting-list
 * button does the same with the customer selection dialog. If that dialog returns OK, this one
 * closes with OK as well; otherwise it reappears. The exit button closes with Cancel, fonts are
 * reset through DpiSetting on load, and the dialog is set topmost once shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceToolLibrary.Properties;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
	internal class RemoteConnectConnectSettingScreenForm : Form
	{
		public RemoteConnectConnectSettingScreenForm()
		{
			this.InitializeComponent();
		}

		private void Form_Load(object arg1, EventArgs arg2)
		{
		    DpiSetting.ResetFontSize(this);
		}

		private void Button_Modem_Click(object arg1, EventArgs arg2)
		{
			base.Hide();
			RemoteConnectModemInitialSettingForm remoteConnectModemInitialSettingForm = new RemoteConnectModemInitialSettingForm();
			remoteConnectModemInitialSettingForm.ShowDialog(this);
			// The dialog reappears however the modem dialog was closed, since its result is not
			// checked.
			base.Show();
		}

		private void Button_SettingList_Click(object arg1, EventArgs arg2)
		{
			base.Hide();
			RemoteConnectCustomerSelectionForm remoteConnectCustomerSelectionForm = new RemoteConnectCustomerSelectionForm();
			if (remoteConnectCustomerSelectionForm.ShowDialog(this) == DialogResult.OK)
			{
				// An OK from the selection dialog is passed up as this dialog's own OK result, and
				// the return skips re-showing the hidden form.
				base.DialogResult = DialogResult.OK;
				base.Close();
				return;
			}
			base.Show();
		}

		private void Button_Cancel_Click(object arg1, EventArgs arg2)
		{
			DialogResult = DialogResult.Cancel;
			base.Close();
		}

		private void Form_Shown(object arg1, EventArgs arg2)
		{
			base.TopMost = true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.remoteConnectConnectSettingScreenForm_Container != null)
			{
				this.remoteConnectConnectSettingScreenForm_Container.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.Button_Modem = new Button();
			this.Button_SettingList = new Button();
			this.Button_Exit = new Button();
			this.Label_Message = new Label();
			base.SuspendLayout();
			this.Button_Modem.Location = new Point(35, 40);
			this.Button_Modem.Margin = new Padding(4);
			this.Button_Modem.Name = "Button_Modem";
			this.Button_Modem.Size = new Size(200, 40);
			this.Button_Modem.TabIndex = 1;
			this.Button_Modem.Text = "ボタン1";
			this.Button_Modem.UseVisualStyleBackColor = true;
			this.Button_Modem.Click += new EventHandler(this.Button_Modem_Click);
			this.Button_SettingList.Location = new Point(265, 40);
			this.Button_SettingList.Margin = new Padding(4);
			this.Button_SettingList.Name = "Button_SettingList";
			this.Button_SettingList.Size = new Size(200, 40);
			this.Button_SettingList.TabIndex = 2;
			this.Button_SettingList.Text = "ボタン2";
			this.Button_SettingList.UseVisualStyleBackColor = true;
			this.Button_SettingList.Click += new EventHandler(this.Button_SettingList_Click);
			this.Button_Exit.Location = new Point(365, 92);
			this.Button_Exit.Margin = new Padding(4);
			this.Button_Exit.Name = "Button_Exit";
			this.Button_Exit.Size = new Size(100, 30);
			this.Button_Exit.TabIndex = 3;
			this.Button_Exit.Text = "Button_Exit";
			this.Button_Exit.UseVisualStyleBackColor = true;
			this.Button_Exit.Click += new EventHandler(this.Button_Cancel_Click);
			this.Label_Message.AutoSize = true;
			this.Label_Message.Location = new Point(13, 9);
			this.Label_Message.Margin = new Padding(4, 0, 4, 0);
			this.Label_Message.Name = "Label";
			this.Label_Message.Size = new Size(194, 16);
			this.Label_Message.TabIndex = 0;
			this.Label_Message.Text = "Label";
			base.AutoScaleMode = AutoScaleMode.None;
			base.ClientSize = new Size(494, 135);
			base.ControlBox = false;
			base.Controls.Add(this.Label_Message);
			base.Controls.Add(this.Button_Exit);
			base.Controls.Add(this.Button_SettingList);
			base.Controls.Add(this.Button_Modem);
			this.Font = new Font(Resources.Meiryo, 12f);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.Margin = new Padding(4);
			base.Name = "RemoteConnectConnectSettingScreenForm";
			base.ShowIcon = false;
			base.SizeGripStyle = SizeGripStyle.Hide;
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Name";
			base.Load += this.Form_Load;
			base.Shown += this.Form_Shown;
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private System.ComponentModel.IContainer remoteConnectConnectSettingScreenForm_Container;

		private Button Button_Modem;

		private Button Button_SettingList;

		private Button Button_Exit;

		private Label Label_Message;
	}
}
