namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 外部設定ファイルによるオプション設定クラス（FunctionBehaviorFactory が設定する）
    /// </summary>
    internal class ExternalOptions
    {
        /// <summary>解析ツールの認可有無</summary>
        internal bool IsAnalysisToolAuth { get; set; }

        /// <summary>解析ツール認可パス版</summary>
        internal bool IsPathAnalysisToolAuthEdition { get; set; }
    }
}
