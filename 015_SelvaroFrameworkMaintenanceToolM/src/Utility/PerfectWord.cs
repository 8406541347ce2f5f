namespace Selvaro.Framework.MaintenanceTool.Utility
{
    /// <summary>
    /// Fixed display words. The texts are not in the tree: each holds the words of its name.
    /// </summary>
    internal static class PerfectWord
    {
        /// <summary>状態不明の表示</summary>
        internal static string UnknownStatusString
        {
            get { return "Unknown Status"; }
        }
    }
}
