/*
 * Orders file or folder entries by name the way a file list does: ignoring case, with runs of
 * digits compared by their value, so "img2" sorts before "img10".
 */
using System;
using System.Collections;
using System.IO;

public sealed class NameSortComparer : IComparer
{
	public int Compare(object x, object y)
	{
		string a = ((FileSystemInfo)x).Name;
		string b = ((FileSystemInfo)y).Name;
		int i = 0;
		int j = 0;
		while (i < a.Length && j < b.Length)
		{
			if (char.IsDigit(a[i]) && char.IsDigit(b[j]))
			{
				int startA = i;
				int startB = j;
				while (i < a.Length && char.IsDigit(a[i])) i++;
				while (j < b.Length && char.IsDigit(b[j])) j++;
				string numberA = a.Substring(startA, i - startA).TrimStart('0');
				string numberB = b.Substring(startB, j - startB).TrimStart('0');
				int result = numberA.Length != numberB.Length ? numberA.Length.CompareTo(numberB.Length) : string.CompareOrdinal(numberA, numberB);
				if (result != 0)
				{
					return result;
				}
			}
			else
			{
				int result = char.ToUpperInvariant(a[i]).CompareTo(char.ToUpperInvariant(b[j]));
				if (result != 0)
				{
					return result;
				}
				i++;
				j++;
			}
		}
		return (a.Length - i).CompareTo(b.Length - j);
	}
}
