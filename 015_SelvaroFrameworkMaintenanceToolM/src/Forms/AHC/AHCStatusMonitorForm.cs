using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.AHC
{
    /// <summary>
    /// 目標IFモニタ操作画面。この版には状態を読むAHCライブラリが無いため、対象ユニットを受け取って画面だけを表示する。
    /// </summary>
    public class AHCStatusMonitorForm : Form
    {
        /// <summary>対象ユニットのアドレス</summary>
        public int Address { get; set; }

        /// <summary>対象ユニットのソフトウェアバージョン</summary>
        public string SoftwareVersion { get; set; }
    }
}
