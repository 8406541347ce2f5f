namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    public partial class UnitAttributeIC
    {
        /// <summary>能力（未取得は 0）</summary>
        public int Capacity { get; set; }
    }
}
