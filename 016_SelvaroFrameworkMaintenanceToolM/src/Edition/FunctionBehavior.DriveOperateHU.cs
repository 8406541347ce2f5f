namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Edition.FunctionManager.Behavior
{
    public partial interface IFunctionOnlineMain
    {
        /// <summary>ドライブ操作機能(HU)使用の可否</summary>
        bool CanDriveOperateHU();
    }
}
