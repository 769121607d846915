/*
 * The host's cell-formatting hook of a DataGridEventBridge: it receives the grid's formatting
 * arguments together with the cell's column and row, and may change CellStyle, Value and
 * FormattingApplied, which the bridge then hands back to the grid.
 */
using System;
using System.Windows.Forms;

public delegate void CellFormatHandler(object sender, CustomCellFormatEventArgs e);

public sealed class CustomCellFormatEventArgs : DataGridViewCellFormattingEventArgs
{
	public CustomCellFormatEventArgs(int columnIndex, int rowIndex, object value, Type desiredType, DataGridViewCellStyle cellStyle, DataGridViewColumn column, DataGridViewRow row)
		: base(columnIndex, rowIndex, value, desiredType, cellStyle)
	{
		Column = column;
		Row = row;
	}

	public DataGridViewColumn Column { get; }

	public DataGridViewRow Row { get; }
}
