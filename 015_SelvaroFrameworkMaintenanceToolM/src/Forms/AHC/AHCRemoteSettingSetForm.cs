/*
 * Lets the user tick which rows of a remote I/O function table go into the I/O data settings. The
 * caller sets IODataSettingList, shows the dialog and, on OK, reads back the rebuilt list. The
 * flexible subclass swaps in FlexibleRemoteIOTable and assigns I/O numbers to new entries.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHC.AHCRemoteIOSettingTable;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.AHC
{
    /// <summary>
    /// I/Oデータベース設定(標準配置): 表の機能からI/Oデータに入れるものを選ぶ画面
    /// </summary>
    public class AHCRemoteSettingSetForm : AbstractForm
    {
        private readonly CheckedListBox settingListBox = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };

        /// <summary>I/Oデータ設定(表示前に設定し、OK後に選んだ結果を読みます)</summary>
        public List<RemoteIOTableModel> IODataSettingList { get; set; }

        /// <summary>選べる機能の表</summary>
        protected virtual List<RemoteIOTableModel> Table => RemoteIOTable;

        public AHCRemoteSettingSetForm()
        {
            var okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            var cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            Controls.Add(settingListBox);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            // Item i of the list box is row i of Table, and the OK handler relies on that; a row
            // starts checked when a setting with the same KeyNo exists.
            Shown += (sender, e) => Table.ForEach(x => settingListBox.Items.Add(x.Name, IODataSettingList.Exists(y => y.KeyNo == x.KeyNo)));
            // The list is rebuilt in table order: checked rows keep their existing setting, newly
            // checked rows come from CreateSetting, and unchecked rows drop out. With table keys
            // A, B, C, an existing list of [B], and A and B ticked, the result is [new A, existing
            // B].
            okButton.Click += (sender, e) => IODataSettingList = settingListBox.CheckedIndices.Cast<int>().Select(i => IODataSettingList.Find(y => y.KeyNo == Table[i].KeyNo) ?? CreateSetting(Table[i])).ToList();
        }

        /// <summary>新しく選んだ機能の設定(I/O番号は表のまま)</summary>
        protected virtual RemoteIOTableModel CreateSetting(RemoteIOTableModel tableRow)
        {
            RemoteIOTableModel setting = MntCommon.DeepCopy(tableRow);
            setting.SettingCount = 1;
            setting.IsChanged = true;
            return setting;
        }
    }

    /// <summary>
    /// I/Oデータベース設定(自由配置): 選んだ機能は使えるI/O番号のうち空いている最初の番号に入ります。
    /// </summary>
    public class AHCRemoteSettingFlexibleSetForm : AHCRemoteSettingSetForm
    {
        protected override List<RemoteIOTableModel> Table => FlexibleRemoteIOTable;

        protected override RemoteIOTableModel CreateSetting(RemoteIOTableModel tableRow)
        {
            RemoteIOTableModel setting = base.CreateSetting(tableRow);
            // Picks the lowest number from 1 to 100 that the setting accepts and that no entry in
            // IODataSettingList uses; FirstOrDefault yields 0 when none fits.
            setting.IONo = Enumerable.Range(1, 100).FirstOrDefault(no => setting.IsUseAvailableIONo(no) && !IODataSettingList.Exists(y => y.IONo == no));
            return setting;
        }
    }
}
