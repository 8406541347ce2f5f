/*
 * Holds one chiller compressor monitor row. It has a request id, an integer unit address and
 * attribute, and five numbered pairs of string fields for operating time and startup count. It
 * also has a DateTime monitor date and a comment. Each property only reads or writes its backing
 * field with no checks, so any value, including null strings, is stored as given.
 * ChillerCompMonitor.Create sends every property as a parameter, Get fills all of them by column
 * position, and GetList fills only RequestID, MonitorDate and Comment.
 */
using System;

namespace Selvaro.Framework.MaintenanceTool.Database
{
    /// <summary>
    /// チラーモジュール稼働時間/起動回数管理データモデル。
    /// </summary>
    public class ChillerCompMonitorModel
    {
        /// <summary>依頼ID。</summary>
        private string _RequestID;
        /// <summary>依頼ID。</summary>
        public string RequestID
        {
            // This is the value Get and Delete filter on, and the one field that every read path
            // fills.
            get { return _RequestID; }
            set { _RequestID = value; }
        }

        /// <summary>ユニットアドレス。</summary>
        private int _UnitAdr;
        /// <summary>ユニットアドレス。</summary>
        public int UnitAdr
        {
            // Stays 0 on models built by GetList, which does not read this column; Get fills it
            // through Convert.ToInt32.
            get { return _UnitAdr; }
            set { _UnitAdr = value; }
        }

        /// <summary>ユニットアトリビュート。</summary>
        private int _UnitAtr;
        /// <summary>ユニットアトリビュート。</summary>
        public int UnitAtr
        {
            get { return _UnitAtr; }
            set { _UnitAtr = value; }
        }

        /// <summary>1基動作時間。</summary>
        private string _No1CompOperatingTime;
        /// <summary>1基動作時間。</summary>
        public string No1CompOperatingTime
        {
            // Kept as a string. Get stores whatever Convert.ToString yields for the column, so a
            // numeric value comes back in its text form and a null value becomes an empty string.
            get { return _No1CompOperatingTime; }
            set { _No1CompOperatingTime = value; }
        }

        /// <summary>1基起動回数。</summary>
        private string _No1CompStartupCount;
        /// <summary>1基起動回数。</summary>
        public string No1CompStartupCount
        {
            // The same string handling applies to every numbered operating-time and startup-count
            // property through No5.
            get { return _No1CompStartupCount; }
            set { _No1CompStartupCount = value; }
        }

        /// <summary>2基動作時間。</summary>
        private string _No2CompOperatingTime;
        /// <summary>2基動作時間。</summary>
        public string No2CompOperatingTime
        {
            get { return _No2CompOperatingTime; }
            set { _No2CompOperatingTime = value; }
        }

        /// <summary>2基起動回数。</summary>
        private string _No2CompStartupCount;
        /// <summary>2基起動回数。</summary>
        public string No2CompStartupCount
        {
            get { return _No2CompStartupCount; }
            set { _No2CompStartupCount = value; }
        }

        /// <summary>3基動作時間。</summary>
        private string _No3CompOperatingTime;
        /// <summary>3基動作時間。</summary>
        public string No3CompOperatingTime
        {
            get { return _No3CompOperatingTime; }
            set { _No3CompOperatingTime = value; }
        }

        /// <summary>3基起動回数。</summary>
        private string _No3CompStartupCount;
        /// <summary>3基起動回数。</summary>
        public string No3CompStartupCount
        {
            get { return _No3CompStartupCount; }
            set { _No3CompStartupCount = value; }
        }

        /// <summary>4基動作時間。</summary>
        private string _No4CompOperatingTime;
        /// <summary>4基動作時間。</summary>
        public string No4CompOperatingTime
        {
            get { return _No4CompOperatingTime; }
            set { _No4CompOperatingTime = value; }
        }

        /// <summary>4基起動回数。</summary>
        private string _No4CompStartupCount;
        /// <summary>4基起動回数。</summary>
        public string No4CompStartupCount
        {
            get { return _No4CompStartupCount; }
            set { _No4CompStartupCount = value; }
        }

        /// <summary>5基動作時間。</summary>
        private string _No5CompOperatingTime;
        /// <summary>5基動作時間。</summary>
        public string No5CompOperatingTime
        {
            get { return _No5CompOperatingTime; }
            set { _No5CompOperatingTime = value; }
        }

        /// <summary>5基起動回数。</summary>
        private string _No5CompStartupCount;
        /// <summary>5基起動回数。</summary>
        public string No5CompStartupCount
        {
            get { return _No5CompStartupCount; }
            set { _No5CompStartupCount = value; }
        }

        /// <summary>モニタリング日時。</summary>
        private DateTime _MonitorDate;
        /// <summary>モニタリング日時。</summary>
        public DateTime MonitorDate
        {
            // A non-nullable DateTime, so a model whose date was never assigned holds
            // DateTime.MinValue. Get and GetList both set it through Convert.ToDateTime.
            get { return _MonitorDate; }
            set { _MonitorDate = value; }
        }

        /// <summary>処理コメント。</summary>
        private string _Comment;
        /// <summary>処理コメント。</summary>
        public string Comment
        {
            // Read by both list paths; Convert.ToString turns a null or DBNull column into an
            // empty string rather than null.
            get { return _Comment; }
            set { _Comment = value; }
        }
    }
}
