/*
 * The themed scroll bar that DataGridEventBridge places beside its grid: a track in BackColor with
 * a thumb in the theme's line colour whose length shows LargeChange against the range. As on the
 * framework's scroll bars, Value runs from Minimum to Maximum - LargeChange + 1; changing the range
 * pulls Value into it silently. Setting Value, ScrollBy, dragging the thumb and clicking the track
 * (one LargeChange toward the click) move Value, and every change raises the handlers added
 * through AddValueChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

public sealed class ScrollBarControl : Control
{
	private int minimum;

	private int maximum = 100;

	private int largeChange = 10;

	private int value;

	/// <summary>
	/// Where the pointer grabbed the thumb, measured from the thumb's start; -1 while no drag runs.
	/// </summary>
	private int dragOffset = -1;

	private EventHandler<ScrollPositionEventArgs> valueChanged;

	public ScrollBarControl()
	{
		SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
		SetStyle(ControlStyles.Selectable, false);
	}

	public ScrollOrientation Orientation { get; set; }

	public int Minimum
	{
		get { return minimum; }
		set { minimum = value; SetRange(); }
	}

	public int Maximum
	{
		get { return maximum; }
		set { maximum = value; SetRange(); }
	}

	public int LargeChange
	{
		get { return largeChange; }
		set { largeChange = Math.Max(1, value); SetRange(); }
	}

	public int Value
	{
		get { return value; }
		set { SetValue(value); }
	}

	public void AddValueChanged(EventHandler<ScrollPositionEventArgs> handler)
	{
		valueChanged += handler;
	}

	/// <summary>
	/// Moves Value by the given number of steps (rows for the grid's vertical bar).
	/// </summary>
	public void ScrollBy(int steps)
	{
		SetValue(value + steps);
	}

	public void SetScrollVisible(bool visible)
	{
		Visible = visible;
	}

	private int GetLastValue()
	{
		return Math.Max(minimum, maximum - largeChange + 1);
	}

	private void SetRange()
	{
		value = Math.Max(minimum, Math.Min(GetLastValue(), value));
		Invalidate();
	}

	private void SetValue(int position)
	{
		position = Math.Max(minimum, Math.Min(GetLastValue(), position));
		if (position == value)
		{
			return;
		}
		value = position;
		Invalidate();
		valueChanged?.Invoke(this, new ScrollPositionEventArgs(position));
	}

	private int GetTrackLength()
	{
		return Orientation == ScrollOrientation.Vertical ? ClientSize.Height : ClientSize.Width;
	}

	private int GetThumbLength()
	{
		int track = GetTrackLength();
		int span = Math.Max(1, maximum - minimum + 1);
		int thickness = Orientation == ScrollOrientation.Vertical ? ClientSize.Width : ClientSize.Height;
		return Math.Min(track, Math.Max(thickness, (int)((long)track * largeChange / span)));
	}

	private int GetThumbStart()
	{
		int steps = GetLastValue() - minimum;
		return steps <= 0 ? 0 : (int)((long)(GetTrackLength() - GetThumbLength()) * (value - minimum) / steps);
	}

	private Rectangle GetThumbBounds()
	{
		Rectangle thumb = Orientation == ScrollOrientation.Vertical
			? new Rectangle(0, GetThumbStart(), ClientSize.Width, GetThumbLength())
			: new Rectangle(GetThumbStart(), 0, GetThumbLength(), ClientSize.Height);
		thumb.Inflate(-2, -2);
		return thumb;
	}

	protected override void OnPaint(PaintEventArgs e)
	{
		e.Graphics.Clear(BackColor);
		using (SolidBrush brush = new SolidBrush(ThemeManager.GetCurrent().GetPalette().GetLineColor()))
		{
			e.Graphics.FillRectangle(brush, GetThumbBounds());
		}
	}

	protected override void OnMouseDown(MouseEventArgs e)
	{
		base.OnMouseDown(e);
		if (e.Button != MouseButtons.Left)
		{
			return;
		}
		int at = Orientation == ScrollOrientation.Vertical ? e.Y : e.X;
		int start = GetThumbStart();
		if (at < start)
		{
			SetValue(value - largeChange);
		}
		else if (at >= start + GetThumbLength())
		{
			SetValue(value + largeChange);
		}
		else
		{
			dragOffset = at - start;
			Capture = true;
		}
	}

	protected override void OnMouseMove(MouseEventArgs e)
	{
		base.OnMouseMove(e);
		int travel = GetTrackLength() - GetThumbLength();
		if (dragOffset < 0 || travel <= 0)
		{
			return;
		}
		int at = (Orientation == ScrollOrientation.Vertical ? e.Y : e.X) - dragOffset;
		SetValue(minimum + (int)Math.Round((double)at * (GetLastValue() - minimum) / travel));
	}

	protected override void OnMouseUp(MouseEventArgs e)
	{
		base.OnMouseUp(e);
		dragOffset = -1;
		Capture = false;
	}
}
