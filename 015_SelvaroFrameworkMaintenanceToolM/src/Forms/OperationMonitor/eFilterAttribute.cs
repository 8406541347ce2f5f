namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
    /// <summary>
    /// 演算項目を分類する監視テーブル属性（プリセット項目は M1 に属する）
    /// </summary>
    internal enum eFilterAttribute
    {
        M1,
    }
}
