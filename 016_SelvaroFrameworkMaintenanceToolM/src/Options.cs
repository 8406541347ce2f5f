namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// ライブラリ全体の動作オプション。MainteToolNetLibrary の生成時に設定され、プロセス内の全インスタンスで共有する。
    /// </summary>
    internal static class Options
    {
        /// <summary>開発版か</summary>
        public static bool IsDevelop { get; set; }

        /// <summary>天場なしをＵＳ形名に登録するか</summary>
        public static bool IsUS { get; set; }

        /// <summary>解析ツール認可版か</summary>
        public static bool IsAnalysisToolAuth { get; set; }

        /// <summary>DU(属性180)を扱うか。既定は扱わない。</summary>
        public static bool IsDUEnable { get; set; }
    }
}
