/*
 * Collects maintenance data one kind per class, each wrapping a library monitor and writing into a
 * caller-given folder. File names are built from the unit address and the batch start time.
 * Results map to eResult: OK for a written file, otherwise CommError, DataNothing, DataCollecting,
 * Unsupported or NG by case. Only SystemInfoDownloader catches exceptions; the others let library
 * and file errors reach the caller. DipSWDownloader splits reading from saving, so its caller
 * passes the model from Monitor into Save.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Download;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.ErrorReportHistory;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OptionalConfiguration;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TransControl
{
    /// <summary>
    /// システム情報保存に載せるアプリケーション情報
    /// </summary>
    class DownloadSysInfoParams
    {
        /// <summary>
        /// Each value is set once by the constructor, and the private setters keep them from
        /// changing outside this class.
        /// </summary>
        public string AppVersion { get; private set; }
        public string AppDispVersion { get; private set; }
        public string OSVersion { get; private set; }
        public string AppOperateMode { get; private set; }

        public DownloadSysInfoParams(string appVersion, string appDispVersion, string osVersion, string appOperateMode)
        {
            AppVersion = appVersion;
            AppDispVersion = appDispVersion;
            OSVersion = osVersion;
            AppOperateMode = appOperateMode;
        }
    }

    /// <summary>
    /// 【メインテナンスデータ収集】システム情報：対象ユニットをシステム情報として保存し、テキストに出力する
    /// </summary>
    class SystemInfoDownloader
    {
        private MainteToolNetLibrary _mtLib;

        public SystemInfoDownloader(MainteToolNetLibrary mtLib)
        {
            _mtLib = mtLib;
        }

        /// <returns>NG when the record or the text could not be written</returns>
        public eResult Save(string dir, DateTime startDateTime, IEnumerable<int> targetAddresses, DownloadSysInfoParams sysInfoParams)
        {
            // Any exception from recording or text conversion becomes NG, so the caller sees no
            // detail.
            try
            {
                var systemInfo = new SystemInfo(_mtLib);
                // The request ID is made before Save and later passed to TextConvertSystemInfo,
                // which therefore runs after Save.
                systemInfo.CreateRequestID();
                // The application version text is formatted from the resource MainForm_033 with
                // AppVersion and AppDispVersion.
                systemInfo.Save(SystemInfo.MakeDefaultMonitorName(startDateTime), "", "", "", "",
                    string.Format(Resources.MainForm_033, sysInfoParams.AppVersion, sysInfoParams.AppDispVersion),
                    sysInfoParams.OSVersion, sysInfoParams.AppOperateMode, targetAddresses);
                new TextConvertSystemInfo(_mtLib, systemInfo.RequestID)
                    .Run(Path.Combine(dir, string.Format("SystemInfo_{0:yyyyMMdd_HHmmss}.txt", startDateTime)));
                return eResult.OK;
            }
            catch (Exception)
            {
                return eResult.NG;
            }
        }
    }

    /// <summary>
    /// 【メインテナンスデータ収集】運転前状態データ：保持している記録を1件ずつCSVに出力する
    /// </summary>
    class PreErrorDataDownloader
    {
        private PreErrorDataMonitor _monitor;

        public PreErrorDataDownloader(MainteToolNetLibrary mtLib, int edition, bool isOnlineMode)
        {
            _monitor = new PreErrorDataMonitor(mtLib, edition, isOnlineMode);
        }

        /// <summary>
        /// Records are read as the monitor screen's batch save reads them: with more than one
        /// record, each is selected first. The result is that of the last record read.
        /// </summary>
        public eResult Download(string dir, DateTime startDateTime, UnitAttribute unitAttr)
        {
            int adr = unitAttr.Address;
            // Set on the monitor before GetFuncitonIdentify, which takes no address of its own.
            _monitor.UnitAddress = adr;
            if (!_monitor.GetFuncitonIdentify())
            {
                return eResult.CommError;
            }
            // Stays DataNothing when the unit reports zero or fewer records, as the loop then
            // never runs.
            eResult result = eResult.DataNothing;
            int retentionSum = _monitor.GetPreErrorDataRetentionSum(adr);
            for (int no = 1; no <= retentionSum; no++)
            {
                // A single record is read without a select request. With several, record no is
                // selected first, and a failed select marks CommError and moves to the next
                // record.
                if (retentionSum > 1 && !_monitor.SendSettingPreErrData(adr, no))
                {
                    result = eResult.CommError;
                    continue;
                }
                PreErrorDataMonitorModel model;
                switch (_monitor.GetPreErrorData(out model))
                {
                    case PreErrorDataMonitor.GetPreErrorDataResult.OK:
                        // Example: address 7 with two records writes 007_<time>.csv and
                        // 007_<time>_2.csv; the suffix starts from the second record.
                        _monitor.OutputCsv(Path.Combine(dir, string.Format("{0:000}_{1:yyyyMMdd_HHmmss}{2}.csv", adr, startDateTime, (no >= 2) ? ("_" + no) : "")), model);
                        result = eResult.OK;
                        break;
                    case PreErrorDataMonitor.GetPreErrorDataResult.NG_InvalidType:
                        // The NG_ cases return at once, leaving later records unread even if
                        // earlier CSVs were written.
                        return eResult.Unsupported;
                    case PreErrorDataMonitor.GetPreErrorDataResult.NG_DataCollecting:
                        return eResult.DataCollecting;
                    case PreErrorDataMonitor.GetPreErrorDataResult.NG_DataNothing:
                        return eResult.DataNothing;
                    default:
                        result = eResult.CommError;
                        break;
                }
            }
            return result;
        }
    }

    /// <summary>
    /// 【メインテナンスデータ収集】エラー履歴：履歴をCSVに出力する
    /// </summary>
    class ErrorHistoryDownloader
    {
        private ErrorReportHistoryLibrary _library;

        public ErrorHistoryDownloader(MainteToolNetLibrary mtLib)
        {
            _library = new ErrorReportHistoryLibrary(mtLib);
        }

        public eResult Download(string dir, DateTime startDateTime, UnitAttribute unitAttr)
        {
            bool isCollecting = false;
            bool isNothing = false;
            // Both flags come back by ref; with an empty or null CSV, collecting takes priority
            // over nothing.
            string csv = _library.MakeCsvString(unitAttr.Address, ",", ref isCollecting, ref isNothing);
            if (string.IsNullOrEmpty(csv))
            {
                return isCollecting ? eResult.DataCollecting : eResult.DataNothing;
            }
            // Written in Shift_JIS, replacing any file of the same name.
            File.WriteAllText(Path.Combine(dir, string.Format("{0:000}_{1:yyyyMMdd_HHmmss}.csv", unitAttr.Address, startDateTime)), csv, Encoding.GetEncoding("Shift_JIS"));
            return eResult.OK;
        }
    }

    /// <summary>
    /// 【メインテナンスデータ収集】コンプレッサ運転データ：ユニットに合うモニタで読み、記録してCSVに出力する
    /// </summary>
    class CompDataDownloader
    {
        private MainteToolNetLibrary _mtLib;

        public CompDataDownloader(MainteToolNetLibrary mtLib)
        {
            _mtLib = mtLib;
        }

        public bool IsTargetUnit(UnitAttribute unitAttr)
        {
            // Download repeats this library choice for the unit.
            return CompMonitor.GetMonitorLibrary(_mtLib, unitAttr).IsTargetUnit(unitAttr);
        }

        /// <returns>CommError when nothing could be read from the unit</returns>
        public eResult Download(string dir, DateTime startDateTime, UnitAttribute unitAttr)
        {
            AbstractCompMonitor library = CompMonitor.GetMonitorLibrary(_mtLib, unitAttr);
            AbstractCompMonitorModel model = library.SendMonitor("", new[] { unitAttr.Address });
            // An empty model means the unit gave nothing, so nothing is stored or written.
            if (model.GetListCount() == 0)
            {
                return eResult.CommError;
            }
            // Stored first, because OutputCsv is given the request ID rather than the model.
            library.StoreDataBase(model);
            library.OutputCsv(Path.Combine(dir, string.Format("{0:000}_{1:yyyyMMdd_HHmmss}.csv", unitAttr.Address, startDateTime)), model.RequestId);
            return eResult.OK;
        }
    }

    /// <summary>
    /// 【メインテナンスデータ収集】DIPスイッチ：スイッチを読み、CSVに出力する
    /// </summary>
    class DipSWDownloader
    {
        private MonitorDipSwitch _monitor;

        public DipSWDownloader(MainteToolNetLibrary mtLib)
        {
            _monitor = new MonitorDipSwitch(mtLib);
        }

        /// <summary>
        /// MonitorDipSwitch.FILENAME_CSV with the address and the batch start time
        /// </summary>
        public static string MakeDefaultCsvName(UnitAttribute unitAttr, DateTime startDateTime)
        {
            // The address pads to at least two digits (7 gives 07, 123 gives 123), unlike the
            // three-digit names of the other downloaders. The 14-digit start time follows an
            // underscore.
            return string.Format(MonitorDipSwitch.FILENAME_CSV, unitAttr.Address.ToString("00") + "_" + startDateTime.ToString("yyyyMMddHHmmss"));
        }

        /// <returns>Unsupported for a unit without a known board, CommError when the unit does not answer</returns>
        public eResult Monitor(UnitAttribute unitAttr, out MonitorDipSwitchModel dipSwitch)
        {
            // Cleared first, so every return leaves the out value assigned.
            dipSwitch = null;
            BoardKind board = _monitor.GetBoardKind(unitAttr.Address);
            // UNKNOWN and Invalid boards are both refused before any switch request.
            if (board == BoardKind.UNKNOWN || board == BoardKind.Invalid)
            {
                return eResult.Unsupported;
            }
            dipSwitch = _monitor.SendDipSwitchMonitor(unitAttr.Address, board);
            // No reply model means CommError.
            return dipSwitch == null ? eResult.CommError : eResult.OK;
        }

        public eResult Save(string path, UnitAttribute unitAttr, MonitorDipSwitchModel dipSwitch, MonitorDOASDipSwitchModel doasDipSwitch)
        {
            // dipSwitch must be a non-null model, such as one from a successful Monitor, because
            // its board is read. A null from OutputText gives NG.
            return _monitor.OutputText(path, unitAttr, dipSwitch.Board.BoardKindToString(), dipSwitch, doasDipSwitch) == null ? eResult.NG : eResult.OK;
        }
    }
}
