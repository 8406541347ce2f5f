/*
 * Writes each monitoring cycle's item values as one comma-separated row in a per-day file, keeping
 * only the items listed in a settings CSV. On the first call, Output loads the settings and builds
 * filtered per-unit item tables. On every call it marks which display items are enabled, queues
 * the cycle, and drains the queue in order. A cycle whose calendar date differs from the last
 * written one starts a new file with a header, and every cycle then appends its row. The settings,
 * filtered tables, current file path and last date persist between calls, so the first call's
 * address array fixes the filtered tables.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Log
{
    /// <summary>
    /// リアルタイム集計
    /// </summary>
    public class RealtimeTextConvert : TextConvert
    {
        #region Property......................................................
        /// <summary>
        /// Location of the settings CSV: the DispFormat folder under the application path, with the
        /// fixed file name passed through FileUtil.GetName.
        /// </summary>
        public static string SettingFilePath
        {
            get
            {
                return Path.Combine(MntCommon.ApplicationPath, @"DispFormat", FileUtil.GetName("TD式見える化_出力設定.csv"));
            }
        }
        /// <summary>
        /// Reports only whether the settings file exists at the moment of the call; Output does not
        /// check this itself before loading it.
        /// </summary>
        public static bool IsAvailable
        {
            get
            {
                return File.Exists(SettingFilePath);
            }
        }
        #endregion
        #region Member........................................................
        /// <summary>
        /// Folder in which the per-day files are created.
        /// </summary>
        private string m_outputDirPath;
        /// <summary>設定ファイル</summary>
        private SettingFile m_settingFile;
        /// <summary>出力日データを保持</summary>
        private DateTime? m_lastOutputDt;
        /// <summary>
        /// Path of the file for the current date; set when a new date starts and reused for
        /// appending every later row of that date.
        /// </summary>
        private string m_filePath;
        /// <summary>
        /// One entry per requested unit, mapping an item number to an item name after filtering by
        /// the settings; a null entry means GetDdpTable gave no table for that unit. Built once on
        /// the first Output call.
        /// </summary>
        private SortedList<int, string>[] m_ddpTables;
        /// <summary>
        /// Cycles waiting to be written; an entry is removed only after its row is written, so
        /// cycles left by a failed write are retried on the next Output call.
        /// </summary>
        private List<cycleInfo> m_cycleInfos = new List<cycleInfo>();
        #endregion
        #region Nested class..................................................
        /// <summary>
        /// 設定ファイル
        /// </summary>
        public class SettingFile
        {
            /// <summary>
            /// Maps the first CSV column (compared ignoring case) to the set of item names listed
            /// after it; item names use the inner dictionary's default, case-sensitive comparer.
            /// </summary>
            public Dictionary<String, Dictionary<String, String>> m_items = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
            /// <summary>
            /// リストを読み込みます
            /// </summary>
            /// <param name="filePath"></param>
            /// <returns></returns>
            public static SettingFile Load(String filePath)
            {
                // Each non-comment row gives a key in its first column and item names in the rest,
                // e.g. "fileA,X,Y" adds X and Y under fileA; rows with only one column are
                // ignored.
                SettingFile file = new SettingFile();
                var loader = new CSVLoader();
                loader.Load(filePath);
                foreach (var line in loader.GetCommentTrimedRows(loader.FileRows))
                {
                    var columns = loader.SplitByComma(line);
                    if (columns.Count() > 1)
                    {
                        String key = columns[0];                        
                        foreach (var itemName in columns.Skip(1))
                        {
                            file.Add(key, itemName);
                        }
                    }
                }
                return file;
            }
            /// <summary>
            /// 追加します
            /// </summary>
            /// <param name="key"></param>
            /// <param name="itemName"></param>
            public void Add(String key, String itemName)
            {
                // Repeated keys or item names are merged silently, so the same key may be spread
                // over several rows.
                if (!m_items.ContainsKey(key)) m_items.Add(key, new Dictionary<string, string>() );
                if( !m_items[key].ContainsKey(itemName)) m_items[key].Add(itemName, itemName);
            }
            /// <summary>
            /// 存在するかどうかを返します
            /// </summary>
            /// <param name="key"></param>
            /// <param name="itemName"></param>
            public bool Contains(String key, String itemName)
            {
                // False for an unknown key as well as for an unknown item.
                return m_items.ContainsKey(key) && m_items[key].ContainsKey(itemName);
            }            
        }        
        /// <summary>
        /// 整理ファイルを正常に読み込むために必要な情報
        /// </summary>
        private class cycleInfo
        {
            /// <summary>通信日時</summary>
            public DateTime Datetime { get; set; }
            /// <summary>実行番号</summary>
            public int CycleNo { get; set; }
            /// <summary>通信テーブル</summary>
            public MonitorDispTbl[][] DspTbls { get; set; }
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="dt">日時</param>
            /// <param name="cycleNo">実行番号</param>
            /// <param name="dspTbls">ユニット情報</param>
            public cycleInfo(DateTime dt, int cycleNo, MonitorDispTbl[][] dspTbls)
            {
                Datetime = dt;
                CycleNo = cycleNo;
                DspTbls = dspTbls;
            }
        }
        #endregion

        /// <summary>
        /// Only stores the output folder; the settings and tables are loaded lazily by the first
        /// Output call.
        /// </summary>
        public RealtimeTextConvert(string outputDirPath, MainteToolNetLibrary mtNetPack, int edition, string requestID, bool isBrinobexDev)
            :base(mtNetPack,edition,requestID,isBrinobexDev,false)
        {
            m_outputDirPath = outputDirPath;
        }
        /// <summary>
        /// 出力
        /// </summary>        
        public void Output(DateTime currentDt, int cycleNo, int[] adrs, MonitorDispTbl[][] dspTbl, TxRxDataOutFormat format = TxRxDataOutFormat.Csv)
        {
            // The settings must be loaded before the next line, because building the filtered
            // tables looks up names in m_settingFile.
            if( m_settingFile == null ) m_settingFile = SettingFile.Load(SettingFilePath);
            // Built from the first call's address array only; later calls reuse it even if they
            // pass other addresses.
            if( m_ddpTables == null ) m_ddpTables = DdpTables(adrs);
            // Works on the result of MonitorDispTbl.Clone, setting each item's TextEnabled flag
            // that decides which values are written.
            var newDsps = DdpTables(adrs, dspTbl, m_ddpTables);
            m_cycleInfos.Add(new cycleInfo(currentDt, cycleNo, newDsps));
            // Any exception ends the loop and is swallowed; the failing cycle and those queued
            // after it stay in m_cycleInfos.
            try
            {
                // Iterates a snapshot so entries can be removed during the loop; cycles are
                // written oldest first.
                foreach (var c in m_cycleInfos.ToArray())
                {
                    Output(c, adrs, m_ddpTables, format);
                    m_cycleInfos.Remove(c);
                }
            }
            catch { }
        }
        
        private SortedList<int, string>[] DdpTables(int[] requestAddressArray)
        {
            // For every unit with a table, keeps only the entries whose item name is listed under
            // that unit's master monitor file name. Example: a table {1:"A", 2:"B"} with the
            // settings row "master,B" becomes {2:"B"}.
            var ddpTables = GetDdpTable(requestAddressArray, null);
            var settingTables = new List<SortedList<int, string>>();
            for (Int32 i = 0; i < ddpTables.GetLength(0); i++)
            {
                SortedList<int, string> table = null;
                if (ddpTables[i] != null)
                {
                    table = new SortedList<int, string>();
                    var unit = MtNetPack.UnitAttributeInfo[requestAddressArray[i]];
                    var file = MtNetPack.MonDataFile.GetMonFileName(unit).master;
                    foreach (var item in ddpTables[i])
                    {
                        if (m_settingFile.Contains(file, item.Value))
                        {
                            table[item.Key] = item.Value;
                        }
                    }
                }
                // Null entries are added as well, so index i still matches requestAddressArray[i].
                settingTables.Add(table);
            }
            return settingTables.ToArray();
        }
        private MonitorDispTbl[][] DdpTables(int[] requestAddressArray, MonitorDispTbl[][] dspTbl, SortedList<int, String>[] ddpTables)
        {
            // The loop runs over the cloned tables' length and indexes requestAddressArray and
            // ddpTables with the same i, so both must be at least that long.
            var newDspTbls = MonitorDispTbl.Clone(dspTbl);
            for( Int32 i =0; i < newDspTbls.GetLength(0); i++)
            {
                var unit = MtNetPack.UnitAttributeInfo[requestAddressArray[i]];
                var file = MtNetPack.MonDataFile.GetMonFileName(unit).master;
                for( Int32 j =0; j < newDspTbls[i].Length; j++)
                {
                    var d = newDspTbls[i][j];
                    if (ddpTables[i] != null)
                    {
                        // Item numbers are 1-based, so item j is looked up with key j+1; e.g. j=0
                        // is enabled only if key 1 exists and its name is listed under the master
                        // file name.
                        d.TextEnabled = ddpTables[i].ContainsKey(j + 1) && m_settingFile.Contains(file, ddpTables[i][j + 1]);
                    }
                    else
                    {
                        // Without a filtered table, the trimmed display item name is looked up
                        // under the unit's AttributeName instead of the master file name.
                        d.TextEnabled = m_settingFile.Contains(unit.AttributeName, d.ItemName.Trim());
                    }
                }
            }
            return newDspTbls;
        }
        /// <summary>
        /// 出力する
        /// </summary>
        /// <param name="cycleInfo"></param>
        /// <param name="requestAddressArray"></param>
        /// <param name="ddpTables"></param>
        private void Output(cycleInfo cycleInfo, int[] requestAddressArray, SortedList<int, string>[] ddpTables, TxRxDataOutFormat format)
        {
            // A new file is started on the first write or when the date changes; e.g. after a row
            // at 23:59:59 on one day, a cycle at 00:00:01 the next day creates the next day's
            // file.
            if (!m_lastOutputDt.HasValue || m_lastOutputDt.Value.Date != cycleInfo.Datetime.Date)
            {
                // The header is built from this cycle's enabled items, and the returned path is
                // kept for the rows that follow.
                m_filePath = Output(cycleInfo.Datetime, requestAddressArray, cycleInfo.DspTbls, ddpTables, format);
                m_lastOutputDt = cycleInfo.Datetime;
            }
            Output(m_filePath, cycleInfo.Datetime, cycleInfo.CycleNo, requestAddressArray, cycleInfo.DspTbls, format);
        }
        
        /// <summary>
        /// 出力する
        /// </summary>
        /// <param name="dt">時刻</param>
        /// <param name="format"></param>
        /// <returns></returns>
        private String Output(DateTime dt, int[] requestAddressArray, MonitorDispTbl[][] monitorDispTable, SortedList<int, string>[] ddpTables, TxRxDataOutFormat format)
        {
            // The file name is the cycle date as yyyyMMdd plus a fixed suffix; FileMode.Create
            // replaces any file of that name, so the first write of a new instance restarts that
            // date's file.
            string fullPath = Path.Combine(m_outputDirPath, FileUtil.GetName(dt.ToString("yyyyMMdd") + "_温度データ" + ".csv"));
            using (var swPointer = new StreamWriter(
                                               new FileStream(fullPath,
                                               FileMode.Create,
                                               FileAccess.Write,
                                               FileShare.Read),
                                               Encoding.GetEncoding(CharConvert.LogFileCharCode)))
            {
                // OutputHeader is the base class's writer and receives the same tables and format
                // as the rows.
                OutputHeader(requestAddressArray, monitorDispTable, ddpTables, format, swPointer);       
            }

            return fullPath;
        }
        /// <summary>
        /// 出力する
        /// </summary>
        /// <param name="dt">時刻</param>
        /// <param name="filePath"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        private void Output(String filePath, DateTime dt, int cycleNo, int[] requestAddressArray, MonitorDispTbl[][] monitorDispTable, TxRxDataOutFormat format)
        {
            // OpenOrCreate followed by a seek to the end appends rows; FileShare.Read lets other
            // readers open the file while it is being written.
            using (var swPointer = new StreamWriter(new FileStream(filePath,
                                                          FileMode.OpenOrCreate,
                                                          FileAccess.Write,
                                                          FileShare.Read),
                                                  Encoding.GetEncoding(CharConvert.LogFileCharCode)))
            {
                swPointer.BaseStream.Seek(0, SeekOrigin.End); //ストリームを出力を書き出す
                var bld = new StringBuilder();
                // Row layout: timing in the resource-defined format, send time to milliseconds,
                // cycle number, then every enabled item value unit by unit, each followed by a
                // comma, so every row ends with a comma.
                bld.Append(dt.ToString(Properties.Resources.TextConvert_016)).Append(","); //出力タイミング
                bld.Append(dt.ToString("yyyy/MM/dd HH:mm:ss.fff")).Append(","); //送信日時
                bld.Append(cycleNo).Append(","); //実行番号
                foreach (var d in monitorDispTable)
                {
                    foreach (var c in d.Where(t => t.TextEnabled))
                    {
                        bld.Append(c.ItemValue).Append(",");
                    }
                }
                 swPointer.WriteLine(bld.ToString());
            }
        }
    }
}
