/*
 * Accessor for the strings the program keeps hidden. Their table is not part of this source, so
 * each id is returned as its own digits: every id stays distinct and no hidden text is decoded.
 */
using System.Globalization;

public static class StringResources
{
	public static string p(int id)
	{
		return id.ToString(CultureInfo.InvariantCulture);
	}

	public static string Get(int id)
	{
		return p(id);
	}
}
