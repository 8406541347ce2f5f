/*
 * Reads a comma-separated unit information file in the SHIFT_JIS_WIN encoding and returns the
 * first line that the base class's GetReadLine accepts, as an eight-column Record.
 */
using Selvaro.Framework.CommunicationEngine;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using System;
using System.Text;
using System.IO;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Import
{
    public class UnitInfoFile : MntFile
    {
        public class Record
        {
            public string Attribute { get; set; }
            public string Model { get; set; }
            public string Factory { get; set; }
            public string Type { get; set; }
            public string Capacity { get; set; }
            public string MVer { get; set; }
            public string SoftwareVersion { get; set; }
            public string SoftwareSubVersion { get; set; }
        }

        /// <summary>
        /// Returns false with model null when the file is missing or reading throws. When no line
        /// yields columns, the loop ends and the method still returns true with model null, so
        /// callers must check model as well as the result.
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
                        // GetReadLine is given the expected column count and the comma separator;
                        // a null result skips the line, as the comment below says.
                        string[] columns = GetReadLine(sr.ReadLine(), (int)Column.Count, ',', false);
                        if (columns != null)   //nullはデータなしまたはread error
                        {
                            // Only the first accepted line is used; later lines are not read.
                            model = new Record();
                            model.Attribute = columns[(int)Column.Attribute];
                            model.Model = columns[(int)Column.Model];
                            model.Factory = columns[(int)Column.Factory];
                            model.Type = columns[(int)Column.Type];
                            model.Capacity = columns[(int)Column.Capacity];
                            model.MVer = columns[(int)Column.MVer];
                            model.SoftwareVersion = columns[(int)Column.SoftwareVersion];
                            model.SoftwareSubVersion = columns[(int)Column.SoftwareSubVersion];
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
            Attribute = 0,
            Model = 1,
            Factory = 2,
            Type = 3,
            Capacity = 4,
            MVer = 5,
            SoftwareVersion = 6,
            SoftwareSubVersion = 7,
            /// <summary>
            /// Passed to GetReadLine as the expected number of columns; the other members are the
            /// zero-based column positions read in LoadFile.
            /// </summary>
            Count = 8,
        }
    }
}
