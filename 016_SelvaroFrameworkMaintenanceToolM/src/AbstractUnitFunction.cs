using Selvaro.Framework.CommunicationEngine.Mnet.FU.Command;
using Selvaro.Framework.CommunicationEngine.Mnet.FU.Resources;
using Selvaro.Framework.CommunicationEngine.Mnet.FU.Command.ResultsOk;
using Selvaro.Framework.CommunicationEngine.Mnet.FU.Command.ResultsNg;
using Selvaro.Framework.GenericModel;
using Selvaro.Framework.GenericModel.ExtensionMethod;
using Selvaro.Framework.LogManager;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Model.FU.FUPatternTable;
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// システム統括、機能制御、取得、設定データベース
    /// </summary>
    public abstract partial class AbstractUnitFunction
    {
}
}
