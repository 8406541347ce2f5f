using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Constants;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.DriveMonitorUsageHelper;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.DriveOperateUsageHelper;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveMonitorB;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.TestRunSupport;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.UnitConstants;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.DriveMonitor_UnitInfoView;
using PowerSaving.Shared;
using RefrigerantCircuitDiagramLibrary;
using RefrigerantCircuitDiagramLibrary.Properties;
using System;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Media.Animation;
using PopDriver;
using UnitGroupInfo;
using MtNetLibrary.Extensions.ExceptionExtension;
using MtNetLibrary.Extensions.StringExtension;
using System.Collections.Concurrent;
using MtNetLibrary.Log.EntityClass;
using LogManager;
using LogManager.EntityClass.OperationLog;
using MtNetLibrary.Log;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    internal partial class MainForm : Form
    {
        #region DisplayMode

        /// <summary>
        /// Each member's underlying integer follows its position, so inserting a member shifts the
        /// value of every later one.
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

        /// <summary>
        /// Member order fixes the underlying values, as in ManageMode.
        /// </summary>
        private enum DisplayMode
        {
            CatalogView,
            ClassicView,
            SystemDiagramView,
        }

        #endregion //DisplayMode

        /// <summary>
        /// Close raises FormClosing, so a handler there can still cancel the exit.
        /// </summary>
        private void PerformExitTasks()
        {
            Close();
        }

        /// <summary>
        /// This overload and the next take different completion argument types, but both pass only
        /// the unit address, so completions from either source share one handler.
        /// </summary>
        private void HandleSearchCompleted(object sender, TestRunMain.IndividualMonitorCompletedEventArgs e)
        {
            OnInvidualMonitorCompleted(sender, new AddressSearchNotifyEventArgs(e.UnitAttr.Address));
        }

        private void HandleSearchCompleted(object sender, IndividualMonitorCompletedEventArgs eventArgs)
        {
            OnInvidualMonitorCompleted(sender, new AddressSearchNotifyEventArgs(eventArgs.UnitAttr.Address));
        }

        /// <summary>
        /// アドレスサーチの完了を受けて、アドレスサーチ中の表示をクリアする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnAddressSearchClosed(object sender, EventArgs e)
        {
            // hjk is cleared first, so ClearAddressSearchingView already sees it as false.
            hjk = false;
            ClearAddressSearchingView();
        }
    }
}
