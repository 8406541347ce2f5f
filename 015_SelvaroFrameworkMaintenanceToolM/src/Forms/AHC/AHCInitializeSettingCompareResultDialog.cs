/*
 * Lists the differences between the unit's settings and a file as rows of tab page, item name,
 * unit value and file value, and returns Yes or No through the buttons' DialogResult.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHC;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.AHC
{
    /// <summary>
    /// 機器の設定と読み込むファイルの違いを一覧し、読み込むか(Yes)やめるか(No)を選ぶ画面
    /// </summary>
    public class AHCInitializeSettingCompareResultDialog : AbstractForm
    {
        private readonly DataGridView differenceGrid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells };

        /// <summary>違いの一覧(表示前に設定します)</summary>
        public List<AHCDifferenceModel> InfoList { get; set; }

        public AHCInitializeSettingCompareResultDialog()
        {
            var yesButton = new Button { Text = "Yes", DialogResult = DialogResult.Yes, Dock = DockStyle.Bottom };
            var noButton = new Button { Text = "No", DialogResult = DialogResult.No, Dock = DockStyle.Bottom };
            Controls.Add(differenceGrid);
            Controls.Add(yesButton);
            Controls.Add(noButton);
            // Pressing Escape presses No, so it also returns No.
            CancelButton = noButton;
            differenceGrid.Columns.Add("TabPage", "TabPage");
            differenceGrid.Columns.Add("ItemName", "ItemName");
            differenceGrid.Columns.Add("MachineValue", "MachineValue");
            differenceGrid.Columns.Add("FileValue", "FileValue");
            // Rows are filled on Shown, so InfoList must be set before the dialog is shown, and a
            // null list throws there. EnumStringAttribute.GetString turns the tab page enum into
            // text.
            Shown += (sender, e) => InfoList.ForEach(x => differenceGrid.Rows.Add(EnumStringAttribute.GetString(x.TabPage), x.ItemName, x.MachineValue, x.FileValue));
        }
    }
}
