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
			HeaderImage = caption;
			ScaleBehavior = side;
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
		return layout.c.PreFilterMessage(ref m);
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
		layout.m(side);
		Application.DoEvents();
		DockContainer container = side.A;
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
		layout.x((s, e) => seen.Add("opened " + e.p().Text));
		layout.c((s, e) => seen.Add("closed " + e.p().Text + " z=" + layout.z?.Text));
		layout.m(first);
		layout.m(second);
		Assert.Same(second, layout.z);
		Assert.Equal(AutoScaleBehavior.Fill, first.DockPosition);
		ClickHeader(second.Slot, 10);
		Assert.Null(second.A);
		Assert.Same(first, layout.z);
		ClickHeader(first.Slot, 10);
		Assert.Null(layout.z);
		Assert.Equal(new[] { "opened a", "opened b", "closed b z=a", "closed a z=" }, seen);
		Assert.Empty(layout.akl());
	}

	[Fact]
	public void WindowMenuToggleTakesASidePanelAwayAndBringsItBackOnItsSide()
	{
		DockLayout layout = Host();
		SidePanel side = new SidePanel("box", AutoScaleBehavior.Right);
		layout.m(side);
		DockContainer right = side.A;
		foreach (bool docked in new[] { false, true })
		{
			if (((DockContent)side).A is null)
				layout.m(side);
			else
				layout.x(side);
			Assert.Equal(docked, side.A != null);
			Assert.Equal(docked, right.Visible);
			Assert.Equal(docked ? AutoScaleBehavior.Right : AutoScaleBehavior.None, side.DockPosition);
		}
		Assert.Same(right, side.A);
		Assert.Equal(new DockContent[] { side }, layout.akl());
	}

	[Fact]
	public void SlotListShowsItsContentsInKOrderAndPickingOneActivatesIt()
	{
		DockLayout layout = Host();
		DockContent[] items = "abc".Select((ch) => new DockContent { Text = ch.ToString() }).ToArray();
		DockContent selected = null;
		layout.p((s, e) => selected = e.p());
		foreach (DockContent item in items)
			layout.m(item);
		layout.x(items[0]);
		DockSlot slot = items[1].Slot;
		ToolStripMenuItem entry = slot.GetMenu().FindItemByTag(items[1]);
		Assert.Equal(new[] { "b", "c" }, entry.Owner.Items.Cast<ToolStripItem>().Select((i) => i.Text));
		Assert.Equal(new[] { 0, 1 }, new[] { items[1].K, items[2].K });
		entry.PerformClick();
		Assert.Same(items[1], layout.z);
		Assert.Same(items[1], selected);
		Assert.True(items[1].Visible && !items[2].Visible);
	}

	[Fact]
	public void LayoutRepaintsInTheCurrentTheme()
	{
		DockLayout layout = Host();
		SidePanel side = new SidePanel("tree", AutoScaleBehavior.Left);
		layout.m(side);
		Application.DoEvents();
		Color[] headers = new Color[2];
		Theme[] themes = { new DarkTheme(), new LightTheme() };
		for (int i = 0; i < 2; i++)
		{
			ThemeManager.p(themes[i]);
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
			layout.m(panels[i]);
		DockContainer left = panels[0].A;
		left.InsertContent(panels[3], panels[1].Slot, InsertPlacement.After);
		Assert.Equal(new[] { 0, 1, 3, 2 }, panels.Select((p) => p.Slot.GetOrder()));
		layout.x(panels[1]);
		Assert.Equal(new[] { 0, 2, 1 }, new[] { 0, 2, 3 }.Select((i) => panels[i].Slot.GetOrder()));
		Assert.Equal(new[] { 0, 1, 2 }, left.GetSlots().Select((s) => s.GetOrder()).OrderBy((o) => o));
	}

	[Fact]
	public void SideContainerHidesWithItsLastContentAndWithdrawsItsSplitter()
	{
		DockLayout layout = Host();
		SidePanel first = new SidePanel("1", AutoScaleBehavior.Bottom);
		SidePanel second = new SidePanel("2", AutoScaleBehavior.Bottom);
		layout.m(first);
		layout.m(second);
		DockContainer bottom = first.A;
		layout.x(first);
		Assert.True(bottom.Visible);
		Assert.Single(layout.Splitters);
		layout.x(second);
		Assert.False(bottom.Visible);
		Assert.Empty(layout.Splitters);
		layout.m(first);
		Assert.Single(layout.Splitters);
	}

	[Fact]
	public void MenuControllerListsEntriesByK()
	{
		MenuController menu = new MenuController(AutoScaleBehavior.Fill);
		ToolStripMenuItem[] entries = new[] { 2, 0, 1 }.Select((k) => new ToolStripMenuItem(k.ToString()) { Tag = new DockContent { K = k } }).ToArray();
		foreach (ToolStripMenuItem entry in entries)
			menu.AddMenuItem(entry);
		Assert.Equal(new[] { "0", "1", "2" }, entries[0].Owner.Items.Cast<ToolStripItem>().Select((i) => i.Text));
		// With one entry gone, a K past the end of the list is left out.
		menu.RemoveMenuItem(entries[1]);
		Assert.Equal(new[] { "1" }, entries[2].Owner.Items.Cast<ToolStripItem>().Select((i) => i.Text));
	}
}
