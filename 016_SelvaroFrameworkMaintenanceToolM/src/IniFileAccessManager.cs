/*
 * Reads and writes key=value settings in an ini-style text file. Every call loads the whole file
 * into a list of lines, and nothing but the path is kept between calls. Getters find their line
 * through FindKey, which locates the section header with FindSection and scans only up to the next
 * header. SetString replaces that line or inserts a new one, then rewrites the whole file.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// iniファイル（[セクション] と キー=値 の行）の読み書き。
    /// セクション名とキー名は大文字小文字を区別しない。ファイルやキーがなければ既定値を返し、
    /// 書込み時にはセクションとキーを作る。
    /// </summary>
    public class IniFileAccessManager
    {
        /// <summary>iniファイルパス</summary>
        private readonly string _filePath;

        public IniFileAccessManager(string filePath)
        {
            _filePath = filePath;
        }

        /// <summary>
        /// 文字列を取得する。値を囲む引用符は外す。
        /// </summary>
        public string GetString(string section, string key, string defaultValue)
        {
            List<string> lines = ReadLines();
            int index = FindKey(lines, section, key);
            if (index < 0)
            {
                return defaultValue;
            }
            // Everything after the first '=' is the value, trimmed: for 'Name = "abc" ' this gives
            // "abc", and the check below strips the matching quotes to abc.
            string value = lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
            if (value.Length >= 2 && (value[0] == '"' || value[0] == '\'') && value[value.Length - 1] == value[0])
            {
                value = value.Substring(1, value.Length - 2);
            }
            return value;
        }

        /// <summary>
        /// 整数を取得する。キーがなければ既定値、値の先頭が数字でなければ0。
        /// </summary>
        public int GetNumber(string section, string key, int defaultValue)
        {
            // A null default tells a missing key apart from an empty value: a missing key returns
            // defaultValue, while an empty value gives a zero-length run below and returns 0.
            string value = GetString(section, key, null);
            if (value == null)
            {
                return defaultValue;
            }
            int length = 0;
            // Keeps the leading digits and allows a sign only at position 0. '42abc' gives 42,
            // '-7.5' gives -7, and 'abc' parses an empty string and gives 0. A number beyond int
            // range also fails TryParse and gives 0.
            while (length < value.Length && (char.IsDigit(value[length]) || (length == 0 && (value[0] == '-' || value[0] == '+'))))
            {
                length++;
            }
            int number;
            return int.TryParse(value.Substring(0, length), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out number) ? number : 0;
        }

        /// <summary>
        /// 実数を取得する。キーがないか数値でなければ既定値。
        /// </summary>
        public double GetRealValue(string section, string key, double defaultValue)
        {
            double number;
            // A missing key gives null, and TryParse on null returns false, so a missing key and
            // non-numeric text both return defaultValue; the invariant culture reads '.' as the
            // decimal point.
            return double.TryParse(GetString(section, key, null), NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? number : defaultValue;
        }

        /// <summary>
        /// 文字列を設定する。
        /// </summary>
        public void SetString(string section, string key, string value)
        {
            List<string> lines = ReadLines();
            string line = key + "=" + value;
            int index = FindKey(lines, section, key);
            if (index >= 0)
            {
                lines[index] = line;
            }
            else
            {
                int sectionIndex = FindSection(lines, section);
                if (sectionIndex < 0)
                {
                    lines.Add("[" + section + "]");
                    lines.Add(line);
                }
                else
                {
                    // セクション末尾（次のセクションの前の空行より前）に追加する
                    int insert = sectionIndex + 1;
                    // insert ends up after the section's last non-blank line, so blank lines
                    // before the next header stay below the new key; with an empty body it stays
                    // right after the header.
                    for (int i = sectionIndex + 1; i < lines.Count && !IsSection(lines[i]); i++)
                    {
                        if (lines[i].Trim().Length > 0)
                        {
                            insert = i + 1;
                        }
                    }
                    lines.Insert(insert, line);
                }
            }
            WriteLines(lines);
        }

        /// <summary>
        /// 整数を設定する。
        /// </summary>
        public void SetNumber(string section, string key, int value)
        {
            SetString(section, key, value.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// ファイルの内容を読み込む。ファイルがなければ空。
        /// </summary>
        private static string ReadText(string filePath)
        {
            return File.Exists(filePath) ? File.ReadAllText(filePath, Encoding.UTF8) : "";
        }

        /// <summary>
        /// ファイルへ書き込む。ファイル名が空なら、Windows のプロファイル API と同じく何も書かない
        /// （設定ファイル名は隠し文字列で、この版では空: README）。
        /// </summary>
        private static void WriteText(string filePath, string text)
        {
            // With a null or empty path, ReadText finds no file and nothing is written here, so
            // SetString has no effect and later reads keep returning their defaults.
            if (string.IsNullOrEmpty(filePath))
            {
                return;
            }
            File.WriteAllText(filePath, text, new UTF8Encoding(false));
        }

        private List<string> ReadLines()
        {
            string text = ReadText(_filePath);
            var lines = new List<string>(text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None));
            // A trailing newline leaves one empty last element; dropping it stops WriteLines,
            // which appends a newline, from adding a blank line on each save.
            if (lines.Count > 0 && lines[lines.Count - 1].Length == 0)
            {
                lines.RemoveAt(lines.Count - 1);
            }
            return lines;
        }

        private void WriteLines(List<string> lines)
        {
            WriteText(_filePath, string.Join(Environment.NewLine, lines) + Environment.NewLine);
        }

        private static bool IsSection(string line)
        {
            string trimmed = line.Trim();
            return trimmed.StartsWith("[") && trimmed.EndsWith("]");
        }

        private static int FindSection(List<string> lines, string section)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                // Names are compared with brackets and spaces trimmed, ignoring case, and the
                // first header wins, so keys under a repeated section name later in the file are
                // never read or updated.
                if (IsSection(lines[i]) && string.Equals(lines[i].Trim().Trim('[', ']').Trim(), section, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        private static int FindKey(List<string> lines, string section, string key)
        {
            int sectionIndex = FindSection(lines, section);
            if (sectionIndex < 0)
            {
                return -1;
            }
            for (int i = sectionIndex + 1; i < lines.Count && !IsSection(lines[i]); i++)
            {
                int separator = lines[i].IndexOf('=');
                // separator > 0 skips lines that start with '='. A line whose first non-space
                // character is ';' counts as a comment, and only the text before the first '=' is
                // compared with key.
                if (separator > 0 && !lines[i].TrimStart().StartsWith(";")
                    && string.Equals(lines[i].Substring(0, separator).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
