namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
    internal partial class MonitorClassicForm
    {
        /// <summary>
        /// グリッドの描画指定（値はソースに無いため定数名）
        /// </summary>
        private static class C1CommandDefinition
        {
            /// <summary>大括弧を描くセルに置く文字列</summary>
            public const string StrLeftBracketTrickPrint = nameof(StrLeftBracketTrickPrint);
        }
    }
}
