namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 冷媒回路図のテンプレート名（RefrigerantCircuit/RcData/&lt;名前&gt;.xml）。名前はツリーに無いので定数の名前
    /// </summary>
    public static class CommonResourceDictionary
    {
        /// <summary>室内機（複数台）</summary>
        public const string ICCTOURIYO = nameof(ICCTOURIYO);
        /// <summary>室内機（1台）</summary>
        public const string ICCTOURIN = nameof(ICCTOURIN);
        /// <summary>冷凍ユニット</summary>
        public const string REFRIGERATORUNIT = nameof(REFRIGERATORUNIT);
    }

    /// <summary>
    /// 冷媒回路図のテンプレート名（ライブラリ側）
    /// </summary>
    public static class MtNetCommonResourceDictionary
    {
        /// <summary>冷凍ユニットのユーティリティ</summary>
        public const string REFRIGERATORUNIT_UTILITY = nameof(REFRIGERATORUNIT_UTILITY);
    }
}
