namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 顧客設定情報
    /// </summary>
    public class CustomerSettingInfoModel
    {
        /// <summary>地域名</summary>
        public string AreaName { get; set; }

        /// <summary>顧客名</summary>
        public string CustomerName { get; set; }

        /// <summary>系統名</summary>
        public string SystemName { get; set; }
    }
}
