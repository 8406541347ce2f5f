/*
 * Kinds of monitored item; with no explicit values, None is 0 and the default, then Temp 1,
 * TempDiff 2 and Pressure 3.
 */
using System.Xml.Serialization;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    public enum MonitorItemType
    {
        None,
        Temp,
        TempDiff,
        Pressure
    }
}
