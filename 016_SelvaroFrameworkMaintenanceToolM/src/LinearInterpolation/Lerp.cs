/*
 * Interpolates values in LerpConvertTable grids along straight segments between neighbouring
 * labels. Every overload ends in Interpolate, which takes a label array and a callback returning
 * the value at a label index. The 2-D overload nests a column pass inside a row pass. The 3-D
 * overload sorts layers by Z and runs the 2-D overload on the layers it needs. Decimal overloads
 * convert to double and back.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.LinearInterpolation
{
    /// <summary>
    /// 変換テーブルの線形補間。ラベルは昇順で、範囲外は端の値とする。
    /// </summary>
    public static class Lerp
    {
        /// <summary>1次元（先頭行）の補間</summary>
        public static double Calc(LerpConvertTable table, double x)
        {
            double[,] value = table.Value;
            return Interpolate(table.LabelX, c => value[0, c], x);
        }

        public static decimal Calc(LerpConvertTable table, decimal x)
        {
            return (decimal)Calc(table, (double)x);
        }

        /// <summary>2次元の補間（x:列ラベル、y:行ラベル）</summary>
        public static double Calc(LerpConvertTable table, double x, double y)
        {
            double[] labelX = table.LabelX;
            double[,] value = table.Value;
            return Interpolate(table.LabelY, r => Interpolate(labelX, c => value[r, c], x), y);
        }

        public static decimal Calc(LerpConvertTable table, decimal x, decimal y)
        {
            return (decimal)Calc(table, (double)x, (double)y);
        }

        /// <summary>1次元の補間。x がラベルより小さいときは belowValue、大きいときは aboveValue とする</summary>
        public static double Calc(LerpConvertTable table, double x, double belowValue, double aboveValue)
        {
            double[] labelX = table.LabelX;
            // labelX[0] is read directly here, so a table with no labels throws instead of
            // returning belowValue.
            if (x < labelX[0])
            {
                return belowValue;
            }
            return x > labelX[labelX.Length - 1] ? aboveValue : Calc(table, x);
        }

        /// <summary>2次元の補間。x,y のどちらかがラベルより小さいときは belowValue、大きいときは aboveValue とする</summary>
        public static double Calc(LerpConvertTable table, double x, double y, double belowValue, double aboveValue)
        {
            double[] labelX = table.LabelX;
            double[] labelY = table.LabelY;
            if (x < labelX[0] || y < labelY[0])
            {
                return belowValue;
            }
            return x > labelX[labelX.Length - 1] || y > labelY[labelY.Length - 1] ? aboveValue : Calc(table, x, y);
        }

        /// <summary>3次元の補間（各高さZの表で x,y を補間し、Z方向に補間）</summary>
        public static double Calc(IEnumerable<LerpConvertTable_3D> tables, double x, double y, double z)
        {
            // Sorting by Z makes the Z labels ascend whatever order the caller gives; only the one
            // or two layers around z are evaluated.
            LerpConvertTable_3D[] layers = tables.OrderBy(t => t.Z).ToArray();
            return Interpolate(layers.Select(t => t.Z).ToArray(), i => Calc(layers[i], x, y), z);
        }

        private static double Interpolate(double[] labels, Func<int, double> valueAt, double v)
        {
            int last = labels.Length - 1;
            // A single label gives its value for any v, and v at or below the first label gives
            // the first value, matching the clamp at the upper end.
            if (last == 0 || v <= labels[0])
            {
                return valueAt(0);
            }
            if (v >= labels[last])
            {
                return valueAt(last);
            }
            int i = 0;
            // Finds the segment with labels[i] < v <= labels[i+1]. For labels {0,10,20}, values
            // {100,200,400} and v = 15, i becomes 1, giving 200 + (400 − 200) × 5 / 10 = 300.
            while (v > labels[i + 1])
            {
                i++;
            }
            double low = valueAt(i);
            return low + (valueAt(i + 1) - low) * (v - labels[i]) / (labels[i + 1] - labels[i]);
        }
    }
}
