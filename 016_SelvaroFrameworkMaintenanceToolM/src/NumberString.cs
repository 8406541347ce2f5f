namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 設定ファイル・表示で使う文字列定数
    /// </summary>
    internal static partial class NumberString
    {
        /// <summary>有効（対応）</summary>
        public static readonly string A = "1";

        /// <summary>無効（未対応）</summary>
        public static readonly string Z = "0";

        /// <summary>フラグあり</summary>
        public static readonly string One = "1";

        /// <summary>ユニット属性名（表示文字：ツリーにないので空）</summary>
        public static readonly string SV = "";

        /// <summary>未接続ユニットの属性名（表示文字：ツリーにないので空）</summary>
        public static readonly string ConnectToNoUnit = "";
    }

    /// <summary>
    /// 数値の書式
    /// </summary>
    internal static class NumberFormat
    {
        /// <summary>16進2桁</summary>
        public static readonly string MonDPU_2 = "X2";
    }

    /// <summary>
    /// カンマ区切り文字列の部品
    /// </summary>
    internal static class CommaDelimitedStrUtil
    {
        /// <summary>区切り文字</summary>
        public static readonly string CommaStr = ",";
    }

    /// <summary>
    /// 文字コード名
    /// </summary>
    internal static class CommonUnicode
    {
        /// <summary>Windows の Shift_JIS（コードページ932）</summary>
        public const int SHIFT_JIS_WIN = 932;
    }
}
