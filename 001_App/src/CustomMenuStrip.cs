/*
 * Menu bar drawn by MenuRenderer, with 3-pixel left padding and 2-pixel top and bottom padding.
 */
using System.Windows.Forms;

public sealed class CustomMenuStrip : MenuStrip
{
	public CustomMenuStrip()
	{
		base.Renderer = new MenuRenderer();
		base.Padding = new Padding(3, 2, 0, 2);
	}
}
