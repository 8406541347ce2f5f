namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 文字列定数
    /// </summary>
    internal static class CONST_STRING
    {
        /// <summary>ログファイル名の日時書式</summary>
        public const string LOG_DATETIME_FORMAT = "yyyyMMddHHmmss";

        /// <summary>UTF-8のエンコーディング名</summary>
        public const string ENCODE_UTF8 = "utf-8";
    }
}
