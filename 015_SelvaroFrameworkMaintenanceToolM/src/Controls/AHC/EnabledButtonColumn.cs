/*
 * Column whose cell template is an EnabledButtonCell, so the cells the grid clones from it for new
 * rows start enabled and can be painted disabled.
 */
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.AHC
{
    /// <summary>
    /// 有効可能機能付きボタンセルカラム
    /// </summary>
    public class EnabledButtonColumn : DataGridViewButtonColumn
    {

        #region Constractor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EnabledButtonColumn()
        {
            this.CellTemplate = new EnabledButtonCell();
        }

        #endregion
    }
}
