using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.CommunicationEngine.Mnet.Command;
using Selvaro.Framework.CommunicationEngine.Mnet.Command.ResultsOk;
using Selvaro.Framework.CommunicationEngine.Mnet.DirectTransControllers.Command;
using Selvaro.Framework.CommunicationEngine.Mnet.MonitorLogic;
using Selvaro.Framework.CommunicationEngine.Mnet.Unit;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 直制御器中継器システム1系情報クラス
    /// </summary>
    public partial class DTControllerSystemRepUnit : DTControllerGroupRepUnit, IGroupUnit, IErrorDataSetting
    {
}
}
