/*
 * The main window's status strip, drawn by MenuRenderer in the current theme.
 */
using System.Windows.Forms;

public sealed class StatusBar : StatusStrip
{
	public StatusBar()
	{
		base.Renderer = new MenuRenderer();
	}
}
