/*
 * One slot of a DockContainer: a header over the slot's panels, of which only the active one shows.
 * The header holds the active panel's caption (its Text), a button that opens the MenuController
 * list of the slot's panels in SlotOrder order (picking one activates it) and a close button that
 * undocks the active panel through the layout; a right click on the header opens the controller's context
 * menu. SlotOrder stays gap-free: the panels are numbered 0 up in the order they arrived.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

[System.ComponentModel.ToolboxItem(false)]
public sealed class DockSlot : Panel
{
	public const int HeaderHeight = 24;

	private readonly DockLayout layout;

	private readonly DockContainer container;

	private readonly List<DockContent> contents = new List<DockContent>();

	private readonly MenuController menu;

	private DockContent active;

	private int order;

	public DockSlot(DockLayout layout, DockContainer container, int order)
	{
		this.layout = layout;
		this.container = container;
		this.order = order;
		menu = new MenuController(container.GetPosition());
		base.Padding = new Padding(0, HeaderHeight, 0, 0);
		SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
	}

	public int GetOrder()
	{
		return order;
	}

	public void SetOrder(int value)
	{
		order = value;
	}

	public DockContainer GetContainer()
	{
		return container;
	}

	internal MenuController GetMenu()
	{
		return menu;
	}

	public int GetContentCount()
	{
		return contents.Count;
	}

	public List<DockContent> GetContents()
	{
		return contents.OrderBy((DockContent c) => c.SlotOrder).ToList();
	}

	public DockContent GetActiveContent()
	{
		return active;
	}

	internal void AddContent(DockContent content)
	{
		content.Slot = this;
		content.DockPosition = container.GetPosition();
		content.SlotOrder = contents.Count;
		content.Dock = DockStyle.Fill;
		contents.Add(content);
		base.Controls.Add(content);
		ToolStripMenuItem item = new ToolStripMenuItem(content.Text);
		item.Tag = content;
		item.Click += OnMenuItemClick;
		menu.AddMenuItem(item);
		content.TextChanged += OnContentTextChanged;
		SetActiveContent(content);
	}

	internal void RemoveContent(DockContent content)
	{
		contents.Remove(content);
		base.Controls.Remove(content);
		content.Slot = null;
		content.TextChanged -= OnContentTextChanged;
		// Renumbers before the list is rebuilt, since MenuController leaves out any SlotOrder past the
		// end.
		int k = 0;
		foreach (DockContent item in GetContents())
		{
			item.SlotOrder = k++;
		}
		menu.RemoveMenuItem(menu.FindItemByTag(content));
		if (active == content)
		{
			// The panel before the closed one in the list takes its place, or the first.
			active = null;
			if (contents.Count > 0)
			{
				SetActiveContent(GetContents()[Math.Max(0, Math.Min(content.SlotOrder, contents.Count) - 1)]);
			}
		}
		Invalidate();
	}

	/// <summary>
	/// Shows the panel and hides the slot's others.
	/// </summary>
	public void SetActiveContent(DockContent content)
	{
		active = content;
		foreach (DockContent item in contents)
		{
			item.Visible = item == content;
		}
		Invalidate();
	}

	public void RefreshContent()
	{
		foreach (DockContent item in contents)
		{
			menu.FindItemByTag(item).Text = item.Text;
		}
		Invalidate(true);
	}

	private Rectangle CloseButtonBounds()
	{
		return new Rectangle(base.ClientSize.Width - HeaderHeight, 0, HeaderHeight, HeaderHeight);
	}

	private Rectangle ListButtonBounds()
	{
		return new Rectangle(base.ClientSize.Width - 2 * HeaderHeight, 0, HeaderHeight, HeaderHeight);
	}

	private void OnMenuItemClick(object sender, EventArgs e)
	{
		DockContent content = (DockContent)((ToolStripMenuItem)sender).Tag;
		SetActiveContent(content);
		layout.OnItemSelected(content);
	}

	private void OnContentTextChanged(object sender, EventArgs e)
	{
		menu.FindItemByTag((DockContent)sender).Text = ((DockContent)sender).Text;
		Invalidate();
	}

	protected override void OnMouseUp(MouseEventArgs e)
	{
		base.OnMouseUp(e);
		if (e.Y >= HeaderHeight)
		{
			return;
		}
		if (e.Button == MouseButtons.Right)
		{
			menu.ShowMenu(this, e.Location);
		}
		else if (e.Button == MouseButtons.Left && CloseButtonBounds().Contains(e.Location) && active != null)
		{
			layout.Close(active);
		}
		else if (e.Button == MouseButtons.Left && ListButtonBounds().Contains(e.Location))
		{
			// ShowAdjustedMenu puts the list's right edge 25 pixels right of this point, under the
			// button's right edge.
			menu.ShowAdjustedMenu(this, new Point(ListButtonBounds().Left, HeaderHeight));
		}
	}

	protected override void OnPaint(PaintEventArgs e)
	{
		ColorPalette palette = ThemeManager.GetCurrent().GetPalette();
		Rectangle header = new Rectangle(0, 0, base.ClientSize.Width, HeaderHeight);
		using (SolidBrush brush = new SolidBrush(palette.GetHeaderColor()))
		{
			e.Graphics.FillRectangle(brush, header);
		}
		using (Pen border = new Pen(palette.GetBorderColor()))
		{
			e.Graphics.DrawLine(border, 0, HeaderHeight - 1, header.Right, HeaderHeight - 1);
		}
		Color text = palette.GetTextColor();
		if (active != null)
		{
			Rectangle caption = new Rectangle(6, 0, Math.Max(0, ListButtonBounds().Left - 6), HeaderHeight);
			TextRenderer.DrawText(e.Graphics, active.Text, Font, caption, text, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
		}
		using (Pen pen = new Pen(text, 1.5f))
		{
			// A down arrow on the list button and a cross on the close button.
			Point c = Centre(ListButtonBounds());
			e.Graphics.FillPolygon(pen.Brush, new Point[] { new Point(c.X - 4, c.Y - 2), new Point(c.X + 4, c.Y - 2), new Point(c.X, c.Y + 3) });
			c = Centre(CloseButtonBounds());
			e.Graphics.DrawLine(pen, c.X - 4, c.Y - 4, c.X + 4, c.Y + 4);
			e.Graphics.DrawLine(pen, c.X - 4, c.Y + 4, c.X + 4, c.Y - 4);
		}
	}

	private static Point Centre(Rectangle r)
	{
		return new Point(r.Left + r.Width / 2, r.Top + r.Height / 2);
	}
}
