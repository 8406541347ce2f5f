using System.IO;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Import
{
    /// <summary>
    /// ドライブレコーダファイル(1つの事象の etc, inf, data)
    /// </summary>
    /// <remarks>
    /// The byte layout of these files (where the etc part keeps the three sizes and the packed-file
    /// version) is not in the tree: no file is taken as a packed-file version and the etc part is
    /// never read, so DriveRecorderPackedFile stops with its own load error.
    /// </remarks>
    public class DriveRecorderFile
    {
        /// <summary>ドライブレコーダファイルの拡張子</summary>
        public static readonly string Extension = MainteToolNetLibrary.EXTENSION_OF_MRC;

        /// <summary>ファイルの種類</summary>
        public enum MTFileIdentifier
        {
            etc,
            inf,
            data,
        }

        /// <summary>
        /// 展開したファイルの名前(種類とファイル番号)
        /// </summary>
        public static string CreateFileName(MTFileIdentifier identifier, int fileNo)
        {
            return string.Format("{0}{1:000}", identifier, fileNo);
        }

        /// <summary>
        /// etc ファイル(パッケージファイルの先頭部分)
        /// </summary>
        public class EtcMTFile
        {
            /// <summary>etc部のサイズ</summary>
            public long EtcFileSize { get; set; }
            /// <summary>inf部のサイズ</summary>
            public long InfFileSize { get; set; }
            /// <summary>data部のサイズ</summary>
            public long DataFileSize { get; set; }

            /// <summary>
            /// 先頭2バイトがパッケージファイルの版かどうか(版の値はツリーに無い)
            /// </summary>
            public static bool IsPackagedFileVersion(byte fromHead, int fromTail)
            {
                return false;
            }

            /// <summary>
            /// etc 部を読み込む。etc 部の配置はツリーに無いため読めない(false)
            /// </summary>
            public bool LoadFile(string filePath)
            {
                return false;
            }
        }
    }
}
