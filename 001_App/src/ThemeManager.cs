/*
 * Holds the current theme and the handlers to call when it changes. The light theme is current
 * until another is set, matching the main window's dark-theme menu item starting unchecked.
 */
using System.Collections.Generic;

public static class ThemeManager
{
	public delegate void ThemeChangedHandler();

	private static readonly List<ThemeChangedHandler> handlers = new List<ThemeChangedHandler>();

	private static ThemeDefinition current;

	public static ThemeDefinition GetCurrent()
	{
		if (current == null)
		{
			current = new LightTheme();
		}
		return current;
	}

	/// <summary>
	/// Makes the theme current, then calls every registered handler in registration order.
	/// </summary>
	public static void SetTheme(Theme theme)
	{
		current = (ThemeDefinition)theme;
		foreach (ThemeChangedHandler handler in handlers.ToArray())
		{
			handler();
		}
	}

	public static void AddThemeChangedHandler(ThemeChangedHandler handler)
	{
		handlers.Add(handler);
	}

	public static void RemoveThemeChangedHandler(ThemeChangedHandler handler)
	{
		handlers.Remove(handler);
	}
}
