/*
 * Draws a PaintedText from the top-left of a rectangle: each segment as a small badge (its back
 * colour behind its text, 2 pixels of padding on each side), the badges 2 pixels apart, clipped to
 * the rectangle.
 */
using System.Drawing;
using System.Windows.Forms;

public static class PaintedTextRenderer
{
	public static void Draw(Graphics graphics, Rectangle bounds, PaintedText text)
	{
		Font font = Control.DefaultFont;
		Region clip = graphics.Clip;
		graphics.SetClip(bounds);
		int x = bounds.X;
		foreach (PaintedTextSegment segment in text.Segments())
		{
			Size size = TextRenderer.MeasureText(graphics, segment.Text, font, Size.Empty, TextFormatFlags.NoPadding);
			Rectangle badge = new Rectangle(x, bounds.Y, size.Width + 4, size.Height + 2);
			if (!segment.BackColor.IsEmpty)
			{
				using (SolidBrush brush = new SolidBrush(segment.BackColor))
				{
					graphics.FillRectangle(brush, badge);
				}
			}
			TextRenderer.DrawText(graphics, segment.Text, font, badge, segment.ForeColor, TextFormatFlags.NoPadding | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
			x = badge.Right + 2;
		}
		graphics.Clip = clip;
	}
}
