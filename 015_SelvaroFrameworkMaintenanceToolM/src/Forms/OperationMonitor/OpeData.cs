using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Graph;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
    /// <summary>
    /// 運転監視画面用のデータ。
    /// </summary>
    internal class OpeData : AbsOpeData
    {
        /// <summary>グラフ用データ</summary>
        public MonitorDispSpreadTbl[] DspTbl;
    }
}
