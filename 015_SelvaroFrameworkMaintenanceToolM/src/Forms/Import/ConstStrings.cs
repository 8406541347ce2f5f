namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.Import
{
    /// <summary>
    /// 抽出条件の演算子の表示文字列(本文はツリーに無いため名前の語)
    /// </summary>
    internal static class ConstStrings
    {
        /// <summary>
        /// These are display texts only; two equal strings would make two operators
        /// indistinguishable in a list.
        /// </summary>
        internal const string LARGER_THAN = "larger than";
        internal const string LARGER_OR_MATCH = "larger or match";
        internal const string SMALLER_THAN = "smaller than";
        internal const string SMALLER_OR_MATCH = "smaller or match";
        internal const string MATCH = "match";
        internal const string MISMATCH = "mismatch";
    }

    /// <summary>抽出条件の入力値の形式</summary>
    internal static class ConstRegexStr
    {
        /// <summary>監視値(符号つきの整数または小数)</summary>
        internal const string MONITOR_VALUE = @"^-?\d+(\.\d+)?$";
    }
}
