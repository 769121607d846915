/*
 * Stand-in for the ImageInfo_Sharp package (not served by any registry): ParseFile reads an image
 * file's width and height from its header, without decoding the pixels, through Magick.NET's
 * MagickImageInfo. Error is 0 when the header was read, and 1 when the path is empty, the file
 * cannot be read or is not an image that Magick.NET knows.
 */
using System;
using ImageMagick;

namespace ImageInfo_Sharp
{
	public static class ImageInfoWrapper
	{
		public static ImageInfo ParseFile(string path)
		{
			ImageInfo info = new ImageInfo();
			try
			{
				MagickImageInfo header = new MagickImageInfo(path);
				info.Width = header.Width;
				info.Height = header.Height;
			}
			catch (Exception)
			{
				info.Error = 1;
			}
			return info;
		}
	}

	/// <summary>
	/// What ParseFile found. Disposable as callers use it; the header is read at once, so no file
	/// or buffer is held open and Dispose has nothing to free.
	/// </summary>
	public sealed class ImageInfo : IDisposable
	{
		public int Error;
		public long Width;
		public long Height;

		public void Dispose()
		{
		}
	}
}
