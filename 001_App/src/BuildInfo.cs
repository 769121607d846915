/*
 * What the start learned about the build: gq the update feed answered, gr it lists a newer version,
 * gs a newer version and the network is up; gt the date the update check compares, the newest
 * release's date when the feed gave one. p() runs after the main window shows and checks the build
 * date: with no date from the feed, gt becomes the build date of the running program (the time its
 * assembly file was written).
 */
using System;
using System.IO;

public static class BuildInfo
{
	public static bool gq;

	public static bool gr;

	public static bool gs;

	public static DateTime gt;

	public static void p()
	{
		if (gt == default(DateTime))
		{
			gt = File.GetLastWriteTime(typeof(BuildInfo).Assembly.Location);
		}
	}
}
