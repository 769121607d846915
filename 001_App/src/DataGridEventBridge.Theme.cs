/*
 * Re-reads the current theme into the bridge after a theme change: the colours the constructor
 * set, fresh cell styles (active selection colour while the grid has focus, as the focus handlers
 * choose) and the bars' colour, then repaints.
 */
public sealed partial class DataGridEventBridge
{
	private void ApplyTheme()
	{
		this.ControlBackColor = ThemeManager.GetCurrent().GetPalette().GetControlBackColor();
		this.grid.BackgroundColor = ThemeManager.GetCurrent().GetPalette().GetBackgroundColor();
		this.grid.BackColor = this.grid.BackgroundColor;
		this.grid.GridColor = ThemeManager.GetCurrent().GetPalette().GetGridLineColor();
		bool focused = this.grid.Focused;
		this.grid.DefaultCellStyle = DataGridEventBridge.CreateCellStyle(focused, false, false);
		this.grid.AlternatingRowsDefaultCellStyle = DataGridEventBridge.CreateCellStyle(focused, true, false);
		this.grid.ColumnHeadersDefaultCellStyle = DataGridEventBridge.CreateCellStyle(true, true, true);
		this.grid.RowHeadersDefaultCellStyle = this.grid.ColumnHeadersDefaultCellStyle;
		this.verticalScroll.BackColor = ThemeManager.GetCurrent().GetPalette().GetHeaderColor();
		this.horizontalScroll.BackColor = ThemeManager.GetCurrent().GetPalette().GetHeaderColor();
		base.Invalidate(true);
	}
}
