/*
 * Loads one saved monitoring record by request ID when constructed and keeps it in memory. The
 * getters return the values as loaded, or as changed by Set, without reading the database again.
 * Date strings follow the process-wide English flag. Set first checks that no other record of the
 * same monitoring type uses the new name. It then writes the five text fields and the update time
 * into the cached record and saves it with SetName.
 */
using System;
using System.Linq;
using Selvaro.Framework.MaintenanceTool.Database;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary {
    /// <summary>
    /// 保存済み監視データの概要(名称、地区名、客先名、システム名、コメント)の編集
    /// </summary>
    public class EditMonitorDataInformation {

        #region プロパティ
        private MainteToolNetLibrary _mtNetPack { get; set; }
        private MonitorInfoModel _monitorInfo { get; set; }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="requestID">監視データのリクエストID</param>
        /// <param name="mtNetPack">監視データを保存しているライブラリ</param>
        public EditMonitorDataInformation(string requestID, MainteToolNetLibrary mtNetPack) {
            _mtNetPack = mtNetPack;
            _monitorInfo = mtNetPack.DBManager.MonitorInfo.Get(requestID);
        }
        #endregion

        public string GetMonitorName() {
            return _monitorInfo.MonitorName;
        }

        public string GetMonitorTimeString() {
            // The period text is the start time, then the separator from
            // Mar.G50MailToDB_DateTime_Format_Separate, then CurTxDateTime, with both times
            // formatted the same way.
            return MntCommon.ToDateTimeString(English.IsEnglish, _monitorInfo.StartDateTime)
                + Mar.G50MailToDB_DateTime_Format_Separate()
                + MntCommon.ToDateTimeString(English.IsEnglish, _monitorInfo.CurTxDateTime);
        }

        public string GetUpdateTimeString() {
            return MntCommon.ToDateTimeString(English.IsEnglish, _monitorInfo.Updated);
        }

        public string GetComment() {
            return _monitorInfo.Comment;
        }

        public string GetAreaName() {
            return _monitorInfo.AreaName;
        }

        public string GetCustomerName() {
            return _monitorInfo.CustomerName;
        }

        public string GetSystemName() {
            return _monitorInfo.AcSystemName;
        }

        /// <summary>
        /// 概要を書き換える
        /// </summary>
        /// <returns>true:更新した false:同じ種別に同じ名称の監視データがある(更新しない)</returns>
        public bool Set(string monitorName, string areaName, string customerName, string systemName, string comment) {
            // The name comparison is exact and case-sensitive. The record itself is excluded by
            // RequestID, so saving with an unchanged name passes the check.
            if (_mtNetPack.DBManager.MonitorInfo.GetAll(_monitorInfo.MoniType)
                .Any(other => other.RequestID != _monitorInfo.RequestID && other.MonitorName == monitorName)) {
                return false;
            }
            _monitorInfo.MonitorName = monitorName;
            _monitorInfo.AreaName = areaName;
            _monitorInfo.CustomerName = customerName;
            _monitorInfo.AcSystemName = systemName;
            _monitorInfo.Comment = comment;
            // Updated takes the local clock time. The cached fields are assigned before the save,
            // so they hold the new values whatever SetName returns.
            _monitorInfo.Updated = DateTime.Now;
            return _mtNetPack.DBManager.MonitorInfo.SetName(_monitorInfo) > 0;
        }
    }
}
