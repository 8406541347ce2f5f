/*
 * Runs a batch download of per-unit data for a set of target addresses on a BackgroundWorker,
 * shows a modal progress window while it runs, and then reports the outcome. DownloaderMain.Run
 * builds an asyncDownloader, wires its progress and completion events to a WaitMonitorForm, starts
 * the worker and shows the form until the completion handler closes it. The worker visits each
 * address, calls every selected per-unit download method for units that exist, and writes outcomes
 * into a DownloadResults dictionary that was pre-filled with None for every target. Afterwards the
 * results are sorted into headed sections with compressed address ranges, and the output folder is
 * opened if a matching file was written there. Cancelling from the form sets the worker's cancel
 * flag and pumps messages until the worker has stopped.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.ComponentModel;
using System.Text;
using System.Threading;
using System.Resources;
using System.IO;
using System.Windows.Forms;

using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Download;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Common;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.BatchAcquisition.Download
{
    /// <summary>
    /// Holds the library, behavior and application objects and passes them unchanged to a new
    /// asyncDownloader on each Run, so separate runs share no download state.
    /// </summary>
    class DownloaderMain
    {
        MainteToolNetLibrary objMtLib;      //MtNetライブラリ
        FunctionBehavior objFuncBehavior;      //機能の挙動管理クラス
        MainProcess.ApplicationInfo objAppInfo; // アプリケーション情報

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mtLib"></param>
        /// <param name="funcBehavior"></param>
        /// <param name="appInfo"></param>
        public DownloaderMain(MainteToolNetLibrary mtLib, FunctionBehavior funcBehavior, MainProcess.ApplicationInfo appInfo)
        {
            objMtLib = mtLib;
            objFuncBehavior = funcBehavior;
            objAppInfo = appInfo;
        }

        /// <summary>
        /// データダウンロードを非同期でを実行
        /// </summary>
        /// <param name="targetAddresses">ダウンロード対象機種アドレス</param>
        /// <param name="targetItems">ダウンロードする項目</param>
        /// <param name="dateTime">ダウンロード日時</param>
        public void Run(IEnumerable<int> targetAddresses, IEnumerable<eFunctions> targetItems, DateTime dateTime)
        {
            //非同期ダウンロード用クラス
            var asyncDL = new asyncDownloader(objMtLib, objFuncBehavior, objAppInfo);

            //ダウンロード中のウィンドウのセットアップ
            var waitform = new WaitMonitorForm(true);
            waitform.SetTitle(Resources.BatchAcquisition_WaitMonitorForm_Caption_DownLoad);
            waitform.SetMessage(Resources.BatchAcquisition_WaitMonitorForm_Caption_DownLoad_Label1);
            waitform.SetSubMessage(MessageManager.GetMessage(MessageManager.MessageCode.M01613));
            // A continuous bar suits the worker's reports, which are percentages from 0 to 100.
            waitform.SetProgressBarStyle(ProgressBarStyle.Continuous);
            // Cancel waits in a DoEvents loop until the worker is no longer busy, so this handler
            // returns only after the background download has ended; the Completed handler below
            // can run during that wait because DoEvents processes queued messages.
            waitform.OnNotifyUserCanceled += (sender, e) =>
                {
                    asyncDL.Cancel();
                };

            //非同期ダウンロードのイベントハンドラの登録
            asyncDL.ProgressChanged += (sender, e) =>
                   {
                        //ゲージの更新
                       waitform.SetProgress(e.ProgressPercentage);
                   };
            // The worker is started from the UI thread, so this handler runs on that thread;
            // closing the form lets ShowDialog in Run return.
            asyncDL.Completed += (sender, e) =>
                   {
                       //ダウンロード終了時処理
                       waitform.Close();                        //ダウンロード中のウィンドウを閉じる
                       // Error is checked first because reading Result after the worker threw
                       // raises an exception; a null argument makes ShowMessageAfterDownload show
                       // nothing.
                       ShowMessageAfterDownload(e.Error == null ? e.Result as DownloadResults : null);  //完了/中断メッセージを表示
                   };

            //ダウンロードを実行
            string outputPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), Resources.BatchAcquisition_DownLoad_OutputFolderName);
            // The output path is the executable's folder, then the output folder name, then a
            // subfolder named from dateTime in the resource format.
            outputPath = Path.Combine(outputPath, dateTime.ToString(Resources.BatchAcquisition_DownLoad_FolderName_DateTimeFormat));

            // The worker starts before the dialog is shown; its progress and completion events are
            // posted to the UI thread and are handled once ShowDialog runs the message loop.
            asyncDL.Run(new DownloadArgs(targetAddresses, targetItems, dateTime, outputPath) );

            //ダウンロード中のウィンドウを表示
            waitform.ShowDialog();

            //ファイル生成用のフォルダを開く(ただし、ファイルが1つでも生成されていた場合のみ)
            if (Directory.Exists(outputPath) && Directory.GetFiles(outputPath, Resources.BatchAcquisition_FileFormatForBatch_outputPath, SearchOption.AllDirectories).Any())
            {
                // Reached only when at least one file matching the resource search pattern exists
                // anywhere under the output folder, subfolders included; the folder path is passed
                // as the argument of the resource-named program.
                System.Diagnostics.Process.Start(Resources.BatchAcquisition_FilePath_OpenForFolder, outputPath);
            }
        }

        /// <summary>
        /// データダウンロード終了後に完了メッセージを表示する
        /// </summary>
        /// <param name="results"></param>
        private void ShowMessageAfterDownload(DownloadResults results)
        {
            // Null means the worker failed with an exception, and then neither the completion
            // message nor the reasons are shown.
            if(results == null){ return; }

            //完了メッセージを表示
            if (results.IsCompleted)
            {
                // IsCompleted is set only at the very end of Download; an early return on
                // cancellation leaves it false and gives the abort message instead.
                System.Windows.Forms.MessageBox.Show(Resources.BatchAcquisition_DownLoad_OK, Resources.Message_Title);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(Resources.BatchAcquisition_DownLoad_Abort, Resources.Message_Title);
            }

            //失敗理由を表示
            string msg = CreateResultMessage(results);
            // CreateResultMessage returns null when no section had entries, so the second message
            // box appears only when there is something to report.
            if (!string.IsNullOrEmpty(msg))
            {
                System.Windows.Forms.MessageBox.Show(msg, Resources.Message_Title);
            }
        }

        /// <summary>
        /// Sorts every stored result into five categories through AppendResultMessage, each with
        /// its own predicate, then joins the non-empty categories in a fixed order, each after a
        /// blank line and its heading, under one title.
        /// </summary>
        private string CreateResultMessage(DownloadResults results)
        {
            // One builder per category; each gets one line per function that matches, so a
            // function can appear in several sections if its units have mixed results.
            StringBuilder errData = new StringBuilder();
            StringBuilder notCompatible = new StringBuilder();
            StringBuilder dataCollecting = new StringBuilder();
            StringBuilder dataNothing = new StringBuilder();
            StringBuilder notExistDatas = new StringBuilder();

            foreach (var pair in results)
            {
                eFunctions func = pair.Key;
                DownloadResults.Result res = pair.Value;

                // None means no result was ever stored. This happens after an exception or a
                // cancellation, so it is reported as an error together with any NG bit.
                AppendResultMessage(errData, func, res, (result) => (result & eResult.NG) != 0 || result == eResult.None);
                AppendResultMessage(notCompatible, func, res, (result) => result == eResult.Unsupported);
                AppendResultMessage(dataCollecting, func, res, (result) => result == eResult.DataCollecting);
                AppendResultMessage(dataNothing, func, res, (result) => result == eResult.DataNothing);

                // Only the first per-unit entry is used. A missing unit gets NotExist for every
                // per-unit function, so reading more entries would repeat the same address list.
                if (res is DownloadResults.UnitResults && notExistDatas.Length == 0)
                {
                    // NotExist is only recorded for per-unit functions as UnitResults items, so
                    // missing units are read from the first such entry.
                    var items = (res as DownloadResults.UnitResults).Items.Where(x => x.Result == eResult.NotExist);
                    if (items.Any())
                    {
                        // Produces one line holding the range text for all missing addresses, for
                        // example "1～3  5".
                        notExistDatas.AppendLine(CreateMessage(items.Select(x => x.Address)));
                    }
                }
            }

            // Sections are added in the order error, unsupported, collecting, no data, missing; a
            // section is skipped when its builder is empty.
            StringBuilder builder = new StringBuilder();
            if (errData.Length > 0)
            {
                builder.AppendLine();
                builder.AppendLine(Resources.BatchAcquisition_DownLoad_Error_Data);
                builder.Append(errData.ToString());
            }
            if (notCompatible.Length > 0)
            {
                builder.AppendLine();
                builder.AppendLine(Resources.BatchAcquisition_DownLoad_NotCompatible);
                builder.Append(notCompatible.ToString());
            }
            if (dataCollecting.Length > 0)
            {
                builder.AppendLine();
                builder.AppendLine(Resources.BatchAcquisition_DownLoad_DataCollecting);
                builder.Append(dataCollecting.ToString());
            }
            if (dataNothing.Length > 0)
            {
                builder.AppendLine();
                builder.AppendLine(Resources.BatchAcquisition_DownLoad_DataNothing);
                builder.Append(dataNothing.ToString());
            }
            if (notExistDatas.Length > 0)
            {
                builder.AppendLine();
                builder.AppendLine(Resources.BatchAcquisition_DownLoad_NotExist);
                builder.Append(notExistDatas.ToString());
            }

            if (builder.Length > 0)
            {
                // The title and a line break precede the sections; null rather than an empty
                // string signals that nothing needs reporting.
                return Resources.BatchAcquisition_DownLoad_Error_Title + Environment.NewLine + builder.ToString();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// A single-item result adds just the function name when the condition holds. A per-unit
        /// result adds one line with the function name, the unit message and the range text of
        /// every address whose result matches. Example: DipSW with units 1 and 2 both matching
        /// gives the DipSW name, the unit message and the prefix followed by "1～2".
        /// </summary>
        private void AppendResultMessage(StringBuilder builder, eFunctions func, DownloadResults.Result res, Func<eResult,bool> condition)
        {
            if (res is DownloadResults.ResultItem)
            {
                if (condition((res as DownloadResults.ResultItem).Result))
                {
                    // No address is attached because a ResultItem is not tied to a unit.
                    builder.AppendLine(GetFunctionName(func));
                }
            }
            else if (res is DownloadResults.UnitResults)
            {
                // The filter is deferred, so it is evaluated once for Any and again for the
                // address list below.
                var items = (res as DownloadResults.UnitResults).Items.Where(x => condition(x.Result));
                if (items.Any())
                {
                    builder.AppendLine(
                        GetFunctionName(func)
                        + Resources.BatchAcquisition_DownLoad_Error_UnitMessage
                        + CreateMessage(items.Select(x => x.Address)));
                }
            }
        }

        /// <summary>
        /// The map is built again on each call. An eFunctions value outside these six makes the
        /// indexer throw KeyNotFoundException.
        /// </summary>
        private static string GetFunctionName(eFunctions f)
        {
            Dictionary<eFunctions, string> dict = new Dictionary<eFunctions, string>
                {
                    { eFunctions.SystemInformation, Resources.BatchAcquisition_FuncNameForDownloadMsg_SystemInfo },
                    { eFunctions.ErrorReportHistory, Resources.BatchAcquisition_FuncNameForDownloadMsg_ErrorReportHistory },
                    { eFunctions.PreErrorData, Resources.BatchAcquisition_FuncNameForDownloadMsg_PreErrorData },
                    { eFunctions.CompOperationData, Resources.BatchAcquisition_FuncNameForDownloadMsg_CompressorData },
                    { eFunctions.UnitFunctionSetting, Resources.BatchAcquisition_FuncNameForDownloadMsg_UnitFunctionSetting },
                    { eFunctions.DipSW, Resources.BatchAcquisition_FuncNameForDownloadMsg_DipSW }
                };

            return dict[f];
        }

        /// <summary>
        /// Removes duplicate addresses, sorts them and collapses consecutive runs into ranges.
        /// Example: 5,1,2,3,3,7,8 becomes 1,2,3,5,7,8 and then the groups [1,2,3], [5], [7,8],
        /// giving "1～3", "5" and "7～8" joined by two spaces after the prefix resource and three
        /// spaces.
        /// </summary>
        private string CreateMessage(IEnumerable<int> addresses)
        {
            var groups = new List<List<int>>();
            foreach (var n in addresses.Distinct().OrderBy(x => x))
            {
                // A new group starts for the first address or whenever an address is not exactly
                // one more than the last address in the current group.
                if (!groups.Any() || groups.Last().Last() + 1 != n)
                {
                    groups.Add(new List<int>());
                }
                groups.Last().Add(n);
            }

            // A group of one address is printed alone; longer groups show only their first and
            // last values.
            var txts = groups.Select(x => (x.Count() < 2
                ? x.First().ToString()
                : x.First().ToString() + "～" + x.Last().ToString()));

            return Resources.MainForm_008 + "   " + string.Join("  ", txts.ToArray());
        }

        /// <summary>
        /// 非同期ダウンロイダーダー
        /// </summary>
        private class asyncDownloader
        {
            #region メンバー
            
            /// <summary>
            /// ダウンロードを行うクラスのインスタンス
            /// </summary>
            Downloader objDl;

            /// <summary>
            /// MTNetライブラリ
            /// </summary>
            MainteToolNetLibrary objMtLib;

            /// <summary>
            /// バックグラウンド処理を行うクラスのオブジェクト
            /// </summary>
            BackgroundWorker worker;

            /// <summary>
            /// ダウンロード進捗用のイベントハンドラの定義
            /// </summary>
            public event ProgressChangedEventHandler ProgressChanged;

            /// <summary>
            /// ダウンロード完了時のイベントハンドラの定義
            /// </summary>
            public event RunWorkerCompletedEventHandler Completed;

            #endregion

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="mtLib"></param>
            /// <param name="funcBehavior"></param>
            /// <param name="appInfo"></param>
            public asyncDownloader(MainteToolNetLibrary mtLib, FunctionBehavior funcBehavior, MainProcess.ApplicationInfo appInfo)
            {
                // Kept so the worker thread can copy the main thread culture.
                objMtLib = mtLib;
                // One Downloader instance serves every address and function in this run.
                objDl = new Downloader(mtLib, funcBehavior, appInfo);
            }

            /// <summary>
            /// ダウンロード処理を始動する
            /// </summary>
            /// <param name="args">ダウンロード引数</param>
            public void Run(DownloadArgs args)
            {
                // バックグラウンド処理を行うクラスのインスタンスを生成する
                worker = new BackgroundWorker();
                // キャンセルを可能とする
                worker.WorkerSupportsCancellation = true;
                // 途中の進捗報告を可能にする
                worker.WorkerReportsProgress = true;

                // バックグラウンド処理で実行されるメソッドの登録
                worker.DoWork += new DoWorkEventHandler(worker_DoWork);

                // バックグラウンド処理の途中結果用処理
                worker.ProgressChanged += new ProgressChangedEventHandler(ProgressChanged);

                // バックグラウンド処理終了時のイベントハンドルの登録
                worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Completed);

                // バックグラウンド処理を開始する
                worker.RunWorkerAsync(args);

            }


            /// <summary>
            /// ダウンロードをキャンセルして、完了を待つ
            /// </summary>
            public void Cancel()
            {
                //バックグラウンドワーカーのCancelAsync呼び出し
                CancelAsync();

                // Polls every 500 ms until the worker stops. DoEvents lets the UI thread handle
                // the worker's queued progress and completion messages while it waits.
                while (worker.IsBusy)
                {
                    Thread.Sleep(500);
                    Application.DoEvents();
                }
            }

            /// <summary>
            /// ダウンロード処理のキャンセルを指示する
            /// </summary>
            public void CancelAsync()
            {
                // Calling this before Run has created the worker does nothing.
                if (worker == null) { return; }

                // Only sets CancellationPending; Download checks it after each unit is found and
                // after each function, so the function already in progress runs to its end.
                worker.CancelAsync();
            }


            /// <summary>
            /// バックグラウンドスレッドで動くダウンロード処理
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void worker_DoWork(object sender, DoWorkEventArgs e)
            {
                //アプリケーションのカルチャと同じにする
                Thread.CurrentThread.CurrentCulture = objMtLib.MainThreadCulture;
                // The worker thread takes the main thread culture so that resource lookups and
                // formatting inside the download match the UI.
                Thread.CurrentThread.CurrentUICulture = objMtLib.MainThreadCulture;

                // The DownloadResults object is stored even after cancellation, in which case it
                // holds partial results and IsCompleted is false.
                e.Result = Download((DownloadArgs)e.Argument);
            }

            /// <summary>
            /// ダウンロード
            /// </summary>
            /// <param name="args"></param>
            /// <returns></returns>
            private DownloadResults Download(DownloadArgs args)
            {
                // Every target function and address starts as None, so anything never reached is
                // still reported.
                var results = new DownloadResults(args.TargetItems, args.TargetAddresses);

                //進捗報告用設定
                double progressInterval = 100.0 / args.TargetAddresses.Count();
                // Each address adds 100 divided by the address count. With three addresses the
                // reports are 33, 66 and 100 after truncation to int, and Math.Min keeps floating
                // drift from passing 100.
                double progress = 0.0;

                //機能コード毎のダウンロード方法を辞書で定義
                var downloadPatterns = new Dictionary<eFunctions, Downloader.DlMethods>
                    {
                        { eFunctions.ErrorReportHistory, new Downloader.DlMethods(objDl.DownloadErrorReportHistory) },
                        { eFunctions.PreErrorData, new Downloader.DlMethods(objDl.DownloadPreErrorData) },
                        { eFunctions.CompOperationData, new Downloader.DlMethods(objDl.DownloadCompressorData) },
                        { eFunctions.UnitFunctionSetting, new Downloader.DlMethods(objDl.DownloadUnitFunctionSetting) },
                        { eFunctions.DipSW, new Downloader.DlMethods(objDl.DownloadDipSwSetting) }
                    };

                //インドア機器ループ
                foreach (int targetAddr in args.TargetAddresses)
                {
                    // Any exception skips the remaining functions for this unit only. Their
                    // entries keep the None value set in the DownloadResults constructor, and
                    // CreateResultMessage lists them under the error heading.
                    try
                    {
                        //ダウンロード対象機種情報取得
                        var unitAttr = BatchAcquisitionCommon.SearchUnit(objMtLib, targetAddr);
                        // For a missing unit, the SystemInformation entry is set to NotExist even
                        // when it is not a target; if it is a target, the OutputSystemInfo result
                        // after the loop overwrites it. Each other target function gets NotExist
                        // for this address.
                        if (!unitAttr.ExistsUnit)
                        {
                            //対象機種が見つからなかった場合
                            results.Add(eFunctions.SystemInformation, eResult.NotExist);
                            // The per-unit functions are taken from TargetItems, not from the
                            // download map, so every targeted function receives the NotExist mark.
                            foreach (var func in args.TargetItems.Where(x => x != eFunctions.SystemInformation))
                            {
                                results.Add(func, targetAddr, eResult.NotExist);
                            }

                            // continue still runs the finally block, so a missing unit advances
                            // the progress bar as well.
                            continue;
                        }

                        // A return from inside try still runs finally, so progress is reported for
                        // this unit before the partial results go back.
                        if (worker.CancellationPending) { return results; };

                        //機種ダウンロード準備完了

                        //機能ループ
                        foreach (var pattern in downloadPatterns)
                        {
                            var func = pattern.Key;
                            var downloadMethod = pattern.Value;
                            // The map holds only per-unit functions; SystemInformation is output
                            // once after every unit has been handled.
                            if (!args.IsTarget(func)) { continue; }

                            //ダウンロード実行
                            var result = downloadMethod(args, unitAttr);
                            // The result is stored under the address from the found unit's
                            // attributes, which replaces the None that the constructor put there.
                            results.Add(func, unitAttr.Address, result);

                            if (worker.CancellationPending) { return results; };
                        }//foreach target items
                    }
                    catch //どんな例外が起こっても処理を継続する
                    {
                    }
                    finally
                    {
                        progress += progressInterval;
                        // Runs for found, missing, failed and cancelled units alike, so the bar
                        // moves exactly once per address.
                        worker.ReportProgress((int)Math.Min(100.0, progress));
                    }
                }//foreach addr

                //システム情報ダウンロード
                if (args.IsTarget(eFunctions.SystemInformation))
                {
                    // Reached only when the address loop finished without cancellation.
                    var result= objDl.OutputSystemInfo(args);
                    results.Add(eFunctions.SystemInformation, result);
                }

                //コレクト完了
                results.IsCompleted = true;

                // 再度Progressメソッドを呼んでさいごのパターンを描く
                worker.ReportProgress(100);
                // 最後の状態を見せるためにちょっとだけ待つ。
                Thread.Sleep(500);

                // IsCompleted was set to true just before this, which is what selects the
                // completion message.
                return results;

            }


        }
    }

    /// <summary>
    /// フォルダダウンロード結果を表すクラス
    /// </summary>
    public class DownloadResults : Dictionary<eFunctions,DownloadResults.Result>
    {
        /// <summary>
        /// 基底クラス
        /// </summary>
        public abstract class Result
        {
        }

        /// <summary>
        /// 単独アイテムの結果格納クラス
        /// </summary>
        public class ResultItem : Result
        {
            /// <summary>
            /// 結果
            /// </summary>
            public Selvaro.Framework.MaintenanceTool.MtNetLibrary.Download.eResult Result { get; set; }
        }

        /// <summary>
        /// 機種毎アイテムの結果格納クラス
        /// </summary>
        public class UnitResults : Result
        {
            /// <summary>
            /// Items keep insertion order, and Add keeps at most one item per address.
            /// </summary>
            List<UnitResultItem> _items = new List<UnitResultItem>();
            public IEnumerable<UnitResultItem> Items { get { return _items; } }

            /// <summary>
            /// 結果を登録
            /// </summary>
            /// <param name="address"></param>
            /// <param name="result"></param>
            public void Add(int address, Selvaro.Framework.MaintenanceTool.MtNetLibrary.Download.eResult result)
            {
                // A linear search by address; an existing item is reused, so a later result
                // replaces the earlier one.
                var item = _items.FirstOrDefault(x => x.Address == address);
                if (item == null)
                {
                    item = new UnitResultItem(address);
                    _items.Add(item);
                }

                // Overwriting is how the None values from the DownloadResults constructor are
                // replaced by real results.
                item.Result = result;
            }
        }

        /// <summary>
        /// 機種毎の単独アイテムの結果格納クラス
        /// </summary>
        public class UnitResultItem
        {
            public UnitResultItem(int address)
            {
                // The address is fixed at creation; only the result can change later.
                Address = address;
            }

            public int Address { get; private set; }
            public Selvaro.Framework.MaintenanceTool.MtNetLibrary.Download.eResult Result { get; set; }
        }

        /// <summary>
        /// ダウンロードが最後まで完了したか
        /// </summary>
        private bool _isCompleted = false;
        /// <summary>
        /// False until Download reaches its end, so a cancelled or failed run reads as incomplete.
        /// </summary>
        public bool IsCompleted { get { return _isCompleted; } set { _isCompleted = value; } }

        /// <summary>
        /// Pre-fills one entry per target so that anything never reached keeps None. Example:
        /// targets SystemInformation and DipSW with addresses 1 and 2 give SystemInformation as a
        /// ResultItem holding None and DipSW as UnitResults holding 1:None and 2:None.
        /// </summary>
        public DownloadResults(IEnumerable<eFunctions> targetItems, IEnumerable<int> targetAddresses)
        {
            IsCompleted = false;

            if (targetItems.Contains(eFunctions.SystemInformation))
            {
                // SystemInformation is stored once as a ResultItem, not once per address.
                Add(eFunctions.SystemInformation, eResult.None);
            }

            foreach (var func in targetItems.Where(x => x != eFunctions.SystemInformation))
            {
                foreach (var address in targetAddresses)
                {
                    // A duplicate address in targetAddresses produces one item, because
                    // UnitResults.Add reuses the existing entry.
                    Add(func, address, eResult.None);
                }
            }
        }


        /// <summary>
        /// 機種毎の結果を登録する
        /// </summary>
        /// <param name="dlItem"></param>
        /// <param name="address"></param>
        /// <param name="result"></param>
        public void Add(eFunctions dlItem, int address, Selvaro.Framework.MaintenanceTool.MtNetLibrary.Download.eResult result)
        {
            // An entry that is missing or holds a ResultItem is replaced by an empty UnitResults,
            // which drops whatever it held before.
            if (!ContainsKey(dlItem) || !(base[dlItem] is UnitResults))
            {
                base[dlItem] = new UnitResults();
            }

            (base[dlItem] as UnitResults).Add(address, result);
        }
        
        /// <summary>
        /// 結果を登録する
        /// </summary>
        /// <param name="dlItem"></param>
        /// <param name="result"></param>
        public void Add(eFunctions dlItem, eResult result)
        {
            // In the same way, a UnitResults entry is replaced by a new ResultItem, which discards
            // its per-unit items.
            if (!ContainsKey(dlItem) || !(base[dlItem] is ResultItem))
            {
                base[dlItem] = new ResultItem();
            }

            (base[dlItem] as ResultItem).Result = result;
        }

    }
}
