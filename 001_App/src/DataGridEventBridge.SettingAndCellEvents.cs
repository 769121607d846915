/*
 * Lets outside screens subscribe to the embedded grid's events through paired Add and Remove
 * methods. Each method passes the delegate straight to the matching event on the grid field with
 * += or -=. No state is kept here, so the grid's own event list is the only record of who is
 * subscribed, and a Remove call must pass the same delegate instance that was added. The grid
 * field must be assigned before any of these methods runs, since every one dereferences it.
 * Because handlers are attached to the grid itself, they receive the grid, not this control, as
 * sender.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.VisualStyles;

public sealed partial class DataGridEventBridge : UserControl, ISupportInitialize
{
    /// <summary>
    /// Adding the same delegate twice makes it run twice per event, and each Remove call detaches
    /// one copy. Passing a null handler leaves the subscription list unchanged.
    /// </summary>
    public void AddAllowUserToDeleteRowsChanged(EventHandler handler)
    {
        grid.AllowUserToDeleteRowsChanged += handler;
    }

    /// <summary>
    /// Removing a delegate that was never added does nothing and throws nothing. A screen that
    /// never calls this stays reachable through its handler for as long as the grid lives.
    /// </summary>
    public void RemoveAllowUserToDeleteRowsChanged(EventHandler handler)
    {
        grid.AllowUserToDeleteRowsChanged -= handler;
    }

    public void AddAllowUserToOrderColumnsChanged(EventHandler handler)
    {
        grid.AllowUserToOrderColumnsChanged += handler;
    }

    public void RemoveAllowUserToOrderColumnsChanged(EventHandler handler)
    {
        grid.AllowUserToOrderColumnsChanged -= handler;
    }

    public void AddAllowUserToResizeColumnsChanged(EventHandler handler)
    {
        grid.AllowUserToResizeColumnsChanged += handler;
    }

    public void RemoveAllowUserToResizeColumnsChanged(EventHandler handler)
    {
        grid.AllowUserToResizeColumnsChanged -= handler;
    }

    public void AddAllowUserToResizeRowsChanged(EventHandler handler)
    {
        grid.AllowUserToResizeRowsChanged += handler;
    }

    public void RemoveAllowUserToResizeRowsChanged(EventHandler handler)
    {
        grid.AllowUserToResizeRowsChanged -= handler;
    }

    public void AddAutoGenerateColumnsChanged(EventHandler handler)
    {
        grid.AutoGenerateColumnsChanged += handler;
    }

    public void RemoveAutoGenerateColumnsChanged(EventHandler handler)
    {
        grid.AutoGenerateColumnsChanged -= handler;
    }

    /// <summary>
    /// Reports a sizing change on a single column: the event args name that column and its previous
    /// mode, unlike the grid-wide event in the next pair.
    /// </summary>
    public void AddAutoSizeColumnModeChanged(DataGridViewAutoSizeColumnModeEventHandler handler)
    {
        grid.AutoSizeColumnModeChanged += handler;
    }

    public void RemoveAutoSizeColumnModeChanged(DataGridViewAutoSizeColumnModeEventHandler handler)
    {
        grid.AutoSizeColumnModeChanged -= handler;
    }

    /// <summary>
    /// Grid-wide counterpart of the per-column event above; its args carry an array of the columns'
    /// previous modes rather than a single column.
    /// </summary>
    public void AddAutoSizeColumnsModeChanged(DataGridViewAutoSizeColumnsModeEventHandler handler)
    {
        grid.AutoSizeColumnsModeChanged += handler;
    }

    public void RemoveAutoSizeColumnsModeChanged(DataGridViewAutoSizeColumnsModeEventHandler handler)
    {
        grid.AutoSizeColumnsModeChanged -= handler;
    }

    public void AddAutoSizeRowsModeChanged(DataGridViewAutoSizeModeEventHandler handler)
    {
        grid.AutoSizeRowsModeChanged += handler;
    }

    public void RemoveAutoSizeRowsModeChanged(DataGridViewAutoSizeModeEventHandler handler)
    {
        grid.AutoSizeRowsModeChanged -= handler;
    }

    /// <summary>
    /// Tracks the general control colour, while BackgroundColorChanged in the next pair tracks the
    /// grid's BackgroundColor, which paints the area not covered by cells.
    /// </summary>
    public void AddBackColorChanged(EventHandler handler)
    {
        grid.BackColorChanged += handler;
    }

    public void RemoveBackColorChanged(EventHandler handler)
    {
        grid.BackColorChanged -= handler;
    }

    public void AddBackgroundColorChanged(EventHandler handler)
    {
        grid.BackgroundColorChanged += handler;
    }

    public void RemoveBackgroundColorChanged(EventHandler handler)
    {
        grid.BackgroundColorChanged -= handler;
    }

    public void AddBackgroundImageChanged(EventHandler handler)
    {
        grid.BackgroundImageChanged += handler;
    }

    public void RemoveBackgroundImageChanged(EventHandler handler)
    {
        grid.BackgroundImageChanged -= handler;
    }

    public void AddBackgroundImageLayoutChanged(EventHandler handler)
    {
        grid.BackgroundImageLayoutChanged += handler;
    }

    public void RemoveBackgroundImageLayoutChanged(EventHandler handler)
    {
        grid.BackgroundImageLayoutChanged -= handler;
    }

    public void AddBorderStyleChanged(EventHandler handler)
    {
        grid.BorderStyleChanged += handler;
    }

    public void RemoveBorderStyleChanged(EventHandler handler)
    {
        grid.BorderStyleChanged -= handler;
    }

    /// <summary>
    /// The QuestionEventArgs passed here carries a Response flag that the handler can set for the
    /// grid to read back.
    /// </summary>
    public void AddCancelRowEdit(QuestionEventHandler handler)
    {
        grid.CancelRowEdit += handler;
    }

    public void RemoveCancelRowEdit(QuestionEventHandler handler)
    {
        grid.CancelRowEdit -= handler;
    }

    /// <summary>
    /// Setting e.Cancel to true keeps the cell out of edit mode, so any one subscriber can veto an
    /// edit for all the others.
    /// </summary>
    public void AddCellBeginEdit(DataGridViewCellCancelEventHandler handler)
    {
        grid.CellBeginEdit += handler;
    }

    public void RemoveCellBeginEdit(DataGridViewCellCancelEventHandler handler)
    {
        grid.CellBeginEdit -= handler;
    }

    public void AddCellBorderStyleChanged(EventHandler handler)
    {
        grid.CellBorderStyleChanged += handler;
    }

    public void RemoveCellBorderStyleChanged(EventHandler handler)
    {
        grid.CellBorderStyleChanged -= handler;
    }

    /// <summary>
    /// Also fires for header clicks, where RowIndex or ColumnIndex is -1, so handlers that index
    /// into Rows or Columns must check for that first.
    /// </summary>
    public void AddCellClick(DataGridViewCellEventHandler handler)
    {
        grid.CellClick += handler;
    }

    public void RemoveCellClick(DataGridViewCellEventHandler handler)
    {
        grid.CellClick -= handler;
    }

    public void AddCellContentClick(DataGridViewCellEventHandler handler)
    {
        grid.CellContentClick += handler;
    }

    public void RemoveCellContentClick(DataGridViewCellEventHandler handler)
    {
        grid.CellContentClick -= handler;
    }

    public void AddCellContentDoubleClick(DataGridViewCellEventHandler handler)
    {
        grid.CellContentDoubleClick += handler;
    }

    public void RemoveCellContentDoubleClick(DataGridViewCellEventHandler handler)
    {
        grid.CellContentDoubleClick -= handler;
    }

    public void AddCellContextMenuStripChanged(DataGridViewCellEventHandler handler)
    {
        grid.CellContextMenuStripChanged += handler;
    }

    public void RemoveCellContextMenuStripChanged(DataGridViewCellEventHandler handler)
    {
        grid.CellContextMenuStripChanged -= handler;
    }

    /// <summary>
    /// The grid raises this only when it has a DataSource or VirtualMode is on. The handler
    /// supplies a menu by assigning e.ContextMenuStrip, and leaving it unassigned keeps the cell's
    /// own setting.
    /// </summary>
    public void AddCellContextMenuStripNeeded(DataGridViewCellContextMenuStripNeededEventHandler handler)
    {
        grid.CellContextMenuStripNeeded += handler;
    }

    public void RemoveCellContextMenuStripNeeded(DataGridViewCellContextMenuStripNeededEventHandler handler)
    {
        grid.CellContextMenuStripNeeded -= handler;
    }

    public void AddCellDoubleClick(DataGridViewCellEventHandler handler)
    {
        grid.CellDoubleClick += handler;
    }

    public void RemoveCellDoubleClick(DataGridViewCellEventHandler handler)
    {
        grid.CellDoubleClick -= handler;
    }

    public void AddCellEndEdit(DataGridViewCellEventHandler handler)
    {
        grid.CellEndEdit += handler;
    }

    public void RemoveCellEndEdit(DataGridViewCellEventHandler handler)
    {
        grid.CellEndEdit -= handler;
    }

    public void AddCellEnter(DataGridViewCellEventHandler handler)
    {
        grid.CellEnter += handler;
    }

    public void RemoveCellEnter(DataGridViewCellEventHandler handler)
    {
        grid.CellEnter -= handler;
    }

    public void AddCellErrorTextChanged(DataGridViewCellEventHandler handler)
    {
        grid.CellErrorTextChanged += handler;
    }

    public void RemoveCellErrorTextChanged(DataGridViewCellEventHandler handler)
    {
        grid.CellErrorTextChanged -= handler;
    }

    /// <summary>
    /// Works like the menu request above, with the same DataSource or VirtualMode condition; the
    /// handler returns text by assigning e.ErrorText.
    /// </summary>
    public void AddCellErrorTextNeeded(DataGridViewCellErrorTextNeededEventHandler handler)
    {
        grid.CellErrorTextNeeded += handler;
    }

    public void RemoveCellErrorTextNeeded(DataGridViewCellErrorTextNeededEventHandler handler)
    {
        grid.CellErrorTextNeeded -= handler;
    }

    /// <summary>
    /// Runs every time a cell value is formatted for display, including on each repaint, so
    /// handlers should be cheap. Setting e.FormattingApplied tells the grid that e.Value is already
    /// final.
    /// </summary>
    public void AddCellFormatting(DataGridViewCellFormattingEventHandler handler)
    {
        grid.CellFormatting += handler;
    }

    public void RemoveCellFormatting(DataGridViewCellFormattingEventHandler handler)
    {
        grid.CellFormatting -= handler;
    }

    public void AddCellLeave(DataGridViewCellEventHandler handler)
    {
        grid.CellLeave += handler;
    }

    public void RemoveCellLeave(DataGridViewCellEventHandler handler)
    {
        grid.CellLeave -= handler;
    }

    /// <summary>
    /// Unlike CellClick, the args carry the mouse button and the click position within the cell.
    /// For example, a handler can open a menu only when e.Button is Right.
    /// </summary>
    public void AddCellMouseClick(DataGridViewCellMouseEventHandler handler)
    {
        grid.CellMouseClick += handler;
    }

    public void RemoveCellMouseClick(DataGridViewCellMouseEventHandler handler)
    {
        grid.CellMouseClick -= handler;
    }

    /// <summary>
    /// Relates to CellDoubleClick the way CellMouseClick relates to CellClick, adding the button
    /// and location to the row and column indices.
    /// </summary>
    public void AddCellMouseDoubleClick(DataGridViewCellMouseEventHandler handler)
    {
        grid.CellMouseDoubleClick += handler;
    }
}
