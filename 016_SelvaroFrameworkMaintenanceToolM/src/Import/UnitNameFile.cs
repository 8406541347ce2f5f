/*
 * Reads a comma-separated unit name file in the SHIFT_JIS_WIN encoding and returns the single
 * column of the first accepted line as the Type of a Record.
 */
using Selvaro.Framework.CommunicationEngine;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using System;
using System.IO;
using System.Text;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Import
{
    public class UnitNameFile : MntFile
    {
        public class Record
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public Record()
            {
                // Type starts empty rather than null.
                Type = "";
            }

            public string Type { get; set; }
        }

        /// <summary>
        /// A missing file or an exception gives false with model null. A file with no accepted line
        /// gives true with model still null.
        /// </summary>
        public bool LoadFile(String fileName, out Record model)
        {
            model = null;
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
                        // Asks GetReadLine for one column per line; a null result skips the line.
                        string[] columns = GetReadLine(sr.ReadLine(), (int)Column.Count, ',', false);
                        if (columns != null)   //nullはデータなしまたはread error
                        {
                            model = new Record();
                            model.Type = columns[(int)Column.Type];
                            // Returns on the first accepted line, so later lines are ignored.
                            return (true);
                        }
                    }
                }
            }
                //ファイルの要素をコンバート出来ない場合の例外処理
            catch (Exception ex)
            {
                model = null;
                return (false);
            }
            return (true);
        }

        /// <summary>
        /// 列定義
        /// </summary>
        private enum Column
        {
            Type = 0,
            Count = 1
        }
    }
}
