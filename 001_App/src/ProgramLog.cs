/*
 * The program's log, a text file under the user's temporary folder named after the program. Start()
 * opens it for the session: from then on the program's trace output is appended to it.
 */
using System.Diagnostics;
using System.IO;

public static class ProgramLog
{
	public static string FilePath()
	{
		return Path.Combine(Path.GetTempPath(), typeof(ProgramLog).Assembly.GetName().Name + ".log");
	}

	public static void Start()
	{
		Trace.Listeners.Add(new TextWriterTraceListener(FilePath()));
		Trace.AutoFlush = true;
	}
}
