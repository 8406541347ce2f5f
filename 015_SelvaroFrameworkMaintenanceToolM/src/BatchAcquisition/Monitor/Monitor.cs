/*
 * Opens one per-unit maintenance dialog for the unit at a given address. Each public method
 * matches the MonitorMethod signature, so a caller can pick one by key and call it the same way.
 * The error-history and pre-error monitors first check the unit's enable flags and return
 * Unsupported, without building any form, when the unit lacks the feature; the other three always
 * return OK. Every form is created in a using block, so it is disposed once its dialog or main
 * routine returns. The library passed to the constructor supplies the unit attribute table indexed
 * by address.
 */
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.ErrorReportHistory;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OptionalConfiguration;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Download;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.BatchAcquisition.Monitor
{
    /// <summary>
    /// モニタメソッド委譲先
    /// </summary>
    internal class Monitor
    {
        /// <summary>
        /// Holds the library given to the constructor; it is only read through m_cls_MtNetPackage.
        /// </summary>
        private MainteToolNetLibrary m_mtNetPackage;

        #region プロパティ

        /// <summary>
        /// メンテナンスツールネットライブラリ
        /// </summary>
        private MainteToolNetLibrary m_cls_MtNetPackage
        {
            get { return m_mtNetPackage; }
            set { m_mtNetPackage = value; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mtNetPackage"></param>
        public Monitor(MainteToolNetLibrary mtNetPackage)
        {
            m_cls_MtNetPackage = mtNetPackage;
        }
        #endregion

        #region モニタメソッド委譲用デリゲート

        /// <summary>
        /// モニタメソッドデリケート
        /// </summary>
        /// <param name="targetAddress"></param>
        public delegate eResult MonitorMethod(int targetAddress);
        #endregion

        /// <summary>
        /// エラー検知点モニタ
        /// </summary>
        /// <param name="targetAddress"></param>
        /// <returns></returns>
        public eResult PreErrorDataMonitor(int targetAddress)
        {
            // The address indexes UnitAttributeInfo directly, so it must be a valid key there; an
            // unsupported unit returns before any form is built, leaving the caller to show the
            // message.
            if (!m_cls_MtNetPackage.UnitAttributeInfo[targetAddress].IUnitEnables.CanPreErrorMonitor())
            {
                return eResult.Unsupported;
            }
            using (PreErrorDataMonitorForm batchMonitor = new PreErrorDataMonitorForm(targetAddress))
            {
                // ShowDialog blocks until the user closes the form, so OK is returned only after
                // the monitor has ended.
                batchMonitor.ShowDialog();
            }
            return eResult.OK;
        }

        /// <summary>
        /// エラー履歴モニタ
        /// </summary>
        /// <param name="targetAddress"></param>
        /// <returns></returns>
        public eResult ErrorReportHistory(int targetAddress)
        {
            if (!m_cls_MtNetPackage.UnitAttributeInfo[targetAddress].IUnitEnables.CanErrorHistory())
            {
                return eResult.Unsupported;
            }
            using (ErrorReportHistoryForm main = new ErrorReportHistoryForm(targetAddress))
            {
                main.ShowDialog();
            }
            return eResult.OK;
        }

        /// <summary>
        /// ユニット機能設定
        /// </summary>
        /// <param name="targetAddress"></param>
        /// <returns></returns>
        public eResult UnitFunctionSetting(int targetAddress)
        {
            // There is no capability check here, so this path never yields Unsupported; the form
            // runs SetUnitFunctionMain rather than being shown by this method.
            using (OptionalConfigurationForm main = new OptionalConfigurationForm(targetAddress))
            {
                main.SetUnitFunctionMain();
            }
            return eResult.OK;
        }

        /// <summary>
        /// DipSW設定
        /// </summary>
        /// <param name="targetAddress"></param>
        /// <returns></returns>
        public eResult DipSwMonitor(int targetAddress)
        {
            using (OptionalConfigurationForm main = new OptionalConfigurationForm(targetAddress))
            {
                main.MonitorDipSwMain();
            }
            return eResult.OK;
        }

        /// <summary>
        /// コンプレッサ
        /// </summary>
        /// <param name="targetAddress"></param>
        /// <returns></returns>
        public eResult CompressorMonitor(int targetAddress)
        {
            // The compressor form is given a monitor library that CompMonitor picks from the
            // package and this unit's attributes, not the address itself.
            using (CompMonitorCommentForm main = new CompMonitorCommentForm(CompMonitor.GetMonitorLibrary(m_cls_MtNetPackage, m_cls_MtNetPackage.UnitAttributeInfo[targetAddress])))
            {
                // TargetAddress takes an array; here it holds only the one unit.
                main.TargetAddress = new int[] { targetAddress };
                main.ShowDialog();
            }
            return eResult.OK;
        }
    }
}
