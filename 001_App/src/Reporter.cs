/*
 * Writes the display's scale factor and its horizontal and vertical dots per inch as one line of the
 * program's log.
 */
using System;
using System.Globalization;
using System.IO;

public static class Reporter
{
	public static void WriteDisplayScale(float scale, float dpiX, float dpiY)
	{
		string line = string.Format(CultureInfo.InvariantCulture, "{0} {1} {2}", scale, dpiX, dpiY);
		File.AppendAllText(ProgramLog.FilePath(), line + Environment.NewLine);
	}
}
