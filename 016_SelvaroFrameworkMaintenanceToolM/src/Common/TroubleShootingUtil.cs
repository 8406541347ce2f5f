/*
 * Finds the troubleshooting PDF and page for a unit's error code and opens it. GetHelpFilePath,
 * also reached through HelpFileExists, loads the unit's items from TroubleshootingListLoader and
 * returns the first item whose page map holds the code and whose PDF exists. ShowHelp then starts
 * a reader found by GetPdfLauncher at that page. The launcher path is kept in a static field, so
 * one lookup serves every instance for the life of the process.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common
{
    public class TroubleShootingUtil
    {
        private readonly IEnumerable<TroubleshootingListLoader.Item> _troubleshootingListItems;

        /// <summary>
        /// 同一ビルダー型式のチェックコード情報を取得する(R410Aは除く)
        /// </summary>
        /// <param name="refAttr">ユニット情報</param>
        /// <param name="modelList">同一ビルダー型式情報</param>
        /// <returns><c>true</c> 取得成功。 <c>false</c> 取得失敗。</returns>
        public bool GetIdentificationModelList(UnitAttribute refAttr, out List<string> modelList)
        {
            // Assigned before the try so that a failed load still leaves an empty list; any
            // exception from loading returns false. Items with no identification model name are
            // left out.
            modelList = new List<string>();
            try
            {
                var li = new TroubleshootingListLoader();
                modelList = li.Load(refAttr).Where(a => !string.IsNullOrEmpty(a.IdentificationModelName))
                                            .Select(a => a.IdentificationModelName).ToList();
            }
            catch(Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// PDFを読み込むランチャーのパスを取得する。
        /// </summary>
        public bool GetPdfLauncher(string pdfFilePath, out string pdfLauncher)
        {
            pdfLauncher = "";
            string regPath = "";

            // Four lookups run in order and the first existing file wins. Each one sits in its own
            // empty catch because OpenSubKey returns null for a missing key, so the next call
            // throws and control moves on to the next lookup.
            try
            {
                regPath = Registry.LocalMachine.OpenSubKey("SOFTWARE").OpenSubKey("Microsoft").
                    OpenSubKey("Windows").OpenSubKey("CurrentVersion").OpenSubKey("App Paths").
                    OpenSubKey("AcroRd32.exe").GetValue("") as string;
                regPath = regPath.Trim('"');

                if (string.IsNullOrEmpty(regPath) == false && File.Exists(regPath) == true)
                {
                    pdfLauncher = regPath;
                    return true;
                }
            }
            catch { }

            try
            {
                regPath = Registry.ClassesRoot.OpenSubKey("SOFTWARE").OpenSubKey("Classes").
                    OpenSubKey("Applications").OpenSubKey("AcroRd32.exe\\shell\\open\\command").GetValue("") as string;
                regPath = regPath.Trim('"');

                if (string.IsNullOrEmpty(regPath) == false && File.Exists(regPath) == true)
                {
                    pdfLauncher = regPath;
                    return true;
                }
            }
            catch { }

            try
            {
                regPath = Registry.LocalMachine.OpenSubKey("SOFTWARE").OpenSubKey("wow6432Node").
                    OpenSubKey("Microsoft").OpenSubKey("Windows").OpenSubKey("CurrentVersion").
                    OpenSubKey("App Paths\\AcroRd32.exe").GetValue("") as string;
                // Keeps the text up to and including the executable name, dropping any arguments
                // after it.
                regPath = regPath.Substring(0, regPath.IndexOf("AcroRd32.exe") + "AcroRd32.exe".Length);
                regPath = regPath.Trim('"');

                if (string.IsNullOrEmpty(regPath) == false && File.Exists(regPath) == true)
                {
                    pdfLauncher = regPath;
                    return true;
                }
            }
            catch { }

            try
            {
                // FindExecutable asks the shell for the program associated with the PDF itself; a
                // result above 32 means success, and the 1024-character buffer receives the path.
                StringBuilder apPath = new StringBuilder(1024);

                if (FindExecutable(pdfFilePath, String.Empty, apPath) > 32)
                {
                    regPath = apPath.ToString();

                    if (string.IsNullOrEmpty(regPath) == false && File.Exists(regPath) == true)
                    {
                        pdfLauncher = regPath;
                        return true;
                    }
                }
            }
            catch { }

            // Every lookup failed, so pdfLauncher stays empty.
            return false;
        }

        /// <summary>
        /// Shell lookup used as the last launcher source.
        /// </summary>
        [DllImport("shell32.dll")]
        extern static int FindExecutable(string lpFile, string lpDirectory, StringBuilder lpResult);

        /// <summary>
        /// ヘルプファイルが存在するか確認する。
        /// </summary>
        /// <param name="unitAtr">機種情報（アトリビュート）</param>
        /// <param name="code">エラーコード</param>
        /// <param name="filePath">ヘルプファイルのパス</param>
        /// <param name="pageNo">掲載ページ番号</param>
        /// <returns>true:成功、false:失敗</returns>
        public bool HelpFileExists(UnitAttribute unitAtr, string code, out string filePath, out int pageNo)
        {
            return GetHelpFilePath(unitAtr, code, out filePath, out pageNo);
        }

        /// <summary>
        /// ヘルプファイルのファイルパスを取得する。
        /// </summary>
        /// <param name="unitAtr">機種情報（アトリビュート）</param>
        /// <param name="code">エラーコード</param>
        /// <param name="filePath">ヘルプファイルのパス</param>
        /// <param name="pageNo">掲載ページ番号</param>
        /// <returns>true:成功、false:失敗</returns>
        public bool GetHelpFilePath(UnitAttribute unitAtr, string code, out string filePath, out int pageNo)
        {
            // Outputs are reset first, so an early false return leaves an empty path and page 0.
            filePath = "";
            pageNo = 0;

            if (unitAtr == null || string.IsNullOrEmpty(code))
            {
                return false;
            }

            // ヘルプファイル（トラシュー一覧）存在確認
            if (unitAtr.IsTypeNameLessPumyUnit() == true)
            {
                // R410Aは除く
                List<string> tmpIdList;
                // For these units an identification model name must exist; otherwise no help is
                // offered even if the list holds the code.
                if (!GetIdentificationModelList(unitAtr, out tmpIdList) ||
                     tmpIdList.Count == 0)
                {
                    return false;
                }
            }

            var li = new TroubleshootingListLoader();
            foreach (var item in li.Load(unitAtr))
            {
                // Needs the code as a key, a page that parses as an integer and a PDF on disk; the
                // first item meeting all three wins, in loader order.
                if (item.ErrorPageMap.ContainsKey(code) == true && int.TryParse(item.ErrorPageMap[code], out pageNo) == true && File.Exists(item.PdfFilePath) == true)
                {
                    filePath = item.PdfFilePath;

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Null means the launcher has not been looked up yet. A failed lookup stores an empty
        /// string, so it is not retried.
        /// </summary>
        private static string _pdfLauncher;

        /// <summary>
        /// ヘルプファイルを表示する。
        /// </summary>
        /// <param name="path">ファイルのパス</param>
        /// <param name="pageNo">掲載ページ番号</param>
        public void ShowHelp(string path, int pageNo)
        {
            // A missing file returns without any message.
            if (!File.Exists(path)) return;
            if (_pdfLauncher == null)
            {
                GetPdfLauncher(path, out _pdfLauncher);
            }

            if (!string.IsNullOrEmpty(_pdfLauncher))
            {
                // The /A page=N argument asks the reader to open at that page, and page 0 is sent
                // as 1. Without a launcher, the file opens through its default association.
                System.Diagnostics.Process.Start(_pdfLauncher, string.Format("/A page={0} \"{1}\"", (pageNo == 0) ? 1 : pageNo, path));
            }
            else
            {
                System.Diagnostics.Process.Start(path);
            }
        }
    }
}
