/*
 * Creates an empty temporary folder for unpacking under the user's temp path.
 */
using System.IO;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common
{
    public partial class MntFile
    {
        /// <summary>
        /// 一時解凍作業ディレクトリを作成する(TEMPフォルダ下の名前のサブフォルダ。既にあれば作り直す)
        /// </summary>
        /// <param name="name">サブフォルダ名</param>
        /// <returns>作成したディレクトリのパス</returns>
        public static string CreateTemporaryWorkingDirectory(string name)
        {
            // The path is temp path / MntFile / name, with name used as given.
            string path = Path.Combine(Path.GetTempPath(), nameof(MntFile), name);
            // An existing folder is deleted with all its contents, so each call starts empty.
            if (Directory.Exists(path))
            {
                Directory.Delete(path, true);
            }
            // CreateDirectory also creates the MntFile parent folder when it is missing.
            Directory.CreateDirectory(path);
            return path;
        }
    }
}
