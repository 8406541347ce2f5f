/*
 * Appends compressor operating-time and start-count data to existing TSV report files for each
 * outdoor unit, running the work on a background thread behind a modal wait dialog. The public
 * OutputTsv materializes the input, shows the dialog and starts the worker from the dialog's Load
 * event. The worker calls the private overload, which pauses the monitor, reads each unit's
 * compressor data and passes it to the monitor parent for appending. That overload disposes the
 * dialog in its finally block, which ends ShowDialog, and worker exceptions are rethrown on the
 * calling thread.
 */
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
    /// <summary>
    /// 追加レポートデータ出力処理を行います。
    /// </summary>
    internal class AdditionalReportDataOutputProcedure
    {
        private readonly IMonitorMain monMain;
        /// <summary>
        /// Shared between the two overloads: created by the public OutputTsv before the worker
        /// starts, and disposed by the worker through Invoke.
        /// </summary>
        private WaitMonitorForm waitMonitorForm;

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        /// <param name="monMain">モニター親</param>
        public AdditionalReportDataOutputProcedure(IMonitorMain monMain)
        {
            this.monMain = monMain;
        }

        /// <summary>
        /// TSVを出力します。
        /// </summary>
        /// <param name="ocInfos"></param>
        /// <param name="saveFolder"></param>
        public void OutputTsv(IEnumerable<ReportDataOutputForm.ReportDataOCInfo> ocInfos, string saveFolder)
        {
            // Reuses the array when the caller passed one, so the sequence is enumerated only
            // once. The array also implements IList, which makes the call inside DoWork bind to
            // the private overload rather than to this one.
            var ocInfosArray = ocInfos as ReportDataOutputForm.ReportDataOCInfo[] ?? ocInfos.ToArray();
            // Empty input returns before any dialog is shown.
            if (!ocInfosArray.Any())
                return;

            // プログレスバーを表示して、転送が終わったら閉じる
            this.waitMonitorForm = new WaitMonitorForm(false);
            this.waitMonitorForm.SetProgressBarStyle(ProgressBarStyle.Marquee);
            
            // The initial text shows the first unit's address and "1 / N"; with three units, the
            // address followed by "1 / 3".
            var infoText = string.Format("{0}\n{1} / {2}",
                ocInfosArray.First().Address,
                1,
                ocInfosArray.Count());

            this.waitMonitorForm.SetMessage(infoText);

            var bgw = new BackgroundWorker();
            Exception workerError = null;
            // Set in the worker's finally, so the caller can wait for the worker to finish even
            // though the dialog closes from inside it.
            var workerDone = new ManualResetEvent(false);
            bgw.DoWork += (sender, e) =>
            {
                try
                {
                    OutputTsv(ocInfosArray, saveFolder);
                }
                catch (Exception ex)
                {
                    workerError = ex;
                }
                finally
                {
                    workerDone.Set();
                }
            };
            // Starting in Load means the dialog handle already exists when the worker calls Invoke
            // on it.
            this.waitMonitorForm.Load += (sender, e) => bgw.RunWorkerAsync();
            // Blocks until the worker disposes the dialog in the private overload's finally block.
            this.waitMonitorForm.ShowDialog();
            // Covers the gap between the dialog closing and the worker's finally setting the
            // event, so workerError is final when it is read.
            workerDone.WaitOne();
            workerDone.Dispose();
            // Capture and Throw rethrow on this thread while keeping the worker's original stack
            // trace.
            if (workerError != null)
                ExceptionDispatchInfo.Capture(workerError).Throw();
        }

        /// <summary>
        /// 引数で渡された空気調和機分のTSV保存用追加データを出力します。
        /// </summary>
        private void OutputTsv(IList<ReportDataOutputForm.ReportDataOCInfo> ocInfos, string saveFolder)
        {
            CompTotalTime tt = default(CompTotalTime);
            CompTotalCount tc = default(CompTotalCount);
            try
            {
                var mainteToolNetLibrary = MainProcess.mtNetLibrary;

                // 圧縮機台数取得用
                var cm = new CompMonitor(mainteToolNetLibrary);

                // モニターを停止する
                using (var pausedEvt = new ManualResetEvent(false))
                {
                    // The callback sets the event once the monitor reports it has paused. Waiting
                    // here keeps the compressor reads below from running alongside monitoring.
                    this.monMain.MonitorLib.PauseMonitor((sender, e) => pausedEvt.Set());
                    pausedEvt.WaitOne();

                    foreach (var oc in ocInfos)
                    {
                        var dspadr = oc.Address;
                        // The zero-based position drives the "n / total" counter, so the second
                        // entry shows "2 / N".
                        var dspidx = ocInfos.IndexOf(oc);
                        // Controls belong to the UI thread, so the worker updates the message
                        // through Invoke.
                        this.waitMonitorForm.Invoke(new MethodInvoker(() =>
                        {
                            this.waitMonitorForm.SetMessage(string.Format("{0}\n{1} / {2}",
                                dspadr,
                                dspidx + 1,
                                ocInfos.Count()));
                            this.waitMonitorForm.Refresh();
                        }));

                        // 前回アクセス時刻が0のままの場合は出力しない
                        if (string.IsNullOrEmpty(oc.LastModified))
                            continue;

                        // Only existing report files are extended; an entry whose TSV is absent is
                        // skipped.
                        var tsvPath = Path.Combine(oc.GetDirectoryPath(saveFolder, mainteToolNetLibrary.UnitAttributeInfo[oc.Address]), oc.GetFileName());
                        if (!File.Exists(tsvPath))
                            continue;

                        // 室内機も確認する
                        var unitAddressList = new List<int> { oc.Address };
                        // The outdoor unit itself comes first, followed by the connected units
                        // whose attribute code is 155.
                        unitAddressList.AddRange(mainteToolNetLibrary.UnitAttributeInfo[oc.Address].ConnectInfo.UnitList
                            .Where(u => u.AttributeCode == 155)
                            .Select(u => u.Address));

                        var tsvAddInfo = new TsvAdditionalInfo();

                        foreach (var unitAddress in unitAddressList)
                        {
                            // Each call overwrites tt and tc with the current unit's values before
                            // they go into the Unit entry.
                            cm.CompressorOperatingDataMonitor(unitAddress, out tt);
                            cm.CompressorStartupNumberMonitor(unitAddress, out tc);

                            // Comp3だけMnet 7にならないと取得できない
                            tc.Comp3 = null;

                            // 追加レポートデータに追加
                            tsvAddInfo.KeitoUnits.Add(new TsvAdditionalInfo.Unit
                            {
                                Address = unitAddress,
                                TotalTime = tt,
                                TotalCount = tc
                            });
                        }

                        // 上に記録した追加レポートデータをTSVに書き込む
                        this.monMain.AppendAdditionalReportData(mainteToolNetLibrary, this.monMain.MonitorLib.RequestID, tsvPath, tsvAddInfo);
                    }
                }
            }
            finally
            {
                // Runs even when a read throws, so monitoring restarts and the dialog is disposed,
                // which releases ShowDialog in the public overload.
                this.monMain.MonitorLib.ResumeMonitor();
                this.waitMonitorForm.Invoke(new MethodInvoker(this.waitMonitorForm.Dispose));
            }
        }
    }
}
