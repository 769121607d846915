/*
 * The screen's resolution: ScaleFactor() the display scale factor (1 at 96 dots per inch), DpiX() and DpiY() the
 * horizontal and vertical dots per inch, read from a graphics of the screen.
 */
using System;
using System.Drawing;

public static class DpiScaler
{
	public static float ScaleFactor()
	{
		return DpiX() / 96f;
	}

	public static float DpiX()
	{
		using (Graphics graphics = Graphics.FromHwnd(IntPtr.Zero))
		{
			return graphics.DpiX;
		}
	}

	public static float DpiY()
	{
		using (Graphics graphics = Graphics.FromHwnd(IntPtr.Zero))
		{
			return graphics.DpiY;
		}
	}
}
