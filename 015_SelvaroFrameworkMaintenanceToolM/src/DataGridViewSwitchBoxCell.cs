using System.Drawing;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// Grid cell drawn as a slide switch: the knob sits on the right when SwitchValue is on and
    /// on the left when it is off. The cell only shows the value; the grid's owner toggles it.
    /// </summary>
    public class DataGridViewSwitchBoxCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// スイッチの状態（true:ON）
        /// </summary>
        public bool SwitchValue { get; set; }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, string.Empty, errorText,
                cellStyle, advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);
            int height = cellBounds.Height / 2;
            Rectangle box = new Rectangle(cellBounds.X + (cellBounds.Width - height * 2) / 2, cellBounds.Y + height / 2, height * 2, height);
            graphics.FillRectangle(Brushes.White, box);
            graphics.DrawRectangle(Pens.Black, box);
            graphics.FillRectangle(Brushes.DimGray, SwitchValue ? box.X + height : box.X, box.Y, height, height);
        }
    }
}
