using System;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 1台の機器（アドレス指定）へ日時を設定する画面
    /// </summary>
    internal class DateTimeSettingIndividualForm : Form
    {
        /// <summary>メイン画面のアドレス盤に並ぶアドレスの上限</summary>
        private const int LastAddress = 253;

        private readonly TextBox addressTextBox = new TextBox { Width = 60 };
        private readonly DateTimePicker dateTimePicker = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy/MM/dd HH:mm:ss", Width = 180 };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal DateTimeSettingIndividualForm()
        {
            this.Text = "Date and time setting (one unit)";
            var nowButton = new Button { Text = "PC time", AutoSize = true };
            var sendButton = new Button { Text = "Send", AutoSize = true };
            var closeButton = new Button { Text = "Close", AutoSize = true, DialogResult = DialogResult.Cancel };
            nowButton.Click += (sender, e) => this.dateTimePicker.Value = DateTime.Now;
            sendButton.Click += this.SendButton_Click;
            var address = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
            address.Controls.AddRange(new Control[] { new Label { Text = "Address", AutoSize = true, Anchor = AnchorStyles.Left }, this.addressTextBox });
            var time = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
            time.Controls.AddRange(new Control[] { this.dateTimePicker, nowButton });
            var buttons = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
            buttons.Controls.AddRange(new Control[] { sendButton, closeButton });
            var panel = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, Padding = new Padding(8) };
            panel.Controls.AddRange(new Control[] { address, time, buttons });
            this.Controls.Add(panel);
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.CancelButton = closeButton;
            this.dateTimePicker.Value = DateTime.Now;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="address">設定する機器のアドレス</param>
        /// <param name="isAddressFixed">アドレスを変更させないか</param>
        internal DateTimeSettingIndividualForm(int address, bool isAddressFixed)
            : this()
        {
            this.addressTextBox.Text = address.ToString();
            this.addressTextBox.ReadOnly = isAddressFixed;
        }

        private void SendButton_Click(object sender, EventArgs e)
        {
            int adr;
            if (!int.TryParse(this.addressTextBox.Text, out adr) || adr < 0 || adr > LastAddress)
            {
                this.ShowMessage(Resources.DateTimeSettingIndividualForm_DataError, MessageBoxIcon.Warning);
                return;
            }
            UnitAttribute unitAttribute = MainProcess.mtNetLibrary.UnitAttributeInfo[adr];
            if (!unitAttribute.ExistsUnit)
            {
                this.ShowMessage(Resources.DateTimeSettingIndividualForm_NoUnit, MessageBoxIcon.Warning);
                return;
            }
            Cursor = Cursors.WaitCursor;
            bool isSet = new DateTimeSettingIndividual(MainProcess.mtNetLibrary).SetDateTime(adr, this.dateTimePicker.Value);
            Cursor = Cursors.Default;
            if (isSet)
            {
                this.ShowMessage(Resources.DateTimeSettingIndividualForm_SendOk, MessageBoxIcon.Information);
            }
            else
            {
                this.ShowMessage(Resources.DateTimeSettingIndividualForm_SendNg, MessageBoxIcon.Warning);
            }
        }

        private void ShowMessage(string message, MessageBoxIcon icon)
        {
            MessageBox.Show(this, message, Resources.Message_Title, MessageBoxButtons.OK, icon);
        }
    }
}
