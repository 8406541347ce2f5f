/*
 * A grid combo box cell that can be shown disabled and locked. Each Paint copies !Enabled into
 * ReadOnly, so a change to Enabled takes effect for editing once the cell is next painted. When
 * the cell is disabled, Paint fills it with the control color and draws the border and the
 * formatted text in gray, with no drop-down button; when it is enabled, Paint lays down a white
 * fill and then hands over to the base painter. Clone carries Enabled over to cells made from the
 * column template.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.AHC
{
    /// <summary>
    /// 有効可能機能付きコンボボックスセル
    /// </summary>
    public class EnabledComboBoxCell : DataGridViewComboBoxCell
    {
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
        public EnabledComboBoxCell()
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
            // Enabled is copied explicitly so that a disabled template also gives disabled cloned
            // cells.
            EnabledComboBoxCell cell = (EnabledComboBoxCell)base.Clone();
            cell.Enabled = this.Enabled;
            return cell;
        }

        /// <summary>
        /// 指定値を無効にするコンボボックスセルの描画
        /// </summary>
        protected override void Paint(System.Drawing.Graphics graphics, System.Drawing.Rectangle clipBounds,
            System.Drawing.Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState,
            object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle,
            DataGridViewPaintParts paintParts)
        {
            // ReadOnly follows Enabled only from this point, so until its first paint the cell
            // keeps whatever ReadOnly it had.
            this.ReadOnly = !this.Enabled;       // 読み書き禁止       
            if (this.Enabled == false)
            {
                if ((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
                {
                    // セルの塗りつぶし
                    SolidBrush backBrush = new SolidBrush(SystemColors.Control);
                    // The background uses the fixed control color, not cellStyle.BackColor as the
                    // button cell does.
                    graphics.FillRectangle(backBrush, cellBounds);
                    backBrush.Dispose();
                }
                if ((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border)
                {
                    // セルの境界線の描画
                    this.PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
                }
                
                Rectangle buttonArea = cellBounds;
                // Only the left and top widths move the origin; the right and bottom widths, which
                // BorderWidths puts in Width and Height, shrink the size.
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
                    // Only MiddleCenter centers the text horizontally; any other alignment,
                    // MiddleRight for example, is drawn left-aligned and vertically centered.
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
                // The white fill comes first, and then the base painter draws the enabled cell
                // over it using the given paint parts.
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
