namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 実行ファイルのフォルダ内のフォルダ・ファイル名
    /// </summary>
    internal static class MntFolderName
    {
        /// <summary>取扱説明書のフォルダ</summary>
        internal const string Manual = "Manual";

        /// <summary>サポートパッケージの展開先フォルダ</summary>
        internal const string support = "support";

        /// <summary>サポートパッケージ（supportフォルダ内のzip）</summary>
        internal const string ftpackage = "ftpackage";
    }
}
