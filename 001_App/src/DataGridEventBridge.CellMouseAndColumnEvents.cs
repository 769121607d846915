using System;
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class DataGridEventBridge : UserControl, ISupportInitialize
{
    /// <summary>
    ///     Detaches a handler from the event raised when the user double-clicks a cell.
    /// </summary>
    public void RemoveCellMouseDoubleClickListener(DataGridViewCellMouseEventHandler handler) =>
        grid.CellMouseDoubleClick -= handler;

    /// <summary>
    ///     Attaches a handler to the event raised when a mouse button is pressed over a cell.
    /// </summary>
    public void AddCellMouseDownListener(DataGridViewCellMouseEventHandler handler) =>
        grid.CellMouseDown += handler;

    /// <summary>
    ///     Detaches a handler from the event raised when a mouse button is pressed over a cell.
    /// </summary>
    public void RemoveCellMouseDownListener(DataGridViewCellMouseEventHandler handler) =>
        grid.CellMouseDown -= handler;

    /// <summary>
    ///     Attaches a handler to the event raised when the mouse pointer enters a cell.
    /// </summary>
    public void AddCellMouseEnterListener(DataGridViewCellEventHandler handler) =>
        grid.CellMouseEnter += handler;

    /// <summary>
    ///     Detaches a handler from the event raised when the mouse pointer enters a cell.
    /// </summary>
    public void RemoveCellMouseEnterListener(DataGridViewCellEventHandler handler) =>
        grid.CellMouseEnter -= handler;

    /// <summary>
    ///     Attaches a handler to the event raised when the mouse pointer leaves a cell.
    /// </summary>
    public void AddCellMouseLeaveListener(DataGridViewCellEventHandler handler) =>
        grid.CellMouseLeave += handler;

    /// <summary>
    ///     Detaches a handler from the event raised when the mouse pointer leaves a cell.
    /// </summary>
    public void RemoveCellMouseLeaveListener(DataGridViewCellEventHandler handler) =>
        grid.CellMouseLeave -= handler;

    /// <summary>
    ///     Attaches a handler to the event raised when the mouse pointer moves over a cell.
    /// </summary>
    public void AddCellMouseMoveListener(DataGridViewCellMouseEventHandler handler) =>
        grid.CellMouseMove += handler;

    /// <summary>
    ///     Detaches a handler from the event raised when the mouse pointer moves over a cell.
    /// </summary>
    public void RemoveCellMouseMoveListener(DataGridViewCellMouseEventHandler handler) =>
        grid.CellMouseMove -= handler;

    /// <summary>
    ///     Attaches a handler to the event raised when a mouse button is released over a cell.
    /// </summary>
    public void AddCellMouseUpListener(DataGridViewCellMouseEventHandler handler) =>
        grid.CellMouseUp += handler;

    /// <summary>
    ///     Detaches a handler from the event raised when a mouse button is released over a cell.
    /// </summary>
    public void RemoveCellMouseUpListener(DataGridViewCellMouseEventHandler handler) =>
        grid.CellMouseUp -= handler;

    /// <summary>
    ///     Attaches a handler to the event raised when a cell must be repainted.
    /// </summary>
    public void AddCellPaintingListener(DataGridViewCellPaintingEventHandler handler) =>
        grid.CellPainting += handler;

    /// <summary>
    ///     Detaches a handler from the event raised when a cell must be repainted.
    /// </summary>
    public void RemoveCellPaintingListener(DataGridViewCellPaintingEventHandler handler) =>
        grid.CellPainting -= handler;

    /// <summary>
    ///     Attaches a handler to the event raised when an edited cell value is parsed.
    /// </summary>
    public void AddCellParsingListener(DataGridViewCellParsingEventHandler handler) =>
        grid.CellParsing += handler;

    /// <summary>
    ///     Detaches a handler from the event raised when an edited cell value is parsed.
    /// </summary>
    public void RemoveCellParsingListener(DataGridViewCellParsingEventHandler handler) =>
        grid.CellParsing -= handler;

    /// <summary>
    ///     Attaches a handler to the event raised when the state of a cell changes.
    /// </summary>
    public void AddCellStateChangedListener(DataGridViewCellStateChangedEventHandler handler) =>
        grid.CellStateChanged += handler;

    /// <summary>
    ///     Detaches a handler from the event raised when the state of a cell changes.
    /// </summary>
    public void RemoveCellStateChangedListener(DataGridViewCellStateChangedEventHandler handler) =>
        grid.CellStateChanged -= handler;

    /// <summary>
    ///     Attaches a handler to the event raised when a cell's style property changes.
    /// </summary>
    public void AddCellStyleChangedListener(DataGridViewCellEventHandler handler) =>
        grid.CellStyleChanged += handler;

    /// <summary>
    ///     Detaches a handler from the event raised when a cell's style property changes.
    /// </summary>
    public void RemoveCellStyleChangedListener(DataGridViewCellEventHandler handler) =>
        grid.CellStyleChanged -= handler;

    /// <summary>
    ///     Attaches a handler to the event raised when a cell style's content changes.
    /// </summary>
    public void AddCellStyleContentChangedListener(DataGridViewCellStyleContentChangedEventHandler handler) =>
        grid.CellStyleContentChanged += handler;

    /// <summary>
    ///     Detaches a handler from the event raised when a cell style's content changes.
    /// </summary>
    public void RemoveCellStyleContentChangedListener(DataGridViewCellStyleContentChangedEventHandler handler) =>
        grid.CellStyleContentChanged -= handler;

    /// <summary>
    ///     Attaches a handler to the event raised when a cell's ToolTipText property changes.
    /// </summary>
    public void AddCellToolTipTextChangedListener(DataGridViewCellEventHandler handler) =>
        grid.CellToolTipTextChanged += handler;

    /// <summary>
    ///     Detaches a handler from the event raised when a cell's ToolTipText property changes.
    /// </summary>
    public void RemoveCellToolTipTextChangedListener(DataGridViewCellEventHandler handler) =>
        grid.CellToolTipTextChanged -= handler;

    /// <summary>
    ///     Attaches a handler to the event raised when the ToolTip text for a cell is needed.
    /// </summary>
    public void AddCellToolTipTextNeededListener(DataGridViewCellToolTipTextNeededEventHandler handler) =>
        grid.CellToolTipTextNeeded += handler;

    /// <summary>
    ///     Detaches a handler from the event raised when the ToolTip text for a cell is needed.
    /// </summary>
    public void RemoveCellToolTipTextNeededListener(DataGridViewCellToolTipTextNeededEventHandler handler) =>
        grid.CellToolTipTextNeeded -= handler;

    /// <summary>
    ///     Attaches a handler to the event raised after a cell has been validated.
    /// </summary>
    public void AddCellValidatedListener(DataGridViewCellEventHandler handler) =>
        grid.CellValidated += handler;

    /// <summary>
    ///     Detaches a handler from the event raised after a cell has been validated.
    /// </summary>
    public void RemoveCellValidatedListener(DataGridViewCellEventHandler handler) =>
        grid.CellValidated -= handler;

    /// <summary>
    ///     Attaches a handler to the event raised when a cell is being validated.
    /// </summary>
    public void AddCellValidatingListener(DataGridViewCellValidatingEventHandler handler) =>
        grid.CellValidating += handler;

    /// <summary>
    ///     Detaches a handler from the event raised when a cell is being validated.
    /// </summary>
    public void RemoveCellValidatingListener(DataGridViewCellValidatingEventHandler handler) =>
        grid.CellValidating -= handler;

    /// <summary>
    ///     Attaches a handler to the event raised when the value of a cell changes.
    /// </summary>
    public void AddCellValueChangedListener(DataGridViewCellEventHandler handler) =>
        grid.CellValueChanged += handler;

    /// <summary>
    ///     Detaches a handler from the event raised when the value of a cell changes.
    /// </summary>
    public void RemoveCellValueChangedListener(DataGridViewCellEventHandler handler) =>
        grid.CellValueChanged -= handler;

    /// <summary>
    ///     Attaches a handler to the event raised when a cell value is needed in virtual mode.
    /// </summary>
    public void AddCellValueNeededListener(DataGridViewCellValueEventHandler handler) =>
        grid.CellValueNeeded += handler;

    /// <summary>
    ///     Detaches a handler from the event raised when a cell value is needed in virtual mode.
    /// </summary>
    public void RemoveCellValueNeededListener(DataGridViewCellValueEventHandler handler) =>
        grid.CellValueNeeded -= handler;

    /// <summary>
    ///     Attaches a handler to the event raised when a new cell value has been entered by the user.
    /// </summary>
    public void AddCellValuePushedListener(DataGridViewCellValueEventHandler handler) =>
        grid.CellValuePushed += handler;

    /// <summary>
    ///     Detaches a handler from the event raised when a new cell value has been entered by the user.
    /// </summary>
    public void RemoveCellValuePushedListener(DataGridViewCellValueEventHandler handler) =>
        grid.CellValuePushed -= handler;

    /// <summary>
    ///     Attaches a handler to the event raised when a column is added to the grid.
    /// </summary>
    public void AddColumnAddedListener(DataGridViewColumnEventHandler handler) =>
        grid.ColumnAdded += handler;

    /// <summary>
    ///     Detaches a handler from the event raised when a column is added to the grid.
    /// </summary>
    public void RemoveColumnAddedListener(DataGridViewColumnEventHandler handler) =>
        grid.ColumnAdded -= handler;

    /// <summary>
    ///     Attaches a handler to the event raised when a column's ContextMenuStrip property changes.
    /// </summary>
    public void AddColumnContextMenuStripChangedListener(DataGridViewColumnEventHandler handler) =>
        grid.ColumnContextMenuStripChanged += handler;

    /// <summary>
    ///     Detaches a handler from the event raised when a column's ContextMenuStrip property changes.
    /// </summary>
    public void RemoveColumnContextMenuStripChangedListener(DataGridViewColumnEventHandler handler) =>
        grid.ColumnContextMenuStripChanged -= handler;

    /// <summary>
    ///     Attaches a handler to the event raised when the DataPropertyName property for a column changes.
    /// </summary>
    public void AddColumnDataPropertyNameChangedListener(DataGridViewColumnEventHandler handler) =>
        grid.ColumnDataPropertyNameChanged += handler;

    /// <summary>
    ///     Detaches a handler from the event raised when the DataPropertyName property for a column changes.
    /// </summary>
    public void RemoveColumnDataPropertyNameChangedListener(DataGridViewColumnEventHandler handler) =>
        grid.ColumnDataPropertyNameChanged -= handler;

    /// <summary>
    ///     Attaches a handler to the event raised when a column's DefaultCellStyle property changes.
    /// </summary>
    public void AddColumnDefaultCellStyleChangedListener(DataGridViewColumnEventHandler handler) =>
        grid.ColumnDefaultCellStyleChanged += handler;

    /// <summary>
    ///     Detaches a handler from the event raised when a column's DefaultCellStyle property changes.
    /// </summary>
    public void RemoveColumnDefaultCellStyleChangedListener(DataGridViewColumnEventHandler handler) =>
        grid.ColumnDefaultCellStyleChanged -= handler;

    /// <summary>
    ///     Attaches a handler to the event raised when the display order of the columns changes.
    /// </summary>
    public void AddColumnDisplayIndexChangedListener(DataGridViewColumnEventHandler handler) =>
        grid.ColumnDisplayIndexChanged += handler;

    /// <summary>
    ///     Detaches a handler from the event raised when the display order of the columns changes.
    /// </summary>
    public void RemoveColumnDisplayIndexChangedListener(DataGridViewColumnEventHandler handler) =>
        grid.ColumnDisplayIndexChanged -= handler;

    /// <summary>
    ///     Attaches a handler to the event raised when the user double-clicks a column divider.
    /// </summary>
    public void AddColumnDividerDoubleClickListener(DataGridViewColumnDividerDoubleClickEventHandler handler) =>
        grid.ColumnDividerDoubleClick += handler;

    /// <summary>
    ///     Detaches a handler from the event raised when the user double-clicks a column divider.
    /// </summary>
    public void RemoveColumnDividerDoubleClickListener(DataGridViewColumnDividerDoubleClickEventHandler handler) =>
        grid.ColumnDividerDoubleClick -= handler;

    /// <summary>
    ///     Attaches a handler to the event raised when a column's DividerWidth property changes.
    /// </summary>
    public void AddColumnDividerWidthChangedListener(DataGridViewColumnEventHandler handler) =>
        grid.ColumnDividerWidthChanged += handler;

    /// <summary>
    ///     Detaches a handler from the event raised when a column's DividerWidth property changes.
    /// </summary>
    public void RemoveColumnDividerWidthChangedListener(DataGridViewColumnEventHandler handler) =>
        grid.ColumnDividerWidthChanged -= handler;

    /// <summary>
    ///     Attaches a handler to the event raised when the HeaderCell property of a column changes.
    /// </summary>
    public void AddColumnHeaderCellChangedListener(DataGridViewColumnEventHandler handler) =>
        grid.ColumnHeaderCellChanged += handler;

    /// <summary>
    ///     Detaches a handler from the event raised when the HeaderCell property of a column changes.
    /// </summary>
    public void RemoveColumnHeaderCellChangedListener(DataGridViewColumnEventHandler handler) =>
        grid.ColumnHeaderCellChanged -= handler;

    /// <summary>
    ///     Attaches a handler to the event raised when a column header is clicked.
    /// </summary>
    public void AddColumnHeaderMouseClickListener(DataGridViewCellMouseEventHandler handler) =>
        grid.ColumnHeaderMouseClick += handler;

    /// <summary>
    ///     Detaches a handler from the event raised when a column header is clicked.
    /// </summary>
    public void RemoveColumnHeaderMouseClickListener(DataGridViewCellMouseEventHandler handler) =>
        grid.ColumnHeaderMouseClick -= handler;

    /// <summary>
    ///     Attaches a handler to the event raised when a column header is double-clicked.
    /// </summary>
    public void AddColumnHeaderMouseDoubleClickListener(DataGridViewCellMouseEventHandler handler) =>
        grid.ColumnHeaderMouseDoubleClick += handler;

    /// <summary>
    ///     Detaches a handler from the event raised when a column header is double-clicked.
    /// </summary>
    public void RemoveColumnHeaderMouseDoubleClickListener(DataGridViewCellMouseEventHandler handler) =>
        grid.ColumnHeaderMouseDoubleClick -= handler;

    /// <summary>
    ///     Attaches a handler to the event raised when the ColumnHeadersBorderStyle property changes.
    /// </summary>
    public void AddColumnHeadersBorderStyleChangedListener(EventHandler handler) =>
        grid.ColumnHeadersBorderStyleChanged += handler;
}
