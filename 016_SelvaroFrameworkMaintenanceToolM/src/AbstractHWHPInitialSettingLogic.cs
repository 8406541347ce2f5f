using System.Windows.Forms;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// HW-HPロジック特性抽象クラス
    /// </summary>
    public abstract class AbstractHWHPInitialSettingLogic
    {
}
}
