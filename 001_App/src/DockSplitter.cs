/*
 * The draggable inner edge of a side DockContainer. It is no control of its own: it is a strip of
 * the layout's client area, kept in DockLayout.Splitters, which the layout's splitter filter
 * hit-tests to show the resize cursor and to drag. Dragging it resizes its container.
 */
using System.Drawing;

public sealed class DockSplitter
{
	/// <summary>
	/// Width in pixels of the strip, centred on the container's edge.
	/// </summary>
	private const int Thickness = 6;

	private readonly DockLayout layout;

	private readonly DockContainer container;

	private readonly SplitterAlignment alignment;

	private Rectangle bounds;

	public DockSplitter(DockLayout layout, DockContainer container, SplitterAlignment alignment)
	{
		this.layout = layout;
		this.container = container;
		this.alignment = alignment;
		Reposition();
	}

	public DockContainer GetContainer()
	{
		return container;
	}

	public SplitterAlignment GetAlignment()
	{
		return alignment;
	}

	/// <summary>
	/// The strip in the layout's client coordinates.
	/// </summary>
	public Rectangle GetBounds()
	{
		return bounds;
	}

	public void Reposition()
	{
		Rectangle r = container.Bounds;
		switch (alignment)
		{
		case SplitterAlignment.Left:
			bounds = new Rectangle(r.Left - Thickness / 2, r.Top, Thickness, r.Height);
			break;
		case SplitterAlignment.Right:
			bounds = new Rectangle(r.Right - Thickness / 2, r.Top, Thickness, r.Height);
			break;
		default:
			bounds = new Rectangle(r.Left, r.Top - Thickness / 2, r.Width, Thickness);
			break;
		}
	}

	/// <summary>
	/// Moves the edge to the given point of the layout's client area, keeping the container between
	/// its minimum size and the layout's size less that minimum.
	/// </summary>
	public void DragTo(Point point)
	{
		Rectangle r = container.Bounds;
		Size min = container.MinimumSize;
		switch (alignment)
		{
		case SplitterAlignment.Left:
			container.Width = Clamp(r.Right - point.X, min.Width, layout.ClientSize.Width - min.Width);
			break;
		case SplitterAlignment.Right:
			container.Width = Clamp(point.X - r.Left, min.Width, layout.ClientSize.Width - min.Width);
			break;
		default:
			container.Height = Clamp(r.Bottom - point.Y, min.Height, layout.ClientSize.Height - min.Height);
			break;
		}
		Reposition();
	}

	private static int Clamp(int value, int min, int max)
	{
		return value < min ? min : (value > max ? max : value);
	}
}
