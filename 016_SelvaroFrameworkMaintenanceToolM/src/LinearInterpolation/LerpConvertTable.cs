/*
 * Loads two-dimensional lookup tables from CSV into X labels, Y labels and a value grid. Load
 * reads LabelX from the first comment-trimmed row, starting at its third cell. In each later row
 * with at least three cells, the first cell becomes a LabelY entry and the cells from the third on
 * become one row of Value; To2DArray then packs these rows into a rectangular array.
 * LerpConvertTable_3D also reads a Z value and starts everything two rows lower. Parse failures
 * are rethrown as TableLoadException with a row counter, and the virtual properties let subclasses
 * supply fixed tables.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using System.Collections.Generic;
using System.Linq;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.LinearInterpolation
{
    /// <summary>
    /// CSVからロードして内部で保持する変換テーブルクラス
    /// </summary>
    public class LerpConvertTable
    {
        /// <summary>
        /// X方向のスケール。
        /// </summary>
        public virtual double[] LabelX { get; set; }
        /// <summary>
        /// Y方向のスケール。
        /// </summary>
        public virtual double[] LabelY { get; set; }
        /// <summary>
        /// Indexed [row, column]: the first index follows LabelY and the second follows LabelX.
        /// </summary>
        public virtual double[,] Value { get; set; }

        /// <summary>
        /// 指定されたデータをPOSで指定された行から値を取得して返します。
        /// </summary>
        /// <param name="pos"></param>
        /// <returns></returns>
        public double[] GetValueRow(int pos)
        {
            // Copies row pos into a new array on every call; a pos outside the rows throws
            // IndexOutOfRangeException when the array is built.
            return Enumerable.Range(0, Value.GetLength(1)).Select(i => Value[pos, i]).ToArray();
        }
        /// <summary>
        /// 指定されたデータをPOSで指定された列から値を取得して返します。
        /// </summary>
        /// <param name="pos"></param>
        /// <returns></returns>
        public double[] GetValueCol(int pos)
        {
            // Same as GetValueRow but walks the first dimension, returning column pos with one
            // entry per row.
            return Enumerable.Range(0, Value.GetLength(0)).Select(i => Value[i, pos]).ToArray();
        }

        /// <summary>
        /// 指定位置の値を出力
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public double GetValue(int x, int y)
        {
            // x picks the column and y the row, so GetValue(2, 1) returns Value[1, 2]; each call
            // builds the whole row first.
            return GetValueRow(y)[x];
        }
        /// <summary>
        /// 配列を2次元に整理する
        /// </summary>
        /// <param name="values"></param>
        public static double[,] To2DArray(double[][] values)
        {
            // The width is that of the longest input row, and shorter rows keep 0.0 in their
            // trailing cells. For example, rows {1,2,3} and {4} give a 2×3 array whose second row
            // is {4,0,0}. An empty input makes Max throw InvalidOperationException.
            double[,] result = new double[values.Count(), values.Max(x => x.Count())];
            for (int i = 0; i < values.Count(); i++)
            {
                for (int j = 0; j < values[i].Count(); j++)
                {
                    result[i, j] = values[i][j];
                }
            }
            return result;
        }

        /// <summary>
        /// 指定したファイルパスをもとにテーブルを作成する
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static LerpConvertTable Load(string filePath)
        {
            LerpConvertTable result = new LerpConvertTable();
            List<double> valuesY = new List<double>();
            List<double[]> values = new List<double[]>();
            int loadedRow = 0;
            // The CSV is read outside the try, so errors from reading the file are not wrapped in
            // TableLoadException.
            var rows = CSVLoader.StaticLoad(filePath).GetCommentTrimedRowValues();
            try
            {
                loadedRow = 1;
                result.LabelX = rows.ElementAt(0).Skip(2).Select(x => double.Parse(x)).ToArray();
                // Skip(2) passes over the label row and the second row, which is never read.
                // loadedRow is raised before each row is parsed, so the third row reports 3.
                loadedRow = 2;
                foreach (var row in rows.Skip(loadedRow))
                {
                    loadedRow++;
                    // Rows with fewer than three cells are skipped without adding a Y label, so
                    // LabelY and Value stay the same length.
                    if (row.Count() < (2 + 1))
                    {
                        continue;
                    }
                    valuesY.Add(double.Parse(row[0]));
                    // The second cell of each data row is never read.
                    values.Add(row.Skip(2).Select(x => double.Parse(x)).ToArray());
                }
            }
            catch (System.Exception ex)
            {
                throw new TableLoadException(loadedRow, ex);
            }
            result.LabelY = valuesY.ToArray();
            result.Value = To2DArray(values.ToArray());
            return result;
        }

    }
    /// <summary>
    /// CSVからロードして内部で保持する変換テーブルクラス
    /// </summary>
    /// <remarks>
    /// Z値が存在するテーブル
    /// </remarks>
    public class LerpConvertTable_3D : LerpConvertTable
    {
        /// <summary>
        /// 高さ。
        /// </summary>
        public double Z { get; set; }

        /// <summary>
        /// 指定したファイルパスをもとにテーブルを作成する
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static LerpConvertTable_3D Load(string filePath)
        {
            LerpConvertTable_3D result = new LerpConvertTable_3D();
            List<double> valuesY = new List<double>();
            List<double[]> values = new List<double[]>();
            int loadedRow = 0;
            var rows = CSVLoader.StaticLoad(filePath).GetCommentTrimedRowValues();
            try
            {
                loadedRow = 1;
                // Z comes from the second cell of the first row, and the second row is never read.
                result.Z = double.Parse(rows.ElementAt(0)[1]);
                loadedRow = 3;
                result.LabelX = rows.ElementAt(2).Skip(2).Select(x => double.Parse(x)).ToArray();
                // Skip(4) starts data at the fifth row and passes over the fourth, which is never
                // read. The increment makes the fifth row report 5.
                loadedRow = 4;
                foreach (var row in rows.Skip(loadedRow))
                {
                    loadedRow++;
                    if (row.Count() < (2 + 1))
                    {
                        continue;
                    }
                    valuesY.Add(double.Parse(row[0]));
                    values.Add(row.Skip(2).Select(x => double.Parse(x)).ToArray());
                }
            }
            catch (System.Exception ex)
            {
                throw new TableLoadException(loadedRow, ex);
            }
            result.LabelY = valuesY.ToArray();
            result.Value = LerpConvertTable.To2DArray(values.ToArray());
            return result;
        }

    }

    /// <summary>
    /// CSVロード時の例外
    /// </summary>
    public class TableLoadException : System.Exception
    {
        /// <summary>
        /// Keeps the failing row number in the message and the original exception as
        /// InnerException.
        /// </summary>
        public TableLoadException(int row, System.Exception innerException) : base(string.Format(selvaro.j10, row), innerException) { }
    }
}
