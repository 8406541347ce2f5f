namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHCFX.View
{
    /// <summary>FX画面の表示データ</summary>
    public static class ViewData
    {
        /// <summary>グリッドのスタイル名</summary>
        public static class GridStyleName
        {
            /// <summary>合計行のスタイル(グリッドの総計行 Subtotal(level -1) のスタイル名)</summary>
            public const string AVERAGE_TOTAL_STYLE = "GrandTotal";
        }
    }
}
