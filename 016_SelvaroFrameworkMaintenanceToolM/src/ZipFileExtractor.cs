/*
 * Derives the archive path from each subclass's destination folder by appending .zip, then
 * extracts the archive there, wipes the folder, or removes only the files the archive lists. Each
 * operation first looks for the archive. The two subclasses differ only in the folder.
 */
using System.IO;
using Ionic.Zip;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 同梱アーカイブ（"&lt;展開先&gt;.zip"）を展開先フォルダに展開する
    /// </summary>
    /// <remarks>No archive ships in the tree: without one, Extract and the clear and delete steps do nothing (Extract returns false).</remarks>
    public abstract class ZipFileExtractor
    {
        /// <summary>展開先フォルダ</summary>
        protected abstract string DestinationDirectory { get; }

        /// <summary>
        /// Trailing separators are trimmed, so a path ending in Tables with or without a final
        /// separator maps to Tables.zip next to the folder, not inside it.
        /// </summary>
        private string ArchivePath { get { return DestinationDirectory.TrimEnd(Path.DirectorySeparatorChar) + ".zip"; } }

        /// <summary>
        /// 展開する（既存のファイルは上書き）
        /// </summary>
        /// <returns>展開したらtrue</returns>
        public bool Extract()
        {
            if (!File.Exists(ArchivePath))
            {
                return false;
            }
            // CreateDirectory does nothing if the folder exists, so extraction can be repeated.
            Directory.CreateDirectory(DestinationDirectory);
            using (ZipFile zip = ZipFile.Read(ArchivePath))
            {
                zip.ExtractAll(DestinationDirectory, ExtractExistingFileAction.OverwriteSilently);
            }
            return true;
        }

        /// <summary>
        /// 展開先フォルダの中身を消す
        /// </summary>
        public void ClearDestinationDirectory()
        {
            if (!File.Exists(ArchivePath))
            {
                return;
            }
            if (Directory.Exists(DestinationDirectory))
            {
                // Deletes recursively, including files that did not come from the archive; the
                // empty folder is then recreated so later extraction finds it.
                Directory.Delete(DestinationDirectory, true);
            }
            Directory.CreateDirectory(DestinationDirectory);
        }

        /// <summary>
        /// アーカイブから展開したファイルを消す
        /// </summary>
        public void DeleteExtractedFiles()
        {
            if (!File.Exists(ArchivePath))
            {
                return;
            }
            using (ZipFile zip = ZipFile.Read(ArchivePath))
            {
                foreach (ZipEntry entry in zip)
                {
                    string path = Path.Combine(DestinationDirectory, entry.FileName);
                    // Only files are removed; folders made by extraction stay, and entries already
                    // gone are skipped rather than throwing.
                    if (!entry.IsDirectory && File.Exists(path))
                    {
                        File.Delete(path);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 監視テーブルの展開（テーブルフォルダ）
    /// </summary>
    public class MonitorTableExtractor : ZipFileExtractor
    {
        protected override string DestinationDirectory { get { return MntFile.TableDirectory; } }
    }

    /// <summary>
    /// 冷媒回路図ファイルの展開（回路図ライブラリが読むフォルダ）
    /// </summary>
    public class RefCircuitFilesExtractor : ZipFileExtractor
    {
        protected override string DestinationDirectory { get { return OperationMonitor.RefrigerantCircuitLibrary.RcDataDirectory; } }
    }
}
