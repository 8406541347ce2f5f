using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Diagnostics.IC_LEVFaultDiagnostics.Forms
{
    /// <summary>
    /// 診断の設定：対象室外機（全部または選択）とCSVの出力先フォルダ
    /// </summary>
    public class SettingForm : AbstractForm
    {
        private readonly RadioButton allRadioButton = new RadioButton { Text = "All units", Location = new Point(10, 10), AutoSize = true };
        private readonly RadioButton selectRadioButton = new RadioButton { Text = "Selected units", Location = new Point(120, 10), AutoSize = true };
        private readonly CheckedListBox addressListBox = new CheckedListBox { Location = new Point(10, 35), Size = new Size(300, 120), CheckOnClick = true };
        private readonly TextBox outputFolderTextBox = new TextBox { Location = new Point(10, 165), Size = new Size(300, 20) };

        public SettingForm(IEnumerable<int> targetUnits)
        {
            Text = "Setting";
            ClientSize = new Size(320, 230);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            // Items are stored as boxed ints. SetSettings and GetSettings cast them back to int,
            // so the addresses must be ints.
            addressListBox.Items.AddRange(targetUnits.Cast<object>().ToArray());
            // The list is enabled only while "All units" is unchecked. This runs only on a change,
            // so the starting state comes from SetSettings or the user.
            allRadioButton.CheckedChanged += (s, e) => addressListBox.Enabled = !allRadioButton.Checked;
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(150, 195) };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(235, 195) };
            Controls.AddRange(new Control[] { allRadioButton, selectRadioButton, addressListBox, outputFolderTextBox, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public void SetSettings(DiagSettings settings)
        {
            allRadioButton.Checked = settings.IsAllAddressSelected;
            selectRadioButton.Checked = !settings.IsAllAddressSelected;
            for (int i = 0; i < addressListBox.Items.Count; i++)
            {
                // Only listed addresses can be checked. Saved addresses that are no longer in
                // targetUnits are dropped.
                addressListBox.SetItemChecked(i, settings.SelectedAddresses.Contains((int)addressListBox.Items[i]));
            }
            outputFolderTextBox.Text = settings.OutputFolderPath;
        }

        /// <summary>全部を選んだときは対象の全アドレスを選択アドレスにする</summary>
        public DiagSettings GetSettings()
        {
            // With "All units", SelectedAddresses holds every listed address, not only the checked
            // ones. The folder path is taken as typed, without a check here.
            return new DiagSettings
            {
                IsAllAddressSelected = allRadioButton.Checked,
                SelectedAddresses = (allRadioButton.Checked ? addressListBox.Items.Cast<int>() : addressListBox.CheckedItems.Cast<int>()).ToList(),
                OutputFolderPath = outputFolderTextBox.Text,
            };
        }
    }
}
