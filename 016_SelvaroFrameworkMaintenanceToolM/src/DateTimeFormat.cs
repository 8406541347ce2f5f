namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 日時の書式
    /// </summary>
    internal static class DateTimeFormat
    {
        /// <summary>監視名用：年/月/日(曜日) 時:分:秒</summary>
        public const string MonSlashYYYY_MM_DD_DOW_HH_mm_ss = "yyyy/MM/dd(ddd) HH:mm:ss";
    }
}
