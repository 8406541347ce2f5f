// Stands in for the client of the ValteFen web service (sign-in, property and equipment lists,
// operation data upload). The service's API is not in the tree and its server can't be reached
// here, so every request is refused with CommunicationErrorException. The members that read the
// recorded operation data work on the local database.
using System;
using System.Collections.Generic;
using System.Linq;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.ValteFen.API;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.ValteFen
{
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

        public string Protocol { get; set; }
        public string Host { get; set; }
        public MainteToolNetLibrary MtNetPack { get; }

        public ValteFenLibrary(MainteToolNetLibrary lib)
        {
            MtNetPack = lib;
        }

        public ValteFenAPIResponse<LoginRes> Login(string loginId, string password)
        {
            return Request<LoginRes>();
        }

        public ValteFenAPIResponse<PropertyInfo> GetProperties(string userId)
        {
            return Request<PropertyInfo>();
        }

        public ValteFenAPIResponse<EquipmentInfo> GetEquipmentInfo(string userId, string propertyId)
        {
            return Request<EquipmentInfo>();
        }

        public ValteFenAPIResponse<MaintenanceDataRes> PostMaintenanceData(MaintenanceData data)
        {
            return Request<MaintenanceDataRes>();
        }

        private ValteFenAPIResponse<T> Request<T>()
        {
            throw new CommunicationErrorException(string.Format("{0}://{1}: the ValteFen service can't be reached.", Protocol, Host));
        }

        /// <summary>記録されたユニットのアドレス</summary>
        public IEnumerable<int> GetAddresses(string requestID)
        {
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
            return MtNetPack.DBManager.TxRxData.GetMaxRecordNumber(requestID) - MtNetPack.DBManager.TxRxData.GetMinRecordNumber(requestID) + 1;
        }

        /// <summary>トレンド表示のできないユニットのアドレス</summary>
        public IEnumerable<int> GetNoTrendSupportUnits(string requestID)
        {
            var monLib = OpenMonitor(requestID);
            return monLib.UnitAddress.Where(adr => !monLib.JudgeTrendDispEnabled(MtNetPack.UnitAttributeInfo[adr])).ToArray();
        }

        /// <summary>モニタ表示用ファイルの無いユニットのファイル名（全てあれば空）</summary>
        public string CheckTableFile(string requestID)
        {
            var monLib = OpenMonitor(requestID);
            foreach (var adr in monLib.UnitAddress)
            {
                string atr = "", fileName = "";
                MonitorTableLoader.CheckTableResult result;
                if (!monLib.CheckTableFile(adr, ref atr, ref fileName, out result))
                    return fileName;
            }
            return "";
        }

        private OperationMonitorLibrary OpenMonitor(string requestID)
        {
            var monLib = new OperationMonitorLibrary(MtNetPack, FunctionManager.Behavior.IFunctionDriveMonitor.GetOperationalMode(), requestID);
            monLib.SetMonitorInfoFromDB();
            return monLib;
        }
    }
}
