/*
 * Runs one monitor function for one unit. If the unit has not been searched yet, a
 * BackgroundWorker searches for it while a modal marquee wait dialog holds the UI thread, and the
 * worker's completion handler closes that dialog so Run can continue. A unit still absent after
 * the search gets a warning and nothing else. Otherwise the requested eFunctions value picks a
 * Monitor method from a table, and an Unsupported result becomes the matching message from a
 * second table. Both tables hold the same five keys, so any other eFunctions value makes the
 * dictionary indexer throw KeyNotFoundException.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Download;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.BatchAcquisition.Monitor
{
    /// <summary>
    /// 各種モニタメインフォームクラス
    /// </summary>
    internal class MonitorMain
    {
        #region フィールド
        /// <summary>
        /// メンテナンスツールネットライブラリ
        /// </summary>
        private MainteToolNetLibrary m_mtNetPackage;

        /// <summary>
        /// 処理中ダイアログ
        /// </summary>
        private WaitMonitorForm m_waitMonitorForm;

        #endregion

        #region プロパティ
        /// <summary>
        /// メンテナンスツールネットライブラリ
        /// </summary>
        private MainteToolNetLibrary m_cls_MtNetPackage
        {
            get { return m_mtNetPackage; }
            set { m_mtNetPackage = value; }
        }

        /// <summary>
        /// 処理中ダイアログ
        /// </summary>
        private WaitMonitorForm m_cls_WaitMonitorForm
        {
            get { return m_waitMonitorForm; }
            set { m_waitMonitorForm = value; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mtLib"></param>
        public MonitorMain(MainteToolNetLibrary mtLib)
        {
            this.m_cls_MtNetPackage = mtLib;
            // The wait dialog is built here with false as its argument; the completion handler
            // later closes and disposes it.
            this.m_cls_WaitMonitorForm = new WaitMonitorForm(false);
        }

        #endregion

        /// <summary>
        /// 実行
        /// </summary>
        /// <param name="targetAddress"></param>
        /// <param name="targetItem"></param>
        public void Run(int targetAddress, eFunctions targetItem)
        {
            //存在確認実行
            UnitAttribute attr = m_cls_MtNetPackage.UnitAttributeInfo[targetAddress];
            Monitor monitor = new Monitor(m_cls_MtNetPackage);
            // The search is skipped when the unit attributes already record a completed search, so
            // the flow goes straight to the monitor for that address.
            if (!attr.IsSearchCompeleted)
            {
                System.ComponentModel.BackgroundWorker worker = new System.ComponentModel.BackgroundWorker();
                worker.DoWork += Search;
                worker.RunWorkerCompleted += CheckUnitWorkerRunWorkerCompleted;
                // The worker starts before ShowDialog; DoWork runs on a background thread while
                // the modal dialog pumps messages, and RunWorkerCompleted is raised back on the UI
                // thread that started it.
                worker.RunWorkerAsync(targetAddress);
                this.m_cls_WaitMonitorForm.SetProgressBarStyle(ProgressBarStyle.Marquee);
                this.m_cls_WaitMonitorForm.SetTitle(Resources.BatchAcquisition_WaitMonitorForm_Caption_IndividualMonitor);
                // ShowDialog blocks until CheckUnitWorkerRunWorkerCompleted closes the form, so
                // the existence check below sees the finished search.
                this.m_cls_WaitMonitorForm.ShowDialog();

                // ExistsUnit is read again from the package after the search has updated it.
                if (!this.m_cls_MtNetPackage.UnitAttributeInfo[targetAddress].ExistsUnit)
                {
                    MessageBox.Show(Resources.BatchAcquisition_Monitor_Error, Resources.Message_Title, MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    return;
                }
            }

            //モニタメソッドデリケート
            Dictionary<eFunctions, Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.BatchAcquisition.Monitor.Monitor.MonitorMethod> monitorMethodDic =
                new Dictionary<eFunctions, Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.BatchAcquisition.Monitor.Monitor.MonitorMethod>
                {
                    { eFunctions.ErrorReportHistory, monitor.ErrorReportHistory },
                    { eFunctions.PreErrorData, monitor.PreErrorDataMonitor },
                    { eFunctions.CompOperationData, monitor.CompressorMonitor },
                    { eFunctions.UnitFunctionSetting, monitor.UnitFunctionSetting },
                    { eFunctions.DipSW, monitor.DipSwMonitor }
                };
            // Looks up the delegate for the requested function and calls it with the address; for
            // example, DipSW runs DipSwMonitor.
            eResult result = monitorMethodDic[targetItem](targetAddress);
            //未サポート時
            CheckMonitorMsg(targetItem,result);
        }

        /// <summary>
        /// ユニットの存在確認実行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Search(object sender, DoWorkEventArgs e)
        {
            // Copies the main thread's culture onto the worker thread so resource lookups and
            // formatting during the search match the UI.
            System.Threading.Thread.CurrentThread.CurrentCulture =
                m_cls_MtNetPackage.MainThreadCulture;
            System.Threading.Thread.CurrentThread.CurrentUICulture =
                m_cls_MtNetPackage.MainThreadCulture;

            // The address comes back boxed through the argument given to RunWorkerAsync.
            int targetAddress = (int)e.Argument;
            BatchAcquisitionCommon.SearchUnit(m_cls_MtNetPackage, targetAddress);
        }
        /// <summary>
        /// ユニットの存在確認終了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckUnitWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Closing the form returns control from ShowDialog in Run; the form is then disposed.
            m_cls_WaitMonitorForm.Close();
            m_cls_WaitMonitorForm.Dispose();
        }

        /// <summary>
        /// 個別モニタメッセージ
        /// </summary>
        /// <param name="targetItem"></param>
        /// <param name="result"></param>
        private void CheckMonitorMsg(eFunctions targetItem, eResult result)
        {
            // Any other result, including OK, shows nothing.
            if (result == eResult.Unsupported)
            {
                MessageBox.Show(GetMessage(targetItem), Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
        }

        private static string GetMessage(eFunctions targetItem)
        {
            // The table is built on every call; its keys mirror the delegate table in Run, so each
            // function has its own unsupported message.
            Dictionary<eFunctions, string> monitorSupportMsg =
                new Dictionary<eFunctions, string>
                {
                    {
                        eFunctions.ErrorReportHistory,
                        Resources.BatchAcquisition_UnsupportedMsgForMonitor_ErrorReportHistory
                    },
                    { eFunctions.PreErrorData, Resources.BatchAcquisition_UnsupportedMsgForMonitor_PreErrorData },
                    {
                        eFunctions.CompOperationData,
                        Resources.BatchAcquisition_UnsupportedMsgForMonitor_CompressorData
                    },
                    {
                        eFunctions.UnitFunctionSetting,
                        Resources.BatchAcquisition_UnsupportedMsgForMonitor_UnitFunctionSetting
                    },
                    { eFunctions.DipSW, Resources.BatchAcquisition_UnsupportedMsgForMonitor_DipSW }
                };
            return monitorSupportMsg[targetItem];
        }
    }
}
