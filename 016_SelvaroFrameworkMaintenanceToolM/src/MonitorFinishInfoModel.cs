using Selvaro.Framework.MaintenanceTool.MaintenanceToolLibrary;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// モニタ終了時の入力情報格納
    /// </summary>
    public class MonitorFinishInfoModel {
    
        /// <summary>故障履歴取得フラグ</summary>
        public bool GetPreErrorData = false;
        /// <summary>通報履歴取得フラグ</summary>
        public bool GetErrorHistory = false;
        /// <summary>モニタ保存フラグ</summary>
        public bool SaveMonitor = false;

        /// <summary>モニタ名</summary>
        public string   MonitorName	 = "";
        /// <summary>備考</summary>
        public string   Comment		 = "";
        /// <summary>地区</summary>
        public string   AreaName	 = "";
        /// <summary>顧客名</summary>
        public string   CustomerName = "";
        /// <summary>現場名</summary>
        public string   SystemName	 = "";
    }   
}
