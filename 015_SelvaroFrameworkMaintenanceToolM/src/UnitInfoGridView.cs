/*
 * A unit-information grid in which each row holds two title/value pairs, with titles in columns 0
 * and 2 and their values in columns 1 and 3. GetDataCell finds a value cell by its title.
 * UpdateCellLayout fills the same cells as the classic layout, except that it finds the error code
 * cell by MainForm_017 rather than MainForm_028.
 */
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// ユニット情報表示のGridView(ビットマスクレイアウト)を解析し、セルの追加を行うためのクラス
    /// ビットマスクのレイアウトが変更される事があれば修正が必要である
    /// それに伴いビットマスクの表示変更も行う必要があります
    /// </summary>
    public class UnitInfoGridView : LinkedGridView
    {
        /// <summary>
        /// DataGridViewのタイトル文字列で、指定したタイトル文字列のセルを取得する
        /// </summary>
        /// <param name="title"></param>
        /// <returns></returns>
        public DataGridViewCell GetDataCell(string title)
        {
            const int C_COLUMN_HEADER = 0;
            const int C_COLUMN_ASSIGN = 2;
            const int C_COLUMN_DATA = 1;
            try
            {
                // Scans rows top to bottom and checks the left pair before the right, so the first
                // matching title wins. For example, a title in column 2 of row 4 returns this[3,
                // 4], since the indexer takes column then row and 1 + 2 = 3.
                for (int i = 0; i < Rows.Count; i++)
                {
                    //ビットマスクレイアウト情報から表示位置の取得
                    if (this[C_COLUMN_HEADER, i].Value != null &&
                        this[C_COLUMN_HEADER, i].Value.ToString() == title)
                    {
                        return this[C_COLUMN_DATA, i];
                    }
                    if (this[C_COLUMN_ASSIGN, i].Value != null &&
                        this[C_COLUMN_ASSIGN, i].Value.ToString() == title)
                    {
                        return this[C_COLUMN_DATA + C_COLUMN_ASSIGN, i];
                    }
                }
            }
            catch
            { }
            // Reached when no row matches the title or when an exception ends the scan, for
            // example on a grid with fewer than four columns.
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
            targetCell = GetDataCell(Resources.MainForm_017);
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
