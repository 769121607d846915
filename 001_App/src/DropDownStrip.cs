/*
 * A context menu drawn by MenuRenderer in the current theme.
 */
using System.Windows.Forms;

public sealed class DropDownStrip : ContextMenuStrip
{
	public DropDownStrip()
	{
		base.Renderer = new MenuRenderer();
	}
}
