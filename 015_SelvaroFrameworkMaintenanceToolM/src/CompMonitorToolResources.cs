namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    // コンプレッサモニタ結果画面の文言(テキストはツリーにないため名前の語)
    internal static class CompMonitorToolResources
    {
        internal static string Title { get { return nameof(Title); } }
        internal static string Colon { get { return nameof(Colon); } }
    }
}
