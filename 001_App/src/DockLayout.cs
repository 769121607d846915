/*
 * The main window's dock area: a panel holding four DockContainers, the left, right and bottom
 * sides and the centre, created in that order with the centre brought to front so that it fills
 * what the sides leave. Open docks a panel on the side its BaseForm.DockSide asks for
 * (anything else in the centre) and raises opened; Close undocks it and raises closed once
 * ActiveContent is up to date; ActiveContent is the centre's active panel. Two message filters serve
 * the layout: SplitterMessageFilter drags the side containers' splitters (resize cursor on hover,
 * then mouse down, move and up over a splitter are taken from the control beneath it), and
 * SelectionMessageFilter raises selected for the panel a mouse button is pressed in.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

public sealed class DockLayout : Panel
{
	private const int WM_MOUSEMOVE = 0x200;

	private const int WM_LBUTTONDOWN = 0x201;

	private const int WM_LBUTTONUP = 0x202;

	private const int WM_RBUTTONDOWN = 0x204;

	private readonly DockContainer left;

	private readonly DockContainer right;

	private readonly DockContainer bottom;

	private readonly DockContainer centre;

	public event EventHandler<SelectionEventArgs> ItemSelected;

	public event EventHandler<SelectionEventArgs> ItemOpened;

	public event EventHandler<SelectionEventArgs> ItemClosed;

	public DockLayout()
	{
		Splitters = new List<DockSplitter>();
		SplitterMessageFilter = new SplitterFilter(this);
		SelectionMessageFilter = new ActivationFilter(this);
		left = new DockContainer(this, AutoScaleBehavior.Left);
		right = new DockContainer(this, AutoScaleBehavior.Right);
		bottom = new DockContainer(this, AutoScaleBehavior.Bottom);
		centre = new DockContainer(this, AutoScaleBehavior.Fill);
		base.Controls.Add(left);
		base.Controls.Add(right);
		base.Controls.Add(bottom);
		base.Controls.Add(centre);
		centre.BringToFront();
	}

	public List<DockSplitter> Splitters { get; private set; }

	/// <summary>
	/// Filter that drags the splitters.
	/// </summary>
	public IMessageFilter SplitterMessageFilter { get; private set; }

	/// <summary>
	/// Filter that raises selected for the panel clicked in.
	/// </summary>
	public IMessageFilter SelectionMessageFilter { get; private set; }

	public DockContent ActiveContent
	{
		get
		{
			return centre.GetActiveContent();
		}
	}

	public IEnumerable<DockContent> GetAllContents()
	{
		return new DockContainer[] { left, right, bottom, centre }.SelectMany((DockContainer k) => k.GetContents()).ToList();
	}

	public void AddItemSelectedHandler(EventHandler<SelectionEventArgs> handler)
	{
		ItemSelected += handler;
	}

	public void AddItemOpenedHandler(EventHandler<SelectionEventArgs> handler)
	{
		ItemOpened += handler;
	}

	public void AddItemClosedHandler(EventHandler<SelectionEventArgs> handler)
	{
		ItemClosed += handler;
	}

	public void Open(DockContent content)
	{
		DockContainer container = GetContainer(content is BaseForm ? ((BaseForm)content).DockSide : AutoScaleBehavior.Fill);
		// A side container shown by its first panel takes that panel's size across the side.
		if (container != centre && container.GetContents().Count == 0)
		{
			if (container == bottom)
			{
				container.Height = content.Height + DockSlot.HeaderHeight + container.Padding.Vertical;
			}
			else
			{
				container.Width = content.Width + container.Padding.Horizontal;
			}
		}
		container.AddContent(content);
		ItemOpened?.Invoke(this, new SelectionEventArgs(content));
	}

	public void Close(DockContent content)
	{
		content.ParentContainer.RemoveContent(content);
		ItemClosed?.Invoke(this, new SelectionEventArgs(content));
	}

	internal void OnItemSelected(DockContent content)
	{
		ItemSelected?.Invoke(this, new SelectionEventArgs(content));
	}

	private DockContainer GetContainer(AutoScaleBehavior side)
	{
		switch (side)
		{
		case AutoScaleBehavior.Left:
		case AutoScaleBehavior.Dpi:
			return left;
		case AutoScaleBehavior.Right:
			return right;
		case AutoScaleBehavior.Bottom:
			return bottom;
		default:
			return centre;
		}
	}

	/// <summary>
	/// The point of a mouse message in this layout's client coordinates, or null when the message is
	/// not for this layout or a control inside it.
	/// </summary>
	private Point? MessagePoint(ref Message m)
	{
		Control target = Control.FromHandle(m.HWnd);
		Control k = target;
		while (k != null && k != this)
		{
			k = k.Parent;
		}
		if (k == null)
		{
			return null;
		}
		int lParam = (int)m.LParam.ToInt64();
		Point point = new Point((short)(lParam & 0xFFFF), (short)((lParam >> 16) & 0xFFFF));
		return PointToClient(target.PointToScreen(point));
	}

	private sealed class SplitterFilter : IMessageFilter
	{
		private readonly DockLayout layout;

		private DockSplitter dragging;

		private bool cursorSet;

		public SplitterFilter(DockLayout layout)
		{
			this.layout = layout;
		}

		public bool PreFilterMessage(ref Message m)
		{
			if (m.Msg != WM_MOUSEMOVE && m.Msg != WM_LBUTTONDOWN && m.Msg != WM_LBUTTONUP)
			{
				return false;
			}
			Point? point = layout.MessagePoint(ref m);
			if (point == null)
			{
				return false;
			}
			if (dragging != null)
			{
				if (m.Msg == WM_MOUSEMOVE)
				{
					dragging.DragTo(point.Value);
				}
				else if (m.Msg == WM_LBUTTONUP)
				{
					dragging.DragTo(point.Value);
					dragging = null;
				}
				return true;
			}
			DockSplitter splitter = layout.Splitters.FirstOrDefault((DockSplitter s) => s.GetContainer().Visible && s.GetBounds().Contains(point.Value));
			if (splitter != null)
			{
				Cursor.Current = splitter.GetAlignment() == SplitterAlignment.Top ? Cursors.HSplit : Cursors.VSplit;
				cursorSet = true;
				if (m.Msg == WM_LBUTTONDOWN)
				{
					dragging = splitter;
				}
				return m.Msg != WM_MOUSEMOVE;
			}
			if (cursorSet)
			{
				Cursor.Current = Cursors.Default;
				cursorSet = false;
			}
			return false;
		}
	}

	private sealed class ActivationFilter : IMessageFilter
	{
		private readonly DockLayout layout;

		public ActivationFilter(DockLayout layout)
		{
			this.layout = layout;
		}

		public bool PreFilterMessage(ref Message m)
		{
			if (m.Msg != WM_LBUTTONDOWN && m.Msg != WM_RBUTTONDOWN)
			{
				return false;
			}
			for (Control k = Control.FromHandle(m.HWnd); k != null && k != layout; k = k.Parent)
			{
				if (k is DockContent content && content.Slot != null && content.Slot.GetContainer().GetLayout() == layout)
				{
					layout.OnItemSelected(content);
					break;
				}
			}
			return false;
		}
	}
}
