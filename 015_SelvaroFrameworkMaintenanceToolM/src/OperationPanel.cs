/*
 * Panel whose Active property records the operating state and enables or disables the panel, and
 * with it its child controls, in one assignment.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 操作パネルコントロールの拡張クラスです。
    /// 動作状況に合わせてEnabledを切り替える機能を実装しています。
    /// </summary>
    public class OperationPanel : Panel
    {
        private bool active;

        /// <summary>
        /// 動作状況を取得・設定します。
        /// </summary>
        [Category("状態")]
        [Description("動作状況を取得・設定します。")]         
        public bool Active
        {
            get { return active; }
            set
            {
                this.active = value;
                // Setting Enabled directly bypasses this, so Active can then differ from Enabled.
                base.Enabled = value;
            }
        }
    }
}
