namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// モニタ終了ダイアログの候補（登録済みモニタの地区・顧客・系統名）
    /// </summary>
    public class MonitorFinishDialogModel
    {
        /// <summary>地区名</summary>
        public string Areaname { get; set; }

        /// <summary>顧客名</summary>
        public string CustomerName { get; set; }

        /// <summary>系統名</summary>
        public string SystemName { get; set; }
    }
}
