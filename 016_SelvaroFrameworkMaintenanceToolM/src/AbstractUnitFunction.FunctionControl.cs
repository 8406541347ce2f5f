using Selvaro.Framework.CommunicationEngine.Mnet.FU.Command;
using Selvaro.Framework.CommunicationEngine.Mnet.FU.Command.ResultsOk;
using Selvaro.Framework.CommunicationEngine.Mnet.FU.Command.ResultsNg;
using Selvaro.Framework.CommunicationEngine.Mnet.FU.Resources;
using Selvaro.Framework.CommunicationEngine.Mnet.FreonGasUnits;
using Selvaro.Framework.CommunicationEngine.Mnet.Unit;
using Selvaro.Framework.GenericModel.ExtensionMethod;
using Selvaro.Framework.LogManager;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Model.FU.FUPatternTable;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 機能制御
    /// </summary>
    public partial class AbstractUnitFunction
    {
}
}
