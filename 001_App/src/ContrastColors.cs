/*
 * Picks a text colour that stays readable on a given back colour: black on light colours and white
 * on dark ones, judged by the colour's perceived brightness (ITU-R BT.601 weights).
 */
using System.Drawing;

public static class ContrastColors
{
	public static Color GetContrastColor(Color back)
	{
		int brightness = (back.R * 299 + back.G * 587 + back.B * 114) / 1000;
		return brightness >= 128 ? Color.Black : Color.White;
	}
}
