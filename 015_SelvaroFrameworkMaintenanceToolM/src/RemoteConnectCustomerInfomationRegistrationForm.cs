/*
 * Collects a customer name, phone number and modem tone type, and either saves them as a new
 * customer setting file or dials the number directly. Register checks, in order: the name is not
 * empty, no file exists for that name, the phone is not empty, the phone uses only digits, hyphens
 * and parentheses, and the user answers Yes. Only then does it ask
 * RemoteConnectCustomerFileLibrary for a creatable file name and write the file. The Register
 * button is disabled whenever that name is null, checked at construction and after each save.
 * Dialing that returns OK closes this dialog with OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceToolLibrary.Properties;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
	internal class RemoteConnectCustomerInfomationRegistrationForm : Form
	{
		public RemoteConnectCustomerInfomationRegistrationForm()
		{
			this.InitializeComponent();
			this.remoteConnectCustomerFileLibrary = new RemoteConnectCustomerFileLibrary();
			// A null creatable file name means no new setting file can be made, so Register starts
			// disabled; Call stays available.
			if (this.remoteConnectCustomerFileLibrary.GetCreatableFileName() == null)
			{
				this.Button_Regist.Enabled = false;
			}
			// Pulse is preselected, so a dialog left untouched saves and dials with DP.
			this.RadioButton_PulseType.Checked = true;
		}

		private void Form_Load(object arg1, EventArgs arg2)
		{
		    DpiSetting.ResetFontSize(this);
		}

		private void Button_Regist_Click(object arg1, EventArgs arg2)
		{
			string text = this.NameText_CustomerName.Text.Trim();
			if (text == "")
			{
				MessageBox.Show(this, Resources.Customer_File_Registration_Disp, base.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			// If the settings folder is missing, the lookup's DirectoryNotFoundException is
			// swallowed and registration goes on as if the name were free; a permission error
			// stops it with a message.
			try
			{
				if (!String.IsNullOrEmpty(this.remoteConnectCustomerFileLibrary.GetSettingFileNameFromCustomer(text)))
				{
					MessageBox.Show(this, Resources.Customer_SameName_Disp, base.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
			}
			catch (DirectoryNotFoundException ex)
			{
			}
			catch (UnauthorizedAccessException ex2)
			{
				MessageBox.Show(this, Resources.Authority_Of_Folder_Disp, base.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;

			}
			string text2 = this.NameText_ConnectPhone.Text.Trim();
			if (text2 == "")
			{
				MessageBox.Show(this, Resources.ConnectPhone_Registration_Disp, base.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			// The check runs on trimmed text, so any other character rejects the number:
			// "03-1234-5678" passes, while "03 1234" fails on the inner space.
			if (Regex.IsMatch(text2, "[^0-9\\-()]"))
			{
				MessageBox.Show(this, Resources.InputError_ConnectPhone_Disp, base.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			if (MessageBox.Show(this, Resources.Customer_Setting_Disp + text + Resources.Customer_Setting2_Disp, base.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				return;
			}
			MNConverterModemTone mnconverterModemTone = this.GetConvertModemTone();
			string creatableFileName = this.remoteConnectCustomerFileLibrary.GetCreatableFileName();
			try
			{
				// Each failure shows a message and returns with the button state unchanged.
				// PathTooLongException must come before IOException because it derives from it.
				// The last catch shows the full exception text.
				this.remoteConnectCustomerFileLibrary.CreateSettingFile(creatableFileName, text, text2, mnconverterModemTone);
			}
			catch (PathTooLongException ex3)
			{
				MessageBox.Show(this, creatableFileName + Environment.NewLine + Resources.Customer_File_Registration_Fail_Disp, base.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			catch (IOException ex4)
			{
				MessageBox.Show(this, Resources.Customer_File_Blocking_Disp, base.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			catch (UnauthorizedAccessException ex5)
			{
				MessageBox.Show(this, Resources.Authority_Of_Folder_Disp, base.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			catch (Exception ex6)
			{
				MessageBox.Show(this, Resources.Unknown_Error_Disp + ex6.ToString(), base.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			// Rechecked after a successful save, so the button is disabled as soon as the library
			// reports no further creatable name.
			if (this.remoteConnectCustomerFileLibrary.GetCreatableFileName() == null)
			{
				this.Button_Regist.Enabled = false;
			}
		}

		private void Button_CallUp_Click(object arg1, EventArgs arg2)
		{
			MNConverterModemTone convertModemTone = this.GetConvertModemTone();
			// Dials the phone text exactly as typed, without the trimming or character check that
			// Register applies.
			RemoteConnectDialStatusForm remoteConnectDialStatusForm = new RemoteConnectDialStatusForm(this.NameText_ConnectPhone.Text, convertModemTone);
			if (remoteConnectDialStatusForm.ShowDialog() == DialogResult.OK)
			{
				base.DialogResult = DialogResult.OK;
				base.Close();
				return;
			}
			// On any result other than OK the dialog stays open. DialogResult is reset to None so
			// the form does not close, and TopMost is set again.
			base.DialogResult = DialogResult.None;
			base.TopMost = true;
		}

		private void Button_Cancel_Click(object arg1, EventArgs arg2)
		{
			base.DialogResult = DialogResult.Cancel;
			base.Close();
		}

		private void Form_Shown(object arg1, EventArgs arg2)
		{
			base.TopMost = true;
		}

		/// <summary>
		/// Pulse maps to DP, ToneType1 to MakeT1, ToneType2 to MakeT2. Anything else, including
		/// no selection, maps to MakeT3.
		/// </summary>
		private MNConverterModemTone GetConvertModemTone()
		{
			MNConverterModemTone mnconverterModemTone;
			if (this.RadioButton_PulseType.Checked)
			{
				mnconverterModemTone = MNConverterModemTone.DP;
			}
			else if (this.RadioButton_ToneType1.Checked)
			{
				mnconverterModemTone = MNConverterModemTone.MakeT1;
			}
			else if (this.RadioButton_ToneType2.Checked)
			{
				mnconverterModemTone = MNConverterModemTone.MakeT2;
			}
			else
			{
				mnconverterModemTone = MNConverterModemTone.MakeT3;
			}
			return mnconverterModemTone;
		}

		protected override void Dispose(bool disposing)
		{
			// The component container is disposed only on explicit disposal; the base call then
			// releases the form and its controls.
			if (disposing && this.remoteConnectCustomerInfomationRegistrationForm_Container != null)
			{
				this.remoteConnectCustomerInfomationRegistrationForm_Container.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The four radio buttons sit in ModemTypeGroup, which makes them mutually exclusive. Load
		/// and Shown are wired to Form_Load and Form_Shown at the end.
		/// </summary>
		private void InitializeComponent()
		{
			this.NameText_CustomerName = new TextBox();
			this.Label_Phone = new Label();
			this.RadioButton_PulseType = new RadioButton();
			this.ModemTypeGroup = new GroupBox();
			this.RadioButton_ToneType3 = new RadioButton();
			this.RadioButton_ToneType2 = new RadioButton();
			this.RadioButton_ToneType1 = new RadioButton();
			this.Label_PhoneLine = new Label();
			this.NameText_ConnectPhone = new TextBox();
			this.Button_Regist = new Button();
			this.Button_CallUp = new Button();
			this.Button_Cancel = new Button();
			this.ModemTypeGroup.SuspendLayout();
			base.SuspendLayout();
			this.NameText_CustomerName.Location = new Point(28, 37);
			this.NameText_CustomerName.Name = "NameText_CustomerName";
			this.NameText_CustomerName.Size = new Size(258, 23);
			this.NameText_CustomerName.TabIndex = 0;
			this.Label_Phone.AutoSize = true;
			this.Label_Phone.Location = new Point(25, 14);
			this.Label_Phone.Name = "Label_Phone";
			this.Label_Phone.Size = new Size(115, 16);
			this.Label_Phone.TabIndex = 1;
			this.Label_Phone.Text = "Label_Phone";
			this.RadioButton_PulseType.AutoSize = true;
			this.RadioButton_PulseType.CheckAlign = ContentAlignment.TopCenter;
			this.RadioButton_PulseType.Location = new Point(24, 28);
			this.RadioButton_PulseType.Name = "RadioButton_PulseType";
			this.RadioButton_PulseType.Size = new Size(24, 29);
			this.RadioButton_PulseType.TabIndex = 3;
			this.RadioButton_PulseType.TabStop = true;
			this.RadioButton_PulseType.Text = "パルス";
			this.RadioButton_PulseType.UseVisualStyleBackColor = true;
			this.ModemTypeGroup.Controls.Add(this.RadioButton_ToneType3);
			this.ModemTypeGroup.Controls.Add(this.RadioButton_ToneType2);
			this.ModemTypeGroup.Controls.Add(this.RadioButton_ToneType1);
			this.ModemTypeGroup.Controls.Add(this.RadioButton_PulseType);
			this.ModemTypeGroup.Location = new Point(28, 90);
			this.ModemTypeGroup.Name = "ModemTypeGroup";
			this.ModemTypeGroup.Size = new Size(258, 78);
			this.ModemTypeGroup.TabIndex = 4;
			this.ModemTypeGroup.TabStop = false;
			this.ModemTypeGroup.Text = "モデムタイプ";
			this.RadioButton_ToneType3.AutoSize = true;
			this.RadioButton_ToneType3.CheckAlign = ContentAlignment.TopCenter;
			this.RadioButton_ToneType3.Location = new Point(194, 28);
			this.RadioButton_ToneType3.Name = "RadioButton_ToneType3";
			this.RadioButton_ToneType3.Size = new Size(30, 29);
			this.RadioButton_ToneType3.TabIndex = 6;
			this.RadioButton_ToneType3.TabStop = true;
			this.RadioButton_ToneType3.Text = "T2";
			this.RadioButton_ToneType3.UseVisualStyleBackColor = true;
			this.RadioButton_ToneType2.AutoSize = true;
			this.RadioButton_ToneType2.CheckAlign = ContentAlignment.TopCenter;
			this.RadioButton_ToneType2.Location = new Point(128, 28);
			this.RadioButton_ToneType2.Name = "RadioButton_ToneType2";
			this.RadioButton_ToneType2.Size = new Size(35, 29);
			this.RadioButton_ToneType2.TabIndex = 5;
			this.RadioButton_ToneType2.TabStop = true;
			this.RadioButton_ToneType2.Text = "T20";
			this.RadioButton_ToneType2.UseVisualStyleBackColor = true;
			this.RadioButton_ToneType1.AutoSize = true;
			this.RadioButton_ToneType1.CheckAlign = ContentAlignment.TopCenter;
			this.RadioButton_ToneType1.Location = new Point(76, 28);
			this.RadioButton_ToneType1.Name = "RadioButton_ToneType1";
			this.RadioButton_ToneType1.Size = new Size(24, 29);
			this.RadioButton_ToneType1.TabIndex = 4;
			this.RadioButton_ToneType1.TabStop = true;
			this.RadioButton_ToneType1.Text = "T1";
			this.RadioButton_ToneType1.UseVisualStyleBackColor = true;
			this.Label_PhoneLine.AutoSize = true;
			this.Label_PhoneLine.Location = new Point(25, 189);
			this.Label_PhoneLine.Name = "Label_PhoneLine";
			this.Label_PhoneLine.Size = new Size(51, 16);
			this.Label_PhoneLine.TabIndex = 5;
			this.Label_PhoneLine.Text = "電話番号";
			this.NameText_ConnectPhone.Location = new Point(28, 208);
			this.NameText_ConnectPhone.Name = "NameText_ConnectPhone";
			this.NameText_ConnectPhone.Size = new Size(258, 23);
			this.NameText_ConnectPhone.TabIndex = 6;
			this.Button_Regist.Location = new Point(336, 112);
			this.Button_Regist.Name = "Button_Regist";
			this.Button_Regist.Size = new Size(103, 39);
			this.Button_Regist.TabIndex = 7;
			this.Button_Regist.Text = "顧客登録";
			this.Button_Regist.UseVisualStyleBackColor = true;
			this.Button_Regist.Click += new EventHandler(this.Button_Regist_Click);
			this.Button_CallUp.Location = new Point(336, 163);
			this.Button_CallUp.Name = "Button_CallUp";
			this.Button_CallUp.Size = new Size(103, 39);
			this.Button_CallUp.TabIndex = 8;
			this.Button_CallUp.Text = "発呼";
			this.Button_CallUp.UseVisualStyleBackColor = true;
			this.Button_CallUp.Click += new EventHandler(this.Button_CallUp_Click);
			this.Button_Cancel.Location = new Point(336, 214);
			this.Button_Cancel.Name = "Button_Cancel";
			this.Button_Cancel.Size = new Size(103, 39);
			this.Button_Cancel.TabIndex = 9;
			this.Button_Cancel.Text = "キャンセル";
			this.Button_Cancel.UseVisualStyleBackColor = true;
			this.Button_Cancel.Click += new EventHandler(this.Button_Cancel_Click);
			base.AutoScaleMode = AutoScaleMode.None;
			base.ClientSize = new Size(451, 288);
			base.ControlBox = false;
			base.Controls.Add(this.Button_Cancel);
			base.Controls.Add(this.Button_CallUp);
			base.Controls.Add(this.Button_Regist);
			base.Controls.Add(this.NameText_ConnectPhone);
			base.Controls.Add(this.Label_PhoneLine);
			base.Controls.Add(this.ModemTypeGroup);
			base.Controls.Add(this.Label_Phone);
			base.Controls.Add(this.NameText_CustomerName);
			this.Font = new Font(Resources.Meiryo, 12f, FontStyle.Regular, GraphicsUnit.Point, 128);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.Margin = new Padding(4);
			base.Name = "RemoteConnectCustomerInfomationRegistrationForm";
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "相手端情報入力";
			base.Load += this.Form_Load;
			base.Shown += this.Form_Shown;
			this.ModemTypeGroup.ResumeLayout(false);
			this.ModemTypeGroup.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// Handles setting-file lookup and creation for this dialog; created once in the
		/// constructor, before the first creatable-name check.
		/// </summary>
		private RemoteConnectCustomerFileLibrary remoteConnectCustomerFileLibrary;

		private IContainer remoteConnectCustomerInfomationRegistrationForm_Container;

		private TextBox NameText_CustomerName;

		private Label Label_Phone;

		private RadioButton RadioButton_PulseType;

		private GroupBox ModemTypeGroup;

		private RadioButton RadioButton_ToneType3;

		private RadioButton RadioButton_ToneType2;

		private RadioButton RadioButton_ToneType1;

		private Label Label_PhoneLine;

		private TextBox NameText_ConnectPhone;

		private Button Button_Regist;

		private Button Button_CallUp;

		private Button Button_Cancel;
	}
}
