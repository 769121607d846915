/*
 * Heading label painted in the current theme's colors. It fills the background, draws the text,
 * then runs a line at the text's mid-height from just after the text to the right edge.
 */
using System.Drawing;
using System.Windows.Forms;

public sealed class UnderlinedLabel : global::System.Windows.Forms.Label
{
    protected override void OnPaint(global::System.Windows.Forms.PaintEventArgs e)
    {
        global::System.Drawing.Graphics graphics = e.Graphics;
        global::System.Drawing.Size size = this.ClientSize;
        global::System.Drawing.Rectangle rect = new global::System.Drawing.Rectangle(0, 0, size.Width, size.Height);
        // The whole client area is filled and base.OnPaint is never called, so none of the default
        // label painting shows.
        global::System.Drawing.SolidBrush backBrush = new global::System.Drawing.SolidBrush(ThemeManager.GetCurrent().GetPalette().GetBackgroundColor());
        try
        {
            graphics.FillRectangle(backBrush, rect);
        }
        finally
        {
            backBrush.Dispose();
        }
        global::System.Drawing.SizeF sizeF = graphics.MeasureString(this.Text, this.Font);
        global::System.Drawing.SolidBrush textBrush = new global::System.Drawing.SolidBrush(ThemeManager.GetCurrent().GetPalette().GetTextColor());
        try
        {
            // The text starts 2 pixels left of the client edge.
            global::System.Drawing.PointF textOrigin = new global::System.Drawing.PointF(-2f, 0f);
            graphics.DrawString(this.Text, this.Font, textBrush, textOrigin);
        }
        finally
        {
            textBrush.Dispose();
        }
        global::System.Drawing.Pen pen = new global::System.Drawing.Pen(ThemeManager.GetCurrent().GetPalette().GetLineColor());
        try
        {
            // The line starts 5 pixels after the measured text, so text 80 wide and 15 high gives
            // a line from (85, 7.5) to the right edge at y 7.5.
            global::System.Drawing.PointF lineStart = new global::System.Drawing.PointF(sizeF.Width + 5f, sizeF.Height / 2f);
            global::System.Drawing.PointF lineEnd = new global::System.Drawing.PointF(rect.Width, sizeF.Height / 2f);
            graphics.DrawLine(pen, lineStart, lineEnd);
        }
        finally
        {
            pen.Dispose();
        }
    }
}
