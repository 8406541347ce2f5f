/*
 * Recognises drive-recorder package files, in which the etc, inf and data files from one event are
 * joined into one file, and splits them back apart. A file name counts only if it matches a
 * pattern built around FileIdentifier and DriveRecorderFile.Extension and its captured number lies
 * between 0 and 100. That number goes into FileInfo.FileNo and names all three extracted files.
 * ExtractPackedFile needs the name check to pass and the EtcMTFile header to load, then cuts the
 * package by the part sizes in that header. IsValidPackagedFileVersion separately checks the first
 * two bytes through EtcMTFile.IsPackagedFileVersion.
 */
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Import
{
    /// <summary>
    /// ドライブレコーダ解析パッケージファイルのクラス
    /// 
    /// パッケージファイルとは、1つの事象から書き出したetc,inf,dataのファイルを1つに結合したもの
    /// </summary>
    class DriveRecorderPackedFile
    {
        /// <summary>
        /// ファイル識別子
        /// </summary>
        public static readonly string FileIdentifier = selvaro.j11;

        /// <summary>
        /// ファイルパス
        /// </summary>
        public string FilePath { get; private set; }

        /// <summary>
        /// Checks the name only: it delegates to GetPackedFileInfo and discards the parsed number,
        /// so the file on disk is never opened.
        /// </summary>
        public static bool IsDriveRecorderPackedFile(string fileName)
        {
            FileInfo dummy;
            return GetPackedFileInfo(fileName, out dummy);
        }
        /// <summary>
        /// ファイル情報を取得
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="fileInfo"></param>
        /// <returns></returns>
        public static bool GetPackedFileInfo(string fileName, out FileInfo fileInfo)
        {
            // The group read below supplies the file number, and the match ignores case.
            string pattern = selvaro.j12 + FileIdentifier + selvaro.j13 + DriveRecorderFile.Extension + selvaro.j14;
            // An out struct must be assigned before any return, so FileNo starts at -1 and stays
            // -1 for every rejected name.
            fileInfo.FileNo = -1;
            var parseResult = Regex.Match(fileName, pattern, RegexOptions.IgnoreCase);
            if (!parseResult.Success)
            {
                return false;
            }
            try
            {
                // int.Parse throws on a capture that is not a number or does not fit in an int,
                // and the catch below turns that into false.
                var fileNo = int.Parse(parseResult.Groups[selvaro.j15].Value);
                // Accepts 0 through 100 inclusive, so 100 passes while 101 and -1 are rejected.
                if (0 > fileNo || fileNo > 100)
                {
                    return false;
                }
                fileInfo.FileNo = fileNo;
            }
            catch
            {
                return false;
            }
            return true;
        }
        public DriveRecorderPackedFile(string filePath)
        {
            FilePath = filePath;
        }
        /// <summary>
        /// ファイルがパッケージファイルかどうか
        /// </summary>
        /// <returns></returns>
        public bool IsValidPackagedFileVersion()
        {
            if (!File.Exists(FilePath))
            {
                return false;
            }
            // Only the first two bytes are read; a file shorter than that makes ReadByte throw,
            // which the catch reports as false.
            using (var fileHandle = new BinaryReader(File.OpenRead(FilePath)))
            {
                try
                {
                    byte fromHead = fileHandle.ReadByte();
                    int fromTail = fileHandle.ReadByte();
                    return DriveRecorderFile.EtcMTFile.IsPackagedFileVersion(fromHead, fromTail);
                }
                catch
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// パッケージファイルの展開
        /// </summary>
        /// <param name="extractDir"></param>
        /// <param name="extractedFileList"></param>
        /// <remarks>
        /// パッケージファイルの中にセッションファイルが混じっていた場合は、
        /// セッションファイルの末尾までの情報をデータファイルに補う
        /// </remarks>
        public void ExtractPackedFile(string extractDir, out List<string> extractedFileList)
        {
            // The list is created before any check so the out parameter is always assigned, and a
            // path is added only after its file has been written and closed.
            extractedFileList = new List<string>();
            if (!Directory.Exists(extractDir))
            {
                throw new DirectoryNotFoundException(string.Format(selvaro.j16, extractDir));
            }
            FileInfo packedFileInfo;
            // Only the file name part is matched, and the FileNo found here names all three output
            // files.
            if (!GetPackedFileInfo(Path.GetFileName(FilePath), out packedFileInfo))
            {
                throw new FileLoadException(string.Format(selvaro.j17, FilePath));
            }
            DriveRecorderFile.EtcMTFile etcFile = new DriveRecorderFile.EtcMTFile();
            // The loaded header supplies EtcFileSize, InfFileSize and DataFileSize, which split
            // the package.
            if (!etcFile.LoadFile(FilePath))
            {
                throw new FileLoadException(string.Format(selvaro.j18, FilePath));
            }
            long fileSize = new System.IO.FileInfo(FilePath).Length;
            // Example: a 10,240-byte package whose header lists etc 1,024, inf 512 and data 7,680
            // leaves a remainSize of 1,024.
            long remainSize = fileSize - (etcFile.EtcFileSize + etcFile.InfFileSize + etcFile.DataFileSize);
            if (remainSize != 0)
            {
                // A remainder must be a positive multiple of 512: 1,024 passes and data grows to
                // 8,704, while 1,000, or a header whose sizes add up to more than the file,
                // throws.
                if (remainSize <= 0 || remainSize % 512 != 0)
                {
                    throw new FileLoadException(string.Format(selvaro.j19, fileSize, etcFile.EtcFileSize, etcFile.InfFileSize, etcFile.DataFileSize));
                }
                etcFile.DataFileSize += remainSize;
            }

            // One sequential reader serves all three parts, so the write order etc, inf, data must
            // match the byte layout of the package.
            using (var reader = new BinaryReader(File.OpenRead(FilePath)))
            {
                var destPath = Path.Combine(extractDir, DriveRecorderFile.CreateFileName(DriveRecorderFile.MTFileIdentifier.etc, packedFileInfo.FileNo));
                byte[] buff;
                // FileMode.Create replaces any existing file with the same name in extractDir.
                using (FileStream fileStream = new FileStream(destPath, FileMode.Create))
                {
                    // ReadBytes returns fewer bytes at the end of the stream, and only buff.Length
                    // bytes are written, so a short package yields a shorter part without an
                    // error.
                    buff = reader.ReadBytes((int)etcFile.EtcFileSize);
                    fileStream.Write(buff, 0, buff.Length);
                }
                extractedFileList.Add(destPath);
                destPath = Path.Combine(extractDir, DriveRecorderFile.CreateFileName(DriveRecorderFile.MTFileIdentifier.inf, packedFileInfo.FileNo));
                using (FileStream fileStream = new FileStream(destPath, FileMode.Create))
                {
                    buff = reader.ReadBytes((int)etcFile.InfFileSize);
                    fileStream.Write(buff, 0, buff.Length);
                }
                extractedFileList.Add(destPath);
                destPath = Path.Combine(extractDir, DriveRecorderFile.CreateFileName(DriveRecorderFile.MTFileIdentifier.data, packedFileInfo.FileNo));
                using (FileStream fileStream = new FileStream(destPath, FileMode.Create))
                {
                    // The data part copies whatever remains until the end of the stream, in chunks
                    // of 524,288 bytes, so it includes any remainder accepted above.
                    while (reader.BaseStream.Position < reader.BaseStream.Length)
                    {
                        buff = reader.ReadBytes(524288);
                        fileStream.Write(buff, 0, buff.Length);
                    }
                }
                extractedFileList.Add(destPath);
            }
        }

        /// <summary>
        /// ファイル情報
        /// </summary>
        public struct FileInfo
        {
            /// <summary>
            /// -1 for an unrecognised name, otherwise 0 to 100.
            /// </summary>
            public int FileNo;
        }
    }
}
