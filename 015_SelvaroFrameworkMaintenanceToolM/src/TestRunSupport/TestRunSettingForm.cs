/*
 * Collects the start conditions for the test run support in a fixed-size dialog. Initialize fills
 * the address check list and the model grid from the offered addresses and a previous Setting,
 * then restores the previous mode, property name and folder. After the dialog closes, the caller
 * reads the choices back through the get-only properties, which rebuild their values from the
 * controls on every read. Setting is a serializable carrier for the same values, and Enter or
 * Escape close the dialog with OK or Cancel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.TestRunSupport;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunSupport
{
    /// <summary>
    /// 試運転サポートの開始条件：対象室外機、運転モード、物件名、保存先フォルダ、室外機ごとの圧縮機機種
    /// </summary>
    public class TestRunSettingForm : AbstractForm
    {
        /// <summary>開始条件</summary>
        [Serializable]
        public class Setting
        {
            /// <summary>
            /// Initialize calls Contains on this list and TryGetValue on UnitParams, so both must
            /// be non-null before it is called.
            /// </summary>
            public List<int> SelectedAddress;
            public eDriveMode Mode;
            public string Folder;
            public string PropertyName;
            public Dictionary<int, TestRunSupportLib.UnitParam> UnitParams;
        }

        private readonly CheckedListBox addressListBox = new CheckedListBox { Location = new Point(10, 10), Size = new Size(150, 160), CheckOnClick = true };
        /// <summary>
        /// With user-added rows off, the grid holds only the rows Initialize adds; a blank new row
        /// would have null cells, and unboxing them in UnitParams would throw.
        /// </summary>
        private readonly DataGridView unitParamGrid = new DataGridView { Location = new Point(170, 10), Size = new Size(240, 160), AllowUserToAddRows = false, RowHeadersVisible = false };
        /// <summary>
        /// DropDownList allows no typed text, so SelectedItem is one of the three boxed modes or
        /// null; Mode unboxes it and throws when nothing is selected.
        /// </summary>
        private readonly ComboBox modeComboBox = new ComboBox { Location = new Point(10, 180), Size = new Size(150, 20), DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox propertyNameTextBox = new TextBox { Location = new Point(170, 180), Size = new Size(240, 20) };
        private readonly TextBox saveFolderTextBox = new TextBox { Location = new Point(10, 210), Size = new Size(400, 20) };

        /// <summary>
        /// Items were added as boxed ints, so the cast succeeds; the result follows list order, not
        /// the order in which boxes were checked.
        /// </summary>
        public List<int> SelectedAddressList => addressListBox.CheckedItems.Cast<int>().ToList();
        public eDriveMode Mode => (eDriveMode)modeComboBox.SelectedItem;
        public string PropertyName => propertyNameTextBox.Text;
        public string SaveFolder => saveFolderTextBox.Text;
        /// <summary>
        /// Builds one entry per grid row, keyed by the address cell; duplicate addresses would make
        /// ToDictionary throw ArgumentException.
        /// </summary>
        public Dictionary<int, TestRunSupportLib.UnitParam> UnitParams => unitParamGrid.Rows.Cast<DataGridViewRow>()
            .ToDictionary(row => (int)row.Cells[0].Value, row => new TestRunSupportLib.UnitParam { Model = (eCompressorModel)row.Cells[1].Value });

        public TestRunSettingForm()
        {
            Text = "Test run setting";
            ClientSize = new Size(420, 275);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            unitParamGrid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Address", ReadOnly = true, ValueType = typeof(int) });
            // The combo column lists every eCompressorModel value and stores the enum itself,
            // which lets UnitParams cast the cell value directly.
            unitParamGrid.Columns.Add(new DataGridViewComboBoxColumn { HeaderText = "Model", DataSource = Enum.GetValues(typeof(eCompressorModel)), ValueType = typeof(eCompressorModel) });
            // Initialize selects setting.Mode among these three values by equality.
            modeComboBox.Items.AddRange(new object[] { eDriveMode.Standard, eDriveMode.Cool, eDriveMode.Heat });
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(250, 240) };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(335, 240) };
            Controls.AddRange(new Control[] { addressListBox, unitParamGrid, modeComboBox, propertyNameTextBox, saveFolderTextBox, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>選べる室外機と、前回の条件を表示する</summary>
        public void Initialize(IEnumerable<int> selectedAddress, Setting setting, IRefCheckExLib refCheckExLib)
        {
            // Items and rows are appended, not replaced, so a second call would list every address
            // twice and make UnitParams fail on duplicate keys.
            foreach (var address in selectedAddress)
            {
                addressListBox.Items.Add(address, setting.SelectedAddress.Contains(address));
                TestRunSupportLib.UnitParam param;
                // Uses the saved model when the address has one, otherwise the Model of a fresh
                // UnitParam; with saved params only for address 3, addresses 3 and 5 get the saved
                // model and the default one.
                unitParamGrid.Rows.Add(address, setting.UnitParams.TryGetValue(address, out param) ? param.Model : new TestRunSupportLib.UnitParam().Model);
            }
            modeComboBox.SelectedItem = setting.Mode;
            propertyNameTextBox.Text = setting.PropertyName;
            saveFolderTextBox.Text = setting.Folder;
        }
    }
}
