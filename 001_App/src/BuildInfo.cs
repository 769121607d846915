/*
 * What the start learned about the build: FeedAnswered the update feed answered, NewerVersion it
 * lists a newer version, NewerVersionOnline a newer version and the network is up; ReleaseDate the
 * date the update check compares, the newest release's date when the feed gave one. SetBuildDate()
 * runs after the main window shows and checks the build date: with no date from the feed,
 * ReleaseDate becomes the build date of the running program (the time its assembly file was
 * written).
 */
using System;
using System.IO;

public static class BuildInfo
{
	public static bool FeedAnswered;

	public static bool NewerVersion;

	public static bool NewerVersionOnline;

	public static DateTime ReleaseDate;

	public static void SetBuildDate()
	{
		if (ReleaseDate == default(DateTime))
		{
			ReleaseDate = File.GetLastWriteTime(typeof(BuildInfo).Assembly.Location);
		}
	}
}
