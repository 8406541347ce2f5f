namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.AHC
{
    /// <summary>
    /// AHC画面の共通文字
    /// </summary>
    public static class AHCCommon
    {
        /// <summary>入力範囲外のメッセージ({0}: 下限、{1}: 上限)</summary>
        public const string INVALID_MESSAGE_RANGE = "入力可能範囲[{0}～{1}]";
    }

    /// <summary>
    /// 接続先の表示
    /// </summary>
    public static class AHCComInformation
    {
        /// <summary>接続先番号(1～5)の表示名</summary>
        public static string GetDisplayName(int no) => "接続先" + no;
    }
}
