using System.Windows.Forms;
using Selvaro.Framework.CommunicationEngine.Mnet.Command.MonitorLogic;
using Selvaro.Framework.CommunicationEngine.Mnet.Command.MonitorBinaryDataElement;
using Selvaro.Framework.CommunicationEngine.Mnet.Unit;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Diagnostics.FaultDiagnoses;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// IC用運転監視拡張情報
    /// </summary>
    public partial class ICOperationMonitorExtendedData : OperationMonitorExtendedData
    {
}
}
