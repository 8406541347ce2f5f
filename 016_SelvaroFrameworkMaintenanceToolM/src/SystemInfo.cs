/*
 * Saves the monitored system to the database under a request ID, copies a stored record under a
 * derived ID, and loads a stored record back into the unit manager. The request ID must be set
 * first, through CreateRequestID or the RequestID setter, because Save and GetMonitorInfoModel
 * both use it as the key. Save writes one MonitorInfo row and one UnitInfo row per saved unit,
 * calling Delete for the ID before each write so that repeated saves replace the rows instead of
 * adding to them. Copy reads the source rows, rebuilds the monitor record through
 * GetMonitorInfoModel and re-keys the unit rows. Load recreates each stored unit and fills it from
 * its row and its indirect unit rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Selvaro.Framework.MaintenanceTool.Database;
using Selvaro.Framework.CommunicationEngine.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 監視中のシステムの保存と復元
    /// </summary>
    public class SystemInfo
    {
        private MainteToolNetLibrary _mtNetPack;
        /// <summary>
        /// Null until CreateRequestID or the setter assigns it; Save keys both the monitor record
        /// and the unit rows with it.
        /// </summary>
        private string _requestID;

        public SystemInfo(MainteToolNetLibrary mtNetPack)
        {
            _mtNetPack = mtNetPack;
        }

        public void CreateRequestID()
        {
            // The ID comes from MonManager. Calling this again replaces the ID, so later saves go
            // to a new key.
            _requestID = _mtNetPack.MonManager.CreateRequestID();
        }

        /// <summary>
        /// リクエストIDから再度監視したときの初期監視名を作成する
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static string MakeDefaultMonitorName(DateTime dateTime)
        {
            // Joins NumberString.MonitoringName and the date in the
            // MonSlashYYYY_MM_DD_DOW_HH_mm_ss format, with no separator between them.
            return string.Format("{0}{1}", NumberString.MonitoringName,
                                           dateTime.ToString(DateTimeFormat.MonSlashYYYY_MM_DD_DOW_HH_mm_ss));
        }


        #region データベース

        /// <summary>
        /// データベースに保存する
        /// </summary>
        /// <param name="moitorName">監視名</param>
        /// <param name="comment">コメント</param>
        /// <param name="areaName">エリア</param>
        /// <param name="customerName">顧客名</param>
        /// <param name="systemName">システム名</param>
        public void Save(string moitorName, string comment, string areaName, string customerName, string systemName)
        {
            // Passes null for the tool version, OS version and connection info, and no address
            // filter, so every unit that has an attribute is saved.
            Save(moitorName, comment, areaName, customerName, systemName, null, null, null);
        }

        /// <summary>
        /// Builds the monitor record from the caller's fields plus fixed values: the type codes,
        /// zero intervals and counters, the NumberString.DateTime0 dates, Updated set to now, and
        /// the login password only in password mode. Copy reuses this method, so a copied record
        /// gets these fixed values and the current library's password, not the source record's.
        /// </summary>
        private MonitorInfoModel GetMonitorInfoModel(string moitorName, string comment, string areaName,
                                                     string customerName, string systemName,
                                                     string appVersion, string osVersion, string connectInfo)
        {
            var monitorInfo = new MonitorInfoModel();
            monitorInfo.RequestID = _requestID;
            monitorInfo.MonitorName = moitorName;
            monitorInfo.G50_ProductNo = null;
            monitorInfo.G50_Name = null;
            monitorInfo.G50_LocationID = null;
            monitorInfo.Finished = 0;
            monitorInfo.DataType = NumberString.Eight;
            monitorInfo.MoniType = NumberString.Nine;
            monitorInfo.DialUpName = null;
            monitorInfo.G50_IpAddress = null;
            monitorInfo.G50_MailFrom = null;
            monitorInfo.SMTP_IpAddress = null;
            monitorInfo.G50_MailTo1 = null;
            monitorInfo.G50_MailTo2 = null;
            monitorInfo.G50_MailTo3 = null;
            monitorInfo.G50_MailTo4 = null;
            monitorInfo.G50_MailTo5 = null;
            monitorInfo.Comment = comment;
            // DateTime.Parse reads the constant with the current culture and throws
            // FormatException if it cannot be parsed there.
            monitorInfo.StartDateTime = DateTime.Parse(NumberString.DateTime0);
            monitorInfo.SendInterval = 0;
            monitorInfo.CommandInterval = 0;
            monitorInfo.NotifyInterval = 0;
            monitorInfo.PopAccessInterval = 0;
            monitorInfo.EndDateTime = DateTime.Parse(NumberString.DateTime0);
            monitorInfo.CurTxDateTime = DateTime.Parse(NumberString.DateTime0);
            monitorInfo.CurMoniRecordNo = 0;
            // Set when the record is built, so Copy stamps the copy with the moment of copying.
            monitorInfo.Updated = DateTime.Now;
            monitorInfo.CustomerName = customerName;
            monitorInfo.DatabaseName = null;
            monitorInfo.TableName = null;
            monitorInfo.AreaName = areaName;
            monitorInfo.AcSystemName = systemName;
            monitorInfo.OperateMode = 0;
            monitorInfo.AccessNo = null;
            monitorInfo.SeriesNo = 0;
            monitorInfo.SeriesName = null;
            monitorInfo.IsFlexibleCycle = 0;
            monitorInfo.MntToolVersion = appVersion;
            monitorInfo.OSVersion = osVersion;
            monitorInfo.OSLocalizeInfo = null;
            monitorInfo.ConnectStatus = connectInfo;
            //サポートコメントはNULLとして登録し、途中で「コメントを収集」を押下した場合に
            //サポートコメントを収集してDB保存する
            monitorInfo.SupportComment = null;

            // Outside password mode the column is null even if the library holds a password.
            if (_mtNetPack.IsPasswordMode)
            {
                // 暗号化したままの情報をDBに登録する
                monitorInfo.LoginPassword = _mtNetPack.LoginPassword;
            }
            else
            {
                monitorInfo.LoginPassword = null;
            }

            return monitorInfo;
        }

        /// <summary>
        /// データベースに保存する
        /// </summary>
        /// <param name="moitorName">監視名</param>
        /// <param name="comment">コメント</param>
        /// <param name="areaName">エリア</param>
        /// <param name="customerName">顧客名</param>
        /// <param name="systemName">システム名</param>
        /// <param name="targetAddresses">保存するユニットアドレス</param>
        public void Save(string moitorName, string comment, string areaName, string customerName, string systemName,
                         string appVersion, string osVersion, string connectInfo, IEnumerable<int> targetAddresses = null)
        {
            var monitorInfo = GetMonitorInfoModel(moitorName, comment, areaName, customerName, systemName,
                                                  appVersion, osVersion, connectInfo);

            // 監視情報をDBに入力
            _mtNetPack.DBManager.MonitorInfo.Delete(_requestID);
            // Because of the Delete just before this, saving twice under one ID leaves a single
            // monitor record.
            _mtNetPack.DBManager.MonitorInfo.Set(monitorInfo);

            /* ユニット情報を新規作成 */
            var unitInfoList = new List<UnitInfoModel>();
            var indirectModelList = new DataBaseModelList<IndirectUnitInfoModel>();
            // ユニット属性数分処理する
            for (int i = 0; i < _mtNetPack.UnitAttributeInfo.Length; ++i)
            {
                // The loop index is treated as the unit address. A null filter keeps every index,
                // and Contains enumerates the filter again on each pass.
                if (targetAddresses != null && !targetAddresses.Contains(i)) continue;

                UnitAttribute unitAttr = _mtNetPack.UnitAttributeInfo[i];

                // ユニット属性がなしの場合保存しない
                if (_mtNetPack.UnitAttributeInfo[i].AttributeCode == 999)
                {
                    continue;
                }

                // ユニット情報を入力
                UnitInfoModel unitInfoModel = _mtNetPack.UnitAttributeInfo[i].ToDB(_requestID);
                // UnitNo is one-based: index 0 is stored as 1 and index 5 as 6. From index 255 the
                // byte cast wraps, so 256 becomes 0.
                unitInfoModel.UnitNo = (byte)(i + 1);
                unitInfoModel.Updated = DateTime.Now;
                unitInfoList.Add(unitInfoModel);

                // 管理ユニット情報
                indirectModelList.AddRange(unitAttr.IndirectUnits.ToDBModel(_requestID, unitAttr.Address));
            }

            // Deleting before Create replaces this ID's unit rows, so an empty list leaves none.
            _mtNetPack.DBManager.UnitInfo.Delete(_requestID);
            //全体
            _mtNetPack.DBManager.UnitInfo.Create(unitInfoList);
        }

        /// <summary>
        /// 指定したリクエストIDを新しいIDでデータベースにコピーする
        /// </summary>
        /// <param name="targetRequestID">コピー元のリクエストID</param>
        public void Copy(string targetRequestID)
        {
            // The copy's ID is the source ID prefixed with NumberString.MonitoringName. Copying
            // the same source twice targets the same ID, and the Delete below then replaces the
            // earlier copy.
            string sysRequestID = NumberString.MonitoringName + targetRequestID;

            //監視情報を変更
            var monitorInfo = _mtNetPack.DBManager.MonitorInfo.Get(targetRequestID);
            if (monitorInfo == null)
            {
                // A missing source stops the copy before anything is written.
                throw new ArgumentException("MonitorInfo by RequestID(" + targetRequestID + ") is null.");
            }

            MonitorInfoModel newMonitorInfo = GetMonitorInfoModel(monitorInfo.MonitorName, monitorInfo.Comment, monitorInfo.AreaName,
                                      monitorInfo.CustomerName, monitorInfo.AcSystemName, monitorInfo.MntToolVersion, monitorInfo.OSVersion, monitorInfo.ConnectStatus);
            // Replaces the key that GetMonitorInfoModel took from _requestID, which has nothing to
            // do with this copy.
            newMonitorInfo.RequestID = sysRequestID;

            _mtNetPack.DBManager.MonitorInfo.Delete(sysRequestID);
            // A negative result from Set counts as failure; the unit rows have not been touched at
            // that point.
            if (_mtNetPack.DBManager.MonitorInfo.Set(newMonitorInfo) < 0)
            {
                throw new Exception("Copy(" + targetRequestID + ") MonitorInfo import error");
            }

            //ユニット属性情報変更
            List<UnitInfoModel> unitModelList = _mtNetPack.DBManager.UnitInfo.Get(targetRequestID);
            //変更中のユニット属性情報
            unitModelList.ForEach(unitModel =>
            {
                //追加のデータにRequestIDを変更
                unitModel.RequestID = sysRequestID;
                // Nested indirect unit rows are re-keyed too, so they follow their unit to the new
                // ID.
                unitModel.IndirectUnitInfo.ForEach(indirctModel =>
                {
                    indirctModel.RequestID = sysRequestID;
                });
            });
            _mtNetPack.DBManager.UnitInfo.Delete(sysRequestID);
            if (_mtNetPack.DBManager.UnitInfo.Set(unitModelList) < 0)
            {
                // Removes the monitor record written above, so a failed unit import does not leave
                // that record with no units.
                _mtNetPack.DBManager.MonitorInfo.Delete(sysRequestID);
                throw new Exception("Copy(" + targetRequestID + ") MonitorInfo import error");
            }
        }

        /// <summary>
        /// データベースから監視情報を取得する
        /// </summary>
        /// <param name="requestID">リクエストID</param>
        public void Load(string requestID)
        {
            List<UnitInfoModel> dummy;
            // The unit list is discarded; this overload only fills the unit manager.
            Load(requestID, out dummy);
        }

        /// <summary>
        /// データベースから監視情報を取得する
        /// </summary>
        /// <param name="requestID">リクエストID</param>
        public void Load(string requestID, out List<UnitInfoModel> unitInfoList)
        {
            var loadedUnitIDs = new List<int>();

            // ユニット情報リスト
            unitInfoList = _mtNetPack.DBManager.UnitInfo.Get(requestID);
            foreach (var unitInfo in unitInfoList)
            {
                loadedUnitIDs.Add(unitInfo.UnitAdrs);
                // CreateUnit must run before the UnitAttributeInfo lookups below, which read the
                // entry at UnitAdrs.
                _mtNetPack.UnitInfoManager.CreateUnit(unitInfo.UnitAdrs, unitInfo.UnitAttrCode,
                                  unitInfo.UnitKisyuCode, unitInfo.LocationCode);

                // ユニット情報
                _mtNetPack.UnitInfoManager.UnitAttributeInfo[unitInfo.UnitAdrs].FromDB(unitInfo);

                var unitAttribute = _mtNetPack.UnitInfoManager.UnitAttributeInfo[unitInfo.UnitAdrs];
                // Indirect rows are read separately for each unit, by request ID and address, and
                // loaded into that unit's IndirectUnits.
                var indirectUnitInfoModels = _mtNetPack.DBManager.IndirectUnitInfo.Get(requestID, unitInfo.UnitAdrs);
                unitAttribute.IndirectUnits.FromDBModel(indirectUnitInfoModels);
            }
        }


        #endregion

        /// <summary>
        /// リクエストID
        /// </summary>
        public string RequestID
        {
            get { return _requestID; }
            // Setting the ID directly lets Save target an existing record without calling
            // CreateRequestID.
            set { _requestID = value; }
        }

    }
}
