namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 運転監視の表示定義
    /// </summary>
    public static class OPMonDef
    {
        /// <summary>値を表示しない項目に入れる空白文字</summary>
        public const string EMPTYCHAR = " ";
    }
}
