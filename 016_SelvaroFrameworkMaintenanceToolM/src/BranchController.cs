using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using System.Security.Cryptography.X509Certificates;
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    public partial class BranchController : UnitAttribute
    {
}
}
