/*
 * Gathers the tool's Mtl log files into one ZIP archive named name.mtlz.
 */
using System.IO;
using Ionic.Zip;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    public partial class MonitorFinishDialog
    {
        /// <summary>
        /// ツールの動作ログ（Mtl）を dirPath に name.mtlz としてZIP書庫にまとめる
        /// </summary>
        public static void SaveMTLZFile(string dirPath, string name)
        {
            // Flushing first writes buffered log entries into the files before they are collected.
            LogManager.GetLogOutputInstance(LogType.Mtl).ForceOutputLog();
            Directory.CreateDirectory(dirPath);
            using (ZipFile zip = new ZipFile())
            {
                if (Directory.Exists(LogManager.GetLogPath))
                {
                    // The empty folder argument puts the files at the archive root. If the log
                    // folder is missing, an archive with no entries is still saved.
                    zip.AddFiles(Directory.GetFiles(LogManager.GetLogPath, LogType.Mtl + "_*.log"), "");
                }
                zip.Save(Path.Combine(dirPath, name + ".mtlz"));
            }
        }
    }
}
