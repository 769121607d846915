/*
 * Stand-in for DirectN's WindowsVersionUtilities (the package is not served): only KernelVersion,
 * the version of the Windows kernel the program runs on. On Windows it reports the system's version
 * as the runtime gives it; on any other host there is no Windows kernel, and it reports Windows 10
 * build 17763, the least the program requires, so that the start goes on there.
 */
using System;

namespace DirectN
{
	public static class WindowsVersionUtilities
	{
		public static Version KernelVersion
		{
			get
			{
				if (Environment.OSVersion.Platform == PlatformID.Win32NT)
				{
					return Environment.OSVersion.Version;
				}
				return new Version(10, 0, 17763);
			}
		}
	}
}
