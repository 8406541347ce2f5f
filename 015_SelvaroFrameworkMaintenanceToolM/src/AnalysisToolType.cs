namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 解析ツール種別
    /// </summary>
    public enum AnalysisToolType
    {
        /// <summary>未選択</summary>
        None,
        /// <summary>グラフ</summary>
        Graph,
        /// <summary>故障解析</summary>
        FailureAnalysis,
        /// <summary>傾向解析</summary>
        TrendAnalysis,
    }
}
