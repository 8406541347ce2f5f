/*
 * Panel whose Active flag also drives Enabled, so turning it off disables the panel and, through
 * standard WinForms behaviour, its child controls.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.DriveOperation
{
    using System.Windows.Forms;

    /// <summary>
    /// 使用・不使用を切り替えられるパネルクラスです。<br/>
    /// 不使用の時はパネルが無効になります。
    /// </summary>
    public class OperationPanel : Panel
    {
        /// <summary>
        /// この表示部分の使用・不使用を<see langword="bool"/>で管理します。
        /// </summary>
        bool Active_signal = false;

        /// <summary>
        /// この表示部分の使用・不使用の状態を取得、設定します。
        /// </summary>
        public bool Active
        {
            // This returns the stored flag, not Enabled. Before Active is first set it reads false
            // while the panel is still enabled, and setting Enabled directly makes the two differ.
            get { return this.Active_signal; }
            set 
            { 
                this.Active_signal = value;
                this.Enabled = value;
            }
        }

    }
}
