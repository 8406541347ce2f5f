using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// HW-HP用の変換器タンデム通信の変換器情報
    /// </summary>
    public partial class HWHPBranchControllerTransForward : UnitAttribute, IUnitFunction, ISquaredRoot
    {
}
}
