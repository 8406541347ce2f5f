using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using Ionic.Zip;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.Database;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 監視記録のエクスポート: the database part writes the record's table files into a work
    /// folder, which is packed into one archive in the form the import unpacks (MntFile.Defreezeing).
    /// </summary>
    public class Export
    {
        /// <summary>
        /// 進捗状況の通知
        /// </summary>
        public delegate void OnExportProgressChanged(object sender, ProgressChangedEventArgs e);

        public event OnExportProgressChanged ProgressChanged;

        /// <summary>
        /// 出力する監視記録の表示情報
        /// </summary>
        public class ExportDispData
        {
            /// <summary>
            /// Rows of {monitor name, start, end}; the record's whole period is row 0.
            /// </summary>
            public List<string[]> DataPeriod { get; } = new List<string[]>();
        }

        private readonly string _requestID;
        private readonly MainteToolNetLibrary _mtNetPack;
        private readonly object _userState;

        /// <param name="userState">progress reports without a state of their own carry this one</param>
        public Export(string requestID, MainteToolNetLibrary mtNetPack, object userState)
        {
            _requestID = requestID;
            _mtNetPack = mtNetPack;
            _userState = userState;
            // MonitorInfo.Export raises its progress without a check, so it needs a subscriber.
            _mtNetPack.DBManager.MonitorInfo.ProgressChanged += (value, state) =>
                ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(value, state ?? _userState));
        }

        /// <summary>
        /// 監視記録の表示情報（期間は監視開始から最終送信まで）。記録が無い場合は期間無し
        /// </summary>
        public ExportDispData GetDispData()
        {
            var dispData = new ExportDispData();
            MonitorInfoModel info = _mtNetPack.DBManager.MonitorInfo.Get(_requestID);
            if (info != null)
            {
                dispData.DataPeriod.Add(new[] { info.MonitorName, info.StartDateTime.ToString("s"), info.CurTxDateTimeOrUpdateTime.ToString("s") });
            }
            return dispData;
        }

        /// <summary>
        /// fromTime～toTimeの監視記録を outputDirPath に filename.mtdz として出力する。
        /// id 0 keeps the record's own request ID and name (see MonitorInfo.Export). False, with
        /// the failure logged and exportPath unchanged, when nothing could be written.
        /// </summary>
        public bool ExportStart(string outputDirPath, string filename, int id, DateTime fromTime, DateTime toTime, ref string exportPath)
        {
            string tmpDir = "";
            try
            {
                tmpDir = MntFile.CreateTempDirectory(filename);
                if (!_mtNetPack.DBManager.MonitorInfo.Export(_requestID, id, tmpDir, fromTime, toTime))
                {
                    return false;
                }
                string path = Path.Combine(outputDirPath, filename + ".mtdz");
                using (ZipFile zip = new ZipFile(Encoding.GetEncoding(yu.dso())))
                {
                    zip.Password = yu.fex();
                    zip.AddDirectory(tmpDir, "");
                    zip.Save(path);
                }
                exportPath = path;
                return true;
            }
            catch (Exception ex)
            {
                LogManager.GetLogOutputInstance(LogType.Debug).OutputLog($"{GetType().FullName}.ExportStart():{ex.Message}");
                return false;
            }
            finally
            {
                if (Directory.Exists(tmpDir))
                {
                    Directory.Delete(tmpDir, true);
                }
            }
        }
    }
}
