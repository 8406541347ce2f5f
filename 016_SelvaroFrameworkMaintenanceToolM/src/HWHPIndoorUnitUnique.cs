using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.CommunicationEngine.Mnet.Command.HwhpInitialSetting;
using Selvaro.Framework.CommunicationEngine.Mnet.Command.MonitorLogic;
using Selvaro.Framework.CommunicationEngine.Mnet.Unit;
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
