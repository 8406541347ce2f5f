/*
 * Base for test-run steps that share a log, the libraries, the operation monitor and one
 * TestRunStatus. Abort sets a cancel flag and wakes any wait in runOperationMonitor, and
 * subclasses call checkAbortion at points where stopping is acceptable, turning the flag into
 * UserCancelException. runOperationMonitor starts or resumes the monitor, shows its form for a
 * timed wait, then pauses and hides it on every exit. Progress changes reach listeners through
 * OnProgress.
 */
using System;
using System.Threading;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.TestTool;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool
{
    public abstract class AbsProcessBase
    {
        protected ILogOutput m_processLog;
        protected MainteToolNetLibrary m_mtNetLibrary;
        protected TestToolLibrary m_testToolLib;
        protected OperationMonitorManager m_opeMonManager;
        protected TestRunStatus m_testStatus;

        /// <summary>
        /// Set only by Abort and read by checkAbortion, so a cancel takes effect at the next check,
        /// not at once.
        /// </summary>
        protected bool m_canceled;

        // イベント
        #region イベント
        /// <summary>
        /// 進捗情報を更新したときに呼び出すイベント。
        /// </summary>
        protected Action<TestRunStatus> OnProgress = (_) => { };

        /// <summary>
        /// 中断のチェックを行うとき、チェックの直前に呼び出すイベント。
        /// </summary>
        public Action OnAbortionChecking = () => { };
        #endregion

        /// <summary>
        /// 待機用オブジェ
        /// </summary>
        protected ManualResetEvent m_waitObj = new ManualResetEvent(false);

        /// <summary>
        /// Created signaled, and Abort blocks on it, so that wait returns at once while it stays
        /// set.
        /// </summary>
        protected ManualResetEvent m_compeledObj = new ManualResetEvent(true);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AbsProcessBase(TestToolLibrary lib, OperationMonitorManager opeMonManager, TestRunStatus status)
        {
            m_testToolLib = lib;
            m_mtNetLibrary = lib.MtNetLibrary;
            m_opeMonManager = opeMonManager;
            m_testStatus = status;
            m_processLog = LogManager.GetLogOutputInstance(LogType.TestToolCommLog);
        }

        public virtual void Abort()
        {
            m_canceled = true;
            // Setting m_waitObj cuts short the WaitOne in runOperationMonitor, so an abort does
            // not sit out the full waitSeconds.
            m_waitObj.Set();
            m_compeledObj.WaitOne();
        }

        /// <summary>
        /// 中断があればUserCancelExceptionをスローする。
        /// </summary>
        protected virtual void checkAbortion()
        {
            if (m_canceled)
            {
                throw new UserCancelException();
            }
            // The hook runs only when no cancel was seen, since the throw above comes first.
            OnAbortionChecking();
        }

        /// <summary>
        /// 運転確認を作動させる。
        /// </summary>
        protected void runOperationMonitor(OCInfo ocInfo, int waitSeconds)
        {
            try
            {
                if (!startOperationMonitor(ocInfo))
                {
                    outputLog("", ocInfo.Address, "運転確認失敗", new object[] { });
                    // Thrown without an error code, so its ErrorCode is null.
                    throw new FailureException();
                }
                checkAbortion();

                // 画面表示
                m_opeMonManager.ShowMonitorForm();

                // 待機する。
                m_waitObj.WaitOne(waitSeconds * 1000);

                // イベントのシグナル状態を非シグナル状態にする
                m_waitObj.Reset();
            }
            finally
            {
                // Runs even when the start failed or an abort was thrown, so the monitor is paused
                // and the form hidden on every exit path.
                m_opeMonManager.PauseOperationMonitor(m_opeMonManager);

                // 画面非表示
                m_opeMonManager.HideMonitorForm();
            }
            // Catches an Abort that came during the wait: waitSeconds = 10 waits up to 10000 ms,
            // Abort ends that early, and this throws UserCancelException only after the cleanup
            // above.
            checkAbortion();
        }

        /// <summary>
        /// 運転確認を起動する。
        /// </summary>
        protected bool startOperationMonitor(OCInfo ocInfo)
        {
            // The monitor is started with the unit's system unit addresses only when it is not
            // already working. Later calls resume it, since runOperationMonitor leaves it paused.
            if (!m_opeMonManager.IsMonitorWorking)
            {
                if (!m_opeMonManager.StartOperationMonitor(m_mtNetLibrary, ocInfo.SystemUnitAddresses))
                {
                    return false;
                }
            }
            else
            {
                m_opeMonManager.ResumeOperationMonitor(m_opeMonManager);
            }
            return true;
        }

        protected virtual void updateProgress(eTestProcessDetail state)
        {
            m_testStatus.CurrentProcess = state;
            OnProgress(m_testStatus);
        }

        /// <summary>
        /// Stores progress for one OC address in the given per-OC status, then raises OnProgress
        /// with the whole shared m_testStatus.
        /// </summary>
        protected virtual void updateProgress(TestRunStatus.IStatusPerOC chkStatus, int ocAddress, int progress)
        {
            chkStatus.SetOcProgress(ocAddress, progress);
            OnProgress(m_testStatus);
        }

        /// <summary>
        /// ログ出力
        /// </summary>
        /// <param name="funcName">機能名</param>
        /// <param name="address">ユニットアドレス</param>
        /// <param name="format">フォーマット文</param>
        /// <param name="param">パラメータ</param>
        protected void outputLog(string funcName, int address, string format, params object[] param)
        {
            m_processLog.OutputLog(
                string.Format("{0}\t{1}\t{2}",
                funcName,
                address,
                string.Format(format, param)));
        }
    }
}
