/*
 * Base of every theme; ThemeDefinition fills its palette and metrics.
 */
public abstract class Theme
{
}

public enum FillMode
{
	Solid,
	Gradient
}
