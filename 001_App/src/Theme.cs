/*
 * Base of every theme. Callers reach a theme's palette under several names; all of them return
 * the palette that ThemeDefinition fills.
 */
public abstract class Theme
{
	public ColorPalette GetColors()
	{
		return ((ThemeDefinition)this).GetPalette();
	}

	public ColorPalette omV3fp()
	{
		return GetColors();
	}

	public ColorPalette Colors()
	{
		return GetColors();
	}

	public ColorPalette GetListColors()
	{
		return GetColors();
	}
}

public enum FillMode
{
	Solid,
	Gradient
}
