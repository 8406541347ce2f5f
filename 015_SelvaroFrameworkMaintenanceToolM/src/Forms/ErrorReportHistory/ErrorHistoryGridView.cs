/*
 * Grid for the error reproduction form that, on each layout update, refreshes only the error code
 * cell of every row through the base class's error code cell update, using the given unit
 * attribute.
 */
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.ErrorReportHistory
{
    // エラー再現Formで使用するGridViewです
    public class ErrorHistoryGridView : TroubleShootingGridView
    {
        /// <summary>
        /// セルのレイアウトを更新します
        /// </summary>
        /// <param name="unitAtr">ユニット属性</param>
        public override void UpdateCellLayout(UnitAttribute unitAtr)
        {
            for (int rowIndex = 0; rowIndex < RowCount; rowIndex++)
            {
                // Cells are looked up by the resource-defined error code column name, so the grid
                // must contain a column with that name.
                UpdateErrorCodeCell(unitAtr, Rows[rowIndex].Cells[Resources.ErrorReport_ErrorCode]);
            }
        }
    }
}
