/*
 * Re-reads the current theme into the bridge after a theme change: the colours the constructor
 * set, fresh cell styles (active selection colour while the grid has focus, as the focus handlers
 * choose) and the bars' colour, then repaints.
 */
public sealed partial class DataGridEventBridge
{
	private void ApplyTheme()
	{
		this.ControlBackColor = ThemeManager.GetTheme().GetListColors().GetControlBackColor();
		this.grid.BackgroundColor = ThemeManager.GetTheme().GetListColors().GetBackgroundColor();
		this.grid.BackColor = this.grid.BackgroundColor;
		this.grid.GridColor = ThemeManager.GetTheme().GetListColors().GetGridLineColor();
		bool focused = this.grid.Focused;
		this.grid.DefaultCellStyle = DataGridEventBridge.CreateCellStyle(focused, false, false);
		this.grid.AlternatingRowsDefaultCellStyle = DataGridEventBridge.CreateCellStyle(focused, true, false);
		this.grid.ColumnHeadersDefaultCellStyle = DataGridEventBridge.CreateCellStyle(true, true, true);
		this.grid.RowHeadersDefaultCellStyle = this.grid.ColumnHeadersDefaultCellStyle;
		this.verticalScroll.BackColor = ThemeManager.GetTheme().GetListColors().GetHeaderColor();
		this.horizontalScroll.BackColor = ThemeManager.GetTheme().GetListColors().GetHeaderColor();
		base.Invalidate(true);
	}
}
