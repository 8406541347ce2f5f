namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 動作時間
    /// </summary>
    public partial class UnitPowerConsumption
    {
}
}
