using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class ControlPaintTests
{
	private static Bitmap Paint(Control control)
	{
		Bitmap bitmap = new Bitmap(control.Width, control.Height);
		control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
		return bitmap;
	}

	private static bool Has(Bitmap bitmap, Color color)
	{
		for (int x = 0; x < bitmap.Width; x++)
		{
			for (int y = 0; y < bitmap.Height; y++)
			{
				if (bitmap.GetPixel(x, y).ToArgb() == color.ToArgb())
				{
					return true;
				}
			}
		}
		return false;
	}

	[Fact]
	public void StateRadioButtonPaintsTheColoursOfItsState()
	{
		ThemeManager.SetTheme(new DarkTheme());
		ColorPalette palette = ThemeManager.GetCurrent().GetPalette();
		using (StateRadioButton button = new StateRadioButton { Size = new Size(120, 20), Text = "WWWW", Checked = true })
		{
			Bitmap normal = Paint(button);
			Assert.Equal(palette.GetControlBackColor().ToArgb(), normal.GetPixel(119, 0).ToArgb());
			Assert.Equal(palette.GetTextColor().ToArgb(), normal.GetPixel(7, 10).ToArgb());
			Assert.True(Has(normal, palette.GetTextColor()));
			typeof(StateRadioButton).GetMethod("OnMouseMove", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(button, new object[] { new MouseEventArgs(MouseButtons.None, 0, 5, 5, 0) });
			Bitmap hover = Paint(button);
			Assert.Equal(palette.GetHoverDotColor().ToArgb(), hover.GetPixel(7, 10).ToArgb());
			Assert.True(Has(hover, palette.GetHoverBorderColor()));
			button.Enabled = false;
			Bitmap disabled = Paint(button);
			Assert.Equal(palette.GetPressedDotColor().ToArgb(), disabled.GetPixel(7, 10).ToArgb());
			Assert.True(Has(disabled, palette.GetDisabledTextColor()));
		}
		ThemeManager.SetTheme(new LightTheme());
	}

	[Fact]
	public void UnderlinedLabelPaintsTextAndLineInTheThemeColours()
	{
		ThemeManager.SetTheme(new DarkTheme());
		ColorPalette palette = ThemeManager.GetCurrent().GetPalette();
		using (UnderlinedLabel label = new UnderlinedLabel { Size = new Size(200, 20), Text = "WWW" })
		{
			Bitmap bitmap = Paint(label);
			Assert.Equal(palette.GetBackgroundColor().ToArgb(), bitmap.GetPixel(199, 19).ToArgb());
			Assert.True(Has(bitmap, palette.GetTextColor()));
			Assert.Contains(Enumerable.Range(0, 20), y => bitmap.GetPixel(190, y).ToArgb() == palette.GetLineColor().ToArgb());
		}
		ThemeManager.SetTheme(new LightTheme());
	}

	[Fact]
	public void MenuRendererPaintsAMenuInThePalette()
	{
		ThemeManager.SetTheme(new DarkTheme());
		ColorPalette palette = ThemeManager.GetCurrent().GetPalette();
		using (Form form = new Form { Size = new Size(300, 200) })
		{
			CustomMenuStrip strip = new CustomMenuStrip();
			ToolStripMenuItem item = new ToolStripMenuItem("WWWW");
			strip.Items.Add(item);
			strip.Items.Add(new ToolStripMenuItem("Off") { Enabled = false });
			form.Controls.Add(strip);
			form.Show();
			Bitmap bitmap = Paint(strip);
			Assert.Equal(palette.GetBackgroundColor().ToArgb(), bitmap.GetPixel(bitmap.Width - 2, bitmap.Height / 2).ToArgb());
			Assert.True(Has(bitmap, palette.GetTextColor()));
			item.Select();
			bitmap = Paint(strip);
			Assert.Equal(palette.GetActiveSelectionColor().ToArgb(), bitmap.GetPixel(item.Bounds.Left + 2, item.Bounds.Top + 2).ToArgb());
		}
		ThemeManager.SetTheme(new LightTheme());
	}
}
