/*
 * The licences installed for a product: files with the extension .lic in the product's folder under
 * the user's application data, each holding the licence key on its first line and, once the
 * licence is activated, the activation code on its second. p(product) lists them; akt() tells
 * whether one of those last listed is activated. No licence is made here.
 */
using System;
using System.Collections.Generic;
using System.IO;

public static class LicenseManager
{
	private static List<string> licences = new List<string>();

	public static List<string> p(string product)
	{
		List<string> found = new List<string>();
		string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), product);
		if (Directory.Exists(folder))
		{
			found.AddRange(Directory.GetFiles(folder, "*.lic"));
		}
		licences = found;
		return found;
	}

	public static bool akt()
	{
		foreach (string licence in licences)
		{
			string[] lines = File.ReadAllLines(licence);
			if (lines.Length > 1 && lines[1].Trim().Length > 0)
			{
				return true;
			}
		}
		return false;
	}
}
