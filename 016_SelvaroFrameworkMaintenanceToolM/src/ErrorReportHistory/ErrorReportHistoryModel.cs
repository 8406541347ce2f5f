/*
 * Keeps the state of an error-history screen: capability switches, PC and unit date-time text,
 * polling status flags and display rows. Rows live in two independent stores, a flat list and an
 * array of lists indexed by error type. Each AddDispRecord overload writes to only one store, so
 * callers must read back through the matching getter. The constructor creates both stores and
 * sizes the per-type array before any row can be added.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.CommunicationEngine.Mnet;
using System;
using System.Collections.Generic;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.ErrorReportHistory
{
    using static Selvaro.Framework.CommunicationEngine.Mnet.yu; 

    public class ErrorReportHistoryModel
    {
        /// <summary>エラー履歴表示数</summary>
        internal int ErrorHistoryCount;
        /// <summary>日時監視仕様有無</summary>
        internal bool CanDateTimeMon;
        /// <summary>システム識分子監視仕様判別</summary>
        internal bool CanSystemMon;
        /// <summary>状態監視仕様有無</summary>
        internal bool CanStatusMon;
        /// <summary>エラー履歴仕様有無（訳あり）</summary>
        internal bool CanDispErrRespite;
        /// <summary>日時（PC)</summary>
        public string LocalDatetime;
        /// <summary>日時（室外機）</summary>
        public string UnitDatetime;

        /// <summary>未回答フラグ</summary>
        public bool NoAnswer { get; set; }

        /// <summary>データ収集中フラグ</summary>
        public bool IsDataCollecting { get; set; }

        /// <summary>データなしフラグ</summary>
        public bool IsDataNothing { get; set; }

        /// <summary>
        /// EnableInfo returns and replaces this same instance without copying; the constructor
        /// starts it with all switches false.
        /// </summary>
        private ErrorReportHistoryEnableInfo _errEnableInfo;
        /// <summary>使用可能項目</summary>
        public ErrorReportHistoryEnableInfo EnableInfo
        {
            get { return _errEnableInfo; }
            set { _errEnableInfo = value; }
        }

        /// <summary>リスト：プロパティ文字列表示データ</summary>
        private List<ErrorReportHistoryDispInfo> _errDispInfo;

        /// <summary>リスト格納配列：プロパティ文字列表示データ</summary>
        private List<ErrorReportHistoryDispInfo>[] _errDispInfoInErrType;

        /// <summary>表示用データ取得用</summary>
        public ErrorReportHistoryDispInfo[] DispInfo
        {
            // ToArray builds a new array on each call, so callers cannot change the stored list
            // through it, though the row objects themselves are shared.
            get { return _errDispInfo.ToArray(); }
            // Assigning appends every row of the given array to the existing list rather than
            // replacing it; a null array makes the foreach throw.
            set
            {
                foreach (ErrorReportHistoryDispInfo info in value)
                {
                    _errDispInfo.Add(info);
                }
            }
        }

        /// <summary>
        /// 表示データを取得
        /// </summary>
        /// <returns></returns>
        public ErrorReportHistoryDispInfo[] GetDispRecords()
        {
            return _errDispInfo.ToArray();
        }

        /// <summary>
        /// 表示データを取得。ﾎｽﾄエラー：ErrorType.Host ﾘﾓｺﾝｴﾗｰ:ErrorType.Uc ｺｰﾄﾞｴﾗｰ：ErrorType.Code
        /// </summary>
        /// <returns></returns>
        public ErrorReportHistoryDispInfo[] GetDispRecordsInErrorType(ErrorReportHistoryLibrary.ErrorType lv)
        {
            // A type slot stays null until the first typed AddDispRecord for it, so this returns
            // null for a type never used but an empty array after ClearDispRecords.
            if (_errDispInfoInErrType[(int)lv] != null)
            {
                return _errDispInfoInErrType[(int)lv].ToArray();
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// 表示データを設定
        /// </summary>
        /// <param name="dispInfo"></param>
        public void AddDispRecord(ErrorReportHistoryDispInfo dispInfo)
        {
            _errDispInfo.Add(dispInfo);
        }

        /// <summary>
        /// 表示データを設定。ﾎｽﾄエラー：ErrorType.Host ﾘﾓｺﾝｴﾗｰ:ErrorType.Uc ｺｰﾄﾞｴﾗｰ：ErrorType.Code
        /// </summary>
        /// <param name="dispInfo"></param>
        /// <param name="lv"></param>
        public void AddDispRecord(
            ErrorReportHistoryDispInfo dispInfo,
            ErrorReportHistoryLibrary.ErrorType lv)
        {
            // The slot is created on first use; (int)lv must be below the array length fixed in
            // the constructor, or the indexing throws.
            if (_errDispInfoInErrType[(int)lv] == null)
            {
                _errDispInfoInErrType[(int)lv] = new List<ErrorReportHistoryDispInfo>();
            }
            _errDispInfoInErrType[(int)lv].Add(dispInfo);
        }

        /// <summary>
        /// データをクリアする。ﾎｽﾄエラー・ﾘﾓｺﾝｴﾗｰ・コｰﾄﾞｴﾗｰ種別でｸﾘｱ可
        /// </summary>
        /// <param name="lv"></param>
        public void ClearDispRecords(
            ErrorReportHistoryLibrary.ErrorType lv)
        {
            // Empties only the per-type list for lv and keeps the slot, so later reads give an
            // empty array; the flat list is not touched.
            if (_errDispInfoInErrType[(int)lv] != null)
            {
                _errDispInfoInErrType[(int)lv].Clear();
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ErrorReportHistoryModel()
        {
            this.LocalDatetime =  gdb() ;
            this.UnitDatetime =  gdb();
            this._errEnableInfo = new ErrorReportHistoryEnableInfo();
            this._errDispInfo = new List<ErrorReportHistoryDispInfo>();
            // One slot per ErrorType value; for example, three values give slots 0 to 2. Indexing
            // by (int)lv fits this only when the values run from zero without gaps.
            this._errDispInfoInErrType = new List<ErrorReportHistoryDispInfo>[System.Enum.GetValues(typeof(ErrorReportHistoryLibrary.ErrorType)).Length];   //エラー分類ﾘｽﾄ生成
        }
    }
}
