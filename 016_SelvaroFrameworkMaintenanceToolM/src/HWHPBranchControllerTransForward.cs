using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.CommunicationEngine.Mnet.Command;
using Selvaro.Framework.CommunicationEngine.Mnet.Command.ResultsOk;
using Selvaro.Framework.CommunicationEngine.Mnet.Command.ResultsNg;
using Selvaro.Framework.CommunicationEngine.Mnet.Command.MonitorLogic;
using Selvaro.Framework.CommunicationEngine.Mnet.DirectTransControllers.Command;
using Selvaro.Framework.CommunicationEngine.Mnet.MonitorLogic;
using Selvaro.Framework.CommunicationEngine.Mnet.Unit;
using Selvaro.Framework.CommunicationEngine.MnetXml;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.View.ControlPanelsIcons;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// HW-HP用の変換器タンデム通信の変換器情報
    /// </summary>
    public partial class HWHPBranchControllerTransForward : UnitAttribute, IUnitFunction, ISquaredRoot
    {
}
}
