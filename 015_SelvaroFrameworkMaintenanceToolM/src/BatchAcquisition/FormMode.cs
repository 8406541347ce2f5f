namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.BatchAcquisition
{
    /// <summary>
    /// 一括取得画面の画面モード（ダウンロード／個別モニタ）
    /// </summary>
    public enum FormMode
    {
        DownLoad,
        IndividualMonitor,
    }
}
