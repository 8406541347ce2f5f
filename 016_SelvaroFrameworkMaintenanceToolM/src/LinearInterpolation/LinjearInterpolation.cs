/*
 * Loads interpolation tables from comment-stripped CSV files and selects one for a given unit.
 * CvnTables holds CvnTable entries, each built from a pair of rows (axis labels, then curve
 * values) and chosen by unit key or model name, with the first entry as fallback.
 * AssyukukiKouritsuTable reads one row per Y label holding five coefficients and evaluates each at
 * a value through Lerp.Calc, passing the coefficient's column index as the X coordinate. Tables
 * are filled only by Load, so an instance from the public constructor stays empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.LinearInterpolation
{
    /// <summary>
    /// CVN特性テーブル(Pdw_cvn.csv)
    /// </summary>
    public class CvnTables
    {
        /// <summary>
        /// インスタンスを生成
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static CvnTables Load(string filePath)
        {
            // ToArray materialises the rows so the loop can index ahead to the second row of each
            // pair.
            string[][] dataRows = Common.CSVLoader.StaticLoad(filePath).GetCommentTrimedRowValues().ToArray();

            CvnTables retVal = new CvnTables();
            int i = 1; // 1行目はカラム名記載のため
            // Each pass consumes two rows, a label row and the curve row below it, so tables start
            // at rows 1, 3, 5 and so on.
            while (i < dataRows.Count())
            {
                try
                {
                    CvnTable item = new CvnTable();
                    string[] row = dataRows[i];
                    // A row with fewer than 4 cells ends loading entirely, so no table after it is
                    // read.
                    if (row.Count() < 4)
                    {
                        break;//空白行読んだら終了
                    }
                    item.UnitKey = row[0];
                    item.ModelName = row[1];
                    // Cells from column 3 are parsed up to the first one that is not a number, so
                    // a trailing empty cell ends the labels and an empty cell in the middle drops
                    // everything after it.
                    item.LabelX = row.Skip(3).Select(_ => Double.TryParse(_, out double num) ? num : double.NaN).TakeWhile(_ => !double.IsNaN(_)).ToArray();

                    i++;
                    // If the label row is the last row, this index is out of range and surfaces as
                    // a TableLoadException.
                    row = dataRows[i];
                    var curveRow = row.Skip(3).Select(_ => Double.TryParse(_, out double num) ? num : double.NaN).TakeWhile(_ => !double.IsNaN(_)).ToArray();
                    // The curve becomes a single-row 2D table whose columns line up with LabelX.
                    item.Value = LerpConvertTable.To2DArray(new double[][] { curveRow });
                    retVal.m_innerTbls.Add(item);
                    i++;
                }
                catch (Exception ex)
                {
                    //読込テーブルの行番号はCSVの行番号+1で出力する
                    throw new TableLoadException(i + 1, ex);
                }
            }
            return retVal;
        }

        /// <summary>
        /// 与えられたユニット型名、機種名でテーブルを取得します。
        /// </summary>
        /// <param name="unitAttr"></param>
        /// <returns></returns>
        public CvnTable GetTable(UnitAttribute unitAttr)
        {
            // When several entries match, the first wins; with no match the first entry is
            // returned, and null only when the list is empty.
            var retVal = this.m_innerTbls.FirstOrDefault(_ => _.IsMatch(unitAttr));
            if (retVal == null)
                retVal = this.m_innerTbls.FirstOrDefault();//無いのでとりあえず先頭を返す
            return retVal;
        }

        List<CvnTable> m_innerTbls = new List<CvnTable>();

        public CvnTables()
        {
        }
    }

    public class CvnTable : LerpConvertTable
    {
        /// <summary>
        /// ユニットキー
        /// </summary>
        public string UnitKey { get; set; }
        /// <summary>
        /// 型名
        /// </summary>
        public string ModelName { get; set; }

        public bool IsMatch(UnitAttribute unitAttr)
        {
            // Either a unit key match or a model name match is enough.
            return Common.CSVLoader.IsMatchUnitKey(Common.CSVLoader.GetUnitKey(unitAttr), this.UnitKey)
                || Common.CSVLoader.IsMatchModelName(unitAttr.ProductBrandUnitTypeName, this.ModelName);
        }
    }

    /// <summary>
    /// 圧縮機効率テーブル(Assyukuki_kouritsu.csv)
    /// </summary>
    public class AssyukukiKouritsuTable : LerpConvertTable
    {
        public struct Values
        {
            public double a;
            public double b;
            public double c;
            public double d;
            public double e;
        }

        /// <summary>
        /// インスタンスを生成
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static AssyukukiKouritsuTable Load(string filePath)
        {
            IEnumerable<string[]> dataRows = Common.CSVLoader.StaticLoad(filePath).GetCommentTrimedRowValues();

            var retVal = new AssyukukiKouritsuTable();
            var labelYList = new List<double>();
            var valuesList = new List<double[]>();
            int i = 2; // 2行目はカラム名記載のため
            foreach (var row in dataRows.Skip(i))
            {
                // Incremented before parsing, so i holds the 1-based number of the current row:
                // the first data row, index 2, reports 3.
                i++;
                try
                {
                    // Rows with fewer than 7 cells are skipped silently; column 1 is never read.
                    if (row.Count() >= 7)
                    {
                        labelYList.Add(double.Parse(row[0]));
                        valuesList.Add(new double[] { double.Parse(row[2]), double.Parse(row[3]), double.Parse(row[4]), double.Parse(row[5]), double.Parse(row[6]) });
                    }
                }
                catch (Exception ex)
                {
                    //読込テーブルの行番号はCSVの行番号+1で出力する
                    throw new TableLoadException(i, ex);
                }
            }

            // The X labels are the coefficient column indices 0 to 4, which lets Calc_a to Calc_e
            // select a column by index.
            retVal.LabelX = new double[] { 0, 1, 2, 3, 4 };
            retVal.LabelY = labelYList.ToArray();
            retVal.Value = LerpConvertTable.To2DArray(valuesList.ToArray());
            return retVal;
        }

        /// <summary>
        /// Evaluates all five coefficient columns at the same f.
        /// </summary>
        public Values Calc(double f) => new Values() { a = this.Calc_a(f), b = this.Calc_b(f), c = this.Calc_c(f), d = this.Calc_d(f), e = this.Calc_e(f) };

        public double Calc_a(double f) => Lerp.Calc(this, 0, f);
        public double Calc_b(double f) => Lerp.Calc(this, 1, f);
        public double Calc_c(double f) => Lerp.Calc(this, 2, f);
        public double Calc_d(double f) => Lerp.Calc(this, 3, f);
        public double Calc_e(double f) => Lerp.Calc(this, 4, f);
    }
}
