/*
 * Stand-in for the PhotoSauce.MagicScaler package (not served by any registry), with the members
 * the program uses: ProcessImage reads an image file, resizes it as the settings ask and writes
 * the copy to another path, the work done by Magick.NET. Each enum holds the one value the
 * program passes: Preserve keeps the colour profile and the orientation tag as read (Magick.NET
 * writes both back unchanged), Turbo leaves the filter to Magick.NET's default, and Max scales the
 * image to fit inside Width x Height with its aspect ratio kept, a side of 0 leaving that side free.
 */
using System;
using ImageMagick;

namespace PhotoSauce.MagicScaler
{
	public enum ColorProfileMode
	{
		Preserve
	}

	public enum OrientationMode
	{
		Preserve
	}

	public enum HybridScaleMode
	{
		Turbo
	}

	public enum CropScaleMode
	{
		Max
	}

	public sealed class ProcessImageSettings
	{
		public int Width;
		public int Height;
		public CropScaleMode ResizeMode;
		public ColorProfileMode ColorProfileMode;
		public OrientationMode OrientationMode;
		public HybridScaleMode HybridMode;
	}

	/// <summary>
	/// Returned when the resized copy was written; a failure throws instead.
	/// </summary>
	public sealed class ProcessImageResult
	{
	}

	public static class MagicImageProcessor
	{
		public static ProcessImageResult ProcessImage(string imgPath, string outPath, ProcessImageSettings settings)
		{
			using (MagickImage image = new MagickImage(imgPath))
			{
				double scaleX = settings.Width > 0 ? (double)settings.Width / image.Width : double.MaxValue;
				double scaleY = settings.Height > 0 ? (double)settings.Height / image.Height : double.MaxValue;
				double scale = Math.Min(scaleX, scaleY);
				if (scale != double.MaxValue)
				{
					uint width = (uint)Math.Max(1, Math.Round(image.Width * scale));
					uint height = (uint)Math.Max(1, Math.Round(image.Height * scale));
					image.Resize(new MagickGeometry(width, height) { IgnoreAspectRatio = true });
				}
				image.Write(outPath);
			}
			return new ProcessImageResult();
		}
	}
}
