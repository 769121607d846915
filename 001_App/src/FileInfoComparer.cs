/*
 * Orders file or folder entries for non-generic sorts such as ArrayList.Sort. It sorts by name
 * ignoring case, or by creation or last-write time, each ascending or descending as Mode sets.
 */
using System;
using System.Collections;
using System.IO;

public sealed class FileInfoComparer : IComparer
{
	/// <summary>
	/// Public and read on every comparison, so changing it between sorts changes the next order.
	/// </summary>
	public DisplayModel Mode;

	public FileInfoComparer(DisplayModel mode)
	{
		Mode = mode;
	}

	int IComparer.Compare(object x, object y)
	{
		// Both arguments must be the same kind. A FileInfo x paired with a folder y, or a null y,
		// leaves the second cast null and throws when its Name or time is read. Any x that is not
		// a FileInfo is handled as a DirectoryInfo.
		if (x is FileInfo)
		{
			FileInfo fileInfo = x as FileInfo;
			FileInfo fileInfo2 = y as FileInfo;
			switch (Mode)
			{
			// Modes not listed fall back to ascending name order.
			default:
				return string.Compare(fileInfo.Name, fileInfo2.Name, StringComparison.InvariantCultureIgnoreCase);
			case DisplayModel.NameAscending:
				return string.Compare(fileInfo.Name, fileInfo2.Name, StringComparison.InvariantCultureIgnoreCase);
			case DisplayModel.NameDescending:
				// Descending negates the ascending result, so "b" sorts before "a" and newer
				// before older; equal values still give 0.
				return -string.Compare(fileInfo.Name, fileInfo2.Name, StringComparison.InvariantCultureIgnoreCase);
			case DisplayModel.CreatedAscending:
				return DateTime.Compare(fileInfo.CreationTime, fileInfo2.CreationTime);
			case DisplayModel.CreatedDescending:
				return -DateTime.Compare(fileInfo.CreationTime, fileInfo2.CreationTime);
			case DisplayModel.ModifiedAscending:
				return DateTime.Compare(fileInfo.LastWriteTime, fileInfo2.LastWriteTime);
			case DisplayModel.ModifiedDescending:
				return -DateTime.Compare(fileInfo.LastWriteTime, fileInfo2.LastWriteTime);
			}
		}
		DirectoryInfo directoryInfo = x as DirectoryInfo;
		DirectoryInfo directoryInfo2 = y as DirectoryInfo;
		switch (Mode)
		{
		default:
			return string.Compare(directoryInfo.Name, directoryInfo2.Name, StringComparison.InvariantCultureIgnoreCase);
		case DisplayModel.NameAscending:
			return string.Compare(directoryInfo.Name, directoryInfo2.Name, StringComparison.InvariantCultureIgnoreCase);
		case DisplayModel.NameDescending:
			return -string.Compare(directoryInfo.Name, directoryInfo2.Name, StringComparison.InvariantCultureIgnoreCase);
		case DisplayModel.CreatedAscending:
			return DateTime.Compare(directoryInfo.CreationTime, directoryInfo2.CreationTime);
		case DisplayModel.CreatedDescending:
			return -DateTime.Compare(directoryInfo.CreationTime, directoryInfo2.CreationTime);
		case DisplayModel.ModifiedAscending:
			return DateTime.Compare(directoryInfo.LastWriteTime, directoryInfo2.LastWriteTime);
		case DisplayModel.ModifiedDescending:
			return -DateTime.Compare(directoryInfo.LastWriteTime, directoryInfo2.LastWriteTime);
		}
	}
}
