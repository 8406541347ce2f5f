namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 製造場所コード (UnitAttribute.FactoryPlaceCode)。
    /// BG = 2: the root copy of CapacityMonRes (MnetCommandsAnalyzer.cs) compares factoryPlaceCode with 2 in the same test.
    /// </summary>
    public enum BelongsTo
    {
        BG = 2,
    }
}
