namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// モニタ周期設定ステップ種別
    /// </summary>
    public enum MonitorCycleType
    {
        /// <summary>
        /// 通常運転時
        /// </summary>
        Normal,
        /// <summary>
        /// 制御優先時
        /// </summary>
        Fix,
        /// <summary>
        /// 自動(MNet5固定/変動状態に応じ切替)
        /// </summary>
        Auto
    }
}
