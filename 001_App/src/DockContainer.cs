/*
 * Hosts docked content for one side of a window (left, right or bottom) or for the centre,
 * arranging it in numbered slots that stack along that side. Content arrives through
 * AddContentToSlot or InsertContent and leaves through RemoveContent. Each of these keeps the slot
 * orders gap-free, shows or hides the container and its splitter as slots appear and vanish, and
 * then calls ArrangeSlots to re-dock and resize them. Side containers start hidden and appear with
 * their first content, while the centre stays visible and puts content given no slot into its
 * first slot. The splitter is registered in the layout's shared Splitters list and repositioned on
 * layout and when a form resize ends.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// Hidden from the Windows Forms designer toolbox; instances are built in code with a layout and a
/// position.
/// </summary>
[System.ComponentModel.ToolboxItem(false)]
public sealed class DockContainer : Panel
{
	/// <summary>
	/// A slot's place on screen comes from its GetOrder value, not from its index in this list.
	/// </summary>
	private List<DockSlot> slots;
	private Form parentForm;
	private DockSplitter splitter;
	private DockLayout layout;
	/// <summary>
	/// The edge this container docks to, or Fill for the centre; it is fixed at construction, since
	/// SetPosition is private and only the constructor calls it.
	/// </summary>
	private AutoScaleBehavior position;
	public DockContainer(DockLayout layout, AutoScaleBehavior position)
	{
		slots = new List<DockSlot>();
		SetLayout(layout);
		SetPosition(position);
		// Must follow SetPosition, because it reads the position to choose dock, padding and
		// initial visibility.
		ApplyPosition();
	}
	public DockLayout GetLayout()
	{
		return layout;
	}
	private void SetLayout(DockLayout value)
	{
		layout = value;
	}
	public AutoScaleBehavior GetPosition()
	{
		return position;
	}
	private void SetPosition(AutoScaleBehavior value)
	{
		position = value;
	}
	public DockContent GetActiveContent()
	{
		// Only the centre reports active content, and only from its first slot; side containers
		// and an empty centre return null.
		if (GetPosition() != AutoScaleBehavior.Fill || slots.Count == 0)
		{
			return null;
		}
		return slots[0].GetActiveContent();
	}
	public System.Collections.Generic.List<DockSlot> GetSlots()
	{
		// Returns a new list, so callers can change it without altering the container's own slots.
		return System.Linq.Enumerable.ToList(slots);
	}
	internal void AddContent(DockContent content)
	{
		this.AddContentToSlot(content, null);
	}
	internal void AddContentToSlot(DockContent content, DockSlot slot)
	{
		if (slot == null)
		{
			// With no slot given, the centre reuses its first slot so its content stacks together,
			// while a side container always opens a new slot after the last one.
			if (GetPosition() == AutoScaleBehavior.Fill && slots.Count > 0)
			{
				slot = slots[0];
			}
			else
			{
				slot = CreateSlot();
			}
		}
		content.ParentContainer = this;
		slot.AddContent(content);
		// The first content in a hidden side container shows it and registers its splitter; later
		// additions find it visible and skip this.
		if (!base.Visible)
		{
			base.Visible = true;
			AttachSplitter();
		}
		ArrangeSlots();
	}
	internal void InsertContent(DockContent content, DockSlot slot, InsertPlacement placement)
	{
		// Orders are positions, and After targets one past the given slot. Example: with orders 0,
		// 1 and 2, inserting after slot 1 gives 2; InsertSlotAt moves the old 2 to 3, and the new
		// slot takes 2.
		int order = slot.GetOrder();
		if (placement == InsertPlacement.After)
		{
			order++;
		}
		DockSlot newSlot = this.InsertSlotAt(order);
		content.ParentContainer = this;
		newSlot.AddContent(content);
		if (!base.Visible)
		{
			base.Visible = true;
			AttachSplitter();
		}
		ArrangeSlots();
	}
	internal void RemoveContent(DockContent content)
	{
		content.ParentContainer = null;
		DockSlot slot = content.Slot;
		slot.RemoveContent(content);
		content.DockPosition = AutoScaleBehavior.None;
		// An emptied slot is dropped so no blank space remains; RemoveSlot closes the gap in the
		// orders.
		if (slot.GetContentCount() == 0)
		{
			RemoveSlot(slot);
		}
		// A side container with no slots hides and withdraws its splitter; the centre stays
		// visible even when empty.
		if (slots.Count == 0 && GetPosition() != AutoScaleBehavior.Fill)
		{
			base.Visible = false;
			DetachSplitter();
		}
		ArrangeSlots();
	}
	public System.Collections.Generic.List<DockContent> GetContents()
	{
		System.Collections.Generic.List<DockContent> list = new System.Collections.Generic.List<DockContent>();
		foreach (DockSlot slot in slots)
		{
			list.AddRange(slot.GetContents());
		}
		return list;
	}
	private DockSlot CreateSlot()
	{
		// The new slot goes after the highest order present: with orders 2 and 0 the loop yields
		// 3, and with no slots it is 0.
		int order = 0;
		if (slots.Count >= 1)
		{
			order = -1;
			foreach (DockSlot current in slots)
			{
				if (current.GetOrder() >= order)
				{
					order = current.GetOrder() + 1;
				}
			}
		}
		DockSlot slot = new DockSlot(GetLayout(), this, order);
		slots.Add(slot);
		base.Controls.Add(slot);
		return slot;
	}
	private DockSlot InsertSlotAt(int order)
	{
		// Every slot at or after the target moves up one, so the new slot takes its order without
		// a duplicate.
		foreach (DockSlot current in slots)
		{
			if (current.GetOrder() >= order)
			{
				current.SetOrder(current.GetOrder() + 1);
			}
		}
		DockSlot slot = new DockSlot(GetLayout(), this, order);
		slots.Add(slot);
		base.Controls.Add(slot);
		return slot;
	}
	private void RemoveSlot(DockSlot slot)
	{
		// Orders above the removed one move down by one, so removing 1 from 0, 1, 2 leaves 0, 1.
		int removedOrder = slot.GetOrder();
		slots.Remove(slot);
		base.Controls.Remove(slot);
		foreach (DockSlot item in slots)
		{
			if (item.GetOrder() > removedOrder)
			{
				item.SetOrder(item.GetOrder() - 1);
			}
		}
	}
	private void ArrangeSlots()
	{
		// Slots on the left or right stack top to bottom, bottom slots line up left to right, and
		// in the centre every slot is docked Fill.
		System.Windows.Forms.DockStyle dock;
		switch (GetPosition())
		{
		default:
			dock = System.Windows.Forms.DockStyle.Fill;
			break;
		case AutoScaleBehavior.Left:
		case AutoScaleBehavior.Right:
			dock = System.Windows.Forms.DockStyle.Top;
			break;
		case AutoScaleBehavior.Bottom:
			dock = System.Windows.Forms.DockStyle.Left;
			break;
		}
		// A single slot always fills the whole container, whatever the side.
		if (slots.Count == 1)
		{
			slots[0].Dock = System.Windows.Forms.DockStyle.Fill;
			return;
		}
		if (slots.Count > 1)
		{
			// Walking from the highest order down and sending each slot to the back leaves order 0
			// at the very back. Windows Forms docks from the back of the z-order forward, so order
			// 0 takes the edge first and the highest order, docked Fill, gets the space left over.
			DockSlot last = slots.OrderByDescending((DockSlot s) => s.GetOrder()).First();
			System.Collections.Generic.List<DockSlot> list = slots.OrderByDescending((DockSlot s) => s.GetOrder()).ToList();
			foreach (DockSlot item in list)
			{
				item.SendToBack();
				if (item.GetOrder() == last.GetOrder())
				{
					item.Dock = System.Windows.Forms.DockStyle.Fill;
				}
				else
				{
					item.Dock = dock;
				}
			}
			SizeSlots();
		}
	}
	private void SizeSlots()
	{
		if (slots.Count <= 1)
		{
			return;
		}
		System.Drawing.Size size = new System.Drawing.Size(0, 0);
		switch (GetPosition())
		{
		// The centre returns here, since all its slots are docked Fill.
		default:
			return;
		case AutoScaleBehavior.Left:
		case AutoScaleBehavior.Right:
			// Equal shares by integer division: a left container 301 pixels high with 3 slots
			// gives each slot 100 pixels, and docking then stretches the Fill slot over the
			// remainder.
			size = new System.Drawing.Size(base.ClientRectangle.Width, base.ClientRectangle.Height / slots.Count);
			break;
		case AutoScaleBehavior.Bottom:
			size = new System.Drawing.Size(base.ClientRectangle.Width / slots.Count, base.ClientRectangle.Height);
			break;
		}
		foreach (DockSlot item in slots)
		{
			item.Size = size;
		}
	}
	private void ApplyPosition()
	{
		// Side containers start hidden until content arrives. The one-pixel padding on the edge
		// facing the rest of the window leaves room for the border line that OnPaint draws there.
		base.MinimumSize = new System.Drawing.Size(50, 50);
		switch (GetPosition())
		{
		default:
			base.Dock = System.Windows.Forms.DockStyle.Fill;
			base.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
			break;
		case AutoScaleBehavior.Left:
			base.Dock = System.Windows.Forms.DockStyle.Left;
			base.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			base.Visible = false;
			break;
		case AutoScaleBehavior.Right:
			base.Dock = System.Windows.Forms.DockStyle.Right;
			base.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
			base.Visible = false;
			break;
		case AutoScaleBehavior.Bottom:
			base.Dock = System.Windows.Forms.DockStyle.Bottom;
			base.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
			base.Visible = false;
			break;
		}
	}
	private void AttachSplitter()
	{
		// Drops any earlier splitter from the layout's list first, so showing the container again
		// never leaves two of its splitters registered.
		if (splitter != null && GetLayout().Splitters.Contains(splitter))
		{
			GetLayout().Splitters.Remove(splitter);
		}
		// The centre gets no splitter. Otherwise the splitter sits on the inner edge: Right for a
		// left container, Left for a right one and Top for the bottom one.
		switch (GetPosition())
		{
		default:
			return;
		case AutoScaleBehavior.Left:
			splitter = new DockSplitter(GetLayout(), this, SplitterAlignment.Right);
			break;
		case AutoScaleBehavior.Right:
			splitter = new DockSplitter(GetLayout(), this, SplitterAlignment.Left);
			break;
		case AutoScaleBehavior.Bottom:
			splitter = new DockSplitter(GetLayout(), this, SplitterAlignment.Top);
			break;
		}
		GetLayout().Splitters.Add(splitter);
	}
	private void DetachSplitter()
	{
		// The field keeps its reference; AttachSplitter later replaces it with a new splitter.
		if (GetLayout().Splitters.Contains(splitter))
		{
			GetLayout().Splitters.Remove(splitter);
		}
	}
	protected override void OnCreateControl()
	{
		base.OnCreateControl();
		// The parent form is looked up once the control is created, and its ResizeEnd is hooked so
		// the splitter is repositioned after the user finishes resizing the form.
		parentForm = FindForm();
		parentForm.ResizeEnd += OnFormResizeEnd;
	}
	protected override void OnResize(System.EventArgs e)
	{
		base.OnResize(e);
		// Re-divides the slot sizes whenever the container itself resizes, for example when its
		// height or width changes with the form.
		SizeSlots();
	}
	private void OnFormResizeEnd(object sender, System.EventArgs e)
	{
		if (splitter != null)
		{
			splitter.Reposition();
		}
	}
	protected override void OnLayout(LayoutEventArgs levent)
	{
		base.OnLayout(levent);
		// Layout runs after docking or visibility changes, so the splitter is repositioned then as
		// well as at the end of a form resize.
		if (splitter != null)
		{
			splitter.Reposition();
		}
	}
	public void RefreshSlots()
	{
		// Repaints this container first, then asks each slot to refresh its own content.
		Invalidate();
		foreach (DockSlot item in slots)
		{
			item.RefreshContent();
		}
	}
	protected override void OnPaint(PaintEventArgs e)
	{
		System.Drawing.Graphics graphics = e.Graphics;
		if (!base.Visible)
		{
			// A hidden container paints nothing.
			return;
		}
		// Colours are read from the theme's current palette on every paint, and the brush and pen
		// are disposed in finally blocks even if drawing throws.
		SolidBrush solidBrush = new SolidBrush(ThemeManager.GetCurrent().GetPalette().GetBackgroundColor());
		try
		{
			graphics.FillRectangle(solidBrush, base.ClientRectangle);
		}
		finally
		{
			solidBrush.Dispose();
		}
		System.Drawing.Pen pen = new System.Drawing.Pen(ThemeManager.GetCurrent().GetPalette().GetBorderColor());
		try
		{
			// Draws one border line on the padded edge: the top for the centre, the left for a
			// right container, and Right - 1 for a left container, because Right is one past the
			// last pixel column. The bottom container draws none.
			if (GetPosition() == AutoScaleBehavior.Fill)
			{
				graphics.DrawLine(pen, base.ClientRectangle.Left, 0, base.ClientRectangle.Right, 0);
			}
			if (GetPosition() == AutoScaleBehavior.Right)
			{
				graphics.DrawLine(pen, base.ClientRectangle.Left, 0, base.ClientRectangle.Left, base.ClientRectangle.Height);
			}
			if (GetPosition() == AutoScaleBehavior.Left)
			{
				graphics.DrawLine(pen, base.ClientRectangle.Right - 1, 0, base.ClientRectangle.Right - 1, base.ClientRectangle.Height);
			}
		}
		finally
		{
			pen.Dispose();
		}
	}
}
