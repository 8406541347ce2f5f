/*
 * A grid text cell that can be shown disabled and locked, with its own copy of ReadOnly. The
 * ReadOnly override keeps the value in a field and passes it to the base only when that is
 * allowed, and Paint sets ReadOnly to !Enabled each time it runs. A disabled cell is painted in
 * the control color with gray formatted text; an enabled one gets a white fill under the base
 * painting. Clone copies Enabled to the cells made from the column template.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.AHC
{
    /// <summary>
    /// 禁止設定可能ボタンセルカラム
    /// </summary>
    public class EnabledTextCell : DataGridViewTextBoxCell
    {
        private bool m_enabled = false;
        /// <summary>
        /// ReadOnly is kept in this field as well as in the base cell's state. Reading it returns the
        /// value last assigned here.
        /// </summary>
        private bool m_readOnly = false;
        #region Properties

        /// <summary>
        /// SCM-2201対応  Enabled
        /// プロパティ追加
        /// </summary>
        public bool Enabled
        {
            get
            {
                return this.m_enabled;
            }

            set
            {
                this.m_enabled = value;
            }
        }

        /// <summary>
        /// The getter returns the field, so it can differ from the base cell's ReadOnly whenever
        /// the base setter was skipped.
        /// </summary>
        public override bool ReadOnly
        {
            get
            {
                return this.m_readOnly;
            }

            set
            {
                // The base setter is skipped for a cell that is in a grid with RowIndex -1, that
                // is a shared cell, where the base rejects the change; the field is updated in
                // every case.
                if (this.DataGridView == null || this.RowIndex != -1)
                {
                    base.ReadOnly = value;
                }
                this.m_readOnly = value;
            }
        }
        #endregion

        #region Constractor

        /// <summary>
        /// SCM-2201対応
        /// コンストラクタ
        /// </summary>
        public EnabledTextCell()
        {
            this.Enabled = true; //初期値はEnableTrueにしておく
            // This runs while the cell is not in a grid, so the base ReadOnly is set as well; the
            // first Paint replaces it with !Enabled, so an enabled cell becomes editable once it
            // has been painted.
            this.ReadOnly = true;
        }
        #endregion
        #region "カスタム描画"

        /// <summary>
        /// クローン
        /// </summary>
        public override object Clone()
        {
            // Only Enabled is copied here; Paint derives ReadOnly from it again.
            EnabledTextCell cell = (EnabledTextCell)base.Clone();
            cell.Enabled = this.Enabled;
            return cell;
        }

        /// <summary>
        /// 指定値を無効にするコントロールの描画
        /// </summary>
        protected override void Paint(System.Drawing.Graphics graphics, System.Drawing.Rectangle clipBounds,
            System.Drawing.Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState,
            object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle,
            DataGridViewPaintParts paintParts)
        {
            // This runs on every paint, so ReadOnly tracks Enabled from the first paint on; in a
            // shared row only the field changes.
            this.ReadOnly = !this.Enabled;       // 読み書き禁止
            if (this.Enabled == false)
            {
                if ((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
                {
                    // セルの塗りつぶし
                    SolidBrush backBrush = new SolidBrush(SystemColors.Control);
                    graphics.FillRectangle(backBrush, cellBounds);
                    backBrush.Dispose();
                }
                if ((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border)
                {
                    // セルの境界線の描画
                    this.PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
                }

                // Border widths come back with left and top in X and Y and right and bottom in
                // Width and Height. Example: bounds at (0,0) sized 80x21 with right and bottom
                // widths of 1 give a text area of 79x20 at (0,0).
                Rectangle buttonArea = cellBounds;
                Rectangle buttonAdjustment = this.BorderWidths(advancedBorderStyle);
                buttonArea.X += buttonAdjustment.X;
                buttonArea.Y += buttonAdjustment.Y;
                buttonArea.Height -= buttonAdjustment.Height;
                buttonArea.Width -= buttonAdjustment.Width;

                //SCM-2201 対応 ボタンセルに描画する文字列を変更
                if (this.FormattedValue is String)
                {
                    //SCM-8120 他のコントロールと同様に中央寄せに対応する
                    TextFormatFlags textAlignment = TextFormatFlags.VerticalCenter;
                    // The text is centered horizontally only for MiddleCenter; other alignments
                    // fall back to left-aligned and vertically centered.
                    if (cellStyle.Alignment == DataGridViewContentAlignment.MiddleCenter)
                    {
                        textAlignment = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
                    }
                    TextRenderer.DrawText(graphics, (string)this.FormattedValue, this.DataGridView.Font, buttonArea, SystemColors.GrayText, textAlignment);
                }
            }
            else
            {
                //SCM-2201対応
                //有効のセルは白色にする
                SolidBrush backBrush = new SolidBrush(Color.White);
                // An enabled cell gets a white fill before the base paints the text and any other
                // requested parts.
                graphics.FillRectangle(backBrush, cellBounds);
                backBrush.Dispose();
                
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState,
                    value, formattedValue, errorText, cellStyle,
                    advancedBorderStyle, paintParts);
            }
        }
        #endregion
    }
}
