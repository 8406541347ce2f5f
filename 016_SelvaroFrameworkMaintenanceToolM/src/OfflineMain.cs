/*
 * Gives an offline maintenance screen access to stored monitoring data through the shared library
 * object passed to the constructor, which every database and data-file call here goes through.
 * GetMonitorInfoList turns enum choices into query strings, reads monitor rows and formats display
 * rows, and GetMonitorTypeFromNewData reuses it for every monitor type to pick one type for a set
 * of request IDs. Delete removes a request from three tables. CheckMailDialupConnection and
 * CheckMail report their results as status models, and CheckMail forwards the mail checker's
 * progress through this class's own event. The initializers rebuild the error status and error
 * name tables for the current resource language, expanding indexed codes from the error code
 * table. Open-DB helpers decide whether a stored period needs refreshing and write path list
 * files, and the trailing classes carry results and operate-mode overrides.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
using Selvaro.Framework.CommunicationEngine.Kernel.Network.Protocol.Pop;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.Database;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Properties;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary {
    /// <summary>
    /// まとめて送信側クラス
    /// </summary>
    public class OfflineMain {

        #region プロパティ
        /// <summary>
        /// Shared library object that every database, open-database and data-file call in this
        /// class is routed through; only the constructor assigns it.
        /// </summary>
        private MainteToolNetLibrary _mtNetPack { get; set; }
        /// <summary>
        /// Forced-stop flag, written only through SetCancel.
        /// </summary>
        private bool IsCancel { get; set; }
        #endregion

        #region イベント
        /// <summary>
        /// Raised with the sender and arguments of the mail checker's own progress events while
        /// CheckMail runs, so subscribers receive the G50MailCheck instance as sender rather than
        /// this object.
        /// </summary>
        public event OnMailCheckProgressChanged MailCheckProgressChanged;
        #endregion

        #region コンストラクタ
        public OfflineMain(MainteToolNetLibrary mtNetPack) {
            // No null check is made here, so a null library object surfaces only at the first call
            // that dereferences it.
            _mtNetPack = mtNetPack;
        }
        #endregion

        #region メール受信プログレス変更
        void mailCheck_ProgressChanged(object sender, ProgressChangedEventArgs e) {
            // Checks for subscribers before invoking, so a progress report with no listeners is
            // simply dropped.
            if (MailCheckProgressChanged != null) {
                MailCheckProgressChanged(sender, e);
            }
        }
        #endregion

        /// <summary>
        /// DBに該当requestIDが存在しているかを返却する
        /// </summary>
        /// <param name="requestId"></param>
        /// <returns></returns>
        public bool TxRxDbExists(string requestId) {
            return _mtNetPack.DBManager.TxRxData.Exists(requestId);
        }

        /// <summary>
        /// 操作監視DBベースディレクトリを返却する
        /// </summary>
        /// <returns></returns>
        public string GetDbBaseDirectory() {
            return _mtNetPack.DBManager.BaseDirectory;
        }

        #region 強制中止
        /// <summary>
        /// 強制中止フラグ設定
        /// </summary>
        /// <param name="isCancel">強制中止</param>
        public void SetCancel(bool isCancel) {
            IsCancel = isCancel;
        }
        #endregion

        #region 監視情報取得メソッド
        /// <summary>
        /// 監視情報を一覧表示する
        /// </summary>
        /// <param name="monitorType">監視種別</param>
        /// <param name="sortColums">ソートカラム</param>
        /// <param name="sortKind">ソート順</param>
        /// <returns></returns>
        public OfflineMainModel[] GetMonitorInfoList(MonitorType monitorType, ViewColumns sortColums, SortKind sortKind) {

            // Builds display rows for one monitor type. The enum arguments become the strings the
            // database query expects, the rows come back already sorted by the database, and each
            // kept row is copied into a model with a formatted monitoring period.
            List<OfflineMainModel> result = new List<OfflineMainModel>();

            //種類、ソートカラム、ソート順を文字列に変更
            string type = GetMonitorTypeString(monitorType);
            // Columns with no mapping, such as the COMBO_ entries, yield an empty string, which is
            // passed to the query unchanged.
            string sortColumStr = GetViewColumnString(sortColums);
            string sortKindStr = GetSortKindString(sortKind);

            //取得
            List<MonitorInfoModel> monInfoList = _mtNetPack.DBManager.MonitorInfo.GetAll(
              type,                   //種類
              sortColumStr,           //ソートカラム
              sortKindStr             // ソート順
            );

            //年月日の表示順序を国別に作成する
            string dateFormat = MntCommon.ToDateFormat(English.IsEnglish);

            // Rows are appended in the order the database returned them, so the requested sort is
            // the only ordering applied.
            foreach (MonitorInfoModel monInfo in monInfoList) {
                //監視結果件数が0件の場合は返却しない（以下の過去CentMainteToolを踏襲していた為その処理を移行)
                if (monInfo.CurMoniRecordNo <= 0 && monitorType != MonitorType.SystemInfo) {
                    // Rows with a record number of zero or less are dropped for every type except
                    // SystemInfo, which is listed even when empty. For example, a StatusMonitor
                    // row with CurMoniRecordNo 0 is skipped, while a SystemInfo row with 0 is
                    // returned.
                    continue;
                }
                //返却用インスタンス作成
                OfflineMainModel data = new OfflineMainModel();

                //返却用インスタンスにセット
                data.MonitorID = monInfo.RequestID;                                         //RequestID;
                // The Trim calls below on Comment, SeriesName, AreaName, CustomerName and
                // AcSystemName need those fields to be non-null, or the NullReferenceException
                // ends the whole listing.
                data.MonitorName = monInfo.MonitorName;                                    //モニタ名
                data.RecordNo = monInfo.CurMoniRecordNo;                                   //現在モニタレコード番号
                data.Comment = monInfo.Comment.Trim();                                     //コメント
                // The type stored is the one requested, not the row's own MoniType string.
                data.MoniType = monitorType;                                               //モニタ種類
                data.UpdateTime = monInfo.Updated;                                                    //監視結果データの最終更新日
                data.MonitorMode = monInfo.OperateMode;                                   //操作モード（0：通常 1: ANAKO監視）
                data.AccessNo = monInfo.AccessNo;                                          //アクセスNo
                data.SeriesNo = monInfo.SeriesNo;                                          //シリーズNo
                data.SeriesName = monInfo.SeriesName.Trim();                                //シリーズ名
                // The login password is copied into the display model as stored.
                data.LoginPassword = monInfo.LoginPassword;                                //パスワード
                data.AreaName = monInfo.AreaName.Trim();                                    //エリア名
                data.CustomerName = monInfo.CustomerName.Trim();                            //顧客名
                data.SystemName = monInfo.AcSystemName.Trim();                              //システム名

                //監視時間
                data.MonitorTime = monInfo.StartDateTime.ToString(dateFormat + Mar.G50MailToDB_DateTime_Format_Hour())                 //監視開始日時
                                + Mar.G50MailToDB_DateTime_Format_Separate()                                                           //〜
                                + monInfo.CurTxDateTime.ToString(Mar.G50MailToDB_DateTime_Format_MinuteSecond());                      //監視終了日時

                // The start is printed with the date and hour formats and the end with the
                // minute-second format only. When the span reaches a full day, the end date is
                // appended after it. For example, 10:00 to 09:00 the next day gives TotalDays
                // 0.958 and no date, while 10:00 to 10:00 the next day gives exactly 1.0 and the
                // date is added.
                if ((monInfo.CurTxDateTime - monInfo.StartDateTime).TotalDays >= 1) {
                    //24時間以上の場合は、日付も表示
                    data.MonitorTime = data.MonitorTime + monInfo.CurTxDateTime.ToString(Mar.G50MailToDB_DateTime_Format_Year() + dateFormat + Mar.G50MailToDB_DateTime_Format_Day());
                }

                //リストに追加
                result.Add(data);
            }

            return result.ToArray();
        }
        #endregion
        #region データ削除メソッド
        /// <summary>
        /// データ削除メソッド
        /// </summary>
        /// <param name="requestID">リクエストID</param>
        /// <returns>削除された件数</returns>
        public int Delete(string requestID) {
            //送受信データ削除
            _mtNetPack.DBManager.TxRxData.Delete(requestID);
            //ユニット情報削除
            _mtNetPack.DBManager.UnitInfo.Delete(requestID);
            // Transmission data and unit rows are removed first. Only the count from the monitor
            // information delete is returned, so a request that has data rows but no monitor row
            // reports 0.
            return _mtNetPack.DBManager.MonitorInfo.Delete(requestID);// 監視情報削除
        }
        #endregion
        #region メールチェック（ダイアルアップ接続）
        /// <summary>
        /// メールチェック（ダイアルアップ接続）
        /// </summary>
        /// <param name="NetworkMode">接続モード</param>
        /// <param name="DialupSettingName">ダイアルアップ緒設定名</param>
        /// <param name="DialupUsername">ダイアルアップ ユーザー名</param>
        /// <param name="DialupPassword">ダイアルアップ パスワード</param>
        /// <returns></returns>
        public ConnectionStatusModel CheckMailDialupConnection(int NetworkMode, string DialupSettingName, string DialupUsername, string DialupPassword) {
            //返却用インスタンスを初期化
            ConnectionStatusModel result = new ConnectionStatusModel();
            // Starts at None, so LAN or any other non-dial-up mode returns None without attempting
            // a connection.
            result.ConnectionStatus = ConnectionStatus.None;
            result.ConnectException = null;

            //ダイアルアップ接続
            //ダイアルアップ接続するか(1:LAN 2:ダイアルアップ)
            if ((int)ConnectionMode.Dialup == NetworkMode) {
                try {
                    // A new dial-up helper is created on each call with the shared library object;
                    // no connection object is kept on this class.
                    G50DialupSetting tmpDialupSetting = new G50DialupSetting(this._mtNetPack);

                    // A false return from Connect maps to Failed and true maps to Success.
                    if (!tmpDialupSetting.Connect(DialupSettingName, DialupUsername, DialupPassword)) {
                        //Dialup失敗
                        result.ConnectionStatus = ConnectionStatus.Failed;
                    } else {
                        //Dialup成功
                        result.ConnectionStatus = ConnectionStatus.Success;
                    }
                } catch (Exception ex) {
                    // Any exception also maps to Failed and is kept in ConnectException for the
                    // caller instead of being rethrown.
                    result.ConnectionStatus = ConnectionStatus.Failed;
                    result.ConnectException = ex;
                }
            }
            return result;
        }
        #endregion
        #region メールチェック
        /// <summary>
        /// メールチェック
        /// </summary>
        /// <param name="PopServer">POPサーバー</param>
        /// <param name="PopUsername">メールアドレス</param>
        /// <param name="PopPassword">POPパスワード</param>
        /// <returns></returns>
        public CheckMailStatusModel CheckMail(string PopServer, string PopUsername, string PopPassword) {

            //返却用インスタンスを初期化
            CheckMailStatusModel result = new CheckMailStatusModel();
            // Defaults give the result a complete shape before the check; the mail list set here
            // is replaced by whatever GetMail returns.
            result.ConnectionStatus = ConnectionStatus.None;
            result.CheckMailErrorMessage = "";
            result.CheckMailException = null;
            result.PopMailList = new List<PopMail>();

            //メールチェック
            G50MailCheck mailCheck = new G50MailCheck();

            //メールチェック進捗表示
            mailCheck.ProgressChanged += mailCheck_ProgressChanged;

            //メールチェック
            string errMsg = string.Empty;
            // A fresh checker is subscribed on each call, so progress from an earlier call cannot
            // reach this event. The list is taken directly from GetMail, and MailCount tolerates
            // it being null.
            result.PopMailList = mailCheck.GetMail(PopServer, PopUsername, PopPassword, out errMsg);
            result.CheckMailErrorMessage = errMsg;

            // Success is decided only by the error message text. Any non-empty message means
            // Failed even if mails were returned, and CheckMailException stays null on this path.
            if (!string.IsNullOrEmpty(result.CheckMailErrorMessage)) {
                result.ConnectionStatus = ConnectionStatus.Failed;
            } else {
                result.ConnectionStatus = ConnectionStatus.Success;
            }
            return result;
        }
        #endregion

        #region エラーメール情報テーブルを初期化
        /// <summary>
        /// エラーメール情報テーブルを初期化する
        /// </summary>
        public void InitializeErrorMailInfo() {
            // Table creation is delegated to the open-database error mail helper; the status and
            // name rows are filled by the two initializers below.
            _mtNetPack.OpenDBManager.ErrorMailInfo.CreateErrorMailInfo();
        }
        #endregion

        #region エラーステータス情報テーブルを初期化
        /// <summary>
        /// エラーステータス情報テーブルを初期化する
        /// </summary>
        public void InitializeErrorStatusNameInfo() {
            // Rows for the current resource language are deleted before re-inserting, so rerunning
            // this does not duplicate the two status rows: code 0 for occurrence and code 1 for
            // recovery.
            _mtNetPack.OpenDBManager.ErrorMailInfo.DeleteErrorStatusNameInfo(Resources.G50MailToDB_ErrorMail_Language);
            foreach (ErrorStatusNameInfoModel errStatusInfo in new ErrorStatusNameInfoModel[]{
                new ErrorStatusNameInfoModel(0, Resources.G50MailToDB_ErrorMail_Status_Occurrence, Resources.G50MailToDB_ErrorMail_Language),
                new ErrorStatusNameInfoModel(1, Resources.G50MailToDB_ErrorMail_Status_Recovery, Resources.G50MailToDB_ErrorMail_Language)
            }) {
                // Rows are inserted one at a time in array order.
                this._mtNetPack.OpenDBManager.ErrorMailInfo.InsertErrorStatusNameInfo(errStatusInfo);
            }
        }
        #endregion

        #region エラーコード情報テーブルを初期化
        /// <summary>
        /// エラーコード情報テーブルを初期化する
        /// </summary>
        public void InitializeErrorNameInfo() {
            // 現在時点での言語のデータを削除する(追加時のPKチェックに引っかかるため)
            _mtNetPack.OpenDBManager.ErrorMailInfo.DeleteErrorNameInfo(Resources.G50MailToDB_ErrorMail_Language);

            // ErrorCodeTbl.xmlからエラーコード情報を取得する
            Dictionary<string, ErrorNameInfoModel> errCodeList = GetErrorCodeList();

            // All dictionary values are inserted in one batch call; the catch rethrows the same
            // exception with its stack trace intact.
            try {
                // エラーメール情報をErrorMailInfoテーブルに一括で登録するため、Listクラスに変換する
                List<ErrorNameInfoModel> errList = new List<ErrorNameInfoModel>();
                // The values are keyed by the expanded code, so each code appears once in the
                // batch even when the source table repeats it.
                errList.AddRange(errCodeList.Values);
                // ErrorMailInfoテーブルに一括で登録する
                _mtNetPack.OpenDBManager.ErrorMailInfo.InsertErrorNameInfo(errList.ToArray());
            } catch (Exception) {
                throw;
            }
        }
        #endregion

        #region オープンDB更新チェック
        /// <summary>
        /// 再表示対象の場合はtrue,再表示の必要がない場合はfalseを返却する
        /// </summary>
        /// <param name="requestID">リクエストID</param>
        /// <param name="openDBPathList">オープンDBファイルパス一覧</param>
        public bool CheckOpenDBRefresh(string requestID, string[] openDBPathList) {
            // 操作監視情報テーブルの取得
            MonitorInfoModel monitorInfo = _mtNetPack.DBManager.MonitorInfo.Get(requestID);
            // The path list must hold at least one entry, since element 0 is read first. The
            // MinValue and MaxValue starting values are always overwritten below before the
            // comparison.
            DateTime startTime = DateTime.MinValue;
            DateTime endTime = DateTime.MaxValue;

            // 開始日時の取得
            // オープンデータベースの操作監視データテーブルの取得
            OperationMonitorDataInfoModel operationMonitorData = _mtNetPack.OpenDBManager.OperationMonitorData.GetOperationMonitorDataInfo(openDBPathList[0]);

            // 開始日時の取得
            startTime = operationMonitorData.StartDateTime;

            // DB情報が1件の場合
            if (openDBPathList.Length <= 1) {
                // With a single file, that file supplies both ends of the period. With several
                // files, the start comes from the first path and the end from the last.
                endTime = operationMonitorData.EndDateTime;
                // DB情報が複数件の場合
            } else {
                // オープンデータベースの操作監視データテーブルの取得
                operationMonitorData = _mtNetPack.OpenDBManager.OperationMonitorData.GetOperationMonitorDataInfo(openDBPathList[openDBPathList.Length - 1]);

                // 終了日時の取得
                endTime = operationMonitorData.EndDateTime;
            }
            // オープンDB化した期間と、現在DBの期間が同じ場合は、更新しない
            if (DateTime.Compare(monitorInfo.StartDateTime, startTime) == 0 && DateTime.Compare(monitorInfo.CurTxDateTime, endTime) == 0) {
                // A refresh is skipped only when both the start time and the current transmission
                // time match exactly. For example, an open DB covering 09:00 to 12:00 checked
                // against monitor data now ending at 12:05 returns true.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the open-DB file paths recorded for one request ID; MakeOpenDBFilePathListFile
        /// writes these out.
        /// </summary>
        public string[] GetOpenDBFilePathList(string requestID) {
            return _mtNetPack.OpenDBManager.OperationMonitorData.GetOpenDBFilePathList(requestID);
        }

        #endregion


        #region 指定されたオープンDB情報からオープンDBフォルダのパスファイルを作る
        /// <summary>
        /// 指定されたオープンDB情報からオープンDBフォルダのパスファイルを作る
        /// </summary>
        /// <param name="requestIDList">対象のオープンDB情報</param>
        /// <param name="outputFilePath">出力先ファイル</param>
        public void MakeOpenDBFilePathListFile(List<OpenDBRequestIDInfo> requestIDList, string outputFilePath) {

            // The file is overwritten, not appended, and Encoding.UTF8 makes StreamWriter write a
            // byte order mark first. Paths go one per line, grouped by request in list order, so
            // an empty request list still leaves a file holding only the mark.
            try {
                // UTF-8として上書きで出力
                using (StreamWriter sw = new StreamWriter(outputFilePath, false, Encoding.UTF8)) {
                    // 列挙
                    foreach (OpenDBRequestIDInfo requestIDInfo in requestIDList) {

                        // オープンDBフォルダのパス一覧を取得する
                        string[] openDBFilePathList = GetOpenDBFilePathList(requestIDInfo.RequestID);

                        for (int i = 0; i < openDBFilePathList.Length; i++) {

                            // ファイルに保存
                            sw.WriteLine(openDBFilePathList[i]);
                        }
                    }
                }
            } catch (Exception) {
                // Failures propagate unchanged; the using block disposes the writer first if it
                // had been opened.
                throw;
            }
        }
        #endregion
        /// <summary>
        /// 受信した最新データの監視種別を取得する
        /// </summary>
        /// <param name="requestIDArray"></param>
        /// <returns></returns>
        public MonitorType GetMonitorTypeFromNewData(string[] requestIDArray) {

            // Copied into a List so that Exists can serve as the membership test inside the
            // per-type search.
            var requestIDList = new List<string>();
            requestIDList.AddRange(requestIDArray);

            // Bit mask with one bit per MonitorType, using each enum member's numeric value as its
            // bit position.
            var combinedMonitorType = 0;
            foreach (MonitorType monitorType in Enum.GetValues(typeof(MonitorType))) {

                //更新日が最も新しいデータを取得
                var moniList = new List<OfflineMainModel>();
                // Queries the table once per enum value, five times in all, ranked by update time
                // descending. The ranking does not change the outcome, because only whether a
                // match exists is used.
                moniList.AddRange(this.GetMonitorInfoList(monitorType, ViewColumns.updateTime, SortKind.Desc));

                if (moniList.Count > 0) {
                    // Matches when any listed row's MonitorID equals any requested ID under
                    // string.Compare, which is case-sensitive and culture-aware.
                    var isFind = moniList.Find(monInfo => requestIDList.Exists(requestID => string.Compare(monInfo.MonitorID, requestID) == 0));
                    if (isFind != null) {
                        // For example, IDs found under SystemInfo (1) and PreErrorMonitor (2) set
                        // the bits worth 2 and 4, giving a mask of 6.
                        combinedMonitorType |= (1 << (int)monitorType);
                    }
                }
            }

            // Priority is StatusMonitor, then SystemInfo, then PreErrorMonitor, so the example
            // mask 6 returns SystemInfo. A match only under MultiMonitor or IncidentMonitor, or no
            // match at all, falls through to StatusMonitor.
            if ((combinedMonitorType & (1 << (int)MonitorType.StatusMonitor)) != 0) {
                //機器のステータス
                return MonitorType.StatusMonitor;

            } else if ((combinedMonitorType & (1 << (int)MonitorType.SystemInfo)) != 0) {
                //機器の監視読み込み
                return MonitorType.SystemInfo;

            } else if ((combinedMonitorType & (1 << (int)MonitorType.PreErrorMonitor)) != 0) {
                //機器の事前予告監視
                return MonitorType.PreErrorMonitor;
            }
            return MonitorType.StatusMonitor;
        }

        /// <summary>
        /// 監視情報の監視タイプを取得する
        /// </summary>
        /// <param name="requestId"></param>
        /// <returns></returns>
        public string GetMonitorType(string requestId) {

            //取得
            var monitorInfoModel = _mtNetPack.DBManager.MonitorInfo.Get(requestId);

            // Returns the raw type string stored on the monitor row, not a MonitorType value.
            return monitorInfoModel.MoniType;
        }

        /// <summary>
        /// 監視種別を文字列に変換する
        /// </summary>
        /// <param name="monitorType">監視種別</param>
        /// <returns></returns>
        public string GetMonitorTypeString(MonitorType monitorType) {
            // Public entry to the same mapping that builds the query string in GetMonitorInfoList.
            return ToMonitorTypeString(monitorType);
        }

        #region デリゲート内で使用するメソッド

        private string ToMonitorTypeString(MonitorType monitorType) {
            // A value with no case leaves this empty string, so an out-of-range cast returns an
            // empty type string.
            string mon = string.Empty;
            switch (monitorType) {

                case MonitorType.StatusMonitor:     // 機器のステータス
                    mon = Mar.MonitorType_StatusMonitor();
                    break;
                case MonitorType.SystemInfo:        // 機器の監視読み込み
                    mon = Mar.MonitorType_SystemInfo();
                    break;
                case MonitorType.PreErrorMonitor:   // 機器の事前予告監視
                    mon = Mar.MonitorType_PreErrorMonitor();
                    break;
                case MonitorType.MultiMonitor:      // 機器のマルチ監視
                    mon = Mar.MonitorType_MultiMonitor();
                    break;
                case MonitorType.IncidentMonitor:       // 機器の異常記録
                    mon = Mar.MonitorType_IncidentMonitor();
                    break;
            }
            return mon;
        }

        private string GetViewColumnString(ViewColumns viewColumns) {
            // Each column maps to a text supplied by Mar. COMBO_AREA, COMBO_CUSTOMER and
            // COMBO_SYSTEM have no case and return this empty initial value.
            string result = string.Empty;
            switch (viewColumns) {
                case OfflineMain.ViewColumns.monitorID:
                    result = Mar.ViewColumn_MonitorID();
                    break;
                case OfflineMain.ViewColumns.monitorName:
                    result = Mar.ViewColumn_MonitorName();
                    break;
                case OfflineMain.ViewColumns.monitorTime:
                    result = Mar.ViewColumn_MonitorTime();
                    break;
                case OfflineMain.ViewColumns.updateTime:
                    result = Mar.ViewColumn_UpdateTime();
                    break;
                case OfflineMain.ViewColumns.recordNo:
                    result = Mar.ViewColumn_RecordNo();
                    break;
                case OfflineMain.ViewColumns.comment:
                    result = Mar.ViewColumn_Comment();
                    break;
                case OfflineMain.ViewColumns.password:
                    result = Mar.ViewColumn_Password();
                    break;
                case OfflineMain.ViewColumns.areaName:
                    result = Mar.ViewColumn_AreaName();
                    break;
                case OfflineMain.ViewColumns.customerName:
                    result = Mar.ViewColumn_CustomerName();
                    break;
                case OfflineMain.ViewColumns.monitorMode:
                    result = Mar.ViewColumn_MonitorMode();
                    break;
                case OfflineMain.ViewColumns.accessNo:
                    result = Mar.ViewColumn_AccessNo();
                    break;
                case OfflineMain.ViewColumns.sesriesNo:
                    result = Mar.ViewColumn_SeriesNo();
                    break;
                case OfflineMain.ViewColumns.sesriesName:
                    result = Mar.ViewColumn_SeriesName();
                    break;
                case OfflineMain.ViewColumns.moniType:
                    result = Mar.ViewColumn_MoniType();
                    break;
                case OfflineMain.ViewColumns.systemName:
                    result = Mar.ViewColumn_SystemName();
                    break;
            }
            return result;
        }

        private string GetSortKindString(SortKind sortKind) {
            // Only Desc and Asc are mapped; any other value returns an empty string.
            string str = "";
            switch (sortKind) {

                case SortKind.Desc:                     // 降順
                    str = Mar.SortKind_Desc();
                    break;
                case SortKind.Asc:                      // 昇順
                    str = Mar.SortKind_Asc();
                    break;
            }
            return str;
        }

        #endregion

        #region エラーコード情報一覧を取得
        /// <summary>
        /// エラーコード情報一覧を取得する
        /// </summary>
        /// <returns>名称辞書</returns>
        private Dictionary<string, ErrorNameInfoModel> GetErrorCodeList() {

            // ErrorCodeTbl.xmlからエラーコード情報一覧を取得する
            ErrorCodeTbl[] errorCodeTblData = this._mtNetPack.MonDataFile.ReadErrorCodeTable(new UnitAttributeNONE(0));

            // 返却用エラー名称辞書
            Dictionary<string, ErrorNameInfoModel> errorCodeNameDic = new Dictionary<string, ErrorNameInfoModel>();

            // インデックスのみ置換する場合の正規表現生成
            Regex RegexIndexOnly = new Regex(Mnet.rgr_index_only, RegexOptions.Compiled);


            // Each table entry becomes one dictionary entry, or many when its code contains the
            // index pattern. The first entry to produce a given code wins, and later ones with the
            // same code are skipped.
            foreach (ErrorCodeTbl errCodeInfo in errorCodeTblData) {

                Match mc;

                // The regex is compiled once outside the loop because it is applied to every code
                // and, on a match, again for every generated index.
                mc = RegexIndexOnly.Match(errCodeInfo.Code);

                // On a match, the length n of the captured group sets the digit count, so 10^n
                // codes are generated. With n = 2 the format takes the shape {0:00}, and indexes 0
                // to 99 yield codes 00 to 99, a hundred in all.
                if (mc.Success) {

                    // インデックスの0-9文字を埋める場合

                    // 一致した文字列とその長さを取得
                    String matchStr = mc.Groups[Mnet.errname_group_name].Value;

                    // 繰り返し回数
                    int loopCount = (int)System.Math.Pow(10, matchStr.Length);

                    // 一致した文字列を数字化するためのフォーマット文字列(例:「{0:00}」)
                    string formatStr = string.Format(Mnet.errname_format, matchStr.Length);

                    // インデックスを増やして登録する
                    for (int index = 0; index < loopCount; index++) {
                        // 置換後文字列を取得
                        String replaceStr = RegexIndexOnly.Replace(errCodeInfo.Code, string.Format(formatStr, index));

                        // 登録済みリストに存在しなければ
                        if (!errorCodeNameDic.ContainsKey(replaceStr)) {
                            // 意味も置換
                            String replaceDesc = RegexIndexOnly.Replace(errCodeInfo.Description, string.Format(formatStr, index));

                            // Replace substitutes the whole regex match, wherever it occurs in the
                            // code and in the description, with the same padded index; every row
                            // carries the current resource language.
                            ErrorNameInfoModel errorInfo = new ErrorNameInfoModel(replaceStr, replaceDesc, Resources.G50MailToDB_ErrorMail_Language);
                            errorCodeNameDic.Add(replaceStr, errorInfo);
                        }
                    }
                } else {
                    // 置き換え対象となるパターンが無かった場合
                    if (!errorCodeNameDic.ContainsKey(errCodeInfo.Code)) {
                        // 登録されていなければ、登録しておく
                        ErrorNameInfoModel errorInfo = new ErrorNameInfoModel(errCodeInfo.Code, errCodeInfo.Description, Resources.G50MailToDB_ErrorMail_Language);
                        // A code without the pattern is stored verbatim, again keeping only its
                        // first occurrence.
                        errorCodeNameDic.Add(errCodeInfo.Code, errorInfo);
                    }
                }
            }

            // Keys are the final codes, so the batch built from these values holds no duplicate
            // code.
            return errorCodeNameDic;
        }
        #endregion

        /// <summary>
        /// メール受信接続モード
        /// </summary>
        public enum ConnectionMode {
            /// <summary>
            /// Compared as numbers with the int mode passed to CheckMailDialupConnection, so 2
            /// selects dial-up and any other number skips the connection.
            /// </summary>
            None = 0,
            /// <summary>
            /// LAN
            /// </summary>
            LAN = 1,
            /// <summary>
            /// ダイアルアップ
            /// </summary>
            Dialup = 2,
        };

        /// <summary>
        /// メール受信回線接続の成否を表す列挙体
        /// </summary>
        public enum ConnectionStatus {
            /// <summary>
            /// None means no connection was attempted.
            /// </summary>
            None = 0,
            Success = 1,
            Failed = 2,
        };

        /// <summary>
        /// 監視種別を表す列挙体
        /// </summary>
        public enum MonitorType {
            /// <summary>
            /// Values 0 to 4 double as bit positions in GetMonitorTypeFromNewData. Reordering them
            /// changes the masks, but not the priority, which names the members directly.
            /// </summary>
            StatusMonitor,                          // 機器のステータス
            SystemInfo,                             // 機器の監視読み込み
            PreErrorMonitor,                        // 機器の事前予告監視
            MultiMonitor,                           // 機器のマルチ監視
            IncidentMonitor                         // 機器の異常記録
        }

        /// <summary>
        /// ソート方向を表す列挙体
        /// </summary>
        public enum SortKind {
            /// <summary>
            /// Desc is the first member, so it is the default value of an unset SortKind.
            /// </summary>
            Desc,                                   // 降順（新しいのから）
            Asc,                                    // 昇順（古いのから）
        };

        /// <summary>
        /// データグリッドに挿入する列名を表す列挙体
        /// </summary>
        public enum ViewColumns {
            monitorID,                              // 監視ID
            monitorName,                            // 監視名
            monitorTime,                            // 監視時間
            updateTime,                             // 更新時間
            recordNo,                               // レコード数
            comment,                                // コメント
            password,                               // パスワード
            areaName,                               // エリア名
            customerName,                           // 顧客名
            monitorMode,                            // 監視モード
            accessNo,                               // アクセスNo
            sesriesNo,                              // シリーズNo
            sesriesName,                            // シリーズ名
            systemName,                             // システム名
            moniType,                               // モニタ種類
            /// <summary>
            /// The three COMBO_ members have no column string and map to an empty string in
            /// GetViewColumnString.
            /// </summary>
            COMBO_AREA,                             // 地区名(編集コンボボックス)
            COMBO_CUSTOMER,                         // 客先名(編集コンボボックス)
            COMBO_SYSTEM,                           // システム名(編集コンボボックス)
        }
    };

    /// <summary>
    /// Result of CheckMailDialupConnection: the status, plus the caught exception when the attempt
    /// threw.
    /// </summary>
    public class ConnectionStatusModel {
        /// <summary>
        /// 接続状況
        /// </summary>
        public OfflineMain.ConnectionStatus ConnectionStatus { get; set; }

        /// <summary>
        /// 接続時の例外（接続エラー）
        /// </summary>
        public Exception ConnectException { get; set; }
    }

    /// <summary>
    /// Result of CheckMail, where the error message, not the exception field, decides the status.
    /// </summary>
    public class CheckMailStatusModel {

        /// <summary>
        /// 接続状況
        /// </summary>
        public OfflineMain.ConnectionStatus ConnectionStatus { get; set; }

        /// <summary>
        /// 接続時のエラーメッセージ
        /// </summary>
        public string CheckMailErrorMessage { get; set; }

        /// <summary>
        /// 接続時の例外（接続エラー）
        /// </summary>
        public Exception CheckMailException { get; set; }

        /// <summary>
        /// 受信メール一覧
        /// </summary>
        public List<PopMail> PopMailList { get; set; }

        /// <summary>
        /// 受信した件数
        /// </summary>
        public int MailCount {
            // A null list reports zero mails instead of throwing.
            get {
                if (this.PopMailList != null)
                    return this.PopMailList.Count;
                else
                    return 0;
            }
        }
    }

    /// <summary>
    /// One display row built by GetMonitorInfoList; MonitorTime holds the preformatted period
    /// string.
    /// </summary>
    public class OfflineMainModel {
        /// <summary>
        /// 監視ID
        /// </summary>
        public string MonitorID { get; set; }

        /// <summary>
        /// 監視名
        /// </summary>
        public string MonitorName { get; set; }

        /// <summary>
        /// 監視時間
        /// </summary>
        public string MonitorTime { get; set; }

        /// <summary>
        /// データ更新時間
        /// </summary>
        public DateTime UpdateTime { get; set; }

        /// <summary>
        /// 監視レコード件数
        /// </summary>
        public int RecordNo { get; set; }

        /// <summary>
        /// コメント
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// 操作モード
        /// </summary>
        public short MonitorMode { get; set; }

        /// <summary>
        /// アクセス番号
        /// </summary>
        public string AccessNo { get; set; }

        /// <summary>
        /// シリーズ番号
        /// </summary>
        public int SeriesNo { get; set; }

        /// <summary>
        /// シリーズ名
        /// </summary>
        public string SeriesName { get; set; }

        /// <summary>
        /// パスワード
        /// </summary>
        public string LoginPassword { get; set; }

        /// <summary>
        /// エリア名
        /// </summary>
        public string AreaName { get; set; }

        /// <summary>
        /// 顧客名
        /// </summary>
        public string CustomerName { get; set; }

        /// <summary>
        /// システム名
        /// </summary>
        public string SystemName { get; set; }

        /// <summary>
        /// 監視種別
        /// </summary>
        public OfflineMain.MonitorType MoniType { get; set; }
    }

    /// <summary>
    /// オープンDB化先Model
    /// </summary>
    public class OpenDBRequestIDInfo {
        /// <summary>
        /// リクエストID
        /// </summary>
        public string RequestID { get; set; }

        /// <summary>
        /// モニタ名
        /// </summary>
        public string MonitorDataName { get; set; }

        /// <summary>
        /// オープンDBファイルパス作成が行われたかどうか
        /// </summary>
        public bool IsMakeOpenDBFile { get; set; }
    }

    /// <summary>
    /// 上書き用AnakoStatus
    /// </summary>
    public class OverrideOperateMode {
        /// <summary>
        /// MNコンバータ情報
        /// </summary>
        public OverrideMnConverterInfomation MnConverterInfo { get; set; }

        /// <summary>
        /// 全プロパティをコピーする
        /// </summary>
        /// <param name="opeMode"></param>
        public void Copy(OperateMode opeMode) {

            // Converter overrides apply only to an online MN converter connection, and only when
            // override information was supplied; in any other case this call changes nothing.
            if (opeMode.OnOffModeInfo == OperateMode.OnOffModeInfomation.OnlineMode && opeMode.ConnectDevice == OperateMode.ConnectDeviceType.MnConverter && this.MnConverterInfo != null) {
                this.MnConverterInfo.Copy(opeMode.MnConverterInfo);
            }
        }

        /// <summary>
        /// Setting用AnakoStatusをOverride用AnakoStatusに作り替える
        /// </summary>
        /// <param name="operateMode"></param>
        /// <returns></returns>
        private OperateMode OperateModeFromAnakoStatus(OperateMode operateMode) {
            // The argument is assigned to result, and its settings are overwritten below: the mode
            // is fixed to online over an MN converter with an ANAKO connection and port number 0.
            var result = operateMode;

            //AnakoStatus.Setting用ファイルを操作モードを固定値（オンライン・MNコンバータ）で作成する
            result.OnOffModeInfo = OperateMode.OnOffModeInfomation.OnlineMode;
            result.ConnectDevice = OperateMode.ConnectDeviceType.MnConverter;
            result.MnConverterInfo.ConnectType = MNConverterConnect.ANAKO;
            result.MnConverterInfo.Model = MNConverterModel.MN_CONVERTER;
            result.MnConverterInfo.CommPortNo = 0;
            // The MQTT broker and both topics come straight from environment variables and are
            // null when a variable is not defined.
            result.MqttInfo.Broker = System.Environment.GetEnvironmentVariable(Mar.Env_MqttBroker());
            int port = 1883;
            // int.TryParse writes 0 to its out variable on failure, so the ternary supplies the
            // fallback. An unset or non-numeric port gives 1883, the standard MQTT port, and an
            // unset keep-alive gives 60.
            result.MqttInfo.Port = int.TryParse(System.Environment.GetEnvironmentVariable(Mar.Env_MqttPort()), out port) ? port : 1883;
            int timeout = 60;
            result.MqttInfo.KeepAlive = int.TryParse(System.Environment.GetEnvironmentVariable(Mar.Env_MqttKeepAlive()), out timeout) ? timeout : 60;
            // QoS is fixed at 0 whatever the environment holds.
            result.MqttInfo.QoS = 0;
            result.MqttInfo.TxTopic = System.Environment.GetEnvironmentVariable(Mar.Env_MqttTxTopic());
            result.MqttInfo.RxTopic = System.Environment.GetEnvironmentVariable(Mar.Env_MqttRxTopic());
            int mqttSelfMnetAddress = 0;
            // An unset or unparsable address falls back to 0xFC; any parsed value, including 0, is
            // used as given.
            result.MqttInfo.SelfMnetAddress = int.TryParse(System.Environment.GetEnvironmentVariable(Mar.Env_MqttSelfMnetAddress()), out mqttSelfMnetAddress) ? mqttSelfMnetAddress : 0xFC;

            return result;
        }

        /// <summary>
        /// MNコンバータ情報
        /// </summary>
        public class OverrideMnConverterInfomation {
            /// <summary>
            /// 機種
            /// </summary>
            public MNConverterModel? Model { get; set; }

            /// <summary>
            /// 高速接続
            /// </summary>
            public bool? FastConnect { get; set; }

            /// <summary>
            /// 上書き用アンココの情報を表示用Statusへコピーする
            /// </summary>
            /// <param name="info"></param>
            public void Copy(MnConverterInfomation info) {
                // Only properties that hold a value overwrite the target, so a null Model or
                // FastConnect keeps the target's existing setting. For example, a set Model with a
                // null FastConnect changes only the model.
                if (Model.HasValue) {
                    info.Model = this.Model.Value;
                }
                if (FastConnect.HasValue) {
                    info.FastConnect = this.FastConnect.Value;
                }
            }
        }
    }
}
