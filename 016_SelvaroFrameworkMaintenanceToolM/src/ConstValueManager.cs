namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// テーブルファイル（CSV）の区切り文字と記号
    /// </summary>
    internal static class ConstValueManager
    {
        /// <summary>区切り文字</summary>
        public static readonly string CSV_DELIMITER = ",";

        /// <summary>文字列の囲み</summary>
        public static readonly string CSV_STRING_MARK = "\"";

        /// <summary>コメントの開始（CSVLoader と同じ）</summary>
        public static readonly string CSV_COMMENT_MARK = "'";

        /// <summary>閾値ありを示す値</summary>
        public static readonly string THRESHOLD_EXIST = "1";
    }
}
