/*
 * Runs a drive call on a BackgroundWorker while a modal wait dialog blocks the caller, and returns
 * once the call completes.
 */
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation
{
    internal static class ValveSettingControlCommon
    {

        /// <summary>
        /// 処理をサーバーに任せる
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="isSettingMode"></param>
        /// <param name="sendFunc"></param>
        internal static void SendInServer(IWin32Window owner, bool isSettingMode, Action<object> sendFunc)
        {
            WaitMonitorForm waitForm = new WaitMonitorForm(false);
            if (isSettingMode)
            {
                waitForm.SetMessage(Properties.Resources.SettingFunctionICForm_MsgWaitForSetting);
            }
            waitForm.SetProgressBarStyle(ProgressBarStyle.Marquee);

            BackgroundWorker worker = new BackgroundWorker();
            // sendFunc receives null and runs off the UI thread.
            worker.DoWork += (s, e) => sendFunc(null);

            // Closing the dialog ends ShowDialog below, which releases the caller.
            worker.RunWorkerCompleted += (s, e) =>
            {
                waitForm.Close();
                waitForm.Dispose();
            };

            worker.RunWorkerAsync();

            // When called from the UI thread, completion is queued back to that thread, so it
            // waits for this dialog's message loop even if the work ends first.
            waitForm.ShowDialog(owner);
        }
    }
}
