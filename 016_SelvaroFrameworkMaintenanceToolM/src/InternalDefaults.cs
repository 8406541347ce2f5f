using System.IO;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 監視テーブルの置き場所とテーブルファイルの書式
    /// </summary>
    internal static class InternalDefaults
    {
        /// <summary>テーブルフォルダ（実行ファイルのフォルダからの相対）</summary>
        public static readonly string DirectoryName = "table";

        /// <summary>開発用テーブルフォルダ</summary>
        public static readonly string Directory2Name = Path.Combine("table", "develop");

        /// <summary>US形名用テーブルフォルダ</summary>
        public static readonly string Directory2Name_US = Path.Combine("table", "us");

        /// <summary>品番テーブルのファイル名</summary>
        public static readonly string ItemNoFileName = "ITEMNO";

        /// <summary>形名別テーブルのファイル名（{0}=形名, {1}=拡張子）</summary>
        public static readonly string PerformanceFileName = "{0}{1}";

        /// <summary>データ開始行（この行の次からデータ）</summary>
        public static readonly string CommentMark = "'";

        /// <summary>データ開始行（別表記）</summary>
        public static readonly string CommentMarkSlash = "//";

        /// <summary>データ開始行（別表記）</summary>
        public static readonly string CommentMarkHash = "#";

        /// <summary>データ終了行（別表記）</summary>
        public static readonly string CommentMarkMinus = "--";

        /// <summary>データ終了行</summary>
        public static readonly string EndMarker = "END";
    }
}
