/*
 * A grid button cell that can be shown disabled: when Enabled is false, Paint draws the
 * background, border, a disabled-style push button and gray text itself instead of calling the
 * base painter. Enabled starts true and is carried over by Clone, which the grid uses to make
 * cells from a column's template. Here Enabled only changes how the cell is painted; the cell does
 * not block clicks itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.AHC
{
    /// <summary>
    /// 有効可能機能付きボタンセルカラム
    /// </summary>
    public class EnabledButtonCell : DataGridViewButtonCell
    {
        /// <summary>
        /// The field defaults to false, but the constructor sets Enabled to true, so a new cell
        /// starts enabled.
        /// </summary>
        private bool m_enabled = false;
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
        #endregion

        #region Constractor

        /// <summary>
        /// SCM-2201対応
        /// コンストラクタ
        /// </summary>
        public EnabledButtonCell()
        {
            this.Enabled = true; //初期値はEnableTrueにしておく
        }
        #endregion
        #region "カスタム描画"

        /// <summary>
        /// クローン
        /// </summary>
        public override object Clone()
        {
            // The base clone does not know this field, so Enabled is copied by hand; without this
            // line the clone would keep the true set by its constructor.
            EnabledButtonCell cell = (EnabledButtonCell)base.Clone();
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
            // elementState is not consulted on this path, so a selected disabled cell looks the
            // same as an unselected one.
            if (this.Enabled == false)
            {
                if ((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
                {
                    // セルの塗りつぶし
                    SolidBrush backBrush = new SolidBrush(cellStyle.BackColor);
                    graphics.FillRectangle(backBrush, cellBounds);
                    backBrush.Dispose();
                }

                if ((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border)
                {
                    // セルの境界線の描画
                    this.PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
                }

                // ボタンセルの描画

                Rectangle buttonArea = cellBounds;
                // BorderWidths returns the left and top widths in X and Y and the right and bottom
                // widths in Width and Height, so only the right and bottom widths are taken off
                // the size. Example: a 100x24 cell with left 0, top 0, right 1 and bottom 1 gives
                // a 99x23 button area at the same origin.
                Rectangle buttonAdjustment = this.BorderWidths(advancedBorderStyle);
                buttonArea.X += buttonAdjustment.X;
                buttonArea.Y += buttonAdjustment.Y;
                buttonArea.Height -= buttonAdjustment.Height;
                buttonArea.Width -= buttonAdjustment.Width;

                //SCM-2201 対応
                ButtonRenderer.DrawButton(graphics, buttonArea, System.Windows.Forms.VisualStyles.PushButtonState.Disabled);

                //SCM-2201 対応 ボタンセルに描画する文字列を変更
                if (this.FormattedValue is String)
                {
                    // Nothing is written when the formatted value is not a string, such as null,
                    // so the disabled cell then shows an empty disabled button.
                    TextRenderer.DrawText(graphics, (string)this.FormattedValue, this.DataGridView.Font, buttonArea, SystemColors.GrayText);
                }
            }
            else
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState,
                            value, formattedValue, errorText, cellStyle,
                            advancedBorderStyle, paintParts);
            }
        }
        #endregion
    }
}
