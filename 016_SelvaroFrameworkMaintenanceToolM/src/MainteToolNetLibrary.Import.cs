/*
 * Extensions of importable files: uppercase, each with a leading dot. Matching is on the whole
 * extension, so ".MTP" and ".MTPZ" never match the same file.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    public partial class MainteToolNetLibrary
    {
        // 取り込むファイルの拡張子(ImportLibrary が Path.GetExtension の大文字と比べる)
        public const string EXTENSION_OF_MTP = ".MTP";
        public const string EXTENSION_OF_MTI = ".MTI";
        public const string EXTENSION_OF_MTPZ = ".MTPZ";
        public const string EXTENSION_OF_MRF = ".MRF";
        public const string EXTENSION_OF_MWZ = ".MWZ";
        public const string EXTENSION_OF_MRC = ".MRC";
    }
}
