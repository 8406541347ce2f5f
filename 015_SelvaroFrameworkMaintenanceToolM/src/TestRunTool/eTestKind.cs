/*
 * Four kinds; FaultyWiringCheck, as member zero, is an unset field's value.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool
{
    /// <summary>
    /// 試運転の試験種別
    /// </summary>
    public enum eTestKind
    {
        FaultyWiringCheck,
        IncorrectAddressCheck,
        DriveDataCollection_Cool,
        DriveDataCollection_Heat,
    }
}
