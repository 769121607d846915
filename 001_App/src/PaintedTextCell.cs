/*
 * Grid text cell that paints a PaintedText value itself. The base cell first draws the background,
 * borders and selection with no text, then the text segments are drawn on top.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

public sealed class PaintedTextCell : global::System.Windows.Forms.DataGridViewTextBoxCell
{
    public PaintedTextCell()
    {
        base.ToolTipText = string.Empty;
    }

    protected override void Paint(global::System.Drawing.Graphics graphics, global::System.Drawing.Rectangle clipBounds, global::System.Drawing.Rectangle cellBounds, int rowIndex, global::System.Windows.Forms.DataGridViewElementStates cellState, object value, object formattedValue, string errorText, global::System.Windows.Forms.DataGridViewCellStyle cellStyle, global::System.Windows.Forms.DataGridViewAdvancedBorderStyle advancedBorderStyle, global::System.Windows.Forms.DataGridViewPaintParts paintParts)
    {
        // Passing string.Empty instead of formattedValue stops the base from drawing the value's
        // text under the custom drawing.
        base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, string.Empty, errorText, cellStyle, advancedBorderStyle, paintParts);
        PaintedText paintedText = base.Value as PaintedText;
        // A value that is not a PaintedText, or has no segments, gets only the base painting.
        if (paintedText != null && paintedText.Segments().Count > 0)
        {
            global::System.Drawing.Point location = new global::System.Drawing.Point(cellBounds.X + 2, cellBounds.Y + 2);
            // Inset by 2 on each side, so for a 100×22 cell at (0,0) the drawing area spans (2,2)
            // to (98,20).
            global::System.Drawing.Size size = new global::System.Drawing.Size(cellBounds.Width - 4, cellBounds.Height - 4);
            global::System.Drawing.Rectangle rectangle = new global::System.Drawing.Rectangle(location, size);
            PaintedTextRenderer.Draw(graphics, rectangle, paintedText);
        }
    }
}
