/*
 * Maps the kind of file written during monitoring to a file-name format string whose placeholder
 * the caller fills.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Import
{
    /// <summary>
    /// 監視中に出力したファイル(OutputFileInfoModel.FileKind)の種類とファイル名
    /// </summary>
    public static class OutputFileInfo
    {
        /// <summary>ファイルの種類</summary>
        public enum FileKindList
        {
            /// <summary>DIPスイッチ監視データ(まとめ監視・運転監視が FileKind 0 で記録する)</summary>
            DipSwitch = 0,
        }

        /// <summary>
        /// ファイル名の書式({0}：アドレス3桁_監視日時)。知らない種類は空(出力しない)
        /// </summary>
        public static string GetFileName(FileKindList kind)
        {
            switch (kind)
            {
                case FileKindList.DipSwitch:
                    return "DipSwitch_{0}.txt";
                default:
                    // Any kind other than DipSwitch, such as an integer 1 cast to the enum, lands
                    // here.
                    return string.Empty;
            }
        }
    }
}
