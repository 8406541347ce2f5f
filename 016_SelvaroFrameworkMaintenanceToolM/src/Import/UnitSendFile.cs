/*
 * Reads every accepted line of a comma-separated send-frame file, in the SHIFT_JIS_WIN encoding,
 * into a list of single-column Records.
 */
using Selvaro.Framework.CommunicationEngine;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Import
{
    public class UnitSendFile : MntFile
    {
        public class Record
        {
            public string SendFrame { get; set; }
        }

        /// <summary>
        /// Returns false with a null list for a missing file or any exception. A file with no
        /// accepted line returns true with recordList null, because the list is only created when
        /// the first row is added.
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
                        // One column per line; a null result from GetReadLine skips the line.
                        string[] columns = GetReadLine(sr.ReadLine(), (int)Column.Count, ',', false);
                        if (columns != null)   //nullはデータなしまたはread error
                        {
                            if (recordList == null) recordList = new List<Record>();
                            Record rec = new Record();
                            rec.SendFrame = columns[(int)Column.SendFrame];
                            // Records are kept in file order.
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
            SendFrame = 0,
            Count = 1
        }
    }
}
