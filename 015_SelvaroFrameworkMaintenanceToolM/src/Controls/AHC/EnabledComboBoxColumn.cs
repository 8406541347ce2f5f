/*
 * Column whose cell template is an EnabledComboBoxCell, so the cells the grid clones from it for
 * new rows start enabled and can be shown disabled and locked.
 */
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.AHC
{
    /// <summary>
    /// 有効可能機能付きコンボボックスセルカラム
    /// </summary>
    public class EnabledComboBoxColumn : DataGridViewComboBoxColumn
    {

        #region Constractor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EnabledComboBoxColumn()
        {
            this.CellTemplate = new EnabledComboBoxCell();
        }

        #endregion
    }
}
