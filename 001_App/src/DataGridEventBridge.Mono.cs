/*
 * Mono's DataGridView stores FirstDisplayedScrollingRowIndex and HorizontalScrollingOffset without
 * moving what it shows: it scrolls only through the handlers of its own (here hidden) scroll bars,
 * which take pixel offsets and show whole columns, and after the MouseWheel handlers have run its
 * wheel code moves its own vertical bar by three of that bar's small steps. Under Mono the bridge
 * therefore hands each position its bars give the grid to those handlers too, and empties the
 * grid's own small step so that a wheel turn scrolls only by ScrollVerticalByWheel's step.
 * Elsewhere this does nothing.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

public sealed partial class DataGridEventBridge
{
	private static readonly bool onMono = Type.GetType("Mono.Runtime") != null;

	private void ScrollMonoGrid(bool vertical)
	{
		if (!onMono)
		{
			return;
		}
		int offset = 0;
		if (vertical)
		{
			for (int i = 0; i < this.grid.FirstDisplayedScrollingRowIndex; i++)
			{
				offset += this.grid.Rows[i].Visible ? this.grid.Rows[i].Height : 0;
			}
		}
		else
		{
			// Mono shows whole columns from the one holding the offset; the first column starting
			// at or after the offset is taken instead, so that the bar's end shows the last column.
			for (int i = 0; i < this.grid.Columns.Count && offset < this.grid.HorizontalScrollingOffset; i++)
			{
				offset += this.grid.Columns[i].Width;
			}
		}
		BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
		ScrollBar bar = (ScrollBar)typeof(DataGridView).GetField(vertical ? "verticalScrollBar" : "horizontalScrollBar", flags).GetValue(this.grid);
		bar.SmallChange = 0;
		bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, offset));
		typeof(DataGridView).GetMethod(vertical ? "OnVScrollBarScroll" : "OnHScrollBarScroll", flags).Invoke(this.grid, new object[] { bar, new ScrollEventArgs(ScrollEventType.ThumbPosition, offset) });
	}
}
