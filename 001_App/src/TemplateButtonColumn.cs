/*
 * Grid button column whose cells are TemplateButtonCell. By default it shows the column's Text on
 * every button and uses flat styling. ColumnTextEnabled is stored on the column, and a change to
 * it repaints the column.
 */
using System.ComponentModel;
using System.Windows.Forms;

public sealed class TemplateButtonColumn : global::System.Windows.Forms.DataGridViewButtonColumn
{
    private bool columnTextEnabled = true;

    public TemplateButtonColumn()
    {
        base.CellTemplate = new TemplateButtonCell();
        base.UseColumnTextForButtonValue = true;
        base.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
    }

    /// <summary>
    /// The override is sealed, and the getter and setter pass straight through to the base.
    /// </summary>
    public sealed override global::System.Windows.Forms.DataGridViewCell CellTemplate
    {
        get
        {
            return base.CellTemplate;
        }
        set
        {
            base.CellTemplate = value;
        }
    }

    [global::System.ComponentModel.DefaultValue(global::System.Windows.Forms.FlatStyle.Flat)]
    public global::System.Windows.Forms.FlatStyle DefaultFlatStyle
    {
        get
        {
            // This is always Flat, whatever FlatStyle is actually set on the column.
            return global::System.Windows.Forms.FlatStyle.Flat;
        }
    }

    [global::System.ComponentModel.DefaultValue(true)]
    public bool ButtonTextFromColumn
    {
        get
        {
            return base.UseColumnTextForButtonValue;
        }
        set
        {
            base.UseColumnTextForButtonValue = value;
        }
    }

    [global::System.ComponentModel.DefaultValue(true)]
    public bool ColumnTextEnabled
    {
        get
        {
            return this.columnTextEnabled;
        }
        set
        {
            // Setting the same value returns early, so no repaint happens.
            if (value == this.columnTextEnabled)
            {
                return;
            }
            this.columnTextEnabled = value;
            // A column not yet added to a grid has no DataGridView, so ?. skips the repaint.
            base.DataGridView?.InvalidateColumn(base.Index);
        }
    }
}
