/*
 * Runs the upload stage for a selected property. A list dialog raises upload requests for the
 * chosen request IDs. Each request must pass three checks (address mismatch, cycle count,
 * unsupported data). A background worker then posts one maintenance record per unit address while
 * a progress dialog shows the outcome. The nested worker reports back only through events, which
 * the private Start wires to the progress form before starting it; failures go through
 * giveErrorInfo, which either marks the form failed or aborts it with an ExitException that is
 * rethrown after the dialog closes.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.ValteFen;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.ValteFen.API;
using API = Selvaro.Framework.MaintenanceTool.MtNetLibrary.ValteFen.API;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.ValteFen
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using Forms;
    using System.Text;
    using System.Linq;
    using System.Collections.Generic;
    using System.Net;

    internal class upload
    {
        /// <summary>
        /// Start always returns Cancel; the enum has no other member.
        /// </summary>
        public enum eResult
        {
            Cancel
        }

        public static eResult Start(ValteFenLibrary mfLib, ref Form currentForm, string userId, SystemInfo sysInfo)
        {
            using (var form = new OperationDataListForm())
            {
                // Each upload request from the list dialog runs the whole check-and-upload
                // sequence inside the handler, so the list dialog stays open behind the modal
                // progress dialog and can raise further requests afterwards.
                form.OnUploadRequest += ids => upload.Start(mfLib, userId, sysInfo, ids);

                // Publishing the dialog through the ref parameter gives the owner a UI-thread
                // target for login prompts raised while this dialog is open.
                currentForm = form;

                form.ShowDialog();

                // An Abort result becomes a rethrow of the dialog's Exception, so an exit request
                // raised inside the dialog reaches the caller; the using block still disposes the
                // form.
                if (form.DialogResult == DialogResult.Abort) throw form.Exception;

                return eResult.Cancel;
            }
        }

        private static void Start(ValteFenLibrary mfLib, string userId, SystemInfo sysInfo, IEnumerable<string> requestIDs)
        {
            // Each check returns true when the upload must not go ahead; they run in this order,
            // and the first one that stops shows its own message box, so later checks are skipped.
            if (checkNotExsistMtAddress(mfLib, sysInfo, requestIDs))
                return;

            if (checkNoData(mfLib, requestIDs))
                return;

            if (checkNoData2(mfLib, requestIDs))
                return;

            var form = new UploadingForm();
            var acyUploader = new acyncUploader(mfLib);

            try
            {
                // Handlers are attached before StartUploadAcync so no event raised by the worker
                // is missed; all of them fire on the worker thread, not the UI thread.
                acyUploader.OnProgress += (p, m) => form.UpdateProgressBar(p, m);
                acyUploader.OnUploadComplete += form.ShowCompleted;
                acyUploader.OnUploadError += info =>
                {
                    // Error handling shows message boxes and can abort the form, so it is
                    // marshalled onto the form's UI thread with Invoke, which blocks the worker
                    // until it returns.
                    form.Invoke(new MethodInvoker(() => { giveErrorInfo(info, form); }));
                };
                acyUploader.OnCancel += form.ShowCanceled;

                acyUploader.StartUploadAcync(userId, sysInfo, requestIDs);

                form.OnCancelRequest += acyUploader.Cancel;
                form.ShowDialog();

                // Abort is reached through giveErrorInfo on an ExitException; rethrowing hands
                // that exception to whoever raised the upload request.
                if (form.DialogResult == DialogResult.Abort) throw form.Exception;
            }
            finally
            {
                if (form != null) form.Dispose();
            }
        }

        // 自分の後ろも切る
        private static void giveErrorInfo(acyncUploader.uploadErrorInfo info, UploadingForm form)
        {
            // The ExitException case aborts the form at once. Otherwise the HTTP status is checked
            // first, then the inner exception, then the API result code, and every other outcome
            // ends in the failed state. When CheckHttpStatus or CheckCommException returns false,
            // this method adds no message of its own.
            try
            {
                // ExitException
                if (info.InnerException is ExitException)
                {
                    form.Abort(info.InnerException);
                    return;
                }

                // HTTPのstatusがあるならまずそれを
                if (info.HttpStatus == null || common.CheckHttpStatus(info.HttpStatus.Value))
                {
                    // Innerに通信エラーがとびこんでいたら
                    if (common.CheckCommException(info.InnerException, Message.LOG_UPLOAD_REQ))
                    {
                        // Result is set only when the server answered OK with a non-success code,
                        // so failures carrying just an HTTP status or just an exception skip the
                        // switch.
                        if (info.Result != null)
                        {
                            // A missing property ID gets a dedicated message; every other result
                            // code falls to the generic unknown-error text.
                            switch (info.Result)
                            {
                                // 物件が存在しない
                                case Selvaro.Framework.MaintenanceTool.MtNetLibrary.ValteFen.API.eAPIResult.notExistPropertyId:
                                    common.MsgAndLog(Message.ERR_UPLOAD_NOTIDPROPERTY, "");
                                    break;
                                default:
                                    common.MsgAndLog(common.GetUnknownErrorMessage(Message.LOG_UPLOAD_REQ), "");
                                    break;
                            }

                        }
                    }
                }

                form.ShowFailed();
            }
            catch (ExitException e)
            {
                // An ExitException thrown by any helper call above aborts the form the same way,
                // instead of propagating back through Invoke into the worker.
                form.Abort(e);
            }
        }


        /// <summary>
        /// Compares, per request ID, the addresses of the property's units with the addresses
        /// recorded for that request, in both directions. Example: units {1,2,3} and recorded
        /// {2,3,4} give notExistUnitAddress[id] = {1} and NotExistCSVAddress[id] = {4}. If any
        /// request differs, a Yes/No box lists the differences sorted ascending, grouped by request
        /// in input order; No returns true and stops the upload, Yes continues. With no differences
        /// no dialog appears.
        /// </summary>
        private static bool checkNotExsistMtAddress(ValteFenLibrary mfLib, SystemInfo sysInfo, IEnumerable<string> requestIDs)
        {
            var notExistUnitAddress = new Dictionary<string, IEnumerable<int>>();
            var NotExistCSVAddress = new Dictionary<string, IEnumerable<int>>();

            foreach (var requestID in requestIDs.ToArray())
            {
                // 物件の対象機器に端子のアドレスがついているか
                var mtAddresses = sysInfo.Units.Select(info => info.Address).Except(mfLib.GetAddresses(requestID)).ToArray();
                if (mtAddresses.Any())
                {
                    notExistUnitAddress[requestID] = mtAddresses;
                }

                // データ取得時の端子に物件の対象端子につけるべきアドレスがついていない
                var csvAddress =
                    mfLib.GetAddresses(requestID).Except(sysInfo.Units.Select(info => info.Address)).ToArray();
                if (csvAddress.Any())
                {
                    NotExistCSVAddress[requestID] = csvAddress;
                }
            }

            // 端子のインデックスだけで
            if (notExistUnitAddress.Any() || NotExistCSVAddress.Any())
            {
                var val = new StringBuilder();
                val.AppendLine(Message.MSG_UPLOAD_CONFTERMINALS_01);
                val.AppendLine(Message.MSG_UPLOAD_CONFTERMINALS_02);
                foreach (var requestID in requestIDs.ToArray())
                {
                    if (notExistUnitAddress.ContainsKey(requestID))
                    {
                        val.AppendLine($"{string.Format(Message.MSG_UPLOAD_CONFTERMINALS_03, mfLib.GetMonitorName(requestID), string.Join(", ", notExistUnitAddress[requestID].OrderBy(i => i).Select(i => i.ToString()).ToArray()))}");
                    }
                    if (NotExistCSVAddress.ContainsKey(requestID))
                    {
                        val.AppendLine($"{string.Format(Message.MSG_UPLOAD_CONFTERMINALS_04, mfLib.GetMonitorName(requestID), string.Join(", ", NotExistCSVAddress[requestID].OrderBy(i => i).Select(i => i.ToString()).ToArray()))}");
                    }

                }

                return MessageBox.Show(val.ToString(), "", MessageBoxButtons.YesNo) == DialogResult.No;
            }

            return false;
        }

        // 端子に係る運転データがない
        private static bool checkNoData(ValteFenLibrary mfLib, IEnumerable<string> requestIDs)
        {
            // 全端子に係る運転データがあるか
            var requestIDsWithNoData = requestIDs.Where(r => mfLib.GetCycleCount(r) > 1440).ToArray();
            // Any request whose cycle count is above 1440 blocks the whole upload. The box only
            // informs and lists each such request by monitor name, one per line, so the result is
            // true however it is closed.
            if (requestIDsWithNoData.Any())
            {
                var sb = new StringBuilder();
                sb.AppendLine(Message.MSG_UPLOAD_NONETFORMATHKADPTR);
                sb.AppendLine(Message.MSG_UPLOAD_NONETFORMATHKADPTR2);
                sb.Append(string.Join("\n", requestIDsWithNoData.Select(r => mfLib.GetMonitorName(r)).ToArray()));

                MessageBox.Show(sb.ToString());

                return true;
            }

            return false;
        }
        // サポートされていない環境で取った可能性がある
        private static bool checkNoData2(ValteFenLibrary mfLib, IEnumerable<string> requestIDs)
        {
            // 全端子に係る運転データがあるか
            var requestIDsWithNoSupportedData = requestIDs.Where(r => mfLib.GetNoTrendSupportUnits(r).Any() || !string.IsNullOrEmpty(mfLib.CheckTableFile(r))).ToArray();
            // A request is rejected when it has at least one unit without trend support or when
            // CheckTableFile returns a non-empty string; as with checkNoData, any hit stops the
            // upload after an informational box.
            if (requestIDsWithNoSupportedData.Any())
            {
                var sb = new StringBuilder();
                sb.AppendLine(Message.MSG_UPLOAD_UNSUPPORTEDDATA);
                sb.Append(string.Join("\n", requestIDsWithNoSupportedData.Select((string r) => mfLib.GetMonitorName(r)).ToArray()));

                MessageBox.Show(sb.ToString());

                return true;
            }

            return false;
        }

        /// <summary>
        /// Posts maintenance data for every unit address of every request on a BackgroundWorker.
        /// Parameters are handed over in StartUploadAcync before the worker starts, and results
        /// come back only through the four events, raised on the worker thread.
        /// </summary>
        class acyncUploader
        {
            /// <summary>
            /// Filled in one of three shapes: InnerException alone for a thrown exception,
            /// HttpStatus alone for a non-OK response, or HttpStatus with Result for an OK response
            /// whose result code is not success.
            /// </summary>
            public class uploadErrorInfo
            {
                public Exception InnerException { get; set; }
                public HttpStatusCode? HttpStatus { get; set; }
                public API.eAPIResult? Result { get; set; }

            }

            /// <summary>バックグラウンド処理を実装</summary>
            private BackgroundWorker backgroundWorker;

            #region private parameters
            private ValteFenLibrary mfLib;

            /// <summary>
            /// These are written by StartUploadAcync and read by the DoWork handler, and they stay
            /// null until it is called.
            /// </summary>
            private string userId;
            private SystemInfo sysInfo;
            private IEnumerable<string> requestIDs;
            #endregion

            #region public parameters

            /// <summary>アップロード進捗を知らせる</summary>
            public event Action<int, int> OnProgress;

            /// <summary>正常なアップロード完了時に呼ばれる</summary>
            public event Action OnUploadComplete;
            /// <summary>処理の過程でエラーが発生してアップロードが完了できないときに呼ばれる</summary>
            public event Action<uploadErrorInfo> OnUploadError;
            /// <summary>キャンセルによる終了時に呼ばれる</summary>
            public event Action OnCancel;

            #endregion

            public acyncUploader(ValteFenLibrary mfLib)
            {
                this.mfLib = mfLib;

                this.backgroundWorker = new BackgroundWorker();
                // Required for CancelAsync; without it, Cancel would throw
                // InvalidOperationException.
                this.backgroundWorker.WorkerSupportsCancellation = true;
                this.backgroundWorker.DoWork += (sender, e) =>
                {
                    MainProcess.FunctionBehavior.IFunctionDriveMonitor.GetOperationalMode();

                    // The total counts every address of every request, the same sequence the loop
                    // posts, so progress ends at total/total. Example: requests with 3 and 2
                    // addresses give total 5, and progress reports 1/5 through 5/5.
                    var total = requestIDs.SelectMany(id => makeBasicInfo(id)).Count();

                    try
                    {
                        var curent = 0;

                        foreach (var requestId in requestIDs)
                        {
                            // Addresses are posted in ascending order within each request, one
                            // post per address.
                            foreach (var un in mfLib.GetAddresses(requestId).OrderBy(i => i))
                            {
                                // The counter is incremented before the post, but progress is
                                // reported only after a successful one.
                                curent++;

                                #region リクエスト文作成
                                var eqId = GetEquipmentIdWithAddress(sysInfo, un);
                                var data = makeMaintenanceData(userId, sysInfo.Property.ID, sysInfo.Name, requestId, un, eqId);
                                #endregion

                                var res = mfLib.PostMaintenanceData(data);

                                // Any non-OK status ends the whole run at once, as does an OK
                                // response whose result is not Sucess; there is no retry.
                                if (res.HttpStatus == HttpStatusCode.OK)
                                {
                                    if (res.ResponseData.result != eAPIResult.Sucess)
                                    {
                                        this.OnUploadError?.Invoke(new uploadErrorInfo() { HttpStatus = res.HttpStatus, Result = res.ResponseData.result });
                                        return;
                                    }
                                }
                                else
                                {
                                    this.OnUploadError?.Invoke(new uploadErrorInfo() { HttpStatus = res.HttpStatus });
                                    return;
                                }
                                OnProgress?.Invoke(curent, total);

                                // Cancellation is polled only after a successful post and its
                                // progress report, so a cancel takes effect once the current
                                // address finishes.
                                if (this.backgroundWorker.CancellationPending)
                                {
                                    this.OnCancel?.Invoke();
                                    return;
                                }
                            }
                        }
                    }
                    catch (ValteFenLibrary.LoginCancelException)
                    {
                        this.OnCancel?.Invoke();
                        return;

                    }

                    catch (Exception ex)
                    {
                        this.OnUploadError?.Invoke(new uploadErrorInfo() { InnerException = ex });
                        return;
                    }

                    // Reached only when every address of every request was posted successfully and
                    // no cancel was seen.
                    this.OnUploadComplete?.Invoke();
                };
            }

            /// <summary>
            /// Builds the upload record for a single unit address. A MonitorMain form is created to
            /// reach its MonitorLib, which loads offline data for the address over the full cycle
            /// range. Unit attributes fill the header, and each cycle number in the returned table
            /// becomes one Data entry with its timestamp and the display items from
            /// GetDispModelTrend.
            /// </summary>
            private MaintenanceData makeMaintenanceData(string userName, string propertyId, string propertyName, string requestId, int un, string eqId)
            {
                var attr = mfLib.MtNetPack.UnitAttributeInfo[un];

                var form = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor.MonitorMain(requestId, null);

                var monLib = form.MonitorLib;
                monLib.SetLumpMonitor();
                monLib.MakeMonitorComamnds();

                var dispTbl = monLib.GetMonitorDispTbl(false);

                Dictionary<int, IEnumerable<MtNetLibrary.MonitorDispTbl>> table = null;
                Dictionary<int, DateTime> times = null;

                monLib.GetOfflineDataByAddress(un, monLib.CycleNumberMin, monLib.CycleNumberMax,
                    ref dispTbl, out table, out times);

                var mData = new MaintenanceData();
                mData.userId = userName;
                mData.propertyId = propertyId;
                // A unit with no matching address in sysInfo has a null equipment ID, which is
                // sent as an empty string.
                mData.equipmentId = eqId ?? "";
                mData.systemName = propertyName;
                mData.mnetAddress = un.ToString();
                mData.modelName = attr.ProductBrandUnitTypeName;
                mData.serialNo = attr.SerialNumber;
                mData.mainSwVersion = attr.SoftwareVersion;
                mData.invSwVersion = attr.SubSoftwareVersion;
                mData.monitorFrequency = monLib.MonitorCycle.ToString();
                mData.name = mfLib.GetMonitorName(requestId);
                // Start and cycle times are tagged with a fixed +09:00 offset before
                // UtcDateTimeParser formats them.
                mData.dateStart = API.UtcDateTimeParser.ToString(new DateTimeOffset(mfLib.GetStartDateTime(requestId), new TimeSpan(9, 0, 0)));

                foreach (var cycNo in table.Keys)
                {
                    var time = times[cycNo];
                    var cycle = table[cycNo];

                    var data = new API.MaintenanceData.Data();
                    data.datetime = API.UtcDateTimeParser.ToString(new DateTimeOffset(time, new TimeSpan(9, 0, 0)));

                    var mDispTbl = form.GetDispModelTrend(cycle, un, "");


                    foreach (var item in mDispTbl.Info)
                    {
                        var ditem = new API.MaintenanceData.Data.Item();
                        ditem.name = item.Name;
                        ditem.value = item.Value;
                        // Empty display values are sent as null instead of an empty string.
                        if (ditem.value == "")
                            ditem.value = null;
                        data.items.Add(ditem);
                    }

                    mData.data.Add(data);

                }

                return mData;
            }


            /// <summary>
            /// 機器IDを取得
            /// </summary>
            private string GetEquipmentIdWithAddress(SystemInfo sysInfo, int un)
            {
                // Returns the first unit whose address matches, or null when none does; any later
                // duplicates are ignored.
                var unit = sysInfo.Units.FirstOrDefault(info => info.Address == un);
                if (unit != null)
                    return unit.EquipmentID;
                else
                    return null;
            }

            /// <summary>
            /// アップロードを開始する
            /// </summary>
            /// <param name="userId">ユーザID</param>
            /// <param name="sysInfo">対象機器の物件情報</param>
            /// <param name="requestIDs">アップロードする端子</param>
            public void StartUploadAcync(string userId, SystemInfo sysInfo, IEnumerable<string> requestIDs)
            {
                // The fields must be set before RunWorkerAsync because DoWork reads them; calling
                // this again while the worker is still busy makes RunWorkerAsync throw
                // InvalidOperationException.
                this.userId = userId;
                this.sysInfo = sysInfo;
                this.requestIDs = requestIDs;
                this.backgroundWorker.RunWorkerAsync();
            }
            public void Cancel()
            {
                // Only sets CancellationPending; the worker stops at its next check, after the
                // current post.
                this.backgroundWorker.CancelAsync();
            }

            private IEnumerable<int> makeBasicInfo(string id)
            {
                // Used only to count the posts for progress, from the same source the upload loop
                // iterates.
                return this.mfLib.GetAddresses(id);
            }


        }

    }


}
