/*
 * Exposes events of the wrapped grid so other code can subscribe and unsubscribe without reaching
 * the grid itself. Each Add/Remove pair forwards its delegate to the matching grid event with +=
 * or -=, so handlers run on the grid's own schedule and receive the grid's own event arguments,
 * with this control passing nothing in between. The only shared state is the grid field, which
 * must be set before any of these methods is called, or the call throws. Callers own their
 * delegates and must pass the same instance to Remove that they passed to Add.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class DataGridEventBridge : UserControl, ISupportInitialize
{
	/// <summary>
	/// A null handler is accepted, and adding or removing null changes nothing. Adding the same
	/// delegate twice subscribes it twice: it then runs twice per double-click, and one Remove call
	/// leaves one subscription in place.
	/// </summary>
	public void AddRowDividerDoubleClickHandler(DataGridViewRowDividerDoubleClickEventHandler? handler)
	{
		grid.RowDividerDoubleClick += handler;
	}

	/// <summary>
	/// Removing takes off the most recent matching subscription and does nothing if the delegate
	/// was never added. A new lambda never matches an earlier one, so callers should keep the
	/// delegate they added in a variable.
	/// </summary>
	public void RemoveRowDividerDoubleClickHandler(DataGridViewRowDividerDoubleClickEventHandler? handler)
	{
		grid.RowDividerDoubleClick -= handler;
	}

	public void AddRowDividerHeightChangedHandler(DataGridViewRowEventHandler? handler)
	{
		grid.RowDividerHeightChanged += handler;
	}

	public void RemoveRowDividerHeightChangedHandler(DataGridViewRowEventHandler? handler)
	{
		grid.RowDividerHeightChanged -= handler;
	}

	public void AddRowEnterHandler(DataGridViewCellEventHandler? handler)
	{
		grid.RowEnter += handler;
	}

	public void RemoveRowEnterHandler(DataGridViewCellEventHandler? handler)
	{
		grid.RowEnter -= handler;
	}

	public void AddRowErrorTextChangedHandler(DataGridViewRowEventHandler? handler)
	{
		grid.RowErrorTextChanged += handler;
	}

	public void RemoveRowErrorTextChangedHandler(DataGridViewRowEventHandler? handler)
	{
		grid.RowErrorTextChanged -= handler;
	}

	/// <summary>
	/// Handlers supply the row's error text by setting ErrorText on the event arguments. The grid
	/// raises this only when it is data-bound or in virtual mode.
	/// </summary>
	public void AddRowErrorTextNeededHandler(DataGridViewRowErrorTextNeededEventHandler? handler)
	{
		grid.RowErrorTextNeeded += handler;
	}

	public void RemoveRowErrorTextNeededHandler(DataGridViewRowErrorTextNeededEventHandler? handler)
	{
		grid.RowErrorTextNeeded -= handler;
	}

	public void AddRowHeaderCellChangedHandler(DataGridViewRowEventHandler? handler)
	{
		grid.RowHeaderCellChanged += handler;
	}

	public void RemoveRowHeaderCellChangedHandler(DataGridViewRowEventHandler? handler)
	{
		grid.RowHeaderCellChanged -= handler;
	}

	public void AddRowHeaderMouseClickHandler(DataGridViewCellMouseEventHandler? handler)
	{
		grid.RowHeaderMouseClick += handler;
	}

	public void RemoveRowHeaderMouseClickHandler(DataGridViewCellMouseEventHandler? handler)
	{
		grid.RowHeaderMouseClick -= handler;
	}

	public void AddRowHeaderMouseDoubleClickHandler(DataGridViewCellMouseEventHandler? handler)
	{
		grid.RowHeaderMouseDoubleClick += handler;
	}

	public void RemoveRowHeaderMouseDoubleClickHandler(DataGridViewCellMouseEventHandler? handler)
	{
		grid.RowHeaderMouseDoubleClick -= handler;
	}

	public void AddRowHeadersBorderStyleChangedHandler(EventHandler? handler)
	{
		grid.RowHeadersBorderStyleChanged += handler;
	}

	public void RemoveRowHeadersBorderStyleChangedHandler(EventHandler? handler)
	{
		grid.RowHeadersBorderStyleChanged -= handler;
	}

	public void AddRowHeadersWidthChangedHandler(EventHandler? handler)
	{
		grid.RowHeadersWidthChanged += handler;
	}

	public void RemoveRowHeadersWidthChangedHandler(EventHandler? handler)
	{
		grid.RowHeadersWidthChanged -= handler;
	}

	public void AddRowHeadersWidthSizeModeChangedHandler(DataGridViewAutoSizeModeEventHandler? handler)
	{
		grid.RowHeadersWidthSizeModeChanged += handler;
	}

	public void RemoveRowHeadersWidthSizeModeChangedHandler(DataGridViewAutoSizeModeEventHandler? handler)
	{
		grid.RowHeadersWidthSizeModeChanged -= handler;
	}

	public void AddRowHeightChangedHandler(DataGridViewRowEventHandler? handler)
	{
		grid.RowHeightChanged += handler;
	}

	public void RemoveRowHeightChangedHandler(DataGridViewRowEventHandler? handler)
	{
		grid.RowHeightChanged -= handler;
	}

	/// <summary>
	/// In virtual or data-bound mode the grid asks handlers for a row's height and minimum height
	/// through the event arguments, instead of reading them from stored row state.
	/// </summary>
	public void AddRowHeightInfoNeededHandler(DataGridViewRowHeightInfoNeededEventHandler? handler)
	{
		grid.RowHeightInfoNeeded += handler;
	}

	public void RemoveRowHeightInfoNeededHandler(DataGridViewRowHeightInfoNeededEventHandler? handler)
	{
		grid.RowHeightInfoNeeded -= handler;
	}

	/// <summary>
	/// This is the counterpart of the height-needed event: when the user resizes a row in those
	/// modes, handlers receive the new values so they can store them.
	/// </summary>
	public void AddRowHeightInfoPushedHandler(DataGridViewRowHeightInfoPushedEventHandler? handler)
	{
		grid.RowHeightInfoPushed += handler;
	}

	public void RemoveRowHeightInfoPushedHandler(DataGridViewRowHeightInfoPushedEventHandler? handler)
	{
		grid.RowHeightInfoPushed -= handler;
	}

	public void AddRowLeaveHandler(DataGridViewCellEventHandler? handler)
	{
		grid.RowLeave += handler;
	}

	public void RemoveRowLeaveHandler(DataGridViewCellEventHandler? handler)
	{
		grid.RowLeave -= handler;
	}

	public void AddRowMinimumHeightChangedHandler(DataGridViewRowEventHandler? handler)
	{
		grid.RowMinimumHeightChanged += handler;
	}

	public void RemoveRowMinimumHeightChangedHandler(DataGridViewRowEventHandler? handler)
	{
		grid.RowMinimumHeightChanged -= handler;
	}

	public void AddRowPostPaintHandler(DataGridViewRowPostPaintEventHandler? handler)
	{
		grid.RowPostPaint += handler;
	}

	public void RemoveRowPostPaintHandler(DataGridViewRowPostPaintEventHandler? handler)
	{
		grid.RowPostPaint -= handler;
	}

	/// <summary>
	/// Handlers may change PaintParts on the event arguments to stop the grid from drawing parts of
	/// the row. The post-paint event then draws on top of what the grid has painted.
	/// </summary>
	public void AddRowPrePaintHandler(DataGridViewRowPrePaintEventHandler? handler)
	{
		grid.RowPrePaint += handler;
	}

	public void RemoveRowPrePaintHandler(DataGridViewRowPrePaintEventHandler? handler)
	{
		grid.RowPrePaint -= handler;
	}

	/// <summary>
	/// The event arguments give a start index and a count, so adding three rows at index 5 reports
	/// RowIndex 5 and RowCount 3, not one event per row.
	/// </summary>
	public void AddRowsAddedHandler(DataGridViewRowsAddedEventHandler? handler)
	{
		grid.RowsAdded += handler;
	}

	public void RemoveRowsAddedHandler(DataGridViewRowsAddedEventHandler? handler)
	{
		grid.RowsAdded -= handler;
	}

	public void AddRowsDefaultCellStyleChangedHandler(EventHandler? handler)
	{
		grid.RowsDefaultCellStyleChanged += handler;
	}

	public void RemoveRowsDefaultCellStyleChangedHandler(EventHandler? handler)
	{
		grid.RowsDefaultCellStyleChanged -= handler;
	}

	public void AddRowsRemovedHandler(DataGridViewRowsRemovedEventHandler? handler)
	{
		grid.RowsRemoved += handler;
	}

	public void RemoveRowsRemovedHandler(DataGridViewRowsRemovedEventHandler? handler)
	{
		grid.RowsRemoved -= handler;
	}

	public void AddRowStateChangedHandler(DataGridViewRowStateChangedEventHandler? handler)
	{
		grid.RowStateChanged += handler;
	}

	public void RemoveRowStateChangedHandler(DataGridViewRowStateChangedEventHandler? handler)
	{
		grid.RowStateChanged -= handler;
	}

	public void AddRowUnsharedHandler(DataGridViewRowEventHandler? handler)
	{
		grid.RowUnshared += handler;
	}

	public void RemoveRowUnsharedHandler(DataGridViewRowEventHandler? handler)
	{
		grid.RowUnshared -= handler;
	}

	public void AddRowValidatedHandler(DataGridViewCellEventHandler? handler)
	{
		grid.RowValidated += handler;
	}

	public void RemoveRowValidatedHandler(DataGridViewCellEventHandler? handler)
	{
		grid.RowValidated -= handler;
	}

	/// <summary>
	/// Setting Cancel on the event arguments keeps focus on the row being left, and the validated
	/// event then does not follow.
	/// </summary>
	public void AddRowValidatingHandler(DataGridViewCellCancelEventHandler? handler)
	{
		grid.RowValidating += handler;
	}

	public void RemoveRowValidatingHandler(DataGridViewCellCancelEventHandler? handler)
	{
		grid.RowValidating -= handler;
	}

	/// <summary>
	/// The same handler receives both horizontal and vertical scrolling, so it should check
	/// ScrollOrientation on the event arguments.
	/// </summary>
	public void AddScrollHandler(ScrollEventHandler? handler)
	{
		grid.Scroll += handler;
	}

	public void RemoveScrollHandler(ScrollEventHandler? handler)
	{
		grid.Scroll -= handler;
	}

	public void AddSelectionChangedHandler(EventHandler? handler)
	{
		grid.SelectionChanged += handler;
	}

	public void RemoveSelectionChangedHandler(EventHandler? handler)
	{
		grid.SelectionChanged -= handler;
	}

	/// <summary>
	/// A handler decides the order by setting SortResult to a negative, zero or positive value and
	/// Handled to true. If Handled stays false, the grid compares the cells itself. The grid does
	/// not raise this event when it is data-bound or in virtual mode.
	/// </summary>
	public void AddSortCompareHandler(DataGridViewSortCompareEventHandler? handler)
	{
		grid.SortCompare += handler;
	}

	public void RemoveSortCompareHandler(DataGridViewSortCompareEventHandler? handler)
	{
		grid.SortCompare -= handler;
	}

	/// <summary>
	/// This runs after a sort has finished. The earlier advice holds: subscribing one handler twice
	/// and removing it once still leaves it called once per sort.
	/// </summary>
	public void AddSortedHandler(EventHandler? handler)
	{
		grid.Sorted += handler;
	}

	public void RemoveSortedHandler(EventHandler? handler)
	{
		grid.Sorted -= handler;
	}
}
