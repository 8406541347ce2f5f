/*
 * Lists every unit address whose attribute code is not 999 and lets the user tick some of them. On
 * OK, UpdateUnitOperationStatus is called on each ticked unit in list order, and its address is
 * recorded for the caller to read through GetTargetAddresses after the dialog closes. Cancel
 * records nothing, so the list stays empty.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 運転状態更新画面：選んだユニットの運転状態を読み直す
    /// </summary>
    public class UpdateDriveStatusForm : Form
    {
        private readonly CheckedListBox unitListBox = new CheckedListBox();
        private readonly Button updateButton = new Button();
        private readonly Button cancelButton = new Button();
        /// <summary>
        /// Row i of unitListBox shows the unit at _addresses[i], because the same loop fills both.
        /// </summary>
        private readonly List<int> _addresses = new List<int>();
        private readonly List<int> _targetAddresses = new List<int>();

        public UpdateDriveStatusForm()
        {
            SuspendLayout();
            unitListBox.SetBounds(12, 12, 276, 300);
            unitListBox.CheckOnClick = true;
            updateButton.SetBounds(132, 322, 75, 24);
            updateButton.Text = "OK";
            updateButton.Click += UpdateButton_Click;
            cancelButton.SetBounds(213, 322, 75, 24);
            cancelButton.Text = "Cancel";
            cancelButton.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { unitListBox, updateButton, cancelButton });
            CancelButton = cancelButton;
            ClientSize = new Size(300, 358);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);

            // Every address with a unit (attribute code other than 999) can be chosen.
            UnitAttribute[] units = MainProcess.mtNetLibrary.UnitAttributeInfo;
            // The array index is the unit address, so rows and addresses can differ. Example: if
            // addresses 0 to 2 have code 999 and address 3 has a unit, row 0 shows "003 <name>"
            // and _addresses[0] is 3.
            for (int address = 0; address < units.Length; address++)
            {
                if (units[address].AttributeCode != 999)
                {
                    _addresses.Add(address);
                    unitListBox.Items.Add(string.Format("{0:000} {1}", address, units[address].AttributeName));
                }
            }
        }

        /// <summary>
        /// 運転状態を読み直したユニットのアドレス（キャンセル時は空）
        /// </summary>
        public IEnumerable<int> GetTargetAddresses()
        {
            return _targetAddresses;
        }

        private void UpdateButton_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // CheckedIndices holds row indices, and _addresses turns each one into the unit
            // address to update.
            foreach (int address in unitListBox.CheckedIndices.Cast<int>().Select(index => _addresses[index]))
            {
                MainProcess.mtNetLibrary.UnitAttributeInfo[address].UpdateUnitOperationStatus();
                // An address is recorded only after its update returns. If an update throws, the
                // addresses before it stay recorded, the cursor is not reset and DialogResult is
                // not set.
                _targetAddresses.Add(address);
            }
            Cursor.Current = Cursors.Default;
            // Setting DialogResult closes the modal dialog with OK.
            DialogResult = DialogResult.OK;
        }
    }
}
