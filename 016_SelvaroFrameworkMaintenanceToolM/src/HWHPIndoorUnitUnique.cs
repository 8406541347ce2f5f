using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// HW-HP室内機の独占的データ構造
    /// </summary>
    public class HWHPIndoorUnitUnique
    {
}
}
