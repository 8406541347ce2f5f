// The client of the ValteFen web service (sign-in, property and equipment lists, operation data upload). The service's
// API is not in the tree: the requests are JSON over HTTP at Protocol://Host (ValteFen.SettingManager's connection setting), in
// the form stubs/ValteFenService (the service's stand-in) answers: POST /login, GET /properties, GET /equipments,
// POST /maintenanceData. The members that read the recorded operation data work on the local database.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.ValteFen.API;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.ValteFen.API.Json;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.ValteFen
{
    /// <summary>
    /// Combines HTTP calls that all go through the private Request method with reads of a recorded
    /// monitoring session from MtNetPack's database, each keyed by a requestID.
    /// </summary>
    public class ValteFenLibrary
    {
        /// <summary>通信できなかった</summary>
        public class CommunicationErrorException : Exception
        {
            public CommunicationErrorException(string message) : base(message) { }
        }

        /// <summary>再ログインがキャンセルされた</summary>
        public class LoginCancelException : Exception
        {
        }

        /// <summary>サービスが再ログインを求めたときに呼ばれる（falseでキャンセル）</summary>
        public event Func<bool> OnLoginRequired;

        /// <summary>
        /// Protocol and Host are not checked; a null or malformed value fails when
        /// WebRequest.Create parses the URL and surfaces as CommunicationErrorException.
        /// </summary>
        public string Protocol { get; set; }
        public string Host { get; set; }
        public MainteToolNetLibrary MtNetPack { get; }

        public ValteFenLibrary(MainteToolNetLibrary lib)
        {
            MtNetPack = lib;
        }

        public ValteFenAPIResponse<LoginRes> Login(string loginId, string password)
        {
            // The password travels in the JSON body of a POST, not in the URL.
            return Request<LoginRes>("POST", "login", JsonSerializer.Serialize(new LoginReq { loginId = loginId, password = password }));
        }

        public ValteFenAPIResponse<PropertyInfo> GetProperties(string userId)
        {
            // Null IDs become empty query values, and EscapeDataString percent-encodes characters
            // such as & and = so an ID cannot break the query.
            return Request<PropertyInfo>("GET", "properties?userId=" + Uri.EscapeDataString(userId ?? ""), null);
        }

        public ValteFenAPIResponse<EquipmentInfo> GetEquipmentInfo(string userId, string propertyId)
        {
            return Request<EquipmentInfo>("GET", "equipments?userId=" + Uri.EscapeDataString(userId ?? "") + "&propertyId=" + Uri.EscapeDataString(propertyId ?? ""), null);
        }

        public ValteFenAPIResponse<MaintenanceDataRes> PostMaintenanceData(MaintenanceData data)
        {
            return Request<MaintenanceDataRes>("POST", "maintenanceData", JsonSerializer.Serialize(data));
        }

        /// <summary>
        /// 要求を送り、応答のHTTPステータスと（200なら）応答データを返す。届かなければCommunicationErrorException。
        /// 401（ログインしていない）は再ログインを求め、ログインできれば同じ要求を送り直す（キャンセルはLoginCancelException）
        /// </summary>
        private ValteFenAPIResponse<T> Request<T>(string method, string path, string body) where T : new()
        {
            var request = (HttpWebRequest)WebRequest.Create(string.Format("{0}://{1}/{2}", Protocol, Host, path));
            request.Method = method;
            HttpWebResponse response;
            try
            {
                // GET calls pass null and send neither a body nor a content type.
                if (body != null)
                {
                    byte[] content = Encoding.UTF8.GetBytes(body);
                    request.ContentType = "application/json; charset=utf-8";
                    // The request stream must be closed before GetResponse; the using block does
                    // that.
                    using (Stream stream = request.GetRequestStream())
                    {
                        stream.Write(content, 0, content.Length);
                    }
                }
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse)
            {
                response = (HttpWebResponse)ex.Response;
            }
            catch (Exception ex) when (ex is WebException || ex is UriFormatException || ex is NotSupportedException)
            {
                throw new CommunicationErrorException(ex.Message);
            }
            using (response)
            {
                var result = new ValteFenAPIResponse<T> { HttpStatus = response.StatusCode };
                if (response.StatusCode == HttpStatusCode.Unauthorized)
                {
                    // With no subscriber the 401 is treated as a cancel; with several subscribers,
                    // invoking the Func delegate returns only the last handler's result.
                    if (OnLoginRequired == null || !OnLoginRequired())
                    {
                        throw new LoginCancelException();
                    }
                    // The retry repeats the same request, so each further 401 asks the handler
                    // again. Every retry adds a stack frame, and the loop ends only when another
                    // status arrives or the handler declines.
                    return Request<T>(method, path, body);
                }
                // Bodies of other statuses are not read, so ResponseData stays default and only
                // HttpStatus tells the caller what happened.
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    {
                        result.ResponseData = JsonSerializer.Deserialize<T>(reader.ReadToEnd());
                    }
                }
                return result;
            }
        }

        /// <summary>記録されたユニットのアドレス</summary>
        public IEnumerable<int> GetAddresses(string requestID)
        {
            // ToArray runs the query now, so the database is read at call time rather than when
            // the result is enumerated.
            return MtNetPack.DBManager.UnitInfo.Get(requestID).Select(unit => (int)unit.UnitAdrs).ToArray();
        }

        public string GetMonitorName(string requestID)
        {
            return MtNetPack.DBManager.MonitorInfo.Get(requestID).MonitorName;
        }

        public DateTime GetStartDateTime(string requestID)
        {
            return MtNetPack.DBManager.MonitorInfo.Get(requestID).StartDateTime;
        }

        /// <summary>記録された周期数</summary>
        public int GetCycleCount(string requestID)
        {
            // Counts record numbers inclusively: a minimum of 5 and a maximum of 9 give 5; gaps in
            // the numbering would still be counted.
            return MtNetPack.DBManager.TxRxData.GetMaxRecordNumber(requestID) - MtNetPack.DBManager.TxRxData.GetMinRecordNumber(requestID) + 1;
        }

        /// <summary>トレンド表示のできないユニットのアドレス</summary>
        public IEnumerable<int> GetNoTrendSupportUnits(string requestID)
        {
            // Each call builds a fresh monitor library and reloads the session from the database.
            var monLib = OpenMonitor(requestID);
            return monLib.UnitAddress.Where(adr => !monLib.JudgeTrendDispEnabled(MtNetPack.UnitAttributeInfo[adr])).ToArray();
        }

        /// <summary>モニタ表示用ファイルの無いユニットのファイル名（全てあれば空）</summary>
        public string CheckTableFile(string requestID)
        {
            var monLib = OpenMonitor(requestID);
            foreach (var adr in monLib.UnitAddress)
            {
                // CheckTableFile fills atr and fileName through ref; result is required by the
                // signature but not used here.
                string atr = "", fileName = "";
                MonitorTableLoader.CheckTableResult result;
                // The first failing unit ends the scan, so only one missing file name is reported
                // even when several are missing.
                if (!monLib.CheckTableFile(adr, ref atr, ref fileName, out result))
                    return fileName;
            }
            return "";
        }

        private OperationMonitorLibrary OpenMonitor(string requestID)
        {
            // The operational mode comes from a static drive-monitor call, not from this instance.
            var monLib = new OperationMonitorLibrary(MtNetPack, FunctionManager.Behavior.IFunctionDriveMonitor.GetOperationalMode(), requestID);
            // Both callers read UnitAddress right after this, so the session settings must be
            // loaded first.
            monLib.SetMonitorInfoFromDB();
            return monLib;
        }
    }
}
