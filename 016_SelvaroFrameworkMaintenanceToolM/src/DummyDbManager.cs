using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// データベースを持たない接続で通信ドライバに渡す保存先（何も保存しない）
    /// </summary>
    /// <remarks>Both storage interfaces have no members: the driver only holds the object.</remarks>
    internal class DummyDbManager : IMnetMNStorage, IMnetMailStorage
    {
    }
}
