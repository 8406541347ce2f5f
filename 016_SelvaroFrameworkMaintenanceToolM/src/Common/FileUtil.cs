/*
 * Passes file names through unchanged and names the encoding constant used for log files.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common
{
    /// <summary>
    /// 出力・設定ファイルの名前。版ごとの名前の対応はソースに無いため、名前はそのまま。
    /// </summary>
    public static class FileUtil
    {
        /// <summary>
        /// Any input, including null, is returned unchanged.
        /// </summary>
        public static string GetName(string fileName)
        {
            return fileName;
        }
    }

    /// <summary>
    /// ログファイルの文字コード
    /// </summary>
    public static class CharConvert
    {
        /// <summary>
        /// Takes CommonMnet's CSTR_SJIS value.
        /// </summary>
        public const string LogFileCharCode = CommonMnet.CSTR_SJIS;
    }
}
