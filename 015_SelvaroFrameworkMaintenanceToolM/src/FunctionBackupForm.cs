/*
 * Shows a dialog that saves or loads unit settings through a FunctionBackup object built on
 * MainProcess.mtNetLibrary. RefreshUnit runs on load and again after the change-address button
 * returns a new address. It checks support, fills the drop-down with target units and shows the
 * resolved address and name. The OK handler combines the save/load toggle with the selected entry
 * and calls one of two SendSetting overloads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// バックアップ・リストアウィンドウ
    /// </summary>
    public partial class FunctionBackupForm : Form
    {
        /// <summary>バックアップクラス</summary>
        private FunctionBackup backup;

        /// <summary>表示するアドレス</summary>
        private int address;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FunctionBackupForm(int addr)
        {
            InitializeComponent();

            this.address = addr;
            this.backup = new FunctionBackup(MainProcess.mtNetLibrary);
        }

        /// <summary>
        /// 接続室外機アドレスを取得し、バックアップ対象室外機リストを作成します。
        /// </summary>
        private bool RefreshUnit(int a)
        {
            // Both failure exits return before this.address, the drop-down or the labels change,
            // so a rejected address leaves the dialog showing the earlier unit.
            if(!this.backup.CheckIsEnableBackup(a))
            {
                MessageBox.Show(this, Resources.FunctionBackupForm_MsgNotSupported, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            List<int> list = this.backup.GetBackupTargetUnits(a);
            if(list.Count > 0)
            {
                // Only a non-empty list gets here, so the index 0 that UpdateDdlUnitAddress
                // selects is always a real unit.
                this.UpdateDdlUnitAddress(list);
            }
            else
            {
                MessageBox.Show(this, Resources.FunctionBackupForm_MsgNoSupportedConnectingUnit, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            // If the unit at a has attribute code 0x80, the shown address becomes whatever
            // GetIcToBackupOc returns, or stays a when that is null.
            this.address = a;
            //子機から呼ばれたことを想定した『相手』の処理
            if(MainProcess.mtNetLibrary.UnitAttributeInfo[a].AttributeCode == 0x80) //16進数表記
            {
                int? Oc = this.backup.GetIcToBackupOc(a);

                this.address = Oc.HasValue ? Oc.Value : a;
            }

            // The name lookup uses the resolved address, so it has to come after the swap above.
            lblAdr.Text = this.address.ToString();
            lblName.Text = MainProcess.mtNetLibrary.UnitAttributeInfo[this.address].AttributeName;

            return true;
        }

        /// <summary>
        /// バックアップ対象のアドレスのリストをコンボボックスに設定します。
        /// </summary>
        private void UpdateDdlUnitAddress(List<int> addrList)
        {
            // Clearing first keeps repeated refreshes from stacking entries; a unit 12 named X
            // reads as "X (12)".
            this.ddlUnitAddress.Items.Clear();
            List<CbxItem> items = new List<CbxItem>();
            foreach(int addr in addrList)
            {
                string str = MainProcess.mtNetLibrary.UnitAttributeInfo[addr].AttributeName;
                str = str + " (" + addr.ToString() + ")";
                items.Add(new CbxItem(addr, str));
            }
            // This last entry uses address -1; btnOk_Click sends it through the overload that
            // takes no target address.
            items.Add(new CbxItem(-1, Resources.FunctionBackupForm_CbxItemICLump));

            this.ddlUnitAddress.Items.AddRange(items.ToArray());
            // These strings must match the CbxItem property names.
            this.ddlUnitAddress.DisplayMember = "Name";
            this.ddlUnitAddress.ValueMember = "Address";
            this.ddlUnitAddress.SelectedIndex = 0;
        }

        /// <summary>
        /// FormLoad時
        /// </summary>
        private void FunctionBackup_Load(object sender, EventArgs e)
        {
            DpiSetting.ResetFontSize(this);

            // On failure the dialog closes right after the message, so it never stays open without
            // a target list.
            if(!this.RefreshUnit(this.address))
            {
                Close();
            }
        }

        /// <summary>
        /// ラジオボタン状態変更時
        /// </summary>
        private void RadioButtons_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons share this handler. Checking one unchecks the other, so it fires
            // for each; the checked one shows image 0 and the other shows image 1.
            RadioButton rb = (RadioButton)sender;
            if(rb.Checked)
            {
                rb.ImageIndex = 0;
            }
            else
            {
                rb.ImageIndex = 1;
            }
        }

        /// <summary>
        /// 室外機アドレス変更ボタン
        /// </summary>
        private void BtnChangeAdr_Click(object sender, EventArgs e)
        {
            // An unchanged address skips the refresh, and a failed refresh keeps the earlier unit.
            int nowAdr = MainteAppliCommon.CallChangeAdrForm(this.address);
            if(this.address != nowAdr)
            {
                if(this.RefreshUnit(nowAdr))
                {
                    return;
                }
            }
        }

        /// <summary>
        /// OKボタン
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            bool ret;

            bool isTx = this.rbtnSave.Checked;
            Cursor.Current = Cursors.WaitCursor;

            int ocAddress = ((CbxItem)this.ddlUnitAddress.SelectedItem).Address;

            // Any positive address takes the overload with a target. The -1 entry, or 0, takes the
            // two-argument overload.
            if(ocAddress > 0)
            {
                ret = this.backup.SendSetting(this.address, ocAddress, isTx);
            }
            else
            {
                ret = this.backup.SendSetting(this.address, isTx);
            }

            string result;
            // The message text depends on isTx: upload or download. Success shows an information
            // icon and failure an error icon.
            if(ret)
            {
                if(isTx)
                {
                    result = Resources.FunctionBackupForm_MsgUploadCompleted;
                }
                else
                {
                    result = Resources.FunctionBackupForm_MsgDownloadCompleted;
                }

                MessageBox.Show(this, result, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                if(isTx)
                {
                    result = Resources.FunctionBackupForm_MsgUploadFailed;
                }
                else
                {
                    result = Resources.FunctionBackupForm_MsgDownloadFailed;
                }

                MessageBox.Show(this, result, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // The wait cursor stays until the result message is dismissed.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// 閉じるボタン
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 子機リスト用構造体定義
        /// </summary>
        private class CbxItem
        {
            /// <summary>
            /// Pairs a unit address with its drop-down text; -1 marks the final extra entry.
            /// </summary>
            private int address;
            private string name;

            public CbxItem(int address, string name)
            {
                this.address = address;
                this.name = name;
            }

            public int Address
            {
                get
                {
                    return this.address;
                }
                set
                {
                    this.address = value;
                }
            }

            public string Name
            {
                get
                {
                    return this.name;
                }
                set
                {
                    this.name = value;
                }
            }
        }
    }
}
