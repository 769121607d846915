/*
 * Paints menu bars, drop-downs and their items in the current theme's palette, and spaces drop-down
 * items with the current theme's LayoutMetrics: item padding, separator height, icon margin and the
 * submenu arrow's offset.
 */
using System.Drawing;
using System.Windows.Forms;

public sealed class MenuRenderer : ToolStripRenderer
{
	private static ColorPalette Palette()
	{
		return ThemeManager.GetCurrent().GetPalette();
	}

	private static LayoutMetrics Metrics()
	{
		return ThemeManager.GetCurrent().GetMetrics();
	}

	protected override void InitializeItem(ToolStripItem item)
	{
		base.InitializeItem(item);
		if (item.Owner is ToolStripDropDown)
		{
			if (item is ToolStripSeparator)
			{
				item.AutoSize = false;
				item.Height = Metrics().GetSeparatorHeight();
			}
			else
			{
				item.Padding = new Padding(0, Metrics().GetMenuPadding() / 4, 0, Metrics().GetMenuPadding() / 4);
			}
		}
	}

	protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
	{
		using (SolidBrush brush = new SolidBrush(e.ToolStrip is ToolStripDropDown ? Palette().GetControlBackColor() : Palette().GetBackgroundColor()))
		{
			e.Graphics.FillRectangle(brush, e.AffectedBounds);
		}
	}

	protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
	{
		if (e.ToolStrip is ToolStripDropDown)
		{
			using (Pen pen = new Pen(Palette().GetBorderColor()))
			{
				e.Graphics.DrawRectangle(pen, 0, 0, e.ToolStrip.Width - 1, e.ToolStrip.Height - 1);
			}
		}
	}

	protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
	{
		using (SolidBrush brush = new SolidBrush(Palette().GetControlBackColor()))
		{
			e.Graphics.FillRectangle(brush, e.AffectedBounds);
		}
	}

	protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
	{
		Rectangle bounds = new Rectangle(Point.Empty, e.Item.Size);
		bool highlighted = e.Item.Enabled && (e.Item.Selected || e.Item.Pressed);
		Color back = highlighted ? Palette().GetActiveSelectionColor() : (e.Item.Owner is ToolStripDropDown ? Palette().GetControlBackColor() : Palette().GetBackgroundColor());
		using (SolidBrush brush = new SolidBrush(back))
		{
			e.Graphics.FillRectangle(brush, bounds);
		}
	}

	protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
	{
		bool highlighted = e.Item.Enabled && (e.Item.Selected || e.Item.Pressed);
		e.TextColor = !e.Item.Enabled ? Palette().GetDisabledTextColor() : (highlighted ? Palette().GetSelectedTextColor() : Palette().GetTextColor());
		base.OnRenderItemText(e);
	}

	protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
	{
		int y = e.Item.Height / 2;
		int left = e.Vertical ? 0 : Metrics().GetIconSize() + Metrics().GetTextOffset();
		using (SolidBrush brush = new SolidBrush(Palette().GetControlBackColor()))
		{
			e.Graphics.FillRectangle(brush, 0, 0, e.Item.Width, e.Item.Height);
		}
		using (Pen pen = new Pen(Palette().GetBorderColor()))
		{
			e.Graphics.DrawLine(pen, left, y, e.Item.Width, y);
		}
	}

	protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
	{
		e.ArrowColor = e.Item.Enabled ? Palette().GetTextColor() : Palette().GetDisabledTextColor();
		e.ArrowRectangle = new Rectangle(e.Item.Width - Metrics().GetArrowOffset() - e.ArrowRectangle.Width / 2, e.ArrowRectangle.Y, e.ArrowRectangle.Width, e.ArrowRectangle.Height);
		base.OnRenderArrow(e);
	}

	protected override void OnRenderItemCheck(ToolStripItemImageRenderEventArgs e)
	{
		using (Pen pen = new Pen(Palette().GetTextColor(), 2f))
		{
			Rectangle r = e.ImageRectangle;
			e.Graphics.DrawLines(pen, new[] { new Point(r.Left + 3, r.Top + r.Height / 2), new Point(r.Left + r.Width / 2 - 1, r.Bottom - 4), new Point(r.Right - 3, r.Top + 3) });
		}
	}
}
