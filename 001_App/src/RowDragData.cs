/*
 * The data a DataGridEventBridge drags when its selected rows are moved: it only marks the drag as
 * a row move; the rows themselves are the grid's selection.
 */
public sealed class RowDragData
{
}
