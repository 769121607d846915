/*
 * Exposes an inner grid through a panel so the surrounding screen can use it without reaching into
 * it. Most public methods hand their arguments straight to the field grid and return its result
 * unchanged. The Add and Remove pairs attach caller delegates directly to the grid's own events,
 * so those handlers receive the grid's arguments as they are. Private handlers run in the other
 * direction: changes to rows or columns re-run LayoutControls, and clicks on the grid are raised
 * again as this panel's Click and DoubleClick.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed partial class DataGridEventBridge : UserControl, ISupportInitialize
{
    /// <summary>
    /// The delegate is subscribed on grid, not on this panel, so the sender it receives is whatever
    /// object grid raises the event from, not the panel.
    /// </summary>
    public void AddStyleChangedHandler(EventHandler handler)
    {
        grid.StyleChanged += handler;
    }

    /// <summary>
    /// Removing a delegate that was never added leaves the invocation list unchanged. Each Add
    /// should be matched by one Remove, because the same delegate added twice is called twice.
    /// </summary>
    public void RemoveStyleChangedHandler(EventHandler handler)
    {
        grid.StyleChanged -= handler;
    }

    public void AddTextChangedHandler(EventHandler handler)
    {
        grid.TextChanged += handler;
    }

    public void RemoveTextChangedHandler(EventHandler handler)
    {
        grid.TextChanged -= handler;
    }

    /// <summary>
    /// Grid row events are exposed through methods rather than a forwarded event property, which
    /// keeps the subscription on grid itself.
    /// </summary>
    public void AddUserAddedRowHandler(DataGridViewRowEventHandler handler)
    {
        grid.UserAddedRow += handler;
    }

    public void RemoveUserAddedRowHandler(DataGridViewRowEventHandler handler)
    {
        grid.UserAddedRow -= handler;
    }

    public void AddUserDeletedRowHandler(DataGridViewRowEventHandler handler)
    {
        grid.UserDeletedRow += handler;
    }

    public void RemoveUserDeletedRowHandler(DataGridViewRowEventHandler handler)
    {
        grid.UserDeletedRow -= handler;
    }

    /// <summary>
    /// The cancel argument is shared with grid, so a handler that sets Cancel to true affects the
    /// deletion grid is performing.
    /// </summary>
    public void AddUserDeletingRowHandler(DataGridViewRowCancelEventHandler handler)
    {
        grid.UserDeletingRow += handler;
    }

    public void RemoveUserDeletingRowHandler(DataGridViewRowCancelEventHandler handler)
    {
        grid.UserDeletingRow -= handler;
    }

    /// <summary>
    /// The three border-style arguments and both flags reach grid untouched, and its adjusted style
    /// is returned without further change.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public DataGridViewAdvancedBorderStyle AdjustColumnHeaderBorderStyle(
        DataGridViewAdvancedBorderStyle input,
        DataGridViewAdvancedBorderStyle placeholder,
        bool isFirstDisplayedColumn,
        bool isLastVisibleColumn)
    {
        return grid.AdjustColumnHeaderBorderStyle(input, placeholder, isFirstDisplayedColumn, isLastVisibleColumn);
    }

    public bool AreAllCellsSelected(bool includeInvisibleCells)
    {
        return grid.AreAllCellsSelected(includeInvisibleCells);
    }

    public void AutoResizeColumn(int columnIndex)
    {
        grid.AutoResizeColumn(columnIndex);
    }

    /// <summary>
    /// The mode overload lets one resize use a sizing rule other than the column's configured one.
    /// </summary>
    public void AutoResizeColumn(int columnIndex, DataGridViewAutoSizeColumnMode autoSizeColumnMode)
    {
        grid.AutoResizeColumn(columnIndex, autoSizeColumnMode);
    }

    public void AutoResizeColumnHeadersHeight()
    {
        grid.AutoResizeColumnHeadersHeight();
    }

    public void AutoResizeColumnHeadersHeight(int columnIndex)
    {
        grid.AutoResizeColumnHeadersHeight(columnIndex);
    }

    public void AutoResizeColumns()
    {
        grid.AutoResizeColumns();
    }

    public void AutoResizeColumns(DataGridViewAutoSizeColumnsMode autoSizeColumnsMode)
    {
        grid.AutoResizeColumns(autoSizeColumnsMode);
    }

    /// <summary>
    /// Row, column and header resizes all act on grid, so a caller that reads this panel's own size
    /// sees a change only through the layout handlers below.
    /// </summary>
    public void AutoResizeRow(int rowIndex)
    {
        grid.AutoResizeRow(rowIndex);
    }

    public void AutoResizeRow(int rowIndex, DataGridViewAutoSizeRowMode autoSizeRowMode)
    {
        grid.AutoResizeRow(rowIndex, autoSizeRowMode);
    }

    public void AutoResizeRowHeadersWidth(DataGridViewRowHeadersWidthSizeMode rowHeadersWidthSizeMode)
    {
        grid.AutoResizeRowHeadersWidth(rowHeadersWidthSizeMode);
    }

    public void AutoResizeRowHeadersWidth(int rowIndex, DataGridViewRowHeadersWidthSizeMode rowHeadersWidthSizeMode)
    {
        grid.AutoResizeRowHeadersWidth(rowIndex, rowHeadersWidthSizeMode);
    }

    public void AutoResizeRows()
    {
        grid.AutoResizeRows();
    }

    public void AutoResizeRows(DataGridViewAutoSizeRowsMode autoSizeRowsMode)
    {
        grid.AutoResizeRows(autoSizeRowsMode);
    }

    /// <summary>
    /// The bool results of BeginEdit, CancelEdit, CommitEdit, EndEdit and RefreshEdit come from
    /// grid unchanged, so a false there reflects grid's own refusal.
    /// </summary>
    public bool BeginEdit(bool selectAll)
    {
        return grid.BeginEdit(selectAll);
    }

    public bool CancelEdit()
    {
        return grid.CancelEdit();
    }

    public void ClearSelection()
    {
        grid.ClearSelection();
    }

    public bool CommitEdit(DataGridViewDataErrorContexts context)
    {
        return grid.CommitEdit(context);
    }

    public int DisplayedColumnCount(bool includePartialColumns)
    {
        return grid.DisplayedColumnCount(includePartialColumns);
    }

    public int DisplayedRowCount(bool includePartialRow)
    {
        return grid.DisplayedRowCount(includePartialRow);
    }

    public bool EndEdit()
    {
        return grid.EndEdit();
    }

    public bool EndEdit(DataGridViewDataErrorContexts context)
    {
        return grid.EndEdit(context);
    }

    public int GetCellCount(DataGridViewElementStates includeFilter)
    {
        return grid.GetCellCount(includeFilter);
    }

    /// <summary>
    /// Rectangles come back relative to grid. If grid is offset inside the panel, a caller must add
    /// that offset to get panel coordinates.
    /// </summary>
    public Rectangle GetCellDisplayRectangle(int columnIndex, int rowIndex, bool cutOverflow)
    {
        return grid.GetCellDisplayRectangle(columnIndex, rowIndex, cutOverflow);
    }

    public DataObject GetClipboardContent()
    {
        return grid.GetClipboardContent();
    }

    public Rectangle GetColumnDisplayRectangle(int columnIndex, bool cutOverflow)
    {
        return grid.GetColumnDisplayRectangle(columnIndex, cutOverflow);
    }

    public Rectangle GetRowDisplayRectangle(int rowIndex, bool cutOverflow)
    {
        return grid.GetRowDisplayRectangle(rowIndex, cutOverflow);
    }

    /// <summary>
    /// x and y go to grid unchanged, so they are read relative to grid and not to this panel.
    /// </summary>
    public DataGridView.HitTestInfo HitTest(int x, int y)
    {
        return grid.HitTest(x, y);
    }

    /// <summary>
    /// Splits the point into X and Y and uses the same call as the overload above, so both
    /// overloads always give the same answer.
    /// </summary>
    public DataGridView.HitTestInfo HitTest(Point point)
    {
        return grid.HitTest(point.X, point.Y);
    }

    public void InvalidateCell(DataGridViewCell dataGridViewCell)
    {
        grid.InvalidateCell(dataGridViewCell);
    }

    public void InvalidateCell(int columnIndex, int rowIndex)
    {
        grid.InvalidateCell(columnIndex, rowIndex);
    }

    public void InvalidateColumn(int columnIndex)
    {
        grid.InvalidateColumn(columnIndex);
    }

    public void InvalidateRow(int rowIndex)
    {
        grid.InvalidateRow(rowIndex);
    }

    public void NotifyCurrentCellDirty(bool dirty)
    {
        grid.NotifyCurrentCellDirty(dirty);
    }

    public bool RefreshEdit()
    {
        return grid.RefreshEdit();
    }

    /// <summary>
    /// The cast to Control runs the base Control.ResetText on grid. Because this method hides the
    /// inherited member with new, it runs only when called through a reference typed as this panel.
    /// A call made through a plain Control reference resets the panel's own text instead.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public new void ResetText()
    {
        ((Control)grid).ResetText();
    }

    public void SelectAll()
    {
        grid.SelectAll();
    }

    /// <summary>
    /// The comparer receives grid's rows, and ordering follows its results.
    /// </summary>
    public void Sort(IComparer comparer)
    {
        grid.Sort(comparer);
    }

    public void Sort(DataGridViewColumn dataGridViewColumn, ListSortDirection direction)
    {
        grid.Sort(dataGridViewColumn, direction);
    }

    public void UpdateCellErrorText(int columnIndex, int rowIndex)
    {
        grid.UpdateCellErrorText(columnIndex, rowIndex);
    }

    public void UpdateCellValue(int columnIndex, int rowIndex)
    {
        grid.UpdateCellValue(columnIndex, rowIndex);
    }

    public void UpdateRowErrorText(int rowIndex)
    {
        grid.UpdateRowErrorText(rowIndex);
    }

    /// <summary>
    /// Updates the error text for every row in the range rowIndexStart to rowIndexEnd.
    /// </summary>
    public void UpdateRowErrorText(int rowIndexStart, int rowIndexEnd)
    {
        grid.UpdateRowErrorText(rowIndexStart, rowIndexEnd);
    }

    /// <summary>
    /// With updateToEnd true, the rows after rowIndex are refreshed as well, not only that one row.
    /// </summary>
    public void UpdateRowHeightInfo(int rowIndex, bool updateToEnd)
    {
        grid.UpdateRowHeightInfo(rowIndex, updateToEnd);
    }

    /// <summary>
    /// Every change in the row count re-runs LayoutControls, so adding rows one at a time lays the
    /// panel out once per change.
    /// </summary>
    private void HandleRowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
    {
        LayoutControls();
    }

    private void HandleRowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
    {
        LayoutControls();
    }

    /// <summary>
    /// Column state, width, addition and removal changes all re-run the same layout step as row
    /// changes.
    /// </summary>
    private void HandleColumnStateChanged(object sender, DataGridViewColumnStateChangedEventArgs e)
    {
        LayoutControls();
    }

    private void HandleColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
    {
        LayoutControls();
    }

    private void HandleColumnAdded(object sender, DataGridViewColumnEventArgs e)
    {
        LayoutControls();
    }

    private void HandleColumnRemoved(object sender, DataGridViewColumnEventArgs e)
    {
        LayoutControls();
    }

    /// <summary>
    /// Raises the click again from this panel with EventArgs.Empty, so subscribers see the panel as
    /// sender and receive none of the details in the grid's original arguments.
    /// </summary>
    private void HandleGridClick(object sender, EventArgs e)
    {
        OnClick(EventArgs.Empty);
    }

    /// <summary>
    /// Double clicks are relayed the same way, with the original argument details dropped.
    /// </summary>
    private void HandleGridDoubleClick(object sender, EventArgs e)
    {
        OnDoubleClick(EventArgs.Empty);
    }
}
