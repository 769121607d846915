/*
 * The screen's resolution: p() the display scale factor (1 at 96 dots per inch), m() and agr() the
 * horizontal and vertical dots per inch, read from a graphics of the screen.
 */
using System;
using System.Drawing;

public static class DpiScaler
{
	public static float p()
	{
		return m() / 96f;
	}

	public static float m()
	{
		using (Graphics graphics = Graphics.FromHwnd(IntPtr.Zero))
		{
			return graphics.DpiX;
		}
	}

	public static float agr()
	{
		using (Graphics graphics = Graphics.FromHwnd(IntPtr.Zero))
		{
			return graphics.DpiY;
		}
	}
}
