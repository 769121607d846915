using System;
using System.Collections;
using System.IO;
using System.Linq;
using Xunit;

public class FileInfoComparerTests
{
	[Fact]
	public void OrdersFilesAndFoldersForEachDisplayModel()
	{
		string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(root);
		string[] names = { "b", "A", "c" };
		DateTime[] times = { new DateTime(2001, 1, 1), new DateTime(2003, 1, 1), new DateTime(2002, 1, 1) };
		for (int i = 0; i < names.Length; i++)
		{
			File.WriteAllText(Path.Combine(root, names[i] + ".txt"), "");
			File.SetLastWriteTime(Path.Combine(root, names[i] + ".txt"), times[i]);
			Directory.CreateDirectory(Path.Combine(root, names[i]));
			Directory.SetLastWriteTime(Path.Combine(root, names[i]), times[i]);
		}
		FileSystemInfo[][] sets = { new DirectoryInfo(root).GetFiles(), new DirectoryInfo(root).GetDirectories() };
		foreach (FileSystemInfo[] set in sets)
		{
			Assert.Equal("A b c", Sorted(set, DisplayModel.NameAscending));
			Assert.Equal("c b A", Sorted(set, DisplayModel.NameDescending));
			Assert.Equal("b c A", Sorted(set, DisplayModel.ModifiedAscending));
			Assert.Equal("A c b", Sorted(set, DisplayModel.ModifiedDescending));
			string created = Sorted(set, DisplayModel.CreatedAscending);
			Assert.Equal(string.Join(" ", Enumerable.Reverse(created.Split(' '))), Sorted(set, DisplayModel.CreatedDescending));
		}
		Directory.Delete(root, true);
	}

	private static string Sorted(FileSystemInfo[] set, DisplayModel mode)
	{
		Array array = (Array)set.Clone();
		Array.Sort(array, new FileInfoComparer(mode));
		return string.Join(" ", array.Cast<FileSystemInfo>().Select(f => Path.GetFileNameWithoutExtension(f.Name)));
	}

	[Fact]
	public void NameSortComparerOrdersNumbersByValue()
	{
		FileInfo[] files = { new FileInfo("img10.png"), new FileInfo("IMG2.png"), new FileInfo("img1.png") };
		Array.Sort(files, new NameSortComparer());
		Assert.Equal("img1.png IMG2.png img10.png", string.Join(" ", files.Select(f => f.Name)));
	}
}
