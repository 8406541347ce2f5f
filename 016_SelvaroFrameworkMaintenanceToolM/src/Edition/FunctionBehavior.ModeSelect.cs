/*
 * Adds ten connection and selection checks to IFunctionModeSelect. Each edition's implementation
 * returns whether the mode-select screen offers that option.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Edition.FunctionManager.Behavior
{
    /// <summary>モード選択の機能（モード選択画面の接続方法ごとの使用可否）</summary>
    public partial interface IFunctionModeSelect
    {
        bool CanRemoteConnect();
        bool CanG50Connect();
        bool CanG50Lan();
        bool CanG50Dialup();
        bool CanG50Vpn();
        bool CanDataStorage();
        bool CanSelectUsbSerialConversion();
        bool CanCelectMnType();
        bool CanSelectPropertyManagement();
        bool CanSelectValteFen();
    }
}
