using System;
using System.IO;
using System.Linq;
using System.Text;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// Writes the CSV export of a screen: one line per call, fields joined by the chosen separator.
    /// </summary>
    public class CsvWriter : IDisposable
    {
        private readonly StreamWriter writer;

        private readonly char separator;

        public CsvWriter(string path, char separator)
        {
            this.separator = separator;
            writer = new StreamWriter(path, false, Encoding.GetEncoding("Shift_JIS"));
        }

        /// <summary>
        /// Writes text that the caller has already laid out.
        /// </summary>
        public void Write(string text)
        {
            writer.Write(text);
        }

        public void WriteLine(params object[] fields)
        {
            writer.WriteLine(string.Join(separator.ToString(), fields.Select(Field)));
        }

        public void WriteBlankLine()
        {
            writer.WriteLine();
        }

        private string Field(object value)
        {
            string text = Convert.ToString(value);
            if (text.IndexOfAny(new[] { separator, '"', '\r', '\n' }) < 0)
            {
                return text;
            }
            return "\"" + text.Replace("\"", "\"\"") + "\"";
        }

        public void Dispose()
        {
            writer.Dispose();
        }
    }
}
