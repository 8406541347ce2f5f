using System.IO;
using System.Text;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// テーブルファイル（Shift_JIS のテキスト）の読み込み。
    /// テーブルファイルの暗号方式はソースに含まれないため、平文のテーブルファイルを読む。
    /// ファイルがなければ StreamReader と同じく FileNotFoundException となる。
    /// </summary>
    public class FCReader : StreamReader
    {
        public FCReader(string filePath)
            : base(filePath, Encoding.GetEncoding("Shift_JIS"))
        {
        }

        /// <summary>
        /// 残りの内容をすべて読み込む
        /// </summary>
        public string LoadText()
        {
            return ReadToEnd();
        }

        /// <summary>
        /// 残りの内容をすべて読み込む
        /// </summary>
        public string GetSource()
        {
            return ReadToEnd();
        }
    }
}
