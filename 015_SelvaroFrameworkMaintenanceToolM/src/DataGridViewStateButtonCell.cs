/*
 * Draws a DataGridView button cell that can show a held-down state. The column installs this cell
 * as its template, so the cells of its rows are cloned from it, and Clone carries IsPushed and
 * IsPushing across. While both flags are false, Paint leaves all drawing to the base button cell.
 * Once either flag is set, Paint draws the background, the border, a pressed button, an inset fill
 * while IsPushing, and the cell text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
	/// <summary>
	/// Column containing a State button
	/// </summary>
	public class DataGridViewStateButtonColumn : DataGridViewButtonColumn
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public DataGridViewStateButtonColumn()
		{
			// Template from which the grid creates the cell of every row added to this column, so
			// each one gets the custom Paint.
			CellTemplate = new DataGridViewStateButtonCell();
		}
	}

	/// <summary>
	/// Cell containing a State button
	/// </summary>
	public class DataGridViewStateButtonCell : DataGridViewButtonCell
	{
		/// <summary>
		/// Colour of the fill drawn inside the pressed button while IsPushing is true; nothing
		/// shown here changes it.
		/// </summary>
		private Color pushedColor = Color.Lime;
		private bool pushed = false;
		private bool pushing = false;

		/// <summary>
		/// Pushed
		/// </summary>
		public bool IsPushed
		{
			get
			{
				return pushed;
			}
			set
			{
				pushed = value;
			}
		}
		/// <summary>
		/// Pushing
		/// </summary>
		public bool IsPushing
		{
			get
			{
				return pushing;
			}
			set
			{
				pushing = value;
			}
		}

		/// <summary>
		/// Clone
		/// </summary>
		/// <returns></returns>
		public override object Clone()
		{
			// The cast relies on base.Clone returning a cell of this same type; the two flags are
			// copied by hand so a clone keeps the pressed look.
			DataGridViewStateButtonCell newButtonCell = (DataGridViewStateButtonCell)base.Clone();
			newButtonCell.IsPushed = this.IsPushed;
			newButtonCell.IsPushing = this.IsPushing;
			return newButtonCell;
		}

		/// <summary>
		/// Paint
		/// </summary>
		protected override void Paint(
			Graphics graphics,
			Rectangle clipBounds,
			Rectangle cellBounds,
			int rowIndex,
			DataGridViewElementStates elementState,
			object value,
			object formattedValue,
			string errorText,
			DataGridViewCellStyle cellStyle,
			DataGridViewAdvancedBorderStyle advancedBorderStyle,
			DataGridViewPaintParts paintParts
			)
		{
			// Either flag draws a pressed button; pushing adds the coloured fill on top of it.
			if (pushed || pushing)
			{
				// Each part is drawn only when paintParts asks for it, so a caller requesting a
				// subset gets only that subset.
				if ((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
				{
					using (SolidBrush cellBackground = new SolidBrush(cellStyle.BackColor))
					{
						graphics.FillRectangle(cellBackground, cellBounds);
					}
				}
				if ((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border)
				{
					PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
				}

				Rectangle buttonArea = cellBounds;
				// BorderWidths gives the left, top, right and bottom border widths in X, Y, Width
				// and Height; for a cell at 0,0,100,22 with 1-pixel borders on every side, the
				// button area becomes 1,1,99,21.
				Rectangle buttonAdjustment = this.BorderWidths(advancedBorderStyle);
				buttonArea.X += buttonAdjustment.X;
				buttonArea.Y += buttonAdjustment.Y;
				buttonArea.Height -= buttonAdjustment.Height;
				buttonArea.Width -= buttonAdjustment.Width;

				ButtonRenderer.DrawButton(graphics, buttonArea, System.Windows.Forms.VisualStyles.PushButtonState.Pressed);

				if (IsPushing)
				{
					// X and Y grow by 2 while Width and Height shrink by 2, so only the left and
					// top edges move in: 1,1,99,21 becomes 3,3,97,19, and the right edge stays at
					// 100.
					buttonArea.X += 2;
					buttonArea.Y += 2;
					buttonArea.Height -= 2;
					buttonArea.Width -= 2;
					using (SolidBrush cellBackground = new SolidBrush(pushedColor))
					{
						graphics.FillRectangle(cellBackground, buttonArea);
					}
				}

				// The text goes into buttonArea, so while pushing it lands inside the inset fill
				// rather than the full button.
				if (this.FormattedValue is string)
				{
					TextRenderer.DrawText(graphics, (string)this.FormattedValue,
						this.Style.Font, buttonArea,
						cellStyle.ForeColor);
				}
			}
			else
			{
				// With neither flag set, the cell looks and behaves like a normal DataGridView
				// button.
				base.Paint(graphics, clipBounds, cellBounds, rowIndex,
					elementState, value, formattedValue, errorText,
					cellStyle, advancedBorderStyle, paintParts);
			}
		}
	}
}
