/*
 * Defines the form's management and display mode sets and routes address-search completion into
 * one handler. Both HandleSearchCompleted overloads take the unit's address from UnitAttr and pass
 * it as AddressSearchNotifyEventArgs to addressSearchHandler_UnitSearchCompleted, whichever
 * event-args type delivered the completion. Exit only closes the form.
 */
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.TestRunSupport;
using RefrigerantCircuitDiagramLibrary;
using System;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Media.Animation;
using System.Collections.Concurrent;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    internal partial class MainForm : Form
    {
        #region DisplayMode

        /// <summary>
        /// Members have implicit values in declaration order, so inserting one in the middle shifts
        /// the value of every later member.
        /// </summary>
        private enum ManageMode
        {
            AddressSearch,
            ConnectInfo,
            DriveMonitor,
            DriveOperate,
            OptionalSetting,
            //システム内部FROMの設定操作用。
            //FMIDを設定する
            MCSetting,
            //設定(TimeSetting)
            DCSetting,
            //機種情報設定
            CDSetting,
            //コールドスタート審査書対応 start
            //連動設定
            InterlockSetting,
            //コールドスタート審査書対応 end
            //No.73　ソフト省電力設定
            SoftPowerSaveSetting,
            //No73 End

            SettingFunctionIC,
            FunctionBackup,

        }

        private enum DisplayMode
        {
            CatalogView,
            ClassicView,
            SystemDiagramView,
        }

        #endregion //DisplayMode

        /// <summary>
        /// Exit is just Close, so the form's FormClosing and FormClosed events still run and can
        /// cancel the exit or clean up.
        /// </summary>
        private void PerformExitTasks()
        {
            Close();
        }

        /// <summary>
        /// The two overloads differ only in their event-args type, TestRunMain's nested one versus
        /// the imported one; each forwards the address and nothing else.
        /// </summary>
        private void HandleSearchCompleted(object sender, TestRunMain.IndividualMonitorCompletedEventArgs e)
        {
            addressSearchHandler_UnitSearchCompleted(sender, new AddressSearchNotifyEventArgs(e.UnitAttr.Address));
        }

        private void HandleSearchCompleted(object sender, IndividualMonitorCompletedEventArgs eventArgs)
        {
            addressSearchHandler_UnitSearchCompleted(sender, new AddressSearchNotifyEventArgs(eventArgs.UnitAttr.Address));
        }

        /// <summary>
        /// アドレスサーチの完了を受けて、アドレスサーチ中の表示をクリアする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnAddressSearchClosed(object sender, EventArgs e)
        {
            // IsInitializeEnd is cleared first, so SetMSRelease already sees it as false.
            IsInitializeEnd = false;
            SetMSRelease();
        }
    }
}
