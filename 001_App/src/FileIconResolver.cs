/*
 * A small generated icon for a file name: a page with a folded corner and a band whose colour
 * follows the file's extension. Names without an extension have no icon (null). The icons are
 * made once per extension and size.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;

public static class FileIconResolver
{
	private static readonly Dictionary<string, Bitmap> icons = new Dictionary<string, Bitmap>();

	/// <summary>
	/// A 16-pixel icon, or a 32-pixel one when large is set; null for a name without an extension.
	/// </summary>
	public static Bitmap GetIcon(string fileName, bool large)
	{
		string ext = Path.GetExtension(fileName ?? string.Empty).ToLowerInvariant();
		if (ext.Length < 2)
		{
			return null;
		}
		string key = ext + (large ? "/32" : "/16");
		lock (icons)
		{
			Bitmap icon;
			if (!icons.TryGetValue(key, out icon))
			{
				icon = Draw(ext, large ? 32 : 16);
				icons.Add(key, icon);
			}
			return icon;
		}
	}

	private static Bitmap Draw(string ext, int size)
	{
		int hash = 0;
		foreach (char c in ext)
		{
			hash = hash * 31 + c;
		}
		Color band = Color.FromArgb(255, 64 + (hash & 0x7F), 64 + ((hash >> 7) & 0x7F), 64 + ((hash >> 14) & 0x7F));
		int fold = size / 4;
		Bitmap bitmap = new Bitmap(size, size);
		using (Graphics g = Graphics.FromImage(bitmap))
		using (Pen pen = new Pen(Color.DimGray))
		using (SolidBrush brush = new SolidBrush(band))
		{
			Point[] page =
			{
				new Point(size / 8, 0), new Point(size - 1 - fold, 0), new Point(size - 1 - size / 8, fold),
				new Point(size - 1 - size / 8, size - 1), new Point(size / 8, size - 1)
			};
			g.FillPolygon(Brushes.White, page);
			g.FillRectangle(brush, size / 8, size / 2, size - 2 * (size / 8), size / 4);
			g.DrawPolygon(pen, page);
		}
		return bitmap;
	}
}
