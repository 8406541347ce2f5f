/*
 * Holds the import process's log message strings as read-only static fields, shared only within
 * this assembly because the class is internal.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Import
{
    /// <summary>
    /// 取り込み処理のログ文字列(文字列はツリーにないため空の文字列)
    /// </summary>
    internal static class LibResources
    {
        public static readonly string IMPORT_SET_ADDITIONAL_INFO_ERR = string.Empty;
        public static readonly string IMPORT_CHG_CONNECT_STATUS_ERR = string.Empty;
        public static readonly string IMPORT_MAKE_SYSTEM_DATA_ERR = string.Empty;
        public static readonly string IMPORT_MAKE_SYSTEM_DATA_MON_ERR = string.Empty;
        public static readonly string IMPORT_MAKE_SYSTEM_DATA_UNIT_ERR = string.Empty;
    }
}
