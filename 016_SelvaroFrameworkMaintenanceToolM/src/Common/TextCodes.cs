/*
 * Defines string constants used on screens.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common
{
    /// <summary>
    /// 画面で使う文字
    /// </summary>
    public static class TextCodes
    {
        /// <summary>
        /// This is an empty string, not a null reference.
        /// </summary>
        public const string NULL = "";
        public const string COMMA = ",";
        /// <summary>SendKeys でドロップダウンを開くF4キー</summary>
        public const string TENKEY_F4 = "{F4}";
    }
}
