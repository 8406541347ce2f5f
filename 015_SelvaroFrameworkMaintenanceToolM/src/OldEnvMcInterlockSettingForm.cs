/*
 * Edits and sends the interlock setting of one old environment measurement unit. The constructor
 * fills the item list from the checked items in ItemState and takes the current item, mode and two
 * levels' values from what the manager has already read. It builds a 5-column table: the item and
 * mode fill the first row, and each level's five boxes fill one row each. Send reads the controls
 * back into two 5-value arrays and passes them, with the address, item and mode, to the manager.
 * It then reports success or failure in a message box.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 旧環境計測MCのインターロック設定画面。表示項目のうち選んだ項目、連動モード(0から4)、
    /// 段階1と2の値と差(差上昇/下降)と単位コードを、読み出した設定から編集して送ります。
    /// </summary>
    public class OldEnvMcInterlockSettingForm : Form
    {
        /// <summary>分類設定画面のチェック状態(項目1から9)</summary>
        public class ItemState
        {
            public bool StateTemperature { get; set; }
            public bool StateHumidity { get; set; }
            public bool StateFanSpeed { get; set; }
            public bool StateGeneralA { get; set; }
            public bool StateCO2 { get; set; }
            public bool StateGeneralV { get; set; }
            public bool StateAbnormalFanSpeed { get; set; }
            public bool StateHumanBody { get; set; }
            public bool StateRefrigerantLeak { get; set; }
            public bool StateGeneralInput { get; set; }

            /// <summary>チェックのある項目番号(項目4はGAかCO2)</summary>
            public IEnumerable<int> EnabledItems()
            {
                // The array has nine entries for ten flags, because item 4 is true when either
                // GeneralA or CO2 is checked. StateGeneralInput is item 9.
                bool[] states = { StateTemperature, StateHumidity, StateFanSpeed, StateGeneralA || StateCO2, StateGeneralV, StateAbnormalFanSpeed, StateHumanBody, StateRefrigerantLeak, StateGeneralInput };
                // The flags are copied into the array when this method is called, so the sequence
                // shows that moment's state. For example, if only Humidity and CO2 are checked,
                // the result is 2, 4.
                return Enumerable.Range(1, states.Length).Where(itemNo => states[itemNo - 1]);
            }
        }

        private readonly int address;
        private readonly OldEnvMcManage manage;
        private readonly ComboBox item = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox mode = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        /// <summary>
        /// The first index is the level (0 for level 1, 1 for level 2). The second index is the
        /// field, 0 to 4.
        /// </summary>
        private readonly NumericUpDown[,] levels = new NumericUpDown[2, 5];

        /// <param name="address">旧環境計測MCのアドレス</param>
        /// <param name="manage">インターロック設定を読み出した旧環境計測MCの管理</param>
        /// <param name="state">分類設定画面のチェック状態</param>
        public OldEnvMcInterlockSettingForm(int address, OldEnvMcManage manage, ItemState state)
        {
            this.address = address;
            this.manage = manage;
            Text = nameof(OldEnvMcInterlockSettingForm);
            ClientSize = new Size(420, 200);
            // The items are boxed ints, so the SelectedItem lookup on the next line matches by int
            // value.
            item.Items.AddRange(state.EnabledItems().Cast<object>().ToArray());
            // If the unit's current item number is not among the checked items, nothing is
            // selected, and Send does nothing until the user picks an item.
            item.SelectedItem = state.EnabledItems().Contains(manage.GetInterlockMonResult().ChNo) ? manage.GetInterlockMonResult().ChNo : null;
            mode.Items.AddRange(new object[] { 0, 1, 2, 3, 4 });
            // A mode of 0 to 4 selects the entry with that number. A value of 5 or more falls back
            // to 0.
            mode.SelectedIndex = (int)manage.GetInterlockMonResult().InterlockMode < mode.Items.Count ? (int)manage.GetInterlockMonResult().InterlockMode : 0;
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 5 };
            table.Controls.Add(item);
            table.Controls.Add(mode);
            // Spanning the remaining four columns ends the first row, so each level's five boxes
            // start a new row.
            table.SetColumnSpan(mode, 4);
            for (int level = 0; level < 2; level++)
            {
                // The returned array needs at least five entries, in field order.
                int[] values = manage.GetInterlockLevel(level + 1);
                for (int field = 0; field < 5; field++)
                {
                    // Field 4 allows 0 to 15 and the others allow 0 to 65535. Setting Value
                    // outside 0..Maximum throws ArgumentOutOfRangeException, so a read value
                    // outside these ranges stops construction.
                    levels[level, field] = new NumericUpDown { Maximum = field == 4 ? 0xF : 0xFFFF, Value = values[field], Width = 70 };
                    table.Controls.Add(levels[level, field]);
                }
            }
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            Button close = new Button { Text = "Close" };
            Button send = new Button { Text = "Send" };
            close.Click += (s, e) => Close();
            send.Click += (s, e) => Send();
            // With right-to-left flow, Close sits at the right edge and Send sits just left of it.
            buttons.Controls.AddRange(new Control[] { close, send });
            Controls.Add(table);
            Controls.Add(buttons);
        }

        /// <summary>選んだ項目のインターロックを送ります(項目を選んでいなければ送りません)。</summary>
        private void Send()
        {
            if (item.SelectedItem == null)
            {
                return;
            }
            // values[0] holds level 1 and values[1] holds level 2, each as five ints in field
            // order.
            int[][] values = Enumerable.Range(0, 2).Select(level => Enumerable.Range(0, 5).Select(field => (int)levels[level, field].Value).ToArray()).ToArray();
            Cursor.Current = Cursors.WaitCursor;
            // SelectedIndex equals the mode number because the mode items are 0 to 4 in order. The
            // item is unboxed from the selected int.
            bool result = manage.SendInterlockSetting(address, (int)item.SelectedItem, mode.SelectedIndex, values[0], values[1]);
            Cursor.Current = Cursors.Default;
            MessageBox.Show(this, result ? Resources.Message_SendSettingSuccess : Resources.Message_SendSettingFailed, Resources.Message_Title, MessageBoxButtons.OK,
                result ? MessageBoxIcon.Information : MessageBoxIcon.Exclamation);
        }
    }
}
