namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.BatchAcquisition
{
    /// <summary>
    /// 一括取得の対象データ種別
    /// </summary>
    public enum eFunctions
    {
        SystemInformation,
        ErrorReportHistory,
        PreErrorData,
        CompOperationData,
        UnitFunctionSetting,
        DipSW,
    }
}
