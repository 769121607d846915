/*
 * Text made of segments, each drawn in its own fore colour on its own back colour (Color.Empty
 * leaves the back unfilled). PaintedTextCell shows it in a grid; PaintedTextRenderer draws it.
 */
using System.Collections.Generic;
using System.Drawing;

public sealed class PaintedText
{
	private readonly List<PaintedTextSegment> segments = new List<PaintedTextSegment>();

	public List<PaintedTextSegment> Segments()
	{
		return segments;
	}

	public void Add(string text, Color fore, Color back)
	{
		segments.Add(new PaintedTextSegment(text, fore, back));
	}

	public override string ToString()
	{
		return string.Concat(segments.ConvertAll(segment => segment.Text));
	}
}

public sealed class PaintedTextSegment
{
	public PaintedTextSegment(string text, Color fore, Color back)
	{
		Text = text;
		ForeColor = fore;
		BackColor = back;
	}

	public string Text { get; }

	public Color ForeColor { get; }

	public Color BackColor { get; }
}
