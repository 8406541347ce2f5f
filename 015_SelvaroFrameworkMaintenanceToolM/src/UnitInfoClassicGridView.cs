/*
 * A unit-information grid with titles as column headers and values in the first row. GetDataCell
 * maps a title to the cell below its header. UpdateCellLayout uses GetDataCell to write the
 * product brand type name and to pass the error code, unit type name, serial number and
 * indirect-units cells to the base class's update helpers.
 */
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using System.Windows.Forms;
using System.Linq;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// ユニット情報表示のGridView(品名記号レイアウト)を解析し、セルの追加を行うためのクラス
    /// </summary>
    public class UnitInfoClassicGridView : LinkedGridView
    {
        /// <summary>
        /// DataGridViewのタイトル文字列で、指定したタイトル文字列のセルを取得する
        /// </summary>
        /// <param name="title"></param>
        /// <returns></returns>
        public DataGridViewCell GetDataCell(string title)
        {
            try
            {
                // Collects every column whose header equals title, but only the first is used. For
                // example, a match at column 3 yields Rows[0].Cells[3]. When nothing matches or
                // the grid has no rows, indexing throws and the catch returns null.
                var index =
                    Columns
                        .Cast<DataGridViewColumn>()
                        .Where(c => (!string.IsNullOrEmpty(c.HeaderText) && c.HeaderText == title))
                        .Select(c => c.Index)
                        .ToArray();

                return Rows[0].Cells[index[0]];
            }
            catch
            {
            }
            return null;
        }

        public override void UpdateCellLayout(UnitAttribute unitAtr)
        {
            //'##11/15 カタログ表示用 品名記号セル
            DataGridViewCell targetCell = GetDataCell(Resources.MainForm_010);
            if (targetCell != null)
            {
                targetCell.Value = unitAtr.ProductBrandUnitTypeName;
            }

            //'##20/18/01/18 エラーコード拡張 start
            targetCell = GetDataCell(Resources.MainForm_028);
            if (targetCell != null)
            {
                UpdateErrorCodeCell(unitAtr, targetCell);
            }
            //'##20/18/01/18 エラーコード拡張 end

            //●機種名(品名記号)セル
            UpdateUnitTypeNameCell(unitAtr, GetDataCell(Resources.MainForm_010));

            //●製番セル
            UpdateSerialNumberCell(unitAtr, GetDataCell(Resources.MainForm_SerialNumber));

            //●間接ユニット群選択セル
            UpdateIndirectUnitsCell(UnitInfoViewDGV_ArrayNum.IndirectUnits,
                                    unitAtr, GetDataCell(Resources.MainForm_030));
        }
    }
}
