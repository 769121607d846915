/*
 * The button cell of a TemplateButtonColumn, drawn flat by itself (Mono's grid draws every button
 * cell in the system look, whatever the column's FlatStyle): the cell's (selection) background and
 * border, then a frame and the button's text in the cell's colours. While the column's
 * ColumnTextEnabled is false the frame and text take the theme's disabled-text colour.
 */
using System.Drawing;
using System.Windows.Forms;

public sealed class TemplateButtonCell : DataGridViewButtonCell
{
	protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
	{
		bool selected = (elementState & DataGridViewElementStates.Selected) != 0;
		using (SolidBrush brush = new SolidBrush(selected ? cellStyle.SelectionBackColor : cellStyle.BackColor))
		{
			graphics.FillRectangle(brush, cellBounds);
		}
		base.PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
		TemplateButtonColumn column = base.OwningColumn as TemplateButtonColumn;
		Color fore = selected ? cellStyle.SelectionForeColor : cellStyle.ForeColor;
		if (column != null && !column.ColumnTextEnabled)
		{
			fore = ThemeManager.GetCurrent().GetPalette().GetDisabledTextColor();
		}
		Rectangle button = new Rectangle(cellBounds.X + 2, cellBounds.Y + 2, cellBounds.Width - 5, cellBounds.Height - 5);
		using (Pen pen = new Pen(fore))
		{
			graphics.DrawRectangle(pen, button);
		}
		TextRenderer.DrawText(graphics, formattedValue as string, cellStyle.Font, button, fore, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
	}
}
