using System.Xml.Serialization;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet.Command;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet.Command.MnetOperation;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet.Command.ServerOperation;
using Selvaro.Framework.CommunicationEngine.Mnet.Command;
using Selvaro.Framework.LogManager;
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// None is 0, so a field that was never set reads as no item type.
    /// </summary>
    public enum MonitorItemType
    {
        None,
        Temp,
        TempDiff,
        Pressure
    }
}
