/*
 * Holds named strings for separators, formats and names used in text conversion. They are static
 * readonly fields, so each is assigned once when the type is initialised and can't be reassigned
 * afterwards. Every field holds string.Empty except ExportFileLog, which holds its own name.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// テキスト変換の区切り・書式・名前の文字列(文字列はツリーにないため、ExportFileLog 以外は空の文字列)
    /// </summary>
    internal static class Strs
    {
        public static readonly string DOTOT = string.Empty;
        // The temporary folder name: an empty one would name, and delete, the whole temporary
        // root, so it holds its own name.
        public static readonly string ExportFileLog = nameof(ExportFileLog);
        /// <summary>
        /// From here on every field holds string.Empty, so any two of them compare equal and can't
        /// be told apart by value.
        /// </summary>
        public static readonly string HYO11 = string.Empty;
        public static readonly string HYO12 = string.Empty;
        public static readonly string HYO16 = string.Empty;
        public static readonly string HYO17 = string.Empty;
        public static readonly string HYOMPTY = string.Empty;
        public static readonly string HYPHEN = string.Empty;
        public static readonly string Hyo03 = string.Empty;
        public static readonly string LEGACY = string.Empty;
        public static readonly string MNSIGN = string.Empty;
        public static readonly string NEW = string.Empty;
        public static readonly string SLASH3 = string.Empty;
        public static readonly string TAB = string.Empty;
        public static readonly string TimeFmt24_HMS = string.Empty;
        public static readonly string kCmt = string.Empty;
        public static readonly string kCmy = string.Empty;
        public static readonly string kCsvHeadBlank = string.Empty;
        public static readonly string kExtTxt = string.Empty;
        public static readonly string kFixKtC = string.Empty;
        public static readonly string kFmtFileSys = string.Empty;
        public static readonly string kFmtXmlAdd = string.Empty;
    }
}
