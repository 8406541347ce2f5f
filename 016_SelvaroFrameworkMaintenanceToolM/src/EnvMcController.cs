using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.CommunicationEngine.Mnet.Command;
using Selvaro.Framework.CommunicationEngine.Mnet.Command.ResultsOk;
using Selvaro.Framework.CommunicationEngine.Mnet.Unit;
using Selvaro.Framework.CommunicationEngine.Mnet.AuxiliaryUnits;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 環境C/C情報
    /// </summary>
    public partial class EnvMcController : UnitAttribute
    {
}
}
