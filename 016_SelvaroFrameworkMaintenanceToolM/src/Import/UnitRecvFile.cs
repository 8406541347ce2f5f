/*
 * Reads every accepted line of a comma-separated receive-frame file, in the SHIFT_JIS_WIN
 * encoding, into a list of Records holding the frame, position, byte count and data number
 * columns.
 */
using Selvaro.Framework.CommunicationEngine;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Import
{
    public class UnitRecvFile : MntFile
    {
        public class Record
        {
            public string ReceiveFrame { get; set; }
            public string OPPosition { get; set; }
            public string ByteCount { get; set; }
            public string DataNo { get; set; }
        }

        /// <summary>
        /// Returns false with a null list for a missing file or any exception, discarding rows
        /// already read. The list is created on the first accepted line, so a file without one
        /// returns true with recordList null rather than an empty list.
        /// </summary>
        public bool LoadFile(String fileName, out List<Record> recordList)
        {
            recordList = null;
            try
            {
                if (!File.Exists(fileName))
                {
                    //Readファイルが無い
                    return (false);
                }
                //Decode
                using (StreamReader sr = new StreamReader(fileName, System.Text.Encoding.GetEncoding(CommonUnicode.SHIFT_JIS_WIN)))
                {
                    while (sr.EndOfStream != true)
                    {
                        // Each line is split into six columns, the value of Column.Count, and a
                        // null result from GetReadLine skips the line.
                        string[] columns = GetReadLine(sr.ReadLine(), (int)Column.Count, ',', false);
                        if (columns != null)   //nullはデータなしまたはread error
                        {
                            if (recordList == null) recordList = new List<Record>();
                            Record rec = new Record();
                            rec.ReceiveFrame = columns[(int)Column.ReceiveFrame];
                            rec.OPPosition = columns[(int)Column.OPPosition];
                            rec.ByteCount = columns[(int)Column.ByteCount];
                            rec.DataNo = columns[(int)Column.DataNo];
                            // Rows are kept in file order.
                            recordList.Add(rec);
                        }
                    }
                }
            }
                //ファイルの要素をコンバート出来ない場合の例外処理
            catch (Exception ex)
            {
                recordList = null;
                return (false);
            }
            return (true);
        }

        /// <summary>
        /// 列定義
        /// </summary>
        private enum Column
        {
            ReceiveFrame = 0,
            OPPosition = 1,
            ByteCount = 2,
            DataNo = 3,
            ConvPattern = 4,
            DispPattern = 5,
            Count = 6,
        }
    }
}
