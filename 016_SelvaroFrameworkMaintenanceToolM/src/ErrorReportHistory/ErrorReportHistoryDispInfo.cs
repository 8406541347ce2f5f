/*
 * Holds one error-history row as display text, with every column a string. The constructor fills
 * each column from a statically imported method. ErrorReportHistoryModel collects these rows both
 * in a flat list and in lists grouped by error type.
 */
using static Selvaro.Framework.CommunicationEngine.Mnet.yu;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.ErrorReportHistory
{
    public class ErrorReportHistoryDispInfo
    {
        /// <summary>アドレス</summary>
        public string Address;
        /// <summary>属性</summary>
        public string Attribute;
        /// <summary>システム識別子</summary>
        public string System;
        /// <summary>コード</summary>
        public string Code;
        /// <summary>訳</summary>
        public string Respite;
        /// <summary>詳細ｺｰﾄﾞ</summary>
        public string Detail;
        /// <summary>補足</summary>
        public string Description;
        /// <summary>発生時間</summary>
        public string Datatime;
        /// <summary>フラグ</summary>
        public string Flag;
        /// <summary>状態</summary>
        public string Status;
        /// <summary>回線</summary>
        public string Line;
        /// <summary>発生</summary>
        public string Outbreak;
        /// <summary>復旧</summary>
        public string Restoration;


        /// <summary>
        /// Start values differ by group: Code uses tgb, Detail and Description share tca, Outbreak
        /// and Restoration share tdb, and every other column uses tda.
        /// </summary>
        public ErrorReportHistoryDispInfo()
        {
            Address = tda();
            Attribute = tda();
            System = tda();
            Code = tgb();
            Respite = tda();
            Detail = tca();
            Description = tca();
            Datatime = tda();
            Flag = tda();
            Status = tda();
            Line = tda();
            Outbreak = tdb();
            Restoration = tdb();
        }
    }
}
