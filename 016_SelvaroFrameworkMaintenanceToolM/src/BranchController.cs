using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.CommunicationEngine.Mnet.Command;
using Selvaro.Framework.CommunicationEngine.Mnet.Command.ResultsOk;
using Selvaro.Framework.CommunicationEngine.Mnet.MonitorLogic;
using Selvaro.Framework.CommunicationEngine.Mnet.Unit;
using Selvaro.Framework.CommunicationEngine.MnetXml;
using Selvaro.Framework.GenericModel.ExtensionMethod;
using Selvaro.XmlManager;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using System.Security.Cryptography.X509Certificates;
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    public partial class BranchController : UnitAttribute
    {
}
}
