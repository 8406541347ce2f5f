using Selvaro.MainteToolNetCommon;
using System.IO;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common
{
    public partial class MntFile
    {
        /// <summary>
        /// CSV出力フォルダ（実行ファイルのフォルダの下。フォルダ名はツリーに無いので名前そのもの）
        /// </summary>
        public static readonly string CSVDirectory = MntToolNetCommon.PathCombine(Path.GetDirectoryName(MntToolNetCommon.GetApplicationExecutablePath()), nameof(CSVDirectory));

        /// <summary>CSVファイルの拡張子</summary>
        public const string EXT_CSV = ".csv";
    }
}
