/*
 * Each property returns its own identifier through nameof, so renaming a property changes the
 * returned string with it. Callers get a fixed key, not a configured path.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 計測MC画面の出力先のパス。値はツリーに無いため、それぞれ自分の名前です。
    /// </summary>
    internal static class MtResources
    {
        internal static string OutputFilePath_MeasMc_CurrentMonitor { get { return nameof(OutputFilePath_MeasMc_CurrentMonitor); } }
        internal static string OutputFilePath_MeasMc_CumulativeMonitor { get { return nameof(OutputFilePath_MeasMc_CumulativeMonitor); } }
        internal static string OutputFilePath_MeasMc_AdjustmentMonitor { get { return nameof(OutputFilePath_MeasMc_AdjustmentMonitor); } }
        internal static string DirectoryPath_Manual3 { get { return nameof(DirectoryPath_Manual3); } }
    }
}
