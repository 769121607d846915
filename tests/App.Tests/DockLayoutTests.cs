using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class DockLayoutTests
{
	private sealed class SidePanel : BaseForm
	{
		public SidePanel(string caption, AutoScaleBehavior side)
		{
			Caption = caption;
			DockSide = side;
			Width = 200;
		}
	}

	private static DockLayout Host()
	{
		Form form = new ThemedForm { Width = 900, Height = 600 };
		DockLayout layout = new DockLayout { Dock = DockStyle.Fill };
		form.Controls.Add(layout);
		form.Show();
		Application.DoEvents();
		return layout;
	}

	private static bool Mouse(DockLayout layout, int msg, int x, int y)
	{
		Message m = Message.Create(layout.Handle, msg, IntPtr.Zero, (IntPtr)((y << 16) | x));
		return layout.SplitterMessageFilter.PreFilterMessage(ref m);
	}

	private static void ClickHeader(DockSlot slot, int fromRight)
	{
		typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance)
			.Invoke(slot, new object[] { new MouseEventArgs(MouseButtons.Left, 1, slot.Width - fromRight, 10, 0) });
	}

	[Fact]
	public void SidePanelDocksOnItsSideAndDraggingItsSplitterResizesIt()
	{
		DockLayout layout = Host();
		SidePanel side = new SidePanel("tree", AutoScaleBehavior.Dpi);
		layout.Open(side);
		Application.DoEvents();
		DockContainer container = side.ParentContainer;
		Assert.Equal(AutoScaleBehavior.Left, side.DockPosition);
		Assert.True(container.Visible);
		Assert.Equal(DockStyle.Left, container.Dock);
		Assert.Equal(container, layout.Splitters.Single().GetContainer());
		int width = container.Width;
		int y = container.Height / 2;
		Assert.True(Mouse(layout, 0x201, container.Right, y));
		Mouse(layout, 0x200, container.Right + 60, y);
		Mouse(layout, 0x202, container.Right + 40, y);
		Assert.Equal(width + 100, container.Width);
		Assert.False(Mouse(layout, 0x201, container.Right + 100, y));
	}

	[Fact]
	public void CentreContentBecomesZAndItsCloseButtonUndocksItRaisingClosedWithZUpToDate()
	{
		DockLayout layout = Host();
		DockContent first = new DockContent { Text = "a" };
		DockContent second = new DockContent { Text = "b" };
		List<string> seen = new List<string>();
		layout.AddItemOpenedHandler((s, e) => seen.Add("opened " + e.Content().Text));
		layout.AddItemClosedHandler((s, e) => seen.Add("closed " + e.Content().Text + " z=" + layout.ActiveContent?.Text));
		layout.Open(first);
		layout.Open(second);
		Assert.Same(second, layout.ActiveContent);
		Assert.Equal(AutoScaleBehavior.Fill, first.DockPosition);
		ClickHeader(second.Slot, 10);
		Assert.Null(second.ParentContainer);
		Assert.Same(first, layout.ActiveContent);
		ClickHeader(first.Slot, 10);
		Assert.Null(layout.ActiveContent);
		Assert.Equal(new[] { "opened a", "opened b", "closed b z=a", "closed a z=" }, seen);
		Assert.Empty(layout.GetAllContents());
	}

	[Fact]
	public void WindowMenuToggleTakesASidePanelAwayAndBringsItBackOnItsSide()
	{
		DockLayout layout = Host();
		SidePanel side = new SidePanel("box", AutoScaleBehavior.Right);
		layout.Open(side);
		DockContainer right = side.ParentContainer;
		foreach (bool docked in new[] { false, true })
		{
			if (((DockContent)side).ParentContainer is null)
				layout.Open(side);
			else
				layout.Close(side);
			Assert.Equal(docked, side.ParentContainer != null);
			Assert.Equal(docked, right.Visible);
			Assert.Equal(docked ? AutoScaleBehavior.Right : AutoScaleBehavior.None, side.DockPosition);
		}
		Assert.Same(right, side.ParentContainer);
		Assert.Equal(new DockContent[] { side }, layout.GetAllContents());
	}

	[Fact]
	public void SlotListShowsItsContentsInKOrderAndPickingOneActivatesIt()
	{
		DockLayout layout = Host();
		DockContent[] items = "abc".Select((ch) => new DockContent { Text = ch.ToString() }).ToArray();
		DockContent selected = null;
		layout.AddItemSelectedHandler((s, e) => selected = e.Content());
		foreach (DockContent item in items)
			layout.Open(item);
		layout.Close(items[0]);
		DockSlot slot = items[1].Slot;
		ToolStripMenuItem entry = slot.GetMenu().FindItemByTag(items[1]);
		Assert.Equal(new[] { "b", "c" }, entry.Owner.Items.Cast<ToolStripItem>().Select((i) => i.Text));
		Assert.Equal(new[] { 0, 1 }, new[] { items[1].SlotOrder, items[2].SlotOrder });
		entry.PerformClick();
		Assert.Same(items[1], layout.ActiveContent);
		Assert.Same(items[1], selected);
		Assert.True(items[1].Visible && !items[2].Visible);
	}

	[Fact]
	public void LayoutRepaintsInTheCurrentTheme()
	{
		DockLayout layout = Host();
		SidePanel side = new SidePanel("tree", AutoScaleBehavior.Left);
		layout.Open(side);
		Application.DoEvents();
		Color[] headers = new Color[2];
		Theme[] themes = { new DarkTheme(), new LightTheme() };
		for (int i = 0; i < 2; i++)
		{
			ThemeManager.SetTheme(themes[i]);
			using (Bitmap bitmap = new Bitmap(side.Slot.Width, side.Slot.Height))
			{
				side.Slot.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
				headers[i] = bitmap.GetPixel(2, 2);
			}
			Assert.Equal(ThemeManager.GetCurrent().GetPalette().GetHeaderColor().ToArgb(), headers[i].ToArgb());
		}
		Assert.NotEqual(headers[0], headers[1]);
	}

	[Fact]
	public void SlotOrdersStayGapFreeOnInsertAndRemove()
	{
		DockLayout layout = Host();
		SidePanel[] panels = Enumerable.Range(0, 4).Select((i) => new SidePanel(i.ToString(), AutoScaleBehavior.Left)).ToArray();
		for (int i = 0; i < 3; i++)
			layout.Open(panels[i]);
		DockContainer left = panels[0].ParentContainer;
		left.InsertContent(panels[3], panels[1].Slot, InsertPlacement.After);
		Assert.Equal(new[] { 0, 1, 3, 2 }, panels.Select((p) => p.Slot.GetOrder()));
		layout.Close(panels[1]);
		Assert.Equal(new[] { 0, 2, 1 }, new[] { 0, 2, 3 }.Select((i) => panels[i].Slot.GetOrder()));
		Assert.Equal(new[] { 0, 1, 2 }, left.GetSlots().Select((s) => s.GetOrder()).OrderBy((o) => o));
	}

	[Fact]
	public void SideContainerHidesWithItsLastContentAndWithdrawsItsSplitter()
	{
		DockLayout layout = Host();
		SidePanel first = new SidePanel("1", AutoScaleBehavior.Bottom);
		SidePanel second = new SidePanel("2", AutoScaleBehavior.Bottom);
		layout.Open(first);
		layout.Open(second);
		DockContainer bottom = first.ParentContainer;
		layout.Close(first);
		Assert.True(bottom.Visible);
		Assert.Single(layout.Splitters);
		layout.Close(second);
		Assert.False(bottom.Visible);
		Assert.Empty(layout.Splitters);
		layout.Open(first);
		Assert.Single(layout.Splitters);
	}

	[Fact]
	public void MenuControllerListsEntriesByK()
	{
		MenuController menu = new MenuController(AutoScaleBehavior.Fill);
		ToolStripMenuItem[] entries = new[] { 2, 0, 1 }.Select((k) => new ToolStripMenuItem(k.ToString()) { Tag = new DockContent { SlotOrder = k } }).ToArray();
		foreach (ToolStripMenuItem entry in entries)
			menu.AddMenuItem(entry);
		Assert.Equal(new[] { "0", "1", "2" }, entries[0].Owner.Items.Cast<ToolStripItem>().Select((i) => i.Text));
		// With one entry gone, a K past the end of the list is left out.
		menu.RemoveMenuItem(entries[1]);
		Assert.Equal(new[] { "1" }, entries[2].Owner.Items.Cast<ToolStripItem>().Select((i) => i.Text));
	}
}
