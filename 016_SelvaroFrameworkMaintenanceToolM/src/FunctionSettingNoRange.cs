namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 機能設定の項目番号の範囲
    /// </summary>
    public class FunctionSettingNoRange
    {
        /// <summary>最小項目番号</summary>
        public int MinItemNo { get; set; }

        /// <summary>最大項目番号</summary>
        public int MaxItemNo { get; set; }
    }
}
