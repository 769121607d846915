/*
 * The button cell of a TemplateButtonColumn. While the column's ColumnTextEnabled is false the
 * button is drawn disabled: the cell's background and border as usual, then a frame and the
 * button's text in the theme's disabled-text colour.
 */
using System.Drawing;
using System.Windows.Forms;

public sealed class TemplateButtonCell : DataGridViewButtonCell
{
	protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
	{
		TemplateButtonColumn column = base.OwningColumn as TemplateButtonColumn;
		if (column == null || column.ColumnTextEnabled)
		{
			base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
			return;
		}
		base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts & ~(DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ContentForeground));
		Color disabled = ThemeManager.GetTheme().GetListColors().X();
		Rectangle button = new Rectangle(cellBounds.X + 2, cellBounds.Y + 2, cellBounds.Width - 5, cellBounds.Height - 5);
		using (Pen pen = new Pen(disabled))
		{
			graphics.DrawRectangle(pen, button);
		}
		TextRenderer.DrawText(graphics, formattedValue as string, cellStyle.Font, button, disabled, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
	}
}
