/*
 * Internal column whose cell template is an EnabledTextCell, so the cells cloned from it for new
 * rows start enabled and can later be shown disabled.
 */
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.AHC
{
    /// <summary>
    /// 有効可能機能付きテキストボタンセルカラム
    /// </summary>
    class EnabledTextColumn : DataGridViewTextBoxColumn
    {

        #region Constractor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EnabledTextColumn()
        {
            this.CellTemplate = new EnabledTextCell();
        }

        #endregion
    }
}
