/*
 * Lists saved customer settings in a drop-down and lets the user dial one, register a new one or
 * delete one. ReloadComboBoxSettings reads every setting through RemoteConnectCustomerFileLibrary
 * and fills the combo with each entry's element 1. It stores the whole data model in the combo's
 * Tag, and GetSelectedFileData maps the selected index back to the entry at that position, so item
 * order and list order must match. Element 2 holds the phone number and element 3 the tone text.
 * Dialing or registering that ends in OK closes this dialog with OK; other results keep it open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceToolLibrary.Properties;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
	internal class RemoteConnectCustomerSelectionForm : Form
	{
		public RemoteConnectCustomerSelectionForm()
		{
			this.InitializeComponent();
			this.remoteConnectCustomerFileLibrary = new RemoteConnectCustomerFileLibrary();
			// Fills the list before the form is shown; selecting an item there raises
			// SelectedIndexChanged, so the labels are filled at once.
			this.ReloadComboBoxSettings();
		}

		private void Form_Load(object arg1, EventArgs arg2)
		{
		    DpiSetting.ResetFontSize(this);
		}

		private void Button_EntryNew_Click(object arg1, EventArgs arg2)
		{
			RemoteConnectCustomerInfomationRegistrationForm remoteConnectCustomerInfomationRegistrationForm = new RemoteConnectCustomerInfomationRegistrationForm();
			if (remoteConnectCustomerInfomationRegistrationForm.ShowDialog(this) == DialogResult.OK)
			{
				base.DialogResult = DialogResult.OK;
				base.Close();
				return;
			}
			// A non-OK registration keeps this dialog open, and the list is reloaded so a customer
			// saved before cancelling appears.
			base.DialogResult = DialogResult.None;
			base.Show();
			this.ReloadComboBoxSettings();
		}

		private void Button_PhoneNumber_Click(object arg1, EventArgs arg2)
		{
			string[] selectedSettingFileData = this.GetSelectedFileData();
			if (selectedSettingFileData != null)
			{
				MNConverterModemTone converterModemToneType;
				string text = selectedSettingFileData[3];
				// The stored tone text is compared with the resource string for each type.
				// Unmatched text falls back to MakeT3, the same default the registration dialog
				// uses.
				if (text == Resources.ToneType_Pulse)
				{
					converterModemToneType = MNConverterModemTone.DP;
				}
				else if (text == Resources.ToneType_Type1)
				{
					converterModemToneType = MNConverterModemTone.MakeT1;
				}
				else if (text == Resources.ToneType_Type2)
				{
					converterModemToneType = MNConverterModemTone.MakeT2;
				}
				else if (text == Resources.ToneType_Type3)
				{
					converterModemToneType = MNConverterModemTone.MakeT3;
				}
				else
				{
					converterModemToneType = MNConverterModemTone.MakeT3;
				}
				// TopMost is cleared because the dial status dialog is shown without an owner and
				// this topmost form could cover it; it is restored if the call does not end in OK.
				base.TopMost = false;
				RemoteConnectDialStatusForm remoteConnectDialStatusForm = new RemoteConnectDialStatusForm(selectedSettingFileData[2], converterModemToneType);
				if (remoteConnectDialStatusForm.ShowDialog() == DialogResult.OK)
				{
					base.DialogResult = DialogResult.OK;
					base.Close();
					return;
				}
				base.DialogResult = DialogResult.None;
				base.TopMost = true;
			}
		}

		private void Button_Delete_Click(object arg1, EventArgs arg2)
		{
			// Only an explicit No cancels. The delete request uses the combo's displayed text,
			// which is the customer name shown in the list.
			if (MessageBox.Show(this, Resources.CustomerInfomation_Delete_Message1_Disp + this.ComboBox_Customer.Text + Resources.CustomerInfomation_Delete_Message2_Disp, base.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return;
			}
			// A missing folder is ignored and the list is still reloaded; a permission error shows
			// a message and returns without reloading.
			try
			{
				this.remoteConnectCustomerFileLibrary.DeleteSettingFile(this.ComboBox_Customer.Text);
			}
			catch (DirectoryNotFoundException ex)
			{
			}
			catch (UnauthorizedAccessException ex2)
			{
				MessageBox.Show(this, Resources.Authority_Of_Folder_Disp, base.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;

			}
			this.ReloadComboBoxSettings();
		}

		private void Button_Cancel_Click(object arg1, EventArgs arg2)
		{
			base.DialogResult = DialogResult.Cancel;
			base.Close();
		}

		private void ComboBox_Customer_SelectedIndexChanged(object arg1, EventArgs arg2)
		{
			string[] selectedSettingFileData = this.GetSelectedFileData();
			if (selectedSettingFileData != null)
			{
				// Reads index 3 (tone text) and index 2 (phone number), the same positions
				// Button_PhoneNumber_Click uses.
				this.Label_PhoneNumber.Text = Resources.CustomerInfomation_ModemType_TextFormat + selectedSettingFileData[3];
				this.Label_ModemType.Text = Resources.CustomerInfomation_PhoneNumber_TextFormat + selectedSettingFileData[2];
			}
		}

		private void Form_Shown(object arg1, EventArgs arg2)
		{
			base.TopMost = true;
		}

		private void ReloadComboBoxSettings()
		{
			// The selected text is saved before Items.Clear so the same customer can be
			// reselected: if "B" was selected and is still listed it stays selected, otherwise the
			// first item is chosen.
			string text = this.ComboBox_Customer.Text;
			CustomerFileDataModel customerFileDataModel;
			try
			{
				customerFileDataModel = this.remoteConnectCustomerFileLibrary.GetSettingFileDataModel();
			}
			catch (DirectoryNotFoundException ex)
			{
				// A missing folder leaves the combo items and Tag untouched.
				return;
			}
			catch (UnauthorizedAccessException ex2)
			{
				MessageBox.Show(this, Resources.Authority_Of_Folder_Disp, base.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			// Items are cleared only after a successful read; a null model leaves the combo empty
			// with nothing selected.
			this.ComboBox_Customer.Items.Clear();
			if (customerFileDataModel != null)
			{
				foreach (string[] array in customerFileDataModel.SettingFileDataList)
				{
					this.ComboBox_Customer.Items.Add(array[1]);
				}
				this.ComboBox_Customer.Tag = customerFileDataModel;
				if (!String.IsNullOrEmpty(text) && this.ComboBox_Customer.Items.Contains(text))
				{
					this.ComboBox_Customer.SelectedItem = text;
					return;
				}
				if (this.ComboBox_Customer.Items.Count > 0)
				{
					this.ComboBox_Customer.SelectedIndex = 0;
				}
			}
		}

		private string[] GetSelectedFileData()
		{
			int selectedIndex = this.ComboBox_Customer.SelectedIndex;
			// Returns null when nothing is selected (index -1) or the index is past the items.
			if (selectedIndex < 0 || selectedIndex >= this.ComboBox_Customer.Items.Count)
			{
				return null;
			}
			// The Tag's exact type must be CustomerFileDataModel, since a subclass fails the
			// GetType check, and the list must reach the index; otherwise null is returned and
			// callers do nothing.
			if (this.ComboBox_Customer.Tag != null && this.ComboBox_Customer.Tag.GetType() == typeof(CustomerFileDataModel))
			{
				CustomerFileDataModel customerFileDataModel = (CustomerFileDataModel)this.ComboBox_Customer.Tag;
				if (selectedIndex < customerFileDataModel.SettingFileDataList.Count)
				{
					return customerFileDataModel.SettingFileDataList[selectedIndex];
				}
			}
			return null;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.remoteConnectCustomerSelectionForm_Container != null)
			{
				this.remoteConnectCustomerSelectionForm_Container.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The DropDownList style stops the user typing a name, so the combo's text comes from the
		/// loaded items.
		/// </summary>
		private void InitializeComponent()
		{
			this.ComboBox_Customer = new ComboBox();
			this.Label_Customer = new Label();
			this.Label_PhoneNumber = new Label();
			this.Label_ModemType = new Label();
			this.Button_EntryNew = new Button();
			this.Button_PhoneNumber = new Button();
			this.Button_Delete = new Button();
			this.Button_Cancel = new Button();
			base.SuspendLayout();
			this.ComboBox_Customer.DropDownStyle = ComboBoxStyle.DropDownList;
			this.ComboBox_Customer.FormattingEnabled = true;
			this.ComboBox_Customer.Location = new Point(21, 39);
			this.ComboBox_Customer.Margin = new Padding(4);
			this.ComboBox_Customer.Name = "ComboBox_Customer";
			this.ComboBox_Customer.Size = new Size(201, 24);
			this.ComboBox_Customer.TabIndex = 0;
			this.ComboBox_Customer.SelectedIndexChanged += this.ComboBox_Customer_SelectedIndexChanged;
			this.Label_Customer.AutoSize = true;
			this.Label_Customer.Location = new Point(18, 9);
			this.Label_Customer.Margin = new Padding(4, 0, 4, 0);
			this.Label_Customer.Name = "Label_Customer";
			this.Label_Customer.Size = new Size(163, 16);
			this.Label_Customer.TabIndex = 1;
			this.Label_Customer.Text = "Label_Customer";
			this.Label_PhoneNumber.AutoSize = true;
			this.Label_PhoneNumber.Location = new Point(42, 90);
			this.Label_PhoneNumber.Name = "Label_PhoneNumber";
			this.Label_PhoneNumber.Size = new Size(104, 16);
			this.Label_PhoneNumber.TabIndex = 2;
			this.Label_PhoneNumber.Text = "Label_PhoneNo";
			this.Label_ModemType.AutoSize = true;
			this.Label_ModemType.Location = new Point(42, 121);
			this.Label_ModemType.Name = "Label_ModemType";
			this.Label_ModemType.Size = new Size(59, 16);
			this.Label_ModemType.TabIndex = 3;
			this.Label_ModemType.Text = "Tone　　";
			this.Button_EntryNew.Location = new Point(348, 88);
			this.Button_EntryNew.Name = "Button_EntryNew";
			this.Button_EntryNew.Size = new Size(103, 49);
			this.Button_EntryNew.TabIndex = 4;
			this.Button_EntryNew.Text = "新規登録";
			this.Button_EntryNew.UseVisualStyleBackColor = true;
			this.Button_EntryNew.Click += this.Button_EntryNew_Click;
			this.Button_PhoneNumber.Location = new Point(348, 144);
			this.Button_PhoneNumber.Name = "Button_PhoneNumber";
			this.Button_PhoneNumber.Size = new Size(103, 39);
			this.Button_PhoneNumber.TabIndex = 5;
			this.Button_PhoneNumber.Text = "発呼";
			this.Button_PhoneNumber.UseVisualStyleBackColor = true;
			this.Button_PhoneNumber.Click += this.Button_PhoneNumber_Click;
			this.Button_Delete.Location = new Point(348, 190);
			this.Button_Delete.Name = "Button_Delete";
			this.Button_Delete.Size = new Size(103, 39);
			this.Button_Delete.TabIndex = 6;
			this.Button_Delete.Text = "削除";
			this.Button_Delete.UseVisualStyleBackColor = true;
			this.Button_Delete.Click += this.Button_Delete_Click;
			this.Button_Cancel.Location = new Point(348, 236);
			this.Button_Cancel.Name = "Button_Cancel";
			this.Button_Cancel.Size = new Size(103, 39);
			this.Button_Cancel.TabIndex = 7;
			this.Button_Cancel.Text = "キャンセル";
			this.Button_Cancel.UseVisualStyleBackColor = true;
			this.Button_Cancel.Click += this.Button_Cancel_Click;
			base.AutoScaleMode = AutoScaleMode.None;
			base.ClientSize = new Size(463, 287);
			base.ControlBox = false;
			base.Controls.Add(this.Button_Cancel);
			base.Controls.Add(this.Button_Delete);
			base.Controls.Add(this.Button_PhoneNumber);
			base.Controls.Add(this.Button_EntryNew);
			base.Controls.Add(this.Label_ModemType);
			base.Controls.Add(this.Label_PhoneNumber);
			base.Controls.Add(this.Label_Customer);
			base.Controls.Add(this.ComboBox_Customer);
			this.Font = new Font(Resources.Meiryo, 12f, FontStyle.Regular, GraphicsUnit.Point, 128);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.Margin = new Padding(4);
			base.Name = "RemoteConnectCustomerSelectionForm";
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "リモート接続相手先の選択　";
			base.Load += this.Form_Load;
			base.Shown += this.Form_Shown;
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// Reads and deletes customer setting files; created in the constructor before the first
		/// reload.
		/// </summary>
		private RemoteConnectCustomerFileLibrary remoteConnectCustomerFileLibrary;

		private IContainer remoteConnectCustomerSelectionForm_Container;

		private ComboBox ComboBox_Customer;

		private Label Label_Customer;

		private Label Label_PhoneNumber;

		private Label Label_ModemType;

		private Button Button_EntryNew;

		private Button Button_PhoneNumber;

		private Button Button_Delete;

		private Button Button_Cancel;
	}
}
