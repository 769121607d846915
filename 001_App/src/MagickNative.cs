/*
 * Loads Magick.NET's native library so that it can share the process with Windows Forms under
 * Mono off Windows. That library carries its own copies of glib, cairo and fontconfig and exports
 * them, and Mono opens every native library into the global scope: loaded after libgdiplus, its
 * own calls bind to the system copies and it aborts; loaded before, libgdiplus binds to its copies
 * and finds no fonts. Opening it first with RTLD_DEEPBIND, after libgdiplus is loaded, binds it to
 * its own copies and keeps the system ones first for everything else. Runs as the module starts
 * (a test calls it before its first Magick.NET use); elsewhere, or a second time, it does nothing.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ImageMagick;

internal static class MagickNative
{
	private const int RTLD_NOW = 2;

	private const int RTLD_DEEPBIND = 8;

	private static bool loaded;

	[DllImport("libdl.so.2")]
	private static extern IntPtr dlopen(string fileName, int flags);

	[ModuleInitializer]
	internal static void Load()
	{
		if (loaded || Type.GetType("Mono.Runtime") == null || Environment.OSVersion.Platform != PlatformID.Unix)
		{
			return;
		}
		loaded = true;
		// Creating a bitmap loads libgdiplus, so its libraries come first in the global scope.
		new Bitmap(1, 1).Dispose();
		string arch = RuntimeInformation.OSArchitecture.ToString().ToLowerInvariant();
		dlopen(Path.Combine(Path.GetDirectoryName(typeof(MagickImage).Assembly.Location), "Magick.Native-Q8-" + arch + ".dll"), RTLD_NOW | RTLD_DEEPBIND);
	}
}

namespace System.Runtime.CompilerServices
{
	/// <summary>
	/// The compiler's marker for a method that runs when the module loads; net48 does not have it.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	internal sealed class ModuleInitializerAttribute : Attribute
	{
	}
}
