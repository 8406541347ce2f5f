namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    public partial struct CompTotalCount
    {
        /// <summary>圧縮機3の積算発停回数（M-NET 7 以降でのみ取得できる）</summary>
        public int? Comp3 { get; set; }
    }
}
