/*
 * Names the folder, file and encoding of the resource list file.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common
{
    partial class TroubleshootingListLoader
    {
        /// <summary>資料一覧ファイルの定義（フォルダ名・ファイル名はツリーにないので空）</summary>
        static class Defines
        {
            public const string ResourceDirName = "";

            public const string ResourceFileName = "";

            /// <summary>
            /// Uses the same CSTR_SJIS constant as the log files.
            /// </summary>
            public const string ResourceFileEncoding = CommonMnet.CSTR_SJIS;
        }
    }
}
