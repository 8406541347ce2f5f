namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// インターロック条件（SettingManager の INTERLOCKOPTION セクション）
    /// </summary>
    public class InterlockOptionSettingModel
    {
        /// <summary>MC 温度</summary>
        public bool McTemp;
        /// <summary>MC 能力セーブ</summary>
        public bool McSave;
        /// <summary>MC 風速</summary>
        public bool McFanSpeed;
        /// <summary>MC オフライン</summary>
        public bool McOffline;
        /// <summary>DC 温度</summary>
        public bool DcTemp;
        /// <summary>DC 風速</summary>
        public bool DcFanSpeed;
        /// <summary>DC オフライン</summary>
        public bool DcOffline;
    }

    /// <summary>
    /// インターロック温度条件（運転範囲）
    /// </summary>
    public class InterlockTemperatureSettingModel
    {
        /// <summary>吸込み温度 下限</summary>
        public double InputTempValueMin;
        /// <summary>吸込み温度 上限</summary>
        public double InputTempValueMax;
        /// <summary>暖房 下限</summary>
        public double HeatValueMin;
        /// <summary>暖房 上限</summary>
        public double HeatValueMax;
    }
}
