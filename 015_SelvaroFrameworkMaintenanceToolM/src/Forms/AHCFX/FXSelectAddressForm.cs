/*
 * Each constructor preselects addresses in the shared multi-select list. The source is one column
 * of an I/O data setting, a display format's ModbusAddressList, or a single storage address.
 */
using System.Collections.Generic;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHCFX;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.AHCFX
{
    /// <summary>
    /// FX設定のアドレス(レジスタ番号・M-NETアドレス・子局アドレス・格納先アドレス)を選ぶ画面
    /// </summary>
    public class FXSelectAddressForm : MultiSelectAddressForm
    {
        /// <summary>選ぶアドレスの種類</summary>
        public enum SettingMode
        {
            RegisterNo,
            MNet,
            Modbus,
        }

        public FXSelectAddressForm() : base(true)
        {
        }

        /// <summary>I/O設定の1列(mode)のアドレスを選んだ状態で開く</summary>
        public FXSelectAddressForm(int address, SettingMode mode, FXIODataTable.Model setting) : this()
        {
            Text = mode.ToString();
            // The chosen column is copied into a new list, so changes made in the dialog leave the
            // setting's list untouched; any mode other than RegisterNo or MNet takes
            // ModbusAddressList.
            AddressList = new List<int>(mode == SettingMode.RegisterNo ? setting.RegisterNoList
                : mode == SettingMode.MNet ? setting.MNetAddressList : setting.ModbusAddressList);
        }

        /// <summary>表示形式の子局アドレスを選んだ状態で開く</summary>
        public FXSelectAddressForm(FXDisplayFormatTable.Model format) : this()
        {
            Text = SettingMode.Modbus.ToString();
            AddressList = new List<int>(format.ModbusAddressList);
        }

        /// <summary>格納先アドレス(0:未選択)を選んだ状態で開く。選べるのは addressList のアドレス</summary>
        public FXSelectAddressForm(int address, List<int> addressList) : this()
        {
            // An address not in addressList, such as 0, opens with nothing selected.
            AddressList = addressList.Contains(address) ? new List<int> { address } : new List<int>();
        }
    }
}
