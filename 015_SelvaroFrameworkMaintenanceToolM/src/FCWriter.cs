/*
 * Opens a FileStream with the given mode and access and writes text through it in Shift_JIS;
 * disposing the writer also closes the stream.
 */
using System.IO;
using System.Text;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// リミット日ファイルの書き込み（FCReader と同じ Shift_JIS のテキスト）
    /// </summary>
    internal class FCWriter : StreamWriter
    {
        internal FCWriter(string filePath, FileMode mode, FileAccess access)
            : base(new FileStream(filePath, mode, access), Encoding.GetEncoding("Shift_JIS"))
        {
        }
    }
}
