/*
 * Icons of the dock slots' context menu. The art is not in this source, so each is a blank
 * 16 by 16 placeholder, made once.
 */
using System.Drawing;

internal static class IconResources
{
	private static Image v;

	private static Image w;

	public static Image V()
	{
		return v ?? (v = new Bitmap(16, 16));
	}

	public static Image W()
	{
		return w ?? (w = new Bitmap(16, 16));
	}
}
