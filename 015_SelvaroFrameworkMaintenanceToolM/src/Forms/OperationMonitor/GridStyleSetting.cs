using System;
using System.Drawing;
using C1.Win.C1FlexGrid;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
    /// <summary>
    /// 監視グリッドのセル表示状態（選択・ハイライト・吐出温度推定値）。
    /// 状態はセルに設定するスタイルの名前 "GridStyle_&lt;状態&gt;_&lt;ハイライト色&gt;" に持つ。
    /// </summary>
    internal static class GridStyleSetting
    {
        /// <summary>
        /// Values are powers of two so they can combine. Selected|Highlight is stored in the style
        /// name as 3.
        /// </summary>
        [Flags]
        public enum eCellStyle
        {
            None = 0,
            Selected = 1,
            Highlight = 2,
            FukidashiSuitei = 4,
        }

        /// <summary>しきい値ハイライトで選べる色（しきい値設定にはこの並びの番号で保存する）</summary>
        public static readonly Color[] HighlightColors = { Color.Yellow, Color.Orange, Color.Pink, Color.LightGreen, Color.LightSkyBlue };

        /// <summary>
        /// Style names are "GridStyle_&lt;state&gt;_&lt;argb&gt;_&lt;fontRatio&gt;", e.g.
        /// Selected|Highlight in yellow with no ratio gives "GridStyle_3_-256_". Only the parts
        /// split off at [1] and [2] are read back.
        /// </summary>
        private const string StylePrefix = "GridStyle_";

        public static eCellStyle GetCellStyle(C1FlexGrid grid, int row, int col)
        {
            // Cells without a GridStyle_ name read as None.
            return (eCellStyle)ReadStyle(grid, row, col)[0];
        }

        public static void SetCellStyle(C1FlexGrid grid, int row, int col, eCellStyle style, Color? color = null, float? fontRatio = null)
        {
            // With no colour given, the stored ARGB is kept, so changing only the state preserves
            // the highlight colour.
            int argb = color?.ToArgb() ?? ReadStyle(grid, row, col)[1];
            if (style == eCellStyle.None)
            {
                // None clears the cell style entirely, so the stored highlight colour is lost too.
                grid.SetCellStyle(row, col, (CellStyle)null);
                return;
            }
            string name = StylePrefix + (int)style + "_" + argb + "_" + fontRatio;
            CellStyle cs = grid.Styles[name];
            // Selected takes priority over Highlight. A cell with only FukidashiSuitei gets
            // LightYellow.
            cs.BackColor = (style & eCellStyle.Selected) != 0 ? SystemColors.Highlight
                : (style & eCellStyle.Highlight) != 0 ? Color.FromArgb(argb) : Color.LightYellow;
            cs.ForeColor = (style & eCellStyle.Selected) != 0 ? SystemColors.HighlightText : SystemColors.WindowText;
            if (fontRatio.HasValue)
            {
                // The size scales from 9pt, e.g. a ratio of 1.5 gives 13.5pt.
                cs.Font = new Font(grid.Font.FontFamily, 9f * fontRatio.Value);
            }
            grid.SetCellStyle(row, col, cs);
        }

        public static void AddCellStyle(C1FlexGrid grid, int row, int col, eCellStyle style, Color? color = null, float? fontRatio = null)
        {
            SetCellStyle(grid, row, col, GetCellStyle(grid, row, col) | style, color, fontRatio);
        }

        public static void RemoveCellStyle(C1FlexGrid grid, int row, int col, eCellStyle style, float? fontRatio = null)
        {
            // The colour is passed as null, so the stored highlight colour survives while at least
            // one flag remains.
            SetCellStyle(grid, row, col, GetCellStyle(grid, row, col) & ~style, null, fontRatio);
        }

        /// <summary>セルのスタイル名から {状態, ハイライト色} を読む（独自スタイルでなければ {0, 0}）</summary>
        private static int[] ReadStyle(C1FlexGrid grid, int row, int col)
        {
            string name = grid.GetCellStyle(row, col)?.Name;
            if (name == null || !name.StartsWith(StylePrefix))
            {
                return new int[2];
            }
            string[] parts = name.Split('_');
            return new[] { int.Parse(parts[1]), int.Parse(parts[2]) };
        }
    }
}
