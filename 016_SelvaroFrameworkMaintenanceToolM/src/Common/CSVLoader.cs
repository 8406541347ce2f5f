/*
 * Reads a text file, a stream or FCReader output into FileRows as lines split on
 * Environment.NewLine, with Shift_JIS as the default encoding. It then offers lazy views over
 * those lines: comment-stripped rows, rows between start and end marker rows, and rows split into
 * comma-separated values. Load fills an existing instance and StaticLoad returns a new one; the
 * row views can be enumerated only after one of them has run. Static helpers turn numeric strings
 * into enum values and build regular expressions for matching model names and unit keys.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common
{
    class CSVLoader
    {
        /// <summary>
        /// Keeps every line, including empty ones, because the split keeps empty entries, so text
        /// ending in a newline gives a final empty row. It stays null until a load method runs.
        /// </summary>
        public IEnumerable<string> FileRows;

        public static CSVLoader StaticLoad(string filePath)
        {
            return StaticLoad(filePath, Encoding.GetEncoding("Shift_JIS"));
        }

        public static CSVLoader StaticLoad(string filePath, Encoding encode)
        {
            using (var stream = File.OpenRead(filePath))
            {
                return StaticLoad(stream, encode);
            }
        }

        public static CSVLoader StaticLoad(Stream st)
        {
            return StaticLoad(st, Encoding.GetEncoding("Shift_JIS"));
        }

        /// <summary>
        /// The reader is not disposed here, so the stream stays open for its owner; the path
        /// overload closes it with its using block.
        /// </summary>
        public static CSVLoader StaticLoad(Stream st, Encoding encode)
        {
            StreamReader sr = new StreamReader(st, encode);
            CSVLoader cl = new CSVLoader();
            cl.FileRows = sr.ReadToEnd().Split(new string[] { Environment.NewLine }, StringSplitOptions.None);

            return cl;
        }

        /// <summary>
        /// Each row is split on every comma before quotes are trimmed, so a quoted comma still
        /// separates values: "a,b",c gives a, b and c. An empty row yields one empty value.
        /// </summary>
        public IEnumerable<string[]> GetCommentTrimedRowValues()
        {
            foreach (var item in GetCommentTrimedRows())
            {
                yield return SplitByComma(item).Select(TrimQuotedValue).ToArray();
            }
        }

        public void Load(string filePath)
        {
            Load(filePath, Encoding.GetEncoding("Shift_JIS"));
        }

        public void Load(string filePath, Encoding encode)
        {
            using (StreamReader sr = new StreamReader(filePath, encode))
            {
                FileRows = sr.ReadToEnd().Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
            }
        }

        public void Load(Stream csvFileStream)
        {
            Load(csvFileStream, Encoding.GetEncoding("Shift_JIS"));
        }

        /// <summary>
        /// Disposing the reader also closes the caller's stream.
        /// </summary>
        public void Load(Stream csvFileStream, Encoding encode)
        {
            using (StreamReader sr = new StreamReader(csvFileStream, encode))
            {
                FileRows = sr.ReadToEnd().Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
            }
        }

        public void LoadEncrypted(string filePath)
        {
            using (FCReader fsr = new FCReader(filePath))
            {
                FileRows = fsr.LoadText().Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
            }
        }

        /// <summary>
        /// Rows before the first row starting with スタート or Start are dropped, and the marker rows
        /// themselves are never returned. The first row starting with エンド or End ends the sequence,
        /// even if no start row came before it. Matching is by prefix after comment removal, so any
        /// row that begins with those letters counts as a marker.
        /// </summary>
        public IEnumerable<string> GetCommentTrimedRows_StartToEnd(IEnumerable<string> lineStrs)
        {
            bool startFlg = false;
            foreach (var lineStr in GetCommentTrimedRows(lineStrs))
            {
                if (lineStr.StartsWith("スタート") || lineStr.StartsWith("Start"))
                {
                    startFlg = true;
                    continue;
                }
                if (lineStr.StartsWith("エンド") || lineStr.StartsWith("End"))
                {
                    break;
                }
                if (startFlg)
                {
                    yield return lineStr;
                }
            }
        }

        public IEnumerable<string> GetCommentTrimedRows_StartToEnd()
        {
            return GetCommentTrimedRows_StartToEnd(FileRows);
        }

        public IEnumerable<string> GetCommentTrimedRows(IEnumerable<string> lineStrs)
        {
            foreach (var lineStr in lineStrs.Select(RemoveComment))
            {
                yield return lineStr;
            }
        }

        public IEnumerable<string> GetCommentTrimedRows()
        {
            return GetCommentTrimedRows(FileRows);
        }

        /// <summary>
        /// Cuts from the first apostrophe onward and trims, so "A, B ' note" becomes "A, B"; an
        /// apostrophe inside a value also cuts the row.
        /// </summary>
        public static string RemoveComment(string lineStr)
        {
            int commentIndex = lineStr.IndexOf('\'');
            if (commentIndex != -1)
            {

                lineStr = lineStr.Remove(commentIndex);
            }
            return lineStr.Trim();
        }

        /// <summary>
        /// Whitespace is trimmed first so that quotes behind spaces are reached; all leading and
        /// trailing quote marks go, and inner ones stay.
        /// </summary>
        public string TrimDoubleQuote(string str)
        {
            return str.Trim().Trim('\"');
        }

        public string[] SplitByComma(string str)
        {
            return str.Split(',').Select(a => a.Trim()).ToArray();
        }

        /// <summary>
        /// Splits into at most count parts, and the last part keeps the remaining commas: "a, b, c"
        /// with 2 gives "a" and "b, c".
        /// </summary>
        public string[] SplitByComma(string str, int count)
        {
            return str.Split(new char[] { ',' }, count).Select(a => a.Trim()).ToArray();
        }

        string TrimQuotedValue(string value)
        { return TrimDoubleQuote(value); }

        /// <summary>
        /// Conversion.Val reads the &amp;H prefix as hexadecimal, so "1F" becomes 31; text that is
        /// not a number gives 0, which then goes through the same enum check.
        /// </summary>
        public static T HexStrToEnum<T>(string str, T defaultValue)
        {
            return NumToEnum((int)Conversion.Val(string.Format("&H{0}", str)), defaultValue);
        }

        public static T DecStrToEnum<T>(string str, T defaultValue)
        {
            return NumToEnum((int)Conversion.Val(str), defaultValue);
        }

        /// <summary>
        /// T must be an enum whose underlying type is int, because IsDefined is given an int;
        /// values not declared in T return defaultValue.
        /// </summary>
        public static T NumToEnum<T>(int num, T defaultValue)
        {
            if (Enum.IsDefined(typeof(T), num))
            {
                return (T)Enum.ToObject(typeof(T), num);
            }
            return defaultValue;
        }

        /// <summary>
        /// Escapes metacharacters and anchors both ends, so the whole name must match. A trailing @
        /// becomes .*, so "AB@" gives ^AB.*$ and matches any name starting with AB. An empty string
        /// fails at the last-character index, which IsMatchModelName avoids by rejecting blank
        /// input.
        /// </summary>
        public static string CreateRegexModelName(string modelName)
        {
            var regModelName = modelName;
            regModelName = Regex.Replace(regModelName, @"([\\\+\*\?\[\^\]\$\(\)\{\}\!\=\>\<\|\:])", @"\$1");
            regModelName = Regex.Replace(regModelName, @"\*(?!\Z)", @"\*(?!\Z)");
            var lastIndex = regModelName.Length - 1;
            if (regModelName[lastIndex] == '@')
            {
                regModelName = regModelName.Remove(lastIndex, 1).Insert(lastIndex, ".*");
            }
            regModelName = "^" + regModelName + "$";
            return regModelName;
        }

        /// <summary>
        /// Adds no anchors and leaves dots unescaped, so the result matches anywhere and each dot
        /// matches any character.
        /// </summary>
        public static string CreateRegexUnitKey(string unitKey)
        {
            return Regex.Replace(unitKey, @"([\\\+\*\?\[\^\]\$\(\)\{\}\!\=\>\<\|\:])", @"\$1");
        }

        /// <summary>
        /// The factory place code and spec keep only their low four bits: a FactoryPlaceCode of
        /// 0x12 is written as 2.
        /// </summary>
        public static string GetUnitKey(Selvaro.Framework.MaintenanceTool.MtNetLibrary.UnitAttribute targetUnit)
        {
            return string.Format("{0}.{1}.{2}.{3}.{4}", targetUnit.AttributeCode, targetUnit.KisyuCode,
                targetUnit.FactoryPlaceCode & 0xF, targetUnit.MSpec & 0xF, targetUnit.TypeCode);
        }

        /// <summary>
        /// chkTarget is the pattern and unitKey the text, and a blank target returns false. Because
        /// the pattern is unanchored, target 5.3 matches key 15.3.0.1.2.
        /// </summary>
        public static bool IsMatchUnitKey(string unitKey, string chkTarget)
        {
            var regUnitKey = CreateRegexUnitKey(chkTarget);

            return !string.IsNullOrWhiteSpace(regUnitKey) && Regex.IsMatch(unitKey, regUnitKey);
        }

        public static bool IsMatchModelName(string modelName, string chkTarget)
        {
            if (string.IsNullOrWhiteSpace(modelName) || string.IsNullOrWhiteSpace(chkTarget))
            {
                return false;
            }
            var regModelName = CreateRegexModelName(chkTarget);

            return Regex.IsMatch(modelName, regModelName);
        }
    }
}
