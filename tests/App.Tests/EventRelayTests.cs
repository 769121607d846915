using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class EventRelayTests
{
	private static DataGridEventBridge NewGrid(Form form, int rows, int columns)
	{
		DataGridEventBridge bridge = new DataGridEventBridge { Size = new Size(200, 160) };
		bridge.AllowUserToAddRows = false;
		bridge.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
		bridge.ColumnHeadersHeight = 20;
		bridge.RowTemplate.Height = 20;
		for (int c = 0; c < columns; c++)
		{
			bridge.Columns.Add("c" + c, "C" + c);
		}
		for (int r = 0; r < rows; r++)
		{
			bridge.GetRows().Add(Enumerable.Range(0, columns).Select(c => (object)(r + "." + c)).ToArray());
		}
		form.Controls.Add(bridge);
		form.Show();
		Application.DoEvents();
		return bridge;
	}

	private static DataGridView Inner(DataGridEventBridge bridge)
	{
		return bridge.Controls.OfType<DataGridView>().Single();
	}

	private static ScrollBarControl Bar(DataGridEventBridge bridge, ScrollOrientation orientation)
	{
		return bridge.Controls.OfType<ScrollBarControl>().Single(b => b.Orientation == orientation);
	}

	private static void Raise(Control control, string method, EventArgs e)
	{
		typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
	}

	private static int TopRow(DataGridEventBridge bridge)
	{
		return bridge.HitTest(5, 25).RowIndex;
	}

	private static object[] Column(DataGridEventBridge bridge, int column)
	{
		return bridge.GetRows().Cast<DataGridViewRow>().Select(r => r.Cells[column].Value).ToArray();
	}

	[Fact]
	public void RelayListsTheHandedNodesWithTheirLabelsPaintedAndNullEmptiesIt()
	{
		using (Form form = new Form { ClientSize = new Size(500, 200) })
		{
			EventRelay relay = new EventRelay { Dock = DockStyle.Fill };
			form.Controls.Add(relay);
			ExplorerNode folder = new ExplorerNode("folder");
			foreach (Color back in new[] { Color.Orange, Color.Purple, Color.Empty })
			{
				ExplorerNode node = new ExplorerNode("n" + back.Name);
				node.GetLabel().SetColors(back.IsEmpty ? null : "WWW", Color.White, back);
				folder.GetChildren().Add(node);
			}
			form.Show();
			relay.ShowNodes(folder.GetChildren());
			Application.DoEvents();
			DataGridEventBridge grid = relay.Controls.OfType<DataGridEventBridge>().Single();
			Assert.Equal(new object[] { "nOrange", "nPurple", "n0" }, Column(grid, 1));
			Bitmap bitmap = new Bitmap(Inner(grid).Width, Inner(grid).Height);
			Inner(grid).DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
			int[] colours = Enumerable.Range(0, bitmap.Width * bitmap.Height).Select(i => bitmap.GetPixel(i % bitmap.Width, i / bitmap.Width).ToArgb()).ToArray();
			Assert.Contains(Color.Orange.ToArgb(), colours);
			Assert.Contains(Color.Purple.ToArgb(), colours);
			relay.ShowNodes(null);
			Assert.Equal(0, grid.GetRows().Count);
		}
	}

	[Fact]
	public void BarsScrollALongListByDraggingAndByTheWheel()
	{
		using (Form form = new Form())
		{
			DataGridEventBridge bridge = NewGrid(form, 50, 2);
			ScrollBarControl bar = Bar(bridge, ScrollOrientation.Vertical);
			Raise(bar, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
			Raise(bar, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 5, bar.Height * 2, 0));
			Raise(bar, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, bar.Height * 2, 0));
			Assert.Equal(bar.Maximum - bar.LargeChange + 1, bar.Value);
			Assert.Equal(44, TopRow(bridge));
			Raise(Inner(bridge), "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 5, 5, 120));
			Raise(Inner(bridge), "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 5, 5, 120));
			Assert.Equal(43, bar.Value);
			Assert.Equal(43, TopRow(bridge));
			Raise(bar, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 1, 0));
			Assert.Equal(36, TopRow(bridge));
		}
	}

	[Fact]
	public void BarRangesFollowTheRowsAndColumns()
	{
		using (Form form = new Form())
		{
			DataGridEventBridge bridge = NewGrid(form, 50, 3);
			ScrollBarControl vertical = Bar(bridge, ScrollOrientation.Vertical);
			ScrollBarControl horizontal = Bar(bridge, ScrollOrientation.Horizontal);
			// 160 - 14 (the bar) - 20 (the header) leaves room for 6 whole rows of 20.
			Assert.Equal(7, vertical.LargeChange);
			Assert.Equal(51, vertical.Maximum);
			Assert.True(horizontal.Visible);
			Assert.Equal(198, horizontal.LargeChange);
			Assert.Equal(300, horizontal.Maximum);
			while (bridge.GetRows().Count > 3)
			{
				bridge.GetRows().RemoveAt(0);
			}
			foreach (DataGridViewColumn column in bridge.Columns)
			{
				column.Width = 50;
			}
			Assert.Equal(4, vertical.LargeChange);
			Assert.Equal(5, vertical.Maximum);
			Assert.False(horizontal.Visible);
		}
	}

	[Fact]
	public void PasteSpreadsFromTheSelectionAndStopsAtTheLastRowAndColumn()
	{
		using (Form form = new Form())
		{
			DataGridEventBridge bridge = NewGrid(form, 3, 3);
			bridge.ClearSelection();
			bridge.GetRows()[1].Selected = true;
			Clipboard.SetText("a\tb\tc\td\n\ne\tf\ng");
			Raise(Inner(bridge), "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.V));
			Assert.Equal(new object[] { "0.0", "a", "e" }, Column(bridge, 0));
			Assert.Equal(new object[] { "0.1", "b", "f" }, Column(bridge, 1));
			Assert.Equal(new object[] { "0.2", "c", "2.2" }, Column(bridge, 2));
		}
	}

	[Fact]
	public void DraggedRowsDropAtTheIndicatedRow()
	{
		using (Form form = new Form())
		{
			DataGridEventBridge bridge = NewGrid(form, 5, 1);
			bridge.ClearSelection();
			bridge.GetRows()[0].Selected = true;
			Rectangle target = bridge.GetCellDisplayRectangle(0, 3, false);
			Point screen = bridge.PointToScreen(new Point(target.X + 5, target.Y + 5));
			DataObject data = new DataObject(new RowDragData());
			Raise(Inner(bridge), "OnDragOver", new DragEventArgs(data, 0, screen.X, screen.Y, DragDropEffects.Move, DragDropEffects.Move));
			Raise(Inner(bridge), "OnDragDrop", new DragEventArgs(data, 0, screen.X, screen.Y, DragDropEffects.Move, DragDropEffects.Move));
			Assert.Equal(new object[] { "1.0", "2.0", "0.0", "3.0", "4.0" }, Column(bridge, 0));
		}
	}

	[Fact]
	public void ThemeSwitchRecoloursTheGridAndTheRelay()
	{
		using (Form form = new Form())
		{
			DataGridEventBridge bridge = NewGrid(form, 50, 1);
			EventRelay relay = new EventRelay();
			ThemeManager.SetTheme(new DarkTheme());
			relay.ApplyTheme();
			ColorPalette palette = ThemeManager.GetCurrent().GetPalette();
			Assert.Equal(palette.GetBackgroundColor(), bridge.BackgroundColor);
			Assert.Equal(palette.GetRowColor(), Inner(bridge).DefaultCellStyle.BackColor);
			Assert.Equal(palette.GetHeaderColor(), Bar(bridge, ScrollOrientation.Vertical).BackColor);
			Assert.Equal(palette.GetBackgroundColor(), relay.BackColor);
			ThemeManager.SetTheme(new LightTheme());
		}
	}

	[Fact]
	public void ContrastColourIsDarkOnLightAndLightOnDark()
	{
		Assert.Equal(Color.Black, ContrastColors.GetContrastColor(Color.White));
		Assert.Equal(Color.Black, ContrastColors.GetContrastColor(Color.Yellow));
		Assert.Equal(Color.White, ContrastColors.GetContrastColor(Color.Navy));
		Assert.Equal(Color.White, ContrastColors.GetContrastColor(Color.FromArgb(0, 120, 215)));
	}
}
