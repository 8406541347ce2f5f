/*
 * Runs unit reboot as three modal dialogs in sequence: address selection, a progress dialog that
 * fetches the unit list for those addresses, and a progress dialog that reboots the units it
 * found. The address list is replaced by each step's result before being passed on. The
 * UnitRebootLib built in the constructor is shared by both progress dialogs.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.UnitReboot;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.UnitReboot
{
    //<summary>
    //ユニットリブート画面クラス
    //</summary>
    public class UnitRebootMain
    {
        private UnitRebootLib _unitReboot;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="lib">メンテツールネットライブラリのインスタンス</param>
        public UnitRebootMain(MtNetLibrary.MainteToolNetLibrary lib)
        {
            this._unitReboot = new MtNetLibrary.UnitReboot.UnitRebootLib(lib);
        }

        /// <summary>
        /// ユニットリブート画面を起動する
        /// </summary>
        /// <returns></returns>
        public void Run()
        {
            IEnumerable<int> addresslist;

            using (MaintenanceToolNet.UnitReboot.Forms.UnitRebootForm frmUnitReboot = new MaintenanceToolNet.UnitReboot.Forms.UnitRebootForm())
            {
                // Cancelling the selection ends the run before the library is used at all.
                if (frmUnitReboot.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                addresslist = frmUnitReboot.SelectedAddressList;
                frmUnitReboot.Close();
            }

            using (MaintenanceToolNet.UnitReboot.Forms.ProgressForm frmProgress = new MaintenanceToolNet.UnitReboot.Forms.ProgressForm(this._unitReboot, MaintenanceToolNet.UnitReboot.Forms.ProgressForm.ProcList.GetUnitList, addresslist))
            {
                // Cancelling here returns without rebooting anything.
                if (frmProgress.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                // The reboot step gets the addresses this step narrowed down to, not the user's
                // original selection.
                addresslist = frmProgress.TargetUnitAdrs;
                frmProgress.Close();
            }

            using (MaintenanceToolNet.UnitReboot.Forms.ProgressForm frmRebootProgress = new MaintenanceToolNet.UnitReboot.Forms.ProgressForm(this._unitReboot, MaintenanceToolNet.UnitReboot.Forms.ProgressForm.ProcList.UnitReboot, addresslist))
            {
                // The reboot dialog's result is not checked, because nothing follows it.
                frmRebootProgress.ShowDialog();
                frmRebootProgress.Close();
            }
        }
    }
}
