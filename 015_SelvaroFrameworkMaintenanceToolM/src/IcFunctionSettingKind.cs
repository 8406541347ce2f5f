namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 室内機能設定メニューで選ばれた設定の種類
    /// </summary>
    public enum IcFunctionSettingKind
    {
        /// <summary>未選択</summary>
        None,
        /// <summary>室内機能設定</summary>
        IcFunctionSetting,
        /// <summary>室内機能項目設定</summary>
        IcFunctionItemSetting,
        /// <summary>室内ユニット設定</summary>
        IndoorUnitSetting,
    }
}
