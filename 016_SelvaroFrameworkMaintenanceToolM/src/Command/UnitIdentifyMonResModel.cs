namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command
{
    /// <summary>
    /// 機種識別モニタの応答（型式モニタの品種）
    /// </summary>
    public class UnitIdentifyMonResModel
    {
        /// <summary>品種（読めないときは 999）</summary>
        public int TypeCode { get; set; }
    }
}
