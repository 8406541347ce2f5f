/*
 * Holds one static language flag for the whole process, which EditMonitorDataInformation passes to
 * date formatting.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 英語版かどうか。MainteToolNetLibrary の生成時に設定され、プロセス内の全インスタンスで共有する。
    /// </summary>
    internal static class English
    {
        public static bool IsEnglish { get; set; }
    }
}
