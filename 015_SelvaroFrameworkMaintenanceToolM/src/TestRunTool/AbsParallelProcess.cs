/*
 * Runs a subclass's process() over and over on a BackgroundWorker thread, pausing the operation
 * monitor around each run and waiting cycleSec seconds between runs. Start hands cycleSec to the
 * worker. Stop requests cancellation and blocks on m_backgrountEndEvt, which the worker resets on
 * entry and sets on exit. Exceptions from process() are logged and the loop goes on.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.ComponentModel;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.TestTool;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool
{
    public abstract class AbsParallelProcess
    {
        // ログメッセージ出力用オブジェクト
        protected ILogOutput m_processLog;
        // テスト運転ツールライブラリ
        protected Selvaro.Framework.MaintenanceTool.MtNetLibrary.TestTool.TestToolLibrary m_testToolLib;
        // 運転確認画面監視インスタンス
        protected OperationMonitorManager m_operationMonitorManager;
        // バックグラウンドコントローラのインスタンス
        protected BackgroundWorker m_bgw;
        // バックグラウンド処理完了確認用オブジェクト
        protected ManualResetEvent m_backgrountEndEvt;

        /// <summary>
        /// メインの処理を行う関数（純粋仮想関数）
        /// 各プロセス側で定義参考
        /// </summary>
        protected abstract void process();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="lib">テスト運転ツールライブラリ</param>
        /// <param name="opeMonMng">運転確認画面監視インスタンス</param>
        public AbsParallelProcess(TestToolLibrary lib, OperationMonitorManager opeMonMng)
        {
            m_processLog = LogManager.GetLogOutputInstance(LogType.TestToolCommLog);

            m_testToolLib = lib;
            m_operationMonitorManager = opeMonMng;
            m_bgw = new BackgroundWorker();
            m_bgw.WorkerSupportsCancellation = true;
            m_bgw.DoWork += m_bgw_DoWork;
            // Created signaled, so Stop called before any Start, or after the worker has finished,
            // returns without waiting.
            m_backgrountEndEvt = new ManualResetEvent(true);
        }

        #region パブリック関数
        /// <summary>
        /// バックグラウンド処理の起動を行う。
        /// </summary>
        protected virtual void Start(int cycleSec)
        {
            // RunWorkerAsync throws InvalidOperationException while the worker is busy, so a
            // second Start needs a completed Stop first.
            m_bgw.RunWorkerAsync(cycleSec);
        }

        /// <summary>
        /// バックグラウンド処理の停止を行う。
        /// </summary>
        protected virtual void Stop()
        {
            if (m_bgw.IsBusy)
            {
                m_bgw.CancelAsync();
            }

            // 完了を待つ
            m_backgrountEndEvt.WaitOne(60000);
        }
        #endregion

        #region プロテクテッド関数
        /// <summary>
        /// バックグラウンド処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        protected virtual void m_bgw_DoWork(object sender, DoWorkEventArgs e)
        {
            int cycleSec = (int)e.Argument;
            Stopwatch sw = new Stopwatch();
            try
            {
                // Cleared for this run; the outer finally sets it again however the loop ends,
                // including the early return on cancel.
                m_backgrountEndEvt.Reset();

                while (!m_bgw.CancellationPending)
                {
                    // Pause and Resume both pass this instance, and Resume sits in finally so the
                    // monitor is resumed even when process() throws.
                    try
                    {
                        // 運転確認中にしておく
                        m_operationMonitorManager.PauseOperationMonitor(this);

                        // メイン処理
                        process();
                    }
                    catch (Exception ex)
                    {
                        // 例外が発生してもなかったことにする
                        m_processLog.OutputLog(ex.ToString());
                    }
                    finally
                    {
                        // 運転確認実行を再開
                        m_operationMonitorManager.ResumeOperationMonitor(this);
                    }

                    sw.Reset();
                    sw.Start();
                    // Polls every 100 ms so a cancel is seen within about 100 ms; cycleSec = 5
                    // gives about 50 checks, and cycleSec of 0 or less skips the wait entirely.
                    while (sw.Elapsed.TotalSeconds < cycleSec)
                    {
                        Thread.Sleep(100);
                        if (m_bgw.CancellationPending)
                        {
                            // Returning leaves through the outer finally, which signals the event
                            // Stop is waiting on.
                            return;
                        }
                    }
                }
            }
            finally
            {
                m_backgrountEndEvt.Set();
            }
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
            // Writes one tab-separated line: funcName "Init", address 3, format "{0} ok" and param
            // "A" log "Init\t3\tA ok". string.Format throws FormatException if format refers to
            // more params than are passed.
            m_processLog.OutputLog(
                string.Format("{0}\t{1}\t{2}",
                funcName,
                address,
                string.Format(format, param)));
        }
        #endregion
    }
}
