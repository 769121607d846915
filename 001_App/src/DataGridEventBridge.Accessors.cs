/*
 * Wraps one data grid held in the grid field and passes every call straight through, adding no
 * state of its own. Screens query it through Get/Has/Is methods and configure it through
 * properties, and each property reads or writes the matching grid setting. The attributes on those
 * properties only shape how the forms designer lists, hides or serializes them; they never assign
 * values at run time. Because nothing is cached, every read reflects the grid's current state, and
 * callers see its exceptions unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed partial class DataGridEventBridge : UserControl, ISupportInitialize
{
    #region Wrapper Methods

    /// <summary>
    /// Returns the grid's display rectangle, which covers its client area including any part
    /// scrolled out of view.
    /// </summary>
    public Rectangle GetDisplayRectangle() { return grid.DisplayRectangle; }
    /// <summary>
    /// Null whenever no cell is in edit mode, so callers must check before using the editing
    /// control.
    /// </summary>
    public Control GetEditingControl() { return grid.EditingControl; }
    public Panel GetEditingPanel() { return grid.EditingPanel; }
    public Font GetFont() { return grid.Font; }
    public void SetFont(Font value) { grid.Font = value; }
    /// <summary>
    /// True once the current cell's value differs from its committed value, even if the row has not
    /// been committed yet.
    /// </summary>
    public bool HasCurrentCellChanges() { return grid.IsCurrentCellDirty; }
    public bool IsCurrentCellEditing() { return grid.IsCurrentCellInEditMode; }
    public bool HasCurrentRowChanges() { return grid.IsCurrentRowDirty; }
    /// <summary>
    /// Reading the width goes through this method, because the RowHeadersWidth property below only
    /// has a setter.
    /// </summary>
    public int GetRowHeadersWidth() { return grid.RowHeadersWidth; }
    public DataGridViewRowCollection GetRows() { return grid.Rows; }
    public DataGridViewSelectedCellCollection GetSelectedCells() { return grid.SelectedCells; }
    public DataGridViewSelectedColumnCollection GetSelectedColumns() { return grid.SelectedColumns; }
    public DataGridViewSelectedRowCollection GetSelectedRows() { return grid.SelectedRows; }
    public DataGridViewColumn GetSortedColumn() { return grid.SortedColumn; }
    public SortOrder GetSortOrder() { return grid.SortOrder; }
    public Cursor GetUserSetCursor() { return grid.UserSetCursor; }

    /// <summary>
    /// Subscribes to AllowUserToAddRowsChanged, which fires when the add-row setting is toggled,
    /// not when rows are added or removed.
    /// </summary>
    public void AddAllowUserToAddRowsChanged(EventHandler value)
    {
        grid.AllowUserToAddRowsChanged += value;
    }

    /// <summary>
    /// Removing a handler that was never added has no effect, as with any .NET event.
    /// </summary>
    public void RemoveAllowUserToAddRowsChanged(EventHandler value)
    {
        grid.AllowUserToAddRowsChanged -= value;
    }
    #endregion

    #region Special Properties
    /// <summary>
    /// The attributes tell the designer that any list source may be bound here and that it should
    /// repaint after a change.
    /// </summary>
    [AttributeProvider(typeof(IListSource))]
    [DefaultValue(null)]
    [RefreshProperties(RefreshProperties.Repaint)]
    public Object DataSource
    {
        // Returns whatever object was last bound, or null when the grid is unbound.
        get { return grid.DataSource; }
        set { grid.DataSource = value; }
    }

    [DefaultValue(DataGridViewEditMode.EditOnKeystrokeOrF2)]
    public DataGridViewEditMode EditMode
    {
        get { return grid.EditMode; }
        set { grid.EditMode = value; }
    }

    [DefaultValue(false)]
    public bool EnableHeadersVisualStyles
    {
        get { return grid.EnableHeadersVisualStyles; }
        set { grid.EnableHeadersVisualStyles = value; }
    }

    /// <summary>
    /// Browsable(false) plus Hidden keeps runtime-only state such as scroll position out of the
    /// property grid and out of generated designer code.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public DataGridViewCell FirstDisplayedCell
    {
        get { return grid.FirstDisplayedCell; }
        set { grid.FirstDisplayedCell = value; }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public int FirstDisplayedScrollingColumnHiddenWidth
    {
        // Width in pixels of the first scrolling column's part that is scrolled off to the left;
        // zero when that column starts at the left edge.
        get { return grid.FirstDisplayedScrollingColumnHiddenWidth; }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public int FirstDisplayedScrollingColumnIndex
    {
        get { return grid.FirstDisplayedScrollingColumnIndex; }
        set { grid.FirstDisplayedScrollingColumnIndex = value; }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public int FirstDisplayedScrollingRowIndex
    {
        get { return grid.FirstDisplayedScrollingRowIndex; }
        // Setting it scrolls the grid so that the given row index is the first scrolling row
        // shown.
        set { grid.FirstDisplayedScrollingRowIndex = value; }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public Color TextColor
    {
        // Maps to the grid's ForeColor, so it changes the default text colour of the cells.
        get { return grid.ForeColor; }
        set { grid.ForeColor = value; }
    }

    /// <summary>
    /// ReadOnly(true) only locks the value in the property grid; code can still assign it through
    /// the setter.
    /// </summary>
    [ReadOnly(true)]
    public Color GridColor
    {
        get { return grid.GridColor; }
        set { grid.GridColor = value; }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public int HorizontalScrollingOffset
    {
        get { return grid.HorizontalScrollingOffset; }
        set { grid.HorizontalScrollingOffset = value; }
    }

    [DefaultValue(true)]
    public bool MultiSelect
    {
        get { return grid.MultiSelect; }
        set { grid.MultiSelect = value; }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public int NewRowIndex
    {
        // The grid returns -1 here whenever it shows no new-row line, for example after the
        // add-row setting handled above is switched off.
        get { return grid.NewRowIndex; }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Padding GridPadding
    {
        get { return grid.Padding; }
        set { grid.Padding = value; }
    }

    [Browsable(true)]
    [DefaultValue(false)]
    public bool IsReadOnly
    {
        get { return grid.ReadOnly; }
        set { grid.ReadOnly = value; }
    }

    [Browsable(false)]
    [DefaultValue(0)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public int RowCount
    {
        get { return grid.RowCount; }
        // The grid rejects a RowCount assignment while a DataSource is bound, so only set this
        // when the grid is unbound or in virtual mode.
        set { grid.RowCount = value; }
    }

    [Browsable(true)]
    [DefaultValue(DataGridViewHeaderBorderStyle.Single)]
    public DataGridViewHeaderBorderStyle RowHeadersBorderStyle
    {
        get { return grid.RowHeadersBorderStyle; }
        set { grid.RowHeadersBorderStyle = value; }
    }

    [DefaultValue(false)]
    public bool RowHeadersVisible
    {
        get { return grid.RowHeadersVisible; }
        set { grid.RowHeadersVisible = value; }
    }

    [Localizable(true)]
    public int RowHeadersWidth
    {
        // Write-only: a value set here is read back through GetRowHeadersWidth.
        set { grid.RowHeadersWidth = value; }
    }

    [DefaultValue(DataGridViewRowHeadersWidthSizeMode.EnableResizing)]
    [RefreshProperties(RefreshProperties.All)]
    public DataGridViewRowHeadersWidthSizeMode HeaderWidthMode
    {
        get { return grid.RowHeadersWidthSizeMode; }
        set { grid.RowHeadersWidthSizeMode = value; }
    }

    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public DataGridViewRow RowTemplate
    {
        // The template row gives the default height and style for rows the grid creates later;
        // changing it does not alter rows that already exist.
        get { return grid.RowTemplate; }
        set { grid.RowTemplate = value; }
    }

    [Browsable(true)]
    [DefaultValue(DataGridViewSelectionMode.FullRowSelect)]
    public DataGridViewSelectionMode SelectionMode
    {
        get { return grid.SelectionMode; }
        set { grid.SelectionMode = value; }
    }

    [DefaultValue(true)]
    public bool ShowCellErrors
    {
        get { return grid.ShowCellErrors; }
        set { grid.ShowCellErrors = value; }
    }

    [DefaultValue(true)]
    public bool ShowCellToolTips
    {
        get { return grid.ShowCellToolTips; }
        set { grid.ShowCellToolTips = value; }
    }

    [DefaultValue(true)]
    public bool ShowEditingIcon
    {
        get { return grid.ShowEditingIcon; }
        set { grid.ShowEditingIcon = value; }
    }

    [DefaultValue(true)]
    public bool ShowRowErrors
    {
        get { return grid.ShowRowErrors; }
        set { grid.ShowRowErrors = value; }
    }

    [DefaultValue(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public bool StandardTab
    {
        get { return grid.StandardTab; }
        set { grid.StandardTab = value; }
    }

    [Bindable(false)]
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public string GridText
    {
        get { return grid.Text; }
        set { grid.Text = value; }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public DataGridViewHeaderCell TopLeftHeaderCell
    {
        get { return grid.TopLeftHeaderCell; }
        set { grid.TopLeftHeaderCell = value; }
    }

    [DefaultValue(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public bool VirtualMode
    {
        // When true, the grid asks for cell values through its value-needed events and does not
        // store them itself.
        get { return grid.VirtualMode; }
        set { grid.VirtualMode = value; }
    }
    #endregion
}
