/*
 * A plain set of bool switches, one per error-history column plus three for screen actions;
 * ErrorReportHistoryModel creates one in its constructor, so every switch starts false until a
 * caller sets it.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.ErrorReportHistory
{
    /// <summary>
    /// The column switches match the string fields of ErrorReportHistoryDispInfo name for name, so
    /// each switch pairs with the column it governs. ClearErrorHistory, UnitDatetime and
    /// ChangeErrorType have no column counterpart.
    /// </summary>
    public class ErrorReportHistoryEnableInfo
    {
        /// <summary>エラー履歴削除使用可能フラグ</summary>
        public bool ClearErrorHistory;
        /// <summary>日時(UNIT)使用可能フラグ</summary>
        public bool UnitDatetime;	
        /// <summary>エラー情報デﾌｫﾙﾄ表示に使用可能フラグ</summary>
        public bool ChangeErrorType;		
        /// <summary>アドレス使用可能フラグ</summary>
        public bool Address;			
        /// <summary>属性使用可能フラグ</summary>
        public bool Attribute;			
        /// <summary>システム識分子使用可能フラグ</summary>
        public bool System;
        /// <summary>ｺｰﾄﾞ使用可能フラグ</summary>
        public bool Code;				
        /// <summary>訳使用可能フラグ</summary>
        public bool Respite;			
        /// <summary>詳細ｺｰﾄﾞ使用可能フラグ</summary>
        public bool Detail;			
        /// <summary>補足使用可能フラグ</summary>
        public bool Description;		
        /// <summary>発生時間使用可能フラグ</summary>
        public bool Datatime;			
        /// <summary>ﾌﾗｸﾞ使用可能フラグ</summary>
        public bool Flag;				
        /// <summary>状態使用可能フラグ</summary>
        public bool Status;			
        /// <summary>回線使用可能フラグ</summary>
        public bool Line;				
        /// <summary>発生使用可能フラグ</summary>
        public bool Outbreak;			
        /// <summary>復旧使用可能フラグ</summary>
        public bool Restoration;		
    }
}
