using Selvaro.Framework.CommunicationEngine.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 接続情報
    /// </summary>
    public partial class ConnectionInfo
    {
}
}
