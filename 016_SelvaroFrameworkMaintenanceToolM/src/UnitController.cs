using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.CommunicationEngine.Mnet.Command;
using Selvaro.Framework.CommunicationEngine.Mnet.Command.ResultsOk;
using Selvaro.Framework.CommunicationEngine.Mnet.Unit;
using Selvaro.Framework.CommunicationEngine.MnetXml;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.View.ControlPanelsIcons;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// PACコントローラ情報
    /// </summary>
    public partial class UnitController : UnitAttribute
    {
}
}
