using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 室内機要求IFモニタ操作画面。この版には要求IFを読むライブラリが無いため、画面だけを表示する。
    /// </summary>
    public class DemandIFLevelMonitorForm : Form
    {
        /// <summary>
        /// 対象室内機の画面を表示する
        /// </summary>
        /// <param name="owner">親画面</param>
        /// <param name="address">対象室内機アドレス</param>
        public void ShowDemandIFLevelMonitorForm(IWin32Window owner, int address)
        {
            this.ShowDialog(owner);
        }
    }
}
