namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// ファイル名の定義
    /// </summary>
    internal static class FileDefine
    {
        /// <summary>リミット日ファイル名（US仕向け）</summary>
        internal const string LimitDate_Us = "LimitDate_Us.dat";
    }
}
