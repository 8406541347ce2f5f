/*
 * Opens the multi-select address list with the caller's list preselected and hands the chosen
 * addresses back through a ref parameter.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.AHC
{
    /// <summary>
    /// AHCの対象アドレスを選ぶ画面(アドレス一覧から複数選択)
    /// </summary>
    public class AHCSelectAddressForm : MultiSelectAddressForm
    {
        public AHCSelectAddressForm() : base(true)
        {
        }

        /// <summary>
        /// addressList を選んだ状態で表示し、OK なら選んだアドレスを addressList と AddressList に返します。
        /// </summary>
        public DialogResult ShowSetAddressForm(IWin32Window owner, string title, bool isFlexible, ref List<int> addressList)
        {
            Text = title;
            AddressList = addressList;
            DialogResult result = ShowDialog(owner);
            if (result == DialogResult.OK)
            {
                // Only OK replaces the caller's reference; on Cancel, addressList stays as it was
                // passed in.
                addressList = AddressList;
            }
            return result;
        }
    }
}
