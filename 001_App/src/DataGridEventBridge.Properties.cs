/*
 * Wraps a DataGridView held in the grid field inside a user control. Most settings, cell access
 * and border-style queries are passed straight to that grid, so callers configure it through the
 * wrapper without touching it. A few members act on the wrapper instead: ControlBackColor uses the
 * base control's color, ScrollBarMode and EndInit call LayoutControls, and EditingEnabled and
 * RowDragEnabled use private fields. Cell formatting handlers live in the formattingHandler
 * delegate field, which the add and remove methods update with a compare-and-swap loop so
 * concurrent callers never lose each other's changes. BeginInit and EndInit are meant to be called
 * as a pair around a batch of settings.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// A user control that hosts a <see cref="DataGridView" /> and exposes its settings.
/// </summary>
/// <seealso cref="System.Windows.Forms.UserControl" />
/// <seealso cref="System.ComponentModel.ISupportInitialize" />
public sealed partial class DataGridEventBridge : UserControl, ISupportInitialize
{
    /// <summary>Adds a cell formatting handler.</summary>
    /// <param name="handler">The handler to add.</param>
    public void AddCellFormatHandler(CellFormatHandler handler)
    {
        // Takes a snapshot of the current invocation list. Delegates are immutable, so combining
        // builds a new list and never alters this snapshot.
        CellFormatHandler current = formattingHandler;
        CellFormatHandler previous;
        do
        {
            // Each pass starts from the latest value seen: the first read, or whatever
            // CompareExchange found in the field on the previous pass.
            previous = current;
            // Delegate.Combine returns handler alone when previous is null, and previous unchanged
            // when handler is null, so the first subscriber and a null argument need no special
            // case. Adding the same handler twice puts it in the list twice.
            CellFormatHandler combined = (CellFormatHandler)Delegate.Combine(previous, handler);
            // Stores combined only if the field still holds previous, and returns what the field
            // held. If another thread stored a new list in the meantime, the result differs from
            // previous and the loop retries on that newer list. Example: threads A and B both read
            // an empty field; A stores [A]; B's exchange returns [A] rather than null, so B
            // rebuilds [A, B] and stores that.
            current = Interlocked.CompareExchange(ref formattingHandler, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>Removes a cell formatting handler.</summary>
    /// <param name="handler">The handler to remove.</param>
    public void RemoveCellFormatHandler(CellFormatHandler handler)
    {
        // Uses the same lock-free retry pattern as AddCellFormatHandler, with Delegate.Remove in
        // place of Combine.
        CellFormatHandler current = formattingHandler;
        CellFormatHandler previous;
        do
        {
            previous = current;
            // Delegate.Remove drops the last occurrence of handler, so a handler added twice must
            // be removed twice. If handler is not in the list, previous comes back unchanged and
            // the exchange writes the same value. Removing the only handler yields null.
            CellFormatHandler reduced = (CellFormatHandler)Delegate.Remove(previous, handler);
            // Retries on the newer list when another thread changed the field between the read and
            // this exchange.
            current = Interlocked.CompareExchange(ref formattingHandler, reduced, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Gets the list of rows.
    /// </summary>
    /// <returns>if set, the IList interface of the DataSource; if not, the IList interface of the DataGridViewRowCollection;</returns>
    public IList GetRowsList()
    {
        // The cast throws InvalidCastException when a non-null DataSource does not implement
        // IList. With no DataSource, the rows come from GetRows, so callers get an IList in both
        // bound and unbound use.
        return DataSource == null ? GetRows() : (IList)DataSource;
    }

    /// <summary>
    /// Gets the total width of all the columns.
    /// </summary>
    /// <returns></returns>
    public int GetTotalColumnWidth()
    {
        // Running total of column widths in pixels.
        int total = 0;
        // Every column counts whatever its Visible setting, so hidden columns still add their
        // Width. Example: widths 120, 80 and a hidden 40 give 240.
        foreach (DataGridViewColumn item in grid.Columns)
        {
            total += item.Width;
        }

        // With no columns the loop never runs and 0 is returned.
        return total;
    }

    /// <summary>
    /// Gets or sets the background color of the hosting control.
    /// </summary>
    ///
    /// <value>A <see cref="Color" /> that represents the background color of the hosting control.</value>
    [ReadOnly(true)]
    public Color ControlBackColor
    {
        // Reads the wrapper's own color, not the inner grid's. GridBackColor and BackgroundColor
        // are the grid-side counterparts.
        get
        {
            return base.BackColor;
        }

        // Setting this leaves the inner grid's colors untouched.
        set
        {
            base.BackColor = value;
        }
    }

    /// <summary>
    /// Gets or sets a value indicating which scroll bars appear on this control.
    /// </summary>
    [DefaultValue(ScrollBars.Both)]
    public ScrollBars ScrollBarMode
    {
        get
        {
            return scrollBarMode;
        }
        set
        {
            // Only a real change triggers LayoutControls, so assigning the current value again
            // does no layout pass.
            if (scrollBarMode != value)
            {
                // The field is updated before LayoutControls runs, so that call reads the new
                // mode.
                scrollBarMode = value;
                LayoutControls();
            }
        }
    }

# nullable disable
    /// <summary>
    /// Gets or sets a single, specifically selected cell in the control.
    /// </summary>
    /// <param name="columnIndex">the column index.</param>
    /// <param name="rowIndex">Index of the row.</param>
    /// <returns>
    /// The cell at the given column and row.
    /// </returns>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [IndexerName("CellByColumnIndex")]
    public DataGridViewCell this[int columnIndex, int rowIndex]
    {
        // Column comes first and row second, the same order as the inner grid's indexer, which
        // also does the range checks. IndexerName only changes the name the indexer carries for
        // other .NET languages and reflection; C# callers still write control[column, row].
        get
        {
            return grid[columnIndex, rowIndex];
        }
        set
        {
            // Assignment replaces the cell object at that position in the inner grid.
            grid[columnIndex, rowIndex] = value;
        }
    }

    /// <summary>
    /// Gets a single cell in the control.
    /// </summary>
    /// <param name="columnName">the column name.</param>
    /// <param name="rowIndex">Index of the row.</param>
    /// <returns>
    /// The cell at the given column and row.
    /// </returns>
    public DataGridViewCell GetCell(string columnName, int rowIndex)
    {
        // Finds the column by its Name through the grid's string indexer. Reading and writing by
        // name use this method and SetCell rather than a second indexer.
        return grid[columnName, rowIndex];
    }

    /// <summary>
    /// Sets a single cell in the control.
    /// </summary>
    /// <param name="columnName">the column name.</param>
    /// <param name="rowIndex">Index of the row.</param>
    /// <param name="cell">The cell to set.</param>
    public void SetCell(string columnName, int rowIndex, DataGridViewCell cell)
    {
        // Writes through the same name-based grid indexer that GetCell reads.
        grid[columnName, rowIndex] = cell;
    }

    /// <summary>
    /// BeginInit
    /// </summary>
    public void BeginInit()
    {
        ((ISupportInitialize)grid).BeginInit();
        // The grid enters its batch state before the flag is raised, so the flag never reads true
        // while the grid is outside initialization.
        initializing = true;
    }

    /// <summary>
    /// EndInit
    /// </summary>
    public void EndInit()
    {
        ((ISupportInitialize)grid).EndInit();
        // Runs in the reverse order of BeginInit: the grid finishes its own initialization before
        // the flag drops.
        initializing = false;
        // Runs after initializing is cleared, so LayoutControls sees the flag as false and runs
        // after every setting made between BeginInit and EndInit.
        LayoutControls();
    }

    /// <summary>
    ///     <para>
    ///         Gets or sets the current ContextMenu
    ///     </para>
    /// </summary>
    [Category("Behavior")]
    [Description("Gets or sets the current ContextMenu")]
    [DefaultValue(false)]
    public ContextMenuStrip CellContextMenu
    {
        get
        {
            // The menu is kept only in the wrapper's field; nothing here attaches it to the inner
            // grid or its cells.
            return cellContextMenu;
        }
        set
        {
            // Stored as given with no check or change notification; assigning null clears it.
            cellContextMenu = value;
        }
    }

    /// <summary>
    /// Gets the DataGridViewAdvancedBorderStyle that represents the border style of the cells that touch the upper-left
    /// corner of the cell and row header areas.
    /// </summary>
    /// <returns><see cref="T:System.Windows.Forms.DataGridViewAdvancedBorderStyle" />
    ///     that specifies the border style of the upper-left corner cells.</returns>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public DataGridViewAdvancedBorderStyle TopLeftHeaderBorderStyle
    {
        get
        {
            // There is no setter; the value comes from the grid's adjusted style for the top-left
            // header cell.
            return grid.AdjustedTopLeftHeaderBorderStyle;
        }
    }

    /// <summary>
    /// Gets a DataGridViewAdvancedBorderStyle that represents the adjusted border style of all cells of the control.
    /// </summary>
    /// <returns><see cref="T:System.Windows.Forms.DataGridViewAdvancedBorderStyle" /> that
    ///     specifies the border style of all cells of the control.</returns>
    public DataGridViewAdvancedBorderStyle GetCellAdvancedBorderStyle()
    {
        // Returns the object the grid's AdvancedCellBorderStyle property gives; this method makes
        // no copy.
        return grid.AdvancedCellBorderStyle;
    }

    /// <summary>
    /// Gets a DataGridViewAdvancedBorderStyle that represents the adjusted border style of all column headers of the control.
    /// </summary>
    /// <returns><see cref="T:System.Windows.Forms.DataGridViewAdvancedBorderStyle" /> that represents the adjusted
    ///     border style of all column headers.</returns>
    public DataGridViewAdvancedBorderStyle GetColumnHeadersAdvancedBorderStyle()
    {
        // Same pass-through as GetCellAdvancedBorderStyle, for the column header row.
        return grid.AdvancedColumnHeadersBorderStyle;
    }

    /// <summary>
    /// Gets a DataGridViewAdvancedBorderStyle that represents the adjusted border style of all row headers of the control.
    /// </summary>
    /// <returns>
    /// <see cref="T:System.Windows.Forms.DataGridViewAdvancedBorderStyle" /> that represents the adjusted border
    ///     style of all row headers of the control.
    /// </returns>
    public DataGridViewAdvancedBorderStyle GetRowHeadersAdvancedBorderStyle()
    {
        // Same pass-through, for the row header column.
        return grid.AdvancedRowHeadersBorderStyle;
    }

    /// <summary>Gets or sets a value indicating whether editing is enabled.</summary>
    /// <returns>true if editing is enabled; otherwise, false. The default is true.</returns>
    [DefaultValue(true)]
    public bool EditingEnabled
    {
        get
        {
            // The value lives only in a private field of the wrapper; the inner grid is neither
            // read nor changed.
            return editingEnabled;
        }
        set
        {
            editingEnabled = value;
        }
    }

    /// <summary>
    /// Gets or sets a value indicating whether selected rows can be dragged to a new place.
    /// </summary>
    /// <value>
    /// <c>true</c> if row dragging is enabled; otherwise, <c>false</c>.
    /// </value>
    [DefaultValue(true)]
    public bool RowDragEnabled
    {
        get
        {
            // The value lives only in a private field of the wrapper; the inner grid is neither
            // read nor changed.
            return rowDragEnabled;
        }
        set
        {
            rowDragEnabled = value;
        }
    }

    /// <summary>Gets or sets a value indicating whether the user is allowed to add rows to the DataGridView.</summary>
    /// <returns>true if the user is allowed to add rows to the DataGridView; otherwise, false. The default is true.</returns>
    [DefaultValue(true)]
    public bool AllowUserToAddRows
    {
        get
        {
            // The wrapper keeps no copy, so this always reports the grid's current value.
            return grid.AllowUserToAddRows;
        }
        set
        {
            grid.AllowUserToAddRows = value;
        }
    }

    /// <summary>Gets or sets a value indicating whether the user can delete rows from the DataGridView.</summary>
    /// <returns>true if the user can delete rows from the DataGridView; otherwise, false. The default is true.</returns>
    [DefaultValue(true)]
    public bool AllowUserToDeleteRows
    {
        get
        {
            // Passed through unchanged to the grid, with no copy kept here.
            return grid.AllowUserToDeleteRows;
        }
        set
        {
            grid.AllowUserToDeleteRows = value;
        }
    }

    /// <summary>
    /// Gets or sets a value indicating whether the user can drag and drop columns to new positions.
    /// </summary>
    /// <returns>true if column repositioning is allowed; otherwise, false. The default is false.</returns>
    [DefaultValue(false)]
    public bool AllowUserToOrderColumns
    {
        get
        {
            // Column reordering happens inside the grid: dragging changes a column's DisplayIndex
            // while its position in Columns stays the same.
            return grid.AllowUserToOrderColumns;
        }
        set
        {
            grid.AllowUserToOrderColumns = value;
        }
    }

    /// <summary>
    /// Gets or sets a value indicating whether the user can resize columns.
    /// </summary>
    ///
    /// <value>true if column resizing is allowed; otherwise, false. The default is true. </value>
    [DefaultValue(true)]
    public bool AllowUserToResizeColumns
    {
        get
        {
            // Passed through unchanged to the grid, with no copy kept here.
            return grid.AllowUserToResizeColumns;
        }
        set
        {
            grid.AllowUserToResizeColumns = value;
        }
    }

    /// <summary>Gets or sets a value indicating whether the user can resize rows.</summary>
    /// <returns>true if row resizing is allowed; otherwise, false. The default is false.</returns>
    [DefaultValue(false)]
    public bool AllowUserToResizeRows
    {
        get
        {
            // Passed through unchanged to the grid, with no copy kept here.
            return grid.AllowUserToResizeRows;
        }
        set
        {
            grid.AllowUserToResizeRows = value;
        }
    }

    /// <summary>
    /// Gets or sets a value indicating whether columns are automatically populated based on the available data source.
    /// </summary>
    ///
    /// <value>true if columns are to be automatically populated; otherwise, false. The default is true.
    /// </value>
    [DefaultValue(true)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public bool AutoGenerateColumns
    {
        get
        {
            // Passed through unchanged; the grid applies it when it binds to data.
            return grid.AutoGenerateColumns;
        }
        set
        {
            grid.AutoGenerateColumns = value;
        }
    }

    /// <summary>
    /// Gets a value indicating whether the control automatically resizes to display its entire contents.
    /// </summary>
    ///
    /// <returns>true if the control automatically resizes; otherwise, false.</returns>
    public bool GetAutoSize()
    {
        // Reports the inner grid's AutoSize, not the AutoSize property the wrapper inherits from
        // Control.
        return grid.AutoSize;
    }

    /// <summary>
    /// Sets whether the inner grid automatically resizes to display its entire contents.
    /// </summary>
    ///
    /// <param name="value">true to automatically resize the grid; otherwise, false.</param>
    public void SetAutoSize(bool value)
    {
        // Changes only the inner grid's AutoSize; the wrapper's own sizing is left alone.
        grid.AutoSize = value;
    }

    /// <summary>
    /// Gets or sets a value indicating whether the visible columns in the control are automatically resized to fit their content.
    /// </summary>
    /// <returns>One of the
    ///     <see cref="T:System.Windows.Forms.DataGridViewAutoSizeColumnsMode">DataGridViewAutoSizeColumnsMode</see> values. The
    ///     default is <see cref="F:System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None" />.</returns>
    [DefaultValue(DataGridViewAutoSizeColumnsMode.None)]
    public DataGridViewAutoSizeColumnsMode AutoSizeColumnsMode
    {
        get
        {
            return grid.AutoSizeColumnsMode;
        }
        set
        {
            // Applies to the grid's columns. A column whose own AutoSizeMode is anything other
            // than NotSet keeps that mode instead of this one.
            grid.AutoSizeColumnsMode = value;
        }
    }

    /// <summary>
    /// Gets or sets a value indicating whether the heights of the rows in the control are automatically adjusted to fit
    /// the content of their cells.
    /// </summary>
    ///
    /// <value><see cref="T:System.Windows.Forms.DataGridViewAutoSizeRowsMode" /> values. The default is <see cref="F:System.Windows.Forms.DataGridViewAutoSizeRowsMode.None" />.</value>
    [DefaultValue(DataGridViewAutoSizeRowsMode.None)]
    public DataGridViewAutoSizeRowsMode AutoSizeRowsMode
    {
        get
        {
            // Passed through unchanged to the grid, with no copy kept here.
            return grid.AutoSizeRowsMode;
        }
        set
        {
            grid.AutoSizeRowsMode = value;
        }
    }

    /// <summary>
    /// Gets or sets the background color of the inner grid.
    /// </summary>
    ///
    /// <returns>A <see cref="T:System.Drawing.Color" /> that represents the background color of the inner grid.</returns>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [ReadOnly(true)]
    public Color GridBackColor
    {
        get
        {
            // This is the grid control's BackColor, separate from the grid's BackgroundColor and
            // from the wrapper's ControlBackColor.
            return grid.BackColor;
        }
        set
        {
            grid.BackColor = value;
        }
    }

    /// <summary>
    /// Gets or sets the background color for the cells in the control.
    /// </summary>
    ///
    /// <returns>A <see cref="T:System.Drawing.Color" /> that represents the background color for the cells in the
    ///     control. The default is <see cref="P:System.Drawing.SystemColors.AppWorkspace" />.</returns>
    [ReadOnly(true)]
    public Color BackgroundColor
    {
        get
        {
            // Uses the grid's BackgroundColor, a separate property from the grid.BackColor that
            // GridBackColor uses.
            return grid.BackgroundColor;
        }
        set
        {
            grid.BackgroundColor = value;
        }
    }

    /// <summary>
    /// Gets the background image for the control.
    /// </summary>
    ///
    /// <returns>An <see cref="T:System.Drawing.Image" /> to display within the control.</returns>
    public Image GetBackgroundImage()
    {
        // Reads the image stored on the inner grid; the wrapper's own BackgroundImage is a
        // separate property.
        return grid.BackgroundImage;
    }

    /// <summary>
    /// Set the background image for the control.
    /// </summary>
    ///
    /// <param name="value">An <see cref="T:System.Drawing.Image" /> to set.</param>
    public void SetBackgroundImage(Image value)
    {
        // Sets the image on the inner grid only; the wrapper's own background image is left alone.
        grid.BackgroundImage = value;
    }

    /// <summary>
    /// Gets the layout of the background image of the control.
    /// </summary>
    ///
    /// <returns>An <see cref="T:System.Windows.Forms.ImageLayout" /> value.</returns>
    public ImageLayout GetBackgroundImageLayout()
    {
        // Reads the layout from the inner grid, which goes with the image set through
        // SetBackgroundImage.
        return grid.BackgroundImageLayout;
    }

    /// <summary>
    /// Set the layout of the background image of the control.
    /// </summary>
    ///
    /// <param name="value">
    /// <see cref="T:System.Windows.Forms.ImageLayout" /> to set.</param>
    public void SetBackgroundImageLayout(ImageLayout value)
    {
        // Sets the layout on the inner grid only.
        grid.BackgroundImageLayout = value;
    }

    /// <summary>Gets or sets the border style of the inner grid.</summary>
    ///
    /// <returns>One of the <see cref="T:System.Windows.Forms.BorderStyle" /> values. The default
    ///     is <see cref="F:System.Windows.Forms.BorderStyle.None" />.</returns>
    /// <exception cref="T:System.ComponentModel.InvalidEnumArgumentException">The value passed is not one of the
    ///     <see cref="T:System.Windows.Forms.BorderStyle">BorderStyle</see> values.</exception>
    [DefaultValue(BorderStyle.None)]
    public BorderStyle GridBorderStyle
    {
        get
        {
            // This is the inner grid's border inside the wrapper; the wrapper's own BorderStyle is
            // a separate property.
            return grid.BorderStyle;
        }
        set
        {
            grid.BorderStyle = value;
        }
    }

    /// <summary>Gets or sets the cell border style.</summary>
    /// <returns>A <see cref="T:System.Windows.Forms.DataGridViewCellBorderStyle" /> value. The default is <see cref="F:System.Windows.Forms.DataGridViewCellBorderStyle.Single" />.</returns>
    [Browsable(true)]
    [DefaultValue(DataGridViewCellBorderStyle.Single)]
    public DataGridViewCellBorderStyle CellBorderStyle
    {
        get
        {
            return grid.CellBorderStyle;
        }
        set
        {
            // Passed through unchanged to the grid.
            grid.CellBorderStyle = value;
        }
    }

    /// <summary>
    /// Gets or sets a value indicating how the contents of cells are placed on the Clipboard when using the copy command.
    /// </summary>
    /// <returns>One of
    ///     the <see cref="T:System.Windows.Forms.DataGridViewClipboardCopyMode">DataGridViewClipboardCopyMode</see> values that
    ///     indicates whether the contents of cells are placed on the Clipboard. The default is
    ///     <see cref="F:System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithAutoHeaderText" />.</returns>
    [DefaultValue(DataGridViewClipboardCopyMode.EnableWithAutoHeaderText)]
    [Browsable(true)]
    public DataGridViewClipboardCopyMode ClipboardCopyMode
    {
        get
        {
            return grid.ClipboardCopyMode;
        }
        set
        {
            // The grid reads this when the user copies, so a change affects only later copy
            // operations.
            grid.ClipboardCopyMode = value;
        }
    }

    /// <summary>
    /// Gets or sets the number of columns displayed in the control.
    /// </summary>
    ///
    /// <returns>The number of columns displayed in the control. The default is 0.</returns>
    /// <exception cref="T:System.ArgumentOutOfRangeException">The number of columns is set to a negative number.</exception>
    /// <exception cref="T:System.InvalidOperationException">An attempt is made to decrease the number of columns when
    ///     columns are bound to data.-or-<see cref="P:System.Windows.Forms.DataGridView.ColumnCount" /> is set to the maximum
    ///     column count when the control is in the Rows selection mode.</exception>
    /// <exception cref="T:System.Runtime.InteropServices.ExternalException">The control cannot accomodate more columns with
    ///     its current size and font settings.</exception>
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DefaultValue(0)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public int ColumnCount
    {
        get
        {
            return grid.ColumnCount;
        }
        set
        {
            // A larger count appends columns to the grid, and a smaller count removes columns from
            // the end of its Columns collection.
            grid.ColumnCount = value;
        }
    }

    /// <summary>
    /// Gets or sets a value indicating the border style for the column headers.
    /// </summary>
    /// <value>One of the <see cref="T:System.Windows.Forms.DataGridViewHeaderBorderStyle" />
    /// values. The default is <see cref="F:System.Windows.Forms.DataGridViewHeaderBorderStyle.Single" />.</value>
    [Browsable(true)]
    [DefaultValue(DataGridViewHeaderBorderStyle.Single)]
    public DataGridViewHeaderBorderStyle ColumnHeadersBorderStyle
    {
        get
        {
            return grid.ColumnHeadersBorderStyle;
        }
        set
        {
            grid.ColumnHeadersBorderStyle = value;
        }
    }

    /// <summary>Gets the height, in pixels, of the column headers row.</summary>
    /// <returns>The height, in pixels, of the column headers row.</returns>
    public int GetColumnHeadersHeight()
    {
        // Reads the value for the set-only ColumnHeadersHeight property.
        return grid.ColumnHeadersHeight;
    }

    /// <summary>
    /// Sets the height, in pixels, of the column headers row.
    /// </summary>
    ///
    /// <exception cref="T:System.ArgumentOutOfRangeException">The height is less than the value of the
    ///     <see cref="P:System.Windows.Forms.DataGridView.ColumnHeadersHeight" /> property when the
    ///     <see cref="P:System.Windows.Forms.DataGridView.ColumnHeadersHeightSizeMode" /> property is set to <see cref="F:System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing" />.-or-The specified height is greater than the
    ///     <see cref="P:System.Windows.Forms.DataGridView.MaxColumnHeadersHeight" /> property value.</exception>
    [Localizable(true)]
    public int ColumnHeadersHeight
    {
        set
        {
            // Write-only on the wrapper; read the height back with GetColumnHeadersHeight. When
            // ColumnHeadersHeightSizeMode is AutoSize, the grid sizes the header row itself, so a
            // value written here may not stay.
            grid.ColumnHeadersHeight = value;
        }
    }

    /// <summary>
    /// Gets or sets whether the user can change the height of the column headers.
    /// </summary>
    /// <returns>An <see cref="T:System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode" /> value. The
    ///     default is <see cref="F:System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize" />.</returns>
    [RefreshProperties(RefreshProperties.All)]
    [DefaultValue(DataGridViewColumnHeadersHeightSizeMode.AutoSize)]
    public DataGridViewColumnHeadersHeightSizeMode ColumnHeadersHeightSizeMode
    {
        get
        {
            return grid.ColumnHeadersHeightSizeMode;
        }
        set
        {
            // Decides whether written header heights and user dragging take effect.
            // RefreshProperties.All makes a property grid re-read every property after this one
            // changes, because the mode affects ColumnHeadersHeight.
            grid.ColumnHeadersHeightSizeMode = value;
        }
    }

    /// <summary>Gets or sets a value indicating whether the column headers are visible.</summary>
    ///
    /// <returns>true if the column headers are visible, otherwise, false. The default is true.</returns>
    [DefaultValue(true)]
    public bool ColumnHeadersVisible
    {
        get
        {
            return grid.ColumnHeadersVisible;
        }
        set
        {
            // Passed through unchanged to the grid.
            grid.ColumnHeadersVisible = value;
        }
    }

    /// <summary>Gets the collection of columns in the control.</summary>
    ///
    /// <returns>A <see cref="T:System.Windows.Forms.DataGridViewColumnCollection" /> containing all columns.</returns>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [Editor(typeof(ColumnCollectionEditor), typeof(UITypeEditor))]
    [MergableProperty(false)]
    public DataGridViewColumnCollection Columns
    {
        get
        {
            // Returns the grid's own collection, so adding or removing columns through it changes
            // the grid directly. Content serialization makes the designer write out the columns
            // inside it, and MergableProperty(false) keeps it out of property grids that show
            // several selected controls at once.
            return grid.Columns;
        }
    }

    /// <summary>
    /// Gets or sets the currently active cell.
    /// </summary>
    /// <returns>A DataGridViewCell representing the active cell, or null if there is no active cell.</returns>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public DataGridViewCell CurrentCell
    {
        get
        {
            // Null when the grid has no current cell.
            return grid.CurrentCell;
        }
        set
        {
            // The grid checks the assignment and may throw if the given cell cannot become
            // current, for example when it belongs to another grid.
            grid.CurrentCell = value;
        }
    }

    /// <summary>Returns the column and row of the current cell.</summary>
    ///
    /// <returns>A Point with X equal to the column index and Y equal to the row index of the current cell. Returns (-1,
    ///     -1) if there is no current cell.</returns>
    public Point GetCurrentCellAddress()
    {
        // Unlike CurrentCell this never returns null; having no current cell shows up as -1
        // coordinates.
        return grid.CurrentCellAddress;
    }

    /// <summary>Gets the row containing the current cell.</summary>
    /// <returns>The row containing the current cell.</returns>
    public DataGridViewRow GetCurrentRow()
    {
        // Null when the grid has no current cell.
        return grid.CurrentRow;
    }

    /// <summary>
    /// Gets or sets a value indicating the name of the list or table in the data source for which the DataGridView is displaying data.
    /// </summary>
    ///
    /// <returns>A string indicating the name of the table or list in the data source, or an empty string if
    ///     the data source does not contain any lists or tables.</returns>
    /// <exception cref="T:System.ArgumentException">The <see cref="P:System.Windows.Forms.DataGridView.DataSource" /> and
    ///     <see cref="P:System.Windows.Forms.DataGridView.DataMember" /> properties are set, but the data source does not contain a
    ///     list with the specified <see cref="P:System.Windows.Forms.DataGridView.DataMember" /> name.-or-One or both properties are specified
    ///     and the value assigned to the <see cref="P:System.Windows.Forms.DataGridView.DataSource" /> property contains an unsupported
    ///     data format.</exception>
    [DefaultValue("")]
    [Editor("System.Windows.Forms.Design.DataMemberListEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
    public string DataMember
    {
        get
        {
            // Returns the member name stored on the grid.
            return grid.DataMember;
        }
        set
        {
            // The grid checks the name against DataSource when both are set. The Editor attribute
            // names its design-time editor type as a string, so that design assembly is only
            // loaded by the designer.
            grid.DataMember = value;
        }
    }
# nullable restore
}
