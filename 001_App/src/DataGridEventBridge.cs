/*
 * Wraps a DataGridView in a user control that turns off the grid's own scroll bars and places two
 * themed scroll bar controls beside it. Positions flow both ways: bar changes set the grid's first
 * row or pixel offset, and grid scrolls copy those offsets back into the bars. LayoutControls runs
 * again on every resize to decide which bars show and how big their ranges are. Row drag and drop
 * shares the dropRowIndex field across the hover, paint and drop handlers. Ctrl+V spreads
 * tab-separated text out from the selection's top-left cell, and cell formatting goes through a
 * host hook before a contrast selection fore color is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

public sealed partial class DataGridEventBridge : UserControl, ISupportInitialize
{
	public DataGridEventBridge()
	{
		// Child controls are created first because the style, event and layout setup below all
		// work on them.
		this.grid = new DataGridView();
		this.verticalScroll = new ScrollBarControl
		{
			Orientation = ScrollOrientation.Vertical
		};
		this.horizontalScroll = new ScrollBarControl
		{
			Orientation = ScrollOrientation.Horizontal
		};
		// Both bars may appear; LayoutControls still shows each one only when the content
		// overflows.
		this.scrollBarMode = ScrollBars.Both;
		// -1 means no drop indicator is drawn.
		this.dropRowIndex = -1;
		this.editingEnabled = true;
		this.rowDragEnabled = true;
		base.Name = "DataGridView";
		this.ControlBackColor = ThemeManager.GetCurrent().GetPalette().GetControlBackColor();
		this.grid.Name = "DataGridView";
		this.grid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
		this.grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		this.grid.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
		this.grid.RowHeadersVisible = false;
		this.grid.AllowUserToResizeRows = false;
		this.grid.BorderStyle = BorderStyle.None;
		this.grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		// The grid draws no scroll bars of its own, so all scrolling goes through verticalScroll
		// and horizontalScroll.
		this.grid.ScrollBars = ScrollBars.None;
		this.grid.EnableHeadersVisualStyles = false;
		this.grid.AllowDrop = true;
		// DoubleBuffered is not public on DataGridView, so it is switched on through reflection to
		// cut flicker while cells and the drop line repaint.
		DataGridEventBridge.doubleBufferProperty.SetValue(this.grid, true, null);
		this.grid.BackgroundColor = ThemeManager.GetCurrent().GetPalette().GetBackgroundColor();
		this.grid.BackColor = this.grid.BackgroundColor;
		this.grid.GridColor = ThemeManager.GetCurrent().GetPalette().GetGridLineColor();
		this.grid.DefaultCellStyle = DataGridEventBridge.defaultCellStyle;
		this.grid.AlternatingRowsDefaultCellStyle = DataGridEventBridge.alternatingCellStyle;
		this.grid.ColumnHeadersDefaultCellStyle = DataGridEventBridge.headerCellStyle;
		this.grid.RowHeadersDefaultCellStyle = DataGridEventBridge.headerCellStyle;
		this.grid.CellFormatting += new DataGridViewCellFormattingEventHandler(this.FormatCellValue);
		this.grid.CellValueChanged += new DataGridViewCellEventHandler(this.CommitBoundItem);
		this.grid.MouseWheel += new MouseEventHandler(this.ScrollVerticalByWheel);
		this.grid.KeyDown += new KeyEventHandler(this.PasteClipboardText);
		this.grid.MouseMove += new MouseEventHandler(this.BeginRowDrag);
		this.grid.DragEnter += new DragEventHandler(this.AllowDragEffect);
		this.grid.DragOver += new DragEventHandler(this.UpdateDropIndicator);
		this.grid.DragLeave += new EventHandler(this.ClearDropIndicator);
		this.grid.DragDrop += new DragEventHandler(this.DropRows);
		this.grid.Paint += new PaintEventHandler(this.PaintDropIndicator);
		this.grid.GotFocus += new EventHandler(this.ApplyFocusedCellStyles);
		this.grid.LostFocus += new EventHandler(this.ApplyUnfocusedCellStyles);
		this.grid.MouseDown += new MouseEventHandler(this.ShowContextMenu);
		this.grid.RowsAdded += new DataGridViewRowsAddedEventHandler(this.HandleRowsAdded);
		this.grid.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.HandleRowsRemoved);
		this.grid.ColumnStateChanged += new DataGridViewColumnStateChangedEventHandler(this.HandleColumnStateChanged);
		this.grid.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.HandleColumnWidthChanged);
		this.grid.ColumnAdded += new DataGridViewColumnEventHandler(this.HandleColumnAdded);
		this.grid.ColumnRemoved += new DataGridViewColumnEventHandler(this.HandleColumnRemoved);
		this.grid.Click += new EventHandler(this.HandleGridClick);
		this.grid.DoubleClick += new EventHandler(this.HandleGridDoubleClick);
		this.grid.Scroll += new ScrollEventHandler(this.SyncScrollOffsets);
		this.verticalScroll.BackColor = ThemeManager.GetCurrent().GetPalette().GetHeaderColor();
		this.verticalScroll.Minimum = 0;
		// Both bars start with an empty range; LayoutControls sets Maximum and LargeChange once
		// rows and columns exist.
		this.verticalScroll.Maximum = 0;
		this.verticalScroll.AddValueChanged(new EventHandler<ScrollPositionEventArgs>(this.VerticalScrollChanged));
		this.horizontalScroll.BackColor = ThemeManager.GetCurrent().GetPalette().GetHeaderColor();
		this.horizontalScroll.Minimum = 0;
		this.horizontalScroll.Maximum = 0;
		this.horizontalScroll.AddValueChanged(new EventHandler<ScrollPositionEventArgs>(this.HorizontalScrollChanged));
		this.grid.CellPainting += new DataGridViewCellPaintingEventHandler(this.PaintColumnHeader);
		// Multicast handlers run in the order they were added, so this runs after FormatCellValue
		// and picks the selection fore color from the back color the host hook left in place.
		this.grid.CellFormatting += new DataGridViewCellFormattingEventHandler(this.ApplySelectionForeColor);
		// initializing is still false here, so the first layout runs before the children are
		// added.
		this.LayoutControls();
		base.Controls.Add(this.grid);
		base.Controls.Add(this.verticalScroll);
		base.Controls.Add(this.horizontalScroll);
		ThemeManager.AddThemeChangedHandler(new ThemeManager.ThemeChangedHandler(this.ApplyTheme));
	}

	/// <summary>
	/// active picks the active or inactive selection color, alternating picks the background color
	/// over the row color, and header takes the header color over both. For example, (true, true,
	/// true) gives header-colored cells with the active selection color.
	/// </summary>
	private static DataGridViewCellStyle CreateCellStyle(bool active, bool alternating, bool header)
	{
		return new DataGridViewCellStyle
		{
			BackColor = (header ? ThemeManager.GetCurrent().GetPalette().GetHeaderColor() : (alternating ? ThemeManager.GetCurrent().GetPalette().GetBackgroundColor() : ThemeManager.GetCurrent().GetPalette().GetRowColor())),
			ForeColor = ThemeManager.GetCurrent().GetPalette().GetTextColor(),
			SelectionBackColor = (active ? ThemeManager.GetCurrent().GetPalette().GetActiveSelectionColor() : ThemeManager.GetCurrent().GetPalette().GetInactiveSelectionColor()),
			SelectionForeColor = ThemeManager.GetCurrent().GetPalette().GetTextColor(),
			// Mono's grid does not fill a style's missing font from its own, as .NET's does.
			Font = Control.DefaultFont
		};
	}

	private int GetScrollBarWidth()
	{
		return ThemeManager.GetCurrent().GetPalette().GetScrollBarSize();
	}

	/// <summary>
	/// Sets the selection text color from the selection back color on every format pass, so the
	/// text stays readable whatever back color is in use.
	/// </summary>
	private void ApplySelectionForeColor(object sender, DataGridViewCellFormattingEventArgs e)
	{
		e.CellStyle.SelectionForeColor = ContrastColors.GetContrastColor(e.CellStyle.SelectionBackColor);
	}

	/// <summary>
	/// Custom-paints only column header cells (RowIndex -1, ColumnIndex above -1); every other cell
	/// keeps default painting. The header text uses the contrast color when its column holds the
	/// current cell, and column 0 counts as current when there is no current cell. The sorted
	/// column also gets an arrow drawn at its right edge, chosen by SortOrder. Handled = true stops
	/// the grid from painting the header over this.
	/// </summary>
	private void PaintColumnHeader(object sender, DataGridViewCellPaintingEventArgs e)
	{
		DataGridView dataGridView = (DataGridView)sender;
		if (e.RowIndex == -1)
		{
			if (e.ColumnIndex > -1)
			{
				SolidBrush solidBrush = new SolidBrush(this.GridBackColor);
				try
				{
					e.PaintBackground(e.CellBounds, false);
					Color color = (e.ColumnIndex == ((dataGridView.CurrentCell != null) ? dataGridView.CurrentCell.ColumnIndex : 0)) ? ContrastColors.GetContrastColor(e.CellStyle.SelectionBackColor) : e.CellStyle.ForeColor;
					TextRenderer.DrawText(e.Graphics, string.Format("{0}", e.FormattedValue), e.CellStyle.Font, e.CellBounds, color, TextFormatFlags.VerticalCenter);
					if (dataGridView.SortedColumn?.Index == e.ColumnIndex)
					{
						string text = (dataGridView.SortOrder == SortOrder.Ascending) ? "▼" : "▲";
						TextRenderer.DrawText(e.Graphics, text, e.CellStyle.Font, e.CellBounds, color, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
					}
					e.Handled = true;
				}
				finally
				{
					solidBrush.Dispose();
				}
			}
		}
	}

	/// <summary>
	/// point arrives in screen coordinates and is converted to this control's client coordinates
	/// before the hit test. On a row hit, the selection is reduced to that row, its hit cell
	/// becomes current, and the grid takes focus; otherwise nothing changes and false is returned.
	/// </summary>
	public bool SelectRowAtPoint(Point point)
	{
		point = base.PointToClient(point);
		DataGridView.HitTestInfo hitTestInfo = this.HitTest(point.X, point.Y);
		if (hitTestInfo != null)
		{
			if (hitTestInfo.RowIndex != -1)
			{
				this.grid.ClearSelection();
				this.grid.Rows[hitTestInfo.RowIndex].Selected = true;
				this.grid.CurrentCell = this.grid.Rows[hitTestInfo.RowIndex].Cells[hitTestInfo.ColumnIndex];
				this.grid.Select();
				return true;
			}
		}
		return false;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			ThemeManager.RemoveThemeChangedHandler(new ThemeManager.ThemeChangedHandler(this.ApplyTheme));
			this.grid?.Dispose();
			this.horizontalScroll?.Dispose();
			this.verticalScroll?.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Writing an item that raises no property notifications back to its own index makes a list
	/// such as BindingList&lt;T&gt; raise an item-changed notification, so bound views see the cell
	/// edit. Items that implement INotifyPropertyChanged are left alone. Rows below 0 are ignored.
	/// </summary>
	private void CommitBoundItem(object sender, DataGridViewCellEventArgs e)
	{
		IBindingList bindingList = this.DataSource as IBindingList;
		if (bindingList != null && e.RowIndex >= 0)
		{
			object obj = bindingList[e.RowIndex];
			if (!(obj is INotifyPropertyChanged))
			{
				bindingList[e.RowIndex] = obj;
			}
		}
	}

	private void ScrollVerticalByWheel(object sender, MouseEventArgs e)
	{
		// Only the sign of Delta counts: passes -1 when Delta is 0 or more and 1 otherwise,
		// whatever the wheel distance.
		this.verticalScroll.ScrollBy((e.Delta >= 0) ? (-1) : 1);
	}

	/// <summary>
	/// Runs only for Ctrl+V with EditingEnabled set and with text on the clipboard. Paste starts at
	/// the smallest visible-column position and smallest row index among the selected cells. For
	/// example, with start row 3 and column position 1, "a\tb\nc" writes a and b into row 3 and c
	/// into row 4, all starting at position 1.
	/// </summary>
	private void PasteClipboardText(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.V && e.Modifiers == Keys.Control && this.EditingEnabled)
		{
			// Mono's grid has already put the current cell in edit mode for this key and pasted
			// into its editor, which would later overwrite the cell; that edit is dropped.
			this.grid.CancelEdit();
			string text = Clipboard.GetDataObject()?.GetData(DataFormats.UnicodeText) as string;
			if (text != null)
			{
				List<DataGridViewColumn> visibleColumns = (from x in this.Columns.Cast<DataGridViewColumn>()
												where x.Visible
												select x).OrderBy((DataGridViewColumn x) => x.DisplayIndex).ToList<DataGridViewColumn>();
				// Both values stay at int.MaxValue when nothing is selected, and that case skips
				// the paste.
				int firstColumn = int.MaxValue;
				int firstRow = int.MaxValue;
				foreach (DataGridViewCell dataGridViewCell in this.GetSelectedCells())
				{
					firstColumn = Math.Min(firstColumn, visibleColumns.IndexOf(dataGridViewCell.OwningColumn));
					firstRow = Math.Min(firstRow, dataGridViewCell.RowIndex);
				}
				if (firstColumn != int.MaxValue && firstRow != int.MaxValue)
				{
					string[] lineBreaks = new string[]
					{
						"\r\n",
						"\n"
					};
					string[] separators = new string[]
					{
						"\t"
					};
					// Empty lines are dropped, but empty tab fields are kept below so later values
					// stay in their columns.
					string[] lines = text.Split(lineBreaks, StringSplitOptions.RemoveEmptyEntries);
					for (int i = 0; i < lines.GetLength(0); i++)
					{
						// Lines past the last row and fields past the last visible column are
						// discarded, not added.
						if (firstRow + i >= this.GetRows().Count)
						{
							break;
						}
						DataGridViewRow row = this.GetRows()[firstRow + i];
						string[] fields = lines[i].Split(separators, StringSplitOptions.None);
						for (int j = 0; j < fields.GetLength(0); j++)
						{
							if (firstColumn + j >= visibleColumns.Count)
							{
								break;
							}
							DataGridViewCell cell = row.Cells[visibleColumns[firstColumn + j].Name];
							// Read-only cells and button-column cells are skipped, but they still
							// use up a field, so the following values keep their columns. Written
							// cells are added to the selection.
							if (!(cell.ReadOnly || cell.OwningColumn is DataGridViewButtonColumn))
							{
								cell.Value = fields[j];
								cell.Selected = true;
							}
						}
					}
				}
			}
		}
	}

	private int GetDropRowIndex()
	{
		return this.dropRowIndex;
	}

	/// <summary>
	/// Repaints only when the index really changes, so repeated DragOver events over the same row
	/// do not invalidate the grid each time.
	/// </summary>
	private void SetDropRowIndex(int index)
	{
		if (index != this.GetDropRowIndex())
		{
			this.dropRowIndex = index;
			this.grid.Invalidate();
		}
	}

	/// <summary>
	/// Returns the y position of the line above row rowIndex. An index at or past Rows.Count is
	/// clamped to the last row, and that row's Bottom is used instead, so with 5 rows an index of 5
	/// gives the line under row 4.
	/// </summary>
	private int GetRowBoundary(int rowIndex)
	{
		Rectangle rectangle = this.GetCellDisplayRectangle(0, Math.Max(0, Math.Min(this.GetRows().Count - 1, rowIndex)), false);
		int result;
		if (rowIndex >= this.GetRows().Count)
		{
			result = rectangle.Bottom;
		}
		else
		{
			result = rectangle.Y;
		}
		return result;
	}

	private void BeginRowDrag(object sender, MouseEventArgs e)
	{
		// A drag starts only with the left button, no modifier keys, no cell in edit mode and
		// RowDragEnabled true, and only over a cell or row header that is already selected.
		// Clicking an unselected row therefore selects it before any drag can begin.
		if (this.RowDragEnabled && !this.IsCurrentCellEditing() && e.Button == MouseButtons.Left && ModifierKeys == Keys.None)
		{
			DataGridView.HitTestInfo hitTestInfo = this.HitTest(e.Location);
			DataGridViewHitTestType type = hitTestInfo.Type;
			if (type == DataGridViewHitTestType.Cell || type == DataGridViewHitTestType.RowHeader)
			{
				if (this.GetRows()[hitTestInfo.RowIndex].Cells[hitTestInfo.ColumnIndex].Selected)
				{
					base.DoDragDrop(new RowDragData(), DragDropEffects.Move);
				}
			}
		}
	}

	private void AllowDragEffect(object sender, DragEventArgs e)
	{
		// Any data is accepted on enter; UpdateDropIndicator and DropRows decide whether it is a
		// row drag.
		e.Effect = DragDropEffects.All;
	}

	/// <summary>
	/// Maps the pointer to a drop index: the hovered row, Rows.Count over empty space below the
	/// rows, or -1 for headers and for data that isn't RowDragData.
	/// </summary>
	private void UpdateDropIndicator(object sender, DragEventArgs e)
	{
		if (e.Data.GetData(typeof(RowDragData)) == null)
		{
			this.SetDropRowIndex(-1);
		}
		else
		{
			Point point = base.PointToClient(new Point(e.X, e.Y));
			DataGridView.HitTestInfo hitTestInfo = this.HitTest(point);
			DataGridViewHitTestType type = hitTestInfo.Type;
			if (type == DataGridViewHitTestType.Cell || type == DataGridViewHitTestType.RowHeader)
			{
				this.SetDropRowIndex(hitTestInfo.RowIndex);
			}
			else if (type == DataGridViewHitTestType.None)
			{
				this.SetDropRowIndex(this.GetRows().Count);
			}
			else
			{
				this.SetDropRowIndex(-1);
			}
		}
	}

	private void ClearDropIndicator(object sender, EventArgs e)
	{
		this.SetDropRowIndex(-1);
	}

	/// <summary>
	/// Does nothing unless the data is RowDragData and a drop index is set. Unselected rows are
	/// split into two groups by the filter's two predicates, and each group's items are taken from
	/// the list. The first group is then put back at the front in its old order, and the second is
	/// appended at the end.
	/// </summary>
	private void DropRows(object sender, DragEventArgs e)
	{
		DropRowFilter filter = new DropRowFilter();
		filter.Owner = this;
		if (!(e.Data.GetData(typeof(RowDragData)) is RowDragData) || this.GetDropRowIndex() < 0)
		{
			return;
		}
		filter.Rows = this.GetRowsList();
		object[] before = (from x in this.GetRows().Cast<DataGridViewRow>()
						  where filter.IsBeforeDropRow(x)
						  select x).Except(this.GetSelectedRows().Cast<DataGridViewRow>()).Select((DataGridViewRow x) => filter.GetRowItem(x)).ToArray<object>();
		object[] after = (from x in this.GetRows().Cast<DataGridViewRow>()
						   where filter.IsAtOrAfterDropRow(x)
						   select x).Except(this.GetSelectedRows().Cast<DataGridViewRow>()).Select((DataGridViewRow x) => filter.GetRowItemValue(x)).ToArray<object>();
		foreach (object item in before)
		{
			filter.Rows.Remove(item);
		}
		foreach (object item2 in after)
		{
			filter.Rows.Remove(item2);
		}
		for (int j = 0; j < before.GetLength(0); j++)
		{
			filter.Rows.Insert(j, before[j]);
		}
		for (int k = 0; k < after.GetLength(0); k++)
		{
			filter.Rows.Add(after[k]);
		}
		this.SetDropRowIndex(-1);
	}

	private void PaintDropIndicator(object sender, PaintEventArgs e)
	{
		this.OnPaint(e);
		// Valid indices run from 0 to Rows.Count inclusive, where Rows.Count means below the last
		// row.
		if (this.GetDropRowIndex() >= 0 && this.GetDropRowIndex() <= this.GetRows().Count)
		{
			int boundary = this.GetRowBoundary(this.GetDropRowIndex());
			// Draws a 2-pixel hatched band centred on the row boundary, 3 pixels in from each side
			// of the control.
			e.Graphics.FillRectangle(DataGridEventBridge.dropIndicatorBrush, 3, boundary - 1, base.Width - 6, 2);
		}
	}

	protected override void OnSizeChanged(EventArgs e)
	{
		base.OnSizeChanged(e);
		this.LayoutControls();
	}

	/// <summary>
	/// Builds fresh styles on each focus change so the current theme colors are read. This one uses
	/// the inactive selection color while the grid has no focus.
	/// </summary>
	private void ApplyUnfocusedCellStyles(object sender, EventArgs e)
	{
		this.grid.DefaultCellStyle = DataGridEventBridge.CreateCellStyle(false, false, false);
		this.grid.AlternatingRowsDefaultCellStyle = DataGridEventBridge.CreateCellStyle(false, true, false);
	}

	/// <summary>
	/// Uses the active selection color while the grid has focus.
	/// </summary>
	private void ApplyFocusedCellStyles(object sender, EventArgs e)
	{
		this.grid.DefaultCellStyle = DataGridEventBridge.CreateCellStyle(true, false, false);
		this.grid.AlternatingRowsDefaultCellStyle = DataGridEventBridge.CreateCellStyle(true, true, false);
	}

	private void ShowContextMenu(object sender, MouseEventArgs e)
	{
		if (this.GetCurrentRow() != null && this.ContextMenuStrip != null && e.Button == MouseButtons.Right)
		{
			// The menu opens at the cursor's screen position, and only for a right click when
			// there is a current row.
			this.ContextMenuStrip.Show(Cursor.Position);
		}
	}

	private void HorizontalScrollChanged(object sender, ScrollPositionEventArgs e)
	{
		// Clamps the bar position to the range 0 to total column width minus one. For example,
		// with width 800 and position 900, the offset becomes 799.
		this.grid.HorizontalScrollingOffset = Math.Max(0, Math.Min(Math.Max(this.GetTotalColumnWidth() - 1, 0), e.GetPosition()));
		this.ScrollMonoGrid(false);
	}

	private void VerticalScrollChanged(object sender, ScrollPositionEventArgs e)
	{
		// With no rows there is no valid first-row index to assign, so the call returns early.
		if (this.grid.Rows.Count != 0)
		{
			this.grid.FirstDisplayedScrollingRowIndex = Math.Max(0, Math.Min(Math.Max(this.grid.Rows.Count - 1, 0), e.GetPosition()));
			this.ScrollMonoGrid(true);
		}
	}

	/// <summary>
	/// Copies the grid's own scrolling, such as from keyboard navigation, back into the bars,
	/// writing only a value that differs.
	/// </summary>
	private void SyncScrollOffsets(object sender, ScrollEventArgs e)
	{
		if (this.horizontalScroll.Value != this.grid.HorizontalScrollingOffset)
		{
			this.horizontalScroll.Value = this.grid.HorizontalScrollingOffset;
		}
		if (this.verticalScroll.Value != this.grid.FirstDisplayedScrollingRowIndex)
		{
			this.verticalScroll.Value = this.grid.FirstDisplayedScrollingRowIndex;
		}
	}

	/// <summary>
	/// firstRow is the first scrolling row and height is the height available. Counts only rows that
	/// fit completely after the header height is taken off. Visible frozen rows are counted first,
	/// then visible rows from index firstRow on. For example, with height = 100, a 20-pixel header
	/// and 22-pixel rows, the remaining space goes 80, 58, 36, 14, then -8, so the result is 3.
	/// </summary>
	public int GetVisibleRowCount(int firstRow, int height)
	{
		int space = height - this.grid.ColumnHeadersHeight;
		int result;
		if (space <= 0)
		{
			result = 0;
		}
		else
		{
			int count = 0;
			foreach (object obj in this.grid.Rows)
			{
				DataGridViewRow dataGridViewRow = (DataGridViewRow)obj;
				if ((dataGridViewRow.State & DataGridViewElementStates.Visible) == DataGridViewElementStates.Visible)
				{
					if ((dataGridViewRow.State & DataGridViewElementStates.Frozen) != DataGridViewElementStates.Frozen)
					{
						break;
					}
					space -= dataGridViewRow.Height;
					if (space <= 0)
					{
						return count;
					}
					count++;
				}
			}
			foreach (DataGridViewRow dataGridViewRow2 in this.grid.Rows.Cast<DataGridViewRow>().Skip(firstRow))
			{
				if ((dataGridViewRow2.State & DataGridViewElementStates.Visible) == DataGridViewElementStates.Visible)
				{
					space -= dataGridViewRow2.Height;
					if (space <= 0)
					{
						return count;
					}
					count++;
				}
			}
			result = count;
		}
		return result;
	}

	private void LayoutControls()
	{
		// While initializing, layout is skipped; layoutRunning stops re-entry from events that
		// fire while bounds are being set.
		if (!this.initializing)
		{
			if (!this.layoutRunning)
			{
				try
				{
					this.layoutRunning = true;
					// The pass runs twice; the second pass reads grid values such as
					// ColumnHeadersHeight and FirstDisplayedScrollingRowIndex again after the
					// first pass has set the grid's bounds.
					for (int i = 0; i < 2; i++)
					{
						int neededRows = this.grid.Rows.Count + 1;
						Size size = base.ClientSize;
						// The grid sits 1 pixel in from each edge; the bars take the bottom and
						// right strips inside that border.
						Rectangle gridBounds = new Rectangle(1, 1, size.Width - 2, size.Height - 2);
						Rectangle horizontalBounds = new Rectangle(1, size.Height - this.GetScrollBarWidth() - 1, size.Width - 2, this.GetScrollBarWidth());
						Rectangle verticalBounds = new Rectangle(size.Width - this.GetScrollBarWidth() - 1, 1, this.GetScrollBarWidth(), size.Height - 2);
						int visibleRows = this.GetVisibleRowCount(this.grid.FirstDisplayedScrollingRowIndex, size.Height - this.GetScrollBarWidth());
						// The vertical bar shows when fewer rows fit than Rows.Count + 1. For
						// example, with 50 rows and 10 visible, LargeChange is 11 and Maximum is
						// 51.
						bool showVertical = (this.scrollBarMode & ScrollBars.Vertical) == ScrollBars.Vertical && visibleRows < neededRows;
						if (showVertical)
						{
							this.verticalScroll.LargeChange = visibleRows + 1;
							this.verticalScroll.Maximum = Math.Max(visibleRows + 2, neededRows);
							gridBounds.Width -= this.GetScrollBarWidth();
							horizontalBounds.Width -= this.GetScrollBarWidth();
						}
						int columnsWidth = this.GetTotalColumnWidth();
						int innerWidth = size.Width - 2;
						// The horizontal bar shows when the total column width is more than the
						// inner width. For example, with an inner width of 400 and columns
						// totalling 650, LargeChange is 400 and Maximum is 650.
						bool showHorizontal = (this.scrollBarMode & ScrollBars.Horizontal) == ScrollBars.Horizontal && innerWidth < columnsWidth;
						if (showHorizontal)
						{
							this.horizontalScroll.LargeChange = innerWidth;
							this.horizontalScroll.Maximum = Math.Max(innerWidth + 1, columnsWidth);
							gridBounds.Height -= this.GetScrollBarWidth();
							verticalBounds.Height -= this.GetScrollBarWidth();
						}
						this.grid.Bounds = gridBounds;
						if (showVertical)
						{
							this.verticalScroll.Bounds = verticalBounds;
						}
						this.verticalScroll.SetScrollVisible(showVertical);
						if (showHorizontal)
						{
							this.horizontalScroll.Bounds = horizontalBounds;
						}
						this.horizontalScroll.SetScrollVisible(showHorizontal);
					}
				}
				finally
				{
					this.layoutRunning = false;
				}
			}
		}
	}

	private void FormatCellValue(object sender, DataGridViewCellFormattingEventArgs e)
	{
		// With no host hook set, the grid's default formatting is left unchanged.
		if (this.formattingHandler != null)
		{
			if (e.RowIndex >= 0 && e.RowIndex < this.GetRows().Count)
			{
				if (e.ColumnIndex >= 0 && e.ColumnIndex < this.Columns.Count)
				{
					DataGridViewRow row;
					DataGridViewColumn column;
					// If looking up the row, column or bound item throws, formatting is skipped
					// for that cell rather than passing the error up.
					try
					{
						row = this.GetRows()[e.RowIndex];
						column = this.Columns[e.ColumnIndex];
						object dataBoundItem = row.DataBoundItem;
					}
					catch
					{
						return;
					}
					CustomCellFormatEventArgs hookArgs = new CustomCellFormatEventArgs(e.ColumnIndex, e.RowIndex, e.Value, e.DesiredType, e.CellStyle, column, row);
					this.formattingHandler?.Invoke(sender, hookArgs);
					// The hook's results replace the grid's formatting values, and
					// FormattingApplied tells the grid whether to skip its own conversion.
					e.CellStyle = hookArgs.CellStyle;
					e.Value = hookArgs.Value;
					e.FormattingApplied = hookArgs.FormattingApplied;
				}
			}
		}
	}

	private readonly DataGridView grid;

	private readonly ScrollBarControl verticalScroll;

	private readonly ScrollBarControl horizontalScroll;

	/// <summary>
	/// While true, LayoutControls does nothing.
	/// </summary>
	private bool initializing;

	private ScrollBars scrollBarMode;

	/// <summary>
	/// -1 for none, 0 to Rows.Count - 1 for above that row, and Rows.Count for below the last row.
	/// </summary>
	private int dropRowIndex;

	private ContextMenuStrip cellContextMenu;

	/// <summary>
	/// The static styles read the theme once, when the type is first used; the focus handlers build
	/// new ones later.
	/// </summary>
	private static readonly DataGridViewCellStyle defaultCellStyle = DataGridEventBridge.CreateCellStyle(false, false, false);

	private static readonly DataGridViewCellStyle alternatingCellStyle = DataGridEventBridge.CreateCellStyle(false, true, false);

	private static readonly DataGridViewCellStyle selectedCellStyle = DataGridEventBridge.CreateCellStyle(true, false, false);

	private static readonly DataGridViewCellStyle selectedAlternatingCellStyle = DataGridEventBridge.CreateCellStyle(true, true, false);

	private static readonly DataGridViewCellStyle headerCellStyle = DataGridEventBridge.CreateCellStyle(true, true, true);

	private static readonly System.Reflection.PropertyInfo doubleBufferProperty = typeof(DataGridView).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

	private static readonly Brush dropIndicatorBrush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent50, Color.Transparent, Color.LightGray);

	/// <summary>
	/// Guards LayoutControls against re-entry.
	/// </summary>
	private bool layoutRunning;

	/// <summary>
	/// The host hook that FormatCellValue calls for each data cell.
	/// </summary>
	private CellFormatHandler formattingHandler;

	private bool editingEnabled;

	private bool rowDragEnabled;
}
