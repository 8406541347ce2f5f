/*
 * Adds display and drive-operation checks to IFunctionOnlineMain. They are separate from the
 * like-named IFunctionDriveMonitor members, so an edition can answer the two differently.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Edition.FunctionManager.Behavior
{
    /// <summary>オンラインメイン画面の機能（メイン画面のユニット情報の表示項目と運転操作の可否）</summary>
    public partial interface IFunctionOnlineMain
    {
        bool CanDispAttricuteCode();
        bool CanDispKisyuCode();
        bool CanDispPlaceCode();
        bool CanDispMspec();
        bool CanDispTypeCode();
        bool CanDriveOperateBC();
        bool CanDriveOperateCE();
        bool CanDriveOperateHVRF();
        bool CanDriveOperateIC();
        bool CanDriveOperateOC();
    }
}
