/*
 * The start's single-instance check: TryAcquire() takes a lock file under the user's temporary folder for
 * the life of the process and returns false, which ends the start, when another holder has it. The
 * file is opened unshared (Windows refuses any second opener, Mono one in the same process) and its
 * first byte is locked (a lock that Mono keeps against other processes too).
 */
using System.IO;

public static class SingleInstance
{
	private static FileStream instanceLock;

	public static bool TryAcquire()
	{
		string path = Path.Combine(Path.GetTempPath(), typeof(SingleInstance).Assembly.GetName().Name + ".lock");
		FileStream stream = null;
		try
		{
			stream = new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
			stream.Lock(0, 1);
		}
		catch (IOException)
		{
			stream?.Dispose();
			return false;
		}
		instanceLock = stream;
		return true;
	}
}
